/*
 * A data-entry dialog for one document, with a line-item grid and a block of amount and total
 * fields, that works in Add, Browse, Edit or Find mode. A constructor picks the mode and assigns
 * recordKey. HandleFormLoad then calls ResetForm to restore defaults and rebuild and rebind the
 * in-memory tables. After that it either assigns a new document number or loads the record for
 * recordKey, and it shows or hides controls by user rights and settings. ApplyEditMode and
 * SetReadOnlyState share editMode, recordKey and the access checker, and set which buttons, fields
 * and grid columns a user can touch. dialogMode records whether the dialog was opened through
 * ShowForEditing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Localization;
using iResLib.SpellChecking;
using iResLib.HelperProcess;
using iResLib.LanguageProcess;
using iResLib.MasterDetailProcess;
using DevExpress.XtraEditors.Repository;

public sealed partial class EntryEditForm2 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner database;
    private AppDataService accountRepository;
    private JournalWriter3 importer;
    private CacheEntryStore itemNavigator;
    private PriceCalculator3 priceCalculator;
    private System.Data.DataTable rowTable;
    private System.Data.DataTable summaryTable;
    private ItemLookup2 detailLoader;
    /// <summary>
    /// ResetForm passes this value to SaveHistory as the form code.
    /// </summary>
    private string entryCode = "HSN695_TD_thutien";
    private string defaultCode = "AQ_DMKHTIEN";
    private string resourceKey = "AQ_THU";
    private string entryType = string.Empty;
    /// <summary>
    /// Holds the current document number. The constructors, UseNewDocumentNumber and
    /// LoadDocumentNumber set it, and ApplyEditMode (for the title) and ResetForm (for SaveHistory)
    /// read it.
    /// </summary>
    private string recordKey = string.Empty;
    private string categoryText = string.Empty;
    private string captionOne = string.Empty;
    private string batchNumber = string.Empty;
    private string lastSavedValue = string.Empty;
    private bool hasPendingChanges;
    /// <summary>
    /// Copied from the TDF332 right in SetReadOnlyState, the same right that sets AllowEdit on
    /// amountColumn2.
    /// </summary>
    private bool allowAmountEdit = true;
    private bool isInitialized;
    /// <summary>
    /// Decides which branch ApplyEditMode and HandleFormLoad take, and which date format ResetForm
    /// applies to documentDateEdit.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private PermissionChecker accessChecker;
    private decimal defaultRate = 0;
    /// <summary>
    /// ResetForm sets this back to "KC" on every reset.
    /// </summary>
    private string calcMethod = "KC";
    private string extraCode = string.Empty;
    private bool pendingRefresh = false;
    private string customerCode = string.Empty;
    private string savedUnit = string.Empty;
    private System.Data.DataTable sourceTable;
    /// <summary>
    /// Both constructors set 1 and ShowForEditing sets 2. Only 2 makes an Add-mode load call
    /// RestoreSavedSelection.
    /// </summary>
    private int dialogMode = 0;
    /// <summary>
    /// Set from the TDF333 right each time SetReadOnlyState runs.
    /// </summary>
    private bool canEditAmounts = false;
    private string captionThree = string.Empty;
    private string captionFour = string.Empty;
    /// <summary>
    /// ResetForm recomputes this to "0" or "1" from the calculation-method setting.
    /// </summary>
    private string chargeType = "0";
    /// <summary>
    /// While false, every ResetForm call first writes a history entry through SaveHistory.
    /// </summary>
    private bool skipAutoSave;
    private string calcBasis = string.Empty;
    private LineItem lineItem = new LineItem();
    /// <summary>
    /// Running totals; ResetForm sets both this and taxTotal back to zero.
    /// </summary>
    private decimal subtotal = 0;
    private decimal taxTotal = 0;
    /// <summary>
    /// Set back to 0 whenever BuildItemTable creates a new item table.
    /// </summary>
    private int itemRowIndex = 0;
    private decimal amount = 0;
    public string LastMessage = string.Empty;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl topPanel;
    private System.Windows.Forms.Panel mainPanel;
    private DevExpress.XtraEditors.SimpleButton btnConfirm;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.SimpleButton btnEdit;
    private DevExpress.XtraGrid.GridControl itemGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Views.Grid.GridView detailView;
    private DevExpress.XtraGrid.Views.Grid.GridView summaryView;
    private DevExpress.XtraEditors.DateEdit documentDateEdit;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.ComboBoxEdit categoryCombo;
    private DevExpress.XtraEditors.TextEdit auxTextEdit;
    private DevExpress.XtraEditors.TextEdit typeEdit;
    private DevExpress.XtraEditors.TextEdit amountEdit;
    private DevExpress.XtraEditors.TextEdit baseAmountInput;
    private DevExpress.XtraEditors.TextEdit discountAmount;
    private DevExpress.XtraEditors.TextEdit deductionInput;
    private DevExpress.XtraEditors.TextEdit grossTotalEdit;
    private DevExpress.XtraEditors.LabelControl documentNumberLabel;
    private DevExpress.XtraEditors.LabelControl netTotalLabel;
    private DevExpress.XtraEditors.LabelControl taxLabel;
    private DevExpress.XtraEditors.LabelControl grossTotalLabel;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    private DevExpress.XtraGrid.Columns.GridColumn lotColumn;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
    private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
    private DevExpress.XtraGrid.Columns.GridColumn anchorColumn;
    private DevExpress.XtraEditors.SimpleButton addButton;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.MemoEdit descriptionEdit;
    private DevExpress.XtraEditors.SimpleButton printButton;
    private DevExpress.XtraGrid.Columns.GridColumn noteColumn;
    private DevExpress.XtraGrid.Columns.GridColumn sequenceColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private DevExpress.XtraEditors.PictureEdit pictureEdit;
    private DevExpress.XtraEditors.TextEdit amountEdit2;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit codeRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nameRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit unitRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceRepository;
    private DevExpress.XtraEditors.TextEdit descriptionEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn currencyColumn;
    private DevExpress.XtraEditors.LookUpEdit customerLookUp;
    private DevExpress.XtraGrid.Columns.GridColumn customerColumn;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.Panel rightPanel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Panel summaryPanel;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private System.Windows.Forms.Panel centerPanel;
    private DevExpress.XtraEditors.LabelControl subtotalLabel;
    private DevExpress.XtraEditors.LabelControl discountLabel;
    private DevExpress.XtraEditors.LabelControl balanceLabel;
    private DevExpress.XtraEditors.LabelControl taxAmountLabel;
    private DevExpress.XtraEditors.LabelControl paidLabel;
    private DevExpress.XtraEditors.LabelControl changeLabel;
    private DevExpress.XtraEditors.LabelControl noteLabel;
    private DevExpress.XtraEditors.LabelControl referenceLabel;
    private DevExpress.XtraGrid.Columns.GridColumn extraColumn;
    private DevExpress.XtraEditors.TextEdit batchEdit;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.DateEdit dueDateEdit;
    private DevExpress.XtraEditors.LabelControl dueDateLabel;
    private DevExpress.XtraEditors.ComboBoxEdit categoryEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lotRepository;
    private DevExpress.XtraEditors.LabelControl categoryLabel;
    private DevExpress.XtraEditors.ComboBoxEdit subCategoryEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox statusRepository;
    private DevExpress.XtraGrid.Columns.GridColumn amountColumn2;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit remarkRepository;
    private DevExpress.XtraEditors.TextEdit commissionTotalEdit;
    private DevExpress.XtraEditors.LabelControl discountRateLabel;
    private DevExpress.XtraEditors.SimpleButton reloadButton;
    private DevExpress.XtraEditors.LabelControl subtotalCaption;
    private DevExpress.XtraEditors.LabelControl taxCaption;
    private DevExpress.XtraEditors.TextEdit bonusTotalEdit;
    private DevExpress.XtraEditors.TextEdit paidAmountEdit;
    private DevExpress.XtraEditors.LabelControl taxRateLabel;
    private DevExpress.XtraEditors.TextEdit balanceDueEdit;
    private DevExpress.XtraEditors.LabelControl balanceCaption;
    private DevExpress.XtraEditors.SimpleButton applyButton;
    private DevExpress.XtraEditors.MemoEdit memoEdit;
    private DevExpress.XtraEditors.SimpleButton btnFind;
    private DevExpress.XtraGrid.Columns.GridColumn rateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn taxColumn;
    private DevExpress.XtraEditors.ComboBoxEdit modeCombo;
    private DevExpress.XtraEditors.LabelControl paymentLabel;
    private DevExpress.XtraGrid.Columns.GridColumn remainColumn;
    private DevExpress.XtraEditors.LabelControl remainLabel;
    private DevExpress.XtraGrid.Columns.GridColumn weightColumn;
    private DevExpress.XtraEditors.LabelControl weightLabel;
    private DevExpress.XtraEditors.TextEdit lengthEdit;
    private DevExpress.XtraGrid.Columns.GridColumn memoColumn;
    private DevExpress.XtraGrid.Columns.GridColumn expiryColumn;
    private DevExpress.XtraGrid.Columns.GridColumn grossColumn;
    private DevExpress.XtraGrid.Columns.GridColumn netColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit expiryRepository;
    private DevExpress.XtraEditors.SimpleButton btnExpandRemarks;
    private DevExpress.XtraEditors.SimpleButton exportButton;
    private DevExpress.XtraEditors.TextEdit batchEdit2;
    private DevExpress.XtraEditors.LabelControl batchLabel;
    private DevExpress.XtraGrid.Columns.GridColumn batchColumn;
    private DevExpress.XtraGrid.Columns.GridColumn locationColumn;

    public EntryEditForm2(string type)
    {
        // InitializeComponent must run first, because ApplyEditMode and SetReadOnlyState write to
        // designer-created controls.
        InitializeComponent();
        entryType = type;
        // editMode is set before ApplyEditMode, because that method switches on it to choose the
        // Add layout.
        editMode = ValueConverter.EditMode.Add;
        database = new QueryRunner(ConfigValues.Session);
        // accessChecker has to exist before ApplyEditMode. The Add branch calls SetReadOnlyState,
        // which queries it for rights.
        accessChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        detailLoader = new ItemLookup2(ConfigValues.Session);
        itemNavigator = new CacheEntryStore(entryType);
        accountRepository = new AppDataService(ConfigValues.Session);
        importer = new JournalWriter3();
        // In Add mode the title is styled with string.Empty rather than recordKey, so clearing
        // recordKey after this call does not change the title.
        ApplyEditMode();
        recordKey = string.Empty;
        // The default opening mode; ShowForEditing raises it to 2 before showing the dialog.
        dialogMode = 1;
    }

    /// <summary>
    /// This constructor opens an existing entry in Browse mode. ApplyEditMode runs after recordKey
    /// is assigned, so the title it sets shows the entry's number.
    /// </summary>
    public EntryEditForm2(string key, string type)
    {
        InitializeComponent();
        entryType = type;
        editMode = ValueConverter.EditMode.Browse;
        database = new QueryRunner(ConfigValues.Session);
        accessChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        itemNavigator = new CacheEntryStore(entryType);
        accountRepository = new AppDataService(ConfigValues.Session);
        detailLoader = new ItemLookup2(ConfigValues.Session);
        importer = new JournalWriter3();
        // The title styling in ApplyEditMode reads recordKey, so it is assigned first.
        recordKey = key;
        ApplyEditMode();
        // The Browse branch of ApplyEditMode does not call SetReadOnlyState; field states are set
        // later in HandleFormLoad.
        dialogMode = 1;
    }

    /// <summary>
    /// Stores the code and pushes it into the customer lookup. HandleFormLoad's ResetForm clears
    /// customerLookUp, so a value set before the form loads is kept after loading only in
    /// customerCode.
    /// </summary>
    public void SetCustomerCode(string value)
    {
        customerCode = value;
        customerLookUp.EditValue = customerCode;
    }
    /// <summary>
    /// Keeps the value in savedUnit and shows it in subCategoryEdit. ResetForm refills that combo
    /// through FillByRole when the form loads.
    /// </summary>
    public void SetSubCategoryCode(string value)
    {
        savedUnit = value;
        subCategoryEdit.EditValue = savedUnit;
    }
    /// <summary>
    /// Keeps a reference to the caller's table; no copy is made.
    /// </summary>
    public void SetSourceTable(System.Data.DataTable value)
    {
        sourceTable = value;
    }
    /// <summary>
    /// dialogMode is set before the modal ShowDialog call because HandleFormLoad runs inside it and
    /// checks the value. This call blocks until the dialog closes.
    /// </summary>
    public void ShowForEditing()
    {
        dialogMode = 2;
        ShowDialog();
    }

    private void HandleFormLoad(object sender, EventArgs e)
    {
        // Every field is reset to its defaults first, so the mode-specific steps below start from
        // a known state whichever constructor was used.
        ResetForm();            
        if (editMode == ValueConverter.EditMode.Add)
        {
            // A new entry gets its number now, after ResetForm has cleared codeEdit.
            UseNewDocumentNumber();
            if (dialogMode == 2)
            {
                // Runs only when the dialog was opened through ShowForEditing, which sets
                // dialogMode to 2.
                RestoreSavedSelection();
            }
        }
        else if (editMode == ValueConverter.EditMode.Browse)
        {
            SetReadOnlyState(false);
            // Loads the record whose key the two-argument constructor stored in recordKey.
            LoadRecord(recordKey);
        }
        // When the payment-fields setting is off, four controls are hidden whatever mode the form
        // is in.
        if (!AppSettings.ShowPaymentFields)
        {
            categoryCombo.Visible = false;
            amountEdit2.Visible = false;
            paidLabel.Visible = false;
            taxAmountLabel.Visible = false;
        }
        // The memo takes the form's background colour so it looks like part of the form rather
        // than an input box.
        memoEdit.BackColor = BackColor;
        memoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
        
        ValueConverter.ApplyStyle(topPanel);
        ValueConverter.ApplyStyle(btnDelete);
        ValueConverter.ApplyStyle(btnEdit);
        ValueConverter.ApplyStyle(btnConfirm);
        ValueConverter.ApplyStyle(reportButton);
        ValueConverter.ApplyStyle(closeButton);            
        ValueConverter.ApplyFormat(gridView);
        
        ValueConverter.ApplyColumnStyle(codeColumn);
        ValueConverter.ApplyColumnStyle(codeColumn2);
        ValueConverter.ApplyColumnStyle(unitColumn);
        ValueConverter.ApplyColumnStyle(lotColumn);
        
        ValueConverter.ApplyColumnStyle(amountColumn2);
        ValueConverter.ApplyColumnStyle(priceColumn);
        ValueConverter.ApplyColumnStyle(rateColumn);
        ValueConverter.ApplyColumnStyle(weightColumn);
        ValueConverter.ApplyColumnStyle(taxColumn);
        ValueConverter.ApplyColumnStyle(quantityColumn);
        ValueConverter.ApplyColumnStyle(amountColumn);
        ValueConverter.ApplyColumnStyle(anchorColumn);
        
        ValueConverter.ApplyColumnStyle(extraColumn);
        ValueConverter.ApplyColumnStyle(grossColumn);
        ValueConverter.ApplyColumnStyle(netColumn);
        // The HSH006 right (third argument false) decides whether the whole block of quantity,
        // amount, total, batch and export controls is shown. Both branches set the same controls,
        // only to opposite values.
        if (accessChecker.HasRight("HSH006", PermissionChecker.AccessLevel.Admin, false))
        {
            quantityColumn.Visible = true;
            amountColumn.Visible = true;
            anchorColumn.Visible = true;
            grossTotalCaption.Visible = true;
            grossTotalEdit.Visible = true;
            documentNumberLabel.Visible = true;
            batchEdit.Visible = true;
            taxRateLabel.Visible = true;
            paidAmountEdit.Visible = true;
            applyButton.Visible = true;
            netTotalLabel.Visible = true;
            amountEdit.Visible = true;
            discountAmount.Visible = true;
            weightLabel.Visible = true;
            deductionInput.Visible = true;
            baseAmountInput.Visible = true;
            taxLabel.Visible = true;
            remainLabel.Visible = true;
            lengthEdit.Visible = true;
            balanceCaption.Visible = true;
            balanceDueEdit.Visible = true;
            paymentLabel.Visible = true;
            modeCombo.Visible = true;
            btnFind.Visible = true;
            batchLabel.Visible = true;
            exportButton.Visible = true;
            batchEdit2.Visible = true;
            
        }
        else
        {
            // Before the block is hidden, the controls that stay visible move into the hidden
            // controls' places. For example, if grossTotalEdit.Left is 200,
            // commissionTotalEdit.Left becomes 203, and the two captions take the hidden captions'
            // Left values.
            commissionTotalEdit.Left = grossTotalEdit.Left + 3;
            bonusTotalEdit.Left = batchEdit.Left + 3;
            taxCaption.Left = grossTotalCaption.Left;
            subtotalCaption.Left = documentNumberLabel.Left;
            quantityColumn.Visible = false;
            amountColumn.Visible = false;
            anchorColumn.Visible = false;
            grossTotalCaption.Visible = false;
            grossTotalEdit.Visible = false;
            documentNumberLabel.Visible = false;
            batchEdit.Visible = false;
            taxRateLabel.Visible = false;
            paidAmountEdit.Visible = false;
            applyButton.Visible = false;
            netTotalLabel.Visible = false;
            amountEdit.Visible = false;
            discountAmount.Visible = false;
            weightLabel.Visible = false;
            deductionInput.Visible = false;
            baseAmountInput.Visible = false;
            taxLabel.Visible = false;
            remainLabel.Visible = false;
            lengthEdit.Visible = false;
            balanceCaption.Visible = false;
            balanceDueEdit.Visible = false;
            paymentLabel.Visible = false;
            modeCombo.Visible = false;
            btnFind.Visible = false;
            batchLabel.Visible = false;
            exportButton.Visible = false;
            batchEdit2.Visible = false;
        }
    }
    /// <summary>
    /// Creates a new, empty item table with a fixed set of columns. Columns added with a type hold
    /// decimals or a DateTime, and the rest hold strings. Any earlier table and its rows are
    /// dropped, so the grid only shows the new table after ResetForm binds it again.
    /// </summary>
    private void BuildItemTable()
    {
        rowTable = null;
        rowTable = new System.Data.DataTable("AD_tdbanle");
        rowTable.Columns.Add("MA_HANG");
        rowTable.Columns.Add("TEN_HANG");
        rowTable.Columns.Add("LOAI_HANG");
        rowTable.Columns.Add("MA_HO");
        rowTable.Columns.Add("MA_PTVC");
        rowTable.Columns.Add("COT_06");
        rowTable.Columns.Add("SO_LUONG_HH", typeof(decimal));
        rowTable.Columns.Add("DON_GIA_HH", typeof(decimal));
        rowTable.Columns.Add("THANH_TIEN", typeof(decimal));
        rowTable.Columns.Add("MA_BH");
        rowTable.Columns.Add("CPVC_TINH_THUE", typeof(decimal));
        rowTable.Columns.Add("TIEN_THUE_BVMT", typeof(decimal));
        rowTable.Columns.Add("TIEN_VE_SINH", typeof(decimal));
        rowTable.Columns.Add("TIEN_VAN_CHUYEN", typeof(decimal));
        rowTable.Columns.Add("MA_THUE");
        rowTable.Columns.Add("MA_CPVC");
        rowTable.Columns.Add("MA_CCDC");
        rowTable.Columns.Add("TK_CO_CPVC");
        rowTable.Columns.Add("GIA_VON", typeof(decimal));
        rowTable.Columns.Add("TIEN_VON", typeof(decimal));
        rowTable.Columns.Add("NGAY_TAO", typeof(DateTime));
        rowTable.Columns.Add("NGUOI_TAO");
        rowTable.Columns.Add("NGAY_CAP_NHAT");
        rowTable.Columns.Add("PHI_GIAO_HANG", typeof(decimal));
        // The row counter restarts with each new table, so it always counts rows of the table in
        // use.
        itemRowIndex = 0;
    }
    /// <summary>
    /// Creates the summary table again with four columns. None is given a type, so all four hold
    /// strings, including the balance column.
    /// </summary>
    private void BuildSummaryTable()
    {
        summaryTable = null;
        summaryTable = new System.Data.DataTable("AD_tdthutienDMno");
        summaryTable.Columns.Add("NGAY_CT");
        summaryTable.Columns.Add("MA_KH");
        summaryTable.Columns.Add("TEN_KH");
        summaryTable.Columns.Add("NO_DU_DAU_NT");            
    }
    /// <summary>
    /// Sets which buttons are enabled, the confirm button's image and text, and the title style for
    /// the current editMode. Browse and Edit differ only in btnEdit: Browse enables it and Edit
    /// disables it, so the user cannot enter Edit twice. Only Add and Find change field read-only
    /// states here. For any other mode nothing changes.
    /// </summary>
    private void ApplyEditMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.Add:
                btnDelete.Enabled = false;
                reportButton.Enabled = false;
                btnConfirm.Enabled = true;
                btnEdit.Enabled = true;
                reloadButton.Enabled = true;

                btnConfirm.Image = iResLib.Properties.Resources.refresh_16;
                btnConfirm.Text = "Làm &mới" ;
                // Style variant 1 with an empty key shows the unsaved-document title; variant 2
                // below passes recordKey so the title includes the document number.
                ValueConverter.ApplyStyle(this, 1, "HSB686_TD_thutien", "THU TIEN HANG ", string.Empty);
                SetReadOnlyState(false);
                break;
            case ValueConverter.EditMode.Browse:
                btnDelete.Enabled = true;
                reportButton.Enabled = true;
                btnConfirm.Enabled = true;
                btnEdit.Enabled = true;
                reloadButton.Enabled = true;

                btnConfirm.Image = iResLib.Properties.Resources.delete;
                btnConfirm.Text = "Nhập &mới";

                ValueConverter.ApplyStyle(this, 2, "HSX685_TD_thutien", "THU TIEN HANG ", recordKey);
                break;
            case ValueConverter.EditMode.Edit:
                btnDelete.Enabled = true;
                reportButton.Enabled = true;
                btnConfirm.Enabled = true;
                btnEdit.Enabled = false;
                reloadButton.Enabled = true;

                btnConfirm.Image = iResLib.Properties.Resources.delete;
                btnConfirm.Text = "Nhập &mới";

                ValueConverter.ApplyStyle(this, 2, "HSX685_TD_thutien", "THU TIEN HANG ", recordKey);
                break;
            case ValueConverter.EditMode.Find:
                btnDelete.Enabled = true;
                reportButton.Enabled = false;
                btnConfirm.Enabled = false;
                btnEdit.Enabled = false;
                reloadButton.Enabled = false;

                btnConfirm.Image = iResLib.Properties.Resources.refresh_16;
                // Find clears the form through ResetForm, which also writes history while
                // skipAutoSave is false. Only then does SetReadOnlyState(true) lock the fields, so
                // the fields end up both empty and locked.
                ResetForm();
                btnConfirm.Text = "Làm &mới";
                ValueConverter.ApplyStyle(this, 1, "HSB686_TD_thutien", "THU TIEN HANG ", string.Empty);
                SetReadOnlyState(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Restores every field, combo and total to its default, rebuilds both tables and binds the
    /// item table to the grid. It then reads column visibility and the charge type from settings.
    /// OnModeChanged runs last so that it sees the reset values.
    /// </summary>
    private void ResetForm()
    {
        // SaveHistory runs before anything is cleared. recordKey is not changed by this method, so
        // the entry is written for whatever document was current.
        if (skipAutoSave == false)
            accountRepository.SaveHistory(recordKey, entryCode, false, string.Empty, string.Empty);
        subtotal = 0;
        taxTotal = 0;
        // The combo is filled before its default "TPE" value is assigned.
        UiHelper.FillFixedPair(categoryEdit);
        categoryEdit.EditValue = "TPE";
        codeEdit.Text = string.Empty;
        descriptionEdit2.EditValue = AppSettings.DefaultCurrency;//tiền tệ    
        // An editable date gets the local clock; a read-only date gets the server time. In Add
        // mode the constructor has already run SetReadOnlyState, so the date's read-only state,
        // and with it the clock used, depends on the user's EditDate right.
        if (!documentDateEdit.Properties.ReadOnly)
            documentDateEdit.EditValue = System.DateTime.Now;
        else
            documentDateEdit.EditValue = priceCalculator.GetServerTime();
        dueDateEdit.EditValue = System.DateTime.Today;
        customerLookUp.EditValue = string.Empty;
        categoryCombo.Text = string.Empty;
        // Four configuration values are read again on every reset, so a change to those settings
        // shows up at the next reset.
        captionOne = importer.FindIisValue("AQ_LOAI_PTTT_THU");
        batchNumber = importer.FindIisValue("AQ_LOAI_PTTT_HANG");
        captionThree = importer.FindIisValue("AQ_MA_QUYET_TOAN");
        captionFour = importer.FindIisValue("AQ_MA_CTR");
        amountEdit2.EditValue = 0m;
        baseAmountInput.EditValue = 0m;
        lengthEdit.EditValue = 0m;
        deductionInput.EditValue = 0m;
        amountEdit.EditValue = 0m;
        discountAmount.EditValue = 0m;
        defaultRate = 0;
        calcMethod = "KC";
        descriptionEdit.Text = string.Empty;
        // The grid is unbound before BuildItemTable replaces rowTable, and it is bound to the new
        // table later in this method.
        itemGrid.DataSource = null;
        typeEdit.EditValue = PermissionChecker.ChildSettings;
        pictureEdit.Image = null;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // The lookups and combos are refilled on every reset, so their lists reflect current data
        // each time the form is cleared.
        accountRepository.FillCodeCombo(categoryCombo); // khoản mục thu
        accountRepository.SetupLookUpFiltered(customerLookUp, "AQ_NHKH"); // nh khách hàng có hạch toán công nợ
        accountRepository.FillByRole(subCategoryEdit, true);
        accountRepository.FillStatusCombo(modeCombo);
        memoEdit.Text = string.Empty;
        // The tables are rebuilt here, after the grid has been unbound and before it is bound
        // again.
        BuildItemTable();
        BuildSummaryTable();
        batchEdit.EditValue = 0m;
        paidAmountEdit.EditValue = 0m;
        commissionTotalEdit.EditValue = 0m;
        balanceDueEdit.EditValue = 0m;
        grossTotalEdit.EditValue = 0m;
        bonusTotalEdit.EditValue = 0m;
        batchEdit2.EditValue = 0m;
        
        summaryPanel.Visible = AppSettings.ShowSummaryPanel;
        
        ValueConverter.ApplyStyle(batchEdit, true);
        ValueConverter.ApplyPriceFormat(amountEdit2);
        ValueConverter.ApplyFormat(baseAmountInput);
        ValueConverter.ApplyFormat(lengthEdit);
        ValueConverter.ApplyStyle(deductionInput, true);
        ValueConverter.ApplyAppearance(amountEdit);
        ValueConverter.ApplyStyle(discountAmount, true);
        ValueConverter.ApplyStyle(grossTotalEdit, true);
        ValueConverter.ApplyFormat(commissionTotalEdit, true);
        ValueConverter.ApplyFormat(bonusTotalEdit, true);
        ValueConverter.ApplyStyle(balanceDueEdit, true);
        ValueConverter.ApplyStyle(paidAmountEdit, true);

        ValueConverter.ApplyFormat(priceRepository);
        ValueConverter.ApplyAppearance(nameRepository);
        ValueConverter.ApplyFormat(codeRepository);
        ValueConverter.ApplyQuantityFormat(unitRepository);
        ValueConverter.ApplyPriceFormat(lotRepository);
        ValueConverter.ApplyFormat(remarkRepository);
        ValueConverter.ApplyAmountFormat(lotColumn);
        ValueConverter.ApplyQuantityFormat(quantityColumn);
        ValueConverter.ApplyAppearance(amountColumn);
        ValueConverter.ApplyQuantityFormat(anchorColumn);
        ValueConverter.ApplyPriceFormat(extraColumn);
        ValueConverter.ApplyAmountFormat(amountColumn2);
        ValueConverter.ApplyStyle(batchEdit2, true);
        
        // Only Add mode gets the editable date-time format. Browse, Edit and Find all take the
        // other branch.
        if (editMode == ValueConverter.EditMode.Add)// edit ngày giờ
        {                
            ValueConverter.ApplyFormat(documentDateEdit);
        }
        else
            ValueConverter.ApplyStyle(documentDateEdit);

        // Binding happens after the formatting above, so the grid shows the new, empty item table
        // with its columns already formatted.
        itemGrid.DataSource = rowTable;
        codeColumn2.OptionsColumn.AllowEdit = true;
        
        categoryText = subCategoryEdit.Text;
        // The final value depends only on CalculationMethod. It is "0" when that setting equals
        // "KC" exactly (a case-sensitive comparison) and "1" for any other value.
        chargeType = AppSettings.ChargeTypeSetting.ToString();
        if (AppSettings.CalculationMethod.Equals("KC"))
            chargeType = "0";
        else
            chargeType = "1";
        pendingRefresh = false;
        extraColumn.Visible = AppSettings.ShowExtraColumn;
        taxColumn.Visible = AppSettings.ShowTaxColumn;
        rateColumn.Visible = AppSettings.ShowRateColumn;
        weightColumn.Visible = AppSettings.ShowWeightColumn;
        // The gross and net columns share one setting, so they are always both shown or both
        // hidden.
        grossColumn.Visible = AppSettings.ShowGrossNetColumns;
        netColumn.Visible = AppSettings.ShowGrossNetColumns;

        // Null arguments let the handler be reused as a plain refresh call after a reset.
        OnModeChanged(null, null);
    }
    /// <summary>
    /// isedit true locks the header fields, amount fields and grid, and false unlocks them. When
    /// HasRight returns true for the number or date right, that box is forced read-only whatever
    /// isedit is. For example, with isedit false and EditNumber true, codeEdit is read-only while
    /// the other fields stay editable.
    /// </summary>
    private void SetReadOnlyState(bool isedit)
    {
        bool isCheck = false;
        // Primary and Secondary document types are checked under SOE106; every other type is
        // checked under TDE334.
        if (entryType.Equals(DocumentTypes.Primary) || entryType.Equals(DocumentTypes.Secondary))
        {
            isCheck = accessChecker.HasRight("SOE106", PermissionChecker.AccessLevel.EditNumber, true);
        }
        else
        {
            isCheck = accessChecker.HasRight("TDE334", PermissionChecker.AccessLevel.EditNumber, true);
        }
        if (isCheck == true)
        {
            codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            codeEdit.Properties.ReadOnly = isedit;
        }
        if (entryType.Equals(DocumentTypes.Primary) || entryType.Equals(DocumentTypes.Secondary))
        {
            isCheck = accessChecker.HasRight("SOE106", PermissionChecker.AccessLevel.EditDate, true);
        }
        else
        {
            isCheck = accessChecker.HasRight("TDE334", PermissionChecker.AccessLevel.EditDate, true);
        }
        if (isCheck == true)
        {
            documentDateEdit.Properties.ReadOnly = true;
        }
        else
        {
            documentDateEdit.Properties.ReadOnly = isedit;
        }
        
        customerLookUp.Properties.ReadOnly = isedit;
        categoryCombo.Properties.ReadOnly = isedit;
        amountEdit2.Properties.ReadOnly = isedit;
        subCategoryEdit.Properties.ReadOnly = isedit;
        grossTotalEdit.Properties.ReadOnly = isedit;
        baseAmountInput.Properties.ReadOnly = isedit;
        lengthEdit.Properties.ReadOnly = isedit;
        deductionInput.Properties.ReadOnly = isedit;
        // amountEdit and categoryEdit are read-only in every mode; neither follows isedit.
        amountEdit.Properties.ReadOnly = true;
        discountAmount.Properties.ReadOnly = isedit;
        
        batchEdit.Properties.ReadOnly = isedit;            
        descriptionEdit.Properties.ReadOnly = isedit;
        categoryEdit.Properties.ReadOnly = true;
        dueDateEdit.Properties.ReadOnly = isedit;
        paidAmountEdit.Properties.ReadOnly = isedit;
        batchEdit2.Properties.ReadOnly = isedit;
        modeCombo.Properties.ReadOnly = isedit;
        // The grid and the print and add buttons are enabled exactly when the fields are editable.
        itemGrid.Enabled = !isedit;
        printButton.Enabled = !isedit;
        addButton.Enabled = !isedit;
        // The quantity column is read-only by default and becomes editable only for users with the
        // HSE103 right.
        quantityColumn.OptionsColumn.ReadOnly = true;
        isCheck = accessChecker.HasRight("HSE103", PermissionChecker.AccessLevel.Admin, false);
        if (isCheck == true)
        {
            quantityColumn.OptionsColumn.ReadOnly = false;
        }
        // A true TDN261 result disables applyButton even while the form is editable; otherwise the
        // button follows isedit.
        isCheck = accessChecker.HasRight("TDN261", PermissionChecker.AccessLevel.Admin, false);
        if (isCheck == true)
        {
            applyButton.Enabled = false;
        }
        else
            applyButton.Enabled = !isedit;

        
        isCheck = accessChecker.HasRight("TDF332", PermissionChecker.AccessLevel.Admin, false);
        // The TDF332 right sets both the amount column's editability and the allowAmountEdit flag,
        // so the two always agree.
        amountColumn2.OptionsColumn.AllowEdit = isCheck;
        allowAmountEdit = isCheck;
        canEditAmounts = accessChecker.HasRight("TDF333", PermissionChecker.AccessLevel.Admin, false);
    }
    /// <summary>
    /// amountColumn2 always follows value. Each of the other five columns can take focus when its
    /// setting is on, and follows value otherwise. For example, with value false and
    /// FocusPriceColumn on, priceColumn can still take focus but amountColumn2 cannot.
    /// </summary>
    private void SetFocusAllowed(bool value)
    {

        amountColumn2.OptionsColumn.AllowFocus = value;
        if (AppSettings.FocusLotColumn)
        {
            lotColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            lotColumn.OptionsColumn.AllowFocus = value;
        }
        if (AppSettings.FocusPriceColumn)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            priceColumn.OptionsColumn.AllowFocus = value;
        }
        if (AppSettings.FocusQuantityColumn)
        {
            quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            quantityColumn.OptionsColumn.AllowFocus = value;
        }
        if (AppSettings.FocusAmountColumn)
        {
            amountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            amountColumn.OptionsColumn.AllowFocus = value;
        }
        if (AppSettings.FocusExtraColumn)
        {
            extraColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            extraColumn.OptionsColumn.AllowFocus = value;
        }
    }

    /// <summary>
    /// Only Edit mode is moved back to Browse; any other mode is left as it is.
    /// </summary>
    private void RevertFromPending()
    {
        // xet truong hop tu Edit -> Browse
        if (editMode == ValueConverter.EditMode.Edit)
        {                
            editMode = ValueConverter.EditMode.Browse;
            // ApplyEditMode re-enables btnEdit and restores the Browse title. The Browse branch
            // does not call SetReadOnlyState, so fields keep their current read-only state.
            ApplyEditMode();
        }
    }

    /// <summary>
    /// Walks Application.OpenForms by index and calls RefreshData on each form whose Name matches
    /// one of two names. The first name equals entryCode's initial value. Any form with a matching
    /// name must be a CodeSearchDialog, or the cast throws InvalidCastException.
    /// </summary>
    private void RefreshOpenForms()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form _frm = Application.OpenForms[i];
            if (_frm.Name.Equals("HSN695_TD_thutien") || _frm.Name.Equals("HSX700_TD_thutien"))
            {
                ((CodeSearchDialog)_frm).RefreshData();
            }
        }
    }
    /// <summary>
    /// Reads a number from itemNavigator, which was built for this entryType. codeEdit and
    /// recordKey are set together so the key used elsewhere matches the number on screen.
    /// </summary>
    private void LoadDocumentNumber()
    {
        // hien thi so phieu tu dong            
        codeEdit.Text = itemNavigator.ReadValue();
        recordKey = codeEdit.Text;
    }
    /// <summary>
    /// Puts the StringTable value into codeEdit and copies it into recordKey, keeping the two in
    /// step the same way LoadDocumentNumber does.
    /// </summary>
    private void UseNewDocumentNumber()
    {
        codeEdit.Text = StringTable.ains(1114699045);
        recordKey = codeEdit.Text;
    }
}
