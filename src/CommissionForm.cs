/*
 * Drives a DevExpress entry form whose grid of line items is backed by an in-memory DataTable,
 * with header editors, charge fields and mode-dependent buttons. Each constructor fixes the form
 * mode and the target code, builds the service objects from ConfigValues.Session, and then lets
 * ApplyModeButtons set the buttons and title for that mode. On load, HandleLoad either clears
 * everything through ResetFields or loads the record named by RecordId. ResetFields saves history,
 * pulls defaults, rebuilds the three DataTables and rebinds the grid. ReloadData and ReloadAndMark
 * rerun that load with flags that stop ResetFields from saving history, and StartSearch switches
 * to Transaksi and saves.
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
using DevExpress.XtraTab;

public sealed partial class CommissionForm : DevExpress.XtraEditors.XtraForm
{
    QueryRunner ClientService;
    AppDataService Binder;
    JournalWriter3 Translator;
    CacheEntryStore ItemSource;
    CacheEntryStore ExtraSource;
    PriceCalculator3 ClockService;
    ReportService Exporter;
    ItemLookup2 Validator;
    FeeCalculator Calculator;
    /// <summary>
    /// Rebuilt from scratch by BuildEntryTable, BuildDetailTable and BuildSummaryTable each time
    /// ResetFields runs; EntryTable is the one bound to the grid.
    /// </summary>
    System.Data.DataTable EntryTable, DetailTable, SummaryTable;
    /// <summary>
    /// lineCounter goes back to zero whenever BuildEntryTable creates a new EntryTable.
    /// </summary>
    int lineCounter, SelectedRow;
    DataSession HintPainter;
    bool IsLoaded;
    decimal Balance;
    PermissionChecker Defaults;
    decimal Quantity, UnitPrice, Discount, TaxAmount, Subtotal, NetAmount;
    int SerialNumber, PageNumber, ColumnIndex, MaxRows, FirstRow, LastRow, ItemCount, ParentId;
    decimal OpeningBalance, ClosingBalance, FreightCharge, InsuranceCharge, PackingCharge, HandlingCharge;
    decimal CashAmount, CreditAmount, PaidAmount, DueAmount;
    /// <summary>
    /// Selects the branch taken in ApplyModeButtons, HandleLoad, ResetFields and the DateEditor
    /// styling; it is set by the constructors and by StartSearch.
    /// </summary>
    ValueConverter.EditMode formMode;
    /// <summary>
    /// SkipSave, once set by ReloadData or ReloadAndMark, keeps ResetFields from calling
    /// Binder.SaveHistory; nothing in this code sets it back to false.
    /// </summary>
    bool IsSaved, IsExternalCall, IsForced, IsAutoSelected, SkipSave, IsBusy;
    decimal Rounding;
    /// <summary>
    /// DefaultText starts from a StringTable entry, and ResetFields restores the same entry.
    /// </summary>
    string ProductCode = ""; string DefaultText = StringTable.ains(1114669486); string Remark = ""; string Reference = "";
    /// <summary>
    /// SaveKey is the key that ResetFields passes to Binder.SaveHistory.
    /// </summary>
    string SaveKey = StringTable.ains(1114743747); string ListKey = StringTable.ains(1114743729); string ViewKey = StringTable.ains(1114679925);
    /// <summary>
    /// BackupCode keys the cache for ExtraSource, while TargetCode, set by each constructor before
    /// the caches are built, keys the one for ItemSource.
    /// </summary>
    string TargetCode = ""; string BackupCode = StringTable.ains(1115017871); string RecordId = ""; string PaymentType = "";
    DateTime EntryDate = DateTime.Now;
    string SupplierName = ""; string SupplierCode = ""; string WarehouseName = ""; string WarehouseCode = ""; string ShipMode = "";
    /// <summary>
    /// Size and Location, like Owner, Tag and CancelButton below, use new to hide the inherited
    /// Form members of the same names. Inside this class those names reach these fields rather than
    /// the form's own properties, so ResetFields clearing Size only empties the string.
    /// </summary>
    string Unit = ""; string Color = ""; new string Size = ""; string Lot = ""; string Grade = ""; string Expiry = ""; string Batch = ""; new string Location = "";
    string Barcode = "";
    new string Owner = ""; string Creator = ""; string Modifier = ""; string Status = "";
    bool IsNew = true;
    LineItem HistoryCache = new LineItem(); LineItem PendingCache = new LineItem();
    string ModeLabel = StringTable.ains(1114675993); string Voucher = ""; string Memo = "";
    bool IsEditable = true; bool IsFirstLoad = true;
    new string Tag = "";
    public string Title = "";

    System.ComponentModel.IContainer Components;
    PanelControl TopPanel;
    Panel HeaderPanel;
    SimpleButton PrimaryButton; SimpleButton PrintButton; new SimpleButton CancelButton;
    GridControl gridControl; GridView gridView;
    DateEdit DateEditor; TextEdit nameEdit; ComboBoxEdit TypeCombo; TextEdit CodeEditor; TextEdit ModeEditor;
    TextEdit AmountEditor; TextEdit DiscountEditor; TextEdit FreightEditor; TextEdit TaxEditor; TextEdit RateEditor; TextEdit TotalEditor;
    LabelControl DateLabel, CodeLabel, AmountLabel, TotalLabel;
    GridColumn CodeColumn, NameColumn, DateColumn, QuantityColumn, PriceColumn, DiscountColumn, TaxColumn, TotalColumn;
    SimpleButton AddButton, EditButton, DeleteButton, CloseButton;
    GridColumn RemarkColumn, StatusColumn;
    System.Windows.Forms.Timer RefreshTimer;
    PictureEdit ProductPicture;
    TextEdit rateEdit;
    RepositoryItemTextEdit QuantityRepository, PriceRepository, DiscountRepository;
    TextEdit SearchEditor; LabelControl SearchLabel; TextEdit TaxRateEditor;
    GridColumn UnitColumn; RepositoryItemTextEdit UnitRepository;
    TextEdit CustomerEditor; SimpleButton SearchButton; GridColumn SupplierColumn; SimpleButton ExportButton;
    LookUpEdit SupplierLookup; GridColumn WarehouseColumn;
    Panel LeftPanel, RightPanel, BottomPanel, ShippingPanel;
    LabelControl ShippingLabel;
    Panel FooterPanel;
    LabelControl SubtotalLabel, TaxLabel, FreightLabel, InsuranceLabel, HandlingLabel, PackingLabel, CashLabel, CreditLabel, DueLabel;
    GridColumn NoteColumn; TextEdit NoteEditor; SpinEdit DaysSpin; DateEdit DueDateEditor; LabelControl DueDateLabel; TextEdit ReferenceNoEditor;
    SimpleButton ApproveButton, ReviewButton, ReceiveButton;
    RepositoryItemTextEdit ReceivedRepository; LabelControl ReceivedLabel; ComboBoxEdit PaymentCombo; RepositoryItemComboBox PaymentRepository;
    RepositoryItemTextEdit RemarkRepository; LabelControl PaymentLabel; LookUpEdit WarehouseLookup; SimpleButton ResetButton;
    Panel ToolPanel, ContentPanel;
    XtraTabControl DetailTabs; XtraTabPage ItemsTab, HistoryTab;
    GridColumn HistoryDateColumn, HistoryNumberColumn, HistoryAmountColumn;
    RepositoryItemTextEdit HistoryDateRepository, HistoryNumberRepository, HistoryAmountRepository;
    GridColumn RowNumberColumn;
    SimpleButton PrintLabelButton, ConfirmButton, ExtraButton, SaveButton;
    TextEdit CommentEditor; LabelControl CommentLabel, ReceiverLabel; TextEdit ReceiverEditor; SimpleButton ScanButton;
    MemoEdit MemoEditor; SimpleButton BrowseButton; LabelControl HintLabel;
    GridColumn ExpiryColumn, LotColumn; ComboBoxEdit StatusCombo; LabelControl StatusLabel; GridColumn BarcodeColumn, LocationColumn;
    SimpleButton ReloadButton;
    GridColumn BatchColumn, ColorColumn, SizeColumn, GradeColumn, WeightColumn; RepositoryItemDateEdit DateRepository;
    GridColumn CreatedColumn, ModifiedColumn, OwnerColumn;

    #region UI
    /// <summary>
    /// Opens the form in Tampil mode for a new entry: idIn becomes the target code and RecordId
    /// stays empty, so HandleLoad clears the form instead of loading a record.
    /// </summary>
    public CommissionForm(string idIn)
    {
        // InitializeComponent comes first because ApplyModeButtons at the end sets properties on
        // buttons and editors, which must already exist.
        InitializeComponent();
        formMode = ValueConverter.EditMode.Tampil;
        TargetCode = idIn;
        ClientService = new QueryRunner(ConfigValues.Session); ClockService = new PriceCalculator3(ConfigValues.Session);
        // Both caches are built after TargetCode is set, so ItemSource is keyed by the code passed
        // in.
        ItemSource = new CacheEntryStore(TargetCode); ExtraSource = new CacheEntryStore(BackupCode);
        Binder = new AppDataService(ConfigValues.Session); Validator = new ItemLookup2(ConfigValues.Session);
        Translator = new JournalWriter3(); Exporter = new ReportService(); Defaults = new PermissionChecker(); Calculator = new FeeCalculator();
        ApplyModeButtons(); RecordId = "";
    }
    /// <summary>
    /// Opens the form in Transaksi mode for an existing record: actCode becomes the target code and
    /// idIn the record id that HandleLoad passes to LoadRecord. For example, CommissionForm("A1",
    /// "X") keys ItemSource by "X" and loads record "A1".
    /// </summary>
    public CommissionForm(string idIn, string actCode)
    {

        InitializeComponent();
        formMode = ValueConverter.EditMode.Transaksi;
        TargetCode = actCode;

        ClientService = new QueryRunner(ConfigValues.Session); ClockService = new PriceCalculator3(ConfigValues.Session);
        ItemSource = new CacheEntryStore(TargetCode); ExtraSource = new CacheEntryStore(BackupCode);
        Binder = new AppDataService(ConfigValues.Session); Validator = new ItemLookup2(ConfigValues.Session);
        Translator = new JournalWriter3(); Exporter = new ReportService(); Defaults = new PermissionChecker(); Calculator = new FeeCalculator();
        ApplyModeButtons(); RecordId = idIn;

    }

    #endregion
    
    /// <summary>
    /// Runs both as the form's load handler and directly from ReloadData and ReloadAndMark with
    /// null arguments, so its body does not read sender or e. Only Tampil and Transaksi do mode
    /// work here; in Ubah or Hapus the form is neither cleared nor reloaded, and only the
    /// visibility and styling steps below run.
    /// </summary>
    private void HandleLoad(object sender, EventArgs e)
    {
        if (formMode == ValueConverter.EditMode.Tampil)
        {
            ResetFields();
        }
        else if (formMode == ValueConverter.EditMode.Transaksi)
        {
            // ApplyEditorState(false) runs before LoadRecord fills the editors from RecordId.
            ApplyEditorState(false); LoadRecord(RecordId);
        }

        // Without foreign currency support, the currency type and rate editors and two charge
        // labels are hidden.
        if (AppSettings.ForeignCurrencyEnabled == false)
        {
            TypeCombo.Visible = false; rateEdit.Visible = false;
            HandlingLabel.Visible = false; InsuranceLabel.Visible = false;
        }

        // A new DataSession on HintLabel is created and started on every load, reloads included.
        HintPainter = new DataSession(HintLabel);
        HintPainter.Begin();

        // The memo takes the form's back color and no border, so it reads as plain text.
        MemoEditor.BackColor = this.BackColor;
        MemoEditor.BorderStyle = BorderStyles.NoBorder;

        // These controls are hidden on every load whatever the mode, after any mode-specific setup
        // above has run.
        DateLabel.Visible = false;
        ConfirmButton.Visible = false;
        TaxRateEditor.Visible = false;
        ReviewButton.Visible = false;
        DueDateLabel.Visible = false;
        DueDateEditor.Visible = false;
        DaysSpin.Visible = false;

        // Button looks and column styles are applied again on each load.
        ValueConverter.ApplyButtonLook(TopPanel); ValueConverter.ApplyButtonLook(DeleteButton); ValueConverter.ApplyButtonLook(CancelButton);
        ValueConverter.ApplyButtonLook(PrimaryButton); ValueConverter.ApplyButtonLook(EditButton); ValueConverter.ApplyButtonLook(PrintButton);
        ValueConverter.ApplyEditorLook(gridView);
        ValueConverter.ApplyStyle(CodeColumn); ValueConverter.ApplyStyle(NameColumn); ValueConverter.ApplyStyle(DateColumn); ValueConverter.ApplyStyle(UnitColumn);
        ValueConverter.ApplyStyle(QuantityColumn); ValueConverter.ApplyStyle(PriceColumn); ValueConverter.ApplyStyle(ExpiryColumn); ValueConverter.ApplyStyle(SizeColumn);
        ValueConverter.ApplyStyle(LotColumn); ValueConverter.ApplyStyle(DiscountColumn); ValueConverter.ApplyStyle(TaxColumn); ValueConverter.ApplyStyle(HistoryDateColumn);
        ValueConverter.ApplyStyle(HistoryNumberColumn); ValueConverter.ApplyStyle(HistoryAmountColumn); ValueConverter.ApplyStyle(TotalColumn); ValueConverter.ApplyStyle(NoteColumn);
        ValueConverter.ApplyStyle(WeightColumn); ValueConverter.ApplyStyle(CreatedColumn);
    }
    /// <summary>
    /// Reloads without saving history: SkipSave is set before HandleLoad so ResetFields skips
    /// Binder.SaveHistory, and IsExternalCall is cleared only after the load has run.
    /// </summary>
    public void ReloadData()
    {
        IsFirstLoad = false;
        SkipSave = true; HandleLoad(null, null); IsExternalCall = false;
    }
    /// <summary>
    /// Like ReloadData, but it sets IsExternalCall and IsForced before the load and leaves
    /// IsExternalCall true afterwards.
    /// </summary>
    public void ReloadAndMark()
    {
        IsFirstLoad = false;
        IsExternalCall = true;
        IsForced = true; SkipSave = true; HandleLoad(null, null);
    }
    /// <summary>
    /// Switches to Transaksi mode, marks the call as external and returns the result of Save(false,
    /// ...), whose second output reaches the caller through varTotalBelanja. The button layout from
    /// ApplyModeButtons is not refreshed by this switch.
    /// </summary>
    public int StartSearch(out string varTotalBelanja)
    {
        // An out parameter must be assigned before use; Save, which takes the same variable as
        // out, overwrites this empty string.
        varTotalBelanja = "";
        formMode = ValueConverter.EditMode.Transaksi;
        IsExternalCall = true;
        return Save(false, out varTotalBelanja);
    }
    
    private void ClearHistory()
    {
    }

    #region DETAIL SETUP
    /// <summary>
    /// Replaces EntryTable with a new empty table of 32 columns named from StringTable: 14 decimal,
    /// one DateTime and 17 with no type given, which DataTable makes string. The names must be
    /// distinct, because DataColumnCollection.Add throws DuplicateNameException on a repeated name.
    /// </summary>
    private void BuildEntryTable()
    {
        EntryTable = null;
        EntryTable = new System.Data.DataTable("mstkarywnp");

        EntryTable.Columns.Add(StringTable.ains(1114679833));
        EntryTable.Columns.Add(StringTable.ains(1114638846));
        EntryTable.Columns.Add(StringTable.ains(1114769599));
        EntryTable.Columns.Add(StringTable.ains(1114682231));
        EntryTable.Columns.Add(StringTable.ains(1114698683));
        EntryTable.Columns.Add(StringTable.ains(1114663675));
        EntryTable.Columns.Add(StringTable.ains(1114645252));

        EntryTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114663655));
        EntryTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));

        EntryTable.Columns.Add(StringTable.ains(1115372050));
        EntryTable.Columns.Add(StringTable.ains(1114663320));
        EntryTable.Columns.Add(StringTable.ains(1114676363));
        EntryTable.Columns.Add(StringTable.ains(1115415788));
        EntryTable.Columns.Add(StringTable.ains(1114769580));
        EntryTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114769751));
        EntryTable.Columns.Add(StringTable.ains(1114769789));
        EntryTable.Columns.Add(StringTable.ains(1115387144), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        EntryTable.Columns.Add(StringTable.ains(1114887458), typeof(System.DateTime));
        EntryTable.Columns.Add(StringTable.ains(1114771203));
        EntryTable.Columns.Add(StringTable.ains(1114887174));
        EntryTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));

        // The line counter restarts together with the empty table.
        lineCounter = 0;
    }

    /// <summary>
    /// Builds the six-column SummaryTable. Its first, third, fourth and last column names come from
    /// the same StringTable ids as EntryTable columns, and only the last column is decimal.
    /// </summary>
    private void BuildSummaryTable()
    {
        SummaryTable = null;
        SummaryTable = new System.Data.DataTable("marmenufavor");
        SummaryTable.Columns.Add(StringTable.ains(1114679833));
        SummaryTable.Columns.Add(StringTable.ains(1115393228));
        SummaryTable.Columns.Add(StringTable.ains(1114638846));
        SummaryTable.Columns.Add(StringTable.ains(1114663675));
        SummaryTable.Columns.Add(StringTable.ains(1115342924));
        SummaryTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }
    /// <summary>
    /// Builds DetailTable with SummaryTable's six columns plus one more untyped column, placed just
    /// before the decimal column, so the two share column names but not layout; both carry the same
    /// table name.
    /// </summary>
    private void BuildDetailTable()
    {
        DetailTable = null;
        DetailTable = new System.Data.DataTable("marmenufavor");
        DetailTable.Columns.Add(StringTable.ains(1114679833));
        DetailTable.Columns.Add(StringTable.ains(1115393228));
        DetailTable.Columns.Add(StringTable.ains(1114638846));
        DetailTable.Columns.Add(StringTable.ains(1114663675));
        DetailTable.Columns.Add(StringTable.ains(1115342924));
        DetailTable.Columns.Add(StringTable.ains(1115378765));
        DetailTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Maps formMode to button states, the PrimaryButton caption and image, and the title set
    /// through ValueConverter.SetFormTitle; a mode outside these four changes nothing. Buttons that
    /// a branch does not mention keep their previous state; for example, Transaksi leaves
    /// SearchButton and ReloadButton as they were.
    /// </summary>
    private void ApplyModeButtons()
    {

        // Tampil is a new entry, so delete and edit are off and the primary button reads BARU with
        // the refresh image.
        if (formMode == ValueConverter.EditMode.Tampil)
        {
            DeleteButton.Enabled = false;
            EditButton.Enabled = false;
            PrimaryButton.Enabled = true;
            CancelButton.Enabled = true;

            SearchButton.Enabled = false;
            ReloadButton.Enabled = false;
            ScanButton.Enabled = true;

            this.PrimaryButton.Image = global::iResLib.Properties.Resources.refresh_16;
            ValueConverter.SetFormTitle(this, 1, "ADD", "Y", "");
            PrimaryButton.Text = "BARU";

            ApplyEditorState(false);

        }
        else if (formMode == ValueConverter.EditMode.Transaksi)
        {
            // Transaksi turns on all four main buttons and Save, turns scanning off, and makes the
            // primary button HAPUS with the record id in the title.
            DeleteButton.Enabled = true;
            EditButton.Enabled = true;
            PrimaryButton.Enabled = true;
            CancelButton.Enabled = true;

            SaveButton.Enabled = true;
            ScanButton.Enabled = false;

            this.PrimaryButton.Image = global::iResLib.Properties.Resources.delete;
            ValueConverter.SetFormTitle(this, 2, "EDIT", "Y", RecordId);
            PrimaryButton.Text = "HAPUS";
        }
        else if (formMode == ValueConverter.EditMode.Ubah)
        {
            // Ubah matches Transaksi except that Cancel is disabled.
            DeleteButton.Enabled = true;
            EditButton.Enabled = true;
            PrimaryButton.Enabled = true;
            CancelButton.Enabled = false;
            SaveButton.Enabled = true;
            ScanButton.Enabled = false;
            this.PrimaryButton.Image = global::iResLib.Properties.Resources.delete;
            ValueConverter.SetFormTitle(this, 2, "EDIT", "Y", RecordId);
            PrimaryButton.Text = "HAPUS";
        }
        else if (formMode == ValueConverter.EditMode.Hapus)
        {
            // Hapus leaves only Delete enabled among the main buttons, then clears the form
            // through ResetFields and switches the title and caption back to the add layout.
            DeleteButton.Enabled = true;
            EditButton.Enabled = false;
            PrimaryButton.Enabled = false;
            CancelButton.Enabled = false;

            SearchButton.Enabled = false;
            ReloadButton.Enabled = false;
            SaveButton.Enabled = false;
            ScanButton.Enabled = false;


            this.PrimaryButton.Image = global::iResLib.Properties.Resources.refresh_16;
            ValueConverter.SetFormTitle(this, 1, "ADD", "Y", "");
            // ResetFields runs with formMode already Hapus, so Binder.FillByMode receives Hapus
            // and DateEditor gets ApplyButtonLook rather than the Tampil look.
            ResetFields();

            PrimaryButton.Text = "BARU";

            // ApplyEditorState(true) comes after ResetFields, so it acts on the controls the reset
            // has just cleared.
            ApplyEditorState(true);

            ValueConverter.ShowStatus(UiHelper.LocalizedText18);
        }
    }


    /// <summary>
    /// Returns the form to a blank entry: it records history unless SkipSave is set, reloads
    /// defaults from a fresh JournalWriter3, and zeroes the editors and cached amounts. It then
    /// refills the combos and lookups, rebuilds all three tables, rebinds the grid to the new
    /// EntryTable and finishes by calling ApplyActionMode.
    /// </summary>
    private void ResetFields()
    {
        // History is saved under RecordId and SaveKey before any field is cleared.
        if (!SkipSave)
            Binder.SaveHistory(RecordId, SaveKey, false, "", "");

        ClearHistory();

        // A new JournalWriter3 is created on each reset, and the four values below are read
        // through it.
        Translator = new JournalWriter3();

        SupplierCode = Translator.FindIisValue("sysaddr");
        WarehouseName = Translator.FindIisValue("sysprov");
        SupplierName = Translator.FindIisValue("syscity");
        WarehouseCode = Translator.FindIisValue("sysphone");
        // The setting compared against the default of AppSettings.DisplayMode decides which key the ship mode is
        // read from, so the same form serves both configurations.
        if (AppSettings.aooo == default(AppSettings.DisplayMode))
        {
            ShipMode = Translator.FindIisValue("syskdfk");
        }
        else
        {
            ShipMode = Translator.FindIisValue("syskdcbg");
        }

        nameEdit.Text = "";
        CustomerEditor.EditValue = AppSettings.OfficeCode;

        // An editable date starts at the local clock; a read-only one takes the value of
        // ClockService.GetDatabaseTime instead.
        if (!DateEditor.Properties.ReadOnly)
        {
            DateEditor.EditValue = System.DateTime.Now;
        }
        else
        {
            DateEditor.EditValue = ClockService.GetDatabaseTime();
        }

        SearchEditor.EditValue = "";
        SupplierLookup.EditValue = "";
        TypeCombo.Text = "";

        // The 0m literals keep each boxed EditValue a decimal rather than an int.
        rateEdit.EditValue = 0m; DiscountEditor.EditValue = 0m; RateEditor.EditValue = 0m; AmountEditor.EditValue = 0m;
        TaxEditor.EditValue = 0m; TaxRateEditor.EditValue = 0m;
       
        NoteEditor.Text = "";

        // The grid is unbound here and bound again to the rebuilt EntryTable near the end, so it
        // is not bound to a table while that table is being replaced.
        gridControl.DataSource = null;

        ModeEditor.EditValue = PermissionChecker.ChildSettings;
        TotalEditor.EditValue = 0m;
        
        ProductPicture.Image = null;

        MemoEditor.Text = "";

        Voucher = "";
        Unit = ""; Color = ""; Size = ""; Lot = "";

        Quantity = 0; UnitPrice = 0; Discount = 0; TaxAmount = 0;

        Memo = "";
        ReceiverEditor.EditValue = "";

        PaidAmount = 0; DueAmount = 0;

        SelectedRow = 0;
        Balance = 0;
        DefaultText = StringTable.ains(1114669486);
        Tag = "";
        Rounding = 0;

        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // Combos and lookups are refilled on every reset; FillByMode receives the current formMode
        // and also reports back through IsAutoSelected.
        Binder.FillCodeCombo(TypeCombo);
        Binder.SetupLookUpFiltered(SupplierLookup, "KARY_NIP");
        Binder.SetupLookUpFiltered(WarehouseLookup, "pelanggan_kode");
        Binder.FillByMode(PaymentCombo, formMode, out IsAutoSelected);
        Binder.FillStatusCombo(StatusCombo);
        // The three tables must exist before LoadEntryRows runs and before the grid is bound to
        // EntryTable further down.
        BuildEntryTable();
        BuildDetailTable();
        BuildSummaryTable();
        LoadEntryRows(null);

        // Both reads follow the combo fill and the date assignment above, so they pick up the
        // values just set.
        PaymentType = PaymentCombo.Text;
        EntryDate = DateEditor.DateTime;

        
        ShippingPanel.Visible = AppSettings.ShowEntryPanel;           
        // SpinEdit.Value is decimal, hence the cast of the day-count setting.
        DaysSpin.Value = (decimal)AppSettings.DefaultDayCount;
        
        FreightEditor.EditValue = 0m;
        CommentEditor.EditValue = 0m;
        PackingCharge = 0;
        HandlingCharge = 0;
        Owner = "";
        Creator = "";
        Modifier = "";
        Status = "";
        
        // Display formats for the header editors, grid repositories and columns are reapplied on
        // each reset.
        ValueConverter.FormatAmount(FreightEditor, true);
        ValueConverter.FormatRate(rateEdit);
        ValueConverter.ApplyEditorLook(DiscountEditor);
        ValueConverter.FormatAmount(RateEditor, true);
        ValueConverter.FormatAmountComponent(AmountEditor);
        ValueConverter.FormatAmount(TaxEditor, true);
        ValueConverter.FormatAmount(TotalEditor, true);
        ValueConverter.FormatAmount(TaxRateEditor, true);
        ValueConverter.FormatAmount(CommentEditor, true);

        ValueConverter.ApplyEditorLook(UnitRepository);
        ValueConverter.FormatAmountComponent(PriceRepository);
        ValueConverter.ApplyEditorLook(QuantityRepository);
        ValueConverter.FormatAmount(DiscountRepository);

        ValueConverter.FormatAmount(HistoryDateRepository); ValueConverter.FormatAmount(HistoryNumberRepository); ValueConverter.FormatAmount(HistoryAmountRepository);
        ValueConverter.FormatRate(ReceivedRepository);
        ValueConverter.FormatQuantity(UnitColumn);
        ValueConverter.FormatQuantity(QuantityColumn);

        ValueConverter.FormatAmount(DiscountColumn);
        ValueConverter.FormatAmountComponent(TaxColumn);

        ValueConverter.FormatAmountComponent(HistoryDateColumn); ValueConverter.FormatAmountComponent(HistoryNumberColumn); ValueConverter.FormatAmountComponent(HistoryAmountColumn);

        ValueConverter.FormatAmount(TotalColumn);
        ValueConverter.FormatRate(NoteColumn);
        // In Tampil the date editor gets the editor look; in every other mode it gets the button
        // look.
        if (formMode == ValueConverter.EditMode.Tampil)
        {
            ValueConverter.ApplyEditorLook(DateEditor);
        }
        else
        {
            ValueConverter.ApplyButtonLook(DateEditor);
        }
        NameColumn.OptionsColumn.AllowEdit = true;
        // Rebinding after the tables are built makes the grid show the freshly emptied EntryTable.
        gridControl.DataSource = EntryTable;

        ModeLabel = AppSettings.aohx.ToString();
        // ModeLabel ends up as the StringTable label when aold equals ADD, and as JUAL otherwise;
        // string Equals here is an exact, case-sensitive comparison.
        if (AppSettings.aold.Equals("ADD"))
        {
            ModeLabel = StringTable.ains(1114675993);
        }
        else
        {
            ModeLabel = "JUAL ";
        }
        // A cleared form counts as not saved.
        IsSaved = false;

        // Optional grid columns follow the settings; WeightColumn and CreatedColumn share one
        // switch.
        NoteColumn.Visible = AppSettings.ShowEntryExtraColumn;
        LotColumn.Visible = AppSettings.ShowEntryColumn1;
        ExpiryColumn.Visible = AppSettings.ShowEntryColumn2;
        SizeColumn.Visible = AppSettings.ShowEntryColumn3;
        WeightColumn.Visible = AppSettings.ShowEntryColumnPair;
        CreatedColumn.Visible = AppSettings.ShowEntryColumnPair;

        // The receiver fields and ScanButton are hidden here even though ApplyModeButtons enables
        // ScanButton in Tampil, because Enabled and Visible are separate properties.
        ReceiverEditor.Visible = false;
        ReceiverLabel.Visible = false;
        ScanButton.Visible = false;

        // ApplyActionMode is called as an event handler with a null sender and null arguments,
        // after every other reset step.
        ApplyActionMode(null, null);
    }
    #endregion
}
