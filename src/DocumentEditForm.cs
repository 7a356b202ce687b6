/*
 * A document editing form. It keeps header fields in editors and item lines in a DataTable bound
 * to a grid. A constructor picks New or Edit mode and creates the service objects. OnFormLoad then
 * calls ResetForm to clear the editors and rebuild and rebind the tables, and afterwards either
 * shows a placeholder number or loads the stored document. ApplyModeState turns currentMode into
 * button states, a caption and read-only editors through SetReadOnlyState. RefreshDiscountInputs
 * loads four sets of discount settings keyed by the analysis codes, and RecalculateDiscounts turns
 * them into four totals over the grid's rows and the document amount.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MRG.Controls.UI;

public sealed partial class DocumentEditForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// calcMode and statusText start from table strings that ResetForm assigns again on every
	/// reset. documentType is set only by the two-argument constructor. It decides whether
	/// ResetForm builds the discount table, and it is handed to the number generator. The four
	/// analysis codes gate the four discount totals, and currencyCode is copied from ledgerEdit at
	/// the end of each reset.
	/// </summary>
	private string calcMode = StringTable.Get(1114669486), filterText = string.Empty, defaultTitle = StringTable.Get(1114743169), defaultPrefix = StringTable.Get(1114746485), defaultSuffix = StringTable.Get(1114679925), documentType = string.Empty, documentNo = string.Empty, currencyCode = string.Empty, costCenterCode = string.Empty, branchCode = string.Empty, customerPhone = string.Empty, customerAddress = string.Empty, analysisCodeOne = string.Empty, analysisCodeTwo = string.Empty, analysisCodeThree = string.Empty, analysisCodeFour = string.Empty, unitCode = string.Empty, unitName = string.Empty, branchCode2 = string.Empty, branchName = string.Empty;
	private QueryRunner database;
	private AppDataService codeValidator;
	private JournalWriter3 configReader;
	private CacheEntryStore numberGenerator;
	private PriceCalculator3 pricingService;
	private ItemLookup2 entryValidator;
	/// <summary>
	/// documentTable becomes the grid's data source at each reset. detailTable is only rebuilt for
	/// the two discounted document types, so for other types ResetForm leaves it as it was.
	/// </summary>
	private DataTable documentTable, itemTable, detailTable;
	/// <summary>
	/// Set back to 0 each time CreateDocumentTable builds a new documentTable.
	/// </summary>
	private int maxRowId;
	private decimal baseAmount;
	private bool isLoaded;
	/// <summary>
	/// These four fields hold the first, second, third and fourth discount totals written by
	/// RecalculateDiscounts. ResetForm zeroes all four.
	/// </summary>
	private decimal baseAmount2;
	private decimal extraRate;
	private decimal taxBase;
	private decimal fourthDiscountTotal;
	private decimal pendingCredit;
	private decimal pendingDebit;
	private string pendingNote = string.Empty;
	/// <summary>
	/// Filled by reference from LoadAmountsByType. Kind 1 adds per row, kind 2 is per document and
	/// kind 3 adds ComputeAmount per row. Mode 1 means a percentage of the base. Mode 2 means a
	/// fixed value per row for kind 1, and any mode other than 1 means the value as is for kind 2.
	/// </summary>
	private int firstDiscountKind, secondDiscountKind, thirdDiscountKind, fourthDiscountKind, firstDiscountMode, secondDiscountMode, thirdDiscountMode, fourthDiscountMode;
	private decimal firstDiscountValue, secondDiscountValue, thirdDiscountValue, fourthDiscountValue;
	private decimal bonusTotal, adjustmentTotal;
	private LineItem filter = new LineItem();
	private string statusText = StringTable.Get(1114675993);
	private string lastSearchText = string.Empty;
	/// <summary>
	/// Set by the constructors and read by ApplyModeState and ResetForm. ExitSuspendedMode is the
	/// only shown code that changes it afterwards.
	/// </summary>
	private ValueConverter.EditMode currentMode;
	private PermissionChecker accessGuard;
	/// <summary>
	/// ResetForm clears hasUnsavedChanges. hasChanges starts true.
	/// </summary>
	private bool hasUnsavedChanges, hasChanges = true;
	private string attachmentName = string.Empty;
	private decimal baseAmount3;
	public string approvalCode = string.Empty;
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.PanelControl buttonPanel;
	private System.Windows.Forms.Panel contentPanel;
	private DevExpress.XtraEditors.SimpleButton primaryActionButton;
	private DevExpress.XtraEditors.SimpleButton cancelButton;
	private DevExpress.XtraEditors.SimpleButton addButton;
	private DevExpress.XtraGrid.GridControl itemsGrid;
	private DevExpress.XtraGrid.Views.Grid.GridView gridView;
	private DevExpress.XtraGrid.Views.Grid.GridView summaryGridView;
	private DevExpress.XtraGrid.Views.Grid.GridView discountGridView;
	private DevExpress.XtraEditors.DateEdit dateInput;
	private DevExpress.XtraEditors.TextEdit documentNumberEdit;
	private DevExpress.XtraEditors.ComboBoxEdit categoryCombo;
	private DevExpress.XtraEditors.TextEdit dateStampEdit;
	private DevExpress.XtraEditors.TextEdit currencyEdit;
	private DevExpress.XtraEditors.TextEdit manualAmountEdit;
	private DevExpress.XtraEditors.TextEdit amountInput;
	private DevExpress.XtraEditors.TextEdit currencyEdit2;
	private DevExpress.XtraEditors.LabelControl numberLabel;
	private DevExpress.XtraEditors.LabelControl dateLabel;
	private DevExpress.XtraEditors.LabelControl categoryLabel;
	private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
	private DevExpress.XtraGrid.Columns.GridColumn editColumn;
	private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
	private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
	private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
	private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
	private DevExpress.XtraGrid.Columns.GridColumn taxColumn;
	private DevExpress.XtraGrid.Columns.GridColumn anchorColumn;
	private DevExpress.XtraEditors.SimpleButton addItemButton;
	private DevExpress.XtraEditors.SimpleButton deleteItemButton;
	private DevExpress.XtraEditors.SimpleButton confirmButton;
	private DevExpress.XtraEditors.MemoEdit noteMemo;
	private DevExpress.XtraEditors.SimpleButton exportButton;
	private DevExpress.XtraGrid.Columns.GridColumn rowNumberColumn;
	private DevExpress.XtraGrid.Columns.GridColumn remarkColumn;
	private System.Windows.Forms.Timer refreshTimer;
	private DevExpress.XtraEditors.PictureEdit imagePicture;
	private DevExpress.XtraEditors.TextEdit amountEdit;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityRepository;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceRepository;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit amountRepository;
	private DevExpress.XtraEditors.TextEdit codeEdit;
	private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
	private DevExpress.XtraEditors.LookUpEdit customerLookUp;
	private DevExpress.XtraGrid.Columns.GridColumn customerColumn;
	private System.Windows.Forms.Panel leftPanel;
	private System.Windows.Forms.Panel rightPanel;
	private System.Windows.Forms.Panel footerPanel;
	private System.Windows.Forms.Panel summaryPanel;
	private DevExpress.XtraEditors.LabelControl infoLabel;
	private System.Windows.Forms.Panel bottomPanel;
	private DevExpress.XtraEditors.LabelControl discountLabel;
	private DevExpress.XtraEditors.LabelControl taxLabel;
	private DevExpress.XtraEditors.LabelControl totalLabel;
	private DevExpress.XtraEditors.LabelControl reserveLabel;
	private DevExpress.XtraEditors.LabelControl deliveryLabel;
	private DevExpress.XtraEditors.LabelControl paymentLabel;
	private DevExpress.XtraEditors.LabelControl noteLabel;
	private DevExpress.XtraEditors.LabelControl cancelLabel;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn;
	private DevExpress.XtraEditors.TextEdit amountEdit2;
	private DevExpress.XtraEditors.LabelControl discountValueLabel;
	private DevExpress.XtraEditors.DateEdit dueDateEdit;
	private DevExpress.XtraEditors.LabelControl dueDateLabel;
	private DevExpress.XtraEditors.ComboBoxEdit directionInput;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit noteRepository;
	private DevExpress.XtraEditors.LabelControl stageLabel;
	private DevExpress.XtraEditors.ComboBoxEdit ledgerEdit;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox codeRepository;
	private DevExpress.XtraEditors.LabelControl lookupLabel;
	private DevExpress.XtraEditors.LookUpEdit branchLookUp;
	private DevExpress.XtraEditors.SimpleButton firstActionButton;
	private DevExpress.XtraEditors.SimpleButton secondActionButton;
	private DevExpress.XtraEditors.TextEdit adjustmentEdit;
	private DevExpress.XtraEditors.LabelControl bonusLabel;
	private DevExpress.XtraGrid.Columns.GridColumn branchColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit branchRepository;
	private DevExpress.XtraEditors.SimpleButton printButton;
	private DevExpress.XtraEditors.SimpleButton previewButton;
	private DevExpress.XtraEditors.SimpleButton confirmButton2;
	private DevExpress.XtraGrid.Columns.GridColumn accountColumn;
	private DevExpress.XtraEditors.SimpleButton attachButton;
	private DevExpress.XtraEditors.TextEdit netEdit;
	private DevExpress.XtraEditors.LabelControl taxRateLabel;
	private DevExpress.XtraEditors.TextEdit grossEdit;
	private DevExpress.XtraEditors.LabelControl shippingLabel;
	private DevExpress.XtraEditors.LabelControl commentLabel;
	private DevExpress.XtraEditors.MemoEdit commentMemo;
	private DevExpress.XtraEditors.SimpleButton copyButton;
	private DevExpress.XtraGrid.Columns.GridColumn vendorColumn;
	private DevExpress.XtraGrid.Columns.GridColumn projectColumn;
	private DevExpress.XtraEditors.ComboBoxEdit modeComboBox;
	private DevExpress.XtraEditors.LabelControl unitLabel;
	private DevExpress.XtraGrid.Columns.GridColumn warehouseColumn;
	private DevExpress.XtraEditors.SimpleButton importButton;
	private DevExpress.XtraGrid.Columns.GridColumn costColumn;
	private DevExpress.XtraGrid.Columns.GridColumn marginColumn;
	private DevExpress.XtraGrid.Columns.GridColumn taxCodeColumn;
	private DevExpress.XtraGrid.Columns.GridColumn weightColumn;
	private DevExpress.XtraGrid.Columns.GridColumn dateColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateRepository;
	private DevExpress.XtraGrid.Columns.GridColumn dueColumn;
	private DevExpress.XtraGrid.Columns.GridColumn statusColumn;
	private DevExpress.XtraGrid.Columns.GridColumn lotColumn;
	private DevExpress.XtraGrid.Columns.GridColumn expiryColumn;
	/// <summary>
	/// Always opens in New mode with an empty documentType. As a result the number generator is
	/// built for an empty type and ResetForm never creates the discount table.
	/// </summary>
	public DocumentEditForm()
	{
		// InitializeComponent must come first, because ApplyModeState and SetReadOnlyState change
		// the designer-created controls.
		InitializeComponent();
		currentMode = ValueConverter.EditMode.New;
		database = new QueryRunner(ConfigValues.Session);
		pricingService = new PriceCalculator3(ConfigValues.Session);
		numberGenerator = new CacheEntryStore(documentType);
		codeValidator = new AppDataService(ConfigValues.Session);
		configReader = new JournalWriter3();
		accessGuard = new PermissionChecker();
		entryValidator = new ItemLookup2(ConfigValues.Session);
		// ApplyModeState runs before documentNo is cleared. The New branch passes an empty caption
		// argument rather than documentNo, so this order does not change the caption.
		ApplyModeState();
		documentNo = string.Empty;
	}
	/// <summary>
	/// An empty document number opens a new document, and anything else opens it for editing. The
	/// number is stored before ApplyModeState runs, so the Edit caption shows it.
	/// </summary>
	public DocumentEditForm(string _iden, string _odd)
	{
		InitializeComponent();
		// documentType is stored before CacheEntryStore is constructed below, so the generator
		// receives the caller's type. _iden must not be null, because Equals is called on it
		// directly.
		documentType = _odd;
		if (!(_iden.Equals(string.Empty)))
		{
			currentMode = ValueConverter.EditMode.Edit; //EDIT
		}
		else
		{
			currentMode = ValueConverter.EditMode.New; //NEW
		}
		database = new QueryRunner(ConfigValues.Session);
		pricingService = new PriceCalculator3(ConfigValues.Session);
		numberGenerator = new CacheEntryStore(documentType);
		codeValidator = new AppDataService(ConfigValues.Session);
		configReader = new JournalWriter3();
		accessGuard = new PermissionChecker();
		entryValidator = new ItemLookup2(ConfigValues.Session);
		documentNo = _iden;
		ApplyModeState();
	}
	#region Metody
	#region Zakladne N,E,D
	/// <summary>
	/// Puts a fixed table string into directionInput and hides eight auxiliary buttons, labels and
	/// editors. ResetForm calls this as its last step, so these controls are hidden again after
	/// every reset, whatever the mode.
	/// </summary>
	private void HideAuxiliaryControls(string _ico)
	{
		// directionInput is always read-only through SetReadOnlyState, so only code sets its
		// value. ResetForm fills its items just before this call.
		directionInput.EditValue = StringTable.Get(1115019229);
		confirmButton2.Visible = false;
		lookupLabel.Visible = false;
		branchLookUp.Visible = false;
		secondActionButton.Visible = false;
		firstActionButton.Visible = false;
		bonusLabel.Visible = false;
		printButton.Visible = false;
		adjustmentEdit.Visible = false;
	}
	/// <summary>
	/// ResetForm runs first and blanks the number editor but not documentNo, so the Edit branch
	/// still loads the number passed to the constructor. Suspended and View take neither branch and
	/// are left in the reset state.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		ResetForm();
		if (currentMode == ValueConverter.EditMode.New)
		{
			SetPlaceholderNumber();
		}
		else if (currentMode == ValueConverter.EditMode.Edit)
		{
			LoadDocument(documentNo);
		}
		if (AppSettings.ShowExtendedFields == false)
		{
			categoryCombo.Visible = false;
			amountEdit.Visible = false;
			deliveryLabel.Visible = false;
			reserveLabel.Visible = false;
		}
		// Matching the form's background and removing the border makes the comment memo read like
		// static text.
		commentMemo.BackColor = this.BackColor;
		commentMemo.BorderStyle = BorderStyles.NoBorder;
		ValueConverter.Setup(buttonPanel);
		ValueConverter.Setup(confirmButton);
		ValueConverter.Setup(addButton);
		ValueConverter.Setup(primaryActionButton);
		ValueConverter.Setup(deleteItemButton);
		ValueConverter.Setup(cancelButton);
		ValueConverter.SetupEditor(gridView);
		ValueConverter.SetupColumn(codeColumn);
		ValueConverter.SetupColumn(editColumn);
		ValueConverter.SetupColumn(unitColumn);
		ValueConverter.SetupColumn(quantityColumn);
		ValueConverter.SetupColumn(branchColumn);
		ValueConverter.SetupColumn(priceColumn);
		ValueConverter.SetupColumn(vendorColumn);
		ValueConverter.SetupColumn(taxCodeColumn);
		ValueConverter.SetupColumn(projectColumn);
		ValueConverter.SetupColumn(amountColumn);
		ValueConverter.SetupColumn(taxColumn);
		ValueConverter.SetupColumn(anchorColumn);
		ValueConverter.SetupColumn(extraColumn);
		ValueConverter.SetupColumn(dateColumn);
		ValueConverter.SetupColumn(dueColumn);
	}
	/// <summary>
	/// Replaces documentTable with a fresh, empty table. Columns added without a type default to
	/// string, and the others are typed decimal or DateTime, so grid editing and
	/// RecalculateDiscounts see numeric values. The grid keeps the old table until ResetForm
	/// rebinds it.
	/// </summary>
	private void CreateDocumentTable()
	{
		documentTable = null;
		documentTable = new DataTable(StringTable.Get(1114638785));
		documentTable.Columns.Add(StringTable.Get(1114679833));
		documentTable.Columns.Add(StringTable.Get(1114638846));
		documentTable.Columns.Add(StringTable.Get(1114769599));
		documentTable.Columns.Add(StringTable.Get(1114682231));
		documentTable.Columns.Add(StringTable.Get(1114698683));
		documentTable.Columns.Add(StringTable.Get(1114663675));
		documentTable.Columns.Add(StringTable.Get(1114645252));
		documentTable.Columns.Add(StringTable.Get(1114663320));
		documentTable.Columns.Add(StringTable.Get(1114676363));
		documentTable.Columns.Add(StringTable.Get(1115415788), typeof(System.String));
		documentTable.Columns.Add(StringTable.Get(1115466156), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1115469404), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1114698715), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1114663655));
		documentTable.Columns.Add(StringTable.Get(1114663786), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1114760780), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1114637804), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1114760759), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1115372050));
		documentTable.Columns.Add(StringTable.Get(1114833634), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1114769751));
		documentTable.Columns.Add(StringTable.Get(1114769789));
		documentTable.Columns.Add(StringTable.Get(1115372093), typeof(System.Decimal));
		documentTable.Columns.Add(StringTable.Get(1114887458), typeof(System.DateTime));
		documentTable.Columns.Add(StringTable.Get(1114771203));
		documentTable.Columns.Add(StringTable.Get(1114887174));
		documentTable.Columns.Add(StringTable.Get(1115372079), typeof(System.Decimal));
		maxRowId = 0;
	}
	/// <summary>
	/// Builds a four-column, all-string table. Its first three column names come from the same keys
	/// that documentTable uses.
	/// </summary>
	private void CreateItemTable()
	{
		itemTable = null;
		itemTable = new DataTable(StringTable.Get(1114796805));
		itemTable.Columns.Add(StringTable.Get(1114679833));
		itemTable.Columns.Add(StringTable.Get(1114638846));
		itemTable.Columns.Add(StringTable.Get(1114663675));
		itemTable.Columns.Add(StringTable.Get(1115342924));
	}
	/// <summary>
	/// Builds the discount detail table. Several of its columns reuse documentTable's name keys and
	/// typed decimal columns, so values can move between the two by column name.
	/// </summary>
	private void CreateDiscountTable()
	{
		detailTable = null;
		detailTable = new DataTable(StringTable.Get(1115463161));
		detailTable.Columns.Add(StringTable.Get(1114679833));
		detailTable.Columns.Add(StringTable.Get(1115390203));
		detailTable.Columns.Add(StringTable.Get(1114769599));
		detailTable.Columns.Add(StringTable.Get(1114638846));
		detailTable.Columns.Add(StringTable.Get(1114663675));
		detailTable.Columns.Add(StringTable.Get(1114773296));
		detailTable.Columns.Add(StringTable.Get(1114645252));
		detailTable.Columns.Add(StringTable.Get(1114698715), typeof(System.Decimal));
		detailTable.Columns.Add(StringTable.Get(1114663655));
		detailTable.Columns.Add(StringTable.Get(1114663786), typeof(System.Decimal));
		detailTable.Columns.Add(StringTable.Get(1115389417), typeof(System.Decimal));
		detailTable.Columns.Add(StringTable.Get(1115463159));
		detailTable.Columns.Add(StringTable.Get(1114637804), typeof(System.Decimal));
		detailTable.Columns.Add(StringTable.Get(1114700248));
	}
	/// <summary>
	/// New disables confirm and delete and shows a caption with no number. Edit and Suspended
	/// enable them and put documentNo in the caption, and they differ only in that Suspended
	/// disables addButton. View makes everything read-only. Edit and Suspended leave confirmButton2
	/// and importButton as they were set before.
	/// </summary>
	private void ApplyModeState()
	{
		switch (currentMode)
		{
			case ValueConverter.EditMode.New:
				confirmButton.Enabled = false;
				deleteItemButton.Enabled = false;
				primaryActionButton.Enabled = true;
				addButton.Enabled = true;
				confirmButton2.Enabled = false;
				importButton.Enabled = false;
				primaryActionButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.Setup(this, 1, StringTable.Get(1115471376), StringTable.Get(1115019069), string.Empty);
				primaryActionButton.Text = StringTable.Get(1114684971);
				SetReadOnlyState(false);
				break;
			case ValueConverter.EditMode.Edit:
				confirmButton.Enabled = true;
				deleteItemButton.Enabled = true;
				primaryActionButton.Enabled = true;
				addButton.Enabled = true;
				primaryActionButton.Image = iResLib.Properties.Resources.delete;
				// documentNo must already be set at this point. The two-argument constructor
				// assigns it before calling this method.
				ValueConverter.Setup(this, 2, StringTable.Get(1115471418), StringTable.Get(1115019069), documentNo);
				primaryActionButton.Text = StringTable.Get(1114676945);
				SetReadOnlyState(false);
				break;
			case ValueConverter.EditMode.Suspended:
				confirmButton.Enabled = true;
				deleteItemButton.Enabled = true;
				primaryActionButton.Enabled = true;
				addButton.Enabled = false;
				primaryActionButton.Image = iResLib.Properties.Resources.delete;
				ValueConverter.Setup(this, 2, StringTable.Get(1115471418), StringTable.Get(1115019069), documentNo);
				primaryActionButton.Text = StringTable.Get(1114676945);
				SetReadOnlyState(false);
				break;
			case ValueConverter.EditMode.View:
				confirmButton.Enabled = true;
				deleteItemButton.Enabled = false;
				primaryActionButton.Enabled = false;
				addButton.Enabled = false;
				confirmButton2.Enabled = false;
				importButton.Enabled = false;
				primaryActionButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.Setup(this, 1, StringTable.Get(1115471376), StringTable.Get(1115019069), string.Empty);
				// ResetForm rebinds the grid to an empty table, so View shows no lines. It runs
				// before SetReadOnlyState(true), so its choice of date source follows dateInput's
				// previous read-only state.
				ResetForm();
				primaryActionButton.Text = StringTable.Get(1114684971);
				SetReadOnlyState(true);
				ValueConverter.ShowStatus(UiHelper.LocalizedText18);
				break;
		}
	}
	#endregion
	#region Valuable
	/// <summary>
	/// Returns the form to a blank document. It clears editors, reloads defaults from
	/// configuration, zeroes every discount and total field, refills combos and lookups, rebuilds
	/// the tables and binds documentTable to the grid. It then applies formats and column
	/// visibility and finishes with OnModeChanged and HideAuxiliaryControls. currentMode and
	/// documentNo are left unchanged.
	/// </summary>
	private void ResetForm()
	{
		documentNumberEdit.Text = string.Empty;
		codeEdit.EditValue = AppSettings.DefaultCode;
		// An editable date starts from the local clock. A read-only date, set that way by mode or
		// by the LockDate permission, is filled from the server date through pricingService
		// instead.
		if (dateInput.Properties.ReadOnly == false)
		{
			dateInput.EditValue = DateTime.Now;
		}
		else
		{
			dateInput.EditValue = pricingService.GetServerDate();
		}
		dueDateEdit.EditValue = DateTime.Today;
		customerLookUp.EditValue = string.Empty;
		categoryCombo.Text = string.Empty;
		// These four values are read again from configReader on every reset, so any edits made to
		// them are discarded.
		costCenterCode = configReader.FindIisValue(StringTable.Get(1114690116));
		branchCode = configReader.FindIisValue(StringTable.Get(1114690149));
		customerPhone = configReader.FindIisValue(StringTable.Get(1114690989));
		customerAddress = configReader.FindIisValue(StringTable.Get(1114691280));
		amountEdit.EditValue = 0m;
		manualAmountEdit.EditValue = 0m;
		amountInput.EditValue = 0m;
		baseAmount = default(decimal);
		calcMode = StringTable.Get(1114669486);
		attachmentName = string.Empty;
		baseAmount3 = default(decimal);
		lastSearchText = string.Empty;
		analysisCodeOne = string.Empty;
		analysisCodeTwo = string.Empty;
		analysisCodeThree = string.Empty;
		analysisCodeFour = string.Empty;
		baseAmount2 = default(decimal);
		extraRate = default(decimal);
		taxBase = default(decimal);
		fourthDiscountTotal = default(decimal);
		noteMemo.Text = string.Empty;
		// The grid stays unbound while the lookups and tables are rebuilt, and it is bound to the
		// new documentTable further down.
		itemsGrid.DataSource = null;
		currencyEdit.EditValue = PermissionChecker.ChildSettings;
		imagePicture.Image = null;
		ValueConverter.ShowStatus(UiHelper.EmptyText);
		codeValidator.FillCodeCombo(categoryCombo);
		codeValidator.SetupLookUpFiltered(customerLookUp, StringTable.Get(1114699693));
		codeValidator.SetupLookUpFiltered(branchLookUp, StringTable.Get(1114840329));
		codeValidator.FillByRole(ledgerEdit, true);
		codeValidator.FillStatusCombo(modeComboBox);
		UiHelper.FillFixedPairAlt(directionInput);
		commentMemo.Text = string.Empty;
		// Besides the new table, this also sets maxRowId back to 0.
		CreateDocumentTable();
		CreateItemTable();
		// Only the two discounted document types get a fresh detailTable. With the default
		// constructor, documentType is empty and this branch never runs.
		if (documentType.Equals(DocumentTypes.DiscountedOne) || documentType.Equals(DocumentTypes.DiscountedTwo))
		{
			CreateDiscountTable();
		}
		summaryPanel.Visible = AppSettings.ShowSummaryPanel;
		amountEdit2.EditValue = 0m;
		currencyEdit2.EditValue = 0m;
		adjustmentEdit.EditValue = 0m;
		netEdit.EditValue = 0m;
		bonusTotal = default(decimal);
		adjustmentTotal = default(decimal);
		ValueConverter.Setup(amountEdit2, true);
		ValueConverter.SetupQuantity(amountEdit);
		ValueConverter.SetupAmount(manualAmountEdit);
		ValueConverter.Setup(amountInput, true);
		ValueConverter.Setup(currencyEdit2, true);
		ValueConverter.SetupEditor(netEdit, true);
		ValueConverter.SetupEditor(grossEdit, true);
		ValueConverter.SetupAmount(priceRepository);
		ValueConverter.SetupEditor(quantityRepository);
		ValueConverter.SetupPrice(amountRepository);
		ValueConverter.SetupQuantity(noteRepository);
		ValueConverter.SetupEditor(branchRepository);
		ValueConverter.SetupCount(quantityColumn);
		ValueConverter.SetupPrice(amountColumn);
		ValueConverter.SetupQuantity(taxColumn);
		ValueConverter.SetupPrice(anchorColumn);
		ValueConverter.SetupQuantity(extraColumn);
		ValueConverter.SetupCount(branchColumn);
		#region Kontrola
		#region Spozadovanie Datumu
		// New documents get the editor setup for dateInput, and every other mode gets the other
		// setup.
		if (currentMode == ValueConverter.EditMode.New)
		{
			ValueConverter.SetupEditor(dateInput);
		}
		else
		{
			ValueConverter.Setup(dateInput);
		}
		#endregion
		#endregion
		editColumn.OptionsColumn.AllowEdit = true;
		itemsGrid.DataSource = documentTable;
		statusText = AppSettings.DefaultStatus.ToString();
		// statusText depends on whether the configured calculation mode equals the same table
		// string that calcMode was reset to above.
		if (AppSettings.CalcMode.Equals(StringTable.Get(1114669486)))
		{
			statusText = StringTable.Get(1114675993);
		}
		else
		{
			statusText = StringTable.Get(1114679524);
		}
		hasUnsavedChanges = false;
		extraColumn.Visible = AppSettings.ShowExtraColumn;
		projectColumn.Visible = AppSettings.ShowProjectColumn;
		vendorColumn.Visible = AppSettings.ShowVendorColumn;
		taxCodeColumn.Visible = AppSettings.ShowTaxCodeColumn;
		dateColumn.Visible = AppSettings.ShowDateColumns;
		dueColumn.Visible = AppSettings.ShowDateColumns;
		// The mode-change handler is called directly with null sender and arguments, so it must
		// not rely on either.
		OnModeChanged(null, null);
		// Read after FillByRole and OnModeChanged have filled ledgerEdit, so currencyCode reflects
		// the default ledger entry.
		currencyCode = ledgerEdit.Text;
		HideAuxiliaryControls(documentType);
	}
	#region Povolit Zakazat
	/// <summary>
	/// _stav true makes the editors read-only and disables the actions and the grid. If the user is
	/// restricted, the number and date editors become read-only even when _stav is false. For
	/// example, with LockDate restricted, the date stays locked and ResetForm takes it from the
	/// server.
	/// </summary>
	private void SetReadOnlyState(bool _stav)
	{
		if (accessGuard.IsRestricted(StringTable.Get(1115471397), PermissionChecker.AccessLevel.LockNumber, true)) //pseudoreadonly
		{
			documentNumberEdit.Properties.ReadOnly = true;
		}
		else
		{
			documentNumberEdit.Properties.ReadOnly = _stav;
		}
		if (accessGuard.IsRestricted(StringTable.Get(1115471397), PermissionChecker.AccessLevel.LockDate, true)) //pseudoreadonly
		{
			dateInput.Properties.ReadOnly = true;
		}
		else
		{
			dateInput.Properties.ReadOnly = _stav;
		}
		customerLookUp.Properties.ReadOnly = _stav;
		categoryCombo.Properties.ReadOnly = _stav;
		amountEdit.Properties.ReadOnly = _stav;
		ledgerEdit.Properties.ReadOnly = _stav;
		currencyEdit2.Properties.ReadOnly = _stav;
		// manualAmountEdit and directionInput stay read-only in every mode, so only code writes to
		// them.
		manualAmountEdit.Properties.ReadOnly = true;
		amountInput.Properties.ReadOnly = _stav;
		amountEdit2.Properties.ReadOnly = _stav;
		noteMemo.Properties.ReadOnly = _stav;
		adjustmentEdit.Properties.ReadOnly = _stav;
		directionInput.Properties.ReadOnly = true;
		dueDateEdit.Properties.ReadOnly = _stav;
		branchLookUp.Properties.ReadOnly = _stav;
		modeComboBox.Properties.ReadOnly = _stav;
		firstActionButton.Enabled = !_stav;
		secondActionButton.Enabled = !_stav;
		itemsGrid.Enabled = !_stav;
		exportButton.Enabled = !_stav;
		addItemButton.Enabled = !_stav;
		printButton.Enabled = !_stav;
		previewButton.Enabled = !_stav;
		attachButton.Enabled = !_stav;
		copyButton.Enabled = !_stav;
	}
	/// <summary>
	/// Each of the five numeric columns is always focusable when its AppSettings flag is set, and
	/// otherwise follows _stav. The branch column always follows _stav, and the project column is
	/// always focusable.
	/// </summary>
	private void SetColumnFocus(bool _stav)
	{
		branchColumn.OptionsColumn.AllowFocus = _stav;
		projectColumn.OptionsColumn.AllowFocus = true;
		if (AppSettings.FocusQuantity)
		{
			quantityColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			quantityColumn.OptionsColumn.AllowFocus = _stav;
		}
		if (AppSettings.FocusPrice)
		{
			priceColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			priceColumn.OptionsColumn.AllowFocus = _stav;
		}
		if (AppSettings.FocusAmount)
		{
			amountColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			amountColumn.OptionsColumn.AllowFocus = _stav;
		}
		if (AppSettings.FocusTax)
		{
			taxColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			taxColumn.OptionsColumn.AllowFocus = _stav;
		}
		if (AppSettings.FocusExtra)
		{
			extraColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			extraColumn.OptionsColumn.AllowFocus = _stav;
		}
	}
	#endregion
	/// <summary>
	/// Only Suspended changes, to Edit. Re-applying the mode state then enables addButton again.
	/// Any other mode is left as it is.
	/// </summary>
	private void ExitSuspendedMode()
	{
		if (currentMode == ValueConverter.EditMode.Suspended)
		{
			currentMode = ValueConverter.EditMode.Edit;
			ApplyModeState();
		}
	}
	/// <summary>
	/// Goes through the open forms by index, and for each form whose Name equals the table string,
	/// it calls RefreshList. No form is closed. A form with that name must be a CategoryLookup, or
	/// the cast throws InvalidCastException.
	/// </summary>
	private void CloseMatchingForms()
	{
		for (int i = 0; i < Application.OpenForms.Count; i++)
		{
			Form form = Application.OpenForms[i];
			if (form.Name.Equals(StringTable.Get(1115471562)))
			{
				((CategoryLookup)form).RefreshList();
			}
		}
	}
	/// <summary>
	/// Copies the generator's value into both the editor and documentNo, so the caption and later
	/// loads see the same number.
	/// </summary>
	private void LoadGeneratedNumber()
	{
		documentNumberEdit.Text = numberGenerator.ReadValue();
		documentNo = documentNumberEdit.Text;
	}
	/// <summary>
	/// Writes a fixed table string as the number into both the editor and documentNo. It is shown
	/// for New documents until a number is assigned.
	/// </summary>
	private void SetPlaceholderNumber()
	{
		documentNumberEdit.Text = StringTable.Get(1114699045);
		documentNo = documentNumberEdit.Text;
	}
	/// <summary>
	/// Reloads all sixteen kind, mode and value fields from the current analysis codes, then
	/// recomputes the totals. Calling RecalculateDiscounts alone reuses the settings loaded last.
	/// </summary>
	private void RefreshDiscountInputs()
	{
		codeValidator.LoadAmountsByType(analysisCodeOne, analysisCodeTwo, analysisCodeThree, analysisCodeFour, ref firstDiscountValue, ref secondDiscountValue, ref thirdDiscountValue, ref fourthDiscountValue, ref firstDiscountKind, ref secondDiscountKind, ref thirdDiscountKind, ref fourthDiscountKind, ref firstDiscountMode, ref secondDiscountMode, ref thirdDiscountMode, ref fourthDiscountMode);
		RecalculateDiscounts();
	}
	/// <summary>
	/// Each of the four discount totals is rebuilt on every call and depends only on its own kind,
	/// mode and value. Kind 0 leaves the total as it was. Kind 2 is set once from the document
	/// amount in amountEdit2, and kind 1 and kind 3 are summed row by row over the grid's table.
	/// Any other kind is cleared and then left at zero. A total with an empty analysis code ends at zero.
	/// </summary>
	private void RecalculateDiscounts()
	{
		// Only totals with a non-zero kind are cleared here. A kind-0 total keeps the value from
		// the last call or from ResetForm, unless its analysis code is empty.
		if (firstDiscountKind != 0)
		{
			baseAmount2 = default(decimal);
		}
		if (secondDiscountKind != 0)
		{
			extraRate = default(decimal);
		}
		if (thirdDiscountKind != 0)
		{
			taxBase = default(decimal);
		}
		if (fourthDiscountKind != 0)
		{
			fourthDiscountTotal = default(decimal);
		}
		// After ResetForm this is documentTable. It is null only while the grid is unbound.
		System.Data.DataTable table = (DataTable)itemsGrid.DataSource;

		// Example: kind 2, mode 1, value 10 and amountEdit2 at 250 give 10 / 100 × 250 = 25. Mode
		// 2 gives 10. A null EditValue converts to 0, which makes the percentage 0.
		if (firstDiscountKind == 2)
		{
			if (firstDiscountMode == 1)
			{
				baseAmount2 = firstDiscountValue / 100 * Convert.ToDecimal(amountEdit2.EditValue);
			}
			else
			{
				baseAmount2 = firstDiscountValue;
			}
		}
		if (secondDiscountKind == 2)
		{
			if (secondDiscountMode == 1)
			{
				extraRate = secondDiscountValue / 100 * Convert.ToDecimal(amountEdit2.EditValue);
			}
			else
			{
				extraRate = secondDiscountValue;
			}
		}
		if (thirdDiscountKind == 2)
		{
			if (thirdDiscountMode == 1)
			{
				taxBase = thirdDiscountValue / 100 * Convert.ToDecimal(amountEdit2.EditValue);
			}
			else
			{
				taxBase = thirdDiscountValue;
			}
		}
		if (fourthDiscountKind == 2)
		{
			if (fourthDiscountMode == 1)
			{
				fourthDiscountTotal = fourthDiscountValue / 100 * Convert.ToDecimal(amountEdit2.EditValue);
			}
			else
			{
				fourthDiscountTotal = fourthDiscountValue;
			}
		}
		// Kind-2 totals are already set before this check, so they survive an unbound grid. Kind 1
		// and kind 3 totals then stay at zero.
		if (table == null)
			return;
		foreach (DataRow row in table.Rows)
		{

			// Example: kind 1, mode 1, value 5 and rows of 100 and 40 in the typed amount column
			// give 5 + 2 = 7. Mode 2 with value 3 over two rows gives 6. Any other mode adds
			// nothing.
			if (firstDiscountKind == 1)
			{
				if (firstDiscountMode == 1)
				{
					baseAmount2 = baseAmount2 + (firstDiscountValue / 100 * ValueConverter.ToDecimal(row[(StringTable.Get(1114637804))]));
				}
				else if (firstDiscountMode == 2)
				{
					baseAmount2 = baseAmount2 + firstDiscountValue;
				}
			}
			if (secondDiscountKind == 1)
			{
				if (secondDiscountMode == 1)
				{
					extraRate = extraRate + (secondDiscountValue / 100 * ValueConverter.ToDecimal(row[(StringTable.Get(1114637804))]));
				}
				else if (secondDiscountMode == 2)
				{
					extraRate = extraRate + secondDiscountValue;
				}
			}
			if (thirdDiscountKind == 1)
			{
				if (thirdDiscountMode == 1)
				{
					taxBase = taxBase + (thirdDiscountValue / 100 * ValueConverter.ToDecimal(row[(StringTable.Get(1114637804))]));
				}
				else if (thirdDiscountMode == 2)
				{
					taxBase = taxBase + thirdDiscountValue;
				}
			}
			if (fourthDiscountKind == 1)
			{
				if (fourthDiscountMode == 1)
				{
					fourthDiscountTotal = fourthDiscountTotal + (fourthDiscountValue / 100 * ValueConverter.ToDecimal(row[(StringTable.Get(1114637804))]));
				}
				else if (fourthDiscountMode == 2)
				{
					fourthDiscountTotal = fourthDiscountTotal + fourthDiscountValue;
				}
			}
			// Kind 3 ignores the mode and the value. Each row adds the result of ComputeAmount on
			// two text columns and one decimal column.
			if (firstDiscountKind == 3)
			{
				baseAmount2 = baseAmount2 + ComputeAmount(ValueConverter.ToText(row[(StringTable.Get(1114663214))]), ValueConverter.ToText(row[(StringTable.Get(1114663403))]), ValueConverter.ToDecimal(row[(StringTable.Get(1114679962))]));
			}
			if (secondDiscountKind == 3)
			{
				extraRate = extraRate + ComputeAmount(ValueConverter.ToText(row[(StringTable.Get(1114663214))]), ValueConverter.ToText(row[(StringTable.Get(1114663403))]), ValueConverter.ToDecimal(row[(StringTable.Get(1114679962))]));
			}
			if (thirdDiscountKind == 3)
			{
				taxBase = taxBase + ComputeAmount(ValueConverter.ToText(row[(StringTable.Get(1114663214))]), ValueConverter.ToText(row[(StringTable.Get(1114663403))]), ValueConverter.ToDecimal(row[(StringTable.Get(1114679962))]));
			}
			if (fourthDiscountKind == 3)
			{
				fourthDiscountTotal = fourthDiscountTotal + ComputeAmount(ValueConverter.ToText(row[(StringTable.Get(1114663214))]), ValueConverter.ToText(row[(StringTable.Get(1114663403))]), ValueConverter.ToDecimal(row[(StringTable.Get(1114679962))]));
			}
		}
		// A total whose analysis code is empty always ends at zero, whatever its kind.
		if (analysisCodeOne == string.Empty) baseAmount2 = default(decimal);
		// The same empty-code rule applies to the second, third and fourth totals.
		if (analysisCodeTwo == string.Empty) extraRate = default(decimal);
		if (analysisCodeThree == string.Empty) taxBase = default(decimal);
		if (analysisCodeFour == string.Empty) fourthDiscountTotal = default(decimal);
	}
	#endregion
	#endregion
}
