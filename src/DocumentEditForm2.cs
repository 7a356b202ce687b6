/*
 * Runs a document entry form with header editors, a grid bound to an in-memory table of line
 * items, and footer totals. A constructor sets closeMode and creates the service objects.
 * ApplyModeState then enables buttons and sets the caption for that mode. When HandleLoad runs, it
 * first calls ResetFields, which clears the editors, refills the combos and rebuilds the line and
 * detail tables. It then either shows default number text or loads the numbered record.
 * RecalculateTotals sums the grid rows into the footer editors, and in UPDATE mode it returns the
 * form to ADDITIONAL so saving is enabled again.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;

public sealed partial class DocumentEditForm2 : XtraForm
{
    private QueryRunner dataAccess;
    private AppDataService catalogService;
    private JournalWriter3 configReader;
    private CacheEntryStore documentReader;
    private PriceCalculator3 pricingService;
    private ReportService sessionState;
    private ItemLookup2 lookupService;
    private DataTable itemsTable;
    private DataTable detailTable;
    /// <summary>
    /// Set back to zero each time BuildItemsTable creates a fresh line table.
    /// </summary>
    private int itemCount;
    /// <summary>
    /// Reset to zero by ResetFields together with baseAmount.
    /// </summary>
    private int entrySequence;
    private decimal baseAmount;
    /// <summary>
    /// Starts at the same key that ResetFields restores, so a reset returns it to its initial
    /// value.
    /// </summary>
    private string pendingState = StringTable.ains(1114669486);
    private string lastMessage = string.Empty;
    private bool isInitialized;
    private bool amountAdjusted;
    private string dataKey = StringTable.ains(1114951764);
    private string deleteQuery = StringTable.ains(1115372101);
    private string sourceKey = StringTable.ains(1114679925);
    private string branchCode = string.Empty;
    private string documentNumber = string.Empty;
    private string discountTypeText = string.Empty;
    private string filterText = string.Empty;
    private string referenceCode = string.Empty;
    private string sourceCode = string.Empty;
    private bool isPosted;
    /// <summary>
    /// Filled by FillByMode in ResetFields. RecalculateTotals passes it, with the grid row count,
    /// to SetEditableByCount.
    /// </summary>
    private bool comboHasItems;
    private LineItem editRecord = new LineItem();
    /// <summary>
    /// Zeroed at the start of each RecalculateTotals call and rebuilt from the rows. netSum is also
    /// copied into discountEdit.
    /// </summary>
    private decimal netSum;
    private decimal grossSum;
    /// <summary>
    /// Holds one of two keys chosen in ResetFields from AppSettings.aold. RecalculateTotals adds
    /// amountEdit2's value to the grand total only when it holds the second key.
    /// </summary>
    private string dueDateText = StringTable.ains(1114675993);
    private PermissionChecker accessChecker;
    /// <summary>
    /// Current edit mode. ApplyModeState turns it into button states and a caption, HandleLoad uses
    /// it to choose between default text and loading a record, and FillByMode receives it.
    /// </summary>
    private ValueConverter.EditMode closeMode;
    private bool isReloadPending;
    private bool isBulkMode;
    private bool isFirstRun = true;
    /// <summary>
    /// When true, ResetFields does not call SaveHistory. Refresh sets it before reloading.
    /// </summary>
    private bool skipSave;
    private bool isSummaryShown;
    private string currentLabel = string.Empty;
    private decimal balanceAmount;
    public string LastReference = string.Empty;

    private IContainer components;
    private PanelControl topPanel;
    private Panel headerPanel;
    private SimpleButton primaryButton;
    private SimpleButton cancelButton;
    private SimpleButton saveButton;
    private GridControl itemsGrid;
    private GridView itemsGridView;
    private GridView secondaryGridView;
    private GridView summaryGridView;
    private DateEdit dateEdit;
    private TextEdit codeEdit;
    private ComboBoxEdit categoryEdit;
    private TextEdit codeEdit2;
    private TextEdit statusEdit;
    private TextEdit feeEdit;
    private TextEdit baseAmountEdit;
    private LabelControl warningLabel;
    private LabelControl infoLabel;
    private GridColumn codeColumn;
    private GridColumn descriptionColumn;
    private GridColumn unitColumn;
    private GridColumn quantityColumn;
    private GridColumn priceColumn;
    private GridColumn discountColumn;
    private GridColumn taxColumn;
    private GridColumn anchorColumn;
    private SimpleButton addItemButton;
    private SimpleButton editItemButton;
    private SimpleButton deleteItemButton;
    private SimpleButton copyButton;
    private GridColumn remarkColumn;
    private GridColumn ratioColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private PictureEdit imageEdit;
    private TextEdit amountEdit;
    private RepositoryItemTextEdit codeRepository;
    private RepositoryItemTextEdit descriptionRepository;
    private RepositoryItemTextEdit unitRepository;
    private TextEdit referenceEdit;
    private LabelControl referenceLabel;
    private TextEdit amountEdit2;
    private GridColumn amountColumn;
    private RepositoryItemTextEdit priceRepository;
    private TextEdit descriptionEdit;
    private SimpleButton actionButton;
    private GridColumn extraColumn;
    private SimpleButton deleteButton;
    private LookUpEdit customerLookUp;
    private GridColumn ownerColumn;
    private Panel leftPanel;
    private Panel rightPanel;
    private Panel middlePanel;
    private Panel footerPanel;
    private LabelControl detailLabel;
    private Panel sidePanel;
    private LabelControl subtotalLabel;
    private LabelControl discountLabel;
    private LabelControl taxLabel;
    private LabelControl taxRateLabel;
    private LabelControl discountRateLabel;
    private LabelControl shippingLabel;
    private LabelControl roundingLabel;
    private LabelControl grandTotalLabel;
    private LabelControl noteLabel;
    private GridColumn commentColumn;
    private TextEdit noteEdit;
    private SpinEdit daysSpin;
    private DateEdit dueDateEdit;
    private LabelControl dueDateLabel;
    private TextEdit categoryEdit2;
    private LabelControl shipmentLabel;
    private SimpleButton confirmButton;
    private RepositoryItemTextEdit amountRepository;
    private LabelControl typeLabel;
    private ComboBoxEdit paymentCombo;
    private RepositoryItemComboBox lookupRepository;
    private RepositoryItemTextEdit percentRepository;
    private SimpleButton applyButton;
    private SimpleButton auxiliaryButton;
    private TextEdit interestEdit;
    private LabelControl taxAmountLabel;
    private SimpleButton exportButton;
    private GridColumn vatColumn;
    private TextEdit discountEdit;
    private LabelControl discountAmountLabel;
    private TextEdit amountEdit3;
    private GridColumn rateColumn;
    private MemoEdit commentEdit;
    private SimpleButton findButton;
    private GridColumn pageColumn;
    private GridColumn sortColumn;
    private ComboBoxEdit actionComboEdit;
    private LabelControl discountTypeLabel;
    private GridColumn vendorColumn;
    private GridColumn reasonColumn;
    private SimpleButton postButton;
    private GridColumn dueColumn;
    private GridColumn statusColumn;
    private RepositoryItemDateEdit dateRepository;
    private GridColumn updatedColumn;
    private GridColumn creatorColumn;
    private GridColumn stampColumn;
    
    /// <summary>
    /// Opens the form for a new document in INSERT mode. accessChecker must exist before
    /// ApplyModeState runs, because the INSERT branch calls ApplyReadOnly, which queries it.
    /// documentNumber is cleared afterwards, and the INSERT caption passes an empty string anyway.
    /// </summary>
    public DocumentEditForm2(string branch)
    {
        InitializeComponent();
        branchCode = branch;
        closeMode = ValueConverter.EditMode.INSERT;
        dataAccess = new QueryRunner(ConfigValues.Session);
        pricingService = new PriceCalculator3(ConfigValues.Session);
        documentReader = new CacheEntryStore(branchCode);
        catalogService = new AppDataService(ConfigValues.Session);
        lookupService = new ItemLookup2(ConfigValues.Session);
		configReader = new JournalWriter3();
		sessionState = new ReportService();
		accessChecker = new PermissionChecker();
        ApplyModeState();
        documentNumber = string.Empty;
    }
    
    /// <summary>
    /// Opens the form on an existing document. The mode is ADDITIONAL, so HandleLoad reads the
    /// record for the given number. documentNumber is assigned before ApplyModeState, so the
    /// caption it sets shows the number.
    /// </summary>
    public DocumentEditForm2(string number, string branch)
    {
        InitializeComponent();
        branchCode = branch;
        closeMode = ValueConverter.EditMode.ADDITIONAL;
        dataAccess = new QueryRunner(ConfigValues.Session);
        pricingService = new PriceCalculator3(ConfigValues.Session);
        documentReader = new CacheEntryStore(branchCode);
        catalogService = new AppDataService(ConfigValues.Session);
        lookupService = new ItemLookup2(ConfigValues.Session);
		configReader = new JournalWriter3();
		sessionState = new ReportService();
		accessChecker = new PermissionChecker();
        documentNumber = number;
        ApplyModeState();
    }
    
    /// <summary>
    /// Reloads the form in place. The flags are set before HandleLoad, so ResetFields skips
    /// SaveHistory, and the current closeMode then decides between default text and reloading the
    /// record. The new modifier hides Control.Refresh, so a call made through a Control reference
    /// still reaches the base method.
    /// </summary>
    public new void Refresh()
    {
        isFirstRun = false;
        isReloadPending = true;
        isBulkMode = true;
        skipSave = true;
		HandleLoad(null, null);
    }
    
    /// <summary>
    /// Forces ADDITIONAL mode and marks a reload pending. It then returns SaveEntry's result,
    /// called with false, and passes its message out.
    /// </summary>
    public int RefreshWithResult(out string message)
    {
        message = string.Empty;
        closeMode = ValueConverter.EditMode.ADDITIONAL;
        isReloadPending = true;
        return SaveEntry(false, out message);
    }
    
    /// <summary>
    /// ResetFields runs first, so the tables and combos exist before the mode branch. A mode other
    /// than INSERT or ADDITIONAL loads nothing. The rest is layout: the controls hidden below are
    /// hidden in every mode.
    /// </summary>
    private void HandleLoad(object sender, EventArgs e)
    {
        ResetFields();
        if (closeMode == ValueConverter.EditMode.INSERT)
        {
            SetDefaultText();
        }
        else if (closeMode == ValueConverter.EditMode.ADDITIONAL)
        {
            // Unlocks the editors, subject to the permission checks in ApplyReadOnly, before the
            // numbered record is loaded.
            ApplyReadOnly(false);
            LoadRecord(documentNumber);
        }
        // Without foreign currency these four controls are hidden. Otherwise their visibility is
        // left as it was.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            categoryEdit.Visible = false;
            amountEdit.Visible = false;
            discountRateLabel.Visible = false;
            taxRateLabel.Visible = false;
        }
        commentEdit.BackColor = this.BackColor;
        commentEdit.BorderStyle = BorderStyles.NoBorder;
        warningLabel.Visible = false;
        exportButton.Visible = false;
        amountEdit2.Visible = false;
        confirmButton.Visible = false;
        dueDateLabel.Visible = false;
        dueDateEdit.Visible = false;
        daysSpin.Visible = false;
        // Each moved control takes the Top of a control hidden just above, so no empty band
        // remains where the hidden control was.
        referenceLabel.Top = warningLabel.Top;
        feeEdit.Top = amountEdit2.Top;
        applyButton.Top = confirmButton.Top;
        ValueConverter.ApplyButtonLook(topPanel);
        ValueConverter.ApplyButtonLook(deleteItemButton);
        ValueConverter.ApplyButtonLook(saveButton);
        ValueConverter.ApplyButtonLook(primaryButton);
        ValueConverter.ApplyButtonLook(editItemButton);
        ValueConverter.ApplyButtonLook(cancelButton);
        ValueConverter.ApplyButtonLook(postButton);
        ValueConverter.ApplyEditorLook(itemsGridView);
        ValueConverter.ApplyStyle(codeColumn);
        ValueConverter.ApplyStyle(descriptionColumn);
        ValueConverter.ApplyStyle(unitColumn);
        ValueConverter.ApplyStyle(amountColumn);
        ValueConverter.ApplyStyle(quantityColumn);
        ValueConverter.ApplyStyle(priceColumn);
        ValueConverter.ApplyStyle(pageColumn);
        ValueConverter.ApplyStyle(reasonColumn);
        ValueConverter.ApplyStyle(sortColumn);
        ValueConverter.ApplyStyle(discountColumn);
        ValueConverter.ApplyStyle(taxColumn);
        ValueConverter.ApplyStyle(anchorColumn);
        ValueConverter.ApplyStyle(commentColumn);
        ValueConverter.ApplyStyle(statusColumn);
        ValueConverter.ApplyStyle(updatedColumn);
    }

    /// <summary>
    /// Replaces the line table with a new, empty one of 26 columns. Columns added without a type
    /// hold strings. Ten columns are decimal and one is DateTime, and the four columns that
    /// RecalculateTotals sums are among the decimal ones (same keys). The grid is rebound to the
    /// new table by ResetFields.
    /// </summary>
    private void BuildItemsTable()
    {
		itemsTable = null;
		itemsTable = new DataTable(StringTable.ains(1114638785));
		itemsTable.Columns.Add(StringTable.ains(1114679833));
		itemsTable.Columns.Add(StringTable.ains(1114638846));
		itemsTable.Columns.Add(StringTable.ains(1114769599));
		itemsTable.Columns.Add(StringTable.ains(1114682231));
		itemsTable.Columns.Add(StringTable.ains(1114698683));
		itemsTable.Columns.Add(StringTable.ains(1114663675));
		itemsTable.Columns.Add(StringTable.ains(1114645252));
		itemsTable.Columns.Add(StringTable.ains(1115372148),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1115372131),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1114698715),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1114663655));
		itemsTable.Columns.Add(StringTable.ains(1114663786),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1114760780),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1114637804),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1114760759),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1115372050));
		itemsTable.Columns.Add(StringTable.ains(1115372032));
		itemsTable.Columns.Add(StringTable.ains(1114663320));
		itemsTable.Columns.Add(StringTable.ains(1114676363));
		itemsTable.Columns.Add(StringTable.ains(1115415788));
		itemsTable.Columns.Add(StringTable.ains(1114833634),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1115372093),typeof(decimal));
		itemsTable.Columns.Add(StringTable.ains(1114887458),typeof(DateTime));
		itemsTable.Columns.Add(StringTable.ains(1114771203));
		itemsTable.Columns.Add(StringTable.ains(1114887174));
		itemsTable.Columns.Add(StringTable.ains(1115372079),typeof(decimal));
		itemCount = 0;
    }

    /// <summary>
    /// Replaces the detail table with a new one of six columns, one of them decimal. Four of its
    /// keys match columns of the line table.
    /// </summary>
    private void BuildDetailsTable()
    {
		detailTable = null;
		detailTable = new DataTable(StringTable.ains(1114796805));
		detailTable.Columns.Add(StringTable.ains(1114679833));
		detailTable.Columns.Add(StringTable.ains(1115393228));
		detailTable.Columns.Add(StringTable.ains(1114638846));
		detailTable.Columns.Add(StringTable.ains(1114663675));
		detailTable.Columns.Add(StringTable.ains(1115342924));
		detailTable.Columns.Add(StringTable.ains(1114663786),typeof(decimal));
    }
    
    /// <summary>
    /// Sets the enabled buttons, the primary button's image and text, and the caption for
    /// closeMode. INSERT and DELETE use caption style 1 with no number. ADDITIONAL and UPDATE use
    /// style 2 with documentNumber, so the number must be set before this runs. An unlisted mode
    /// changes nothing.
    /// </summary>
    private void ApplyModeState()
    {
        switch (closeMode)
        {
            case ValueConverter.EditMode.INSERT:
                {
					deleteItemButton.Enabled = false;
					editItemButton.Enabled = false;
					primaryButton.Enabled = true;
					saveButton.Enabled = true;
					actionButton.Enabled = false;
					postButton.Enabled = false;
					primaryButton.Image = iResLib.Properties.Resources.refresh_16;
					ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115372254), StringTable.ains(1114777200), string.Empty);
					primaryButton.Text = StringTable.ains(1114684971);
					// New documents open with the editors unlocked, subject to permissions.
					ApplyReadOnly(false);
					break;
				}
            case ValueConverter.EditMode.ADDITIONAL:
                {
					// Neither this branch nor UPDATE sets actionButton, so it keeps the state left
					// by an earlier mode.
					deleteItemButton.Enabled = true;
					editItemButton.Enabled = true;
					primaryButton.Enabled = true;
					saveButton.Enabled = true;
					postButton.Enabled = true;
					primaryButton.Image = iResLib.Properties.Resources.delete;
					ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115372226), StringTable.ains(1114777200), documentNumber);
					primaryButton.Text = StringTable.ains(1114676945);
					break;
				}
            case ValueConverter.EditMode.UPDATE:
                {
					deleteItemButton.Enabled = true;
					editItemButton.Enabled = true;
					primaryButton.Enabled = true;
					// UPDATE differs from ADDITIONAL only by disabling saveButton.
					// ReturnToEditMode re-enables it.
					saveButton.Enabled = false;
					postButton.Enabled = true;
					primaryButton.Image = iResLib.Properties.Resources.delete;
					ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115372226), StringTable.ains(1114777200), documentNumber);
					primaryButton.Text = StringTable.ains(1114676945);
					break;
				}
            // ResetFields runs before ApplyReadOnly(true), so its date branch still sees
            // dateEdit's earlier ReadOnly state when it picks the clock.
            case ValueConverter.EditMode.DELETE:
                {
					deleteItemButton.Enabled = true;
					editItemButton.Enabled = false;
					primaryButton.Enabled = false;
					saveButton.Enabled = false;
					actionButton.Enabled = false;
					postButton.Enabled = false;
					primaryButton.Image = iResLib.Properties.Resources.refresh_16;
					ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115372254), StringTable.ains(1114777200), string.Empty);
					ResetFields();
					primaryButton.Text = StringTable.ains(1114684971);
					ApplyReadOnly(true);
					ValueConverter.ShowStatus(UiHelper.LocalizedText18);
					break;
				}
        }
    }
    
    /// <summary>
    /// Returns the form to an empty entry state. It saves history unless skipSave is set, re-reads
    /// two codes, clears the header editors, refills the combos and the look-up, rebuilds both
    /// tables, rebinds the grid, and applies formats and column visibility from AppSettings.
    /// </summary>
    private void ResetFields()
    {
        if (!skipSave)
        {
            catalogService.SaveHistory(documentNumber, dataKey, false, string.Empty, string.Empty);
        }
        // A new JournalWriter3 is created on each reset. sourceCode is read under one of two keys,
        // depending on whether AppSettings.aooo is zero.
        configReader = new JournalWriter3();
        referenceCode = configReader.FindIisValue(StringTable.ains(1114687868));
        if (AppSettings.aooo == 0)
        {
            sourceCode = configReader.FindIisValue(StringTable.ains(1114687855));
        }
        else
        {
            sourceCode = configReader.FindIisValue(StringTable.ains(1114680833));
        }
        codeEdit.Text = string.Empty;
        descriptionEdit.EditValue = AppSettings.OfficeCode;
        // An editable date starts at the local clock. A read-only date takes pricingService's
        // database time instead.
        if (!dateEdit.Properties.ReadOnly)
        {
			dateEdit.EditValue = System.DateTime.Now;
        }
        else
        {
            dateEdit.EditValue = pricingService.GetDatabaseTime();
        }
        referenceEdit.EditValue = string.Empty;
        customerLookUp.EditValue = string.Empty;
        categoryEdit.Text = string.Empty;
        amountEdit.EditValue = 0m;
        amountEdit3.EditValue = 0m;
        interestEdit.EditValue = 0m;
        amountEdit2.EditValue = 0m;
        discountEdit.EditValue = 0m;
        noteEdit.Text = string.Empty;
        // The grid is unbound here and bound to the rebuilt itemsTable further down, so it does
        // not keep showing the old table while BuildItemsTable replaces it.
        itemsGrid.DataSource = null;
        statusEdit.EditValue = PermissionChecker.ChildSettings;
        baseAmountEdit.EditValue = 0m;
        imageEdit.Image = null;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        catalogService.FillCodeCombo(categoryEdit);
        catalogService.SetupLookUpFiltered(customerLookUp, StringTable.ains(1114698946));
        // FillByMode receives the current closeMode and reports through comboHasItems whether it
        // added entries.
        catalogService.FillByMode(paymentCombo, closeMode, out comboHasItems);
        catalogService.FillStatusCombo(actionComboEdit);
        currentLabel = string.Empty;
        balanceAmount = 0m;
        BuildItemsTable();
        BuildDetailsTable();
        commentEdit.Text = string.Empty;
        entrySequence = 0;
        baseAmount = 0m;
        pendingState = StringTable.ains(1114669486);
        // Taken after FillByMode, so it records the combo's text as just filled.
        discountTypeText = paymentCombo.Text;
        footerPanel.Visible = AppSettings.ShowEntryPanel;
        daysSpin.Value = AppSettings.DefaultDayCount;
        feeEdit.EditValue = 0m;
        ValueConverter.FormatAmount(interestEdit, true);
        ValueConverter.FormatAmount(feeEdit, true);
        ValueConverter.FormatRate(amountEdit);
        ValueConverter.FormatAmount(baseAmountEdit, true);
        ValueConverter.FormatAmount(amountEdit2, true);
        ValueConverter.FormatAmount(discountEdit, true);
        ValueConverter.FormatAmountComponent(amountEdit3);
        ValueConverter.ApplyEditorLook(priceRepository);
        ValueConverter.FormatAmountComponent(descriptionRepository);
        ValueConverter.ApplyEditorLook(codeRepository);
        ValueConverter.FormatAmount(unitRepository);
        ValueConverter.FormatRate(amountRepository);
        ValueConverter.FormatQuantity(amountColumn);
        ValueConverter.FormatQuantity(quantityColumn);
        ValueConverter.FormatAmount(discountColumn);
        ValueConverter.FormatAmountComponent(taxColumn);
        ValueConverter.FormatAmount(anchorColumn);
        ValueConverter.FormatRate(commentColumn);
        // INSERT gives the date the editor look. Every other mode gives it the button look.
        if (closeMode == ValueConverter.EditMode.INSERT)
        {
            ValueConverter.ApplyEditorLook(dateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(dateEdit);
        }
        itemsGrid.DataSource = itemsTable;
        descriptionColumn.OptionsColumn.AllowEdit = true;
        dueDateText = AppSettings.aohx.ToString();
        // The key chosen here later decides, in RecalculateTotals, whether amountEdit2 is added to
        // the grand total.
        if (AppSettings.aold.Equals(StringTable.ains(1114669486)))
        {
            dueDateText = StringTable.ains(1114675993);
        }
        else
        {
            dueDateText = StringTable.ains(1114679524);
        }
        isSummaryShown = false;
        // Optional grid columns follow AppSettings. statusColumn and updatedColumn share one
        // setting.
        commentColumn.Visible = AppSettings.ShowEntryExtraColumn;
        sortColumn.Visible = AppSettings.ShowEntryColumn1;
        pageColumn.Visible = AppSettings.ShowEntryColumn2;
        reasonColumn.Visible = AppSettings.ShowEntryColumn3;
        statusColumn.Visible = AppSettings.ShowEntryColumnPair;
        updatedColumn.Visible = AppSettings.ShowEntryColumnPair;
		// Runs last, after the action combo has been refilled by FillStatusCombo.
		UpdateActionLayout(null, null);
	}
    
    /// <summary>
    /// Locks or unlocks the header editors and the entry buttons. Two permission checks on one key
    /// can force codeEdit and dateEdit read-only whatever readOnly says. referenceEdit and
    /// amountEdit3 are read-only in both cases.
    /// </summary>
    private void ApplyReadOnly(bool readOnly)
    {
        if (accessChecker.HasAccess(StringTable.ains(1115372279), PermissionChecker.AccessLevel.KHINH_RO, true))
        {
            codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            codeEdit.Properties.ReadOnly = readOnly;
        }
        if (accessChecker.HasAccess(StringTable.ains(1115372279), PermissionChecker.AccessLevel.DU_RO, true))
        {
            dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            dateEdit.Properties.ReadOnly = readOnly;
        }
        referenceEdit.Properties.ReadOnly = true;
        customerLookUp.Properties.ReadOnly = readOnly;
        // Unlocking re-enables the look-up if it was disabled. Locking leaves Enabled as it was
        // and only sets ReadOnly.
        if (!readOnly && !customerLookUp.Enabled)
        {
            customerLookUp.Enabled = !readOnly;
        }
        categoryEdit.Properties.ReadOnly = readOnly;
        amountEdit.Properties.ReadOnly = readOnly;
        paymentCombo.Properties.ReadOnly = readOnly;
        baseAmountEdit.Properties.ReadOnly = readOnly;
        feeEdit.Properties.ReadOnly = readOnly;
        amountEdit2.Properties.ReadOnly = readOnly;
        noteEdit.Properties.ReadOnly = readOnly;
        amountEdit3.Properties.ReadOnly = true;
        dueDateEdit.Properties.ReadOnly = readOnly;
        daysSpin.Properties.ReadOnly = readOnly;
        categoryEdit2.Properties.ReadOnly = readOnly;
        actionComboEdit.Properties.ReadOnly = readOnly;
        itemsGrid.Enabled = !readOnly;
        deleteButton.Enabled = !readOnly;
        copyButton.Enabled = !readOnly;
        addItemButton.Enabled = !readOnly;
        exportButton.Enabled = !readOnly;
        // When this check returns true, the three buttons stay disabled even when unlocking.
        // Otherwise they follow readOnly.
        if (accessChecker.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.KHONG_CO, false))
        {
            confirmButton.Enabled = false;
            auxiliaryButton.Enabled = false;
            applyButton.Enabled = false;
        }
        else
        {
            confirmButton.Enabled = !readOnly;
            auxiliaryButton.Enabled = !readOnly;
            applyButton.Enabled = !readOnly;
        }
    }
    
    /// <summary>
    /// For each of five grid columns, a matching AppSettings flag keeps focus allowed, and without
    /// the flag the column follows allowFocus. For example, with AlwaysFocusEntryColumn2 true and
    /// allowFocus false, priceColumn stays focusable while the other four lose focus unless their
    /// own flags are set.
    /// </summary>
    private void ApplyColumnFocus(bool allowFocus)
    {
        if (AppSettings.AlwaysFocusEntryColumn1)
        {
            quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            quantityColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn2)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn3)
        {
            discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn4)
        {
            taxColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            taxColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn5)
        {
            commentColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            commentColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }
    
    /// <summary>
    /// Moves UPDATE back to ADDITIONAL and reapplies the mode, which re-enables saveButton. Other
    /// modes are left alone. Because RecalculateTotals calls this at its end, any recalculation in
    /// UPDATE mode enables saving again.
    /// </summary>
    private void ReturnToEditMode()
    {
        if (closeMode == ValueConverter.EditMode.UPDATE)
        {
            closeMode = ValueConverter.EditMode.ADDITIONAL;
            ApplyModeState();
        }
    }
    
    /// <summary>
    /// Calls RefreshList on each open form whose Name equals the key. The cast assumes such a form
    /// is a LookupForm3 and throws InvalidCastException otherwise. No form is closed here.
    /// </summary>
    private void CloseMatchingForms()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.ains(1115372262)))
            {
                LookupForm3 lookupForm = (LookupForm3)form;
                lookupForm.RefreshList();
            }
        }
    }
    
    /// <summary>
    /// Takes the number text from documentReader and keeps documentNumber equal to what codeEdit
    /// shows.
    /// </summary>
    private void LoadTextFromService()
    {
        codeEdit.Text = documentReader.ReadValue();
        documentNumber = codeEdit.Text;
    }
    
    /// <summary>
    /// Used by HandleLoad in INSERT mode. It shows a fixed key's text as the number and mirrors it
    /// into documentNumber.
    /// </summary>
    private void SetDefaultText()
    {
        codeEdit.Text = StringTable.ains(1114699045);
        documentNumber = codeEdit.Text;
    }

    /// <summary>
    /// Recomputes the footer totals from the grid rows. The subtotal is the sum of one amount
    /// column, rounded to TotalRoundingDecimals places. netSum and grossSum sum two other columns. The surcharge
    /// (interestEdit) depends on the action combo's text. The grand total goes into feeEdit. With
    /// no data source, the method returns right after zeroing the accumulators, so the displayed
    /// fields keep their old values.
    /// </summary>
    private void RecalculateTotals()
    {
        decimal total;
        decimal subtotal;
        decimal extraAmount;
        decimal interest;
        decimal interestBase;
        decimal initialInterest;
        decimal grandTotal;
        decimal rowInterestTotal;
        int rowCount;
        // The cast assumes the grid is bound to a DataTable, as ResetFields leaves it. A null
        // source returns early.
        DataTable dataTable = (DataTable)itemsGrid.DataSource;
        subtotal = 0m;
        total = 0m;
        extraAmount = 0m;
        initialInterest = 0m;
        grandTotal = 0m;
        interest = 0m;
        netSum = 0m;
        grossSum = 0m;
        rowInterestTotal = 0m;
        if (dataTable == null)
        {
            return;
        }
        rowCount = 0;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            // The four keys read here are decimal columns of the table that BuildItemsTable
            // creates.
            subtotal += ValueConverter.ToDecimal(dataRow[StringTable.ains(1114637804)]);
            netSum += ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]);
            grossSum += ValueConverter.ToDecimal(dataRow[StringTable.ains(1115372148)]);
            // Each row's surcharge is rounded to MoneyRoundingDecimals places before it is added, so the total is a
            // sum of rounded values. For example, 0.005 + 0.005 rounded to 2 places gives 0.00 +
            // 0.00 = 0.00, not 0.01. Math.Round here uses banker's rounding by default.
            rowInterestTotal += System.Math.Round(ValueConverter.ToDecimal(dataRow[StringTable.ains(1114833634)]), AppSettings.MoneyRoundingDecimals);
            rowCount++;
        }
        // Only the subtotal uses TotalRoundingDecimals. The surcharge and the grand total use
        // MoneyRoundingDecimals.
        subtotal = System.Math.Round(subtotal, AppSettings.TotalRoundingDecimals);
        // initialInterest is zero, so the surcharge shows zero unless a branch below replaces it.
        interestEdit.EditValue = System.Math.Round(initialInterest, AppSettings.MoneyRoundingDecimals);
        baseAmountEdit.EditValue = subtotal;
        discountEdit.EditValue = netSum;
        // Convert.ToDecimal turns a null editor value into 0, so an empty editor adds nothing.
        extraAmount = Convert.ToDecimal(amountEdit2.EditValue);
        total = subtotal;
        // For the first action text, the surcharge is the rounded sum of the per-row values and
        // the percentage is cleared. In this branch total is not increased by the surcharge.
        if (actionComboEdit.Text.Equals(StringTable.ains(1115022791)))
        {
            amountEdit3.EditValue = 0m;
            interestEdit.EditValue = System.Math.Round(rowInterestTotal, AppSettings.MoneyRoundingDecimals);
        }
        else if (actionComboEdit.Text.Equals(StringTable.ains(1114841010)))
        {
            // For this label, the percentage is applied to a fixed fraction of the total rather
            // than to the whole total. Each step is rounded to MoneyRoundingDecimals places.
            if (currentLabel == StringTable.ains(1114922723))
            {
                interestBase = System.Math.Round(new decimal(1319807659, -1191755218, 496925995, false, 28) * total, AppSettings.MoneyRoundingDecimals);
                // amountEdit3 holds a percentage, and this applies it to the rounded base.
                interest = System.Math.Round(Convert.ToDecimal(amountEdit3.EditValue) / 100 * interestBase, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                // With 10 in amountEdit3 and a total of 200.00, interest = 10 / 100 * 200.00 =
                // 20.00.
                interest = System.Math.Round(Convert.ToDecimal(amountEdit3.EditValue) / 100 * total, AppSettings.MoneyRoundingDecimals);
            }
            interestEdit.EditValue = interest;
            // The rounded surcharge is read back from the editor and added, giving 200.00 + 20.00
            // = 220.00 in that example.
            total = total + Convert.ToDecimal(interestEdit.EditValue);
        }
        else
        {
            // Any other action text clears the percentage and the surcharge. Adding zero leaves
            // total unchanged.
            amountEdit3.EditValue = 0m;
            interestEdit.EditValue = 0m;
            total = total + Convert.ToDecimal(interestEdit.EditValue);
        }
        // With the second key in dueDateText, amountEdit2 is added: 220.00 + 5.00 = 225.00.
        if (dueDateText.Equals(StringTable.ains(1114679524)))
        {
            grandTotal = total + extraAmount;
        }
        else
        {
            grandTotal = total;
        }
        // paymentCombo's editability is set from whether FillByMode filled it and from how many
        // rows the grid holds.
        AppDataService.SetEditableByCount(paymentCombo, comboHasItems, rowCount);
        // The grand total rounds midpoints away from zero, unlike the per-row rounding above. To
        // two places, 2.345 gives 2.35 here, where banker's rounding would give 2.34.
        feeEdit.EditValue = System.Math.Round(grandTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        ReturnToEditMode();
    }
}
