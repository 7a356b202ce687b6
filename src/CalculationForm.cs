/*
 * A DevExpress form for editing one document and its line items, opened in New or Edit mode
 * depending on which constructor runs. Each constructor creates its helper services, most of them
 * bound to ConfigValues.Session, and then calls ApplyModeState to set the header and button states
 * from dateMode. OnFormLoad also runs directly from LoadRecords and LoadAllRecords. It either
 * resets the document number or loads the record for codeValue, then styles the controls, starts a
 * DataSession and shows or hides controls based on a permission check. The Build methods create
 * the in-memory DataTable layouts, and two public methods switch to Edit mode and return the
 * result of SaveRecord.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

public sealed partial class CalculationForm : XtraForm
{
	/// <summary>
	/// These nine helpers are created in both constructors. QueryRunner, PriceCalculator3,
	/// AppDataService and ItemLookup2 receive ConfigValues.Session, CacheEntryStore receives the
	/// audit module name, and the other four are built without arguments.
	/// </summary>
	private QueryRunner dataClient;
	private AppDataService binder;
	private JournalWriter3 recordLoader;
	private LookUpPopulator textFormatter;
	private CacheEntryStore historyLogger;
	private PriceCalculator3 priceCalculator;
	private ReportService validator;
	private FeeCalculator accessRights;
	private ItemLookup2 itemResolver;
	/// <summary>
	/// entryTable, detailTable, detailTable2 and chargeTable each get a fresh layout from their
	/// Build method. LoadAndReleaseTables sets entryTable and detailTable back to null, so their
	/// Build methods must run again before those tables are used.
	/// </summary>
	private DataTable entryTable;
	private DataTable detailTable;
	private DataTable detailTable2;
	private DataTable chargeTable;
	/// <summary>
	/// BuildItemTable resets this to 0 each time it creates a new entryTable.
	/// </summary>
	private int entryCounter;
	private int pageNumber;
	private DataSession sessionTracker;
	private bool isNewRow;
	private bool isLocked;
	private bool hasLoadedRecord;
	private PermissionChecker accessChecker;
	private decimal baseRate;
	private decimal unitCost;
	private decimal unitPrice;
	private decimal markupValue;
	private decimal taxValue;
	private decimal quantity;
	private decimal unitPrice2;
	private decimal totalAmount;
	private bool isTaxable;
	private int pageSize;
	private int maxRows;
	private int firstRow;
	private int lastRow;
	private int rowOffset;
	private int retryCount;
	private int sortIndex;
	private int focusIndex;
	private decimal unitPrice3;
	private decimal lineTotal;
	private decimal netAmount;
	private decimal grossAmount;
	private decimal vatAmount;
	private decimal roundingAmount;
	private decimal openingBalance;
	private decimal closingBalance;
	private decimal minimumAmount;
	private decimal maximumAmount;
	private decimal reserveAmount;
	private decimal adjustmentAmount;
	private decimal carriedAmount;
	private decimal totalAmount2;
	/// <summary>
	/// This drives both ApplyModeState and OnFormLoad. The constructors set it to New or Edit, and
	/// both SaveRecord wrappers force it to Edit.
	/// </summary>
	private ValueConverter.EditMode dateMode;
	private bool isNew;
	private bool lineTableChanged;
	private bool isCompact;
	private decimal lastAmount;
	private decimal lastOutput;
	private decimal discount;
	private decimal lastAwkr;
	private decimal lastAwks;
	private decimal lastQuantity;
	private decimal lastUnitPrice;
	private decimal lastWeight;
	private decimal lastMargin;
	private decimal lastRatio;
	/// <summary>
	/// LoadAllRecords, LoadRecordsReturningCount and LoadAndReleaseTables set this to true, while
	/// LoadRecords clears it only after OnFormLoad has finished.
	/// </summary>
	private bool isExempt;
	private bool isPreferred;
	private bool isLoading;
	private bool isFiltered;
	private bool isBulkEdit;
	private bool skipRefresh;
	private bool changed;
	private decimal reportTotal;
	private decimal reportTax;
	private decimal reportNet;
	private decimal reportBalance;
	private IContainer components;
	private Panel contentPanel;
	private SimpleButton primaryActionButton;
	private SimpleButton secondaryButton;
	private SimpleButton submitButton;
	private GridControl itemGrid;
	private GridView gridView;
	private DateEdit dateEdit;
	private TextEdit codeEdit;
	private ComboBoxEdit categoryCombo;
	private TextEdit timeEdit;
	private TextEdit codeTextBox;
	private TextEdit commissionPercentEdit;
	private TextEdit amountEdit;
	private TextEdit percentEdit;
	private TextEdit commissionEdit;
	private TextEdit amountEdit2;
	private TextEdit baseEdit;
	private LabelControl quantityCaption;
	private LabelControl noteCaption;
	private LabelControl titleLabel;
	private GridColumn idColumn;
	private GridColumn nameColumn;
	private GridColumn dateColumn;
	private GridColumn codeColumn;
	private GridColumn typeColumn;
	private GridColumn amountColumn;
	private GridColumn anchorColumn;
	private SimpleButton printButton;
	private SimpleButton editButton2;
	private SimpleButton addButton2;
	private SimpleButton addButton;
	private GridColumn ownerColumn;
	private GridColumn createdColumn;
	private Timer refreshTimer;
	private PictureEdit pictureEdit;
	private TextEdit rateEdit;
	private RepositoryItemTextEdit codeEditor;
	private RepositoryItemTextEdit nameEditor;
	private RepositoryItemTextEdit amountEditor;
	private TextEdit adjustmentEdit;
	private GridColumn lineColumn;
	private RepositoryItemTextEdit remarksEditor;
	private TextEdit codeEdit2;
	private SimpleButton deleteButton;
	private GridColumn sequenceColumn;
	private LookUpEdit customerLookup;
	private GridColumn flagColumn;
	private Panel topPanel;
	private Panel leftPanel;
	private Panel rightPanel;
	private Panel bottomPanel;
	private LabelControl statusLabel;
	private LabelControl codeLabel;
	private LabelControl dateLabel;
	private LabelControl statusLabel3;
	private LabelControl ownerLabel;
	private LabelControl totalLabel;
	private LabelControl rateLabel;
	private GridColumn extraColumn;
	private TextEdit descriptionEdit;
	private SimpleButton browseButton;
	private SimpleButton undoButton;
	private SimpleButton applyButton;
	private RepositoryItemTextEdit noteEditor;
	private LabelControl hintLabel;
	private ComboBoxEdit categoryCombo2;
	private RepositoryItemComboBox repositoryCombo;
	private RepositoryItemTextEdit valueEditor;
	private LabelControl customerLabel;
	private LookUpEdit ownerLookup;
	private SimpleButton resetButton;
	private Panel filterPanel;
	private Panel actionPanel;
	private XtraTabControl detailTabs;
	private XtraTabPage generalTab;
	private XtraTabPage specialTabPage;
	private GridColumn historyDateColumn;
	private GridColumn historyUserColumn;
	private GridColumn historyActionColumn;
	private RepositoryItemTextEdit historyNoteEditor;
	private RepositoryItemTextEdit historyCodeEditor;
	private RepositoryItemTextEdit historyAmountEditor;
	private GridColumn historyIdColumn;
	private SimpleButton addLineButton;
	private SimpleButton removeLineButton;
	private LabelControl linesCaption;
	private LabelControl totalsCaption;
	private TextEdit quantityEdit;
	private TextEdit codeEdit3;
	private SimpleButton moveUpButton;
	private SimpleButton moveDownButton;
	private SimpleButton duplicateButton;
	private TextEdit quantityEdit2;
	private SimpleButton importButton;
	private SimpleButton validateButton;
	private SimpleButton approveButton2;
	private SimpleButton editButton;
	private LabelControl statusMessageLabel;
	private GridColumn approverColumn;
	private GridColumn approvedOnColumn;
	private ComboBoxEdit typeCombo;
	private LabelControl approvalLabel;
	private GridColumn levelColumn;
	private GridColumn reviewerColumn;
	private GridColumn commentColumn;
	private GridColumn verdictColumn;
	private SimpleButton approveButton;
	private SimpleButton printPreviewButton;
	private GridColumn lineDateColumn;
	private GridColumn lineCodeColumn;
	private GridColumn lineNameColumn;
	private GridColumn lineQtyColumn;
	private GridColumn linePriceColumn;
	private LabelControl statusLabel2;
	private SimpleButton attachButton;
	private GridColumn attachNameColumn;
	private GridColumn attachSizeColumn;
	private GridColumn attachTypeColumn;
	private TextEdit searchEdit;
	private GridColumn attachDateColumn;
	private SimpleButton downloadButton;
	private LabelControl downloadLabel;
	private TextEdit amountEdit3;
	private GridColumn contactNameColumn;
	private GridColumn contactPhoneColumn;
	private RepositoryItemDateEdit gridDateEditor;
	private SimpleButton archiveButton;
	private LabelControl archiveLabel;
	private TextEdit archiveEdit;
	private GridColumn archiveDateColumn;
	private GridColumn archiveByColumn;
	private ComboBoxEdit statusComboBox;
	private GridColumn archiveStatusColumn;
	private RepositoryItemTextEdit archiveNoteEditor;
	private string operatorId = string.Empty;
	/// <summary>
	/// The StringTable.ains lookups in these initializers run once per form instance, before any
	/// constructor body.
	/// </summary>
	private string modeKey = StringTable.ains(1114669486);
	private string pricingSource = string.Empty;
	private string accountCode = string.Empty;
	private string subjectCode = string.Empty;
	private bool hasPending = true;
	private string createLogTitle = StringTable.ains(1114743747);
	private string updateLogTitle = StringTable.ains(1114743729);
	private string errorMessage = StringTable.ains(1114679925);
	private string auditModule = string.Empty;
	/// <summary>
	/// In Edit and Posted modes, ApplyModeState compares this with currentCode and disables
	/// editButton2 when the two are equal.
	/// </summary>
	private string originalCode = StringTable.ains(1115437075);
	private string currentCode = string.Empty;
	private string codeValue = string.Empty;
	private string sourceCode = string.Empty;
	/// <summary>
	/// Field initializers run before the constructor, so this holds the moment the form object was
	/// created, not when it was shown.
	/// </summary>
	private DateTime openedAt = DateTime.Now;
	private string dateText = string.Empty;
	private string ownerText = string.Empty;
	private string customerText = string.Empty;
	private string periodCode = string.Empty;
	private string ratePeriod = string.Empty;
	private string statusText = string.Empty;
	private string addressText = string.Empty;
	private string phoneText = string.Empty;
	private string emailText = string.Empty;
	private string cityText = string.Empty;
	private string postalText = string.Empty;
	private string countryText = string.Empty;
	private string bankText = string.Empty;
	private string accountText = string.Empty;
	private string taxIdText = string.Empty;
	private string contactText = string.Empty;
	private string descriptionText = string.Empty;
	private string projectText = string.Empty;
	private string costCentreText = string.Empty;
	private string savedKey = string.Empty;
	private string savedName = string.Empty;
	private string savedGroup = string.Empty;
	private string savedRegion = string.Empty;
	private string lookupKey = string.Empty;
	private string lookupName = string.Empty;
	private string lookupGroup = string.Empty;
	private string lookupRegion = string.Empty;
	private string recordKey = string.Empty;
	private string recordName = string.Empty;
	private string recordGroup = string.Empty;
	private string recordCategory = string.Empty;
	private string recordOwner = string.Empty;
	private string recordRegion = string.Empty;
	private string recordStatus = string.Empty;
	private string recordSource = string.Empty;
	private string recordNote = string.Empty;
	private int recordLevel = -1;
	private int anchorIndex = -1;
	private string recordCode = string.Empty;
	private string recordReference = string.Empty;
	private string recordType = string.Empty;
	private string recordClass = string.Empty;
	private string recordLabel = string.Empty;
	private string recordTag = string.Empty;
	private string recordSubject = string.Empty;
	private string recordDetail = string.Empty;
	private string recordRemark = string.Empty;
	private string recordComment = string.Empty;
	private string recordSummary = string.Empty;
	private string createdByText = string.Empty;
	private string updatedByText = string.Empty;
	private string approvedByText = string.Empty;
	private string remarksText = string.Empty;
	private string reasonText = string.Empty;
	private string sourceText = string.Empty;
	/// <summary>
	/// This is taken from the clock once, at construction, so a form left open past midnight keeps
	/// the earlier day.
	/// </summary>
	private DateTime dueDate = DateTime.Today;
	/// <summary>
	/// Each form instance gets its own LineItem and FixedWidthRecord objects, so no two forms share
	/// them.
	/// </summary>
	private LineItem itemInfo = new LineItem();
	private LineItem detailEditor = new LineItem();
	private FixedWidthRecord barcodeParser = new FixedWidthRecord();
	private string regimeCode = StringTable.ains(1114675993);
	/// <summary>
	/// This starts empty, which ApplyAttachmentState treats as having no batch, so attaching stays
	/// enabled until a batch id is assigned.
	/// </summary>
	private string batchId = string.Empty;
	private string lastCustomer = string.Empty;
	private bool hasChanges = true;
	private bool isValidated = true;
	private string currentKind = string.Empty;
	private string lastItemCode = string.Empty;
	/// <summary>
	/// LoadRecords and LoadAllRecords clear this before they run OnFormLoad.
	/// </summary>
	private bool isFirstLoad = true;
	private string previousCode = string.Empty;
	private string previousName = string.Empty;
	private string basisCode = string.Empty;
	private string remarks = string.Empty;
	private string warningText = string.Empty;
	public string auditDetail = string.Empty;

	/// <summary>
	/// Opens the form in New mode. ApplyModeState runs before codeValue is reset here, but the New
	/// branch passes string.Empty to the header, so this order does not affect the title.
	/// </summary>
	public CalculationForm(string module)
	{
		InitializeComponent();
		auditModule = module;
		// ApplyModeState switches on dateMode, so dateMode must be set before that call.
		dateMode = ValueConverter.EditMode.New;
		dataClient = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		historyLogger = new CacheEntryStore(auditModule);
		binder = new AppDataService(ConfigValues.Session);
		itemResolver = new ItemLookup2(ConfigValues.Session);
		recordLoader = new JournalWriter3();
		textFormatter = new LookUpPopulator();
		validator = new ReportService();
		accessChecker = new PermissionChecker();
		accessRights = new FeeCalculator();
		ApplyModeState();
		codeValue = string.Empty;
		isNew = false;
	}

	/// <summary>
	/// Opens the form in Edit mode for the given record code. The code is stored before
	/// ApplyModeState runs, so the Edit header shows it.
	/// </summary>
	public CalculationForm(string code, string module)
	{
		InitializeComponent();
		auditModule = module;
		// Edit mode also makes OnFormLoad call LoadRecord with codeValue, on top of choosing the
		// Edit branch in ApplyModeState.
		dateMode = ValueConverter.EditMode.Edit;
		dataClient = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		historyLogger = new CacheEntryStore(auditModule);
		binder = new AppDataService(ConfigValues.Session);
		itemResolver = new ItemLookup2(ConfigValues.Session);
		recordLoader = new JournalWriter3();
		textFormatter = new LookUpPopulator();
		validator = new ReportService();
		accessChecker = new PermissionChecker();
		accessRights = new FeeCalculator();
		codeValue = code;
		ApplyModeState();
		isNew = false;
	}

	/// <summary>
	/// Runs the load sequence in code rather than from the Load event. It passes null for sender
	/// and e, which OnFormLoad never reads. isExempt is cleared only after loading, so during the
	/// load it keeps whatever value it had before.
	/// </summary>
	public void LoadRecords()
	{
		isFirstLoad = false;
		isLoading = true;
		isFiltered = true;
		OnFormLoad(null, null);
		isExempt = false;
	}

	/// <summary>
	/// Like LoadRecords, but it sets isExempt and isPreferred to true before loading and leaves
	/// them set afterward.
	/// </summary>
	public void LoadAllRecords()
	{
		isFirstLoad = false;
		isLoading = true;
		isExempt = true;
		isPreferred = true;
		isFiltered = true;
		OnFormLoad(null, null);
	}

	/// <summary>
	/// Forces Edit mode and sets isExempt, then calls SaveRecord with both flags false. It returns
	/// SaveRecord's integer result and message unchanged, and clears isLoading afterward.
	/// </summary>
	public int LoadRecordsReturningCount(out string message)
	{
		dateMode = ValueConverter.EditMode.Edit;
		isExempt = true;
		int result = SaveRecord(false, false, out message);
		isLoading = false;
		return result;
	}

	/// <summary>
	/// Calls the two-argument SaveRecord overload and then releases entryTable and detailTable. If
	/// entryTable is already null, its Clear call throws before detailTable is touched, and the
	/// empty catch lets the method go on to reset isLoading and return the result.
	/// </summary>
	public int LoadAndReleaseTables(out string message)
	{
		dateMode = ValueConverter.EditMode.Edit;
		isExempt = true;
		int result = SaveRecord(false, out message);
		try
		{
			entryTable.Clear();
			detailTable.Clear();
			entryTable = null;
			detailTable = null;
		}
		catch (Exception)
		{
		}
		isLoading = false;
		return result;
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		// The attach button and its label are hidden on every load, and only ApplyAttachmentState
		// shows them again.
		attachButton.Visible = false;
		statusLabel2.Visible = false;
		if (dateMode == ValueConverter.EditMode.New)
		{
			// New mode gets a fresh document number, while Edit mode loads an existing record.
			// Other modes do neither.
			ResetDocumentNumber();
		}
		else if (dateMode == ValueConverter.EditMode.Edit)
		{
			// The form is made editable before LoadRecord loads the record for codeValue. The call only
			// passes the current value of codeValue, so it must be set before this method runs.
			ApplyReadOnlyState(false);
			LoadRecord(codeValue);
		}
		// These controls are only hidden here, never shown. Their visible state when ForeignCurrencyEnabled is on
		// comes from the designer.
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			categoryCombo.Visible = false;
			rateEdit.Visible = false;
			totalLabel.Visible = false;
			ownerLabel.Visible = false;
		}
		ClearState();
		// Each call creates and starts a new DataSession tied to statusMessageLabel. A second call
		// through LoadRecords replaces the session from the first call.
		sessionTracker = new DataSession(statusMessageLabel);
		sessionTracker.Begin();
		ValueConverter.ApplyButtonLook(buttonPanel);
		ValueConverter.ApplyButtonLook(addButton2);
		ValueConverter.ApplyButtonLook(submitButton);
		ValueConverter.ApplyButtonLook(primaryActionButton);
		ValueConverter.ApplyButtonLook(editButton2);
		ValueConverter.ApplyButtonLook(secondaryButton);
		ValueConverter.ApplyButtonLook(removeLineButton);
		ValueConverter.ApplyButtonLook(importButton);
		ValueConverter.ApplyButtonLook(validateButton);
		ValueConverter.ApplyEditorLook(gridView);
		ValueConverter.ApplyStyle(idColumn);
		ValueConverter.ApplyStyle(nameColumn);
		ValueConverter.ApplyStyle(dateColumn);
		ValueConverter.ApplyStyle(lineColumn);
		ValueConverter.ApplyStyle(taxColumn);
		ValueConverter.ApplyStyle(attachSizeColumn);
		ValueConverter.ApplyStyle(codeColumn);
		ValueConverter.ApplyStyle(approverColumn);
		ValueConverter.ApplyStyle(linePriceColumn);
		ValueConverter.ApplyStyle(approvedOnColumn);
		ValueConverter.ApplyStyle(typeColumn);
		ValueConverter.ApplyStyle(amountColumn);
		ValueConverter.ApplyStyle(historyDateColumn);
		ValueConverter.ApplyStyle(historyUserColumn);
		ValueConverter.ApplyStyle(historyActionColumn);
		ValueConverter.ApplyStyle(anchorColumn);
		ValueConverter.ApplyStyle(extraColumn);
		ValueConverter.ApplyStyle(contactPhoneColumn);
		ValueConverter.ApplyStyle(taxDateColumn);

		// A single View-level check, whose final argument is false, decides the visibility of the
		// eleven controls below. Unlike the currency block above, this sets Visible both ways, so
		// these controls are also shown again when the check passes.
		bool permitted = accessChecker.HasAccess(StringTable.ains(1115434682), PermissionChecker.AccessLevel.View, false);
		quantityCaption.Visible = permitted;
		commissionPercentEdit.Visible = permitted;
		commissionEdit.Visible = permitted;
		applyButton.Visible = permitted;
		paymentCaption.Visible = permitted;
		moveUpButton.Visible = permitted;
		printPreviewButton.Visible = permitted;
		adjustmentEdit.Visible = permitted;
		undoButton.Visible = permitted;
		approvalLabel.Visible = permitted;
		typeCombo.Visible = permitted;
	}

	/// <summary>
	/// Replaces entryTable with a new, empty table of 39 columns. Columns added without a type are
	/// string columns, and the others are decimal, bool or DateTime, so values assigned to them
	/// must convert to those types.
	/// </summary>
	private void BuildItemTable()
	{
		entryTable = new DataTable(StringTable.ains(1114638785));
		DataColumnCollection columns = entryTable.Columns;
		columns.Add(StringTable.ains(1114679833));
		columns.Add(StringTable.ains(1114638846));
		columns.Add(StringTable.ains(1114769599));
		columns.Add(StringTable.ains(1114682231));
		columns.Add(StringTable.ains(1114698683));
		columns.Add(StringTable.ains(1114663675));
		columns.Add(StringTable.ains(1114645252));
		columns.Add(StringTable.ains(1115372148), typeof(decimal));
		columns.Add(StringTable.ains(1115372131), typeof(decimal));
		columns.Add(StringTable.ains(1114698715), typeof(decimal));
		columns.Add(StringTable.ains(1114663655));
		columns.Add(StringTable.ains(1114663786), typeof(decimal));
		columns.Add(StringTable.ains(1114760780), typeof(decimal));
		columns.Add(StringTable.ains(1114760946), typeof(decimal));
		columns.Add(StringTable.ains(1114760883), typeof(decimal));
		columns.Add(StringTable.ains(1114761076), typeof(decimal));
		columns.Add(StringTable.ains(1114637804), typeof(decimal));
		columns.Add(StringTable.ains(1114760759), typeof(decimal));
		columns.Add(StringTable.ains(1115372050));
		columns.Add(StringTable.ains(1114663320));
		columns.Add(StringTable.ains(1114676363));
		columns.Add(StringTable.ains(1115415788));
		columns.Add(StringTable.ains(1114769580));
		columns.Add(StringTable.ains(1114833634), typeof(decimal));
		columns.Add(StringTable.ains(1114769751));
		columns.Add(StringTable.ains(1114769789));
		columns.Add(StringTable.ains(1114772287));
		columns.Add(StringTable.ains(1115444413));
		columns.Add(StringTable.ains(1115444397), typeof(decimal));
		columns.Add(StringTable.ains(1115444573));
		columns.Add(StringTable.ains(1115444557));
		columns.Add(StringTable.ains(1114882231), typeof(bool));
		columns.Add(StringTable.ains(1115387144), typeof(decimal));
		columns.Add(StringTable.ains(1115372093), typeof(decimal));
		columns.Add(StringTable.ains(1114887458), typeof(DateTime));
		columns.Add(StringTable.ains(1114771203));
		columns.Add(StringTable.ains(1114887174));
		columns.Add(StringTable.ains(1115372079), typeof(decimal));
		columns.Add(StringTable.ains(1115434836), typeof(decimal));
		entryCounter = 0;
	}

	/// <summary>
	/// Builds detailTable2 with six columns, the last of them decimal. It uses the same table name
	/// and the same first four columns as detailTable.
	/// </summary>
	private void BuildHistoryTable()
	{
		detailTable2 = new DataTable(StringTable.ains(1114796805));
		DataColumnCollection columns = detailTable2.Columns;
		columns.Add(StringTable.ains(1114679833));
		columns.Add(StringTable.ains(1115393228));
		columns.Add(StringTable.ains(1114638846));
		columns.Add(StringTable.ains(1114663675));
		columns.Add(StringTable.ains(1115342924));
		columns.Add(StringTable.ains(1114663786), typeof(decimal));
	}

	/// <summary>
	/// Builds detailTable, which has the same layout as BuildHistoryTable plus one more string
	/// column before the decimal column, seven columns in total.
	/// </summary>
	private void BuildPendingTable()
	{
		detailTable = new DataTable(StringTable.ains(1114796805));
		DataColumnCollection columns = detailTable.Columns;
		columns.Add(StringTable.ains(1114679833));
		columns.Add(StringTable.ains(1115393228));
		columns.Add(StringTable.ains(1114638846));
		columns.Add(StringTable.ains(1114663675));
		columns.Add(StringTable.ains(1115342924));
		columns.Add(StringTable.ains(1115378765));
		columns.Add(StringTable.ains(1114663786), typeof(decimal));
	}

	/// <summary>
	/// Replaces chargeTable with a new 14-column table, in which the untyped columns are strings
	/// and four are decimal.
	/// </summary>
	private void BuildExportTable()
	{
		chargeTable = new DataTable(StringTable.ains(1115463161));
		DataColumnCollection columns = chargeTable.Columns;
		columns.Add(StringTable.ains(1114679833));
		columns.Add(StringTable.ains(1115390203));
		columns.Add(StringTable.ains(1114769599));
		columns.Add(StringTable.ains(1114682231));
		columns.Add(StringTable.ains(1114638846));
		columns.Add(StringTable.ains(1114663675));
		columns.Add(StringTable.ains(1114773296));
		columns.Add(StringTable.ains(1114645252));
		columns.Add(StringTable.ains(1114698715), typeof(decimal));
		columns.Add(StringTable.ains(1114663655));
		columns.Add(StringTable.ains(1114663786), typeof(decimal));
		columns.Add(StringTable.ains(1115389417), typeof(decimal));
		columns.Add(StringTable.ains(1115463159));
		columns.Add(StringTable.ains(1114637804), typeof(decimal));
	}

	/// <summary>
	/// Sets button state and the form header from dateMode. The edit constructor assigns
	/// codeValue before calling this, so the Edit branch shows it.
	/// </summary>
	private void ApplyModeState()
	{
		switch (dateMode)
		{
			// New mode leaves add, edit and delete disabled, because there is no saved record for
			// them to act on yet.
			case ValueConverter.EditMode.New:
				addButton2.Enabled = false;
				editButton2.Enabled = false;
				primaryActionButton.Enabled = true;
				submitButton.Enabled = true;
				deleteButton.Enabled = false;
				removeLineButton.Enabled = true;
				importButton.Enabled = true;
				validateButton.Enabled = true;
				approveButton2.Enabled = true;
				primaryActionButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115444607), StringTable.ains(1114861899), string.Empty);
				primaryActionButton.Text = StringTable.ains(1114684971);
				ApplyReadOnlyState(false);
				break;

			// Edit and Posted share this branch, and only Edit enables submitButton. deleteButton
			// is not touched here, so it keeps its designer or earlier state.
			case ValueConverter.EditMode.Edit:
			case ValueConverter.EditMode.Posted:
				addButton2.Enabled = true;
				editButton2.Enabled = true;
				primaryActionButton.Enabled = true;
				submitButton.Enabled = dateMode == ValueConverter.EditMode.Edit;
				removeLineButton.Enabled = true;
				importButton.Enabled = true;
				validateButton.Enabled = true;
				approveButton2.Enabled = true;
				primaryActionButton.Image = iResLib.Properties.Resources.delete;
				// Unlike the New and ReadOnly branches, this passes codeValue, so the header shows
				// the record's code.
				ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115444577), StringTable.ains(1114861899), codeValue);
				primaryActionButton.Text = StringTable.ains(1114676945);
				if (currentCode == originalCode)
				{
					editButton2.Enabled = false;
				}
				break;

			// ReadOnly uses the same header and primary button text and image as New. It calls
			// InitializeNewRecord, locks the editors and shows a status message. Any mode not
			// listed in this switch leaves all controls as they were.
			case ValueConverter.EditMode.ReadOnly:
				addButton2.Enabled = true;
				editButton2.Enabled = false;
				primaryActionButton.Enabled = false;
				submitButton.Enabled = false;
				deleteButton.Enabled = false;
				removeLineButton.Enabled = false;
				importButton.Enabled = true;
				validateButton.Enabled = true;
				approveButton2.Enabled = false;
				primaryActionButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115444607), StringTable.ains(1114861899), string.Empty);
				InitializeNewRecord();
				primaryActionButton.Text = StringTable.ains(1114684971);
				ApplyReadOnlyState(true);
				ValueConverter.ShowStatus(UiHelper.LocalizedText18);
				break;
		}
	}

	/// <summary>
	/// Shows the attach controls and sets whether they are enabled from batchId. For example, with
	/// batchId "B1" and FeePeriodMode 2, attachButton, amountEdit and amountEdit2 all become
	/// disabled, while batchId " " leaves them enabled.
	/// </summary>
	private void ApplyAttachmentState()
	{
		// When AttachmentsEnabled is off, the attach button and its label stay hidden, as OnFormLoad left them.
		if (!FeeCalculator.AttachmentsEnabled)
		{
			return;
		}
		attachButton.Visible = true;
		statusLabel2.Visible = true;
		// Whitespace-only batch ids count as no batch. While a batch id is present, attaching is
		// disabled, and when FeePeriodMode is 2 both amount editors are locked as well.
		bool hasBatch = !batchId.Trim().Equals(string.Empty);
		attachButton.Enabled = !hasBatch;
		// For any other FeePeriodMode the amount editors keep their current Enabled state, so this
		// method does not undo a lock set elsewhere.
		if (FeeCalculator.FeePeriodMode == 2)
		{
			amountEdit.Enabled = !hasBatch;
			amountEdit2.Enabled = !hasBatch;
		}
	}
	/// <summary>
	/// Fields from here on have no initializer except referenceValue. Their strings start as null
	/// and their numbers as zero, unlike the string fields above, which start empty.
	/// </summary>
	private string accountCurrency;
	private int amount1;
	private decimal amount2;
	private decimal amount3;
	private decimal amount4;
	private decimal amount5;
	private decimal amount6;
	private string availablePrice;
	private string availablePrice2;
	private int balanceAmount;
	private string bankName;
	private string baseCurrency;
	private int basisAmount;
	private string cardHolder;
	private string cardNumber;
	private int cashAmount;
	private decimal chargeAmount1;
	private decimal chargeAmount2;
	private decimal chargeAmount3;
	private decimal chargeAmount4;
	private decimal chargeAmount5;
	private decimal chargeAmount6;
	private decimal chargeBase1;
	private decimal chargeBase2;
	private decimal chargeBase3;
	private string chargeCode1;
	private string chargeCode2;
	private string chargeCode3;
	private string chargeCode4;
	private string chargeCode5;
	private string chargeCode6;
	private decimal chargeTotal;
	private decimal chargeValue1;
	private decimal chargeValue2;
	private decimal chargeValue3;
	private string chequeNumber;
	private string classCode;
	private bool codeDate;
	private decimal commissionPercent;
	private string contactId;
	/// <summary>
	/// These properties store nothing of their own and read and write other fields: costBasis uses
	/// rowOffset, costRate uses unitPrice3, priceRate uses lineTotal, markupRate uses netAmount and
	/// taxRate uses grossAmount. For example, setting taxRate to 5 makes grossAmount read 5.
	/// </summary>
	private int costBasis { get { return this.rowOffset; } set { this.rowOffset = value; } }
	private decimal costRate { get { return this.unitPrice3; } set { this.unitPrice3 = value; } }
	private decimal priceRate { get { return this.lineTotal; } set { this.lineTotal = value; } }
	private decimal markupRate { get { return this.netAmount; } set { this.netAmount = value; } }
	private decimal taxRate { get { return this.grossAmount; } set { this.grossAmount = value; } }
	private string costDivisor;
	/// <summary>
	/// costMethod reads and writes pageSize, so a change to either one shows up in the other.
	/// </summary>
	private int costMethod { get { return this.pageSize; } set { this.pageSize = value; } }
	private string creditNote;
	private string debitNote;
	private string decimalSetting;
	private string defaultCustomerSetting;
	private bool depositPending;
	private System.DateTime documentDate;
	private int dueAmount;
	private string extraCode1;
	private string extraCode2;
	private string extraCode3;
	private string extraCode4;
	private int feeAmount;
	private string groupCode;
	private string headerField1;
	private string headerField10;
	private string headerField2;
	private string headerField3;
	private string headerField4;
	private string headerField5;
	private string headerField6;
	private string headerField7;
	private string headerField8;
	private string headerField9;
	private bool isModified;
	private int journalLineNo;
	private int lineCounter;
	private int lineNumber;
	private decimal linkedAmount;
	private string linkedCode;
	private string linkedType;
	private string mainPrice;
	private string mainPrice2;
	private string marginSetting;
	/// <summary>
	/// markupBasis stores into sortIndex and markupMethod stores into firstRow.
	/// </summary>
	private int markupBasis { get { return this.sortIndex; } set { this.sortIndex = value; } }
	private int markupMethod { get { return this.firstRow; } set { this.firstRow = value; } }
	private string memoAccount;
	private string note1;
	private string note2;
	private string note3;
	private string note4;
	private string offsetAccount;
	private int openingAmount;
	private string operationRuleType;
	private string operationRuleValue;
	private string operationType;
	private decimal originalChargeAmount;
	private int originalLevel;
	private int paidAmount;
	private bool paymentChanged;
	private string paymentMode;
	private string paymentNote;
	private decimal pendingAmount;
	private string percentRepository;
	private string previousCredit;
	/// <summary>
	/// priceBasis reads and writes retryCount, so assigning a price basis also changes that count.
	/// </summary>
	private int priceBasis { get { return this.retryCount; } set { this.retryCount = value; } }
	private string priceCaption;
	private string priceDivisor;
	/// <summary>
	/// priceMethod is backed by maxRows.
	/// </summary>
	private int priceMethod { get { return this.maxRows; } set { this.maxRows = value; } }
	private string priceRepository;
	private string priceRepository2;
	private string priceRepository3;
	private string priceRepository4;
	private string priceSource;
	private string quantityRepository;
	private string quantityRepository2;
	private string ratePeriod2;
	private string rateRepository;
	private string referenceValue = string.Empty;
	private int refundAmount;
	private decimal regimeAmount;
	private string remarkText;
	private System.DateTime savedDate;
	private bool searchFocused;
	private string settingsEdit;
	private System.DateTime sourceDate;
	/// <summary>
	/// taxBasis is backed by focusIndex and taxMethod by lastRow, so writing either property
	/// overwrites those fields.
	/// </summary>
	private int taxBasis { get { return this.focusIndex; } set { this.focusIndex = value; } }
	private int taxMethod { get { return this.lastRow; } set { this.lastRow = value; } }
	private decimal teCashDiscAmt;
	private decimal teChangeValue;
	private string teChequeAmt;
	private string teChequeBank;
	private string teChequeNo;
	private string teCreditAmt;
	private decimal teCreditChangeValue;
	private string teCreditNo;
	private string teDiscGiftVcNo;
	private decimal teDiscGiftVoucherAmount;
	private string teMemInAmt;
	private string tePointAmt;
	private decimal tePosValue;
	private decimal teTotalAmount;
	private int teTransferAmt;
	private string teTransferNo;
	private string te_CqBank;
	private string te_CqBankAccount;
	private string te_CqBranch;
	private string te_CqDate;
	private string te_CqNo;
	private string typeCode;
	private string voucherNumber;
	private string welcomeMessage;
}
