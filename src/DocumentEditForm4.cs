/*
 * Drives a DevExpress editing form for a document made of line items: a grid bound to a DataTable,
 * header editors, and summary editors filled from the rows. A constructor fixes documentType, the
 * mode (AddNew or Edit) and, for Edit, documentNo, then ApplyMode sets buttons, title and
 * read-only state, partly from permission checks. On Load, ResetForm clears the editors and
 * rebinds fresh tables, after which either a placeholder number is shown or LoadDocument fetches
 * the stored document. CalculateTotals sums the grid rows into the summary editors, adds a charge
 * chosen by channelEdit, and moves a View-mode form into Edit mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm4 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;
    /// <summary>
    /// Created by the field initializer, which runs before either constructor body, so
    /// ConfigValues.Session must already be set when the form is constructed.
    /// </summary>
    private QueryRunner dataGateway = new QueryRunner(ConfigValues.Session);
    private AppDataService appData;
    private JournalWriter3 journalWriter;
    private CacheEntryStore cacheStore;
    private PriceCalculator3 priceCalculator;
    private ItemLookup2 itemLookup;
    /// <summary>
    /// Rebuilt by InitOrderTable on every ResetForm and bound to grid; CalculateTotals reads the
    /// grid's DataSource rather than this field, so both must refer to the same table.
    /// </summary>
    private DataTable orderTable;
    /// <summary>
    /// Rebuilt by InitModifierTable on each ResetForm; it is never bound to the grid.
    /// </summary>
    private DataTable modifierTable;

    /// <summary>
    /// Set back to 0 whenever InitOrderTable builds a new order table.
    /// </summary>
    private int menuLevel;

    private string listKey1 = StringTable.ains(1114743169);
    private string listKey2 = StringTable.ains(1114746485);
    private string listKey3 = StringTable.ains(1114679925);
    /// <summary>
    /// Set by a constructor; it chooses which permission key SetReadOnly checks and which entry the
    /// CacheEntryStore is opened for.
    /// </summary>
    private string documentType = String.Empty;
    private string documentNo = String.Empty;
    private string statusText = String.Empty;
    private string taxOption = String.Empty;
    private string extraOption = String.Empty;

    private LineItem currentItem = new LineItem();

    private bool applyTax;
    /// <summary>
    /// Running sums rebuilt by CalculateTotals and zeroed by ResetForm; CalculateTotals shows
    /// totalAmount in discountEdit and totalTax in balanceEdit.
    /// </summary>
    private decimal totalAmount;
    private decimal totalTax;
    /// <summary>
    /// Selects the branch in ApplyMode and the date editor look in ResetForm; it is set by the
    /// constructors and by SwitchToEditMode.
    /// </summary>
    private ValueConverter.EditMode mode;
    private string optionCode = StringTable.ains(1114669486);

    private PermissionChecker permissions;
    private decimal discountRate = 0m;
    private string extraText = String.Empty;
    private bool hasChanges;
    /// <summary>
    /// When it equals the key checked in the delivery branch of CalculateTotals, the charge is
    /// taken on a reduced base; ResetForm empties it.
    /// </summary>
    private string discountMode = String.Empty;

    private decimal pendingAmount;

    public string approvalCode = String.Empty;

    private IContainer components;
    private PanelControl topPanel;
    private Panel footerPanel;
    private SimpleButton actionButton;
    private SimpleButton cancelButton;
    private SimpleButton printButton;
    private GridControl grid;
    private GridView gridView;
    private GridView summaryView;
    private GridView taxView;
    private DateEdit documentDateEdit;
    private TextEdit codeEdit;
    private ComboBoxEdit documentTypeCombo;
    private TextEdit customerCodeEdit;
    private TextEdit descriptionEdit;
    private TextEdit amountEdit;
    private TextEdit taxAmountEdit;
    private TextEdit grossTotalEdit;
    private LabelControl totalLabel;
    private LabelControl quantityLabel;
    private LabelControl valueLabel;
    private GridColumn codeColumn;
    private GridColumn descriptionColumn;
    private GridColumn unitColumn;
    private GridColumn unitPriceColumn;
    private GridColumn dueColumn;
    private GridColumn discountColumn;
    private GridColumn taxColumn;
    private GridColumn totalColumn;
    private SimpleButton importButton;
    private SimpleButton deleteButton;
    private SimpleButton editButton;
    private MemoEdit notesEdit;
    private SimpleButton addButton;
    private GridColumn lotColumn;
    private GridColumn expiryColumn;
    private Timer refreshTimer;
    private PictureEdit imageEdit;
    private TextEdit discountEdit2;
    private RepositoryItemTextEdit amountRepository;
    private RepositoryItemTextEdit unitRepository;
    private RepositoryItemTextEdit descriptionRepository;
    private RepositoryItemTextEdit codeRepository;
    private TextEdit referenceEdit;
    private GridColumn remarksColumn;
    private LookUpEdit customerLookup;
    private GridColumn supplierColumn;
    private Panel leftPanel;
    private Panel mainPanel;
    private Panel rightPanel;
    private Panel summaryPanel;
    private LabelControl netTotalLabel;
    private Panel linePanel;
    private LabelControl notesLabel;
    private LabelControl warehouseCaption;
    private LabelControl customerCaption;
    private LabelControl warehouseLabel;
    private LabelControl customerLabel;
    private LabelControl statusLabel;
    private LabelControl dueDateLabel;
    private LabelControl dateLabel;
    private GridColumn batchColumn;
    private TextEdit netTotalEdit;
    private LabelControl typeLabel;
    private DateEdit dueDateEdit;
    private LabelControl numberLabel;
    private ComboBoxEdit categoryEdit;
    private RepositoryItemTextEdit priceRepository;
    private LabelControl discountTypeLabel;
    private ComboBoxEdit ownerEdit;
    private RepositoryItemComboBox itemRepository;
    private GridColumn vatColumn;
    private RepositoryItemTextEdit quantityRepository;
    private TextEdit discountEdit;
    private LabelControl grossTotalLabel;
    private SimpleButton printPreviewButton;
    private LabelControl taxLabel;
    private LabelControl discountLabel;
    private TextEdit balanceEdit;
    private MemoEdit memoEdit;
    private SimpleButton searchButton;
    private GridColumn quantityColumn;
    private GridColumn priceColumn;
    private ComboBoxEdit channelEdit;
    private LabelControl imageLabel;
    private GridColumn grossColumn;
    private GridColumn lineNumberColumn;
    private GridColumn commentColumn;
    private GridColumn dateColumn;
    private RepositoryItemDateEdit dateRepository;
    private GridColumn rowStatusColumn;
    private GridColumn costColumn;
    private GridColumn weightColumn;
    private GridColumn lastColumn;

    /// <summary>
    /// Opens the form for a new document of type ata. ApplyMode runs here, before the form is
    /// shown, so its SetReadOnly call has already fixed documentDateEdit's read-only flag by the
    /// time OnFormLoad calls ResetForm. documentNo is emptied only after ApplyMode, which in AddNew
    /// mode passes an empty string to the title rather than documentNo.
    /// </summary>
    public DocumentEditForm4(string ata)
    {
        InitializeComponent();
        documentType = ata;
        mode = ValueConverter.EditMode.AddNew;
        queryRunner = new QueryRunner(ConfigValues.Session);
        permissions = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        cacheStore = new CacheEntryStore(documentType);
        appData = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        ApplyMode(); // load data
        documentNo = String.Empty;
    }

    /// <summary>
    /// Opens an existing document: the first argument is its number and the second its type.
    /// documentNo is assigned before ApplyMode because the Edit title is built from it; moving that
    /// assignment below ApplyMode would show an empty number in the title.
    /// </summary>
    public DocumentEditForm4(string ata, string atb)
    {
        InitializeComponent();
        documentType = atb;
        mode = ValueConverter.EditMode.Edit;
        queryRunner = new QueryRunner(ConfigValues.Session);
        permissions = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        cacheStore = new CacheEntryStore(documentType);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        documentNo = ata;
        ApplyMode(); // load data
    }

    /// <summary>
    /// Runs when the form loads. Data is reset and loaded first; the styling calls that follow only
    /// change how buttons, the grid view and columns look.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        // ResetForm clears codeEdit and rebuilds the grid tables, so it must run before the number
        // is assigned or the document is loaded, or it would wipe them.
        ResetForm();

        // A mode other than AddNew or Edit loads nothing here; the constructors set only those
        // two.
        if (this.mode == ValueConverter.EditMode.AddNew)
        {
            AssignDefaultNumber();
        }
        else if (this.mode == ValueConverter.EditMode.Edit)
        {
            LoadDocument(documentNo);
        }

        // With foreign currency off, these four controls are hidden, but ResetForm has still
        // filled documentTypeCombo and zeroed discountEdit2, so their values stay in place though
        // unseen.
        if (AppSettings.ForeignCurrencyEnabled == false)
        {
            this.documentTypeCombo.Visible = false;
            this.discountEdit2.Visible = false;
            this.customerLabel.Visible = false;
            this.warehouseLabel.Visible = false;
        }

        // IMPORTANT: defince border style from code
        // leave it here
        this.memoEdit.BackColor = this.BackColor;
        this.memoEdit.BorderStyle = BorderStyles.NoBorder;

        ValueConverter.ApplyButtonLook(this.topPanel);
        ValueConverter.ApplyButtonLook(this.editButton);
        ValueConverter.ApplyButtonLook(this.printButton);
        ValueConverter.ApplyButtonLook(this.actionButton);
        ValueConverter.ApplyButtonLook(this.deleteButton);
        ValueConverter.ApplyButtonLook(this.cancelButton);

        ValueConverter.ApplyEditorLook(this.gridView);

        ValueConverter.ApplyStyle(this.codeColumn);
        ValueConverter.ApplyStyle(this.descriptionColumn);
        ValueConverter.ApplyStyle(this.unitColumn);
        ValueConverter.ApplyStyle(this.unitPriceColumn);
        ValueConverter.ApplyStyle(this.vatColumn);
        ValueConverter.ApplyStyle(this.dueColumn);
        ValueConverter.ApplyStyle(this.quantityColumn);
        ValueConverter.ApplyStyle(this.lineNumberColumn);
        ValueConverter.ApplyStyle(this.priceColumn);
        ValueConverter.ApplyStyle(this.discountColumn);
        ValueConverter.ApplyStyle(this.taxColumn);

        ValueConverter.ApplyStyle(this.totalColumn);

        ValueConverter.ApplyStyle(this.batchColumn);
        ValueConverter.ApplyStyle(this.dateColumn);

        ValueConverter.ApplyStyle(this.rowStatusColumn);
    }

    /// <summary>
    /// Builds the line-item table bound to grid: 24 columns, ten typed decimal and one DateTime,
    /// the rest untyped and so stored as strings. CalculateTotals reads rows by these same keys, so
    /// renaming a key here without changing it there makes the row indexer throw ArgumentException.
    /// </summary>
    private void InitOrderTable()
    {
        // A new table is made on every reset, so rows never carry over; ResetForm has already
        // unbound the grid when this runs.
        orderTable = null;
        orderTable = new DataTable(StringTable.ains(1114638785));
        orderTable.Columns.Add(StringTable.ains(1114679833));
        orderTable.Columns.Add(StringTable.ains(1114638846));
        orderTable.Columns.Add(StringTable.ains(1114769599));
        orderTable.Columns.Add(StringTable.ains(1114698683));
        orderTable.Columns.Add(StringTable.ains(1114663675));
        orderTable.Columns.Add(StringTable.ains(1114645252));
        orderTable.Columns.Add(StringTable.ains(1115466156), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1115469404), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114663655));
        orderTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1115372050));
        orderTable.Columns.Add(StringTable.ains(1114663320));
        orderTable.Columns.Add(StringTable.ains(1114676363));

        orderTable.Columns.Add(StringTable.ains(1115415788));
        orderTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));

        orderTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
        orderTable.Columns.Add(StringTable.ains(1114771203));
        // Untyped text column that CalculateTotals passes per row, through ValueConverter.ToText,
        // to CalculateRateAmount.
        orderTable.Columns.Add(StringTable.ains(1114887174));
        orderTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));

        menuLevel = 0;
    }

    /// <summary>
    /// Builds a four-column table whose columns are all strings; its first three keys are the same
    /// strings as three order-table columns.
    /// </summary>
    private void InitModifierTable()
    {
        modifierTable = null;
        modifierTable = new DataTable(StringTable.ains(1114796805));
        modifierTable.Columns.Add(StringTable.ains(1114679833));
        modifierTable.Columns.Add(StringTable.ains(1114638846));
        modifierTable.Columns.Add(StringTable.ains(1114663675));
        modifierTable.Columns.Add(StringTable.ains(1115342924));
    }

    /// <summary>
    /// Maps mode onto button states, the title and the read-only state. Edit and View differ only
    /// in printButton, which View disables; Browse alone clears the form and locks it. A mode value
    /// outside these four cases changes nothing.
    /// </summary>
    private void ApplyMode()
    {
        switch (mode)
        {
            case ValueConverter.EditMode.AddNew:
                this.editButton.Enabled = false;
                this.deleteButton.Enabled = false;

                this.actionButton.Enabled = true;
                this.printButton.Enabled = true;
                this.printPreviewButton.Enabled = true;
                this.actionButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115469391), StringTable.ains(1115019038), string.Empty);
                this.actionButton.Text = StringTable.ains(1114684971); //Refresh
                // Passing false does not unlock everything: SetReadOnly still forces some editors
                // read-only from permissions or in every case.
                SetReadOnly(false); //mode=false, read only = false
                break;
            case ValueConverter.EditMode.Edit:
                this.editButton.Enabled = true;
                this.deleteButton.Enabled = true;

                this.actionButton.Enabled = true;
                this.printButton.Enabled = true;
                this.printPreviewButton.Enabled = true;
                this.actionButton.Image = iResLib.Properties.Resources.delete;
                // Title variant 2 carries documentNo, so in Edit mode documentNo must be set
                // before this runs.
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115469416), StringTable.ains(1115019038), documentNo);
                this.actionButton.Text = StringTable.ains(1114676945); //Delete
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.View:
                this.editButton.Enabled = true;
                this.deleteButton.Enabled = true;

                this.actionButton.Enabled = true;
                this.printButton.Enabled = false;
                this.printPreviewButton.Enabled = true;
                this.actionButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115469416), StringTable.ains(1115019038), documentNo);
                this.actionButton.Text = StringTable.ains(1114676945); //Delete
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Browse:
                this.editButton.Enabled = true;
                this.deleteButton.Enabled = false;

                this.actionButton.Enabled = false;
                this.printButton.Enabled = false;
                this.printPreviewButton.Enabled = false;
                this.actionButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115469391), StringTable.ains(1115019038), string.Empty);

                // ResetForm runs before SetReadOnly(true). ResetForm chooses the documentDateEdit value from
                // documentDateEdit's current read-only flag, so it sees the state the previous mode left.
                ResetForm();

                this.actionButton.Text = StringTable.ains(1114684971); //Refresh
                SetReadOnly(true); //mode=true, read only = true

                // Only the Browse branch writes a status message; ResetForm, called just above,
                // cleared it first.
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    // serve as a datasource initiator
    private void ResetForm()
    {
        // Puts every header editor, summary editor and the grid back to a blank document and
        // rebuilds both tables. It is called from OnFormLoad and from ApplyMode in Browse, so it
        // holds no data of the current document; in OnFormLoad, AssignDefaultNumber or
        // LoadDocument runs after it.
        totalAmount = 0;
        totalTax = 0;

        UiHelper.FillFixedPair(categoryEdit);
        categoryEdit.EditValue = StringTable.ains(1114777200); // dine in

        this.printPreviewButton.Visible = false;

        this.codeEdit.Text = string.Empty;
        this.referenceEdit.EditValue = AppSettings.OfficeCode; // current store endday

        // An editable date gets the local clock; a read-only date, which the user cannot correct,
        // takes the database time from priceCalculator instead.
        if (this.documentDateEdit.Properties.ReadOnly == false)
        {
            this.documentDateEdit.EditValue = DateTime.Now;
        }
        else
        {
            this.documentDateEdit.EditValue = priceCalculator.GetDatabaseTime();
        }

        this.dueDateEdit.EditValue = DateTime.Today;

        this.customerLookup.EditValue = String.Empty;
        this.documentTypeCombo.Text = String.Empty;

        // Both options are read again on every reset rather than kept from construction.
        this.taxOption = journalWriter.FindIisValue(StringTable.ains(1114690132));
        this.extraOption = journalWriter.FindIisValue(StringTable.ains(1114690164));

        this.discountEdit2.EditValue = 0m;
        this.amountEdit.EditValue = 0m;
        this.taxAmountEdit.EditValue = 0m;
        discountRate = 0;
        optionCode = StringTable.ains(1114669486);
        this.notesEdit.Text = String.Empty;

        // Unbinding before InitOrderTable replaces orderTable keeps the grid off the discarded
        // table while editors are refilled; it is rebound further down.
        this.grid.DataSource = null;

        this.descriptionEdit.EditValue = PermissionChecker.ChildSettings;
        this.imageEdit.Image = null;

        ValueConverter.ShowStatus(UiHelper.EmptyText);

        appData.FillCodeCombo(this.documentTypeCombo);
        appData.SetupLookUpFiltered(this.customerLookup, StringTable.ains(1114698946));
        appData.FillByRole(this.ownerEdit, true);
        appData.FillStatusCombo(this.channelEdit);

        discountMode = string.Empty;
        this.pendingAmount = 0;

        this.memoEdit.Text = string.Empty;
        InitOrderTable();
        InitModifierTable(); //modifier

        this.netTotalEdit.EditValue = 0m;
        this.discountEdit.EditValue = 0m;
        this.grossTotalEdit.EditValue = 0m;
        this.balanceEdit.EditValue = 0m;

        summaryPanel.Visible = AppSettings.ShowEntryPanel;
        // Read only after FillByRole has filled ownerEdit, so it holds the combo's text after
        // filling.
        statusText = this.ownerEdit.Text;

        ValueConverter.FormatAmount(netTotalEdit, true);
        ValueConverter.FormatRate(discountEdit2);
        ValueConverter.FormatAmountComponent(amountEdit);
        ValueConverter.FormatAmount(taxAmountEdit, true);
        ValueConverter.FormatAmount(grossTotalEdit, true);
        ValueConverter.FormatAmount(discountEdit, true);
        ValueConverter.FormatAmount(balanceEdit, true);

        ValueConverter.ApplyEditorLook(codeRepository);
        ValueConverter.FormatAmountComponent(unitRepository);
        ValueConverter.ApplyEditorLook(amountRepository);

        ValueConverter.FormatAmount(descriptionRepository);
        ValueConverter.FormatRate(priceRepository);
        ValueConverter.ApplyEditorLook(quantityRepository);
        ValueConverter.FormatQuantity(unitPriceColumn);
        ValueConverter.FormatAmount(discountColumn);
        ValueConverter.FormatAmountComponent(taxColumn);
        ValueConverter.FormatAmount(totalColumn);
        ValueConverter.FormatRate(batchColumn);

        ValueConverter.FormatQuantity(vatColumn);

        // Only AddNew gives the date the editor look; every other mode, including Browse when
        // ResetForm runs from ApplyMode, gets the button look.
        if (mode == ValueConverter.EditMode.AddNew)
        {
            ValueConverter.ApplyEditorLook(documentDateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(documentDateEdit);
        }

        // Rebound after both tables exist, so CalculateTotals, which reads grid.DataSource, now
        // sees the new empty table and sums to zero.
        this.grid.DataSource = this.orderTable;
        this.descriptionColumn.OptionsColumn.AllowEdit = true;

        hasChanges = false;

        // Column visibility is taken from settings on each reset; dateColumn and rowStatusColumn
        // share one setting, so they are always shown or hidden together.
        batchColumn.Visible = AppSettings.ShowEntryExtraColumn;
        priceColumn.Visible = AppSettings.ShowEntryColumn1;
        quantityColumn.Visible = AppSettings.ShowEntryColumn2;

        lineNumberColumn.Visible = AppSettings.ShowEntryColumn3;

        dateColumn.Visible = AppSettings.ShowEntryColumnPair;
        rowStatusColumn.Visible = AppSettings.ShowEntryColumnPair;

        // Called with null sender and arguments, so that handler must not dereference them.
        UpdateEditorVisibility(null, null);
    }

    /// <summary>
    /// Applies readOnly to the header editors and enables the grid and entry buttons only when
    /// readOnly is false. codeEdit and documentDateEdit are also locked when the permission call
    /// returns true, and amountEdit and categoryEdit are read-only in every case, so passing false
    /// never unlocks them.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        bool denied = false;

        // Sales code
        if ((documentType.Equals(DocumentTypes.DocumentEdit4A)) || (documentType.Equals(DocumentTypes.DocumentEdit4B)))
        {
            // Example: for type 4A, if this call returns true codeEdit becomes read-only even when
            // readOnly is false; if it returns false, codeEdit follows readOnly.
            denied = permissions.HasAccess(StringTable.ains(1114981772), PermissionChecker.AccessLevel.eSalesClk, true);
        }
        else
        {
            denied = permissions.HasAccess(StringTable.ains(1115469330), PermissionChecker.AccessLevel.eSalesClk, true);
        }

        if (denied)
        {
            this.codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.codeEdit.Properties.ReadOnly = readOnly;
        }

        // Override date
        // Sales code
        if ((documentType.Equals(DocumentTypes.DocumentEdit4A)) || (documentType.Equals(DocumentTypes.DocumentEdit4B)))
        {
            denied = permissions.HasAccess(StringTable.ains(1114981772), PermissionChecker.AccessLevel.eDteOveride, true);
        }
        else
        {
            denied = permissions.HasAccess(StringTable.ains(1115469330), PermissionChecker.AccessLevel.eDteOveride, true);
        }

        // The read-only flag set here is what ResetForm later reads to choose between the local
        // clock and database time.
        if (denied)
        {
            this.documentDateEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.documentDateEdit.Properties.ReadOnly = readOnly;
        }

        this.customerLookup.Properties.ReadOnly = readOnly;
        this.documentTypeCombo.Properties.ReadOnly = readOnly;
        this.discountEdit2.Properties.ReadOnly = readOnly;
        this.ownerEdit.Properties.ReadOnly = readOnly;
        this.grossTotalEdit.Properties.ReadOnly = readOnly;
        this.amountEdit.Properties.ReadOnly = true;
        this.taxAmountEdit.Properties.ReadOnly = readOnly;
        this.netTotalEdit.Properties.ReadOnly = readOnly;
        this.notesEdit.Properties.ReadOnly = readOnly;
        this.categoryEdit.Properties.ReadOnly = true;
        this.dueDateEdit.Properties.ReadOnly = readOnly;
        this.channelEdit.Properties.ReadOnly = readOnly;

        // With readOnly true, as in Browse, the whole grid is disabled, so no row can be edited.
        grid.Enabled = (!readOnly);
        addButton.Enabled = (!readOnly);
        importButton.Enabled = (!readOnly);
        searchButton.Enabled = (!readOnly);
    }

    /// <summary>
    /// Toggles focus on six grid columns. vatColumn always follows allowFocus; each of the other
    /// five stays focusable when its AlwaysFocusEntryColumn setting is true. Example: with
    /// AlwaysFocusEntryColumn3 true and allowFocus false, discountColumn keeps focus while the
    /// other four columns lose it.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        this.vatColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusEntryColumn1)
            this.unitPriceColumn.OptionsColumn.AllowFocus = true;
        else
            this.unitPriceColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusEntryColumn2)
            this.dueColumn.OptionsColumn.AllowFocus = true;
        else
            this.dueColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusEntryColumn3)
            this.discountColumn.OptionsColumn.AllowFocus = true;
        else
            this.discountColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusEntryColumn4)
            this.taxColumn.OptionsColumn.AllowFocus = true;
        else
            this.taxColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusEntryColumn5)
            this.batchColumn.OptionsColumn.AllowFocus = true;
        else
            this.batchColumn.OptionsColumn.AllowFocus = allowFocus;
    }

    /// <summary>
    /// Moves only View to Edit; AddNew, Edit and Browse are left as they are. ApplyMode for Edit
    /// does not call ResetForm, so grid rows and header values survive the switch and only buttons,
    /// title and read-only state change.
    /// </summary>
    private void SwitchToEditMode()
    {
        if (mode == ValueConverter.EditMode.View)
        {
            mode = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }

    /// <summary>
    /// Asks every open form whose Name matches the key to reload its list. The cast is unchecked,
    /// so a matching form that does not implement IRefreshable throws InvalidCastException.
    /// </summary>
    private void RefreshOpenForms()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form frm = Application.OpenForms[i];
            if (frm.Name.Equals(StringTable.ains(1115469318)))
            {
                ((IRefreshable)frm).ReloadList();
            }

        }
    }

    /// <summary>
    /// documentNo always mirrors the number shown in codeEdit.
    /// </summary>
    private void AssignNewNumber()
    {
        // Takes the next number from the store opened for documentType and copies the shown text
        // back into documentNo, so both hold the same value.
        this.codeEdit.Text = cacheStore.ReadValue();
        documentNo = this.codeEdit.Text;
    }

    /// <summary>
    /// Shows a fixed placeholder number instead of reading the store; OnFormLoad uses it for
    /// AddNew.
    /// </summary>
    private void AssignDefaultNumber()
    {
        this.codeEdit.Text = StringTable.ains(1114699045);
        documentNo = this.codeEdit.Text;
    }

    /// <summary>
    /// Recomputes the summary editors from every row of the grid's current table. Sums of three
    /// decimal columns go to grossTotalEdit, discountEdit and balanceEdit; the channel then decides
    /// the charge in taxAmountEdit and whether it is added, and netTotalEdit gets the final total.
    /// With no DataSource it returns before touching anything, leaving totalAmount and totalTax at
    /// their previous values.
    /// </summary>
    private void CalculateTotals()
    {
        DataTable table = (DataTable)this.grid.DataSource;

        decimal netTotal = 0;
        decimal baseAmount = 0;
        decimal grandTotal = 0;
        decimal serviceTotal;
        serviceTotal = 0;
        decimal lineService;
        lineService = 0;
        decimal net;
        net = 0;
        decimal gross;
        decimal serviceCharge;

        if (table == null)
        {
            return;
        }

        this.totalAmount = 0;
        this.totalTax = 0;

        // Each row also yields a line charge from CalculateRateAmount using its net, gross and
        // text columns; the summed charges are used only in the takeaway branch.
        foreach (DataRow row in table.Rows)
        {
            netTotal += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            this.totalAmount += ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
            this.totalTax += ValueConverter.ToDecimal(row[StringTable.ains(1115466156)]);

            gross = ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]); //gross
            net = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]); // net
            lineService = priceCalculator.CalculateRateAmount(net, gross, ValueConverter.ToText(row[StringTable.ains(1114887174)])); // svc.

            serviceTotal += lineService;
        }

        // Net is rounded to TotalRoundingDecimals digits, while service amounts and the subtotal use MoneyRoundingDecimals digits.
        netTotal = Math.Round(netTotal, AppSettings.TotalRoundingDecimals);
        this.grossTotalEdit.EditValue = netTotal;
        this.discountEdit.EditValue = this.totalAmount;
        this.balanceEdit.EditValue = this.totalTax;

        // The delivery percentage is taken on this rounded sum, the same figure shown in
        // grossTotalEdit.
        baseAmount = netTotal;

        // A channel text matching neither key falls to the dine-in branch and gets no charge.
        if (this.channelEdit.Text.Equals(StringTable.ains(1115022791))) // takeaway
        {
            this.amountEdit.EditValue = 0m;
            this.taxAmountEdit.EditValue = Math.Round(serviceTotal, AppSettings.MoneyRoundingDecimals); // svc.

            // The summed line charges are shown but, unlike delivery, not added to grandTotal.
            // Example: base 50.00 with line charges of 4.00 shows 4.00 in taxAmountEdit and a
            // total of 50.00.
            grandTotal = baseAmount;
        }
        else if (this.channelEdit.Text.Equals(StringTable.ains(1114841010))) // delivery
        {
            // amountEdit is read as a percentage here and is not zeroed, unlike in the other two
            // branches; Convert.ToDecimal turns a null EditValue into 0, which gives no charge.
            if (discountMode == StringTable.ains(1114922723))
            {
                // Example with MoneyRoundingDecimals 2, base 120.00 and amountEdit 10: the reduced
                // base is 110.00 and the charge 11.00, against 12.00 on the plain path; both
                // rounding steps use the default half-to-even rule.
                decimal chargeBase = Math.Round(0.9166666666666666666666666667m * baseAmount, AppSettings.MoneyRoundingDecimals);
                serviceCharge = Math.Round((Convert.ToDecimal(this.amountEdit.EditValue) / 100) * chargeBase, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                serviceCharge = Math.Round((Convert.ToDecimal(this.amountEdit.EditValue) / 100) * baseAmount, AppSettings.MoneyRoundingDecimals);
            }

            this.taxAmountEdit.EditValue = serviceCharge; // svc.

            // The charge is read back from taxAmountEdit rather than from serviceCharge; both hold
            // the same decimal here, so the example above totals 131.00 or 132.00.
            grandTotal = baseAmount + Convert.ToDecimal(this.taxAmountEdit.EditValue);
        }
        else // default dine in
        {
            // Dine in zeroes both charge editors, so the total equals the base amount.
            this.amountEdit.EditValue = 0m;
            this.taxAmountEdit.EditValue = 0m;

            grandTotal = baseAmount + Convert.ToDecimal(this.taxAmountEdit.EditValue);
        }

        // Only this final rounding goes away from zero: 2.345 at two digits becomes 2.35, where
        // the default used above would give 2.34.
        this.netTotalEdit.EditValue = Math.Round(grandTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);

        // Every recalculation leaves a View-mode form in Edit mode, which through ApplyMode
        // re-enables printButton and rebuilds the title.
        SwitchToEditMode(); // edit data mode
    }

    private string accountCode;
    private string attachmentName;
    private string barcode;
    private string costCode;
    private decimal defaultPrice;
    /// <summary>
    /// The local of the same name in CalculateTotals hides this field, so that method never writes
    /// it.
    /// </summary>
    private decimal grandTotal;
    private bool isGridReady;
    private bool isLoaded;
    private string lastSearch;
    private int maxSequence;
    private string originalOwner;
}
