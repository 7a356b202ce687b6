/*
 * Runs an item entry form that either starts blank or opens one stored record by its key. A
 * constructor chooses the starting key and mode. InitializeForm then calls ResetForm, which clears
 * every editor, rebuilds the in-memory tables behind the grids and fills the combo and lookup
 * lists. In Update mode it then calls LoadRecord, which runs a parameterised query, copies the
 * first row into the editors, refreshes the grids and switches formMode to View. ResetForm has to
 * run before LoadRecord, because LoadRecord writes values into the lists, tables and grid sources
 * that ResetForm prepares; formMode, currentKey and isReadOnly carry the state between these
 * steps.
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
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;

public sealed partial class ItemEntryForm3 : DevExpress.XtraEditors.XtraForm
{
    #region Variables

    /// <summary>
    /// Every constructor creates this, and LoadRecord replaces it with a new QueryRunner on each
    /// call, so each load sets its command and parameter on a fresh instance.
    /// </summary>
    private QueryRunner dataAccess;
    /// <summary>
    /// Fills the combo lists and the language lookup in ResetForm; fieldValidator fills the
    /// remaining LookUpEdits and supplies their defaults through FindIisValue.
    /// </summary>
    private AppDataService lookupLoader;
    private JournalWriter3 fieldValidator;
    private PriceCalculator3 rateCalculator;
    private ItemLookup2 itemResolver;

    /// <summary>
    /// Only the two-argument constructor sets this, from SilentUpdate. When it is true,
    /// InitializeForm still loads the record but leaves formMode at New instead of View.
    /// </summary>
    private bool isReadOnly;

    /// <summary>
    /// detailCount, subCount and itemCount are all set back to zero on every ResetForm.
    /// </summary>
    private int detailCount;
    private int subCount;
    private int itemCount;

    private bool isDirty;

    /// <summary>
    /// mainTable backs headerGrid and detailTable backs detailGrid. Every ResetForm replaces these,
    /// and subDetailTable, with new instances, so a reference kept to an older table no longer
    /// matches what the grids show.
    /// </summary>
    private DataTable mainTable;
    private DataTable lookupTable;
    private DataTable historyTable;
    private DataTable auditTable;
    private DataTable stockTable;
    private DataTable detailTable;
    private DataTable subDetailTable;

    /// <summary>
    /// Set to New by the parameterless constructor and to Update by the keyed ones. LoadRecord sets
    /// it to View when it finishes, except when FillTable makes it return early.
    /// </summary>
    private ValueConverter.EditMode formMode;
    private ValueConverter.EditMode activeTabKind;
    /// <summary>
    /// Cleared at the end of ResetForm.
    /// </summary>
    private bool isLoading;
    private PermissionChecker stateTracker;
    private bool focusedOnPercentColumn;
    private bool allowEdit;
    private bool allowDelete;
    private bool allowPrint;

    /// <summary>
    /// LoadRecord uses this twice: it is spliced between the two fixed parts of the query text, and
    /// it is passed to FillTable as the table name.
    /// </summary>
    private string recordKey = StringTable.Get(1114665182);
    /// <summary>
    /// Holds the key to load. After a load that finds a row, LoadRecord replaces it with the code
    /// text read from that row.
    /// </summary>
    private string currentKey = string.Empty;
    private LineItem changeSet = new LineItem();

    #endregion

    #region Controls

    private IContainer components;
    private OpenFileDialog openImageDialog;
    private RepositoryItemComboBox pageComboRepo;
    private RepositoryItemTextEdit codeRepo;
    private RepositoryItemTextEdit nameRepo;
    private RepositoryItemTextEdit amountRepo;
    private RepositoryItemTextEdit priceRepo;
    private RepositoryItemTextEdit quantityRepo;
    private RepositoryItemTextEdit noteRepo;
    private RepositoryItemTextEdit rateRepo;
    private RepositoryItemTextEdit taxRepo;
    private RepositoryItemTextEdit discountRepo;
    private RepositoryItemTextEdit unitRepo;
    private RepositoryItemTextEdit totalRepo;
    private RepositoryItemTextEdit remarkRepo;
    private RepositoryItemTextEdit costRepo;
    private RepositoryItemTextEdit weightRepo;
    private RepositoryItemTextEdit descriptionRepo;
    private RepositoryItemTextEdit serialRepo;
    private System.Windows.Forms.Panel headerPanel;
    private SimpleButton actionButton;
    private PanelControl buttonPanel;
    private XtraTabPage basicTab;
    private System.Windows.Forms.Label firstLabel;
    private LookUpEdit cityLookup;
    private System.Windows.Forms.Label cityLabel;
    private System.Windows.Forms.Label regionLabel;
    private System.Windows.Forms.Label countryLabel;
    private LookUpEdit provinceLookup;
    private LookUpEdit departmentLookup;
    private System.Windows.Forms.Label provinceLabel;
    private System.Windows.Forms.Label districtLabel;
    private System.Windows.Forms.Label postalLabel;
    private LookUpEdit brandLookup;
    private System.Windows.Forms.Label stateLabel;
    private LookUpEdit categoryLookup;
    private System.Windows.Forms.Label typeLabel;
    private System.Windows.Forms.Label ownerLabel;
    private System.Windows.Forms.Label groupLabel;
    private System.Windows.Forms.Label branchLabel;
    private LookUpEdit branchLookup;
    private LookUpEdit regionLookup;
    private LookUpEdit unitLookup;
    private System.Windows.Forms.Label zoneLabel;
    private System.Windows.Forms.Label sectorLabel;
    private System.Windows.Forms.Label levelLabel;
    private System.Windows.Forms.Label rankLabel;
    private XtraTabPage contactTab;
    private System.Windows.Forms.Label photoLabel;
    private System.Windows.Forms.Panel photoPanel;
    private PictureEdit photoEdit;
    private System.Windows.Forms.Panel detailPanel;
    private LookUpEdit languageLookup;
    private TextEdit phoneEdit;
    private System.Windows.Forms.Label phoneLabel;
    private TextEdit amountEdit;
    private System.Windows.Forms.Label amountLabel;
    private XtraTabPage gridTab;
    private GridControl headerGrid;
    private GridView headerView;
    private GridColumn headerCodeColumn;
    private GridColumn headerNameColumn;
    private GridColumn headerDateColumn;
    private GridColumn headerStatusColumn;
    private RepositoryItemComboBox statusComboRepo;
    private GridColumn headerTypeColumn;
    private RepositoryItemTextEdit headerNoteRepo;
    private GridColumn headerQtyColumn;
    private RepositoryItemTextEdit headerQtyRepo;
    private GridColumn headerAmountColumn;
    private RepositoryItemTextEdit headerAmountRepo;
    private GridColumn headerTaxColumn;
    private RepositoryItemTextEdit headerTaxRepo;
    private GridColumn headerTotalColumn;
    private RepositoryItemTextEdit headerTotalRepo;
    private PanelControl gridButtonPanel;
    private GridView detailView;
    private XtraTabPage optionsTab;
    private CheckEdit isActiveCheck;
    private LabelControl nameLabel;
    private LabelControl addressLabel;
    private LabelControl contactLabel;
    private PanelControl optionsPanel;
    private TextEdit discountEdit;
    private LabelControl discountLabel;
    private LabelControl taxLabel;
    private TextEdit discountEdit2;
    private TextEdit emailEdit;
    private TextEdit websiteEdit;
    private TextEdit amountEdit2;
    private LabelControl emailLabel;
    private TextEdit faxEdit;
    private LabelControl faxLabel;
    private LabelControl websiteLabel;
    private RadioGroup genderGroup;
    private GridControl detailGrid;
    private GridView detailGridView;
    private GridColumn detailIdColumn;
    private GridColumn detailNameColumn;
    private GridColumn detailDateColumn;
    private GridColumn detailCodeColumn;
    private GridColumn detailQtyColumn;
    private GridColumn detailPriceColumn;
    private GridColumn detailTotalColumn;
    private GridColumn detailTaxColumn;
    private GridColumn detailDiscountColumn;
    private GridColumn detailUnitColumn;
    private GridColumn detailNoteColumn;
    private GridColumn detailCostColumn;
    private GridColumn detailWeightColumn;
    private GridColumn detailSerialColumn;
    private GridColumn detailRemarkColumn;
    private GridColumn detailStockColumn;
    private GridColumn detailLotColumn;
    private GridColumn detailBatchColumn;
    private GridColumn detailExpiryColumn;
    private GridColumn detailLocationColumn;
    private GridColumn detailSourceColumn;
    private GridColumn detailTargetColumn;
    private GridColumn detailCountColumn;
    private GridColumn detailFlagColumn;
    private ComboBoxEdit categoryCombo;
    private GridView categoryView;
    private XtraTabPage historyTab;
    private SplitContainerControl historySplit;
    private GridControl historyGrid;
    private GridView detailGridView2;
    private GridColumn historyDateColumn;
    private GridColumn historyCodeColumn;
    private GridColumn historyNameColumn;
    private GridColumn historyUserColumn;
    private GridColumn historyActionColumn;
    private RepositoryItemTextEdit historyNoteRepo;
    private GridColumn historyNoteColumn;
    private RepositoryItemComboBox historyStatusRepo;
    private GridColumn historyStatusColumn;
    private RepositoryItemTextEdit historyAmountRepo;
    private GridColumn historyAmountColumn;
    private SplitContainerControl auditSplit;
    private GridControl auditGrid;
    private GridView auditView;
    private GridColumn auditDateColumn;
    private GridColumn auditUserColumn;
    private GridColumn auditActionColumn;
    private GridColumn auditTableColumn;
    private GridColumn auditKeyColumn;
    private RepositoryItemTextEdit auditValueRepo;
    private GridColumn auditValueColumn;
    private RepositoryItemComboBox auditTypeRepo;
    private GridColumn auditTypeColumn;
    private RepositoryItemTextEdit auditNoteRepo;
    private GridColumn auditNoteColumn;
    private GridControl stockGrid;
    private GridView detailGrid2;
    private GridColumn stockCodeColumn;
    private GridColumn stockNameColumn;
    private GridColumn stockQtyColumn;
    private GridColumn stockLocationColumn;
    private GridColumn stockDateColumn;
    private RepositoryItemTextEdit stockQtyRepo;
    private GridColumn stockUnitColumn;
    private RepositoryItemComboBox entryComboBox;
    private GridColumn stockStatusColumn;
    private RepositoryItemTextEdit stockNoteRepo;
    private GridColumn stockNoteColumn;
    private System.Windows.Forms.Panel signaturePanel;
    private System.Windows.Forms.Panel stampPanel;
    private TextEdit totalEdit;
    private LabelControl totalLabel;
    private TextEdit balanceEdit;
    private LabelControl balanceLabel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Panel summaryPanel;
    private LabelControl summaryLabel;
    private GridView itemView;
    private GridView chargeView;
    private GridView paymentView;
    private XtraTabPage notesTab;
    private LabelControl notesLabel;
    private ComboBoxEdit priorityCombo;
    private CheckEdit urgentCheck;
    private LabelControl priorityLabel;
    private ComboBoxEdit referenceCombo;
    private LabelControl referenceLabel;
    private ComboBoxEdit channelCombo;
    private System.Windows.Forms.Panel contentPanel;
    private LabelControl commentLabel;
    private TextEdit amountEdit3;
    private ComboBoxEdit filterCombo;
    private LabelControl sourceLabel;
    private LabelControl methodLabel;
    private TextEdit methodEdit;
    private LabelControl routeLabel;
    private TextEdit codeEdit;
    private LabelControl codeLabel;
    private CheckEdit visibleCheck;
    private LabelControl visibleLabel;
    private CheckEdit enabledCheck;
    private LabelControl enabledLabel;
    private TextEdit nameEdit;
    private LabelControl descriptionLabel;
    private RadioGroup typeGroup;
    private LabelControl statusLabel;
    private ComboBoxEdit statusCombo;
    private LabelControl dateLabel;
    private LabelControl periodLabel;
    private RadioGroup calcModeRadio;
    private LabelControl memoLabel;
    private TextEdit shortNoteEdit;
    private MemoEdit noteMemo;
    private ComboBoxEdit kindCombo;
    private XtraTabControl mainTabs;
    private LabelControl keyLabel;
    private TextEdit quantityEdit;
    private LabelControl quantityLabel;
    private GridColumn headerRowColumn;

    #endregion

    #region Constructors

    /// <summary>
    /// Opens the form for a new record: no key, New mode, and nothing appended to the title.
    /// </summary>
    public ItemEntryForm3()
    {
        InitializeComponent();

        dataAccess = new QueryRunner(ConfigValues.Session);
        lookupLoader = new AppDataService(ConfigValues.Session);
        fieldValidator = new JournalWriter3();
        rateCalculator = new PriceCalculator3(ConfigValues.Session);
        itemResolver = new ItemLookup2(ConfigValues.Session);

        currentKey = string.Empty;

        formMode = ValueConverter.EditMode.New;

        stateTracker = new PermissionChecker();
        isReadOnly = false;
        SetTitle(1, string.Empty);
    }

    /// <summary>
    /// Opens an existing record. srInvSrlID becomes currentKey, which InitializeForm loads, and is
    /// appended to the window title.
    /// </summary>
    public ItemEntryForm3(string srInvSrlID)
    {
        InitializeComponent();

        dataAccess = new QueryRunner(ConfigValues.Session);
        lookupLoader = new AppDataService(ConfigValues.Session);
        fieldValidator = new JournalWriter3();
        rateCalculator = new PriceCalculator3(ConfigValues.Session);
        itemResolver = new ItemLookup2(ConfigValues.Session);

        currentKey = srInvSrlID;
        formMode = ValueConverter.EditMode.Update;

        stateTracker = new PermissionChecker();
        isReadOnly = false;
        SetTitle(2, srInvSrlID);
    }

    /// <summary>
    /// Same as the keyed constructor, except that SilentUpdate sets isReadOnly, which makes
    /// InitializeForm keep the form in New mode after loading.
    /// </summary>
    public ItemEntryForm3(string srInvSrlID, bool SilentUpdate)
    {
        InitializeComponent();

        dataAccess = new QueryRunner(ConfigValues.Session);
        lookupLoader = new AppDataService(ConfigValues.Session);
        fieldValidator = new JournalWriter3();
        rateCalculator = new PriceCalculator3(ConfigValues.Session);
        itemResolver = new ItemLookup2(ConfigValues.Session);

        currentKey = srInvSrlID;
        formMode = ValueConverter.EditMode.Update;

        stateTracker = new PermissionChecker();
        isReadOnly = SilentUpdate;
        SetTitle(3, srInvSrlID);
    }

    #endregion

    #region Form Events

    /// <summary>
    /// Runs ResetForm in every mode, then loads a record only in Update mode, so a form built with
    /// the parameterless constructor stays blank.
    /// </summary>
    private void InitializeForm(object sender, EventArgs e)
    {
        ResetForm();

        if (formMode == ValueConverter.EditMode.Update)
        {
            if (isReadOnly)
            {
                // Setting New both before and after LoadRecord matters, because LoadRecord ends by
                // setting formMode to View. The second assignment undoes that. For example, new
                // ItemEntryForm3(key, true) ends with the record's values on screen and formMode
                // at New.
                formMode = ValueConverter.EditMode.New;
                LoadRecord(currentKey);
                formMode = ValueConverter.EditMode.New;
                return;
            }
            // A normal update load: formMode ends as View after the query runs, or stays at Update
            // if FillTable returned a value above zero.
            LoadRecord(currentKey);
        }
    }

    #endregion

    #region Form Functions ******************************************************

    private void ShowIdleState()
    {
    }

    private void RefreshBindings()
    {
    }

    /// <summary>
    /// The caption, which is the record key for the keyed constructors, is appended to a fixed
    /// prefix to form the window text; Name is set to a fixed value.
    /// </summary>
    private void SetTitle(int titleMode, string caption)
    {
        this.Text = StringTable.Get(1114897771) + caption;
        this.Name = StringTable.Get(1114897680);
    }

    /// <summary>
    /// Returns the form to a blank record and rebuilds everything the grids and lookups depend on,
    /// which LoadRecord needs in place. Each lookup is populated before its default EditValue is
    /// set, and the grid tables are recreated before LoadRecord refreshes them.
    /// </summary>
    private void ResetForm()
    {
        // Always starts on the notes tab, whatever tab was showing before.
        mainTabs.SelectedTabPage = notesTab;

        // Re-enabled here because LoadRecord disables calc mode after a load, so only a freshly
        // reset form lets the user choose it.
        calcModeRadio.Enabled = true;
        calcModeRadio.EditValue = StringTable.Get(1114680445);
        typeGroup.EditValue = StringTable.Get(1114675194);

        codeEdit.Text = string.Empty;
        nameEdit.Text = string.Empty;
        statusCombo.Text = string.Empty;
        kindCombo.Text = string.Empty;
        noteMemo.Text = string.Empty;

        photoEdit.Image = null;

        shortNoteEdit.Text = string.Empty;
        languageLookup.EditValue = string.Empty;

        categoryCombo.EditValue = string.Empty;
        referenceCombo.Text = string.Empty;

        // The numeric editors are reset to zero values rather than to empty text.
        discountEdit.EditValue = 0m;
        amountEdit.EditValue = 0m;
        totalEdit.EditValue = 0m;
        amountEdit2.EditValue = 0m;
        discountEdit2.EditValue = 0;
        quantityEdit.EditValue = 0m;

        isActiveCheck.Checked = false;
        genderGroup.EditValue = StringTable.Get(1114666542);

        faxEdit.Text = string.Empty;
        websiteEdit.Text = string.Empty;
        emailEdit.Text = string.Empty;
        methodEdit.Text = string.Empty;

        // The counters go back to zero along with the tables rebuilt just below.
        detailCount = 0;
        subCount = 0;
        itemCount = 0;

        UiHelper.FillModeChoices(priorityCombo);
        // BuildMainTable, the three BindGridSource calls and BuildDetailTable replace the grid
        // data. LoadRecord later passes the same three keys to RefreshModeGrid.
        BuildMainTable();
        BindGridSource(StringTable.Get(1114684731));
        BindGridSource(StringTable.Get(1114770109));
        BindGridSource(StringTable.Get(1114770103));
        BuildDetailTable();
        BuildHeaderTable();
        ApplyModeLayout();

        enabledCheck.Checked = false;
        visibleCheck.Checked = false;
        urgentCheck.Checked = false;

        // The combo and lookup lists are filled here, before LoadRecord sets text and values that
        // are meant to match their entries.
        lookupLoader.FillLfnCombo(statusCombo);
        lookupLoader.FillLfrCombo(referenceCombo);
        lookupLoader.FillCodeCombo(kindCombo);
        lookupLoader.FillLfeCombo(categoryCombo);
        lookupLoader.FillLfeCombo(filterCombo);
        lookupLoader.SetupLookUpFiltered(languageLookup, StringTable.Get(1114698946));
        lookupLoader.FillAndSetEnabled(channelCombo, true);

        // Cleared again after SetupLookUpFiltered, so any value left selected by that setup does
        // not carry into a new record.
        languageLookup.EditValue = string.Empty;

        // unitLookup and branchLookup get the same filter argument; brand, province, department
        // and city get an empty one.
        fieldValidator.PopulateLookUp(categoryLookup, StringTable.Get(1114675114), true);
        fieldValidator.PopulateLookUp(unitLookup, StringTable.Get(1114674290), true);
        fieldValidator.PopulateLookUp(regionLookup, StringTable.Get(1114680445), true);
        fieldValidator.PopulateLookUp(branchLookup, StringTable.Get(1114674290), true);
        fieldValidator.PopulateLookUp(brandLookup, string.Empty, true);
        fieldValidator.PopulateLookUp(provinceLookup, string.Empty, true);
        fieldValidator.PopulateLookUp(departmentLookup, string.Empty, true);
        fieldValidator.PopulateLookUp(cityLookup, string.Empty, true);

        lookupLoader.FillRepositoryFromList(pageComboRepo);

        ValueConverter.ApplyEditorStyle(nameRepo);
        ValueConverter.ApplyEditorStyle(descriptionRepo);
        ValueConverter.ApplyEditorStyle(discountEdit);
        ValueConverter.ApplyEditorStyle(priceRepo);
        ValueConverter.ApplyEditorStyle(rateRepo);
        ValueConverter.ApplyEditorStyle(unitRepo);
        ValueConverter.ApplyEditorStyle(costRepo);
        ValueConverter.ApplyEditorStyle(quantityRepo);
        ValueConverter.ApplyEditorStyle(taxRepo);
        ValueConverter.ApplyEditorStyle(totalRepo);
        ValueConverter.ApplyEditorStyle(weightRepo);
        ValueConverter.ApplyEditorStyle(amountRepo);
        ValueConverter.ApplyEditorStyle(noteRepo);
        ValueConverter.ApplyEditorStyle(discountRepo);
        ValueConverter.ApplyEditorStyle(remarkRepo);
        ValueConverter.ApplyEditorStyle(detailQtyColumn);
        ValueConverter.ApplyEditorStyle(detailCountColumn);
        ValueConverter.ApplyEditorStyle(detailTotalColumn);
        ValueConverter.ApplyEditorStyle(detailUnitColumn);
        ValueConverter.ApplyEditorStyle(detailWeightColumn);
        ValueConverter.ApplyEditorStyle(detailStockColumn);
        ValueConverter.ApplyEditorStyle(detailTaxColumn);
        ValueConverter.ApplyEditorStyle(detailNoteColumn);
        ValueConverter.ApplyEditorStyle(detailSerialColumn);
        ValueConverter.ApplyEditorStyle(detailLotColumn);
        ValueConverter.ApplyEditorStyle(detailPriceColumn);
        ValueConverter.ApplyEditorStyle(detailDiscountColumn);
        ValueConverter.ApplyEditorStyle(detailCostColumn);
        ValueConverter.ApplyEditorStyle(detailRemarkColumn);

        // These defaults come after the PopulateLookUp calls above, so each value is set against a
        // list that is already filled. LoadRecord later overwrites them with the stored values.
        categoryLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688159));
        unitLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688130));
        regionLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688346));
        branchLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688182));
        brandLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688334));
        provinceLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688362));
        departmentLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688276));
        cityLookup.EditValue = fieldValidator.FindIisValue(StringTable.Get(1114688304));

        // kindCombo is fixed to the configured default and disabled, although LoadRecord still
        // sets its text from the record.
        kindCombo.EditValue = AppSettings.DefaultCode;
        kindCombo.Enabled = false;

        channelCombo.EditValue = AppSettings.DefaultChannel;

        ValueConverter.ApplyEditorStyle(amountEdit3, true);
        ValueConverter.ApplyEditorStyle(amountEdit2, true);

        ValueConverter.ApplyNumberFormat(headerQtyRepo);
        ValueConverter.ApplyNumberFormat(headerAmountRepo);
        ValueConverter.ApplyNumberFormat(headerTaxRepo);
        ValueConverter.ApplyNumberFormat(headerTotalRepo);

        ValueConverter.ApplyQuantityFormat(headerQtyColumn);
        ValueConverter.ApplyQuantityFormat(headerAmountColumn);
        ValueConverter.ApplyQuantityFormat(headerTaxColumn);
        ValueConverter.ApplyQuantityFormat(headerTotalColumn);

        ValueConverter.ApplyNumberFormat(historyStatusColumn);
        ValueConverter.ApplyNumberFormat(historyAmountColumn);
        ValueConverter.ApplyDateFormat(historyActionColumn);
        ValueConverter.ApplyNumberFormat(auditTypeColumn);
        ValueConverter.ApplyNumberFormat(auditNoteColumn);
        ValueConverter.ApplyDateFormat(auditKeyColumn);
        ValueConverter.ApplyNumberFormat(stockStatusColumn);
        ValueConverter.ApplyNumberFormat(stockNoteColumn);
        ValueConverter.ApplyDateFormat(stockDateColumn);

        ValueConverter.ApplyAmountFormat(serialRepo);
        ValueConverter.ApplyAmountFormat(amountEdit, true);

        ValueConverter.ApplyQuantityFormat(quantityEdit);

        ValueConverter.ApplyEditorStyle(buttonPanel);
        ValueConverter.ApplyEditorStyle(actionButton);

        RefreshControls();
        ReservedStub();

        // visibleCheck is shown only when ShowVisibleOption is on. Its Checked state was reset
        // above in either case.
        if (AppSettings.ShowVisibleOption)
        {
            visibleCheck.Visible = true;
        }
        else
        {
            visibleCheck.Visible = false;
        }

        isLoading = false;
        UiHelper.FillRadioGroupHeight(calcModeRadio);
    }

    private void ClearFilters()
    {
    }

    /// <summary>
    /// Fetches one record by key and copies it into the editors. The key goes in as a query
    /// parameter, not as part of the SQL text. If FillTable returns more than zero, the method
    /// returns at once: the editors keep ResetForm's values and formMode stays as the caller left
    /// it. If no rows come back, no editor changes, but formMode still becomes View. If several
    /// rows come back, only Rows[0] is read.
    /// </summary>
    private void LoadRecord(string key)
    {
        DataTable record;
        string query = StringTable.Get(1114673202) + recordKey + StringTable.Get(1114769650);

        // A new QueryRunner replaces the field on each call before the command is set.
        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommand(query);
        dataAccess.AddParameter(StringTable.Get(1114681177), key);

        record = null;
        // record is passed by ref and is filled by FillTable under the name recordKey.
        if (dataAccess.FillTable(recordKey, ref record, true) > 0)
        {
            return;
        }

        if (record.Rows.Count > 0)
        {
            DataRow row = record.Rows[0];
            // A flag column counts as checked only when its text equals this value exactly; the
            // comparison is case-sensitive, and any other text reads as unchecked. The same value
            // is typeGroup's default in ResetForm.
            string yesValue = StringTable.Get(1114675194);

            codeEdit.Text = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            nameEdit.Text = ValueConverter.ToText(row[StringTable.Get(1114645252)]);
            statusCombo.Text = ValueConverter.ToText(row[StringTable.Get(1114700248)]);
            calcModeRadio.EditValue = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
            kindCombo.Text = ValueConverter.ToText(row[StringTable.Get(1114681173)]);
            typeGroup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769553)]);
            referenceCombo.Text = ValueConverter.ToText(row[StringTable.Get(1114663572)]);
            // The stored code is mapped to one of the choices that UiHelper.FillModeChoices put
            // into priorityCombo during ResetForm.
            priorityCombo.Text = UiHelper.MapCodeToChoice(ValueConverter.ToText(row[StringTable.Get(1114769538)]));

            // Kept as loaded, so EnabledCheckChanged can restore it when a change is refused.
            lastNewItemsChecked = ValueConverter.ToText(row[StringTable.Get(1114769599)]).Equals(yesValue);
            enabledCheck.Checked = ValueConverter.ToText(row[StringTable.Get(1114769599)]).Equals(yesValue);
            visibleCheck.Checked = ValueConverter.ToText(row[StringTable.Get(1114694629)]).Equals(yesValue);
            urgentCheck.Checked = ValueConverter.ToText(row[StringTable.Get(1114769580)]).Equals(yesValue);

            shortNoteEdit.Text = ValueConverter.ToText(row[StringTable.Get(1114663552)]);
            channelCombo.Text = ValueConverter.ToText(row[StringTable.Get(1114769756)]);
            noteMemo.Text = ValueConverter.ToText(row[StringTable.Get(1114686122)]);
            genderGroup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769751)]);
            // isActiveCheck is the only flag read through ToBoolean instead of being compared with
            // yesValue.
            isActiveCheck.Checked = ValueConverter.ToBoolean(row[StringTable.Get(1114769789)]);

            categoryLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769701)]);
            unitLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769875)]);
            regionLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769912)]);
            branchLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769901)]);
            brandLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769820)]);
            provinceLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769795)]);
            cityLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114769834)]);
            departmentLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114773087)]);

            amountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.Get(1114773063)]);
            languageLookup.EditValue = ValueConverter.ToText(row[StringTable.Get(1114773109)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.Get(1114773015)]);

            // currentKey takes the loaded code text, so later uses see the stored code rather than
            // the key the form was opened with.
            currentKey = codeEdit.Text;
            photoEdit.Image = ValueConverter.ToImage(row[StringTable.Get(1114824817)]);

            // RefreshControls runs only once every editor holds the loaded values. The three mode
            // grids are refreshed next, with the same keys ResetForm bound, and then the detail
            // and grid rows are loaded.
            RefreshControls();
            RefreshModeGrid(StringTable.Get(1114684731));
            RefreshModeGrid(StringTable.Get(1114770109));
            RefreshModeGrid(StringTable.Get(1114770103));
            LoadDetailRows();
            LoadGridRows();

            // amountEdit2 and totalEdit both show the same stored column and are assigned after
            // the grid rows load.
            amountEdit2.EditValue = ValueConverter.ToDecimal(row[StringTable.Get(1114773196)]);
            totalEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.Get(1114773196)]);

            // Locks calc mode once a record has been loaded; ResetForm enables it again.
            calcModeRadio.Enabled = false;
        }

        // Reached whether or not a row was found, so an empty result still leaves the form in View
        // mode.
        formMode = ValueConverter.EditMode.View;
        ReservedStub();
        record = null;
    }

    /// <summary>
    /// Creates the 27-column table behind detailGrid. Sixteen columns are typed decimal; the rest
    /// take the DataTable default type of string. detailGrid gets the new table before
    /// BuildSubDetailTable runs.
    /// </summary>
    private void BuildDetailTable()
    {
        detailTable = null;
        detailTable = new DataTable(StringTable.Get(1114783249));
        detailTable.Columns.Add(StringTable.Get(1114644440));
        detailTable.Columns.Add(StringTable.Get(1114651939));
        detailTable.Columns.Add(StringTable.Get(1114663214));
        detailTable.Columns.Add(StringTable.Get(1114783239));
        detailTable.Columns.Add(StringTable.Get(1114663403));
        detailTable.Columns.Add(StringTable.Get(1114783287), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114663370));
        detailTable.Columns.Add(StringTable.Get(1114687429));
        detailTable.Columns.Add(StringTable.Get(1114772204), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114666534), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783266), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783444));
        detailTable.Columns.Add(StringTable.Get(1114783438));
        detailTable.Columns.Add(StringTable.Get(1114783480));
        detailTable.Columns.Add(StringTable.Get(1114783474));
        detailTable.Columns.Add(StringTable.Get(1114783376), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783370), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783364), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783422), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783580), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783561), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783558), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783603), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783584), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783514), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783508), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114783502), typeof(decimal));
        detailGrid.DataSource = detailTable;
        BuildSubDetailTable();
    }

    /// <summary>
    /// Builds a nine-column table whose columns are all string. Four of its column names also
    /// appear in detailTable, and two of those are decimal there but string here. This method does
    /// not bind the table to any grid.
    /// </summary>
    private void BuildSubDetailTable()
    {
        subDetailTable = null;
        subDetailTable = new DataTable(StringTable.Get(1114783532));
        subDetailTable.Columns.Add(StringTable.Get(1114663214));
        subDetailTable.Columns.Add(StringTable.Get(1114663403));
        subDetailTable.Columns.Add(StringTable.Get(1114783287));
        subDetailTable.Columns.Add(StringTable.Get(1114783266));
        subDetailTable.Columns.Add(StringTable.Get(1114783710));
        subDetailTable.Columns.Add(StringTable.Get(1114783693));
        subDetailTable.Columns.Add(StringTable.Get(1114783737));
        subDetailTable.Columns.Add(StringTable.Get(1114783733));
        subDetailTable.Columns.Add(StringTable.Get(1114783713));
    }

    /// <summary>
    /// Builds the nine-column table behind headerGrid, five of whose columns are decimal. One
    /// column has the same name that LoadRecord reads into codeEdit.
    /// </summary>
    private void BuildMainTable()
    {
        mainTable = null;
        mainTable = new DataTable(StringTable.Get(1114760780));
        mainTable.Columns.Add(StringTable.Get(1114679833));
        mainTable.Columns.Add(StringTable.Get(1114638846));
        mainTable.Columns.Add(StringTable.Get(1114663675));
        mainTable.Columns.Add(StringTable.Get(1114770223));
        mainTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        mainTable.Columns.Add(StringTable.Get(1114770398), typeof(decimal));
        mainTable.Columns.Add(StringTable.Get(1114770377), typeof(decimal));
        mainTable.Columns.Add(StringTable.Get(1114770372), typeof(decimal));
        mainTable.Columns.Add(StringTable.Get(1114770431), typeof(decimal));
        // FillItemList runs before the table is bound to headerGrid, so the grid first sees the
        // table after that call.
        FillItemList();
        headerGrid.DataSource = mainTable;
    }

    #endregion
}
