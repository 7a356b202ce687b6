/*
 * Lets the user create, view, change and delete one two-account document, storing a header row,
 * one detail row and a pair of balancing journal lines through JournalWriter3. documentType picks
 * one of two families (First/FirstAlt or Second/SecondAlt), which decide labels, direction
 * choices, permission keys, default accounts and debit/credit sides. The mode field (New, Edit,
 * View, Blank) holds the form's state: ApplyMode turns it into button states and titles, and
 * field-change handlers move View to Edit through MarkModified. Save and Delete queue all their
 * commands on one RecordWriter3 and run them with a single Execute call. On success they reload
 * the record or blank the form and refresh the matching browser forms. OnFormLoad must run before
 * Save, Delete or TakeNextNumber, because it creates cacheStore.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// The form's state lives in the mode field plus the editors themselves. Most methods read values
/// straight from the controls rather than from separate fields. The exceptions are the original*
/// fields, which LoadRecord fills, and sourceAccount/targetAccount, which remember the last chosen
/// accounts.
/// </summary>
public sealed class RecordEditForm5 : XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private JournalWriter3 journalWriter;
    private LookUpPopulator lookUpPopulator;
    private PriceCalculator3 priceCalculator;
    private CacheEntryStore cacheStore;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Current state. The constructors set New or Edit, LoadRecord and a successful Save set View,
    /// MarkModified turns View into Edit, and Delete sets Blank. Every handler that decides between
    /// inserting, updating or only prompting reads this value.
    /// </summary>
    private ValueConverter.EditMode mode;
    /// <summary>
    /// Amount as last loaded from the database, or 0 for a new record. Save's balance check uses
    /// it, so an edit only needs the source balance to cover the increase.
    /// </summary>
    private decimal originalAmount;
    /// <summary>
    /// Table names for the header rows, the single detail row per document and the history table.
    /// They come from StringTable at construction and are passed to RecordExists,
    /// RecordWriter3.Begin and IsModuleOpen.
    /// </summary>
    private string headerTable = StringTable.ains(1114699270);
    private string detailTable = StringTable.ains(1114699309);
    private string historyTable = StringTable.ains(1114679925);
    /// <summary>
    /// Chooses which family branch every method takes. If a value matches neither family, most of
    /// those branches set nothing and write no journal lines.
    /// </summary>
    private string documentType = string.Empty;
    /// <summary>
    /// Number of the record as stored. Save and Delete use it as the key in WHERE clauses, while
    /// numberEdit may hold a new number. When the two differ, Save treats it as a renumbering.
    /// </summary>
    private string documentNumber = string.Empty;
    /// <summary>
    /// Last source and target account, set by ResetFields, LoadRecord, the account change handlers
    /// and the search dialogs. They are used as the starting value of the search dialogs.
    /// </summary>
    private string sourceAccount = string.Empty;
    private string targetAccount = string.Empty;
    /// <summary>
    /// Source account as loaded, empty for new records. Save demands the full amount from the
    /// balance whenever the chosen source account differs from it.
    /// </summary>
    private string originalSourceAccount = string.Empty;
    /// <summary>
    /// Journal texts from LookUpPopulator.GetTitle, refreshed on every ResetFields. Save passes
    /// exactly one of them, picked by family and direction, to the first journal line of a pair;
    /// the second line gets an empty string.
    /// </summary>
    private string journalNote1 = string.Empty;
    private string journalNote2 = string.Empty;
    private string journalNote3 = string.Empty;
    private string journalNote4 = string.Empty;
    /// <summary>
    /// Filled as the out value of each CheckPermission call (New, Save in Edit, Delete). It is
    /// written to the header's approval column only when non-empty, and it is always passed to the
    /// audit entry.
    /// </summary>
    public string ApprovalReference = string.Empty;

    private System.ComponentModel.IContainer components;
    private PanelControl buttonPanel;
    private System.Windows.Forms.Panel closePanel;
    private SimpleButton deleteButton;
    private SimpleButton closeButton;
    private SimpleButton saveButton;
    private GridView gridView1;
    private GridView gridView2;
    private DateEdit dateEdit;
    private TextEdit numberEdit;
    private ComboBoxEdit currencyCombo;
    private TextEdit clockEdit;
    private TextEdit userEdit;
    private SimpleButton printButton;
    private SimpleButton newButton;
    private MemoEdit noteEdit;
    /// <summary>
    /// Ticks every 1000 ms, as set in InitializeComponent, to refresh clockEdit via OnClockTick.
    /// </summary>
    private System.Windows.Forms.Timer clockTimer;
    private TextEdit rateEdit;
    private TextEdit branchEdit;
    private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.Panel infoPanel;
    private LabelControl numberLabel;
    private LabelControl dateLabel;
    private LabelControl currencyLabel;
    private LabelControl userLabel;
    private LabelControl clockLabel;
    private LabelControl noteLabel;
    private LabelControl rateLabel;
    private LabelControl sourceAccountLabel;
    private SearchLookUpEdit sourceAccountEdit;
    private LabelControl amountLabel;
    private TextEdit amountEdit;
    private LabelControl branchLabel;
    private LabelControl partnerLabel;
    private LookUpEdit partnerLookUp;
    private SimpleButton partnerButton;
    private LabelControl targetAccountLabel;
    private SearchLookUpEdit targetAccountEdit;
    private ComboBoxEdit directionCombo;
    private LabelControl directionLabel;
    private LabelControl titleLabel;
    private SimpleButton targetSearchButton;
    private SimpleButton sourceSearchButton;
    private LabelControl targetRateLabel;
    private LabelControl targetCurrencyLabel;
    private ComboBoxEdit targetCurrencyCombo;
    private TextEdit targetRateEdit;
    /// <summary>
    /// Hidden editor that holds the detail row key loaded by LoadDetail. An update in Save reads it
    /// back to target the detail row.
    /// </summary>
    private TextEdit detailIdEdit;
    /// <summary>
    /// Read-only display of the source account balance as computed by OnSourceAccountChanged. Save
    /// computes its own balance and does not read this editor.
    /// </summary>
    private TextEdit balanceEdit;
    private LabelControl balanceLabel;
    private LabelControl directionInfoLabel;

    /// <summary>
    /// Opens the form for a new document of the given type. Fields are filled later by OnFormLoad,
    /// which calls PrepareNewRecord once cacheStore exists.
    /// </summary>
    public RecordEditForm5(string documentType)
    {
        this.InitializeComponent();
        this.mode = ValueConverter.EditMode.New;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.dataService = new AppDataService(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.lookUpPopulator = new LookUpPopulator();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        this.documentType = documentType;
        // base.Name replaces the name set in InitializeComponent with one per family. If
        // documentType matches neither family, the name from InitializeComponent stays.
        if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
        {
            base.Name = StringTable.ains(1114699476);
        }
        else
        {
            if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
            {
                base.Name = StringTable.ains(1114699518);
            }
        }
        // ApplyMode needs permissionChecker for SetReadOnly, so it must come after the
        // collaborators are created. In New mode it does not touch the editors' values.
        this.ApplyMode();
        this.documentNumber = string.Empty;
    }
    /// <summary>
    /// Opens an existing document by number. OnFormLoad then calls LoadRecord, which moves the form
    /// to View once the row has been read.
    /// </summary>
    public RecordEditForm5(string documentNumber, string documentType)
    {
        this.InitializeComponent();
        this.mode = ValueConverter.EditMode.Edit;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.dataService = new AppDataService(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.lookUpPopulator = new LookUpPopulator();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        this.documentType = documentType;
        if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
        {
            base.Name = StringTable.ains(1114699476);
        }
        else
        {
            if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
            {
                base.Name = StringTable.ains(1114699518);
            }
        }
        // Set before ApplyMode, because in Edit mode ApplyMode passes documentNumber to
        // SetFormTitle.
        this.documentNumber = documentNumber;
        this.ApplyMode();
    }
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        // Created here rather than in the constructors, and keyed by documentType. TakeNextNumber,
        // Save and Delete use it, so they must not run before the form has loaded.
        this.cacheStore = new CacheEntryStore(this.documentType);
        if (this.mode == ValueConverter.EditMode.New)
        {
            // PrepareNewRecord clears and rebinds all editors and sets the placeholder number.
            // SetReadOnly then unlocks them.
            this.PrepareNewRecord();
            this.SetReadOnly(false);
        }
        else
        {
            if (this.mode == ValueConverter.EditMode.Edit)
            {
                // If the number is not found or the query fails, LoadRecord leaves the reset
                // editors in place and does not change the mode from Edit.
                this.LoadRecord(this.documentNumber);
            }
        }
        // When AppSettings.ForeignCurrencyEnabled is false, the currency and rate editors are hidden but still take
        // part in Save.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            this.currencyCombo.Visible = false;
            this.targetCurrencyCombo.Visible = false;
            this.rateEdit.Visible = false;
            this.targetRateEdit.Visible = false;
            this.currencyLabel.Visible = false;
            this.rateLabel.Visible = false;
            this.targetCurrencyLabel.Visible = false;
            this.targetRateLabel.Visible = false;
        }
        // Styling only; the same call is applied to the panel and to each button.
        ValueConverter.ApplyButtonLook(this.buttonPanel);
        ValueConverter.ApplyButtonLook(this.newButton);
        ValueConverter.ApplyButtonLook(this.saveButton);
        ValueConverter.ApplyButtonLook(this.deleteButton);
        ValueConverter.ApplyButtonLook(this.printButton);
        ValueConverter.ApplyButtonLook(this.closeButton);
    }
    /// <summary>
    /// Maps the mode to the enabled state of New/Print/Save/Delete, the delete button's image and
    /// text, and the window title. In New and Blank, SetFormTitle gets 1 and no number; in Edit and
    /// View it gets 2 and documentNumber. Only Blank clears the editors and locks them.
    /// </summary>
    private void ApplyMode()
    {
        switch (this.mode)
        {
            // New record: nothing is stored yet, so Print and New are off. Delete keeps the
            // refresh image and the same text as Blank, because in this mode Delete only releases
            // the number and blanks the form.
            case ValueConverter.EditMode.New:
                this.newButton.Enabled = false;
                this.printButton.Enabled = false;
                this.deleteButton.Enabled = true;
                this.saveButton.Enabled = true;
                this.deleteButton.Image = iResLib.Properties.Resources.refresh_16;
                if (this.documentType.Equals(DocumentTypes.RecordEdit5First)
                    || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
                {
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1114699417), StringTable.ains(1114699398), string.Empty);
                }
                else
                {
                    if (this.documentType.Equals(DocumentTypes.RecordEdit5Second)
                        || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
                    {
                        ValueConverter.SetFormTitle(this, 1, StringTable.ains(1114699438), StringTable.ains(1114699596), string.Empty);
                    }
                }
                this.deleteButton.Text = StringTable.ains(1114684971);
                this.SetReadOnly(false);
                break;
            // Edit: every button is enabled. The delete button gets the delete image and text,
            // since Delete here removes stored rows.
            case ValueConverter.EditMode.Edit:
                this.newButton.Enabled = true;
                this.printButton.Enabled = true;
                this.deleteButton.Enabled = true;
                this.saveButton.Enabled = true;
                this.deleteButton.Image = iResLib.Properties.Resources.delete;
                if (this.documentType.Equals(DocumentTypes.RecordEdit5First)
                    || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1114699638), StringTable.ains(1114699398), this.documentNumber);
                }
                else
                {
                    if (this.documentType.Equals(DocumentTypes.RecordEdit5Second)
                        || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
                    {
                        ValueConverter.SetFormTitle(this, 2, StringTable.ains(1114699540), StringTable.ains(1114699596), this.documentNumber);
                    }
                }
                this.deleteButton.Text = StringTable.ains(1114676945);
                this.SetReadOnly(false);
                break;
            // View: like Edit except that Save is disabled. The editors stay writable, so any
            // change fires MarkModified, which switches to Edit and enables Save again.
            case ValueConverter.EditMode.View:
                this.newButton.Enabled = true;
                this.printButton.Enabled = true;
                this.deleteButton.Enabled = true;
                this.saveButton.Enabled = false;
                this.deleteButton.Image = iResLib.Properties.Resources.delete;
                if (this.documentType.Equals(DocumentTypes.RecordEdit5First)
                    || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1114699638), StringTable.ains(1114699398), this.documentNumber);
                }
                else
                {
                    if (this.documentType.Equals(DocumentTypes.RecordEdit5Second)
                        || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
                    {
                        ValueConverter.SetFormTitle(this, 2, StringTable.ains(1114699540), StringTable.ains(1114699596), this.documentNumber);
                    }
                }
                this.deleteButton.Text = StringTable.ains(1114676945);
                this.SetReadOnly(false);
                break;
            // Blank follows a delete or a failed lookup in Save. The editors are reset and locked,
            // and only New stays enabled to start another record.
            case ValueConverter.EditMode.Blank:
                this.newButton.Enabled = true;
                this.printButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.saveButton.Enabled = false;
                this.deleteButton.Image = iResLib.Properties.Resources.refresh_16;
                if (this.documentType.Equals(DocumentTypes.RecordEdit5First)
                    || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
                {
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1114699417), StringTable.ains(1114699398), string.Empty);
                }
                else
                {
                    if (this.documentType.Equals(DocumentTypes.RecordEdit5Second)
                        || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
                    {
                        ValueConverter.SetFormTitle(this, 1, StringTable.ains(1114699438), StringTable.ains(1114699596), string.Empty);
                    }
                }
                // ResetFields runs before SetReadOnly(true), so the editors are refilled while
                // still writable and then locked.
                this.ResetFields();
                this.deleteButton.Text = StringTable.ains(1114684971);
                this.SetReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }
    /// <summary>
    /// Puts every editor into its starting state for the current family. It sets labels and the
    /// partner lookup filter, rebuilds the two direction choices with the first one selected, and
    /// reads the family's default accounts. It then clears the rest, fills the currency combos and
    /// rebinds the account lookups. New records, loaded records and Blank all pass through it.
    /// </summary>
    private void ResetFields()
    {
        if (this.documentType.Equals(DocumentTypes.RecordEdit5First)
            || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
        {
            this.sourceAccountLabel.Text = StringTable.ains(1114699571);
            this.titleLabel.Text = StringTable.ains(1114699742);
            this.partnerLabel.Text = StringTable.ains(1114699707);
            this.dataService.SetupLookUpFiltered(this.partnerLookUp, StringTable.ains(1114699693));
            // Clearing first keeps repeated resets from adding the two direction items again.
            this.directionCombo.Properties.Items.Clear();
            this.directionCombo.Properties.Items.Add(StringTable.ains(1114699686));
            this.directionCombo.Properties.Items.Add(StringTable.ains(1114698833));
            this.directionCombo.EditValue = StringTable.ains(1114699686);
            // The default source and target accounts are read through journalWriter.FindIisValue and put
            // into the account editors after the lookups are bound below.
            this.sourceAccount = this.journalWriter.FindIisValue(StringTable.ains(1114691203));
            this.targetAccount = this.journalWriter.FindIisValue(StringTable.ains(1114691383));
        }
        else
        {
            if (this.documentType.Equals(DocumentTypes.RecordEdit5Second)
                || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
            {
                this.sourceAccountLabel.Text = StringTable.ains(1114698828);
                this.titleLabel.Text = StringTable.ains(1114698858);
                this.partnerLabel.Text = StringTable.ains(1114698961);
                this.dataService.SetupLookUpFiltered(this.partnerLookUp, StringTable.ains(1114698946));
                this.directionCombo.Properties.Items.Clear();
                this.directionCombo.Properties.Items.Add(StringTable.ains(1114699003));
                this.directionCombo.Properties.Items.Add(StringTable.ains(1114698998));
                this.directionCombo.EditValue = StringTable.ains(1114699003);
                this.sourceAccount = this.journalWriter.FindIisValue(StringTable.ains(1114687508));
                this.targetAccount = this.journalWriter.FindIisValue(StringTable.ains(1114687531));
            }
        }
        // Fields shared by both families: branch from OfficeCode, date from now, user from
        // ChildSettings, and zero rate, amount and balance.
        this.numberEdit.Text = string.Empty;
        this.branchEdit.EditValue = AppSettings.OfficeCode;
        this.dateEdit.EditValue = System.DateTime.Now;
        this.currencyCombo.Text = string.Empty;
        this.targetCurrencyCombo.Text = string.Empty;
        // Clearing the account editors before they are rebound means the later assignment of
        // sourceAccount/targetAccount counts as a change, so the account change handlers run and
        // set the currencies and balance.
        this.sourceAccountEdit.EditValue = string.Empty;
        this.targetAccountEdit.EditValue = string.Empty;
        this.sourceAccountEdit.Properties.ShowClearButton = false;
        this.targetAccountEdit.Properties.ShowClearButton = false;
        // Setting 0 fires OnRateChanged and OnTargetRateChanged, which replace any non-positive
        // rate with 1.
        this.rateEdit.EditValue = 0m;
        this.targetRateEdit.EditValue = 0m;
        this.noteEdit.Text = string.Empty;
        this.userEdit.EditValue = PermissionChecker.ChildSettings;
        this.amountEdit.EditValue = 0m;
        this.balanceEdit.EditValue = 0m;
        // A new LookUpPopulator is made on each reset, so the four journal texts are read fresh
        // every time.
        this.lookUpPopulator = new LookUpPopulator();
        this.journalNote1 = this.lookUpPopulator.GetTitle(StringTable.ains(1114698977));
        this.journalNote2 = this.lookUpPopulator.GetTitle(StringTable.ains(1114698902));
        this.journalNote3 = this.lookUpPopulator.GetTitle(StringTable.ains(1114698940));
        this.journalNote4 = this.lookUpPopulator.GetTitle(StringTable.ains(1114698913));

        ValueConverter.ShowStatus(UiHelper.EmptyText);

        // Both combos get the same currency list. Their values are set afterwards from the chosen
        // accounts or the partner, since SetReadOnly keeps them read-only.
        this.dataService.FillCodeCombo(this.currencyCombo);
        this.dataService.FillCodeCombo(this.targetCurrencyCombo);

        // Administrator and Owner roles pass false as the last PopulateSearchLookUp argument,
        // while every other role passes true. OnSourceAccountEnter and OnTargetAccountEnter repeat
        // the same split.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner)
        {
            this.journalWriter.PopulateSearchLookUp(this.sourceAccountEdit, StringTable.ains(1114677748), true, false);
            this.journalWriter.PopulateSearchLookUp(this.targetAccountEdit, string.Empty, true, false);
        }
        else
        {
            this.journalWriter.PopulateSearchLookUp(this.sourceAccountEdit, StringTable.ains(1114677748), true, true);
            this.journalWriter.PopulateSearchLookUp(this.targetAccountEdit, string.Empty, true, true);
        }

        // These assignments fire OnSourceAccountChanged and OnTargetAccountChanged, which fill the
        // currency combos and the balance display.
        this.sourceAccountEdit.EditValue = this.sourceAccount;
        this.targetAccountEdit.EditValue = this.targetAccount;
        ValueConverter.FormatRate(this.rateEdit);
        ValueConverter.FormatRate(this.targetRateEdit);
        ValueConverter.FormatAmount(this.amountEdit, false);
        ValueConverter.FormatAmount(this.balanceEdit, false);

        // Reads the mode as it stands when ResetFields is called. OnNewClick therefore sets New
        // before PrepareNewRecord, and LoadRecord calls ResetFields while the mode is still Edit
        // or View.
        if (this.mode == ValueConverter.EditMode.New)
        {
            ValueConverter.ApplyEditorLook(this.dateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(this.dateEdit);
        }
    }
    /// <summary>
    /// Locks or unlocks the editors. Number and date are forced read-only when HasAccess returns
    /// true for the family's key with ChangeNumber or ChangeDate; otherwise they follow readOnly.
    /// Accounts, rates, note and amount always follow readOnly.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
        {
            if (this.permissionChecker.HasAccess(StringTable.ains(1114699095), PermissionChecker.AccessLevel.ChangeNumber, true))
            {
                this.numberEdit.Properties.ReadOnly = true;
            }
            else
            {
                this.numberEdit.Properties.ReadOnly = readOnly;
            }

            if (this.permissionChecker.HasAccess(StringTable.ains(1114699095), PermissionChecker.AccessLevel.ChangeDate, true))
            {
                this.dateEdit.Properties.ReadOnly = true;
            }
            else
            {
                this.dateEdit.Properties.ReadOnly = readOnly;
            }
        }
        else
        {
            if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
            {
                if (this.permissionChecker.HasAccess(StringTable.ains(1114699135), PermissionChecker.AccessLevel.ChangeNumber, true))
                {
                    this.numberEdit.Properties.ReadOnly = true;
                }
                else
                {
                    this.numberEdit.Properties.ReadOnly = readOnly;
                }

                if (this.permissionChecker.HasAccess(StringTable.ains(1114699135), PermissionChecker.AccessLevel.ChangeDate, true))
                {
                    this.dateEdit.Properties.ReadOnly = true;
                }
                else
                {
                    this.dateEdit.Properties.ReadOnly = readOnly;
                }
            }
        }

        this.sourceAccountEdit.Properties.ReadOnly = readOnly;
        this.targetAccountEdit.Properties.ReadOnly = readOnly;
        // The currency combos are read-only whatever the argument is. Their values come only from
        // the account change handlers, the partner picker and LoadRecord/LoadDetail.
        this.currencyCombo.Properties.ReadOnly = true;
        this.targetCurrencyCombo.Properties.ReadOnly = true;
        this.rateEdit.Properties.ReadOnly = readOnly;
        this.targetRateEdit.Properties.ReadOnly = readOnly;
        this.noteEdit.Properties.ReadOnly = readOnly;
        this.amountEdit.Properties.ReadOnly = readOnly;
        // Direction and partner can be chosen only for a new record. Once a document is stored
        // they are locked and the partner button is disabled, even when readOnly is false.
        if (this.mode == ValueConverter.EditMode.View || this.mode == ValueConverter.EditMode.Edit)
        {
            this.directionCombo.Properties.ReadOnly = true;
            this.partnerLookUp.Properties.ReadOnly = true;
            this.partnerButton.Enabled = false;
        }
        else
        {
            this.directionCombo.Properties.ReadOnly = readOnly;
            this.partnerLookUp.Properties.ReadOnly = readOnly;
            this.partnerButton.Enabled = !readOnly;
        }
    }
    /// <summary>
    /// Moves View to Edit so that Save becomes available. In New, Edit and Blank it does nothing,
    /// so the change events fired while LoadRecord fills editors are harmless until LoadRecord sets
    /// View at its end.
    /// </summary>
    private void MarkModified()
    {
        if (this.mode == ValueConverter.EditMode.View)
        {
            this.mode = ValueConverter.EditMode.Edit;
            this.ApplyMode();
        }
    }
    /// <summary>
    /// Refreshes every open form whose Name equals the family's browser name. Each match is cast to
    /// RecordBrowserForm4 and its data reloaded, so a saved or deleted document shows up in open
    /// lists.
    /// </summary>
    private void RefreshBrowsers()
    {
        string formName = string.Empty;
        if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
        {
            formName = StringTable.ains(1114699032);
        }
        else if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
        {
            formName = StringTable.ains(1114699014);
        }
        // The loop uses an index over Application.OpenForms and calls RefreshData on each match in
        // turn.
        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
        {
            System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms[i];
            if (form.Name.Equals(formName))
            {
                ((RecordBrowserForm4)(object)form).RefreshData();
            }
        }
    }
    /// <summary>
    /// Replaces the number with the next value from cacheStore and sets documentNumber to the same
    /// text. Afterwards documentNumber equals the number Save uses, unless the stored text has
    /// surrounding spaces.
    /// </summary>
    private void TakeNextNumber()
    {
        this.numberEdit.Text = this.cacheStore.ReadValue();
        this.documentNumber = this.numberEdit.Text;
    }
    /// <summary>
    /// Starts a fresh record. ResetFields runs first, then the placeholder number is shown.
    /// originalAmount 0 and an empty originalSourceAccount make Save check the full amount against
    /// the balance.
    /// </summary>
    private void PrepareNewRecord()
    {
        this.ResetFields();
        // The placeholder comes from ains(1114699045). Save takes a number from cacheStore only
        // when the trimmed, upper-cased editor text equals ains(1114698587), and otherwise keeps
        // what the user typed.
        this.numberEdit.Text = StringTable.ains(1114699045);
        this.documentNumber = this.numberEdit.Text;
        this.originalAmount = 0m;
        this.originalSourceAccount = string.Empty;
    }
    /// <summary>
    /// Validates the editors, checks balance and partner limits, then queues header, detail,
    /// journal lines and number-cache update on one RecordWriter3 and executes once. It inserts in
    /// New mode and updates in Edit mode. Any failed check shows a message, focuses the offending
    /// editor and returns before anything is queued.
    /// </summary>
    private void Save()
    {
        // Only an edit of a stored record asks for Edit permission here. A new record got its
        // Insert check in OnNewClick, and both set ApprovalReference.
        if (this.mode == ValueConverter.EditMode.Edit)
        {
            if (this.documentType.Equals(DocumentTypes.RecordEdit5First)
                || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
            {
                if (!this.permissionChecker.CheckPermission(StringTable.ains(1114699095), PermissionChecker.AccessLevel.Edit, true
                    , out this.ApprovalReference))
                {
                    return;
                }
            }
            else
            {
                if (this.documentType.Equals(DocumentTypes.RecordEdit5Second)
                    || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
                {
                    if (!this.permissionChecker.CheckPermission(StringTable.ains(1114699135), PermissionChecker.AccessLevel.Edit, true
                        , out this.ApprovalReference))
                    {
                        return;
                    }
                }
            }
        }
        // IsModuleOpen can stop the save for this header table and documentType before any field
        // is read.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
        if (!accessChecker.IsModuleOpen(this.headerTable, StringTable.ains(1114684745), StringTable.ains(1114687429), this.documentType))
        {
            return;
        }
        string number;
        string message = string.Empty;
        RecordWriter3 insertWriter, updateWriter;
        int lineNo;
        System.DateTime postingDate;
        int result;
        decimal debit, credit, amount, balance;
        string note;
        decimal converted;
        string sourceRateType, targetRateType;
        string detailId;
        string errorText = string.Empty;
        // result starts at -1 and is reused for each RecordExists call and then for Execute.
        result = -1;
        number = this.numberEdit.Text.Trim();
        // The checks run in a fixed order: number, date, direction, partner, source account,
        // target account, source currency, target currency. The first empty one decides the
        // message and which editor gets focus.
        if (this.numberEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114699216);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.numberEdit.Focus();
            // Writes the trimmed (empty) text back so that leading spaces do not remain in the
            // editor.
            this.numberEdit.EditValue = number;
            return;
        }

        if (this.dateEdit.EditValue == null)
        {
            message = StringTable.ains(1114699253);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.dateEdit.Focus();
            return;
        }

        if (this.directionCombo.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114699157);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.directionCombo.Focus();
            return;
        }

        if (this.partnerLookUp.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114698321);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.partnerLookUp.Focus();
            return;
        }

        if (this.sourceAccountEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114698258);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.sourceAccountEdit.Focus();
            return;
        }

        if (this.targetAccountEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114698280);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.targetAccountEdit.Focus();
            return;
        }

        // Both currency combos use the same message. They are read-only, so an empty one means the
        // account or partner did not supply a currency.
        if (this.currencyCombo.EditValue == null)
        {
            message = StringTable.ains(1114698445);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.currencyCombo.Focus();
            return;
        }

        if (this.targetCurrencyCombo.EditValue == null)
        {
            message = StringTable.ains(1114698445);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.targetCurrencyCombo.Focus();
            return;
        }

        // The rounded amount feeds only the balance check below. The rows and journal lines read
        // amountEdit.EditValue again.
        amount = System.Convert.ToDecimal(this.amountEdit.EditValue);
        amount = System.Math.Round(amount, AppSettings.MoneyRoundingDecimals);
        // Balance applies to the second direction of the first family and the first direction of
        // the second family.
        if (this.directionCombo.Text.Equals(StringTable.ains(1114698833))
            || this.directionCombo.Text.Equals(StringTable.ains(1114699003)))
        {
            // The balance is computed for the source account as of now, not for the posting date
            // in dateEdit.
            balance = this.journalWriter.ComputeBalanceForDate(System.DateTime.Now, System.Convert.ToString(this.sourceAccountEdit.EditValue));
            // On edit only the increase over the saved amount has to be covered by the source
            // balance. For example, saved 100 and new 150 needs a balance of at least 50, while
            // lowering the amount never fails here. In New mode originalAmount is zero.
            if (amount > this.originalAmount && balance < amount - this.originalAmount)
            {
                message = StringTable.ains(1114698479);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.amountEdit.Focus();
                return;
            }
            // A source account different from the loaded one, which covers every new record, must
            // cover the whole amount. Example: loaded account A with 100, switched to B with
            // balance 80, amount 100: 80 < 100 fails even though the amount did not rise.
            if (!this.sourceAccountEdit.EditValue.ToString().Equals(this.originalSourceAccount) && balance < amount)
            {
                message = StringTable.ains(1114698479);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.amountEdit.Focus();
                return;
            }
        }

        // The partner limit applies to the second direction of each family. CheckPartnerLimit
        // receives the unrounded new amount, the original amount and the branch, so on edit it can
        // allow for what was already saved.
        if (this.directionCombo.Text.Equals(StringTable.ains(1114698833))
            || this.directionCombo.Text.Equals(StringTable.ains(1114698998)))
        {
            if (!this.priceCalculator.CheckPartnerLimit(this.partnerLookUp.EditValue.ToString(),
                System.Convert.ToDecimal(this.amountEdit.EditValue),
                this.originalAmount, this.branchEdit.EditValue.ToString(), false))
            {
                message = StringTable.ains(1114698368);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.amountEdit.Focus();
                return;
            }
        }

        // Placeholder only; both the insert and the update branch rebuild postingDate from
        // dateEdit.
        postingDate = System.DateTime.Now;

        // The name returned for each currency selects the conversion formula below. An empty
        // source name switches to the target-only formulas.
        sourceRateType = this.dataService.GetCurrencyName(this.currencyCombo.Text);
        targetRateType = this.dataService.GetCurrencyName(this.targetCurrencyCombo.Text);

        ValueConverter.SetProgress(10);

        // Insert path. It picks or checks the number, queues inserts for header and detail plus
        // the journal pair, and executes once.
        if (this.mode == ValueConverter.EditMode.New)
        {
            // An automatic number is drawn only at this point, after all checks have passed. A
            // save that fails validation therefore does not use up a number.
            if (this.numberEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                this.TakeNextNumber();
                number = this.numberEdit.Text.Trim();
            }

            // The number must be unused both in the header table and in the history table. A
            // RecordExists result of 1 blocks the save.
            result = this.queryRunner.RecordExists(this.headerTable, StringTable.ains(1114679816), number);
            if (result == 1)
            {
                message = string.Format(StringTable.ains(1114698582), number);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.numberEdit.Focus();
                return;
            }

            result = this.queryRunner.RecordExists(this.historyTable, StringTable.ains(1114679816), number);
            if (result == 1)
            {
                message = string.Format(StringTable.ains(1114698582), number);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.numberEdit.Focus();
                return;
            }

            // New records take the date from dateEdit and the time of day from the clock. The
            // update branch keeps the time stored in dateEdit instead.
            postingDate = new System.DateTime(this.dateEdit.DateTime.Year,
                this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day,
                System.DateTime.Now.Hour, System.DateTime.Now.Minute,
                System.DateTime.Now.Second);

            // Header, detail, journal lines and the number-cache update all go into insertWriter.
            // Nothing reaches the database until Execute below.
            insertWriter = new RecordWriter3();
            insertWriter.Begin(RecordWriter3.BatchAction.Insert, this.headerTable);
            insertWriter.SetValue(StringTable.ains(1114679816), number);
            insertWriter.SetValue(StringTable.ains(1114698511), this.branchEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114681232), this.sourceAccountEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114698544), this.targetAccountEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114686090), postingDate);
            insertWriter.SetValue(StringTable.ains(1114681173), this.currencyCombo.EditValue);
            insertWriter.SetValue(StringTable.ains(1114698528), this.rateEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114682231), this.documentType);
            insertWriter.SetValue(StringTable.ains(1114698715), this.amountEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114686122), this.noteEdit.EditValue.ToString());
            insertWriter.SetValue(StringTable.ains(1114698696), this.userEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
            insertWriter.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            insertWriter.SetValue(StringTable.ains(1114698741), this.partnerLookUp.EditValue);
            insertWriter.SetValue(StringTable.ains(1114698725), this.directionCombo.EditValue);
            // The approval column is written only when CheckPermission returned a reference.
            if (!string.IsNullOrEmpty(this.ApprovalReference))
            {
                insertWriter.SetValue(StringTable.ains(1114698643), this.ApprovalReference);
            }
            insertWriter.EndCommand();

            // The detail key joins the number, branch text and the current tick count with the
            // ains(1114678098) separator and adds the ains(1114698626) suffix. The tick count
            // makes each insert produce a different key.
            detailId = number + StringTable.ains(1114678098) + this.branchEdit.Text
                + StringTable.ains(1114678098)
                + System.DateTime.Now.Ticks.ToString()
                + StringTable.ains(1114698626);

            // If any Convert or division below throws, the empty catch leaves converted at 0 and
            // the detail row is written with 0.
            converted = 0;

            try
            {
                // Worked example with amount 1000, source rate 4 and target rate 2. The first
                // source type gives round(1000/4)·2 = 500 and the second gives round(1000·4)/2 =
                // 2000. With an empty source type, the target type alone gives 1000·2 or 1000/2,
                // or 1000 unchanged for any other type.
                if (sourceRateType.Equals(StringTable.ains(1114685032)))
                {
                    converted = System.Math.Round(
                        System.Convert.ToDecimal(this.amountEdit.EditValue)
                        / System.Convert.ToDecimal(this.rateEdit.EditValue)
                        , AppSettings.TotalRoundingDecimals) * System.Convert.ToDecimal(this.targetRateEdit.EditValue);
                }
                else if (sourceRateType.Equals(StringTable.ains(1114687462)))
                {
                    converted = System.Math.Round(
                        System.Convert.ToDecimal(this.amountEdit.EditValue)
                        * System.Convert.ToDecimal(this.rateEdit.EditValue)
                        , AppSettings.TotalRoundingDecimals) / System.Convert.ToDecimal(this.targetRateEdit.EditValue);
                }
                else if (sourceRateType.Equals(string.Empty))
                {
                    if (targetRateType.Equals(StringTable.ains(1114685032)))
                    {
                        converted = System.Math.Round(
                            System.Convert.ToDecimal(this.amountEdit.EditValue)
                            * System.Convert.ToDecimal(this.targetRateEdit.EditValue)
                            , AppSettings.TotalRoundingDecimals);
                    }
                    else if (targetRateType.Equals(StringTable.ains(1114687462)))
                    {
                        converted = System.Math.Round(
                            System.Convert.ToDecimal(this.amountEdit.EditValue)
                            / System.Convert.ToDecimal(this.targetRateEdit.EditValue)
                            , AppSettings.TotalRoundingDecimals);
                    }
                    else
                    {
                        converted = System.Convert.ToDecimal(this.amountEdit.EditValue);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Intermediate results are rounded to TotalRoundingDecimals places and the stored result to MoneyRoundingDecimals
            // places, so the two settings can differ.
            converted = System.Math.Round(converted, AppSettings.MoneyRoundingDecimals);

            insertWriter.Begin(RecordWriter3.BatchAction.Insert, this.detailTable);
            insertWriter.SetValue(StringTable.ains(1114679833), detailId);
            insertWriter.SetValue(StringTable.ains(1114698683), 1);
            insertWriter.SetValue(StringTable.ains(1114679816), number);
            insertWriter.SetValue(StringTable.ains(1114681232), this.targetAccountEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114681173), this.targetCurrencyCombo.EditValue);
            insertWriter.SetValue(StringTable.ains(1114698528), this.targetRateEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114698715), converted);
            insertWriter.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
            insertWriter.EndCommand();

            // Journal lines are written only when the amount is above 0. A zero amount still
            // stores header and detail but no lines. lineNo runs 1, 2, so each document gets
            // exactly one debit and one credit of the same amount.
            debit = 0;
            credit = 0;
            lineNo = 0;
            note = System.Convert.ToString(this.noteEdit.EditValue);

            if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
            {
                if (this.directionCombo.Text.Equals(StringTable.ains(1114699686)))
                {
                    if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                    {
                        debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        credit = 0;
                        lineNo += 1;
                        // The argument after the account is ains(1114675178) on every debit line
                        // and ains(1114675130) on every credit line, in all eight calls of each
                        // branch.
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.sourceAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675178), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                            , this.journalNote1
                            , ref insertWriter);

                        debit = 0;
                        credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        lineNo += 1;
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.targetAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675130), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive, string.Empty
                            , ref insertWriter);
                    }
                }
                else
                {
                    // First family, other direction: sides are swapped, so the source is credited
                    // and the target debited, and the first line gets journalNote2.
                    if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                    {
                        debit = 0;
                        credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        lineNo += 1;
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.sourceAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675130), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                            , this.journalNote2,
                            ref insertWriter);

                        debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        credit = 0;
                        lineNo += 1;
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.targetAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675178), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive, string.Empty
                            , ref insertWriter);
                    }
                }

            }
            else if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
            {
                // Second family, first direction: the source is credited and the target debited,
                // with journalNote3 on the first line.
                if (this.directionCombo.Text.Equals(StringTable.ains(1114699003)))
                {
                    if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                    {
                        debit = 0;
                        credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        lineNo += 1;
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.sourceAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675130), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                            , this.journalNote3
                            , ref insertWriter);

                        debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        credit = 0;
                        lineNo += 1;
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.targetAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675178), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive, string.Empty
                            , ref insertWriter);
                    }
                }
                else
                {
                    // Second family, other direction: the source is debited and the target
                    // credited, with journalNote4 on the first line.
                    if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                    {
                        debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        credit = 0;
                        lineNo += 1;
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.sourceAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675178), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                            , this.journalNote4
                            , ref insertWriter);

                        debit = 0;
                        credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        lineNo += 1;
                        this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                            , postingDate, StringTable.ains(1114679482), note
                            , this.targetAccountEdit.EditValue.ToString()
                            , StringTable.ains(1114675130), debit, credit
                            , System.Convert.ToString(this.branchEdit.EditValue)
                            , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive, string.Empty
                            , ref insertWriter);
                    }
                }
            }

            ValueConverter.SetProgress(20);

            // documentNumber differs from number when the user typed a number instead of drawing
            // one. BuildUpdateCommand then joins the same batch, so the cache changes only if the
            // insert succeeds.
            if (!this.documentNumber.Equals(number))
            {
                this.cacheStore.BuildUpdateCommand(this.documentNumber, number, ref insertWriter);
            }
            // Execute returns 0 on success; any other value leaves the form in its current mode
            // and shows errorText.
            result = insertWriter.Execute(out errorText);
            insertWriter = null;

            if (result == 0)
            {
                // The audit entry records insert, number, source account, user, machine, office
                // and approval reference, and is written only after a successful Execute.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Transaction, string.Empty, StringTable.ains(1114698665), string.Empty, number,
                        this.sourceAccountEdit.EditValue.ToString(), NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings,
                        AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
                        System.DateTime.Now, AppInfo.Title,
                        System.Windows.Forms.Application.ProductVersion,
                        this.ApprovalReference);

                this.documentNumber = number;
                // Reloading from the database refreshes detailIdEdit, originalAmount and
                // originalSourceAccount, so a following edit is checked against what was stored.
                // LoadRecord itself ends in View.
                this.LoadRecord(number);
                message = string.Format(StringTable.ains(1114697822), number);
                // Any text from BuildYearWarning for the posting date is appended to the success
                // message.
                string warning = this.dataService.BuildYearWarning(postingDate);
                if (warning != string.Empty)
                {
                    message += warning;
                }
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.mode = ValueConverter.EditMode.View;
                this.ApplyMode();
                this.RefreshBrowsers();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
            }
            else
            {
                // On result -2 the mode becomes Edit without calling ApplyMode, so the next Save
                // takes the update branch. Other failures keep New.
                if (result == -2)
                {
                    this.mode = ValueConverter.EditMode.Edit;
                }

                message = string.Format(StringTable.ains(1114697835), number, errorText);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
        else
        {
            // Update path for a stored record. The header and detail rows are updated by key, and
            // the journal pair is re-queued after WriteHeader for the old number.
            if (this.mode == ValueConverter.EditMode.Edit)
            {
                // The automatic-number marker is refused here. A stored record must keep or
                // receive an explicit number.
                if (this.numberEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
                {
                    message = string.Format(StringTable.ains(1114697783), number);
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    this.numberEdit.Focus();
                    return;
                }

                // The stored record must still exist under documentNumber. A RecordExists result
                // of 0 blanks the form instead of writing.
                result = this.queryRunner.RecordExists(this.headerTable, StringTable.ains(1114679816), this.documentNumber);

                if (result == 0)
                {
                    message = string.Format(StringTable.ains(1114697974), this.documentNumber);
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    this.mode = ValueConverter.EditMode.Blank;
                    this.ApplyMode();
                    return;
                }

                // Renumbering: the new number must be free in both the header and history tables,
                // like an insert.
                if (!number.Equals(this.documentNumber))
                {
                    result = this.queryRunner.RecordExists(this.headerTable, StringTable.ains(1114679816), number);
                    if (result == 1)
                    {
                        message = string.Format(StringTable.ains(1114698582), number);
                        System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        this.numberEdit.Focus();
                        return;
                    }

                    result = this.queryRunner.RecordExists(this.historyTable, StringTable.ains(1114679816), number);
                    if (result == 1)
                    {
                        message = string.Format(StringTable.ains(1114698582), number);
                        System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        this.numberEdit.Focus();
                        return;
                    }
                }

                postingDate = new System.DateTime(this.dateEdit.DateTime.Year,
                    this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day,
                    this.dateEdit.DateTime.Hour, this.dateEdit.DateTime.Minute,
                    this.dateEdit.DateTime.Second);

                // SetValue writes the new number while AddWhere matches the old documentNumber, so
                // renumbering and updating happen in one statement.
                updateWriter = new RecordWriter3();
                updateWriter.Begin(RecordWriter3.BatchAction.Update, this.headerTable);
                updateWriter.SetValue(StringTable.ains(1114679816), number);
                updateWriter.SetValue(StringTable.ains(1114698511), this.branchEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114681232), this.sourceAccountEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114698544), this.targetAccountEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114686090), postingDate);
                updateWriter.SetValue(StringTable.ains(1114681173), this.currencyCombo.EditValue);
                updateWriter.SetValue(StringTable.ains(1114698528), this.rateEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114682231), this.documentType);
                updateWriter.SetValue(StringTable.ains(1114698715), this.amountEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114686122), this.noteEdit.EditValue.ToString());
                // The update writes the user editor to a different column than the insert does,
                // and it does not set the logged-in user id column.
                updateWriter.SetValue(StringTable.ains(1114698111), this.userEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                updateWriter.SetValue(StringTable.ains(1114698741), this.partnerLookUp.EditValue);
                updateWriter.SetValue(StringTable.ains(1114698725), this.directionCombo.EditValue);
                if (!string.IsNullOrEmpty(this.ApprovalReference))
                {
                    updateWriter.SetValue(StringTable.ains(1114698643), this.ApprovalReference);
                }
                updateWriter.AddWhere(StringTable.ains(1114679816),
                    StringTable.ains(1114673589), this.documentNumber, string.Empty);
                updateWriter.EndCommand();

                // The detail row is found by the key LoadDetail put in the hidden editor, not by
                // number. Its number column is then set to the new number.
                detailId = this.detailIdEdit.EditValue.ToString();

                converted = 0;

                try
                {
                    if (sourceRateType.Equals(StringTable.ains(1114685032)))
                    {
                        converted = System.Math.Round(
                            System.Convert.ToDecimal(this.amountEdit.EditValue)
                            / System.Convert.ToDecimal(this.rateEdit.EditValue)
                            , AppSettings.TotalRoundingDecimals) * System.Convert.ToDecimal(this.targetRateEdit.EditValue);
                    }
                    else if (sourceRateType.Equals(StringTable.ains(1114687462)))
                    {
                        converted = System.Math.Round(
                            System.Convert.ToDecimal(this.amountEdit.EditValue)
                            * System.Convert.ToDecimal(this.rateEdit.EditValue)
                            , AppSettings.TotalRoundingDecimals) / System.Convert.ToDecimal(this.targetRateEdit.EditValue);
                    }
                    else if (sourceRateType.Equals(string.Empty))
                    {
                        if (targetRateType.Equals(StringTable.ains(1114685032)))
                        {
                            converted = System.Math.Round(
                                System.Convert.ToDecimal(this.amountEdit.EditValue)
                                * System.Convert.ToDecimal(this.targetRateEdit.EditValue)
                                , AppSettings.TotalRoundingDecimals);
                        }
                        else if (targetRateType.Equals(StringTable.ains(1114687462)))
                        {
                            converted = System.Math.Round(
                                System.Convert.ToDecimal(this.amountEdit.EditValue)
                                / System.Convert.ToDecimal(this.targetRateEdit.EditValue)
                                , AppSettings.TotalRoundingDecimals);
                        }
                        else
                        {
                            converted = System.Convert.ToDecimal(this.amountEdit.EditValue);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                converted = System.Math.Round(converted, AppSettings.MoneyRoundingDecimals);

                updateWriter.Begin(RecordWriter3.BatchAction.Update, this.detailTable);
                updateWriter.SetValue(StringTable.ains(1114679816), number);
                updateWriter.SetValue(StringTable.ains(1114698683), 1);
                updateWriter.SetValue(StringTable.ains(1114681232), this.targetAccountEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114681173), this.targetCurrencyCombo.EditValue);
                updateWriter.SetValue(StringTable.ains(1114698528), this.targetRateEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114698715), converted);
                updateWriter.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                updateWriter.AddWhere(StringTable.ains(1114679833),
                    StringTable.ains(1114673589), detailId, string.Empty);
                updateWriter.EndCommand();
                // WriteHeader is queued with the old number before the new journal lines. Delete
                // queues the same call before removing the rows.
                this.journalWriter.WriteHeader(this.documentNumber, ref updateWriter);

                debit = 0;
                credit = 0;
                lineNo = 0;
                note = System.Convert.ToString(this.noteEdit.EditValue);

                if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
                {
                    if (this.directionCombo.Text.Equals(StringTable.ains(1114699686)))
                    {
                        if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                        {
                            debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            credit = 0;
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.sourceAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675178), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                                , this.journalNote1, ref updateWriter);

                            debit = 0;
                            credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.targetAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675130), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One
                                , JournalWriter3.SettingKeyFive, string.Empty, ref updateWriter);
                        }
                    }
                    else
                    {
                        if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                        {
                            debit = 0;
                            credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.sourceAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675130), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                                , this.journalNote2,
                                ref updateWriter);

                            debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            credit = 0;
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.targetAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675178), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                                , string.Empty, ref updateWriter);
                        }
                    }

                }
                else if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
                {
                    if (this.directionCombo.Text.Equals(StringTable.ains(1114699003)))
                    {
                        if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                        {
                            debit = 0;
                            credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.sourceAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675130), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                                , this.journalNote3
                                , ref updateWriter);

                            debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            credit = 0;
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.targetAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675178), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive, string.Empty
                                , ref updateWriter);
                        }
                    }
                    else
                    {
                        if (System.Convert.ToDecimal(this.amountEdit.EditValue) > 0)
                        {
                            debit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            credit = 0;
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.sourceAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675178), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive
                                , this.journalNote4
                                , ref updateWriter);

                            debit = 0;
                            credit = System.Convert.ToDecimal(this.amountEdit.EditValue);
                            lineNo += 1;
                            this.journalWriter.WriteRecord(lineNo, number, StringTable.ains(1114674994)
                                , postingDate, StringTable.ains(1114679482), note
                                , this.targetAccountEdit.EditValue.ToString()
                                , StringTable.ains(1114675130), debit, credit
                                , System.Convert.ToString(this.branchEdit.EditValue)
                                , StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyFive, string.Empty
                                , ref updateWriter);
                        }
                    }
                }

                ValueConverter.SetProgress(20);

                // When the number changed, the cache update is queued so that it commits together
                // with the header and detail changes.
                if (!this.documentNumber.Equals(number))
                {
                    this.cacheStore.BuildUpdateCommand(this.documentNumber, number, ref updateWriter);
                }

                result = updateWriter.Execute(out errorText);
                updateWriter = null;

                // Only this success path moves the progress indicator to 100.
                if (result == 0)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Transaction, string.Empty, StringTable.ains(1114698091), string.Empty, number,
                        this.sourceAccountEdit.EditValue.ToString(), NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings,
                        AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
                        System.DateTime.Now, AppInfo.Title,
                        System.Windows.Forms.Application.ProductVersion,
                        this.ApprovalReference);

                    this.documentNumber = number;
                    this.LoadRecord(number);
                    message = string.Format(StringTable.ains(1114697822), number);
                    string warning = this.dataService.BuildYearWarning(postingDate);
                    if (warning != string.Empty)
                    {
                        message += warning;
                    }
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.mode = ValueConverter.EditMode.View;
                    this.ApplyMode();
                    this.RefreshBrowsers();
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                    ValueConverter.SetProgress(100);
                }
                else
                {
                    // On failure the mode stays Edit, so the user can correct the fields and save
                    // again.
                    message = string.Format(StringTable.ains(1114697835), number, errorText);
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
        }
    }
    /// <summary>
    /// Resets the form, then reads the header row for number. The query is parameterised with
    /// ains(1114698231). A Query result above 0 returns early, and no row leaves the reset editors
    /// and the mode unchanged.
    /// </summary>
    private void LoadRecord(string number)
    {
        this.ResetFields();
        this.queryRunner.SetSql(StringTable.ains(1114698014));
        this.queryRunner.AddParameter(StringTable.ains(1114698231), (object)number);

        System.Data.DataTable table = null;
        // Query's return value above 0 is the only error path checked here, so nothing is shown to
        // the user on a failed query.
        if (this.queryRunner.Query(StringTable.ains(1114678444), ref table
            , true) > 0)
            return;
        if (table != null && table.Rows.Count > 0)
        {
            // Setting each editor fires its change handler. The account handlers fill currency and
            // balance, and MarkModified does nothing because the mode is not yet View.
            this.numberEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114679816)]);
            this.branchEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698511)]);
            this.partnerLookUp.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698741)]);
            this.directionCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698725)]);
            this.sourceAccountEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681232)]);
            this.targetAccountEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698544)]);
            this.dateEdit.EditValue = ValueConverter.FromDbNull(table.Rows[0][StringTable.ains(1114686090)]);
            this.currencyCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681173)]);
            this.rateEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698528)]);
            this.amountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698715)]);
            this.noteEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114686122)]);

            // Copies of the loaded values used by Save: originalAmount for the increase check and
            // originalSourceAccount for the account-change check.
            this.sourceAccount = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681232)]);
            this.targetAccount = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698544)]);
            this.originalAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698715)]);
            this.originalSourceAccount = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681232)]);

            // The detail row overrides the target account, target rate and currency set above.
            // View is set only after every editor has been filled.
            this.LoadDetail(number);
            this.mode = ValueConverter.EditMode.View;
            this.ApplyMode();
        }
    }
    /// <summary>
    /// Reads the first detail row for number and fills the detail key, target account, target rate
    /// and target currency. A failed query or no row leaves these editors as they were.
    /// </summary>
    private void LoadDetail(string number)
    {
        this.queryRunner.SetSql(StringTable.ains(1114698138));
        this.queryRunner.AddParameter(StringTable.ains(1114698231), (object)number);

        System.Data.DataTable table = null;
        if (this.queryRunner.Query(StringTable.ains(1114678444), ref table
            , true) > 0)
            return;
        if (table != null && table.Rows.Count > 0)
        {
            this.detailIdEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114679833)]);
            this.targetAccountEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681232)]);
            this.targetRateEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698528)]);
            this.targetCurrencyCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681173)]);
        }

        table = null;
    }
    /// <summary>
    /// In New mode it gives the drawn number back to cacheStore and blanks the form. For stored
    /// records it deletes the detail and header rows in one batch, after checking Delete
    /// permission. confirm=false skips the Yes/No prompt, which OnFormClosing relies on.
    /// </summary>
    private void Delete(bool confirm)
    {
        if (this.mode == ValueConverter.EditMode.Edit || this.mode == ValueConverter.EditMode.View)
        {
            if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
            {
                if (!this.permissionChecker.CheckPermission(StringTable.ains(1114699095), PermissionChecker.AccessLevel.Delete, true
            , out this.ApprovalReference))
                {
                    return;
                }
            }
            else
            {
                if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
                {
                    if (!this.permissionChecker.CheckPermission(StringTable.ains(1114699135), PermissionChecker.AccessLevel.Delete, true
                , out this.ApprovalReference))
                    {
                        return;
                    }
                }
            }

        }
        string message = string.Empty;
        // The rows are deleted under the stored documentNumber, so an unsaved change in numberEdit
        // does not redirect the delete. The editor text is what goes back to the cache.
        string number = this.documentNumber;
        string reservedNumber = this.numberEdit.Text.Trim();

        ValueConverter.SetProgress(0);

        // The prompt text depends on whether only a reserved number or a stored record is being
        // discarded.
        if (confirm)
        {
            if (this.mode == ValueConverter.EditMode.New)
            {
                message = string.Format(StringTable.ains(1114701529), reservedNumber);
            }
            else if (this.mode == ValueConverter.EditMode.Edit || this.mode == ValueConverter.EditMode.View)
            {
                message = string.Format(StringTable.ains(1114701536), reservedNumber);
            }

            if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
        }

        // Nothing is stored for a new record, so only the number goes back. The automatic-number
        // marker is not written to the cache.
        if (this.mode == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);
            if (this.numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                this.cacheStore.WriteValue(reservedNumber);
            }

            this.mode = ValueConverter.EditMode.Blank;
            this.ApplyMode();

            ValueConverter.SetProgress(100);
        }
        else
        {
            if (this.mode == ValueConverter.EditMode.Edit || this.mode == ValueConverter.EditMode.View)
            {
                // WriteHeader for the number, detail rows and header row all go into one writer.
                // The detail delete matches on number, so every detail row with that number is
                // removed.
                RecordWriter3 writer = new RecordWriter3();
                string errorText = string.Empty;
                ValueConverter.SetProgress(30);
                this.journalWriter.WriteHeader(number, ref writer);
                ValueConverter.SetProgress(60);
                writer.Begin(RecordWriter3.BatchAction.Delete, this.detailTable);
                writer.AddWhere(StringTable.ains(1114679816),
                    StringTable.ains(1114673589), number, string.Empty);
                writer.EndCommand();

                writer.Begin(RecordWriter3.BatchAction.Delete, this.headerTable);
                writer.AddWhere(StringTable.ains(1114679816),
                    StringTable.ains(1114673589), number, string.Empty);
                writer.EndCommand();

                int result = writer.Execute(out errorText);
                writer = null;

                // The audit entry, browser refresh and return of the number to the cache happen
                // only after a successful Execute. On failure the record and mode stay as they
                // were.
                if (result == 0)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Transaction, string.Empty, StringTable.ains(1114701492), string.Empty, number,
                            string.Empty, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings,
                            AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
                            System.DateTime.Now, AppInfo.Title,
                            System.Windows.Forms.Application.ProductVersion,
                            this.ApprovalReference);

                    this.RefreshBrowsers();

                    if (this.numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                    {
                        this.cacheStore.WriteValue(reservedNumber);
                    }

                    this.mode = ValueConverter.EditMode.Blank;
                    this.ApplyMode();
                    ValueConverter.SetProgress(100);
                }
                else
                {
                    message = StringTable.ains(1114701656) + errorText;
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }
    }
    private void OnSaveClick(object sender, System.EventArgs e)
    {
        // Save is bracketed by HideProgress and aope whether it succeeds or returns early.
        ValueConverter.HideProgress();
        this.Save();
        ValueConverter.SetActivity();
    }
    /// <summary>
    /// Checks Insert permission first, which also fills ApprovalReference. A form in Edit or New
    /// only gets a message and keeps its unsaved data. From View or Blank a new record is started.
    /// </summary>
    private void OnNewClick(object sender, System.EventArgs e)
    {
        if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
        {
            if (!this.permissionChecker.CheckPermission(StringTable.ains(1114699095), PermissionChecker.AccessLevel.Insert, true
                , out this.ApprovalReference))
            {
                return;
            }
        }
        else
        {
            if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
            {
                if (!this.permissionChecker.CheckPermission(StringTable.ains(1114699135), PermissionChecker.AccessLevel.Insert, true
                    , out this.ApprovalReference))
                {
                    return;
                }
            }
        }
        if (this.mode == ValueConverter.EditMode.Edit || this.mode == ValueConverter.EditMode.New)
        {
            System.Windows.Forms.MessageBox.Show(
                string.Format(StringTable.ains(1114701672), this.numberEdit.EditValue),
                AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Question);
        }
        else
        {
            this.ResetFields();
            // The mode is set before PrepareNewRecord, so its ResetFields call gives the date
            // editor the New look.
            this.mode = ValueConverter.EditMode.New;
            this.ApplyMode();
            this.PrepareNewRecord();
        }
    }
    private void OnDeleteClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        this.Delete(true);
        ValueConverter.SetActivity();
    }
    private void OnCloseClick(object sender, System.EventArgs e)
    {
        this.Close();
    }
    private void OnClockTick(object sender, System.EventArgs e)
    {
        this.clockEdit.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }
    /// <summary>
    /// Unsaved work (Edit or New) triggers a Yes/No/Cancel prompt. Yes saves but still cancels the
    /// close, so the form stays open either way. No closes, and in New it first releases the
    /// reserved number through Delete(false). Cancel keeps the form.
    /// </summary>
    private void OnFormClosing(object sender,
        System.Windows.Forms.FormClosingEventArgs e)
    {
        if (this.mode == ValueConverter.EditMode.Edit
            || this.mode == ValueConverter.EditMode.New)
        {
            System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(
                string.Format(StringTable.ains(1114701815), this.numberEdit.EditValue),
                AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                System.Windows.Forms.MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes)
            {
                this.Save();
                e.Cancel = true;
                return;
            }
            else if (answer == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (answer == System.Windows.Forms.DialogResult.No)
            {
                // Delete(false) here skips both the prompt and the permission check, because in
                // New mode Delete only returns the number to the cache.
                if (this.mode == ValueConverter.EditMode.New)
                {
                    this.Delete(false);
                }
            }
        }

        // Clears the status text whenever the close goes ahead.
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }
    private void OnPrintClick(object sender, System.EventArgs e)
    {
        // The report is built from the trimmed editor number and documentType, not from
        // documentNumber.
        ReportDialog report = new ReportDialog(this.numberEdit.Text.Trim(), this.documentType);
        report.SetFileName(StringTable.ains(1114700882));
        report.ShowDialog();
    }
    /// <summary>
    /// Only enables or disables the editor. The rate value itself is set by OnCurrencyChanged.
    /// </summary>
    private void UpdateRateEnabled()
    {
        // The rate editor is disabled when the currency equals AppSettings.LocalCurrency.
        if (this.currencyCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            this.rateEdit.Enabled = false;
        }
        else
        {
            this.rateEdit.Enabled = true;
        }
    }
    /// <summary>
    /// Same rule for the target currency, called from OnTargetCurrencyChanged.
    /// </summary>
    private void UpdateTargetRateEnabled()
    {
        if (this.targetCurrencyCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            this.targetRateEdit.Enabled = false;
        }
        else
        {
            this.targetRateEdit.Enabled = true;
        }
    }
    private void OnCurrencyChanged(object sender, System.EventArgs e)
    {
        // Picking a currency loads its current rate. The rate editor is disabled for the LocalCurrency
        // currency.
        this.rateEdit.EditValue = this.dataService.GetExchangeRate(this.currencyCombo.Text);
        this.UpdateRateEnabled();
    }
    private void OnNumberChanged(object sender, System.EventArgs e)
    {
        this.MarkModified();
    }
    private void OnDateChanged(object sender, System.EventArgs e)
    {
        this.MarkModified();
    }
    /// <summary>
    /// A rate at or below 0, including null, which Convert.ToDecimal turns into 0, is replaced with
    /// 1. Writing 1 fires this handler once more, and it passes.
    /// </summary>
    private void OnRateChanged(object sender, System.EventArgs e)
    {
        if (System.Convert.ToDecimal(this.rateEdit.EditValue) <= 0)
        {
            this.rateEdit.EditValue = 1m;
        }
        this.MarkModified();
    }
    private void OnNoteChanged(object sender, System.EventArgs e)
    {
        this.MarkModified();
    }
    /// <summary>
    /// Sets the source currency from the chosen account through QueryFirstString and recomputes the
    /// balance display. An empty account leaves the balance at 0 and keeps the old sourceAccount.
    /// </summary>
    private void OnSourceAccountChanged(object sender, System.EventArgs e)
    {
        this.currencyCombo.EditValue = this.journalWriter.QueryFirstString(this.sourceAccountEdit.EditValue.ToString());
        this.balanceEdit.EditValue = 0m;
        if (!this.sourceAccountEdit.EditValue.ToString().Equals(string.Empty))
        {
            decimal balance = this.journalWriter.ComputeBalanceForDate(System.DateTime.Now, this.sourceAccountEdit.EditValue.ToString());
            this.balanceEdit.EditValue = balance;
            this.sourceAccount = this.sourceAccountEdit.EditValue.ToString();
        }

        this.MarkModified();
    }
    private void OnCurrencyValueChanged(object sender, System.EventArgs e)
    {
        this.MarkModified();
    }
    private void OnAmountChanged(object sender, System.EventArgs e)
    {
        this.MarkModified();
    }
    /// <summary>
    /// KeyPreview is on, so these shortcuts reach the form first. Enter sends the keys from
    /// ains(1114684991). F9, F11 and F12 and Ctrl+P act only when the matching button is enabled,
    /// so they follow ApplyMode.
    /// </summary>
    private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
            SendKeys.Send(StringTable.ains(1114684991));

        switch (e.KeyCode)
        {
            case Keys.F9:
                if (this.newButton.Enabled)
                {
                    this.OnNewClick(null, null);
                }
                break;
            case Keys.F11:
                e.Handled = false;
                if (this.saveButton.Enabled)
                {
                    this.OnSaveClick(null, null);
                }
                break;
            case Keys.F12:
                e.Handled = false;
                if (this.deleteButton.Enabled)
                {
                    this.OnDeleteClick(null, null);
                }
                break;
            // Keys.Prior is Page Up and moves focus back to the number editor.
            case Keys.Prior:
                this.numberEdit.Focus();
                break;
            case Keys.P:
                if (e.Control)
                {
                    if (this.printButton.Enabled)
                    {
                        this.OnPrintClick(null, null);
                    }
                }
                break;
            // Ctrl+End closes the form through OnCloseClick, which runs the same unsaved-work
            // prompt as any other close.
            case Keys.End:
                if (e.Control)
                {
                    this.OnCloseClick(null, null);
                }
                break;
        }
    }
    /// <summary>
    /// The Enter handlers below only put a help text for the focused editor into the status bar.
    /// The buttons clear it.
    /// </summary>
    private void OnNumberEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }
    private void OnDateEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }
    private void OnCurrencyEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }
    private void OnRateEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }
    /// <summary>
    /// Rebinds the source lookup on every focus, with the same role split as ResetFields, so the
    /// list is reloaded each time.
    /// </summary>
    private void OnSourceAccountEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText30);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner)
        {
            this.journalWriter.PopulateSearchLookUp(this.sourceAccountEdit, StringTable.ains(1114677748), true, false);
        }
        else
        {
            this.journalWriter.PopulateSearchLookUp(this.sourceAccountEdit, StringTable.ains(1114677748), true, true);
        }
    }
    private void OnAmountEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText31);
    }
    private void OnNoteEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }
    private void OnNewEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnSaveEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnDeleteEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnPrintEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnCloseEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    /// <summary>
    /// Opens a picker for the family: LookupDialog for the first family, ItemPicker for the second.
    /// A result of 1 rebinds the partner lookup, selects the code and sets the source currency from
    /// GetFirstDisplayName. Any other result clears the partner.
    /// </summary>
    private void OnPartnerButtonClick(object sender, System.EventArgs e)
    {
        if (this.documentType.Equals(DocumentTypes.RecordEdit5First) || this.documentType.Equals(DocumentTypes.RecordEdit5FirstAlt))
        {
            LookupDialog dialog = new LookupDialog();
            if (dialog.Run() == 1)
            {
                this.dataService.SetupLookUpFiltered(this.partnerLookUp, StringTable.ains(1114699693));
                this.partnerLookUp.EditValue = dialog.GetSelectedCode();
                this.currencyCombo.EditValue = this.dataService.GetFirstDisplayName(dialog.GetSelectedCode());
            }
            else
            {
                this.partnerLookUp.EditValue = string.Empty;
            }
        }
        else if (this.documentType.Equals(DocumentTypes.RecordEdit5Second) || this.documentType.Equals(DocumentTypes.RecordEdit5SecondAlt))
        {
            ItemPicker picker = new ItemPicker();
            if (picker.Run() == 1)
            {
                this.dataService.SetupLookUpFiltered(this.partnerLookUp, StringTable.ains(1114698946));
                this.partnerLookUp.EditValue = picker.GetSelectedCode();
                this.currencyCombo.EditValue = this.dataService.GetFirstDisplayName(picker.GetSelectedCode());
            }
            else
            {
                this.partnerLookUp.EditValue = string.Empty;
            }
        }
    }
    /// <summary>
    /// Target lookup counterpart of OnSourceAccountEnter, with no filter string.
    /// </summary>
    private void OnTargetAccountEnter(object sender, System.EventArgs e)
    {
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner)
        {
            this.journalWriter.PopulateSearchLookUp(this.targetAccountEdit, string.Empty, true, false);
        }
        else
        {
            this.journalWriter.PopulateSearchLookUp(this.targetAccountEdit, string.Empty, true, true);
        }
    }
    /// <summary>
    /// The first direction of the first family and the second of the second family share one source
    /// label text, and the other two directions get the other. Each of the four directions has its
    /// own info text; any other value keeps the previous info text.
    /// </summary>
    private void OnDirectionChanged(object sender, System.EventArgs e)
    {
        if (this.directionCombo.Text.Equals(StringTable.ains(1114699686))
            || this.directionCombo.Text.Equals(StringTable.ains(1114698998)))
        {
            this.sourceAccountLabel.Text = StringTable.ains(1114699571);
        }
        else
        {
            this.sourceAccountLabel.Text = StringTable.ains(1114698828);
        }

        if (this.directionCombo.Text.Equals(StringTable.ains(1114699686)))
        {
            this.directionInfoLabel.Text = StringTable.ains(1114700926);
        }
        else if (this.directionCombo.Text.Equals(StringTable.ains(1114698833)))
        {
            this.directionInfoLabel.Text = StringTable.ains(1114700817);
        }
        else if (this.directionCombo.Text.Equals(StringTable.ains(1114699003)))
        {
            this.directionInfoLabel.Text = StringTable.ains(1114700854);
        }
        else if (this.directionCombo.Text.Equals(StringTable.ains(1114698998)))
        {
            this.directionInfoLabel.Text = StringTable.ains(1114701013);
        }
        this.MarkModified();
    }
    /// <summary>
    /// Sets the target currency from the chosen account and remembers a non-empty account for the
    /// target search dialog.
    /// </summary>
    private void OnTargetAccountChanged(object sender, System.EventArgs e)
    {
        this.targetCurrencyCombo.EditValue = this.journalWriter.QueryFirstString(this.targetAccountEdit.EditValue.ToString());
        if (!this.targetAccountEdit.EditValue.ToString().Equals(string.Empty))
        {
            this.targetAccount = this.targetAccountEdit.EditValue.ToString();
        }
        this.MarkModified();
    }
    private void OnPartnerChanged(object sender, System.EventArgs e)
    {
        this.MarkModified();
    }
    /// <summary>
    /// Opens CodeDialog with the current target account, branch and partner. A result of 1 takes
    /// the value from auri() as the new target account, and setting it fires
    /// OnTargetAccountChanged.
    /// </summary>
    private void OnTargetSearchClick(object sender, System.EventArgs e)
    {
        CodeDialog dialog = new CodeDialog(StringTable.ains(1114701035), this.targetAccount,
            this.branchEdit.EditValue.ToString(), System.Convert.ToString(this.partnerLookUp.EditValue));
        if (dialog.ShowInput() == 1)
        {
            this.targetAccount = dialog.auri();
            this.targetAccountEdit.EditValue = this.targetAccount;
            this.MarkModified();
        }
    }
    /// <summary>
    /// Opens LookupForm filtered by ains(1114677748), the same filter used to bind the source
    /// lookup, starting from the current source account.
    /// </summary>
    private void OnSourceSearchClick(object sender, System.EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1114700942), this.sourceAccount);
        lookup.SetFilterValue(StringTable.ains(1114677748));
        if (lookup.ShowAndGetResult() == 1)
        {
            this.sourceAccount = lookup.GetSelectedValue();
            this.sourceAccountEdit.EditValue = this.sourceAccount;
            this.MarkModified();
        }
    }
    /// <summary>
    /// Loads the rate of the newly selected target currency. Unlike OnCurrencyChanged, it also
    /// calls MarkModified directly.
    /// </summary>
    private void OnTargetCurrencyChanged(object sender, System.EventArgs e)
    {
        this.targetRateEdit.EditValue = this.dataService.GetExchangeRate(this.targetCurrencyCombo.Text);
        this.UpdateTargetRateEnabled();
        this.MarkModified();
    }
    /// <summary>
    /// Same rule as OnRateChanged: a non-positive target rate becomes 1.
    /// </summary>
    private void OnTargetRateChanged(object sender, System.EventArgs e)
    {
        if (System.Convert.ToDecimal(this.targetRateEdit.EditValue) <= 0)
        {
            this.targetRateEdit.EditValue = 1m;
        }
        this.MarkModified();
    }
    /// <summary>
    /// Disposing components also disposes clockTimer, which was created with that container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds and positions the controls and wires their events. Most editors use EditValueChanged
    /// and Enter; the currency and direction combos use SelectedIndexChanged, and currencyCombo
    /// also uses EditValueChanged. It sets KeyPreview for the shortcuts, starts the one-second
    /// clock timer, hides detailIdEdit and caps number input at 46 characters. Form names and texts
    /// come from StringTable.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm5));
        this.branchEdit = new DevExpress.XtraEditors.TextEdit();
        this.rateEdit = new DevExpress.XtraEditors.TextEdit();
        this.noteEdit = new DevExpress.XtraEditors.MemoEdit();
        this.userEdit = new DevExpress.XtraEditors.TextEdit();
        this.clockEdit = new DevExpress.XtraEditors.TextEdit();
        this.currencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.numberEdit = new DevExpress.XtraEditors.TextEdit();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.newButton = new DevExpress.XtraEditors.SimpleButton();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.closePanel = new System.Windows.Forms.Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.directionInfoLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceEdit = new DevExpress.XtraEditors.TextEdit();
        this.detailIdEdit = new DevExpress.XtraEditors.TextEdit();
        this.targetRateLabel = new DevExpress.XtraEditors.LabelControl();
        this.targetCurrencyLabel = new DevExpress.XtraEditors.LabelControl();
        this.targetCurrencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.targetRateEdit = new DevExpress.XtraEditors.TextEdit();
        this.sourceSearchButton = new DevExpress.XtraEditors.SimpleButton();
        this.targetSearchButton = new DevExpress.XtraEditors.SimpleButton();
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.targetAccountLabel = new DevExpress.XtraEditors.LabelControl();
        this.targetAccountEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
        this.directionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.directionLabel = new DevExpress.XtraEditors.LabelControl();
        this.partnerLabel = new DevExpress.XtraEditors.LabelControl();
        this.partnerLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.partnerButton = new DevExpress.XtraEditors.SimpleButton();
        this.amountLabel = new DevExpress.XtraEditors.LabelControl();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.sourceAccountLabel = new DevExpress.XtraEditors.LabelControl();
        this.sourceAccountEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
        this.rateLabel = new DevExpress.XtraEditors.LabelControl();
        this.currencyLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.numberLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.branchLabel = new DevExpress.XtraEditors.LabelControl();
        this.userLabel = new DevExpress.XtraEditors.LabelControl();
        this.clockLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.clockEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailIdEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetCurrencyCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetRateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetAccountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.directionCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.partnerLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceAccountEdit.Properties)).BeginInit();
        this.infoPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // branchEdit
        // 
        this.branchEdit.Enabled = false;
        this.branchEdit.Location = new System.Drawing.Point(64, 55);
        this.branchEdit.Name = StringTable.ains(1114700962);
        this.branchEdit.Size = new System.Drawing.Size(63, 20);
        this.branchEdit.TabIndex = 1;
        // 
        // rateEdit
        // 
        this.rateEdit.Location = new System.Drawing.Point(541, 78);
        this.rateEdit.Name = StringTable.ains(1114701136);
        this.rateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.rateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.rateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.rateEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.rateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.rateEdit.Properties.ValidateOnEnterKey = true;
        this.rateEdit.Size = new System.Drawing.Size(100, 20);
        this.rateEdit.TabIndex = 5;
        this.rateEdit.EditValueChanged += new System.EventHandler(this.OnRateChanged);
        this.rateEdit.Enter += new System.EventHandler(this.OnRateEnter);
        // 
        // noteEdit
        // 
        this.noteEdit.Location = new System.Drawing.Point(147, 190);
        this.noteEdit.Name = StringTable.ains(1114701124);
        this.noteEdit.Properties.ValidateOnEnterKey = true;
        this.noteEdit.Size = new System.Drawing.Size(391, 37);
        this.noteEdit.TabIndex = 7;
        this.noteEdit.EditValueChanged += new System.EventHandler(this.OnNoteChanged);
        this.noteEdit.Enter += new System.EventHandler(this.OnNoteEnter);
        // 
        // userEdit
        // 
        this.userEdit.Enabled = false;
        this.userEdit.Location = new System.Drawing.Point(64, 32);
        this.userEdit.Name = StringTable.ains(1114701174);
        this.userEdit.Size = new System.Drawing.Size(63, 20);
        this.userEdit.TabIndex = 22;
        this.userEdit.TabStop = false;
        // 
        // clockEdit
        // 
        this.clockEdit.Enabled = false;
        this.clockEdit.Location = new System.Drawing.Point(64, 9);
        this.clockEdit.Name = StringTable.ains(1114701154);
        this.clockEdit.Size = new System.Drawing.Size(63, 20);
        this.clockEdit.TabIndex = 21;
        this.clockEdit.TabStop = false;
        // 
        // currencyCombo
        // 
        this.currencyCombo.Location = new System.Drawing.Point(406, 78);
        this.currencyCombo.Name = StringTable.ains(1114685293);
        this.currencyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.currencyCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.currencyCombo.Properties.ValidateOnEnterKey = true;
        this.currencyCombo.Size = new System.Drawing.Size(96, 20);
        this.currencyCombo.TabIndex = 4;
        this.currencyCombo.SelectedIndexChanged += new System.EventHandler(this.OnCurrencyChanged);
        this.currencyCombo.EditValueChanged += new System.EventHandler(this.OnCurrencyValueChanged);
        this.currencyCombo.Enter += new System.EventHandler(this.OnCurrencyEnter);
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(147, 35);
        this.dateEdit.Name = StringTable.ains(1114701085);
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(129, 20);
        this.dateEdit.TabIndex = 2;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnDateChanged);
        this.dateEdit.Enter += new System.EventHandler(this.OnDateEnter);
        // 
        // numberEdit
        // 
        this.numberEdit.Location = new System.Drawing.Point(147, 11);
        this.numberEdit.Name = StringTable.ains(1114701069);
        this.numberEdit.Properties.MaxLength = 46;
        this.numberEdit.Properties.ValidateOnEnterKey = true;
        this.numberEdit.Size = new System.Drawing.Size(129, 20);
        this.numberEdit.TabIndex = 0;
        this.numberEdit.EditValueChanged += new System.EventHandler(this.OnNumberChanged);
        this.numberEdit.Enter += new System.EventHandler(this.OnNumberEnter);
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.newButton);
        this.buttonPanel.Controls.Add(this.printButton);
        this.buttonPanel.Controls.Add(this.deleteButton);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.saveButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 40);
        this.buttonPanel.Name = StringTable.ains(1114701104);
        this.buttonPanel.Size = new System.Drawing.Size(788, 36);
        this.buttonPanel.TabIndex = 1;
        // 
        // newButton
        // 
        this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114701097))));
        this.newButton.Location = new System.Drawing.Point(7, 6);
        this.newButton.Name = StringTable.ains(1114701279);
        this.newButton.Size = new System.Drawing.Size(84, 24);
        this.newButton.TabIndex = 0;
        this.newButton.Text = StringTable.ains(1114701263);
        this.newButton.Click += new System.EventHandler(this.OnNewClick);
        this.newButton.Enter += new System.EventHandler(this.OnNewEnter);
        // 
        // printButton
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
        this.printButton.Location = new System.Drawing.Point(277, 6);
        this.printButton.Name = StringTable.ains(1114686761);
        this.printButton.Size = new System.Drawing.Size(84, 24);
        this.printButton.TabIndex = 3;
        this.printButton.Text = StringTable.ains(1114686936);
        this.printButton.Click += new System.EventHandler(this.OnPrintClick);
        this.printButton.Enter += new System.EventHandler(this.OnPrintEnter);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.deleteButton.Location = new System.Drawing.Point(187, 6);
        this.deleteButton.Name = StringTable.ains(1114677093);
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 2;
        this.deleteButton.Text = StringTable.ains(1114684971);
        this.deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
        this.deleteButton.Enter += new System.EventHandler(this.OnDeleteEnter);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(686, 0);
        this.closePanel.Name = StringTable.ains(1114701308);
        this.closePanel.Size = new System.Drawing.Size(102, 36);
        this.closePanel.TabIndex = 4;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(11, 6);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
        this.closeButton.Enter += new System.EventHandler(this.OnCloseEnter);
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.saveButton.Location = new System.Drawing.Point(97, 6);
        this.saveButton.Name = StringTable.ains(1114676547);
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 1;
        this.saveButton.Text = StringTable.ains(1114676595);
        this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
        this.saveButton.Enter += new System.EventHandler(this.OnSaveEnter);
        // 
        // gridView1
        // 
        this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView1.Name = StringTable.ains(1114701301);
        this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // gridView2
        // 
        this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView2.Name = StringTable.ains(1114701215);
        this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // clockTimer
        // 
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new System.EventHandler(this.OnClockTick);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.buttonPanel);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 266);
        this.bottomPanel.Name = StringTable.ains(1114701199);
        this.bottomPanel.Size = new System.Drawing.Size(788, 76);
        this.bottomPanel.TabIndex = 2;
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(44, 192);
        this.noteLabel.Name = StringTable.ains(1114686650);
        this.noteLabel.Size = new System.Drawing.Size(97, 13);
        this.noteLabel.TabIndex = 60;
        this.noteLabel.Text = StringTable.ains(1114701240);
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.directionInfoLabel);
        this.mainPanel.Controls.Add(this.balanceLabel);
        this.mainPanel.Controls.Add(this.balanceEdit);
        this.mainPanel.Controls.Add(this.detailIdEdit);
        this.mainPanel.Controls.Add(this.targetRateLabel);
        this.mainPanel.Controls.Add(this.targetCurrencyLabel);
        this.mainPanel.Controls.Add(this.targetCurrencyCombo);
        this.mainPanel.Controls.Add(this.targetRateEdit);
        this.mainPanel.Controls.Add(this.sourceSearchButton);
        this.mainPanel.Controls.Add(this.targetSearchButton);
        this.mainPanel.Controls.Add(this.titleLabel);
        this.mainPanel.Controls.Add(this.targetAccountLabel);
        this.mainPanel.Controls.Add(this.targetAccountEdit);
        this.mainPanel.Controls.Add(this.directionCombo);
        this.mainPanel.Controls.Add(this.directionLabel);
        this.mainPanel.Controls.Add(this.partnerLabel);
        this.mainPanel.Controls.Add(this.partnerLookUp);
        this.mainPanel.Controls.Add(this.partnerButton);
        this.mainPanel.Controls.Add(this.noteLabel);
        this.mainPanel.Controls.Add(this.amountLabel);
        this.mainPanel.Controls.Add(this.amountEdit);
        this.mainPanel.Controls.Add(this.sourceAccountLabel);
        this.mainPanel.Controls.Add(this.noteEdit);
        this.mainPanel.Controls.Add(this.sourceAccountEdit);
        this.mainPanel.Controls.Add(this.rateLabel);
        this.mainPanel.Controls.Add(this.currencyLabel);
        this.mainPanel.Controls.Add(this.dateLabel);
        this.mainPanel.Controls.Add(this.numberLabel);
        this.mainPanel.Controls.Add(this.infoPanel);
        this.mainPanel.Controls.Add(this.numberEdit);
        this.mainPanel.Controls.Add(this.dateEdit);
        this.mainPanel.Controls.Add(this.currencyCombo);
        this.mainPanel.Controls.Add(this.rateEdit);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.mainPanel.Location = new System.Drawing.Point(0, 0);
        this.mainPanel.Name = StringTable.ains(1114686948);
        this.mainPanel.Size = new System.Drawing.Size(788, 247);
        this.mainPanel.TabIndex = 0;
        // 
        // directionInfoLabel
        // 
        this.directionInfoLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.directionInfoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.directionInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.directionInfoLabel.Location = new System.Drawing.Point(287, 60);
        this.directionInfoLabel.Name = StringTable.ains(1114701227);
        this.directionInfoLabel.Size = new System.Drawing.Size(314, 22);
        this.directionInfoLabel.TabIndex = 96;
        this.directionInfoLabel.Text = StringTable.ains(1114678098);
        // 
        // balanceLabel
        // 
        this.balanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.balanceLabel.Location = new System.Drawing.Point(313, 141);
        this.balanceLabel.Name = StringTable.ains(1114685316);
        this.balanceLabel.Size = new System.Drawing.Size(87, 17);
        this.balanceLabel.TabIndex = 95;
        this.balanceLabel.Text = StringTable.ains(1114700380);
        // 
        // balanceEdit
        // 
        this.balanceEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.balanceEdit.Location = new System.Drawing.Point(406, 138);
        this.balanceEdit.Name = StringTable.ains(1114700362);
        this.balanceEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
        this.balanceEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.balanceEdit.Properties.Appearance.Options.UseBackColor = true;
        this.balanceEdit.Properties.Appearance.Options.UseFont = true;
        this.balanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.balanceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.balanceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.balanceEdit.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        this.balanceEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.balanceEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.balanceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.balanceEdit.Properties.ReadOnly = true;
        this.balanceEdit.Size = new System.Drawing.Size(129, 20);
        this.balanceEdit.TabIndex = 94;
        this.balanceEdit.TabStop = false;
        // 
        // detailIdEdit
        // 
        this.detailIdEdit.Location = new System.Drawing.Point(147, 233);
        this.detailIdEdit.Name = StringTable.ains(1114700359);
        this.detailIdEdit.Properties.MaxLength = 46;
        this.detailIdEdit.Properties.ValidateOnEnterKey = true;
        this.detailIdEdit.Size = new System.Drawing.Size(354, 20);
        this.detailIdEdit.TabIndex = 93;
        this.detailIdEdit.Visible = false;
        // 
        // targetRateLabel
        // 
        this.targetRateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.targetRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.targetRateLabel.Location = new System.Drawing.Point(505, 107);
        this.targetRateLabel.Name = StringTable.ains(1114700407);
        this.targetRateLabel.Size = new System.Drawing.Size(33, 13);
        this.targetRateLabel.TabIndex = 92;
        this.targetRateLabel.Text = StringTable.ains(1114700387);
        // 
        // targetCurrencyLabel
        // 
        this.targetCurrencyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.targetCurrencyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.targetCurrencyLabel.Location = new System.Drawing.Point(337, 107);
        this.targetCurrencyLabel.Name = StringTable.ains(1114700304);
        this.targetCurrencyLabel.Size = new System.Drawing.Size(63, 13);
        this.targetCurrencyLabel.TabIndex = 91;
        this.targetCurrencyLabel.Text = StringTable.ains(1114685307);
        // 
        // targetCurrencyCombo
        // 
        this.targetCurrencyCombo.Location = new System.Drawing.Point(406, 104);
        this.targetCurrencyCombo.Name = StringTable.ains(1114700300);
        this.targetCurrencyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.targetCurrencyCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.targetCurrencyCombo.Properties.ValidateOnEnterKey = true;
        this.targetCurrencyCombo.Size = new System.Drawing.Size(96, 20);
        this.targetCurrencyCombo.TabIndex = 89;
        this.targetCurrencyCombo.SelectedIndexChanged += new System.EventHandler(this.OnTargetCurrencyChanged);
        // 
        // targetRateEdit
        // 
        this.targetRateEdit.Location = new System.Drawing.Point(541, 104);
        this.targetRateEdit.Name = StringTable.ains(1114700338);
        this.targetRateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.targetRateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.targetRateEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.targetRateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.targetRateEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.targetRateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.targetRateEdit.Properties.ValidateOnEnterKey = true;
        this.targetRateEdit.Size = new System.Drawing.Size(100, 20);
        this.targetRateEdit.TabIndex = 90;
        this.targetRateEdit.EditValueChanged += new System.EventHandler(this.OnTargetRateChanged);
        // 
        // sourceSearchButton
        // 
        this.sourceSearchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700324))));
        this.sourceSearchButton.Location = new System.Drawing.Point(280, 135);
        this.sourceSearchButton.Name = StringTable.ains(1114700493);
        this.sourceSearchButton.Size = new System.Drawing.Size(27, 23);
        this.sourceSearchButton.TabIndex = 88;
        this.sourceSearchButton.TabStop = false;
        this.sourceSearchButton.Click += new System.EventHandler(this.OnSourceSearchClick);
        // 
        // targetSearchButton
        // 
        this.targetSearchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700528))));
        this.targetSearchButton.Location = new System.Drawing.Point(280, 162);
        this.targetSearchButton.Name = StringTable.ains(1114700443);
        this.targetSearchButton.Size = new System.Drawing.Size(27, 23);
        this.targetSearchButton.TabIndex = 87;
        this.targetSearchButton.TabStop = false;
        this.targetSearchButton.Click += new System.EventHandler(this.OnTargetSearchClick);
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.titleLabel.Location = new System.Drawing.Point(312, 9);
        this.titleLabel.Name = StringTable.ains(1114700416);
        this.titleLabel.Size = new System.Drawing.Size(329, 66);
        this.titleLabel.TabIndex = 86;
        this.titleLabel.Text = StringTable.ains(1114700467);
        // 
        // targetAccountLabel
        // 
        this.targetAccountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.targetAccountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.targetAccountLabel.Location = new System.Drawing.Point(7, 167);
        this.targetAccountLabel.Name = StringTable.ains(1114676699);
        this.targetAccountLabel.Size = new System.Drawing.Size(134, 13);
        this.targetAccountLabel.TabIndex = 85;
        this.targetAccountLabel.Text = StringTable.ains(1114700462);
        // 
        // targetAccountEdit
        // 
        this.targetAccountEdit.Location = new System.Drawing.Point(147, 164);
        this.targetAccountEdit.Name = StringTable.ains(1114700616);
        this.targetAccountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.targetAccountEdit.Properties.NullText = string.Empty;
        this.targetAccountEdit.Size = new System.Drawing.Size(129, 20);
        this.targetAccountEdit.TabIndex = 84;
        this.targetAccountEdit.EditValueChanged += new System.EventHandler(this.OnTargetAccountChanged);
        this.targetAccountEdit.Enter += new System.EventHandler(this.OnTargetAccountEnter);
        // 
        // directionCombo
        // 
        this.directionCombo.Location = new System.Drawing.Point(147, 61);
        this.directionCombo.Name = StringTable.ains(1114700666);
        this.directionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.directionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.directionCombo.Size = new System.Drawing.Size(129, 20);
        this.directionCombo.TabIndex = 82;
        this.directionCombo.SelectedIndexChanged += new System.EventHandler(this.OnDirectionChanged);
        // 
        // directionLabel
        // 
        this.directionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.directionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.directionLabel.Location = new System.Drawing.Point(67, 64);
        this.directionLabel.Name = StringTable.ains(1114676483);
        this.directionLabel.Size = new System.Drawing.Size(76, 13);
        this.directionLabel.TabIndex = 83;
        this.directionLabel.Text = StringTable.ains(1114700663);
        // 
        // partnerLabel
        // 
        this.partnerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.partnerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.partnerLabel.Location = new System.Drawing.Point(67, 89);
        this.partnerLabel.Name = StringTable.ains(1114700573);
        this.partnerLabel.Size = new System.Drawing.Size(76, 13);
        this.partnerLabel.TabIndex = 81;
        this.partnerLabel.Text = StringTable.ains(1114698961);
        // 
        // partnerLookUp
        // 
        this.partnerLookUp.Location = new System.Drawing.Point(147, 87);
        this.partnerLookUp.Name = StringTable.ains(1114700555);
        this.partnerLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.partnerLookUp.Properties.NullText = string.Empty;
        this.partnerLookUp.Size = new System.Drawing.Size(129, 20);
        this.partnerLookUp.TabIndex = 79;
        this.partnerLookUp.EditValueChanged += new System.EventHandler(this.OnPartnerChanged);
        // 
        // partnerButton
        // 
        this.partnerButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700601))));
        this.partnerButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.partnerButton.Location = new System.Drawing.Point(280, 85);
        this.partnerButton.Name = StringTable.ains(1114700591);
        this.partnerButton.Size = new System.Drawing.Size(28, 24);
        this.partnerButton.TabIndex = 80;
        this.partnerButton.TabStop = false;
        this.partnerButton.Click += new System.EventHandler(this.OnPartnerButtonClick);
        // 
        // amountLabel
        // 
        this.amountLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.amountLabel.Location = new System.Drawing.Point(312, 167);
        this.amountLabel.Name = StringTable.ains(1114684504);
        this.amountLabel.Size = new System.Drawing.Size(86, 13);
        this.amountLabel.TabIndex = 77;
        this.amountLabel.Text = StringTable.ains(1114700767);
        // 
        // amountEdit
        // 
        this.amountEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.amountEdit.Location = new System.Drawing.Point(406, 164);
        this.amountEdit.Name = StringTable.ains(1114700750);
        this.amountEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        this.amountEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountEdit.Properties.Appearance.Options.UseBackColor = true;
        this.amountEdit.Properties.Appearance.Options.UseFont = true;
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        this.amountEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Size = new System.Drawing.Size(129, 20);
        this.amountEdit.TabIndex = 6;
        this.amountEdit.EditValueChanged += new System.EventHandler(this.OnAmountChanged);
        this.amountEdit.Enter += new System.EventHandler(this.OnAmountEnter);
        // 
        // sourceAccountLabel
        // 
        this.sourceAccountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sourceAccountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sourceAccountLabel.Location = new System.Drawing.Point(7, 141);
        this.sourceAccountLabel.Name = StringTable.ains(1114700796);
        this.sourceAccountLabel.Size = new System.Drawing.Size(134, 13);
        this.sourceAccountLabel.TabIndex = 75;
        this.sourceAccountLabel.Text = StringTable.ains(1114700780);
        // 
        // sourceAccountEdit
        // 
        this.sourceAccountEdit.Location = new System.Drawing.Point(147, 138);
        this.sourceAccountEdit.Name = StringTable.ains(1114686837);
        this.sourceAccountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.sourceAccountEdit.Properties.NullText = string.Empty;
        this.sourceAccountEdit.Size = new System.Drawing.Size(129, 20);
        this.sourceAccountEdit.TabIndex = 3;
        this.sourceAccountEdit.EditValueChanged += new System.EventHandler(this.OnSourceAccountChanged);
        this.sourceAccountEdit.Enter += new System.EventHandler(this.OnSourceAccountEnter);
        // 
        // rateLabel
        // 
        this.rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.rateLabel.Location = new System.Drawing.Point(505, 81);
        this.rateLabel.Name = StringTable.ains(1114700690);
        this.rateLabel.Size = new System.Drawing.Size(33, 13);
        this.rateLabel.TabIndex = 60;
        this.rateLabel.Text = StringTable.ains(1114700387);
        // 
        // currencyLabel
        // 
        this.currencyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.currencyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.currencyLabel.Location = new System.Drawing.Point(287, 81);
        this.currencyLabel.Name = StringTable.ains(1114685248);
        this.currencyLabel.Size = new System.Drawing.Size(113, 13);
        this.currencyLabel.TabIndex = 59;
        this.currencyLabel.Text = StringTable.ains(1114685307);
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(67, 38);
        this.dateLabel.Name = StringTable.ains(1114700685);
        this.dateLabel.Size = new System.Drawing.Size(76, 13);
        this.dateLabel.TabIndex = 56;
        this.dateLabel.Text = StringTable.ains(1114700721);
        // 
        // numberLabel
        // 
        this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.numberLabel.Location = new System.Drawing.Point(67, 14);
        this.numberLabel.Name = StringTable.ains(1114685097);
        this.numberLabel.Size = new System.Drawing.Size(76, 13);
        this.numberLabel.TabIndex = 55;
        this.numberLabel.Text = StringTable.ains(1114700705);
        // 
        // infoPanel
        // 
        this.infoPanel.Controls.Add(this.branchLabel);
        this.infoPanel.Controls.Add(this.userLabel);
        this.infoPanel.Controls.Add(this.clockLabel);
        this.infoPanel.Controls.Add(this.clockEdit);
        this.infoPanel.Controls.Add(this.userEdit);
        this.infoPanel.Controls.Add(this.branchEdit);
        this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.infoPanel.Location = new System.Drawing.Point(653, 0);
        this.infoPanel.Name = StringTable.ains(1114686880);
        this.infoPanel.Size = new System.Drawing.Size(135, 247);
        this.infoPanel.TabIndex = 11;
        // 
        // branchLabel
        // 
        this.branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.branchLabel.Location = new System.Drawing.Point(11, 59);
        this.branchLabel.Name = StringTable.ains(1114685154);
        this.branchLabel.Size = new System.Drawing.Size(47, 13);
        this.branchLabel.TabIndex = 69;
        this.branchLabel.Text = StringTable.ains(1114699862);
        // 
        // userLabel
        // 
        this.userLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.userLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.userLabel.Location = new System.Drawing.Point(9, 35);
        this.userLabel.Name = StringTable.ains(1114699844);
        this.userLabel.Size = new System.Drawing.Size(49, 13);
        this.userLabel.TabIndex = 61;
        this.userLabel.Text = StringTable.ains(1114699881);
        // 
        // clockLabel
        // 
        this.clockLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.clockLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.clockLabel.Location = new System.Drawing.Point(9, 12);
        this.clockLabel.Name = StringTable.ains(1114699878);
        this.clockLabel.Size = new System.Drawing.Size(49, 13);
        this.clockLabel.TabIndex = 60;
        this.clockLabel.Text = StringTable.ains(1114699787);
        // 
        // RecordEditForm5
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(788, 342);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.bottomPanel);
        this.KeyPreview = true;
        this.Name = StringTable.ains(1114699783);
        this.Text = StringTable.ains(1114699816);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.clockEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.mainPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailIdEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetCurrencyCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetRateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetAccountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.directionCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.partnerLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceAccountEdit.Properties)).EndInit();
        this.infoPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
