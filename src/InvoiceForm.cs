/*
 * A DevExpress form that edits one document made of header fields and a grid of lines. One
 * constructor starts it in New mode; the other starts it in Edit mode and stores the record key in
 * defaultUnit. OnLoadForm drives each load: ResetFields clears the editors, refills the combos,
 * rebuilds five DataTables and binds lineTable to the grid, and then either LoadCode (New) or
 * LoadRecord (Edit) runs. ApplyModeButtons enables buttons and sets the title from editMode.
 * RefreshSilently and ReloadForm set skipSave before rerunning OnLoadForm, so ResetFields skips
 * its SaveHistory call.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
	private QueryRunner dataAccess;

	private AppDataService allocationService;

	private JournalWriter3 documentBuilder;

	private CacheEntryStore parameterSource;

	private PriceCalculator3 balanceCalculator;

	private ReportService calculator;

	private FeeCalculator validator;

	private ItemLookup2 configLoader;

	private DataTable lineTable;

	private DataTable entryTable;

	private DataTable detailTable;

	private DataTable detailRows;

	private DataTable detailTable2;

	private DataTable balanceTable;

	/// <summary>
	/// Highest line number handed out so far; BuildLineTable sets it back to 0, so numbering
	/// restarts whenever the line table is rebuilt.
	/// </summary>
	private int maxLineNumber;

	/// <summary>
	/// Counter that ResetFields sets to 0 on every load.
	/// </summary>
	private int entryCounter;

	private bool isAddingRow;

	private bool hasChanges;

	private string companyCode = StringTable.ains(1114743747);

	private string lineKey = StringTable.ains(1114743729);

	private string headerKey = StringTable.ains(1114679925);

	/// <summary>
	/// Branch passed to the constructor; the same value also goes to the CacheEntryStore built
	/// there.
	/// </summary>
	private string branchCode = string.Empty;

	private string currencyCode = StringTable.ains(1114680130);

	/// <summary>
	/// Record key of the open document: empty for a new document, the constructor's documentKey in
	/// Edit mode. LoadRecord, SaveHistory and the Edit/View form title all read it.
	/// </summary>
	private string defaultUnit = string.Empty;

	/// <summary>
	/// Text of currencyCombo, captured by ResetFields only after FillByMode has refilled that
	/// combo.
	/// </summary>
	private string lastCode = string.Empty;

	private string accountCode = string.Empty;

	private decimal amountPosted;

	/// <summary>
	/// Starts at the local clock and is overwritten with documentDate's value on every ResetFields.
	/// </summary>
	private DateTime entryDate = System.DateTime.Now;

	private string formatKey = StringTable.ains(1114680445);

	private string captionDate = string.Empty;

	private string captionCode = string.Empty;

	private string captionName = string.Empty;

	private string captionType = string.Empty;

	private string captionQty = string.Empty;

	private string captionUnit = string.Empty;

	private string captionUnitAlt = string.Empty;

	private string captionPrice = string.Empty;

	private string captionTotal = string.Empty;

	private string captionTax = string.Empty;

	private string captionPaid = string.Empty;

	private string captionChange = string.Empty;

	private string captionBalance = string.Empty;

	private string pendingCode = string.Empty;

	private string pendingName = string.Empty;

	private string pendingType = string.Empty;

	private string pendingNote = string.Empty;

	private string customerCode = string.Empty;

	private string customerName = string.Empty;

	private string pendingVendor = string.Empty;

	private string pendingBatch = string.Empty;

	private decimal firstDiscountAmount;

	private decimal secondDiscountAmount;

	private decimal grossAmount;

	private decimal fourthDiscountAmount;

	private int firstDiscountType;

	private int pageSize;

	private int rowCount;

	private int filterCount;

	private int firstDiscountIsPercent;

	private int lastIndex;

	private int thirdDiscountIsPercent;

	private int fourthDiscountIsPercent;

	private decimal firstDiscountRate;

	private decimal maxTotal;

	private decimal averageTotal;

	private decimal fourthDiscountRate;

	private decimal defaultRate;

	private string costMethod = StringTable.ains(1114669486);

	private string pendingKey = string.Empty;

	private PermissionChecker accessChecker;

	private decimal rate;

	private decimal quantityTotal;

	private LineItem currentLine = new LineItem();

	/// <summary>
	/// Chooses the load path in OnLoadForm and the button layout in ApplyModeButtons; the
	/// constructors set it to New or Edit, and BeginEditing switches it to Edit.
	/// </summary>
	private ValueConverter.EditMode editMode;

	private ValueConverter.ViewMode viewMode;

	private bool isBrowsing;

	private string messageKey = StringTable.ains(1114675993);

	private bool forceReload;

	/// <summary>
	/// True until RefreshSilently or ReloadForm clears it.
	/// </summary>
	private bool isNew = true;

	/// <summary>
	/// When true, ResetFields does not call SaveHistory; the two public reload methods set it
	/// before reloading.
	/// </summary>
	private bool skipSave;

	/// <summary>
	/// Filled as an out value by FillByMode during each ResetFields.
	/// </summary>
	private bool hasSavedMode;

	private bool hasChanged;

	/// <summary>
	/// Set for the span of ResetFields and the record load in OnLoadForm, and cleared before the
	/// styling calls that follow.
	/// </summary>
	private bool isRefreshing;

	private decimal openingBalance;

	private string currencyCode2 = string.Empty;

	private decimal closingBalance;

	/// <summary>
	/// Public text, empty by default.
	/// </summary>
	public string ErrorDetail = string.Empty;

	private IContainer components;

	private PanelControl topPanel;

	private System.Windows.Forms.Panel headerPanel;

	private SimpleButton primaryButton;

	private SimpleButton printButton;

	private SimpleButton removeButton;

	private DevExpress.XtraGrid.GridControl dataGrid;

	private GridView gridView;

	private DateEdit documentDate;

	private TextEdit searchBox;

	private ComboBoxEdit taxCombo;

	private TextEdit referenceBox;

	private TextEdit statusBox;

	private TextEdit amountBox;

	private TextEdit discountPercentEdit;

	private TextEdit balanceEdit;

	private TextEdit taxBox;

	private TextEdit freightBox;

	private TextEdit grossAmountEdit;

	private LabelControl dateLabel;

	private LabelControl totalLabel;

	private LabelControl discountLabel;

	private LabelControl taxLabel;

	private GridColumn colLineNo;

	private GridColumn editableColumn;

	private GridColumn colDescription;

	private GridColumn colQuantity;

	private GridColumn colUnit;

	private GridColumn colPrice;

	private GridColumn colAmount;

	private GridColumn colTax;

	private SimpleButton addLineButton;

	private SimpleButton editButton;

	private SimpleButton saveButton;

	private SimpleButton cancelButton;

	private GridColumn colRemark;

	private GridColumn colBatch;

	private Timer refreshTimer;

	private PictureEdit logoBox;

	private TextEdit netAmountEdit;

	private RepositoryItemTextEdit amountEditor;

	private RepositoryItemTextEdit priceEditor;

	private RepositoryItemTextEdit quantityEditor;

	private LabelControl customerLabel;

	private TextEdit adjustmentEdit;

	private GridColumn colCustomer;

	private RepositoryItemTextEdit customerEditor;

	private TextEdit currencyBox;

	private SimpleButton editButton2;

	private GridColumn colWarehouse;

	private LookUpEdit accountLookup;

	private GridColumn colStatus;

	private System.Windows.Forms.Panel bottomPanel;

	private System.Windows.Forms.Panel middlePanel;

	private System.Windows.Forms.Panel summaryPanel;

	private System.Windows.Forms.Panel taxPanel;

	private LabelControl detailLabel;

	private System.Windows.Forms.Panel footerPanel;

	private LabelControl paidLabel;

	private LabelControl balanceLabel;

	private LabelControl changeLabel;

	private LabelControl cashLabel;

	private LabelControl cardLabel;

	private LabelControl voucherLabel;

	private LabelControl creditLabel;

	private LabelControl notesLabel;

	private GridColumn colNotes;

	private TextEdit noteEdit;

	private TextEdit cashBox;

	private TextEdit cardBox;

	private LabelControl bonusLabel;

	private LabelControl couponLabel;

	private SimpleButton previousButton;

	private SimpleButton nextButton;

	private SimpleButton firstButton;

	private SimpleButton lastButton;

	private SimpleButton closeButton;

	private RepositoryItemTextEdit noteEditor;

	private LabelControl warehouseLabel;

	private ComboBoxEdit currencyCombo;

	private RepositoryItemComboBox statusRepository;

	private RepositoryItemTextEdit codeEditor;

	private LabelControl modeLabel;

	private LookUpEdit customerLookup;

	private SimpleButton scanButton;

	private System.Windows.Forms.Panel detailPanel;

	private GridColumn colDiscount;

	private GridColumn colTaxRate;

	private GridColumn colSubtotal;

	private RepositoryItemTextEdit discountEditor;

	private RepositoryItemTextEdit taxEditor;

	private RepositoryItemTextEdit subtotalEditor;

	private SimpleButton applyButton;

	private GridColumn colUnitPrice;

	private SimpleButton clearButton;

	private SimpleButton printPreviewButton;

	private SimpleButton exportButton;

	private SimpleButton importButton;

	private TextEdit remarkBox;

	private LabelControl remarkLabel;

	private MemoEdit memoBox;

	private TextEdit codeBox;

	private LabelControl codeLabel;

	private SimpleButton insertButton;

	private SimpleButton updateButton;

	private GridColumn colBarcode;

	private GridColumn colLocation;

	private GridColumn colVendor;

	private ComboBoxEdit modeCombo;

	private LabelControl statusLabel;

	private GridColumn colUnitCode;

	private GridColumn colCategory;

	private GridColumn colSupplier;

	private GridColumn colExpiry;

	private GridColumn colWeight;

	private GridColumn colVolume;

	private GridColumn colCost;

	private GridColumn colMargin;

	private SimpleButton moveUpButton;

	private LabelControl moveLabel;

	private TextEdit bankEdit;

	private GridColumn colExtra;

	private GridColumn colFreight;

	private GridColumn colRounding;

	private GridColumn colPaid;

	private RepositoryItemDateEdit dateEditor;

	private GridColumn colChange;

	private GridColumn colBalance;

	private GridColumn colExpiryDate;

	/// <summary>
	/// Builds the form for a new document: the services must exist before ApplyModeButtons runs,
	/// because its Locked branch calls ResetFields, which uses allocationService, documentBuilder
	/// and balanceCalculator. In New mode ApplyModeButtons disables Save and Edit and shows a title
	/// with an empty key.
	/// </summary>
	public InvoiceForm(string branchCode)
	{
		this.branchCode = branchCode;
		// The designer controls have to exist before anything below touches buttons, combos or the
		// grid.
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.New;
		this.viewMode = ValueConverter.ViewMode.New;
		this.dataAccess = new QueryRunner(ConfigValues.Session);
		this.balanceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.parameterSource = new CacheEntryStore(branchCode);
		this.allocationService = new AppDataService(ConfigValues.Session);
		this.configLoader = new ItemLookup2(ConfigValues.Session);
		this.documentBuilder = new JournalWriter3();
		this.calculator = new ReportService();
		this.accessChecker = new PermissionChecker();
		this.validator = new FeeCalculator();
		this.ApplyModeButtons();
		this.defaultUnit = string.Empty;
	}

	/// <summary>
	/// Same setup as the new-document constructor, but in Edit mode; documentKey is kept in
	/// defaultUnit so OnLoadForm can pass it to LoadRecord.
	/// </summary>
	public InvoiceForm(string documentKey, string branchCode)
	{
		this.branchCode = branchCode;
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.Edit;
		this.viewMode = ValueConverter.ViewMode.Edit;
		this.dataAccess = new QueryRunner(ConfigValues.Session);
		this.balanceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.parameterSource = new CacheEntryStore(branchCode);
		this.allocationService = new AppDataService(ConfigValues.Session);
		this.configLoader = new ItemLookup2(ConfigValues.Session);
		this.documentBuilder = new JournalWriter3();
		this.calculator = new ReportService();
		this.accessChecker = new PermissionChecker();
		this.validator = new FeeCalculator();
		this.ApplyModeButtons();
		// Assigned after ApplyModeButtons, so any use of defaultUnit inside that call still sees
		// the field's empty initial value.
		this.defaultUnit = documentKey;
	}

	/// <summary>
	/// Reloads the form without the SaveHistory step: skipSave makes ResetFields skip it.
	/// isBrowsing is cleared only after OnLoadForm returns, so the load itself runs with whatever
	/// value the flag had before.
	/// </summary>
	public void RefreshSilently()
	{
		this.isNew = false;
		this.skipSave = true;
		// Called directly with null sender and arguments; OnLoadForm does not read either of them.
		this.OnLoadForm(null, null);
		this.isBrowsing = false;
	}

	/// <summary>
	/// Like RefreshSilently, but isBrowsing and forceReload are set to true before OnLoadForm runs,
	/// and isBrowsing is left true afterwards.
	/// </summary>
	public void ReloadForm()
	{
		this.isNew = false;
		this.isBrowsing = true;
		this.forceReload = true;
		this.skipSave = true;
		this.OnLoadForm(null, null);
	}

	/// <summary>
	/// Switches to Edit mode and returns SaveEntry's result. The empty message is only a default;
	/// SaveEntry must assign the out value, so whatever it writes is what the caller receives.
	/// ApplyModeButtons is not rerun here, so the buttons keep their earlier state.
	/// </summary>
	public int BeginEditing(out string message)
	{
		message = string.Empty;
		this.editMode = ValueConverter.EditMode.Edit;
		this.isBrowsing = true;
		return this.SaveEntry(false, out message);
	}

	/// <summary>
	/// Load handler, also called by the public reload methods. ResetFields always runs first, and a
	/// mode-specific load follows for New and Edit only. For Locked or View mode the form is reset
	/// and no record is loaded.
	/// </summary>
	private void OnLoadForm(object sender, EventArgs e)
	{
		this.isRefreshing = true;
		this.ResetFields();
		if (this.editMode == ValueConverter.EditMode.New)
		{
			// In New mode only LoadCode runs after the reset; defaultUnit is not used.
			this.LoadCode();
		}
		else if (this.editMode == ValueConverter.EditMode.Edit)
		{
			// Editability is switched off before LoadRecord fills the fields from the key in
			// defaultUnit.
			this.ApplyEditability(false);
			this.LoadRecord(this.defaultUnit);
		}
		this.isRefreshing = false;
		// When the setting is off, these four controls are hidden. Nothing in this form sets them
		// visible again, so they stay hidden for the rest of this instance's life.
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			this.taxCombo.Visible = false;
			this.netAmountEdit.Visible = false;
			this.cardLabel.Visible = false;
			this.cashLabel.Visible = false;
		}
		// The memo takes the form's background and loses its border, so it reads as plain text
		// rather than an input box.
		this.memoBox.BackColor = this.BackColor;
		this.memoBox.BorderStyle = BorderStyles.NoBorder;
		// The styling calls below are not guarded by a mode check, so they run again on every
		// reload.
		ValueConverter.ApplyButtonLook(this.topPanel);
		ValueConverter.ApplyButtonLook(this.saveButton);
		ValueConverter.ApplyButtonLook(this.removeButton);
		ValueConverter.ApplyButtonLook(this.primaryButton);
		ValueConverter.ApplyButtonLook(this.editButton);
		ValueConverter.ApplyButtonLook(this.printButton);
		ValueConverter.ApplyEditorLook(this.gridView);
		ValueConverter.ApplyStyle(this.colLineNo);
		ValueConverter.ApplyStyle(this.colUnitCode);
		ValueConverter.ApplyStyle(this.editableColumn);
		ValueConverter.ApplyStyle(this.colDescription);
		ValueConverter.ApplyStyle(this.colCustomer);
		ValueConverter.ApplyStyle(this.colQuantity);
		ValueConverter.ApplyStyle(this.colCategory);
		ValueConverter.ApplyStyle(this.colUnit);
		ValueConverter.ApplyStyle(this.colLocation);
		ValueConverter.ApplyStyle(this.colFreight);
		ValueConverter.ApplyStyle(this.colVendor);
		ValueConverter.ApplyStyle(this.colPrice);
		ValueConverter.ApplyStyle(this.colAmount);
		ValueConverter.ApplyStyle(this.colDiscount);
		ValueConverter.ApplyStyle(this.colTaxRate);
		ValueConverter.ApplyStyle(this.colSubtotal);
		ValueConverter.ApplyStyle(this.colTax);
		ValueConverter.ApplyStyle(this.colNotes);
		ValueConverter.ApplyStyle(this.colPaid);
		ValueConverter.ApplyStyle(this.colChange);
	}

	/// <summary>
	/// Replaces lineTable with a new, empty table of 37 columns. Those added without a type are
	/// string columns: 17 strings, 19 decimals and one DateTime. Any grid still bound to the old
	/// instance keeps showing it; ResetFields rebinds dataGrid to the new table after calling this.
	/// </summary>
	private void BuildLineTable()
	{
		this.lineTable = null;
		this.lineTable = new DataTable(StringTable.ains(1114638785));
		this.lineTable.Columns.Add(StringTable.ains(1114679833));
		this.lineTable.Columns.Add(StringTable.ains(1114638846));
		this.lineTable.Columns.Add(StringTable.ains(1114769599));
		this.lineTable.Columns.Add(StringTable.ains(1114682231));
		this.lineTable.Columns.Add(StringTable.ains(1114698683));
		this.lineTable.Columns.Add(StringTable.ains(1114663675));
		this.lineTable.Columns.Add(StringTable.ains(1114645252));
		this.lineTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114663655));
		this.lineTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115372050));
		this.lineTable.Columns.Add(StringTable.ains(1115346733));
		this.lineTable.Columns.Add(StringTable.ains(1114663320));
		this.lineTable.Columns.Add(StringTable.ains(1114676363));
		this.lineTable.Columns.Add(StringTable.ains(1115415788));
		this.lineTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115303027));
		this.lineTable.Columns.Add(StringTable.ains(1114882093), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114882108));
		this.lineTable.Columns.Add(StringTable.ains(1114737381), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115302935), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115303243), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115439839), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1115303292), typeof(decimal));
		this.lineTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
		this.lineTable.Columns.Add(StringTable.ains(1114771203));
		this.lineTable.Columns.Add(StringTable.ains(1114887174));
		this.lineTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));
		// The new table has no rows, so the line counter goes back to 0 along with it.
		this.maxLineNumber = 0;
	}

	/// <summary>
	/// Replaces detailTable with a new 10-column table whose columns are all strings. It is created
	/// under the same table-name argument as the table BuildHistoryTable creates.
	/// </summary>
	private void BuildDetailTable()
	{
		this.detailTable = null;
		this.detailTable = new DataTable(StringTable.ains(1114796805));
		this.detailTable.Columns.Add(StringTable.ains(1114679833));
		this.detailTable.Columns.Add(StringTable.ains(1115346733));
		this.detailTable.Columns.Add(StringTable.ains(1115379644));
		this.detailTable.Columns.Add(StringTable.ains(1115379630));
		this.detailTable.Columns.Add(StringTable.ains(1115378781));
		this.detailTable.Columns.Add(StringTable.ains(1115393228));
		this.detailTable.Columns.Add(StringTable.ains(1114638846));
		this.detailTable.Columns.Add(StringTable.ains(1114663675));
		this.detailTable.Columns.Add(StringTable.ains(1115342924));
		this.detailTable.Columns.Add(StringTable.ains(1114663786));
	}

	/// <summary>
	/// Replaces entryTable with an 8-column, all-string table. Most of its column names match
	/// detailTable's, but it leaves out some of them and adds one of its own.
	/// </summary>
	private void BuildHistoryTable()
	{
		this.entryTable = null;
		this.entryTable = new DataTable(StringTable.ains(1114796805));
		this.entryTable.Columns.Add(StringTable.ains(1114679833));
		this.entryTable.Columns.Add(StringTable.ains(1115346733));
		this.entryTable.Columns.Add(StringTable.ains(1115393228));
		this.entryTable.Columns.Add(StringTable.ains(1114638846));
		this.entryTable.Columns.Add(StringTable.ains(1114663675));
		this.entryTable.Columns.Add(StringTable.ains(1115342924));
		this.entryTable.Columns.Add(StringTable.ains(1115378765));
		this.entryTable.Columns.Add(StringTable.ains(1114663786));
	}

	/// <summary>
	/// Replaces detailRows with a 14-column table. Four columns are decimal and the rest are
	/// string.
	/// </summary>
	private void BuildReturnTable()
	{
		this.detailRows = null;
		this.detailRows = new DataTable(StringTable.ains(1115463161));
		this.detailRows.Columns.Add(StringTable.ains(1114679833));
		this.detailRows.Columns.Add(StringTable.ains(1115390203));
		this.detailRows.Columns.Add(StringTable.ains(1114769599));
		this.detailRows.Columns.Add(StringTable.ains(1114682231));
		this.detailRows.Columns.Add(StringTable.ains(1114638846));
		this.detailRows.Columns.Add(StringTable.ains(1114663675));
		this.detailRows.Columns.Add(StringTable.ains(1114773296));
		this.detailRows.Columns.Add(StringTable.ains(1114645252));
		this.detailRows.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
		this.detailRows.Columns.Add(StringTable.ains(1114663655));
		this.detailRows.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
		this.detailRows.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
		this.detailRows.Columns.Add(StringTable.ains(1115463159));
		this.detailRows.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
	}

	/// <summary>
	/// Replaces detailTable2 with a 6-column table: a string, a DateTime, another string, then
	/// three decimals.
	/// </summary>
	private void BuildTaxTable()
	{
		this.detailTable2 = null;
		this.detailTable2 = new DataTable(StringTable.ains(1115378802));
		this.detailTable2.Columns.Add(StringTable.ains(1115326819));
		this.detailTable2.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
		this.detailTable2.Columns.Add(StringTable.ains(1114681173));
		this.detailTable2.Columns.Add(StringTable.ains(1115302935), typeof(decimal));
		this.detailTable2.Columns.Add(StringTable.ains(1115326738), typeof(decimal));
		this.detailTable2.Columns.Add(StringTable.ains(1115326724), typeof(decimal));
	}

	/// <summary>
	/// Replaces balanceTable with a 5-column table whose columns match the first five of
	/// detailTable2, leaving out its last decimal column.
	/// </summary>
	private void BuildTaxSummaryTable()
	{
		this.balanceTable = null;
		this.balanceTable = new DataTable(StringTable.ains(1115474614));
		this.balanceTable.Columns.Add(StringTable.ains(1115326819));
		this.balanceTable.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
		this.balanceTable.Columns.Add(StringTable.ains(1114681173));
		this.balanceTable.Columns.Add(StringTable.ains(1115302935), typeof(decimal));
		this.balanceTable.Columns.Add(StringTable.ains(1115326738), typeof(decimal));
	}

	/// <summary>
	/// Sets buttons, the primary button's icon and caption, and the form title from editMode. New
	/// and Locked use title form 1 with an empty key and the refresh icon. Edit and View use title
	/// form 2 with defaultUnit and the delete icon. Any other mode value changes nothing.
	/// </summary>
	private void ApplyModeButtons()
	{
		ValueConverter.EditMode mode = this.editMode;
		ValueConverter.EditMode currentMode = mode;
		if (currentMode != ValueConverter.EditMode.New)
		{
			if (currentMode != ValueConverter.EditMode.Edit)
			{
				if (currentMode != ValueConverter.EditMode.Locked)
				{
					// View differs from Edit only in leaving removeButton disabled.
					if (currentMode == ValueConverter.EditMode.View)
					{
						this.saveButton.Enabled = true;
						this.editButton.Enabled = true;
						this.primaryButton.Enabled = true;
						this.removeButton.Enabled = false;
						this.primaryButton.Image = Resources.delete;
						ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115439761), StringTable.ains(1115439860), this.defaultUnit);
						this.primaryButton.Text = StringTable.ains(1114676945);
					}
				}
				else
				{
					// Locked mode leaves only saveButton enabled. It also clears the form through
					// ResetFields and calls ApplyEditability with true, unlike New, which passes
					// false. Unless skipSave is set, that ResetFields call also runs SaveHistory.
					this.saveButton.Enabled = true;
					this.editButton.Enabled = false;
					this.primaryButton.Enabled = false;
					this.removeButton.Enabled = false;
					this.editButton2.Enabled = false;
					this.applyButton.Enabled = false;
					this.primaryButton.Image = Resources.refresh_16;
					ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115439809), StringTable.ains(1115439860), string.Empty);
					this.ResetFields();
					this.primaryButton.Text = StringTable.ains(1114684971);
					this.ApplyEditability(true);
					// The status text is set after ResetFields, because ResetFields itself sets
					// the status to empty and would overwrite it.
					ValueConverter.ShowStatus(UiHelper.LocalizedText18);
				}
			}
			else
			{
				// Edit mode enables all four main buttons. editButton2 and applyButton are not
				// touched here and keep whatever state they already had.
				this.saveButton.Enabled = true;
				this.editButton.Enabled = true;
				this.primaryButton.Enabled = true;
				this.removeButton.Enabled = true;
				this.primaryButton.Image = Resources.delete;
				ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115439761), StringTable.ains(1115439860), this.defaultUnit);
				this.primaryButton.Text = StringTable.ains(1114676945);
			}
		}
		else
		{
			// New mode: nothing is saved yet, so Save and Edit stay disabled. editButton2 and
			// applyButton are disabled as well.
			this.saveButton.Enabled = false;
			this.editButton.Enabled = false;
			this.primaryButton.Enabled = true;
			this.removeButton.Enabled = true;
			this.editButton2.Enabled = false;
			this.applyButton.Enabled = false;
			this.primaryButton.Image = Resources.refresh_16;
			ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115439809), StringTable.ains(1115439860), string.Empty);
			this.primaryButton.Text = StringTable.ains(1114684971);
			this.ApplyEditability(false);
		}
	}

	/// <summary>
	/// Switches the grid and buttons between insert state and update state from codeBox. Whitespace
	/// counts as empty: a code of "  " trims to "", which gives the insert state.
	/// </summary>
	private void ApplyCodeState()
	{
		if (this.codeBox.Text.Trim().Equals(string.Empty))
		{
			// Insert state: the grid shows a new-item row at the bottom, Insert, the account
			// lookup and Add Line are enabled, and editableColumn can be edited and focused.
			this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			this.insertButton.Enabled = true;
			this.updateButton.Enabled = false;
			this.accountLookup.Enabled = true;
			this.addLineButton.Enabled = true;
			this.editableColumn.OptionsColumn.AllowEdit = true;
			this.editableColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			// A code is present, so the grid hides its new-item row, only Update stays enabled,
			// and editableColumn is locked against both editing and focus.
			this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			this.insertButton.Enabled = false;
			this.updateButton.Enabled = true;
			this.accountLookup.Enabled = false;
			this.addLineButton.Enabled = false;
			this.editableColumn.OptionsColumn.AllowEdit = false;
			this.editableColumn.OptionsColumn.AllowFocus = false;
		}
	}

	/// <summary>
	/// Puts the form back to an empty document. It optionally records history, reloads captions,
	/// clears and formats the editors, refills the combos and lookups, rebuilds all tables except
	/// the one BuildReturnTable makes, and binds the new lineTable to the grid. OnLoadForm calls
	/// it, and so does ApplyModeButtons in Locked mode.
	/// </summary>
	private void ResetFields()
	{
		// This SaveHistory call uses the current defaultUnit and companyCode. It runs before any
		// field is cleared, so it still sees the values from before the reset.
		if (!this.skipSave)
		{
			this.allocationService.SaveHistory(this.defaultUnit, this.companyCode, false, string.Empty, string.Empty);
		}
		// A new JournalWriter3 is created on every reset, and the caption lookups below use that
		// new instance.
		this.documentBuilder = new JournalWriter3();
		this.captionDate = this.documentBuilder.FindIisValue(StringTable.ains(1114691463));
		this.captionCode = this.documentBuilder.FindIisValue(StringTable.ains(1114691476));
		this.captionName = this.documentBuilder.FindIisValue(StringTable.ains(1114691581));
		this.captionType = this.documentBuilder.FindIisValue(StringTable.ains(1114691496));
		this.captionQty = this.documentBuilder.FindIisValue(StringTable.ains(1114690679));
		this.captionUnit = this.documentBuilder.FindIisValue(StringTable.ains(1114691552));
		// The alternate unit caption reuses the unit caption instead of doing a lookup of its own.
		this.captionUnitAlt = this.captionUnit;
		this.captionPrice = this.documentBuilder.FindIisValue(StringTable.ains(1114690651));
		this.captionTotal = this.documentBuilder.FindIisValue(StringTable.ains(1114690639));
		this.captionTax = this.documentBuilder.FindIisValue(StringTable.ains(1114690989));
		this.captionPaid = this.documentBuilder.FindIisValue(StringTable.ains(1114688346));
		this.captionChange = this.documentBuilder.FindIisValue(StringTable.ains(1114688130));
		this.captionBalance = this.documentBuilder.FindIisValue(StringTable.ains(1114688159));
		this.searchBox.Text = string.Empty;
		this.currencyBox.EditValue = AppSettings.OfficeCode;
		// A read-only date field takes its time from balanceCalculator's GetDatabaseTime; an
		// editable one takes the local clock instead.
		if (this.documentDate.Properties.ReadOnly)
		{
			this.documentDate.EditValue = this.balanceCalculator.GetDatabaseTime();
		}
		else
		{
			this.documentDate.EditValue = System.DateTime.Now;
		}
		this.accountLookup.EditValue = string.Empty;
		this.taxCombo.Text = string.Empty;
		this.codeBox.EditValue = string.Empty;
		this.netAmountEdit.EditValue = new decimal(0);
		this.discountPercentEdit.EditValue = new decimal(0);
		this.freightBox.EditValue = new decimal(0);
		this.amountBox.EditValue = new decimal(0);
		this.taxBox.EditValue = new decimal(0);
		this.adjustmentEdit.EditValue = new decimal(0);
		// remarkBox is a TextEdit but receives a decimal zero, like the numeric boxes next to it,
		// and is formatted as an amount further down.
		this.remarkBox.EditValue = new decimal(0);
		this.noteEdit.Text = string.Empty;
		// The grid is detached here; it stays unbound until the new lineTable is attached near the
		// end of this method.
		this.dataGrid.DataSource = null;
		this.statusBox.EditValue = PermissionChecker.ChildSettings;
		this.grossAmountEdit.EditValue = new decimal(0);
		this.logoBox.Image = null;
		this.pendingCode = string.Empty;
		this.pendingName = string.Empty;
		this.pendingType = string.Empty;
		this.pendingNote = string.Empty;
		this.firstDiscountAmount = default(decimal);
		this.secondDiscountAmount = default(decimal);
		this.grossAmount = default(decimal);
		this.fourthDiscountAmount = default(decimal);
		this.entryCounter = 0;
		this.memoBox.Text = string.Empty;
		// defaultRate, costMethod, currencyCode2 and closingBalance go back to the values their
		// field declarations give, except that costMethod is set again from its string key.
		this.defaultRate = default(decimal);
		this.costMethod = StringTable.ains(1114669486);
		this.currencyCode2 = string.Empty;
		this.closingBalance = default(decimal);
		ValueConverter.ShowStatus(UiHelper.EmptyText);
		this.allocationService.FillCodeCombo(taxCombo);
		this.allocationService.SetupLookUpFiltered(accountLookup, StringTable.ains(1114699693));
		this.allocationService.SetupLookUpFiltered(customerLookup, StringTable.ains(1114840329));
		// Fills currencyCombo based on editMode and writes hasSavedMode through the out parameter.
		// lastCode reads this combo's text further down, so that read must stay after this call.
		this.allocationService.FillByMode(currencyCombo, editMode, out hasSavedMode);
		this.allocationService.FillStatusCombo(modeCombo);
		// All five tables are rebuilt before the grid is rebound. Each Build method also drops the
		// reference to the old table.
		this.BuildLineTable();
		this.BuildHistoryTable();
		this.BuildDetailTable();
		this.BuildTaxTable();
		this.BuildTaxSummaryTable();
		this.lastCode = this.currencyCombo.Text;
		// Read after documentDate was set above, so entryDate takes either the database time or
		// the local time.
		this.entryDate = this.documentDate.DateTime;
		this.accountCode = string.Empty;
		this.amountPosted = default(decimal);
		// Unlike the four controls OnLoadForm hides, this panel's visibility comes from the
		// setting again on every reset.
		this.taxPanel.Visible = AppSettings.ShowEntryPanel;
		this.balanceEdit.EditValue = new decimal(0);
		this.cashBox.EditValue = new decimal(0);
		this.cardBox.EditValue = new decimal(0);
		this.bankEdit.EditValue = new decimal(0);
		// Amount and rate formats are applied on each reset, to the header editors, to the grid's
		// repository editors and to the grid columns.
		ValueConverter.FormatAmount(this.balanceEdit, true);
		ValueConverter.FormatAmount(this.cardBox, true);
		ValueConverter.FormatAmount(this.bankEdit, true);
		ValueConverter.FormatAmount(this.cashBox, true);
		ValueConverter.FormatRate(this.netAmountEdit);
		ValueConverter.ApplyEditorLook(this.discountPercentEdit);
		ValueConverter.FormatAmount(this.freightBox, true);
		ValueConverter.FormatAmountComponent(this.amountBox);
		ValueConverter.FormatAmount(this.taxBox, true);
		ValueConverter.FormatAmount(this.remarkBox, true);
		ValueConverter.FormatAmount(this.grossAmountEdit, true);
		ValueConverter.FormatAmount(this.adjustmentEdit, true);
		ValueConverter.ApplyEditorLook(this.customerEditor);
		ValueConverter.FormatAmountComponent(this.priceEditor);
		ValueConverter.ApplyEditorLook(this.amountEditor);
		ValueConverter.FormatAmount(this.quantityEditor);
		ValueConverter.FormatAmount(this.discountEditor);
		ValueConverter.FormatAmount(this.taxEditor);
		ValueConverter.FormatAmount(this.subtotalEditor);
		ValueConverter.FormatRate(this.noteEditor);
		ValueConverter.FormatQuantity(this.colCustomer);
		ValueConverter.FormatQuantity(this.colQuantity);
		ValueConverter.FormatQuantity(this.colCategory);
		ValueConverter.FormatAmount(this.colPrice);
		ValueConverter.FormatAmountComponent(this.colAmount);
		ValueConverter.FormatAmountComponent(this.colDiscount);
		ValueConverter.FormatAmountComponent(this.colTaxRate);
		ValueConverter.FormatAmountComponent(this.colSubtotal);
		ValueConverter.FormatAmount(this.colTax);
		ValueConverter.FormatRate(this.colNotes);
		// New mode gives the date editor the editor look; every other mode gives it the button
		// look.
		if (this.editMode == ValueConverter.EditMode.New)
		{
			ValueConverter.ApplyEditorLook(this.documentDate);
		}
		else
		{
			ValueConverter.ApplyButtonLook(this.documentDate);
		}
		// Turned back on for every reset; ApplyCodeState turns it off again when codeBox holds a
		// code.
		this.editableColumn.OptionsColumn.AllowEdit = true;
		// Binds the newly built lineTable, so the grid starts with no lines.
		this.dataGrid.DataSource = this.lineTable;
		this.messageKey = StringTable.ains(1114675993);
		this.hasChanged = false;
		this.colNotes.Visible = AppSettings.ShowEntryExtraColumn;
		this.colVendor.Visible = AppSettings.ShowEntryColumn1;
		this.colLocation.Visible = AppSettings.ShowEntryColumn2;
		this.colFreight.Visible = AppSettings.ShowEntryColumn3;
		// colPaid and colChange are both controlled by one setting, so they are always shown or
		// hidden together.
		this.colPaid.Visible = AppSettings.ShowEntryColumnPair;
		this.colChange.Visible = AppSettings.ShowEntryColumnPair;
		// Price, amount and notes cells are read-only in the grid, whatever the editMode.
		this.colPrice.OptionsColumn.AllowEdit = false;
		this.colAmount.OptionsColumn.AllowEdit = false;
		this.colNotes.OptionsColumn.AllowEdit = false;
	}
	private ValueConverter.ViewMode qty;
}
