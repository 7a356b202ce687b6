/*
 * Windows Forms editor, built on DevExpress controls, for one document with a grid of line items,
 * opened either for an existing document number or for a new one. Both constructors build the same
 * service objects, store the mode in dateMode and call ApplyModeState to set the buttons and
 * caption. OnFormLoad then loads the record that fits the mode and styles the controls. ResetForm
 * clears every input, refills the combos, rebuilds the in-memory DataTables and rebinds the item
 * grid. LoadDocument, ShowReadOnly and SaveDocument let other code drive loading and saving by
 * calling OnFormLoad or SaveVoucher directly, after setting the showPrompt, isClosing and
 * forceReload flags.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm5 : DevExpress.XtraEditors.XtraForm
{
	#region [Fields Region]
	private QueryRunner catalogService;
	/// <summary>
	/// Fills statusCombo, customerLookup, typeCombo and actionCombo each time ResetForm runs.
	/// </summary>
	private AppDataService comboBinder;
	/// <summary>
	/// Replaced with a new JournalWriter3 on every ResetForm, and then read through FindIisValue to
	/// seed the default text fields.
	/// </summary>
	private JournalWriter3 documentWriter;
	/// <summary>
	/// Keyed by defaultUnit, which holds the ID_GUDANG constructor argument.
	/// </summary>
	private CacheEntryStore documentModel;
	/// <summary>
	/// Keyed by secondaryKey. Field initializers run before the constructor body, so secondaryKey
	/// already holds its StringTable value when this store is built.
	/// </summary>
	private CacheEntryStore secondaryDocumentModel;
	/// <summary>
	/// In ResetForm, supplies the database time for the document date when the date editor is
	/// read-only.
	/// </summary>
	private PriceCalculator3 amountCalculator;
	private ReportService layoutHelper;
	private ItemLookup2 auditLog;
	private FeeCalculator printer;
	/// <summary>
	/// Rebuilt from scratch by CreateItemsTable on every ResetForm and bound to itemGrid as its
	/// data source.
	/// </summary>
	private System.Data.DataTable itemTable;
	private System.Data.DataTable balanceTable;
	private System.Data.DataTable extrasTable;
	private System.Data.DataTable historyTable;
	/// <summary>
	/// Set back to 0 whenever CreateItemsTable builds a new item table.
	/// </summary>
	private int itemCount;
	private string titleText = StringTable.ains(1114680445);
	private string defaultOwner = string.Empty;
	private int entryCounter;
	private bool canOpenDetail;
	private string headerText = StringTable.ains(1114956883);
	private string footerText = StringTable.ains(1115462822);
	private string captionText = StringTable.ains(1114679925);
	/// <summary>
	/// Set from the ID_GUDANG constructor argument before documentModel is created, so the store is
	/// keyed by that value.
	/// </summary>
	private string defaultUnit = string.Empty;
	private string secondaryKey = StringTable.ains(1115017871);
	/// <summary>
	/// The edit constructor sets this to the number it is given, and ApplyModeState puts it in the
	/// caption. The new-document constructor clears it after ApplyModeState has run.
	/// </summary>
	private string documentNumber = string.Empty;
	private string statusText = string.Empty;
	private string customerName = string.Empty;
	private string customText1 = string.Empty;
	private string customText2 = string.Empty;
	private string customText3 = string.Empty;
	private string customText4 = string.Empty;
	private string billingName = string.Empty;
	private string billingAddress = string.Empty;
	private string contactName = string.Empty;
	private string contactPhone = string.Empty;
	private string contactEmail = string.Empty;
	private string deliveryAddress = string.Empty;
	private string paymentTerms = string.Empty;
	private PermissionChecker formatter;
	private decimal deferredAmount;
	/// <summary>
	/// Four parallel charge slots, each with a code, amount, kind, basis and rate. ResetForm clears
	/// only the codes and amounts, so kinds, bases and rates keep their values across resets.
	/// </summary>
	private string chargeCode1 = string.Empty;
	private string chargeCode2 = string.Empty;
	private string chargeCode3 = string.Empty;
	private string chargeCode4 = string.Empty;
	private decimal chargeAmount1;
	private decimal chargeAmount2;
	private decimal chargeAmount3;
	private decimal chargeAmount4;
	private int chargeKind1;
	private int chargeKind2;
	private int chargeKind3;
	private int chargeKind4;
	private int chargeBasis1;
	private int chargeBasis2;
	private int chargeBasis3;
	private int chargeBasis4;
	private decimal chargeRate1;
	private decimal chargeRate2;
	private decimal chargeRate3;
	private decimal chargeRate4;
	private decimal costPrice;
	private decimal extraCharge;
	private decimal otherCharge;
	private string noteOne = string.Empty;
	private string noteTwo = string.Empty;
	private string noteThree = string.Empty;
	private string noteFour = string.Empty;
	private bool isNew = true;
	private LineItem currentRecord = new LineItem();
	private LineItem pendingExtras = new LineItem();
	private decimal balanceDue;
	private decimal paidAmount;
	private decimal feeTotal;
	private string filterText = StringTable.ains(1114675993);
	private string lastCustomerKey = string.Empty;
	private string accountCode = string.Empty;
	private decimal exchangeRate;
	/// <summary>
	/// Current edit mode. It picks the branch in ApplyModeState and OnFormLoad, and ResetForm uses
	/// it to decide whether the allowance column can be edited.
	/// </summary>
	private ValueConverter.EditMode dateMode;
	private bool isLoading = false;
	private bool allowEdit = true;
	/// <summary>
	/// Holds the ID_TRANSAKSI argument of the new-document constructor. OnFormLoad passes it to
	/// LoadRecord in mode_baru.
	/// </summary>
	private string newDocumentSeed = string.Empty;
	private decimal amountReceived;
	/// <summary>
	/// ResetForm sets this back to the same StringTable key used here as its initial value.
	/// </summary>
	private string lastCaption = StringTable.ains(1114669486);
	private string batchNumber = string.Empty;
	private string branchCode = string.Empty;
	/// <summary>
	/// The three flags below are set by LoadDocument, ShowReadOnly and SaveDocument before they
	/// load or save.
	/// </summary>
	private bool isClosing = false;
	private bool forceReload = false;
	private bool showPrompt = true;
	private string pendingNote = string.Empty;
	private decimal rounding;
	public string licenseToken = string.Empty;

	private System.ComponentModel.IContainer components;
	private PanelControl topPanel;
	private System.Windows.Forms.Panel bodyPanel;
	private SimpleButton confirmButton;
	private SimpleButton closeButton;
	private SimpleButton deleteButton;
	private GridControl itemGrid;
	private GridView itemGridView;
	private DateEdit documentDateEdit;
	private TextEdit documentNumberEdit;
	private ComboBoxEdit statusCombo;
	private TextEdit currentTime;
	private TextEdit currencyEdit;
	private TextEdit discountEdit;
	private TextEdit amountEdit;
	private TextEdit marginEdit;
	private TextEdit freightEdit;
	private TextEdit discountAmount;
	private TextEdit grossAmount;
	private LabelControl dateLabel;
	private LabelControl numberLabel;
	private LabelControl statusLabel;
	private LabelControl referenceLabel;
	private GridColumn colLineNo;
	private GridColumn colItemCode;
	private GridColumn colDescription;
	private GridColumn colQuantity;
	private GridColumn colUnit;
	private GridColumn colUnitPrice;
	private GridColumn colAllowance;
	private GridColumn anchorColumn;
	private SimpleButton saveButton;
	private SimpleButton newButton;
	private SimpleButton cancelButton;
	private GridColumn colNote;
	private GridColumn colDate;
	private System.Windows.Forms.Timer pollTimer;
	private PictureEdit pictureEdit;
	private TextEdit quantityEdit;
	private RepositoryItemTextEdit repoDescriptionEdit;
	private RepositoryItemTextEdit repoQuantityEdit;
	private RepositoryItemTextEdit repoPriceEdit;
	private TextEdit barcodeEdit;
	private LabelControl barcodeLabel;
	private TextEdit costEdit;
	private GridColumn colSupplier;
	private RepositoryItemTextEdit repoNoteEdit;
	private TextEdit nameEdit;
	private GridColumn colCategory;
	private SimpleButton lookupButton;
	private LookUpEdit customerLookup;
	private GridColumn colWarehouse;
	private System.Windows.Forms.Panel leftPanel;
	private System.Windows.Forms.Panel rightPanel;
	private System.Windows.Forms.Panel summaryPanel;
	private System.Windows.Forms.Panel warningPanel;
	private LabelControl statusLabel2;
	private System.Windows.Forms.Panel footerPanel;
	private LabelControl amountLabel;
	private LabelControl taxLabel;
	private LabelControl freightLabel;
	private LabelControl discountLabel;
	private LabelControl marginLabel;
	private LabelControl costLabel;
	private LabelControl profitLabel;
	private LabelControl balanceLabel;
	private LabelControl paidLabel;
	private GridColumn colDiscount;
	private TextEdit barcodeInput;
	private SpinEdit daysSpin;
	private DateEdit dueDateEdit;
	private LabelControl dueDateLabel;
	private TextEdit balanceDue2;
	private TextEdit advancePaid;
	private LabelControl netWeightLabel;
	private LabelControl grossWeightLabel;
	private TextEdit referenceEdit;
	private SimpleButton addButton;
	private SimpleButton editButton;
	private SimpleButton deleteButton2;
	private SimpleButton downButton;
	private SimpleButton clearButton;
	private RepositoryItemTextEdit repoTextEdit;
	private LabelControl typeLabel;
	private ComboBoxEdit typeCombo;
	private RepositoryItemComboBox itemComboRepository;
	private RepositoryItemTextEdit repoCodeEdit;
	private System.Windows.Forms.Panel filterPanel;
	private GridColumn colA;
	private GridColumn colB;
	private GridColumn amountColumn;
	private RepositoryItemTextEdit repoUnitEdit;
	private RepositoryItemTextEdit repoWarehouseEdit;
	private RepositoryItemTextEdit repoSupplierEdit;
	private GridColumn colStatus;
	private SimpleButton okButton;
	private SimpleButton closeButton2;
	private LabelControl exportLabel;
	private TextEdit exportPathEdit;
	private SimpleButton browseButton;
	private TextEdit attachmentEdit;
	private LabelControl attachmentLabel;
	private SimpleButton attachButton;
	private TextEdit contactEdit;
	private LabelControl contactLabel;
	private MemoEdit memoEdit;
	private SimpleButton hiddenButton;
	private GridColumn colRef;
	private GridColumn colTax;
	private ComboBoxEdit actionCombo;
	private LabelControl sourceLabel;
	private GridColumn colCode;
	private GridColumn colName;
	private GridColumn colPrice;
	private GridColumn colCost;
	private GridColumn colMargin;
	private GridColumn colStock;
	private GridColumn colTotal;
	private GridColumn colOrder;
	private GridColumn colShip;
	private GridColumn colBatch;
	private GridColumn colExpiry;
	private GridColumn colComment;
	private GridColumn colFlag;
	private SimpleButton reloadButton;
	private TextEdit feeEdit;
	private LabelControl searchLabel;
	private LabelControl resultLabel;
	private GridColumn colCreated;
	private GridColumn colModified;
	private GridColumn colOwner;
	private RepositoryItemDateEdit repoDateEdit;
	private GridColumn colApproved;
	private GridColumn colRemark;
	private GridColumn colSerial;
	#endregion

	#region [Constructor Region]
	/// <summary>
	/// Constructor untuk mengedit data transaksi
	/// </summary>
	/// <param name="ID_TRANSAKSI">Kode transaksi yang akan diedit</param>
	public DocumentEditForm5(string ID_TRANSAKSI, string ID_GUDANG)
	{
		// Edit mode for an existing document. documentNumber is assigned before ApplyModeState,
		// so the caption built in ApplyModeState shows the number.
		// The number is kept for OnFormLoad, which loads the record.
		InitializeComponent();
		// The services are created before ApplyModeState runs. Its mode_selesai branch reaches
		// ResetForm, which uses comboBinder, amountCalculator and documentWriter.
		this.defaultUnit = ID_GUDANG;
		dateMode = ValueConverter.EditMode.mode_edit;
		catalogService = new QueryRunner(ConfigValues.Session);
		amountCalculator = new PriceCalculator3(ConfigValues.Session);
		documentModel = new CacheEntryStore(defaultUnit);
		secondaryDocumentModel = new CacheEntryStore(secondaryKey);
		comboBinder = new AppDataService(ConfigValues.Session);
		auditLog = new ItemLookup2(ConfigValues.Session);
		documentWriter = new JournalWriter3();
		layoutHelper = new ReportService();
		formatter = new PermissionChecker();
		printer = new FeeCalculator();
		// Assigned before ApplyModeState, so the mode_edit caption, which is passed
		// documentNumber, shows this number.
		documentNumber = ID_TRANSAKSI;
		ApplyModeState();
	}

	/// <summary>
	/// Constructor untuk membuat transaksi baru
	/// </summary>
	public DocumentEditForm5(string ID_TRANSAKSI, string ID_PENGGUNA, string ID_GUDANG)
	{
		// InitializeComponent must come first because ApplyModeState sets properties on newButton,
		// confirmButton, deleteButton and browseButton.
		InitializeComponent();
		this.defaultUnit = ID_GUDANG;
		dateMode = ValueConverter.EditMode.mode_baru;
		catalogService = new QueryRunner(ConfigValues.Session);
		amountCalculator = new PriceCalculator3(ConfigValues.Session);
		documentModel = new CacheEntryStore(defaultUnit);
		secondaryDocumentModel = new CacheEntryStore(secondaryKey);
		comboBinder = new AppDataService(ConfigValues.Session);
		auditLog = new ItemLookup2(ConfigValues.Session);
		documentWriter = new JournalWriter3();
		layoutHelper = new ReportService();
		formatter = new PermissionChecker();
		printer = new FeeCalculator();
		// In mode_baru the caption is built with string.Empty, so clearing documentNumber after
		// this call does not change the title.
		ApplyModeState();
		documentNumber = string.Empty;
		// The seed is kept here and used later, in OnFormLoad, instead of being loaded in the
		// constructor.
		newDocumentSeed = ID_TRANSAKSI;
	}
	#endregion

	#region [Load Event Handler]
	/// <summary>
	/// Reads neither sender nor e, which lets LoadDocument and ShowReadOnly call it with nulls.
	/// </summary>
	private void OnFormLoad(object sender, System.EventArgs e)
	{
		// Only mode_baru and mode_edit load data. In mode_hapus or mode_selesai this method only
		// applies visibility and styling.
		if (dateMode == ValueConverter.EditMode.mode_baru)
		{
			// The number is cleared before LoadRecord runs with the seed taken from the
			// new-document constructor.
			ClearDocumentNumber();
			LoadRecord(newDocumentSeed);
		}
		else if (dateMode == ValueConverter.EditMode.mode_edit)
		{
			// Edit mode makes the form editable before the existing document is loaded by its
			// number.
			ApplyReadOnlyState(false);
			LoadDetailRecord(documentNumber);
		}
		// When the AppSettings.ForeignCurrencyEnabled flag is off, these four controls are hidden on every load.
		// Nothing here shows them again, so one form instance stays hidden once that happens.
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			statusCombo.Visible = false;
			quantityEdit.Visible = false;
			marginLabel.Visible = false;
            discountLabel.Visible = false;
		}
		// With the form's background colour and no border, the memo reads as plain text rather
		// than as an input box.
		memoEdit.BackColor = this.BackColor;
		memoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		// The styling is applied again on each call, including calls from LoadDocument and
		// ShowReadOnly, not only on the first load.
		ValueConverter.ApplyButtonLook(topPanel);
		ValueConverter.ApplyButtonLook(browseButton);
		ValueConverter.ApplyButtonLook(deleteButton);
		ValueConverter.ApplyButtonLook(confirmButton);
		ValueConverter.ApplyButtonLook(newButton);
		ValueConverter.ApplyButtonLook(closeButton);
		ValueConverter.ApplyEditorLook(itemGridView);
		ValueConverter.ApplyStyle(colLineNo);
		ValueConverter.ApplyStyle(colItemCode);
		ValueConverter.ApplyStyle(colDescription);
		ValueConverter.ApplyStyle(colSupplier);
		ValueConverter.ApplyStyle(colQuantity);
		ValueConverter.ApplyStyle(colTotal);
		ValueConverter.ApplyStyle(colUnit);
		ValueConverter.ApplyStyle(colRef);
		ValueConverter.ApplyStyle(colCreated);
		ValueConverter.ApplyStyle(colTax);
		ValueConverter.ApplyStyle(colUnitPrice); ValueConverter.ApplyStyle(colAllowance); ValueConverter.ApplyStyle(colA); ValueConverter.ApplyStyle(colB); ValueConverter.ApplyStyle(amountColumn); ValueConverter.ApplyStyle(anchorColumn); ValueConverter.ApplyStyle(colDiscount); ValueConverter.ApplyStyle(colOwner); ValueConverter.ApplyStyle(colApproved);
	}
	#endregion

	#region [Public Method]
	/// <summary>
	/// Runs the load path for other code with prompts turned off. isClosing is cleared only after
	/// loading ends.
	/// </summary>
	public void LoadDocument()
	{
		showPrompt = false;
		OnFormLoad(null, null);
		isClosing = false;
	}

	/// <summary>
	/// Unlike LoadDocument, isClosing and forceReload are set to true before OnFormLoad runs, and
	/// they stay true afterwards.
	/// </summary>
	public void ShowReadOnly()
	{
		showPrompt = false;
		isClosing = true;
		forceReload = true;
		OnFormLoad(null, null);
	}

	/// <summary>
	/// Forces mode_edit and sets isClosing before saving through SaveVoucher(false, ...), whose int
	/// result and message are returned unchanged. ApplyModeState is not called, so the buttons and
	/// caption are not changed to match the new mode.
	/// </summary>
	public int SaveDocument(out string message)
	{
		message = string.Empty;
		dateMode = ValueConverter.EditMode.mode_edit;
		isClosing = true;
		return SaveVoucher(false, out message);
	}
	#endregion

	/// <summary>
	/// Builds a new 40-column line-item table: 18 decimal columns, one DateTime column, and 21
	/// columns added by name only, which DataTable types as string. Column names come from
	/// StringTable.ains, so rows must use the same keys.
	/// </summary>
	private void CreateItemsTable()
	{
		itemTable = null;
		itemTable = new System.Data.DataTable(StringTable.ains(1114638785));
		itemTable.Columns.Add(StringTable.ains(1114679833));
		itemTable.Columns.Add(StringTable.ains(1114638846));
		itemTable.Columns.Add(StringTable.ains(1114769599));
		itemTable.Columns.Add(StringTable.ains(1114682231));
		itemTable.Columns.Add(StringTable.ains(1114698683));
		itemTable.Columns.Add(StringTable.ains(1114663675));
		itemTable.Columns.Add(StringTable.ains(1114645252));
		itemTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1115387144), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114663655));
		itemTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1115372050));
		itemTable.Columns.Add(StringTable.ains(1114663320));
		itemTable.Columns.Add(StringTable.ains(1114676363));
		itemTable.Columns.Add(StringTable.ains(1115415788));
		itemTable.Columns.Add(StringTable.ains(1114769580));
		itemTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1115462986));
		itemTable.Columns.Add(StringTable.ains(1115463033));
		itemTable.Columns.Add(StringTable.ains(1115463017));
		itemTable.Columns.Add(StringTable.ains(1115462939));
		itemTable.Columns.Add(StringTable.ains(1115462926), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1115462960), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114913713), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1115462947));
		itemTable.Columns.Add(StringTable.ains(1115463124), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114887505));
		itemTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
		itemTable.Columns.Add(StringTable.ains(1114887458), typeof(System.DateTime));
		itemTable.Columns.Add(StringTable.ains(1114771203));
		itemTable.Columns.Add(StringTable.ains(1114887174));
		itemTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));
		// The new table starts with no rows, so the line count restarts at zero.
		itemCount = 0;
	}

	/// <summary>
	/// Seven columns, all string-typed. The key 1114663786 is decimal in the item and history
	/// tables but a string here, so values copied between them need converting.
	/// </summary>
	private void CreatePartsTable()
	{
		balanceTable = null;
		// Gets the same table name as extrasTable. The two are separate DataTable objects.
		balanceTable = new System.Data.DataTable(StringTable.ains(1114796805));
		balanceTable.Columns.Add(StringTable.ains(1114679833));
		balanceTable.Columns.Add(StringTable.ains(1115393228));
		balanceTable.Columns.Add(StringTable.ains(1114638846));
		balanceTable.Columns.Add(StringTable.ains(1114663675));
		balanceTable.Columns.Add(StringTable.ains(1115342924));
		balanceTable.Columns.Add(StringTable.ains(1115378765));
		balanceTable.Columns.Add(StringTable.ains(1114663786));
	}

	/// <summary>
	/// Shares its first six column keys with balanceTable. Its last column, 1115390203, replaces
	/// balanceTable's 1115378765. All columns are strings.
	/// </summary>
	private void CreateExtrasTable()
	{
		extrasTable = null;
		extrasTable = new System.Data.DataTable(StringTable.ains(1114796805));
		extrasTable.Columns.Add(StringTable.ains(1114679833));
		extrasTable.Columns.Add(StringTable.ains(1115393228));
		extrasTable.Columns.Add(StringTable.ains(1114638846));
		extrasTable.Columns.Add(StringTable.ains(1114663675));
		extrasTable.Columns.Add(StringTable.ains(1115342924));
		extrasTable.Columns.Add(StringTable.ains(1114663786));
		extrasTable.Columns.Add(StringTable.ains(1115390203));
	}

	/// <summary>
	/// Fourteen columns, four of them decimal. The rest are added by name only and so are strings.
	/// </summary>
	private void CreateHistoryTable()
	{
		historyTable = null;
		historyTable = new System.Data.DataTable(StringTable.ains(1115463161));
		historyTable.Columns.Add(StringTable.ains(1114679833));
		historyTable.Columns.Add(StringTable.ains(1115390203));
		historyTable.Columns.Add(StringTable.ains(1114769599));
		historyTable.Columns.Add(StringTable.ains(1114682231));
		historyTable.Columns.Add(StringTable.ains(1114638846));
		historyTable.Columns.Add(StringTable.ains(1114663675));
		historyTable.Columns.Add(StringTable.ains(1114773296));
		historyTable.Columns.Add(StringTable.ains(1114645252));
		historyTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
		historyTable.Columns.Add(StringTable.ains(1114663655));
		historyTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
		historyTable.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
		historyTable.Columns.Add(StringTable.ains(1115463159));
		historyTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
	}

	/// <summary>
	/// Sets button states, the confirm button's image and text, and the form caption for the
	/// current dateMode. A value with no case here changes nothing.
	/// </summary>
	private void ApplyModeState()
	{
		switch (dateMode)
		{
			case ValueConverter.EditMode.mode_baru:
				// A new document disables newButton and gets caption style 1 with no number. Edit
				// and delete modes use style 2 and pass documentNumber.
				newButton.Enabled = false;
				confirmButton.Enabled = true;
				deleteButton.Enabled = true;
				browseButton.Enabled = true;
				confirmButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115463143), StringTable.ains(1115463041), string.Empty);
				confirmButton.Text = StringTable.ains(1114684971);
				// Only mode_baru and mode_selesai change the read-only state here. mode_edit and
				// mode_hapus leave it as it was.
				ApplyReadOnlyState(false);
				break;

			case ValueConverter.EditMode.mode_edit:
				newButton.Enabled = true;
				confirmButton.Enabled = true;
				deleteButton.Enabled = true;
				browseButton.Enabled = true;
				confirmButton.Image = iResLib.Properties.Resources.delete;
				ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115462232), StringTable.ains(1115463041), documentNumber);
				confirmButton.Text = StringTable.ains(1114676945);
				break;

			// The same as mode_edit except that deleteButton is disabled.
			case ValueConverter.EditMode.mode_hapus:
				newButton.Enabled = true;
				confirmButton.Enabled = true;
				deleteButton.Enabled = false;
				browseButton.Enabled = true;
				confirmButton.Image = iResLib.Properties.Resources.delete;
				ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115462232), StringTable.ains(1115463041), documentNumber);
				confirmButton.Text = StringTable.ains(1114676945);
				break;

			// Disables all four buttons and clears the form. ResetForm runs before
			// ApplyReadOnlyState(true), so the date source it picks depends on the read-only state
			// from before this call.
			case ValueConverter.EditMode.mode_selesai:
				newButton.Enabled = false;
				confirmButton.Enabled = false;
				deleteButton.Enabled = false;
				browseButton.Enabled = false;
				confirmButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115463143), StringTable.ains(1115463041), string.Empty);
				ResetForm();
				confirmButton.Text = StringTable.ains(1114684971);
				ApplyReadOnlyState(true);
				ValueConverter.ShowStatus(UiHelper.LocalizedText18);
				break;
		}
	}

	/// <summary>
	/// Returns every field and control to its starting value. Defaults come from a new
	/// JournalWriter3 and AppSettings, the lookups are refilled, the DataTables are rebuilt, and
	/// the grid is rebound. It ends by calling OnActionChanged.
	/// </summary>
	private void ResetForm()
	{
		documentWriter = new JournalWriter3();
		customerName = documentWriter.FindIisValue(StringTable.ains(1114687924));
		customText1 = documentWriter.FindIisValue(StringTable.ains(1114687873));
		customText2 = documentWriter.FindIisValue(StringTable.ains(1114687978));
		customText4 = documentWriter.FindIisValue(StringTable.ains(1114687901));
		// billingName starts out equal to customText4.
		billingName = customText4;
		contactName = documentWriter.FindIisValue(StringTable.ains(1114690989));
		customText3 = documentWriter.FindIisValue(StringTable.ains(1114691203));
		contactPhone = documentWriter.FindIisValue(StringTable.ains(1114691448));
		contactEmail = documentWriter.FindIisValue(StringTable.ains(1114691437));
		deliveryAddress = documentWriter.FindIisValue(StringTable.ains(1114688130));
		documentNumberEdit.Text = string.Empty;
		nameEdit.EditValue = AppSettings.OfficeCode;
		// Example: if the date editor can be edited, it gets the local clock. If it is read-only,
		// it gets amountCalculator.GetDatabaseTime().
		if (documentDateEdit.Properties.ReadOnly == false)
		{
			documentDateEdit.EditValue = DateTime.Now;
		}
		else
		{
			documentDateEdit.EditValue = amountCalculator.GetDatabaseTime();
		}
		paymentTerms = documentWriter.FindIisValue(StringTable.ains(1114688159));
		customerLookup.EditValue = string.Empty;
		statusCombo.Text = string.Empty;
		quantityEdit.EditValue = 0M;
		amountEdit.EditValue = 0M;
		discountAmount.EditValue = 0M;
		discountEdit.EditValue = 0M;
		freightEdit.EditValue = 0M;
		costEdit.EditValue = 0M;
		exportPathEdit.EditValue = 0M;
		contactEdit.EditValue = 0M;
		barcodeInput.Text = string.Empty;
		// The grid is detached here and bound again only after CreateItemsTable has built the new
		// table.
		itemGrid.DataSource = null;
		currencyEdit.EditValue = PermissionChecker.ChildSettings;
		grossAmount.EditValue = 0M;
		pictureEdit.Image = null;
		memoEdit.Text = string.Empty;
		lastCustomerKey = string.Empty;
		entryCounter = 0;
		chargeCode1 = string.Empty;
		chargeCode2 = string.Empty;
		chargeCode3 = string.Empty;
		chargeCode4 = string.Empty;
		chargeAmount1 = 0; chargeAmount2 = 0; chargeAmount3 = 0; chargeAmount4 = 0;
		amountReceived = 0;
		lastCaption = StringTable.ains(1114669486);
		pendingNote = string.Empty;
		rounding = 0;
		deferredAmount = 0;
		exchangeRate = 0;
		ValueConverter.ShowStatus(UiHelper.EmptyText);
		// The combos are refilled before statusText is read from typeCombo, so statusText gets the
		// text after FillByRole has run.
		comboBinder.FillCodeCombo(statusCombo);
		comboBinder.SetupLookUpFiltered(customerLookup, StringTable.ains(1114699693));
		comboBinder.FillByRole(typeCombo, true);
		comboBinder.FillStatusCombo(actionCombo);
		// Each call builds new table objects, so rows from the previous document are dropped
		// rather than cleared.
		CreateItemsTable();
		CreatePartsTable();
		CreateExtrasTable();
		// Called with null for the secondary grid.
		FillSecondaryGrid(null);
		statusText = typeCombo.Text;
		warningPanel.Visible = AppSettings.ShowEntryPanel;
		// SpinEdit.Value is decimal, so the day-count setting is cast.
		daysSpin.Value = (decimal)AppSettings.DefaultDayCount;
		marginEdit.EditValue = 0M;
		balanceDue2.EditValue = 0M;
		advancePaid.EditValue = 0M;
		attachmentEdit.EditValue = 0M;
		costPrice = 0; extraCharge = 0; otherCharge = 0;
		noteOne = string.Empty; noteTwo = string.Empty; noteThree = string.Empty; noteFour = string.Empty;
		ValueConverter.FormatAmount(marginEdit, true);
		ValueConverter.FormatAmount(advancePaid, true);
		ValueConverter.FormatAmount(balanceDue2, true);
		ValueConverter.FormatRate(quantityEdit);
		ValueConverter.ApplyEditorLook(amountEdit);
		ValueConverter.FormatAmount(discountAmount, true);
		ValueConverter.FormatAmountComponent(discountEdit);
		ValueConverter.FormatAmount(freightEdit, true);
		ValueConverter.FormatAmount(grossAmount, true);
		ValueConverter.FormatAmount(costEdit, true);
		ValueConverter.FormatAmount(attachmentEdit, true);
		ValueConverter.FormatAmount(contactEdit, true);
		ValueConverter.FormatAmount(feeEdit, true);
		ValueConverter.ApplyEditorLook(repoNoteEdit);
		ValueConverter.FormatAmountComponent(repoQuantityEdit);
		ValueConverter.ApplyEditorLook(repoDescriptionEdit);
		ValueConverter.FormatAmount(repoPriceEdit);
		ValueConverter.FormatAmount(repoUnitEdit);
		ValueConverter.FormatAmount(repoWarehouseEdit);
		ValueConverter.FormatAmount(repoSupplierEdit);
		ValueConverter.FormatRate(repoTextEdit);
		ValueConverter.FormatQuantity(colSupplier);
		ValueConverter.FormatQuantity(colQuantity);
		ValueConverter.FormatAmount(colUnitPrice);
		ValueConverter.FormatAmountComponent(colAllowance);
		ValueConverter.FormatAmountComponent(colA);
		ValueConverter.FormatAmountComponent(colB);
		ValueConverter.FormatAmountComponent(amountColumn);
		ValueConverter.FormatAmount(anchorColumn);
		ValueConverter.FormatRate(colDiscount);
		ValueConverter.FormatQuantity(colPrice);
		ValueConverter.FormatQuantity(colCost);
		ValueConverter.FormatQuantity(colTotal);
		// Only mode_baru lets the allowance column be edited. Both branches show cancelButton and
		// reloadButton, so the only differences are the date editor's look and that column.
		if (dateMode == ValueConverter.EditMode.mode_baru)
		{
			ValueConverter.ApplyEditorLook(documentDateEdit);
			colAllowance.OptionsColumn.AllowEdit = true;
			cancelButton.Visible = true;
			reloadButton.Visible = true;
		}
		else
		{
			ValueConverter.ApplyButtonLook(documentDateEdit);
			colAllowance.OptionsColumn.AllowEdit = false;
			cancelButton.Visible = true;
			reloadButton.Visible = true;
		}
		// Item codes can be edited in every mode.
		colItemCode.OptionsColumn.AllowEdit = true;
		itemGrid.DataSource = itemTable;
		filterText = AppSettings.aohx.ToString();
		// filterText ends up as one of two StringTable keys, chosen by whether AppSettings.aold
		// equals the key that lastCaption starts with.
		if (AppSettings.aold.Equals(StringTable.ains(1114669486)))
		{
		    filterText = StringTable.ains(1114675993);
		}
		else
		{
		    filterText = StringTable.ains(1114679524);
		}
		isLoading = false;
		// Column visibility follows AppSettings. colOwner and colApproved share a single setting.
		colDiscount.Visible = AppSettings.ShowEntryExtraColumn;
		colTax.Visible = AppSettings.ShowEntryColumn1;
		colRef.Visible = AppSettings.ShowEntryColumn2;
		colCreated.Visible = AppSettings.ShowEntryColumn3;
		colOwner.Visible = AppSettings.ShowEntryColumnPair;
		colApproved.Visible = AppSettings.ShowEntryColumnPair;
		// Hidden on every reset, whatever Enabled value ApplyModeState gave it.
		browseButton.Visible = false;
		// Runs the action-change handler with null arguments after actionCombo has been refilled,
		// so any state that depends on the action is rebuilt for the new combo contents.
		OnActionChanged(null, null);
	}
}
