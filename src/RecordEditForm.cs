/*
 * Loads, shows and prepares one record for editing in a form with three modes chosen by the
 * constructor: new, open for editing, or open read-only. Each constructor builds the same
 * session-bound helpers and sets the caption. On load, OnFormLoad calls ResetForm first, which
 * clears every editor, rebuilds the grid tables, fills combos and lookups, applies number formats
 * and hides controls by license level. For an opened record it then calls LoadRecord, which reads
 * one row by key into the editors and refreshes the grids. editMode is the state these steps
 * share: constructors set NEW or OPEN, LoadRecord sets KEY at its end, and RefreshModeState turns
 * KEY back into OPEN before updating the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

public sealed partial class RecordEditForm : XtraForm {
    #region Fields

    /// <summary>
    /// Runs the record query. LoadRecord replaces this instance with a new one on each call, so
    /// command text and parameters from an earlier query are not reused.
    /// </summary>
    private QueryRunner dataAccess;
    private AppDataService comboLoader;
    private JournalWriter3 editChecker;
    private PriceCalculator3 changeTracker;
    private ItemLookup2 codeResolver;
    /// <summary>
    /// Set only by the two-argument constructor. OnFormLoad reads it to decide whether editMode is
    /// forced back to NEW around LoadRecord.
    /// </summary>
    private bool isReadOnly;
    /// <summary>
    /// Together with the next two counters, this is reset to zero by ResetForm on every form load.
    /// </summary>
    private int itemTotal;
    private int itemCheckedCount;
    private int itemIndex;
    private bool isDirty;

    private DataTable pricingTable;
    private DataTable codeTable;
    private DataTable historyTable;
    private DataTable detailTable;
    private DataTable summaryTable;
    private DataTable archiveTable;
    private DataTable referenceTable;

    /// <summary>
    /// Shared mode state. Constructors start it at NEW or OPEN, LoadRecord ends by setting KEY,
    /// RefreshModeState maps KEY to OPEN, and UpdateButtonStates is called after each of these
    /// changes.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Cleared at the end of ResetForm, so every load starts with no pending refresh.
    /// </summary>
    private bool refreshPending;
    private PermissionChecker authorizer;
    private LineItem currentItem = new LineItem();
    public string StatusText = string.Empty;

    /// <summary>
    /// Used twice in LoadRecord: spliced between two string-table parts to build the query text,
    /// and passed as the table name to FillTable.
    /// </summary>
    private string recordKey = StringTable.GetString(1114665182);
    /// <summary>
    /// Starts as the key given to an opening constructor and is passed to LoadRecord. After a row
    /// loads, LoadRecord overwrites it with nameEdit's text, so it no longer holds the original
    /// key.
    /// </summary>
    private string lastNameQuery = string.Empty;
    /// <summary>
    /// Cleared by ResetForm at the start of each load.
    /// </summary>
    private string currentCode = string.Empty;
    string categoryChangeRef = string.Empty;
    string activeChangeRef = string.Empty;
    /// <summary>
    /// Mirrors activeCheck as read from the loaded row. Later changes to the check box do not alter
    /// it.
    /// </summary>
    private bool isActive;
    /// <summary>
    /// Copy of the loaded total, read from the same column as totalEdit. Later edits to totalEdit
    /// leave this value unchanged.
    /// </summary>
    private decimal defaultAmount;

    /// <summary>
    /// Container for designer-created components.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.PanelControl topPanel;
    private System.Windows.Forms.Panel contentPanel;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private System.Windows.Forms.OpenFileDialog imageDialog;
    private DevExpress.XtraTab.XtraTabPage generalTab;
    private DevExpress.XtraGrid.GridControl itemsGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView itemsGridView;
    private DevExpress.XtraGrid.Columns.GridColumn idColumn;
    private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn noteColumn;
    private DevExpress.XtraEditors.PanelControl footerPanel;
    private DevExpress.XtraEditors.SimpleButton exportButton;
    private DevExpress.XtraGrid.Columns.GridColumn statusColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox statusEditor;
    private DevExpress.XtraGrid.Columns.GridColumn categoryColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nameEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit codeEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityEditor;
    private DevExpress.XtraEditors.SimpleButton removeButton;
    private DevExpress.XtraTab.XtraTabPage detailsTab;
    private DevExpress.XtraGrid.GridControl detailsGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView detailsGridView;
    private DevExpress.XtraGrid.Columns.GridColumn detailIdColumn;
    private DevExpress.XtraGrid.Columns.GridColumn detailNameColumn;
    private DevExpress.XtraGrid.Columns.GridColumn detailQtyColumn;
    private DevExpress.XtraGrid.Columns.GridColumn detailAmountColumn;
    private DevExpress.XtraEditors.SimpleButton addDetailButton;
    private DevExpress.XtraGrid.Columns.GridColumn detailNoteColumn;
    private DevExpress.XtraTab.XtraTabPage historyTab;
    private System.Windows.Forms.Label ownerLabel;
    private System.Windows.Forms.Label dateLabel;
    private System.Windows.Forms.Label startLabel;
    private System.Windows.Forms.Label endLabel;
    private DevExpress.XtraEditors.LookUpEdit areaLookup;
    private DevExpress.XtraEditors.LookUpEdit districtLookup;
    private DevExpress.XtraEditors.LookUpEdit cityLookup;
    private System.Windows.Forms.Label regionLabel;
    private System.Windows.Forms.Label managerLabel;
    private System.Windows.Forms.Label typeLabel;
    private System.Windows.Forms.Label sourceLabel;
    private DevExpress.XtraEditors.LabelControl summaryLabel;
    private System.Windows.Forms.Panel infoPanel;
    private System.Windows.Forms.Panel infoInnerPanel;
    private DevExpress.XtraEditors.LabelControl infoLabel;
    private DevExpress.XtraGrid.Columns.GridColumn extraColumn;
    private System.Windows.Forms.Panel noticeFooter;
    private DevExpress.XtraGrid.Columns.GridColumn noticeTitleColumn;
    private DevExpress.XtraGrid.Columns.GridColumn noticeTextColumn;
    private DevExpress.XtraEditors.TextEdit balanceEdit;
    private DevExpress.XtraEditors.LabelControl balanceLabel;
    private System.Windows.Forms.Label groupLookupLabel;
    private DevExpress.XtraEditors.LookUpEdit departmentLookUp;
    private System.Windows.Forms.Panel accountPanel;
    private DevExpress.XtraEditors.LabelControl accountLabel;
    private DevExpress.XtraGrid.GridControl logGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView logGridView;
    private DevExpress.XtraGrid.Columns.GridColumn logDateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn logUserColumn;
    private DevExpress.XtraGrid.Columns.GridColumn logTimeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn logActionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn logLevelColumn;
    private DevExpress.XtraGrid.Columns.GridColumn logSourceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn logCodeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn logNoteColumn;
    private DevExpress.XtraGrid.GridControl linkGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView linkGridView;
    private DevExpress.XtraGrid.Columns.GridColumn linkIdColumn;
    private DevExpress.XtraGrid.Columns.GridColumn linkNameColumn;
    private DevExpress.XtraGrid.Columns.GridColumn linkTypeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn linkCountColumn;
    private DevExpress.XtraGrid.Columns.GridColumn linkStateColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit linkTextEditor;
    private DevExpress.XtraGrid.Columns.GridColumn linkDateColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox linkStatusEditor;
    private DevExpress.XtraGrid.Columns.GridColumn linkOwnerColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit linkNoteEditor;
    private DevExpress.XtraGrid.Columns.GridColumn linkFlagColumn;
    private DevExpress.XtraEditors.SimpleButton saveLinkButton;
    private DevExpress.XtraEditors.SimpleButton removeLinkButton;
    private DevExpress.XtraEditors.SplitContainerControl mainSplitter;
    private DevExpress.XtraEditors.SplitContainerControl detailSplitter;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rateEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox firstRepositoryCombo;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit weightEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit sizeEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox colorEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lengthEditor;
    private DevExpress.XtraGrid.Views.Grid.GridView sheetGridView;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit widthEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit heightEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit depthEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox unitRepositoryCombo;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit volumeEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit massEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox secondCodeRepositoryCombo;
    private DevExpress.XtraEditors.XtraScrollableControl mainScroller;
    private DevExpress.XtraEditors.ComboBoxEdit categoryCombo;
    private DevExpress.XtraEditors.LabelControl countryLabel;
    private DevExpress.XtraEditors.ComboBoxEdit currencyCombo;
    private DevExpress.XtraEditors.LabelControl currencyLabel;
    private DevExpress.XtraEditors.MemoEdit notesMemo;
    private DevExpress.XtraEditors.TextEdit codeText;
    private DevExpress.XtraEditors.LabelControl titleLabel;
    private System.Windows.Forms.Panel photoPanel;
    private DevExpress.XtraEditors.PictureEdit photoEdit;
    private System.Windows.Forms.Panel photoBorderPanel;
    private System.Windows.Forms.Label photoLabel;
    private DevExpress.XtraEditors.SimpleButton uploadButton;
    private DevExpress.XtraEditors.SimpleButton clearPhotoButton;
    private DevExpress.XtraEditors.SimpleButton previewButton;
    private DevExpress.XtraEditors.LabelControl sizeLabel;
    private DevExpress.XtraEditors.ComboBoxEdit secondComboEdit;
    private DevExpress.XtraEditors.LabelControl weightLabel;
    private DevExpress.XtraEditors.LookUpEdit originLookUp;
    private DevExpress.XtraEditors.RadioGroup genderRadio;
    private DevExpress.XtraEditors.TextEdit codeMirrorEdit;
    private DevExpress.XtraEditors.LabelControl phoneLabel;
    private DevExpress.XtraEditors.TextEdit amountEdit;
    private DevExpress.XtraEditors.LabelControl discountLabel;
    private DevExpress.XtraEditors.CheckEdit activeCheck;
    private DevExpress.XtraEditors.TextEdit amountEdit2;
    private DevExpress.XtraEditors.LabelControl limitLabel;
    private DevExpress.XtraEditors.LabelControl activeLabel;
    private DevExpress.XtraEditors.CheckEdit notifyCheck;
    private DevExpress.XtraEditors.TextEdit balanceEdit2;
    private DevExpress.XtraEditors.LabelControl creditLabel;
    private DevExpress.XtraEditors.LabelControl addressLabel;
    private DevExpress.XtraEditors.TextEdit nameEdit;
    private DevExpress.XtraEditors.LabelControl nameLabel;
    private DevExpress.XtraEditors.LabelControl emailLabel;
    private DevExpress.XtraEditors.TextEdit emailEdit;
    private DevExpress.XtraEditors.ComboBoxEdit statusCombo;
    private DevExpress.XtraEditors.LabelControl priorityLabel;
    private DevExpress.XtraEditors.LabelControl categoryLabel;
    private DevExpress.XtraEditors.ComboBoxEdit categoryCombo2;
    private DevExpress.XtraEditors.LabelControl cityLabel;
    private DevExpress.XtraEditors.LabelControl zipLabel;
    private DevExpress.XtraEditors.CheckEdit approvedCheck;
    private DevExpress.XtraEditors.SimpleButton resetButton;
    private DevExpress.XtraEditors.XtraScrollableControl lowerScroller;
    private DevExpress.XtraEditors.TextEdit amountEdit3;
    private DevExpress.XtraEditors.LabelControl amountLabel3;
    private DevExpress.XtraEditors.TextEdit aliasEdit;
    private DevExpress.XtraEditors.TextEdit secondAliasEdit;
    private System.Windows.Forms.Label categoryLabel2;
    private DevExpress.XtraEditors.LookUpEdit branchLookup;
    private System.Windows.Forms.Label supplierLabel;
    private System.Windows.Forms.Label codeLabel;
    private System.Windows.Forms.Label groupLabel;
    private DevExpress.XtraEditors.LookUpEdit regionLookup;
    private System.Windows.Forms.Label warehouseLabel;
    private System.Windows.Forms.Label shipperLabel;
    private DevExpress.XtraEditors.LabelControl commentLabel;
    private DevExpress.XtraEditors.TextEdit orderCountEdit;
    private DevExpress.XtraEditors.LabelControl orderCountLabel;
    private DevExpress.XtraEditors.TextEdit minimumEdit;
    private DevExpress.XtraEditors.TextEdit remarksText;
    private DevExpress.XtraEditors.LabelControl taxLabel;
    private DevExpress.XtraEditors.LabelControl shippingLabel;
    private DevExpress.XtraEditors.LabelControl reviewLabel;
    private DevExpress.XtraEditors.CheckEdit lockedCheck;
    private DevExpress.XtraEditors.CheckEdit archivedCheck;
    private DevExpress.XtraTab.XtraTabPage shippingTab;
    private DevExpress.XtraEditors.TextEdit addressText;
    private DevExpress.XtraEditors.LabelControl trackingLabel;
    private DevExpress.XtraEditors.ComboBoxEdit carrierCombo;
    private DevExpress.XtraEditors.LabelControl carrierLabel;
    private DevExpress.XtraEditors.LabelControl deliveryLabel;
    private DevExpress.XtraEditors.ComboBoxEdit formulaCombo;
    private DevExpress.XtraEditors.LabelControl deliveryDateLabel;
    private DevExpress.XtraEditors.LabelControl notesLabel;
    private DevExpress.XtraEditors.TextEdit totalEdit;
    private DevExpress.XtraEditors.LabelControl freightLabel;

    #endregion

    #region Constructor

    /// <summary>
    /// Prepares an empty record. editMode is NEW, so OnFormLoad only resets the form and never
    /// calls LoadRecord. Caption mode 1 ignores the key argument.
    /// </summary>
    public RecordEditForm() {
        InitializeComponent();
        dataAccess = new QueryRunner(ConfigValues.Session);
        comboLoader = new AppDataService(ConfigValues.Session);
        editChecker = new JournalWriter3();
        changeTracker = new PriceCalculator3(ConfigValues.Session);
        codeResolver = new ItemLookup2(ConfigValues.Session);
        lastNameQuery = string.Empty;
        editMode = ValueConverter.EditMode.FormState_NEW;
        authorizer = new PermissionChecker();
        isReadOnly = false;
        // Called last so the Text and Name chosen for the new-record mode are the values left on
        // the form.
        ApplyFormCaption(1, string.Empty);
    }

    /// <summary>
    /// Opens an existing record for editing. The key is kept in lastNameQuery, and editMode OPEN
    /// makes OnFormLoad pass it to LoadRecord after the reset.
    /// </summary>
    public RecordEditForm(string key) {
        InitializeComponent();
        dataAccess = new QueryRunner(ConfigValues.Session);
        comboLoader = new AppDataService(ConfigValues.Session);
        editChecker = new JournalWriter3();
        changeTracker = new PriceCalculator3(ConfigValues.Session);
        codeResolver = new ItemLookup2(ConfigValues.Session);
        lastNameQuery = key;
        editMode = ValueConverter.EditMode.FormState_OPEN;
        authorizer = new PermissionChecker();
        isReadOnly = false;
        // Mode 2 appends the key to the caption, so the title shows which record is open.
        ApplyFormCaption(2, key);
    }

    /// <summary>
    /// Same setup as the single-key constructor, with a flag that makes OnFormLoad load the row
    /// while keeping editMode at NEW. Caption mode 3 also appends the key.
    /// </summary>
    public RecordEditForm(string key, bool readOnlyMode) {
        InitializeComponent();
        dataAccess = new QueryRunner(ConfigValues.Session);
        comboLoader = new AppDataService(ConfigValues.Session);
        editChecker = new JournalWriter3();
        changeTracker = new PriceCalculator3(ConfigValues.Session);
        codeResolver = new ItemLookup2(ConfigValues.Session);
        lastNameQuery = key;
        editMode = ValueConverter.EditMode.FormState_OPEN;
        authorizer = new PermissionChecker();
        isReadOnly = readOnlyMode;

        ApplyFormCaption(3, key);
    }
    #endregion Constructor

    #region Form Event Handlers

    /// <summary>
    /// The reset always runs before any load, so loaded values overwrite the defaults rather than
    /// the reverse. Only OPEN triggers a load, so a new record keeps ResetForm's defaults.
    /// </summary>
    private void OnFormLoad(object sender, System.EventArgs e) {
        ResetForm();
        if (editMode == ValueConverter.EditMode.FormState_OPEN) {
            // Read-only path. Setting NEW before the call and again after it means the KEY state
            // that LoadRecord sets at its end does not remain. Trace: OPEN -> NEW -> LoadRecord
            // sets KEY and updates buttons -> NEW. UpdateButtonStates has already run with KEY at
            // that point.
            if (isReadOnly) {
                editMode = ValueConverter.EditMode.FormState_NEW;
                LoadRecord(lastNameQuery);
                editMode = ValueConverter.EditMode.FormState_NEW;
            } else {
                LoadRecord(lastNameQuery);
            }
        }
    }

    /// <summary>
    /// Moves KEY, the state left by LoadRecord, on to OPEN. NEW and OPEN pass through unchanged,
    /// and the buttons are refreshed in every case.
    /// </summary>
    private void RefreshModeState() {
        if (editMode == ValueConverter.EditMode.FormState_KEY) { editMode = ValueConverter.EditMode.FormState_OPEN; }
        UpdateButtonStates();
    }

    /// <summary>
    /// Mode 1 ignores the key. Modes 2 and 3 append the key to the caption text. Any other mode
    /// value leaves Text and Name as they were.
    /// </summary>
    private void ApplyFormCaption(int mode, string key) {

        switch (mode) {
            case 1:
                Text = StringTable.GetString(1114786880);
                Name = StringTable.GetString(1114786914);
                break;

            case 2:
                Text = StringTable.GetString(1114786836) + key;
                Name = StringTable.GetString(1114786857);
                break;

            case 3:
                Text = StringTable.GetString(1114787036) + key;
                Name = StringTable.GetString(1114787051);
                break;
        }
    }
    #endregion Form Event Handlers
    private void ReservedHook() {

    }

    /// <summary>
    /// Brings every editor and table back to its starting state, then fills data sources, sets
    /// defaults, applies formats and finally applies license visibility. Each step relies on the
    /// ones before it, so the order matters when adding controls.
    /// </summary>
    private void ResetForm() {
        currentCode = string.Empty;

        mainTabControl.SelectedTabPage = informationTab;
        modeRadioGroup.Enabled = true;
        modeRadioGroup.EditValue = StringTable.GetString(1114680445);
        genderRadio.EditValue = StringTable.GetString(1114675194);

        nameEdit.Text = string.Empty;
        registerOfficeEdit.Text = string.Empty;
        secondComboEdit.Text = string.Empty;
        currencyCombo.Text = string.Empty;
        notesMemo.Text = string.Empty;
        photoEdit.Image = null;
        codeText.Text = string.Empty;
        // Cleared here and again after SetupLookUpFiltered below, so the lookup starts empty
        // whatever that call selects.
        originLookUp.EditValue = string.Empty;
        categoryCombo.EditValue = string.Empty;
        categoryCombo2.Text = string.Empty;
        // Numeric editors get a decimal zero, but orderCountEdit gets an integer zero, matching
        // the quantity format applied to it later.
        balanceEdit2.EditValue = 0m;
        amountEdit2.EditValue = 0m;
        remarksText.EditValue = 0m;
        orderCountEdit.EditValue = 0;
        minimumEdit.EditValue = 0m;
        amountEdit.EditValue = 0m;
        debtEdit.EditValue = 0m;
        totalEdit.EditValue = 0m;
        emailEdit.Text = string.Empty;
        secondAliasEdit.Text = string.Empty;
        aliasEdit.Text = string.Empty;
        itemTotal = 0;
        itemCheckedCount = 0;
        itemIndex = 0;
        lockedCheck.Checked = false;
        archivedCheck.Checked = false;

        UiHelper.FillModeChoices(typeCombo);

        // The three keys passed to CreateGridTables are the same three that LoadRecord passes to
        // RefreshGridRows. The tables built here are therefore the ones refilled when a record
        // loads.
        BuildResultTable();
        CreateGridTables(StringTable.GetString(1114684731));
        CreateGridTables(StringTable.GetString(1114770109));
        CreateGridTables(StringTable.GetString(1114770103));

        // Runs after the grid tables exist and before the combos are filled.
        InitializeTables();
        ApplyModeLayout();

        activeCheck.Checked = false;
        notifyCheck.Checked = false;
        approvedCheck.Checked = false;

        comboLoader.FillLfnCombo(secondComboEdit);
        comboLoader.FillLfrCombo(categoryCombo2);
        comboLoader.FillCodeCombo(currencyCombo);
        comboLoader.FillLfeCombo(categoryCombo);
        comboLoader.SetupLookUpFiltered(originLookUp, StringTable.GetString(1114698946));
        comboLoader.FillAndSetEnabled(statusCombo, true);
        // Re-cleared after SetupLookUpFiltered has attached the lookup's data, so no leftover
        // selection remains.
        originLookUp.EditValue = string.Empty;
        comboLoader.FillChoiceCombo(formulaCombo);
        addressText.Text = string.Empty;
        comboLoader.FillYesNoCombo(carrierCombo); 

        // Lookups are populated before the block below sets their defaults, so each default value
        // is assigned once the lookup already has its data source.
        editChecker.PopulateLookUp(stationLookup, StringTable.GetString(1114675114), true);
        editChecker.PopulateLookUp(cityLookup, StringTable.GetString(1114674290), true);
        editChecker.PopulateLookUp(districtLookup, StringTable.GetString(1114680445), true);
        editChecker.PopulateLookUp(areaLookup, StringTable.GetString(1114674290), true);
        editChecker.PopulateLookUp(departmentLookUp, string.Empty, true);
        editChecker.PopulateLookUp(regionLookup, string.Empty, true);
        editChecker.PopulateLookUp(modifiedBranchLookup, string.Empty, true);
        editChecker.PopulateLookUp(branchLookup, string.Empty, true);
        comboLoader.FillRepositoryFromList(unitRepositoryCombo);

        // Each lookup default comes from FindIisValue with its own string-table key. LoadRecord
        // later overwrites these eight values from the loaded row.
        stationLookup.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688159));
        cityLookup.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688130));
        districtLookup.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688346));
        areaLookup.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688182));
        departmentLookUp.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688334));
        regionLookup.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688362));
        modifiedBranchLookup.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688276));
        branchLookup.EditValue = editChecker.FindIisValue(StringTable.GetString(1114688304));
        // The currency starts at the application default and is locked against editing.
        currencyCombo.EditValue = AppSettings.DefaultCurrency;
        currencyCombo.Enabled = false;
        statusCombo.EditValue = AppSettings.DefaultStatus;

        // The passed true flag is the same for every amount editor here and for the two quantity
        // editors further down.
        ValueConverter.ApplyAmountFormat(amountEdit3, true);
        ValueConverter.ApplyAmountFormat(remarksText, true);
        ValueConverter.ApplyAmountFormat(minimumEdit, true);
        ValueConverter.ApplyAmountFormat(balanceEdit2, true);
        ValueConverter.ApplyAmountFormat(amountEdit2, true);

        // Grid repository editors and columns get price, number, quantity or count formats. Which
        // format applies is fixed per editor, so a new grid column needs its own line here.
        ValueConverter.ApplyPriceFormat(codeEditor);
        ValueConverter.ApplyPriceFormat(priceEditor);
        ValueConverter.ApplyPriceFormat(quantityEditor);
        ValueConverter.ApplyPriceFormat(totalEditor);
        ValueConverter.ApplyNumberFormat(widthEditor);
        ValueConverter.ApplyPriceFormat(heightEditor);
        ValueConverter.ApplyNumberFormat(volumeEditor);
        ValueConverter.ApplyPriceFormat(massEditor);
        ValueConverter.ApplyQuantityFormat(rateEditor);
        ValueConverter.ApplyNumberFormat(weightEditor);
        ValueConverter.ApplyQuantityFormat(sizeEditor);
        ValueConverter.ApplyNumberFormat(lengthEditor);
        ValueConverter.ApplyQuantityFormat(linkTextEditor);
        ValueConverter.ApplyNumberFormat(linkNoteEditor);
        ValueConverter.ApplyNumberFormat(quantityColumn);
        ValueConverter.ApplyNumberFormat(priceColumn);
        ValueConverter.ApplyNumberFormat(secondDebtColumn);
        ValueConverter.ApplyNumberFormat(noteColumn);
        ValueConverter.ApplyPriceFormat(noticeTitleColumn);
        ValueConverter.ApplyPriceFormat(noticeTextColumn);
        ValueConverter.ApplyCountFormat(detailAmountColumn);
        ValueConverter.ApplyPriceFormat(logCodeColumn);
        ValueConverter.ApplyPriceFormat(logNoteColumn);
        ValueConverter.ApplyCountFormat(logLevelColumn);
        ValueConverter.ApplyPriceFormat(linkOwnerColumn);
        ValueConverter.ApplyPriceFormat(linkFlagColumn);
        ValueConverter.ApplyCountFormat(linkStateColumn);
        ValueConverter.ApplyQuantityFormat(orderCountEdit, true);
        ValueConverter.ApplyQuantityFormat(amountEdit, true);
        ValueConverter.ApplyNumberFormat(totalEdit);

        // The theme is applied to the top panel and three buttons only.
        ValueConverter.ApplyTheme(topPanel);
        ValueConverter.ApplyTheme(closeButton);
        ValueConverter.ApplyTheme(deleteButton);
        ValueConverter.ApplyTheme(ignoreWarningsButton);

        // Button states are set once the editors and editMode reflect the reset.
        UpdateButtonStates();

        // Shows notifyCheck only when notifications are enabled. ApplyViewVisibility, called last,
        // can still hide it for most license levels.
        if (AppSettings.NotifyEnabled == true) {
            notifyCheck.Visible = true;
        } else {
            notifyCheck.Visible = false;
        }

        // Runs after modeRadioGroup has its value and choices, so its height fits the filled
        // group.
        UiHelper.FillRadioGroupHeight(modeRadioGroup);

        refreshPending = false;

        // Called last so license-based visibility overrides any Visible value set earlier in this
        // method.
        ApplyViewVisibility();
    }

    /// <summary>
    /// License level 0 is the only branch that makes these controls visible. Each listed role hides
    /// its own set, and a level matching no branch leaves visibility as it was. Only FTK_BARCODE
    /// collapses mainSplitter to its first panel. FTK_SERVICE and FTK_CE hide the history tab, and
    /// FTK_CARD disables statusCombo instead of hiding it.
    /// </summary>
    private void ApplyViewVisibility() {
        // Compares the enum through its integer value against zero. The remaining branches compare
        // against named roles.
        if ((int)AppSettings.CurrentLicenseLevel == 0) {
            notifyCheck.Visible = true;
            detailSplitter.Visible = true;
            mainSplitter.PanelVisibility = SplitPanelVisibility.Both;
            modifiedBranchLookup.Visible = true;
            branchLookup.Visible = true;
            supplierLabel.Visible = true;
            shipperLabel.Visible = true;
            groupLabel.Visible = true;
            categoryLabel2.Visible = true;
        } else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.FTK_BARCODE) {
            notifyCheck.Visible = false;
            detailSplitter.Visible = false;
            mainSplitter.PanelVisibility = SplitPanelVisibility.Panel1;
            modifiedBranchLookup.Visible = false;
            branchLookup.Visible = false;
            supplierLabel.Visible = false;
            shipperLabel.Visible = false;
            groupLabel.Visible = false;
            categoryLabel2.Visible = false;
        } else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.FTK_SERVICE) {
            notifyCheck.Visible = false;
            detailSplitter.Visible = false;
            modifiedBranchLookup.Visible = false;
            branchLookup.Visible = false;
            regionLookup.Visible = false;
            warehouseLabel.Visible = false;
            supplierLabel.Visible = false;
            shipperLabel.Visible = false;
            codeLabel.Visible = false;
            groupLabel.Visible = false;
            categoryLabel2.Visible = false;
            historyTab.PageVisible = false;
        } else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.FTK_CARD) {
            notifyCheck.Visible = false;
            detailSplitter.Visible = false;
            modifiedBranchLookup.Visible = false;
            branchLookup.Visible = false;
            supplierLabel.Visible = false;
            shipperLabel.Visible = false;
            groupLabel.Visible = false;
            categoryLabel2.Visible = false;
            statusCombo.Enabled = false;
        } else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.FTK_CE) {
            notifyCheck.Visible = false;
            detailSplitter.Visible = false;
            modifiedBranchLookup.Visible = false;
            branchLookup.Visible = false;
            supplierLabel.Visible = false;
            shipperLabel.Visible = false;
            groupLabel.Visible = false;
            categoryLabel2.Visible = false;
            codeLabel.Visible = false;
            groupLabel.Visible = false;
            categoryLabel2.Visible = false;
            historyTab.PageVisible = false;
        }
    }

    /// <summary>
    /// Reads one row by key into the editors, then loads the grids and related fields, and leaves
    /// editMode at KEY. The key is sent as a query parameter, while recordKey is joined into the
    /// command text.
    /// </summary>
    private void LoadRecord(string key) {
        DataTable result;
        // The query text is built from two string-table parts with recordKey between them.
        string query = StringTable.GetString(1114673202) + recordKey + StringTable.GetString(1114769650);

        // A new QueryRunner is created per call, so no command or parameter from a previous load
        // stays attached.
        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommandText(query);
        dataAccess.AddParameter(StringTable.GetString(1114681177), key);
        result = null;
        // A positive return from FillTable ends the method at once. The editors keep ResetForm's
        // values, and editMode and the buttons are not updated.
        if (dataAccess.FillTable(recordKey, ref result, true) > 0) {
            return;
        }

        // Only the first row is read. With zero rows the editors keep their defaults, but editMode
        // still becomes KEY below.
        if (result.Rows.Count > 0) {
            nameEdit.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114663675)]);
            registerOfficeEdit.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114645252)]);
            secondComboEdit.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114700248)]);
            modeRadioGroup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114682231)]);
            currencyCombo.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114681173)]);
            genderRadio.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769553)]);
            categoryCombo2.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114663572)]);
            // The stored code is mapped to a display choice before being shown in typeCombo.
            typeCombo.Text = UiHelper.MapCodeToChoice(ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769538)]));

            // Text flags are compared with the same string-table entry that ResetForm uses as
            // genderRadio's default. Any other value, including an empty one, leaves the check box
            // cleared.
            if (ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769599)]).Equals(StringTable.GetString(1114675194))) {
                // isActive and activeCheck are set together, so both reflect the loaded flag.
                isActive = true;
                activeCheck.Checked = true;
            } else {
                isActive = false;
                activeCheck.Checked = false;
            }

            if (ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114694629)]).Equals(StringTable.GetString(1114675194))) {
                notifyCheck.Checked = true;
            } else {
                notifyCheck.Checked = false;
            }

            if (ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769580)]).Equals(StringTable.GetString(1114675194))) {
                approvedCheck.Checked = true;
            } else {
                approvedCheck.Checked = false;
            }

            codeText.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114663552)]);
            statusCombo.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769756)]);
            notesMemo.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114686122)]);
            // These two flags go through ToBool, unlike the text comparisons used for the three
            // check boxes above.
            lockedCheck.Checked = ValueConverter.ToBool(result.Rows[0][StringTable.GetString(1114769677)]);
            archivedCheck.Checked = ValueConverter.ToBool(result.Rows[0][StringTable.GetString(1114772287)]);
            balanceEdit.EditValue = balanceEdit2.EditValue;
            // Overwrites the lookup defaults that ResetForm set through FindIisValue.
            stationLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769701)]);
            cityLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769875)]);
            districtLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769912)]);
            areaLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769901)]);
            departmentLookUp.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769820)]);
            regionLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769795)]);
            branchLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114769834)]);
            modifiedBranchLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114773087)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.GetString(1114773063)]);
            originLookUp.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114773109)]);
            // The stored value is mapped to a display label before being shown in formulaCombo.
            formulaCombo.Text = UiHelper.MapStatusLabel(ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114773093)]));
            // The total goes both to the editor and to defaultAmount, from the same column.
            totalEdit.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.GetString(1114773015)]);
            defaultAmount = ValueConverter.ToDecimal(result.Rows[0][StringTable.GetString(1114773015)]);
            addressText.Text = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114773049)]);
            carrierCombo.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.GetString(1114773039)]);

            // From here on, lastNameQuery holds the loaded name text, not the key used for the
            // query.
            lastNameQuery = nameEdit.Text;
            photoEdit.Image = ValueConverter.ToImage(result.Rows[0][StringTable.GetString(1114824817)]);
            
            // Related data loads after the header fields. The three grid keys match the
            // CreateGridTables calls in ResetForm.
            LoadHeaderFields();
            RefreshGridRows(StringTable.GetString(1114684731));
            RefreshGridRows(StringTable.GetString(1114770109));
            RefreshGridRows(StringTable.GetString(1114770103));
            LoadDetailFields();
            LoadResultRows();
            // These three editors are set after the grid and detail loads, so they end with the
            // row's values. balanceEdit2 and debtEdit both come from the same column.
            amountEdit2.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.GetString(1114773209)]);
            balanceEdit2.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.GetString(1114773196)]);
            debtEdit.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.GetString(1114773196)]);

            // Locks the mode choice once a record is loaded. ResetForm re-enables it on the next
            // load.
            modeRadioGroup.Enabled = false;
        }

        // KEY marks a completed load. RefreshModeState later turns it into OPEN, and the read-only
        // path in OnFormLoad replaces it with NEW.
        editMode = ValueConverter.EditMode.FormState_KEY;
        UpdateButtonStates();

        // Drops the form's reference to the loaded table once its values have been copied into the
        // editors.
        result = null;
    }
}
