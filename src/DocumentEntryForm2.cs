/*
 * Edits one transaction made of a header, a grid of item lines (itemTable) and a hidden table of
 * service rows (serviceTable) that point to lines by auto number. The argument-free constructor
 * starts a new entry in Normal mode. The two-argument constructor starts in Edit mode, and its
 * Load handler calls LoadTransaction, which fills both tables and switches to Saved. Grid events
 * keep each row's status, line number and amount current and recalculate totals, while any header
 * edit turns Saved back into Edit through MarkModified. Save and DeleteTransaction queue every
 * master, detail, stock, service and payment command in one RecordWriter3 and run it with a single
 * Execute. The mode field drives ApplyMode's button states and picks Save's path; isSilent,
 * reverseMode and skipHistory, set by Reload and SaveDocument, change what gets checked, shown,
 * logged and reposted.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using iResLib.Properties;

/// <summary>
/// The mode field works as a small state machine (Normal, Edit, Saved, Deleted): ApplyMode turns it
/// into enabled buttons and a caption, and Save, DeleteTransaction, newButton_Click and FormClosing
/// each branch on it.
/// </summary>
public sealed class DocumentEntryForm2 : XtraForm {
    private QueryRunner queryRunner;
    private AppDataService appDataService;
    /// <summary>
    /// Replaced by a fresh instance in every ClearForm, so default terms and other values are read
    /// again for each new or reloaded entry.
    /// </summary>
    private JournalWriter3 journalWriter;
    private CacheEntryStore cacheStore;
    private PriceCalculator3 priceCalculator;
    private ReportService reportService;
    private ItemLookup2 itemLookup;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Grid source for the item lines. CreateItemTable replaces it with a new, empty instance, so
    /// ClearForm and LoadItems always drop earlier rows and bind the new table to itemGrid.
    /// </summary>
    private DataTable itemTable;
    /// <summary>
    /// Service rows, each tied to an item line through the auto-number column.
    /// CheckServiceQuantities compares their count per line with quantity times unit factor, and
    /// SaveServices posts, updates, reverses or removes them by status.
    /// </summary>
    private DataTable serviceTable;
    /// <summary>
    /// Highest line number seen so far. LoadItems raises it from the stored auto numbers, and
    /// CellValueChanged increments it before it builds a new auto number, so removing lines never
    /// lowers it.
    /// </summary>
    private int lastLineNo;
    /// <summary>
    /// Journal line sequence. AddPaymentEntries adds one for each payment row, and WriteEntryLines
    /// receives it by ref. It is reset by ClearForm, after a successful insert, and just before
    /// Execute on the update path.
    /// </summary>
    private int entryCount;
    /// <summary>
    /// True while the grid's new-item row is being filled. InitNewRow sets it for a negative handle
    /// and ValidateRow clears it once the row is valid. ValidatingEditor refuses code changes when
    /// it is false, and ValidateRow opens the service editor only when it is true.
    /// </summary>
    private bool isNewRow;
    /// <summary>
    /// Sum of the quantity column from the last RecalculateTotals; both Save paths write it into
    /// the master row.
    /// </summary>
    private decimal unitTotal;
    /// <summary>
    /// Normal means not yet stored, Edit means stored with pending changes, Saved means stored and
    /// unchanged, and Deleted means cleared and locked after a delete.
    /// </summary>
    private ValueConverter.EditMode mode;
    /// <summary>
    /// Output of FillByMode in ClearForm. RecalculateTotals passes it, together with the current
    /// line count, to AppDataService.SetEditableByCount for branchCombo.
    /// </summary>
    private bool branchEditable;
    /// <summary>
    /// Set after every cell change. SelectionChanged and the grid's Leave handler then run
    /// RecalculateTotals once more and clear it, and ClearForm resets it.
    /// </summary>
    private bool needsRecalc;
    /// <summary>
    /// When true, Save skips the edit-permission check, the branch checks, progress updates and
    /// audit logging, and after an update it skips the reload, list refresh and background sync.
    /// Only Reload and SaveDocument set it, and this class never sets it back to false.
    /// </summary>
    private bool isSilent;
    /// <summary>
    /// Set only by Reload. LoadItems then tags every line with the repost status, SaveServices
    /// retags every service row and deletes and re-posts it, and Save skips the edit-permission
    /// check.
    /// </summary>
    private bool reverseMode;
    /// <summary>
    /// Set only by Reload. When true, ClearForm and LoadTransaction skip their SaveHistory calls,
    /// but FormClosing still makes its own call.
    /// </summary>
    private bool skipHistory;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private System.Windows.Forms.Panel closePanel;
    private DevExpress.XtraEditors.SimpleButton actionButton;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraGrid.GridControl itemGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView itemView;
    private DevExpress.XtraGrid.Views.Grid.GridView spareView1;
    private DevExpress.XtraGrid.Views.Grid.GridView spareView2;
    private DevExpress.XtraEditors.DateEdit transDateEdit;
    private DevExpress.XtraEditors.TextEdit transNoEdit;
    private DevExpress.XtraEditors.TextEdit timeEdit;
    private DevExpress.XtraEditors.TextEdit infoEdit;
    private DevExpress.XtraGrid.Columns.GridColumn lineNoColumn;
    private DevExpress.XtraGrid.Columns.GridColumn itemCodeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    private DevExpress.XtraEditors.SimpleButton printButton;
    private DevExpress.XtraEditors.SimpleButton newButton;
    private DevExpress.XtraEditors.SimpleButton removeLineButton;
    private DevExpress.XtraGrid.Columns.GridColumn autoNumColumn;
    private DevExpress.XtraGrid.Columns.GridColumn statusColumn;
    private System.Windows.Forms.Timer clockTimer;
    private DevExpress.XtraEditors.PictureEdit itemPicture;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityEditItem;
    private DevExpress.XtraEditors.TextEdit runNoEdit;
    private DevExpress.XtraEditors.SimpleButton openLineButton;
    private DevExpress.XtraGrid.Columns.GridColumn categoryColumn;
    private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.Panel totalsPanel;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel picturePanel;
    private DevExpress.XtraEditors.LabelControl pictureCaptionLabel;
    private System.Windows.Forms.Panel infoPanel;
    private DevExpress.XtraEditors.LabelControl transNoLabel;
    private DevExpress.XtraEditors.LabelControl transDateLabel;
    private DevExpress.XtraEditors.LabelControl timeLabel;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl referenceLabel;
    private DevExpress.XtraEditors.TextEdit referenceEdit;
    private DevExpress.XtraEditors.LabelControl branchLabel;
    private DevExpress.XtraEditors.ComboBoxEdit branchCombo;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox unitComboItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit itemCodeEditItem;
    private DevExpress.XtraEditors.LabelControl termsLabel;
    private DevExpress.XtraEditors.LookUpEdit termsLookUp;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceEditItem;
    private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit amountEditItem;
    private DevExpress.XtraEditors.TextEdit totalEdit;
    private DevExpress.XtraGrid.Columns.GridColumn locationColumn;
    private DevExpress.XtraEditors.TextEdit unitTotalEdit;
    private DevExpress.XtraEditors.LabelControl unitTotalLabel;
    private DevExpress.XtraEditors.LabelControl runNoLabel;
    private DevExpress.XtraGrid.Columns.GridColumn unitDescriptionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn replaceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn remarkColumn;
    private DevExpress.XtraGrid.Columns.GridColumn factorColumn;
    private DevExpress.XtraEditors.SimpleButton linkedButton;
    private DevExpress.XtraGrid.Columns.GridColumn modifiedColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEditItem;
    private DevExpress.XtraGrid.Columns.GridColumn createDateColumn;
    /// <summary>
    /// Table names come from StringTable. masterTable receives the header row and is used for the
    /// number-exists checks, detailTable receives the lines, and archiveTable is only counted when
    /// a number is checked for duplicates.
    /// </summary>
    private string masterTable = StringTable.Get(1114951764);
    private string detailTable = StringTable.Get(1115372101);
    private string archiveTable = StringTable.Get(1114679925);
    /// <summary>
    /// Has a StringTable default that the two-argument constructor replaces before cacheStore is
    /// built. It is written into every master row and passed to most posting, lookup and audit
    /// calls.
    /// </summary>
    private string locationCode = StringTable.Get(1114680292);
    /// <summary>
    /// The number the transaction is stored under. It differs from transNoEdit's text while the
    /// user renames, so the update path matches rows on transNo and writes the typed number as the
    /// new key.
    /// </summary>
    private string transNo = string.Empty;
    /// <summary>
    /// Branch as loaded or as last saved. Negative balance postings for removed or changed lines
    /// use it, so reversals go to the branch the line was first posted to even after branchCombo
    /// changes.
    /// </summary>
    private string originalBranch = string.Empty;
    private string salesPersonCode = string.Empty;
    /// <summary>
    /// Scratch holder that ValidatingEditor fills after a successful item lookup and that
    /// CellValueChanged reads when the code cell commits; the two handlers depend on running in
    /// that order.
    /// </summary>
    private LineItem lineItem = new LineItem();
    /// <summary>
    /// Passed to AccessChecker4 in Save; it starts true and only Reload clears it.
    /// </summary>
    private bool checkReadOnly = true;
    /// <summary>
    /// Filled as an out value by the add, delete and edit permission checks. When it is not empty,
    /// Save writes it into the master row, and every audit log call carries it.
    /// </summary>
    public string authorizationNote = string.Empty;

    // -------------------------------------------------
    public DocumentEntryForm2() {
        // -------------------------------------------------
        InitializeComponent();

        // Normal mode makes the Load handler put the placeholder number in place through
        // SetAutoTransNo.
        mode = ValueConverter.EditMode.Normal;

        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        cacheStore = new CacheEntryStore(locationCode);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);

        journalWriter = new JournalWriter3();
        reportService = new ReportService();

        permissionChecker = new PermissionChecker();
        // ApplyMode runs here, before Load fires, so buttons and caption match the mode from the
        // start; in Normal mode it also unlocks the header through SetReadOnly(false).
        ApplyMode();

        transNo = string.Empty;
    }

    // -------------------------------------------------
    public DocumentEntryForm2(String sinvRefNo, String sLocCode) {
        // -------------------------------------------------
        InitializeComponent();

        // Assigned before the helpers below, so cacheStore is created for this location rather
        // than for the field's default.
        locationCode = sLocCode;
        // Edit mode makes the Load handler call LoadTransaction(transNo), which switches the form
        // to Saved when the record is found.
        mode = ValueConverter.EditMode.Edit;

        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        cacheStore = new CacheEntryStore(locationCode);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);

        journalWriter = new JournalWriter3();
        reportService = new ReportService();

        permissionChecker = new PermissionChecker();
        // Stored before ApplyMode so that the Edit caption shows this number.
        transNo = sinvRefNo;

        ApplyMode();
    }

    // -------------------------------------------------
    public void Reload() {
        // -------------------------------------------------
        checkReadOnly = false;
        // These flags stay set for the rest of the form's life. Because the Load handler only
        // loads data in Edit mode, this call reloads the transaction only if mode is still Edit;
        // in Saved or Deleted mode it only clears the form.
        isSilent = true;
        reverseMode = true;
        skipHistory = true;
        DocumentEntryForm2_Load(null, null);
    }

    // -------------------------------------------------
    public int SaveDocument(out String serr) {
        // -------------------------------------------------
        serr = string.Empty;
        // Forcing Edit makes Save take the update path. isSilent skips the permission and branch
        // prompts, and the return value is Save's -1, 0 or 1.
        mode = ValueConverter.EditMode.Edit;

        isSilent = true;
        return Save(false, out serr);
    }

    // -------------------------------------------------
    private void DocumentEntryForm2_Load(Object sender, EventArgs e) {
        // -------------------------------------------------
        ClearForm();

        // New entries only get the placeholder number. Edit mode loads transNo and then unlocks
        // the header, because the Saved branch of ApplyMode reached through LoadTransaction does
        // not touch read-only state.
        if (mode == ValueConverter.EditMode.Normal) {
            SetAutoTransNo();
        } else if (mode == ValueConverter.EditMode.Edit) {
            LoadTransaction(transNo);
            SetReadOnly(false);
        }

        // Styling comes last, so it applies to the controls in the state that ClearForm and the
        // load left them in.
        ValueConverter.StyleControl(buttonPanel);
        ValueConverter.StyleControl(newButton);
        ValueConverter.StyleControl(saveButton);
        ValueConverter.StyleControl(actionButton);
        ValueConverter.StyleControl(printButton);
        ValueConverter.StyleControl(closeButton);
        ValueConverter.StyleControl(linkedButton);

        ValueConverter.StyleGrid(itemView);

        ValueConverter.StyleColumn(lineNoColumn);
        ValueConverter.StyleColumn(itemCodeColumn);
        ValueConverter.StyleColumn(descriptionColumn);
        ValueConverter.StyleColumn(quantityColumn);
        ValueConverter.StyleColumn(unitColumn);

        ValueConverter.StyleColumn(unitDescriptionColumn);
        ValueConverter.StyleColumn(remarkColumn);

        ValueConverter.StyleColumn(replaceColumn);
        ValueConverter.StyleColumn(priceColumn);
        ValueConverter.StyleColumn(amountColumn);

        ValueConverter.StyleColumn(modifiedColumn);
        ValueConverter.StyleColumn(createDateColumn);
    }

    // -------------------------------------------------
    private void CreateItemTable() {
        // -------------------------------------------------
        itemTable = null;
        // The columns bound to quantityColumn, priceColumn, amountColumn and factorColumn are
        // typed decimal, two further columns are decimal, and the one bound to modifiedColumn is
        // DateTime; all the others hold strings.
        itemTable = new DataTable(StringTable.Get(1114638785));
        //
        itemTable.Columns.Add(StringTable.Get(1114679833));
        itemTable.Columns.Add(StringTable.Get(1114638846));
        itemTable.Columns.Add(StringTable.Get(1114769599));
        itemTable.Columns.Add(StringTable.Get(1114682231));
        itemTable.Columns.Add(StringTable.Get(1114698683));
        itemTable.Columns.Add(StringTable.Get(1114663675));
        itemTable.Columns.Add(StringTable.Get(1114645252));
        itemTable.Columns.Add(StringTable.Get(1115372148), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115372131), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114663655));
        itemTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114663320));
        itemTable.Columns.Add(StringTable.Get(1114676363));
        itemTable.Columns.Add(StringTable.Get(1115415788));
        itemTable.Columns.Add(StringTable.Get(1115372093), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114887458), typeof(DateTime));
        itemTable.Columns.Add(StringTable.Get(1114771203));

        // Reset together with the table; LoadItems raises it again from the stored auto numbers.
        lastLineNo = 0;
    }

    // -------------------------------------------------
    private void CreateServiceTable() {
        // -------------------------------------------------
        serviceTable = null;
        // Holds the auto number of the owning line, a status, the item code, the service code and
        // a decimal price; SaveServices and CheckServiceQuantities read these columns.
        serviceTable = new DataTable(StringTable.Get(1114796805));
        //
        serviceTable.Columns.Add(StringTable.Get(1114679833));
        serviceTable.Columns.Add(StringTable.Get(1115393228));
        serviceTable.Columns.Add(StringTable.Get(1114638846));
        serviceTable.Columns.Add(StringTable.Get(1114663675));
        serviceTable.Columns.Add(StringTable.Get(1115342924));
        serviceTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
    }

    // -------------------------------------------------
    private void ApplyMode() {
        // -------------------------------------------------
        switch (mode) {
            // -------------------------------------------------
            case ValueConverter.EditMode.Normal:
                // -------------------------------------------------
                newButton.Enabled = false;
                printButton.Enabled = false;
                linkedButton.Enabled = false;

                actionButton.Enabled = true;
                saveButton.Enabled = true;

                openLineButton.Enabled = false;
                //
                actionButton.Image = Resources.refresh_16;
                ValueConverter.SetFormCaption(this, 1, StringTable.Get(1115535264), StringTable.Get(1115018260), string.Empty);
                actionButton.Text = StringTable.Get(1114684971);
                SetReadOnly(false);
                break;
            // -------------------------------------------------
            case ValueConverter.EditMode.Edit:
                // -------------------------------------------------
                newButton.Enabled = true;
                printButton.Enabled = true;
                linkedButton.Enabled = true;

                actionButton.Enabled = true;
                saveButton.Enabled = true;
                //
                actionButton.Image = Resources.delete;
                ValueConverter.SetFormCaption(this, 2, StringTable.Get(1115534419), StringTable.Get(1115018260), transNo);
                actionButton.Text = StringTable.Get(1114676945);
                break;
            // -------------------------------------------------
            case ValueConverter.EditMode.Saved:
                // -------------------------------------------------
                newButton.Enabled = true;
                printButton.Enabled = true;
                linkedButton.Enabled = true;

                actionButton.Enabled = true;
                saveButton.Enabled = false;
                //
                actionButton.Image = Resources.delete;
                ValueConverter.SetFormCaption(this, 2, StringTable.Get(1115534419), StringTable.Get(1115018260), transNo);
                actionButton.Text = StringTable.Get(1114676945);
                break;
            // -------------------------------------------------
            case ValueConverter.EditMode.Deleted:
                // -------------------------------------------------
                newButton.Enabled = true;
                printButton.Enabled = false;
                linkedButton.Enabled = false;

                actionButton.Enabled = false;
                saveButton.Enabled = false;

                openLineButton.Enabled = false;
                //
                actionButton.Image = Resources.refresh_16;
                ValueConverter.SetFormCaption(this, 1, StringTable.Get(1115535264), StringTable.Get(1115018260), string.Empty);
                //
                ClearForm();
                actionButton.Text = StringTable.Get(1114684971);
                SetReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    // -------------------------------------------------
    private void ClearForm() {
        // -------------------------------------------------
        if (skipHistory == false) {
            // Calls SaveHistory for the current transNo with false and no user; LoadTransaction
            // makes the matching call with true and the current user for each number it loads.
            appDataService.SaveHistory(transNo, masterTable, false, string.Empty, string.Empty);
        }

        journalWriter = new JournalWriter3();
        //
        termsLookUp.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688472));
        // Both defaults are read from the new journal writer, so every cleared form starts from
        // the same terms setting.
        salesPersonCode = journalWriter.FindIisValue(StringTable.Get(1114688346));
        //
        entryCount = 0;
        //
        transNoEdit.Text = string.Empty;
        runNoEdit.EditValue = AppSettings.DefaultBranch;
        // An editable date starts at the local clock, while a locked one takes the server time
        // from priceCalculator.
        if (transDateEdit.Properties.ReadOnly == false) {
            transDateEdit.EditValue = DateTime.Now;
        } else {
            transDateEdit.EditValue = priceCalculator.GetServerTime();
        }
        //
        totalEdit.EditValue = 0m;
        unitTotalEdit.EditValue = 0m;
        unitTotal = 0;
        //
        referenceEdit.Text = string.Empty;
        //
        itemGrid.DataSource = null;
        infoEdit.EditValue = PermissionChecker.ChildSettings;
        //
        itemPicture.Image = null;
        //
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        //
        appDataService.FillByMode(branchCombo, mode, out branchEditable);
        branchCombo.SelectedItem = AppSettings.DefaultBranch;
        //
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.NoMore || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.MDFBasic) {
            journalWriter.PopulateLookUpWithFlags(termsLookUp, string.Empty, true, false);
        } else {
            journalWriter.PopulateLookUpWithFlags(termsLookUp, string.Empty, true, true);
        }
        //
        CreateItemTable();
        CreateServiceTable();
        //
        originalBranch = branchCombo.Text;
        picturePanel.Visible = AppSettings.ShowPicture;

        ValueConverter.FormatQuantityEdit(unitTotalEdit, true);
        ValueConverter.FormatAmountEdit(totalEdit, true);
        ValueConverter.FormatQuantityItem(quantityEditItem);
        ValueConverter.FormatAmountItem(priceEditItem);
        ValueConverter.FormatAmountItem(amountEditItem);

        // Only a new entry gets an editable date; a stored transaction gets the locked
        // configuration from ValueConverter.
        if (mode == ValueConverter.EditMode.Normal) {
            ValueConverter.ConfigureDateEditable(transDateEdit);
        } else {
            ValueConverter.ConfigureDateLocked(transDateEdit);
        }
        //
        itemGrid.DataSource = itemTable;
        // The code column starts out editable. SelectionChanged, FocusedRowChanged and
        // CellValueChanged lock it again whenever an existing row is current.
        itemCodeColumn.OptionsColumn.AllowEdit = true;
        //
        replaceColumn.Visible = AppSettings.ShowReplaceColumn;
        unitDescriptionColumn.Visible = AppSettings.ShowUnitColumn;
        remarkColumn.Visible = AppSettings.ShowOverhaulColumn;
        modifiedColumn.Visible = AppSettings.ShowDateColumns;
        createDateColumn.Visible = AppSettings.ShowDateColumns;
        //
        needsRecalc = false;
    }

    // -------------------------------------------------
    private void SetReadOnly(Boolean bEnable) {
        // -------------------------------------------------
        if (permissionChecker.HasAccess(StringTable.Get(1115534407), PermissionChecker.AccessLevel.bReadOnly, true) == true) {
            transNoEdit.Properties.ReadOnly = true;
        } else {
            transNoEdit.Properties.ReadOnly = bEnable;
        }

        if (permissionChecker.HasAccess(StringTable.Get(1115534407), PermissionChecker.AccessLevel.bReadOnly2, true) == true) {
            transDateEdit.Properties.ReadOnly = true;
        } else {
            transDateEdit.Properties.ReadOnly = bEnable;
        }

        referenceEdit.Properties.ReadOnly = bEnable;

        branchCombo.Properties.ReadOnly = bEnable;

        if (permissionChecker.HasAccess(StringTable.Get(1115366410), PermissionChecker.AccessLevel.bView, false) == true) {
            termsLookUp.Properties.ReadOnly = true;
        } else {
            termsLookUp.Properties.ReadOnly = bEnable;
        }

        // Price, amount and total are shown only when this view check passes; they are still
        // computed and saved while hidden.
        if (permissionChecker.HasAccess(StringTable.Get(1115534440), PermissionChecker.AccessLevel.bView, false) == true) {
            totalEdit.Visible = true;
            priceColumn.Visible = true;
            amountColumn.Visible = true;
        } else {
            totalEdit.Visible = false;
            priceColumn.Visible = false;
            amountColumn.Visible = false;
        }
    }

    // -------------------------------------------------
    private void MarkModified() {
        // -------------------------------------------------
        if (mode == ValueConverter.EditMode.Saved) {
            mode = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }

    // -------------------------------------------------
    private void RefreshListForms() {
        // ------------------------------------------------
        for (int i = 0; i < Application.OpenForms.Count; i++) {
            // Walks every open form and calls ReloadRecords on each one whose Name matches a fixed
            // StringTable value, so list windows show the saved or deleted record.
            Form openForm = Application.OpenForms[i];
            if (openForm.Name.Equals(StringTable.Get(1115534353))) {
                ((RecordListForm4) openForm).ReloadRecords();
            }
        }
    }

    // -------------------------------------------------
    private void AssignNewTransNo() {
        // -------------------------------------------------
        transNoEdit.Text = cacheStore.ReadValue();
        transNo = transNoEdit.Text;
    }

    // -------------------------------------------------
    private void SetAutoTransNo() {
        // -------------------------------------------------
        transNoEdit.Text = StringTable.Get(1114699045);
        transNo = transNoEdit.Text;
    }

    // -------------------------------------------------
    private void RecalculateTotals() {
        // -------------------------------------------------
        var items = (DataTable) itemGrid.DataSource;
        decimal amountTotal;
        amountTotal = default(decimal);
        unitTotal = 0;

        if (items == null) {
            return;
        }

        int count = 0;
        foreach (DataRow row in items.Rows) {
            // Sums amount and quantity over every row, unsaved ones included. Only the amount
            // total is rounded to AmountDecimals, with Math.Round's default round-half-to-even:
            // amounts 10.005 and 2.10 sum to 12.105 and show as 12.10 with two decimals.
            amountTotal = amountTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
            unitTotal = unitTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
            count++;
        }

        amountTotal = Math.Round(amountTotal, AppSettings.AmountDecimals);
        unitTotalEdit.EditValue = unitTotal;
        totalEdit.EditValue = amountTotal;
        // The line count goes to SetEditableByCount with branchEditable, so branchCombo's
        // editability is decided again after every recalculation.
        AppDataService.SetEditableByCount(branchCombo, branchEditable, count);

        // Every recalculation counts as a change and returns a Saved form to Edit. This is why
        // LoadTransaction sets Saved only after LoadItems has recalculated.
        MarkModified();
    }

    // -------------------------------------------------
    private int Save(Boolean bshowmessage, out String serr) {
        // -------------------------------------------------
        serr = string.Empty;
        // Return codes: -1 when a check or permission stops the save before Execute, 0 when the
        // batch executes, and 1 when Execute reports an error, in which case serr carries that
        // error text.
        int iret = -1;

        // Editing a stored transaction needs its own permission check, which can also fill
        // authorizationNote; silent and repost saves skip it.
        if (mode == ValueConverter.EditMode.Edit && isSilent == false && reverseMode == false && permissionChecker.HasAccess(StringTable.Get(1115534407), PermissionChecker.AccessLevel.bUndelete, true, out authorizationNote) == false) {
            return iret;
        }

        // A second gate on the master table for this location; checkReadOnly, which only Reload
        // clears, is passed to AccessChecker4.
        var accessChecker = new AccessChecker4(ConfigValues.Session, checkReadOnly);
        if (accessChecker.IsAllowed(masterTable, StringTable.Get(1114684745), StringTable.Get(1114687429), locationCode) == false) {
            return iret;
        }

        // -------------------------------------------------
        string smessage = string.Empty;
        DateTime dt;
        int ichkcount;
        int igst;
        DataTable dtdb;
        DataRow drsingle;
        string lineKey;
        string sArgs = string.Empty;
        ichkcount = -1;
        // -------------------------------------------------
        // Validation
        // -------------------------------------------------
        var sTransNo = transNoEdit.Text.Trim();

        // The date check runs first; on failure ValidateStartDate fills serr itself and may show
        // its own message depending on bshowmessage.
        if (UiHelper.ValidateStartDate(transDateEdit.DateTime, bshowmessage, out serr) == false) {
            return iret;
        }

        if (transNoEdit.Text.Trim().Equals(string.Empty)) {
            smessage = StringTable.Get(1114699216);
            MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            transNoEdit.Focus();
            transNoEdit.EditValue = sTransNo;
            return iret;
        }

        if (transDateEdit.EditValue == null) {
            smessage = StringTable.Get(1114699253);
            MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            transDateEdit.Focus();
            return iret;
        }
        //
        if (termsLookUp.EditValue.ToString().Equals(string.Empty)) {
            smessage = StringTable.Get(1115530761);
            MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            termsLookUp.Focus();
            return iret;
        }

        // -------------------------------------------------
        var items = (DataTable) itemGrid.DataSource;

        // A missing table and an empty table stop the save with the same message.
        if (items == null) {
            smessage = StringTable.Get(1114645555);
            MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            itemGrid.Focus();
            return iret;
        }
        if (items.Rows.Count == 0) {
            smessage = StringTable.Get(1114645555);
            MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            itemGrid.Focus();
            return iret;
        }

        // can edit ?
        if (isSilent == false) {
            if (mode == ValueConverter.EditMode.Edit) {
                if ((originalBranch != string.Empty) && (branchCombo.EditValue.ToString() != originalBranch)) {
                    var referenced = appDataService.IsStatusPositiveAlt(branchCombo.EditValue.ToString());

                    smessage = string.Empty;

                    if (referenced == false) {
                        smessage = StringTable.Get(1115372171) + branchCombo.EditValue.ToString() + StringTable.Get(1115372361);
                        MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return iret;
                    }
                }
            } else {
                var referenced = appDataService.IsStatusPositiveAlt(Convert.ToString(branchCombo.EditValue));

                smessage = string.Empty;

                if (referenced == false) {
                    smessage = StringTable.Get(1115372171) + Convert.ToString(branchCombo.EditValue) + StringTable.Get(1115372361);
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iret;
                }
            }
        }
        //
        ichkcount = CheckServiceQuantities(false);

        if (ichkcount == 1) {
            if (isSilent == true) {
                smessage = StringTable.Get(1115372339);
                serr = smessage;
            }
            return iret;
        }

        // -------------------------------------------------
        dt = DateTime.Now;
        // igst counts processed lines so the progress bar can move from 20 to 80 percent.
        igst = 0;
        // -------------------------------------------------
        if (mode == ValueConverter.EditMode.Normal) {
            // -------------------------------------------------
            // new transaction number
            // -------------------------------------------------
            if (transNoEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587)) {
                AssignNewTransNo();
                sTransNo = transNoEdit.Text.Trim();
            }

            // The number must be free in both masterTable and archiveTable; a count of 1 in either
            // shows the duplicate warning and returns to the number box.
            ichkcount = queryRunner.CountWhere(masterTable, StringTable.Get(1114679816), sTransNo);

            if (ichkcount == 1) {
                smessage = string.Format(StringTable.Get(1114698582), sTransNo);
                MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                transNoEdit.Focus();
                return iret;
            }

            ichkcount = queryRunner.CountWhere(archiveTable, StringTable.Get(1114679816), sTransNo);

            if (ichkcount == 1) {
                smessage = string.Format(StringTable.Get(1114698582), sTransNo);
                MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                transNoEdit.Focus();
                return iret;
            }

            // -------------------------------------------------
            // master record
            // -------------------------------------------------
            if (transDateEdit.Properties.ReadOnly == false) {
                dt = new DateTime(transDateEdit.DateTime.Year, transDateEdit.DateTime.Month, transDateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            } else {
                dt = priceCalculator.GetServerTime();
            }
            // -------------------------------------------------
            var ins = new RecordWriter3();
            ins.Reset();
            ins.Start(RecordWriter3.BatchAction._ADD, masterTable);
            ins.SetValue(StringTable.Get(1114679816), sTransNo);
            ins.SetValue(StringTable.Get(1114698511), runNoEdit.EditValue);
            ins.SetValue(StringTable.Get(1115361941), branchCombo.EditValue);
            ins.SetValue(StringTable.Get(1114686090), dt);
            ins.SetValue(StringTable.Get(1114682231), locationCode);
            ins.SetValue(StringTable.Get(1114681173), AppSettings.CurrencyCode);
            ins.SetValue(StringTable.Get(1114698528), 1);
            ins.SetValue(StringTable.Get(1114686122), referenceEdit.EditValue.ToString());
            ins.SetValue(StringTable.Get(1114645807), totalEdit.EditValue);
            ins.SetValue(StringTable.Get(1115372513), unitTotal);
            ins.SetValue(StringTable.Get(1115372470), totalEdit.EditValue);
            ins.SetValue(StringTable.Get(1114698696), infoEdit.EditValue);
            ins.SetValue(StringTable.Get(1114681700), DateTime.Now);
            ins.SetValue(StringTable.Get(1114919451), termsLookUp.EditValue);
            ins.SetValue(StringTable.Get(1114698692), AppSettings.TerminalId);
            ins.SetValue(StringTable.Get(1114928486), ValueConverter.CurrentUser());
            //
            if (string.IsNullOrEmpty(authorizationNote) == false) {
                ins.SetValue(StringTable.Get(1114698643), authorizationNote);
            }
            ins.Add();
            // Progress reaches 20 percent once the master row is queued; silent saves show no
            // progress.
            if (isSilent == false) {
                ValueConverter.SetProgress(20);
            }

            // -------------------------------------------------
            // detail records
            // -------------------------------------------------
            if (ichkcount == 0) {
                foreach (DataRow itemRow in items.Rows) {
                    string itemCode = ValueConverter.ToText(itemRow[StringTable.Get(1114663675)]);
                    string unitCode = ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]);
                    decimal itemQty = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]);
                    string itemLocation = ValueConverter.ToText(itemRow[StringTable.Get(1114682231)]);
                    // Stored line keys put the transaction number before the grid's auto number,
                    // so number T100 with auto number X gives T100X. New services in SaveServices
                    // are keyed the same way.
                    string lineAutoNum = sTransNo + ValueConverter.ToText(itemRow[StringTable.Get(1114679833)]);
                    decimal factor = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114959212)]);

                    ins.Start(RecordWriter3.BatchAction._ADD, detailTable);
                    ins.SetValue(StringTable.Get(1114679833), lineAutoNum);
                    ins.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(itemRow[StringTable.Get(1114698683)]));
                    ins.SetValue(StringTable.Get(1114679816), sTransNo);
                    ins.SetValue(StringTable.Get(1114663675), ValueConverter.ToText(itemRow[StringTable.Get(1114663675)]));
                    ins.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]));
                    ins.SetValue(StringTable.Get(1114663655), ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]));
                    ins.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]));
                    ins.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114637804)]));
                    ins.SetValue(StringTable.Get(1114681700), DateTime.Now);
                    ins.SetValue(StringTable.Get(1115415788), ValueConverter.ToText(itemRow[StringTable.Get(1115415788)]));
                    ins.SetValue(StringTable.Get(1114959212), factor);
                    ins.SetValue(StringTable.Get(1114887458), ValueConverter.ToDateValue(itemRow[StringTable.Get(1114887458)]));
                    ins.SetValue(StringTable.Get(1114771203), ValueConverter.ToText(itemRow[StringTable.Get(1114771203)]));
                    ins.Add();

                    decimal itemPrice = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]);
                    decimal itemDiscount = default(decimal);
                    decimal itemTax = default(decimal);
                    string stockRef = lineAutoNum;

                    // PostingMode.SOSC queues PostStockOut and a PostBalance with the positive
                    // quantity, and PostingMode.iTem queues one PostItemStock. Any other mode
                    // writes only the detail row. Discount and tax go in as zero.
                    if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                        priceCalculator.PostStockOut(stockRef, sTransNo, dt, locationCode, branchCombo.EditValue.ToString(),
                                        ValueConverter.ToText(itemRow[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]),
                                        ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]), itemPrice, itemDiscount, itemTax, factor, ref ins);

                        priceCalculator.PostBalance(itemCode, branchCombo.Text, unitCode, itemQty, factor, itemLocation, false, ref ins);
                    } else if (AppSettings.Posting == AppSettings.PostingMode.iTem) {
                        priceCalculator.PostItemStock(stockRef, sTransNo, dt, locationCode, branchCombo.Text,
                                        ValueConverter.ToText(itemRow[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]),
                                        ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]), itemPrice, itemDiscount, itemTax, ref ins);
                    }
                    igst++;

                    if (isSilent == false) {
                        // Progress goes from 20 to 80 in proportion to igst over the row count.
                        ValueConverter.ShowRowProgress(items.Rows.Count, igst, 20, 80);
                    }
                }
            }
            // -------------------------------------------------
            if (transNo.Equals(sTransNo) == false) {
                cacheStore.BuildUpdateCommand(transNo, sTransNo, ref ins);
            }
            // Services are queued after the lines. The pass that removes stored services runs only
            // in Edit mode, so a new entry only posts.
            SaveServices(ref ins);
            // -------------------------------------------------
            // payment
            // -------------------------------------------------
            if (Convert.ToDecimal(totalEdit.EditValue) > 0) {
                // -------------------------------------------------
                string reference = referenceEdit.Text;

                if (AppSettings.PaymentDisplay == AppSettings.DisplayMode.DebterPymt) {
                    AddPaymentEntries(ref ins, reference, StringTable.Get(1115371640), StringTable.Get(1114675178), dt);
                } else {
                    AddPaymentEntries(ref ins, reference, StringTable.Get(1114680627), StringTable.Get(1114675178), dt);
                }
                //
                AddPaymentEntries(ref ins, reference, StringTable.Get(1114927652), StringTable.Get(1114675178), dt);
                //
                journalWriter.WriteEntryLines(string.Empty, decimal.Zero, string.Empty, ref entryCount, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty, 0, false, string.Empty, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty, 0,
                               termsLookUp.EditValue.ToString(), Convert.ToDecimal(totalEdit.EditValue),
                               StringTable.Get(1114675130), 0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty, 0,
                               sTransNo, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), reference,
                               Convert.ToString(runNoEdit.EditValue), StringTable.Get(1114679479), decimal.One,
                               JournalWriter3.PaymentSource, locationCode, ref ins);
            }
            // Execute runs the whole batch and returns 0 on success; on failure the error text
            // comes back in sArgs.
            ichkcount = ins.Execute(out sArgs);
            ins = null;

            // -------------------------------------------------
            // check & return result
            // -------------------------------------------------
            if (ichkcount == 0) {
                if (isSilent == false) {
                    // The audit entry is written only after a successful batch and only for
                    // non-silent saves.
                    NoOpHelper.Log(NoOpHelper.AuditAction.Transaction, locationCode, StringTable.Get(1115534392), string.Empty, sTransNo, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings,
                            AppSettings.TerminalId, ValueConverter.CurrentUser(), AppSettings.DefaultBranch, DateTime.Now,
                            AppInfo.CallerName, Application.ProductVersion, authorizationNote);
                }
                // -------------------------------------------------
                iret = 0;
                // transNo and originalBranch now describe what was stored, so a later edit
                // compares and reverses against them. The record is then reloaded from the
                // database.
                transNo = sTransNo;
                originalBranch = branchCombo.Text;
                //
                LoadTransaction(sTransNo);
                //
                smessage = string.Format(StringTable.Get(1114697822), sTransNo);
                serr = smessage;
                // -------------------------------------------------
                if (bshowmessage == true) {
                    if (isSilent == false) {
                        // A year warning from BuildYearWarning is appended to the message only on
                        // interactive saves.
                        string yearWarning = appDataService.BuildYearWarning(dt);
                        if (yearWarning != string.Empty) {
                            smessage = smessage + yearWarning;
                        }
                    }

                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // -------------------------------------------------
                mode = ValueConverter.EditMode.Saved;
                ApplyMode();
                RefreshListForms();
                if (isSilent == false) {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                //
                entryCount = 0;
            } else {
                // A -2 from Execute switches the form to Edit, so the next attempt takes the
                // update path instead of inserting again; other failures leave the form in Normal.
                if (ichkcount == -2) {
                    mode = ValueConverter.EditMode.Edit;
                }
                iret = 1;
                serr = sArgs;
                smessage = string.Format(StringTable.Get(1115366870), sTransNo);
                ErrorReporter.Show(smessage, sArgs);
            }
        } else if (mode == ValueConverter.EditMode.Edit) {
            // The marker text is never valid as a stored number, so the update stops here and,
            // unless silent, moves focus to the box.
            if (transNoEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587)) {
                smessage = string.Format(StringTable.Get(1114697783), sTransNo);
                serr = smessage;
                if (isSilent == false) {
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    transNoEdit.Focus();
                }
                return iret;
            }

            // The record is looked up under transNo. If it is gone, the form switches to Deleted,
            // which clears and locks it.
            ichkcount = queryRunner.CountWhere(masterTable, StringTable.Get(1114679816), transNo);

            if (ichkcount == 0) {
                smessage = string.Format(StringTable.Get(1114697974), transNo);
                MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mode = ValueConverter.EditMode.Deleted;
                ApplyMode();
                return iret;
            }

            // A rename needs the new number to be free in both tables and no unsaved new lines. On
            // that last failure the box is put back to transNo.
            if (sTransNo.Equals(transNo) == false) {
                ichkcount = queryRunner.CountWhere(masterTable, StringTable.Get(1114679816), sTransNo);

                if (ichkcount == 1) {
                    smessage = string.Format(StringTable.Get(1114698582), sTransNo);
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    transNoEdit.Focus();
                    return iret;
                }

                ichkcount = queryRunner.CountWhere(archiveTable, StringTable.Get(1114679816), sTransNo);

                if (ichkcount == 1) {
                    smessage = string.Format(StringTable.Get(1114698582), sTransNo);
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    transNoEdit.Focus();
                    return iret;
                }

                if (ValueConverter.HasNewRows(items)) {
                    smessage = string.Format(StringTable.Get(1115378914), sTransNo);
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    transNoEdit.Focus();
                    transNoEdit.Text = transNo;
                    return iret;
                }
            }

            // Unlike the insert path, the update keeps the time of day from the date editor.
            dt = new DateTime(transDateEdit.DateTime.Year, transDateEdit.DateTime.Month, transDateEdit.DateTime.Day, transDateEdit.DateTime.Hour, transDateEdit.DateTime.Minute, transDateEdit.DateTime.Second);

            // With new lines present, FindEarlierAmount checks serviceTable against dt; a
            // non-empty result is the error text, and the save stops.
            if (ValueConverter.HasNewRows(items)) {
                string amountError = appDataService.FindEarlierAmount(serviceTable, dt);
                if (amountError != string.Empty) {
                    smessage = amountError;
                    serr = smessage;
                    if (bshowmessage == true) {
                        MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return iret;
                }
            }

            // FindEarlierRecord checks the stored record against the new date for this location; a
            // non-empty result stops the save.
            smessage = appDataService.FindEarlierRecord(transNo, dt, locationCode);

            if (smessage != string.Empty) {
                serr = smessage;
                if (bshowmessage == true) {
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return iret;
            }

            // -------------------------------------------------
            // master record
            // -------------------------------------------------
            var upd = new RecordWriter3();
            upd.Reset();
            upd.Start(RecordWriter3.BatchAction._UPD, masterTable);
            //
            upd.SetValue(StringTable.Get(1114679816), sTransNo);
            upd.SetValue(StringTable.Get(1114686090), dt);
            upd.SetValue(StringTable.Get(1114682231), locationCode);
            upd.SetValue(StringTable.Get(1115361941), branchCombo.EditValue);
            upd.SetValue(StringTable.Get(1114681173), AppSettings.CurrencyCode);
            upd.SetValue(StringTable.Get(1114698528), 1);
            upd.SetValue(StringTable.Get(1114686122), referenceEdit.EditValue.ToString());
            upd.SetValue(StringTable.Get(1115372513), unitTotal);
            upd.SetValue(StringTable.Get(1115372470), totalEdit.EditValue);
            upd.SetValue(StringTable.Get(1114645807), totalEdit.EditValue);
            // Silent saves leave these two master fields unchanged.
            if (isSilent == false) {
                upd.SetValue(StringTable.Get(1114698111), infoEdit.EditValue);
                upd.SetValue(StringTable.Get(1114681700), DateTime.Now);
            }
            upd.SetValue(StringTable.Get(1114919451), termsLookUp.EditValue);
            if (string.IsNullOrEmpty(authorizationNote) == false) {
                upd.SetValue(StringTable.Get(1114698643), authorizationNote);
            }
            //
            upd.AddWhere(StringTable.Get(1114679816), StringTable.Get(1114673589), transNo, string.Empty);
            upd.Add();
            if (isSilent == false) {
                ValueConverter.SetProgress(20);
            }
            // -------------------------------------------------
            // removed detail records
            // -------------------------------------------------
            var sql = StringTable.Get(1115534373);
            dtdb = null;
            upd.Start(RecordWriter3.BatchAction._SEL);
            upd.SetText(sql);
            upd.SetValue(StringTable.Get(1114679816), transNo);
            if (upd.Query(ref dtdb) > 0) {
                return iret;
            }

            igst = 0;
            if (dtdb != null) {
                // A stored line whose auto number no longer appears in the grid was removed by the
                // user. Its pricing is removed, its stock is reversed against originalBranch (a
                // negative PostBalance plus PostReversal in SOSC mode, PostItemReversal in iTem
                // mode), and its detail row is deleted.
                foreach (DataRow dbRow in dtdb.Rows) {
                    lineKey = ValueConverter.ToText(dbRow[StringTable.Get(1114679833)]);
                    if (ValueConverter.IndexOfRow(items, StringTable.Get(1114679833), lineKey) == -1) {
                        string dbLocation = ValueConverter.ToText(dbRow[StringTable.Get(1114682231)]);

                        priceCalculator.RemoveLine(ValueConverter.ToText(dbRow[StringTable.Get(1114679816)]), ValueConverter.ToText(dbRow[StringTable.Get(1114663675)]), ValueConverter.ToText(dbRow[StringTable.Get(1114679833)]), locationCode, ref upd);

                        if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                            priceCalculator.PostBalance(ValueConverter.ToText(dbRow[StringTable.Get(1114663675)]), originalBranch, ValueConverter.ToText(dbRow[StringTable.Get(1114663655)]), -1 * ValueConverter.ToDecimal(dbRow[StringTable.Get(1114698715)]), ValueConverter.ToDecimal(dbRow[StringTable.Get(1114959212)]), dbLocation, false, ref upd);
                            priceCalculator.PostReversal(lineKey, sTransNo, locationCode, PriceCalculator3.PostingKind.Deduct, ref upd);
                        } else if (AppSettings.Posting == AppSettings.PostingMode.iTem) {
                            decimal cost = ValueConverter.ToDecimal(dbRow[StringTable.Get(1114666594)]);
                            decimal extra = default(decimal);
                            string costRef = ValueConverter.ToText(dbRow[StringTable.Get(1114663403)]);
                            string stockCode = ValueConverter.ToText(dbRow[StringTable.Get(1114663214)]);
                            decimal stockQty = ValueConverter.ToDecimal(dbRow[StringTable.Get(1114679962)]);
                            priceCalculator.PostItemReversal(lineKey, sTransNo, originalBranch, stockCode, stockQty, costRef, cost, extra, ref upd);
                        }
                        upd.Start(RecordWriter3.BatchAction._DEL, detailTable);
                        upd.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        upd.Add();
                        if (isSilent == false) {
                            ValueConverter.ShowRowProgress(items.Rows.Count, igst, 20, 20);
                        }
                    }
                }
            }
            // -------------------------------------------------
            // new, modified and unchanged detail records
            // -------------------------------------------------
            if (dtdb != null) {
                igst = 0;
                foreach (DataRow itemRow in items.Rows) {
                    lineKey = ValueConverter.ToText(itemRow[StringTable.Get(1114679833)]);
                    string rowStatus = ValueConverter.ToText(itemRow[StringTable.Get(1114638846)]);
                    if (rowStatus.Equals(StringTable.Get(1114642200))) {
                        // -------------------------------------------------
                        // modified record
                        // -------------------------------------------------
                        drsingle = ValueConverter.FindRow(dtdb, StringTable.Get(1114679833), lineKey);
                        //
                        string oldItemCode = ValueConverter.ToText(drsingle[StringTable.Get(1114663675)]);
                        string newItemCode = ValueConverter.ToText(itemRow[StringTable.Get(1114663675)]);
                        string oldUnit = ValueConverter.ToText(drsingle[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(drsingle[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]);
                        string rowLocation = ValueConverter.ToText(itemRow[StringTable.Get(1114682231)]);
                        decimal oldFactor = ValueConverter.ToDecimal(drsingle[StringTable.Get(1114959212)]);
                        decimal newFactor = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114959212)]);
                        // -------------------------------------------------
                        upd.Start(RecordWriter3.BatchAction._UPD, detailTable);
                        upd.SetValue(StringTable.Get(1114679833), lineKey);
                        upd.SetValue(StringTable.Get(1114679816), sTransNo);
                        upd.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(itemRow[StringTable.Get(1114698683)]));
                        upd.SetValue(StringTable.Get(1114663675), ValueConverter.ToText(itemRow[StringTable.Get(1114663675)]));
                        upd.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]));
                        upd.SetValue(StringTable.Get(1114663655), ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]));
                        upd.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]));
                        upd.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114637804)]));
                        upd.SetValue(StringTable.Get(1114681700), DateTime.Now);
                        upd.SetValue(StringTable.Get(1115415788), ValueConverter.ToText(itemRow[StringTable.Get(1115415788)]));
                        upd.SetValue(StringTable.Get(1114959212), newFactor);
                        upd.SetValue(StringTable.Get(1114887458), ValueConverter.ToDateValue(itemRow[StringTable.Get(1114887458)]));
                        upd.SetValue(StringTable.Get(1114771203), ValueConverter.ToText(itemRow[StringTable.Get(1114771203)]));
                        upd.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        upd.Add();
                        // -------------------------------------------------
                        decimal itemPrice = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]);
                        decimal itemDiscount = default(decimal);
                        decimal itemTax = default(decimal);
                        string stockRef = ValueConverter.ToText(itemRow[StringTable.Get(1114644440)]);

                        if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                            // stock update
                            priceCalculator.PostStockUpdate(stockRef, sTransNo, dt, locationCode, branchCombo.Text, ValueConverter.ToText(itemRow[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]), ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]), itemPrice, itemDiscount, itemTax, newFactor, ref upd);
                            // rebalance old record
                            priceCalculator.PostBalanceTransfer(oldItemCode, originalBranch, oldUnit, -1 * oldQty, oldFactor, branchCombo.Text, newUnit, newQty, newFactor, rowLocation, false, ref upd);
                        } else if (AppSettings.Posting == AppSettings.PostingMode.iTem) {
                            // PostingMode.iTem sends old and new quantity, unit and price to
                            // PostItemTransfer in one call, with both extras set to zero.
                            decimal oldPrice = ValueConverter.ToDecimal(drsingle[StringTable.Get(1114663786)]);
                            decimal oldExtra = default(decimal);
                            decimal newPrice = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]);
                            decimal newExtra = default(decimal);
                            priceCalculator.PostItemTransfer(lineKey, sTransNo, newItemCode, originalBranch, oldQty, oldUnit, oldPrice, oldExtra, branchCombo.Text, newQty, newUnit, newPrice, newExtra, ref upd);
                        }
                    } else if (rowStatus.Equals(StringTable.Get(1114642196))) {
                        // -------------------------------------------------
                        // new record
                        // -------------------------------------------------
                        string itemCode = ValueConverter.ToText(itemRow[StringTable.Get(1114663675)]);
                        string unitCode = ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]);
                        decimal itemQty = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]);
                        string itemLocation = ValueConverter.ToText(itemRow[StringTable.Get(1114682231)]);
                        // Same key rule as the insert path: the transaction number followed by the
                        // grid's auto number.
                        string lineAutoNum = sTransNo + ValueConverter.ToText(itemRow[StringTable.Get(1114679833)]);
                        decimal factor = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114959212)]);

                        upd.Start(RecordWriter3.BatchAction._ADD, detailTable);
                        upd.SetValue(StringTable.Get(1114679833), lineAutoNum);
                        upd.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(itemRow[StringTable.Get(1114698683)]));
                        upd.SetValue(StringTable.Get(1114679816), sTransNo);
                        upd.SetValue(StringTable.Get(1114663675), ValueConverter.ToText(itemRow[StringTable.Get(1114663675)]));
                        upd.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]));
                        upd.SetValue(StringTable.Get(1114663655), ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]));
                        upd.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]));
                        upd.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114637804)]));
                        upd.SetValue(StringTable.Get(1114681700), DateTime.Now);
                        upd.SetValue(StringTable.Get(1115415788), ValueConverter.ToText(itemRow[StringTable.Get(1115415788)]));
                        upd.SetValue(StringTable.Get(1114959212), factor);
                        upd.SetValue(StringTable.Get(1114887458), ValueConverter.ToDateValue(itemRow[StringTable.Get(1114887458)]));
                        upd.SetValue(StringTable.Get(1114771203), ValueConverter.ToText(itemRow[StringTable.Get(1114771203)]));
                        upd.Add();
                        //
                        decimal itemPrice = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]);
                        decimal itemDiscount = default(decimal);
                        decimal itemTax = default(decimal);
                        string stockRef = lineAutoNum;

                        if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                            priceCalculator.PostStockOut(stockRef, sTransNo, dt, locationCode, branchCombo.Text,
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]),
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]), itemPrice, itemDiscount, itemTax, factor, ref upd);
                            //
                            priceCalculator.PostBalance(itemCode, branchCombo.Text, unitCode, itemQty, factor, itemLocation, false, ref upd);
                        } else if (AppSettings.Posting == AppSettings.PostingMode.iTem) {
                            priceCalculator.PostItemStock(stockRef, sTransNo, dt, locationCode, branchCombo.Text,
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]),
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]), itemPrice, itemDiscount, itemTax, ref upd);
                        }
                    } else if (rowStatus.Equals(StringTable.Get(1115302977))) {
                        // -------------------------------------------------
                        // reposted record
                        // -------------------------------------------------
                        string lineAutoNum = ValueConverter.ToText(itemRow[StringTable.Get(1114679833)]);
                        decimal factor = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114959212)]);

                        if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                            decimal itemPrice = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]);
                            decimal itemDiscount = default(decimal);
                            decimal itemTax = default(decimal);
                            priceCalculator.PostStockOut(lineAutoNum, sTransNo, dt, locationCode, branchCombo.Text,
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]),
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]), itemPrice, itemDiscount, itemTax, factor, ref upd);
                        }
                    } else {
                        // -------------------------------------------------
                        // no change
                        // -------------------------------------------------
                        drsingle = ValueConverter.FindRow(dtdb, StringTable.Get(1114679833), lineKey);
                        string oldItemCode = ValueConverter.ToText(drsingle[StringTable.Get(1114663675)]);
                        //
                        string oldUnit = ValueConverter.ToText(drsingle[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]);
                        //
                        decimal oldQty = ValueConverter.ToDecimal(drsingle[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]);
                        string rowLocation = ValueConverter.ToText(itemRow[StringTable.Get(1114682231)]);
                        //
                        decimal oldFactor = ValueConverter.ToDecimal(drsingle[StringTable.Get(1114959212)]);
                        decimal newFactor = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114959212)]);
                        // -------------------------------------------------
                        upd.Start(RecordWriter3.BatchAction._UPD, detailTable);
                        upd.SetValue(StringTable.Get(1114679833), lineKey);
                        upd.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(itemRow[StringTable.Get(1114698683)]));
                        upd.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        upd.Add();
                        if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                            // -------------------------------------------------
                            // rebalance record
                            decimal itemPrice = ValueConverter.ToDecimal(itemRow[StringTable.Get(1114663786)]);
                            decimal itemDiscount = default(decimal);
                            decimal itemTax = default(decimal);
                            string stockRef = ValueConverter.ToText(itemRow[StringTable.Get(1114644440)]);
                            priceCalculator.PostStockUpdate(stockRef, sTransNo, dt, locationCode, branchCombo.Text,
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(itemRow[StringTable.Get(1114698715)]),
                                            ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]), itemPrice, itemDiscount, itemTax, newFactor, ref upd);

                            // -------------------------------------------------
                            // rebalance different branch
                            if (originalBranch.Equals(branchCombo.Text) == false) {
                                // For an unchanged line the balance moves only when the branch
                                // differs from the one it was saved under.
                                priceCalculator.PostBalanceTransfer(oldItemCode, originalBranch, oldUnit, -1 * oldQty, oldFactor,
                                              branchCombo.Text, newUnit, newQty, newFactor, rowLocation, false, ref upd);
                            }
                        }
                    }
                    igst++;
                    if (isSilent == false) {
                        // Shares the 20 to 80 percent progress range with the insert path.
                        ValueConverter.ShowRowProgress(items.Rows.Count, igst, 20, 80);
                    }
                }
            }
            dtdb = null;
            // -------------------------------------------------
            if (transNo.Equals(sTransNo) == false) {
                // Same cache update as on the insert path, for a rename.
                cacheStore.BuildUpdateCommand(transNo, sTransNo, ref upd);
            }
            // In Edit mode SaveServices first queues removal of stored services that are missing
            // from serviceTable, then posts or updates the rest.
            SaveServices(ref upd);
            // The journal header is queued with the stored number transNo, before the payment
            // entries are added again.
            journalWriter.WriteHeader(transNo, ref upd);

            if (Convert.ToDecimal(totalEdit.EditValue) > 0) {
                // -------------------------------------------------
                string reference = referenceEdit.Text;
                //
                if (AppSettings.PaymentDisplay == AppSettings.DisplayMode.DebterPymt) {
                    AddPaymentEntries(ref upd, reference, StringTable.Get(1115371640), StringTable.Get(1114675178), dt);
                } else {
                    AddPaymentEntries(ref upd, reference, StringTable.Get(1114680627), StringTable.Get(1114675178), dt);
                }
                //
                AddPaymentEntries(ref upd, reference, StringTable.Get(1114927652), StringTable.Get(1114675178), dt);
                // -------------------------------------------------
                journalWriter.WriteEntryLines(string.Empty, decimal.Zero, string.Empty, ref entryCount, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty, 0, false, string.Empty, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty, 0,
                               termsLookUp.EditValue.ToString(), Convert.ToDecimal(totalEdit.EditValue),
                               StringTable.Get(1114675130), 0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty,
                               0, string.Empty, decimal.Zero, string.Empty, 0,
                               sTransNo, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), reference,
                               Convert.ToString(runNoEdit.EditValue), StringTable.Get(1114679479), decimal.One,
                               JournalWriter3.PaymentSource, locationCode, ref upd);
                // -------------------------------------------------
            }
            // The journal sequence is reset before Execute here, whereas the insert path resets it
            // only after success.
            entryCount = 0;
            ichkcount = upd.Execute(out sArgs);
            upd = null;
            // -------------------------------------------------
            // check & return result
            // -------------------------------------------------
            if (ichkcount == 0) {
                if (isSilent == false) {
                    NoOpHelper.Log(NoOpHelper.AuditAction.Transaction, locationCode, StringTable.Get(1115534636), string.Empty, sTransNo, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings,
                            AppSettings.TerminalId, ValueConverter.CurrentUser(), AppSettings.DefaultBranch, DateTime.Now,
                            AppInfo.CallerName, Application.ProductVersion, authorizationNote);
                }
                // -------------------------------------------------
                transNo = sTransNo;
                originalBranch = branchCombo.Text;
                // Silent saves skip the reload, so the grid keeps its in-memory rows and statuses.
                if (isSilent == false) {
                    LoadTransaction(sTransNo);
                }
                //
                smessage = string.Format(StringTable.Get(1114697822), sTransNo);
                serr = smessage;
                if (bshowmessage == true) {
                    if (isSilent == false) {
                        string yearWarning = appDataService.BuildYearWarning(dt);
                        if (yearWarning != string.Empty) {
                            smessage = smessage + yearWarning;
                        }
                    }
                    //
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // -------------------------------------------------
                if (isSilent == false && AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                    // After an interactive save in PostingMode.SOSC, a background runner starts a
                    // full sync for this location and number; the save result is already settled
                    // at this point.
                    var syncRunner = new BackgroundSyncRunner(locationCode, transNoEdit.Text, this);
                    syncRunner.StartFullSync();
                }

                iret = 0;
                // Silent saves also end in Saved, which disables Save until the next change.
                mode = ValueConverter.EditMode.Saved;
                ApplyMode();
                if (isSilent == false) {
                    RefreshListForms();
                }
                if (isSilent == false) {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                if (isSilent == false) {
                    ValueConverter.SetProgress(100);
                }
            } else {
                // Without bshowmessage, the failure reaches the caller only through the return
                // value and serr.
                iret = 1;
                serr = sArgs;
                smessage = string.Format(StringTable.Get(1115366870), sTransNo);
                if (bshowmessage == true) {
                    ErrorReporter.Show(smessage, sArgs);
                }
            }
        }
        return iret;
    }

    // -------------------------------------------------
    private int CheckServiceQuantities(Boolean bpayment) {
        // -------------------------------------------------
        // check item qty and service count match
        // -------------------------------------------------
        string smessage;
        int iret;
        string sitemcode = string.Empty;
        int imismatch;
        string sunit = string.Empty;
        int iserv;
        decimal ifactor;
        ifactor = default(decimal);
        iret = 0;
        iserv = 0;
        imismatch = 0;

        // With no item table there is nothing to check, so the result is 0.
        if (itemTable == null) {
            return 0;
        }

        // -------------------------------------------------
        smessage = StringTable.Get(1115371967);
        foreach (DataRow itemRow in itemTable.Rows) {
            // Only lines of one category carry services; lines of every other category are
            // skipped.
            if (ValueConverter.ToText(itemRow[StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194))) {
                int iqty = ValueConverter.ToInt(itemRow[StringTable.Get(1114698715)]);
                sitemcode = ValueConverter.ToText(itemRow[StringTable.Get(1114663675)]);
                sunit = ValueConverter.ToText(itemRow[StringTable.Get(1114663655)]);
                // Counts the service rows that carry this line's auto number, then reads the unit
                // factor, which defaults to 1.
                iserv = CountServices(ValueConverter.ToText(itemRow[StringTable.Get(1114679833)]));
                ifactor = priceCalculator.GetUnitFactor(sitemcode, sunit, decimal.One);
                // The quantity is truncated to an int and multiplied by the unit factor. For
                // example, 2 boxes of a unit with factor 12 must have exactly 24 service rows
                // linked to the line's auto number, and 2 of a unit with factor 2.5 exactly 5.
                if (iqty * ifactor != iserv) {
                    smessage = smessage + StringTable.Get(1114928185) + sitemcode + StringTable.Get(1114670877) + ValueConverter.ToText(itemRow[StringTable.Get(1114645252)]) + StringTable.Get(1115375216);
                    imismatch++;
                }
            }
        }
        smessage = smessage + StringTable.Get(1115375209);

        // The closing form adds a question so the user can decide whether to continue.
        if (bpayment) {
            smessage = smessage + StringTable.Get(1115473080);
        }

        // With bpayment false, any mismatch returns 1 and shows the message unless silent. With
        // bpayment true, the user answers Yes to get 0 and continue, or No to get 1.
        if (imismatch > 0) {
            if (bpayment == false) {
                if (isSilent == false) {
                    MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                iret = 1;
            } else if (MessageBox.Show(smessage, AppInfo.CompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                iret = 0;
            } else {
                iret = 1;
            }
        }
        return iret;
    }

    // -------------------------------------------------
    private int CountServices(String lineAutoNum) {
        // -------------------------------------------------
        var count = 0;
        // A linear scan with exact string matching on the auto-number column;
        // CheckServiceQuantities calls it once for each service line.
        foreach (DataRow serv in serviceTable.Rows) {
            if (ValueConverter.ToText(serv[StringTable.Get(1114679833)]).Equals(lineAutoNum)) {
                count++;
            }
        }
        return count;
    }

    // -------------------------------------------------
    private void AddPaymentEntries(ref RecordWriter3 ins, String sreference, String spaytype, String sremark, DateTime ddate) {
        // -------------------------------------------------
        String sheadtable, slinetable;
        String stransno = string.Empty;
        decimal iamount;
        String saccount;
        var sql = string.Empty;
        iamount = default(decimal);
        saccount = string.Empty;
        sheadtable = string.Empty;
        slinetable = string.Empty;

        // The pay type chooses the head and line tables used in the query; a type that matches
        // none of the branches leaves both names empty.
        if (spaytype.Equals(StringTable.Get(1114689329))) {
            sheadtable = StringTable.Get(1114928521);
            slinetable = StringTable.Get(1114928560);
        } else if (spaytype.Equals(StringTable.Get(1114680627))) {
            sheadtable = StringTable.Get(1114928558);
            slinetable = StringTable.Get(1114928560);
        } else if (spaytype.Equals(StringTable.Get(1114927692))) {
            sheadtable = StringTable.Get(1114927687);
            slinetable = StringTable.Get(1114927717);
        } else if (spaytype.Equals(StringTable.Get(1114927639))) {
            sheadtable = StringTable.Get(1114927618);
            slinetable = StringTable.Get(1114927658);
        } else if (spaytype.Equals(StringTable.Get(1114927652))) {
            sheadtable = StringTable.Get(1114927825);
            slinetable = StringTable.Get(1114927857);
        }

        // The number is read from the text box, so after a rename the payment lookup uses the new
        // number.
        stransno = transNoEdit.Text.Trim();
        sql = StringTable.Get(1115523127) + sheadtable + StringTable.Get(1115523212) + slinetable + StringTable.Get(1115374798) + sheadtable;

        DataTable dtchk = null;
        ins.Start(RecordWriter3.BatchAction._SEL);
        ins.SetText(sql);
        ins.SetValue(StringTable.Get(1114679816), stransno);
        // A positive Query result ends the method without adding any entries.
        if (ins.Query(ref dtchk) > 0) {
            return;
        }

        foreach (DataRow drchk in dtchk.Rows) {
            iamount = ValueConverter.ToDecimal(drchk[StringTable.Get(1114927170)]);
            // Rounds to PriceDecimals with midpoints away from zero: 12.345 becomes 12.35 with two
            // decimals, where the half-to-even rounding used in the totals would give 12.34.
            iamount = Math.Round(iamount, AppSettings.PriceDecimals, MidpointRounding.AwayFromZero);

            saccount = ValueConverter.ToText(drchk[StringTable.Get(1114927217)]);

            // With UseBranchAccount on, this pay type takes its account from the branch through
            // QueryRelatedString instead of from the row.
            if (AppSettings.UseBranchAccount && spaytype.Equals(StringTable.Get(1114680627))) {
                saccount = journalWriter.QueryRelatedString(branchCombo.EditValue.ToString());
            }

            // Each payment row takes the next journal sequence number before its detail line is
            // written.
            entryCount = entryCount + 1;
            //
            journalWriter.WriteDetailLinesA(saccount, iamount, sremark, entryCount, stransno,
                           StringTable.Get(1114674994), ddate, StringTable.Get(1114679482), sreference,
                           Convert.ToString(runNoEdit.EditValue),
                           StringTable.Get(1114679479), decimal.One, JournalWriter3.PaymentSource, string.Empty, ref ins);
        }
    }

    // -------------------------------------------------
    private void SaveServices(ref RecordWriter3 ins) {
        // -------------------------------------------------
        var stransno = string.Empty;
        String sservkey;
        String sservcode = string.Empty;
        var sql = string.Empty;
        sservkey = string.Empty;
        // -------------------------------------------------
        if (mode == ValueConverter.EditMode.Edit) {
            // In Edit mode, stored services for transNo whose service code is no longer in
            // serviceTable are queued for removal; matching is on the service code alone.
            stransno = transNo.Trim();
            sql = StringTable.Get(1115374823);

            DataTable dtchk = null;
            ins.Start(RecordWriter3.BatchAction._SEL);
            ins.SetText(sql);
            ins.SetValue(StringTable.Get(1115346294), stransno);
            // A positive Query result skips all service work, including the posting loop below.
            if (ins.Query(ref dtchk) > 0) {
                return;
            }

            foreach (DataRow drchk in dtchk.Rows) {
                sservcode = ValueConverter.ToText(drchk[StringTable.Get(1115342924)]);
                if (ValueConverter.IndexOfRow(serviceTable, StringTable.Get(1115342924), sservcode) == -1) {
                    priceCalculator.RemoveService(sservcode, ValueConverter.ToText(drchk[StringTable.Get(1114663675)]), ValueConverter.ToText(drchk[StringTable.Get(1114679833)]), locationCode, ref ins);
                }
            }
        }

        // In reverseMode every service row is retagged, so every one of them goes through the
        // delete, post and reverse branch below.
        if (reverseMode == true) {
            foreach (DataRow serv in serviceTable.Rows) {
                serv[StringTable.Get(1114638846)] = StringTable.Get(1115299487);
            }
        }

        foreach (DataRow serv in serviceTable.Rows) {
            // -------------------------------------------------
            stransno = transNoEdit.Text.Trim();
            // New services get the prefixed key, matching the keys of new lines.
            if (ValueConverter.ToText(serv[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196))) {
                sservkey = stransno + ValueConverter.ToText(serv[StringTable.Get(1114679833)]);
                priceCalculator.PostService(ValueConverter.ToText(serv[StringTable.Get(1115342924)]), ValueConverter.ToText(serv[StringTable.Get(1114663675)]), sservkey, stransno, locationCode, Convert.ToString(branchCombo.EditValue), ValueConverter.ToDecimal(serv[StringTable.Get(1114663786)]), ref ins);
            } else if (ValueConverter.ToText(serv[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115299487))) {
                sservkey = ValueConverter.ToText(serv[StringTable.Get(1114679833)]);
                if (reverseMode == true) {
                    sservcode = ValueConverter.ToText(serv[StringTable.Get(1115342924)]);
                    ins.Start(RecordWriter3.BatchAction._DEL, StringTable.Get(1114959092));
                    ins.AddWhere(StringTable.Get(1114958470), StringTable.Get(1114673589), sservcode, StringTable.Get(1114674021));
                    ins.Add();
                    ins.Start(RecordWriter3.BatchAction._DEL, StringTable.Get(1115007464));
                    ins.AddWhere(StringTable.Get(1114958470), StringTable.Get(1114673589), sservcode, StringTable.Get(1114745452));
                    ins.AddWhere(StringTable.Get(1114644440), StringTable.Get(1114673589), sservkey, StringTable.Get(1114674021));
                    ins.Add();
                }
                priceCalculator.PostService(ValueConverter.ToText(serv[StringTable.Get(1115342924)]), ValueConverter.ToText(serv[StringTable.Get(1114663675)]), sservkey, stransno, locationCode, Convert.ToString(branchCombo.EditValue), ValueConverter.ToDecimal(serv[StringTable.Get(1114663786)]), ref ins);
                priceCalculator.ReverseService(sservkey, ValueConverter.ToText(serv[StringTable.Get(1115342924)]), ValueConverter.ToText(serv[StringTable.Get(1114663675)]), stransno, ref ins);
            } else {
                // Any other status is updated in place; UpdateService gets both the stored transNo
                // and the typed number, so a rename carries over.
                sservkey = ValueConverter.ToText(serv[StringTable.Get(1114679833)]);
                priceCalculator.UpdateService(ValueConverter.ToText(serv[StringTable.Get(1115342924)]), ValueConverter.ToText(serv[StringTable.Get(1114663675)]), sservkey, transNo, stransno, locationCode, Convert.ToString(branchCombo.EditValue), ValueConverter.ToDecimal(serv[StringTable.Get(1114663786)]), ref ins);
            }
        }
    }

    // -------------------------------------------------
    private void LoadTransaction(String srefno) {
        // -------------------------------------------------
        queryRunner.SetQuery(StringTable.Get(1115374758));
        queryRunner.AddParameter(StringTable.Get(1114698231), srefno);

        DataTable dtchk = null;
        if (queryRunner.Fill(detailTable, ref dtchk, true) > 0) {
            return;
        }

        // -------------------------------------------------
        ClearForm();

        // Registers this number with the current user; ClearForm just above made the matching call
        // for the previous number.
        if (skipHistory == false) {
            appDataService.SaveHistory(srefno, masterTable, true, ValueConverter.CurrentUser(), PermissionChecker.ChildSettings);
        }

        // -------------------------------------------------
        // master record
        // -------------------------------------------------
        if ((dtchk != null) && (dtchk.Rows.Count > 0)) {
            transNoEdit.EditValue = ValueConverter.ToText(dtchk.Rows[0][StringTable.Get(1114679816)]);
            runNoEdit.EditValue = ValueConverter.ToText(dtchk.Rows[0][StringTable.Get(1114698511)]);
            // Both originalBranch and the combo take the stored branch, so later saves reverse
            // against it.
            originalBranch = ValueConverter.ToText(dtchk.Rows[0][StringTable.Get(1115361941)]);
            branchCombo.EditValue = ValueConverter.ToText(dtchk.Rows[0][StringTable.Get(1115361941)]);
            transDateEdit.EditValue = ValueConverter.ToDateValue(dtchk.Rows[0][StringTable.Get(1114686090)]);
            referenceEdit.EditValue = ValueConverter.ToText(dtchk.Rows[0][StringTable.Get(1114686122)]);
            totalEdit.EditValue = ValueConverter.ToDecimal(dtchk.Rows[0][StringTable.Get(1115372470)]);
            termsLookUp.EditValue = ValueConverter.ToText(dtchk.Rows[0][StringTable.Get(1114919451)]);

            // Services are loaded before items; LoadItems recalculates totals, and that
            // recalculation may switch a Saved form to Edit.
            LoadServices(srefno);
            LoadItems(srefno);

            // -------------------------------------------------
            mode = ValueConverter.EditMode.Saved;
            ApplyMode();
            // Called directly to set the code column, the line-editor button, the picture and the
            // unit list for whichever row is selected.
            itemView_SelectionChanged(null, null);
        }
    }

    // -------------------------------------------------
    private void LoadItems(String srefno) {
        // -------------------------------------------------
        DataTable dtchk;
        int ilineno = 0;
        //
        queryRunner.SetQuery(StringTable.Get(1115534807));
        queryRunner.AddParameter(StringTable.Get(1114698231), srefno);
        dtchk = null;
        if (queryRunner.Fill(detailTable, ref dtchk, true) > 0) {
            return;
        }

        // Also resets lastLineNo to 0, so the maximum is rebuilt from the loaded rows only.
        CreateItemTable();
        if (dtchk != null) {
            for (int i = 0; i < dtchk.Rows.Count; i++) {
                var row = itemTable.NewRow();
                // -------------------------------------------------
                ilineno = Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114679833)])));
                //
                row[StringTable.Get(1114679833)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114679833)]);

                // Loaded rows get the unchanged status, which Save's update path handles in its
                // catch-all branch. A Reload tags them for reposting instead.
                if (reverseMode == false) {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                } else {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1115302977);
                }
                //
                row[StringTable.Get(1114769599)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114769599)]);
                row[StringTable.Get(1114682231)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114682231)]);
                row[StringTable.Get(1114698683)] = ValueConverter.ToInt(dtchk.Rows[i][StringTable.Get(1114698683)]);
                row[StringTable.Get(1114663675)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114663675)]);
                row[StringTable.Get(1114645252)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114645252)]);
                row[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(dtchk.Rows[i][StringTable.Get(1114698715)]);
                row[StringTable.Get(1114663655)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114663655)]);
                row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dtchk.Rows[i][StringTable.Get(1114663786)]);
                row[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(dtchk.Rows[i][StringTable.Get(1114637804)]);
                row[StringTable.Get(1115415788)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1115415788)]);
                row[StringTable.Get(1114663320)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114663320)]);
                row[StringTable.Get(1114676363)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114676363)]);
                row[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(dtchk.Rows[i][StringTable.Get(1115372093)]);
                row[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(dtchk.Rows[i][StringTable.Get(1114887458)]);
                row[StringTable.Get(1114771203)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114771203)]);
                //
                itemTable.Rows.Add(row);

                if (ilineno > lastLineNo) {
                    lastLineNo = ilineno;
                }
            }
        }
        //
        itemGrid.DataSource = itemTable;
        RecalculateTotals();

        dtchk = null;
    }

    // -------------------------------------------------
    private void LoadServices(String srefno) {
        // -------------------------------------------------
        queryRunner.SetQuery(StringTable.Get(1115374186));
        queryRunner.AddParameter(StringTable.Get(1114698231), srefno);
        queryRunner.AddParameter(StringTable.Get(1115374277), locationCode);
        DataTable dtchk = null;
        if (queryRunner.Fill(StringTable.Get(1114796805), ref dtchk, true) > 0) {
            return;
        }

        CreateServiceTable();

        // -------------------------------------------------
        if (dtchk != null) {
            for (int i = 0; i < dtchk.Rows.Count; i++) {
                var row = serviceTable.NewRow();
                row[StringTable.Get(1114679833)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114679833)]);
                row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                row[StringTable.Get(1114663675)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1114663675)]);
                row[StringTable.Get(1115342924)] = ValueConverter.ToText(dtchk.Rows[i][StringTable.Get(1115342924)]);
                row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dtchk.Rows[i][StringTable.Get(1114663786)]);
                //
                serviceTable.Rows.Add(row);
            }
        }
        dtchk = null;
    }

    // -------------------------------------------------
    private void DeleteTransaction(Boolean bmessage) {
        // -------------------------------------------------
        if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Saved) {
            // Deleting a stored record needs its own permission, which can fill authorizationNote;
            // an unsaved entry skips the check.
            if (permissionChecker.HasAccess(StringTable.Get(1115534407), PermissionChecker.AccessLevel.bDelete, true, out authorizationNote) == false) {
                return;
            }
        }

        // -------------------------------------------------
        String sqlerror = string.Empty;
        String srefno = transNo.Trim();
        String sTransNo = transNoEdit.Text.Trim();

        // -------------------------------------------------
        if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
            // In PostingMode.SOSC, any lock reported by CheckLineLocked for the transaction stops
            // the delete.
            if (priceCalculator.CheckLineLocked(string.Empty, srefno, locationCode, string.Empty) != 0) {
                return;
            }
        } else if (AppSettings.Posting == AppSettings.PostingMode.iTem) {
            // In PostingMode.iTem, CheckItemDeletable runs unless StockMode equals one fixed
            // value; a non-zero result stops the delete.
            if (AppSettings.StockMode.Equals(StringTable.Get(1114669486)) == false) {
                if (priceCalculator.CheckItemDeletable(string.Empty, srefno, locationCode, branchCombo.EditValue.ToString(), string.Empty) != 0) {
                    return;
                }
            }
        }

        // -------------------------------------------------
        if (transNo.Trim().ToUpper() != StringTable.Get(1114698587)) {
            // A usage result of 2 blocks the delete and shows a notice only when bmessage is true;
            // the check is skipped while the number is still the marker.
            if (priceCalculator.CheckTransactionUsage(srefno, locationCode) == 2) {
                if (bmessage) {
                    sqlerror = string.Format(StringTable.Get(1115374499), sTransNo);
                    MessageBox.Show(sqlerror, AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
        }

        // -------------------------------------------------
        ValueConverter.SetProgress(0);
        // -------------------------------------------------
        if (reportService.LoadRecordsDetailed(srefno, bmessage) == 2) {
            return;
        }
        // -------------------------------------------------
        if (bmessage) {
            if (mode == ValueConverter.EditMode.Normal) {
                sqlerror = string.Format(StringTable.Get(1115369465), sTransNo);
            } else if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Saved) {
                sqlerror = string.Format(StringTable.Get(1114827241), sTransNo);
            }

            if (MessageBox.Show(sqlerror, AppInfo.CompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }
        }

        // -------------------------------------------------
        if (mode == ValueConverter.EditMode.Normal) {
            // An unsaved entry has nothing to delete in the database: a real number is handed back
            // to cacheStore, and the form switches to Deleted.
            ValueConverter.SetProgress(50);

            if (transNoEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
                cacheStore.WriteValue(sTransNo);
            }

            mode = ValueConverter.EditMode.Deleted;
            ApplyMode();

            ValueConverter.SetProgress(100);
        } else if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Saved) {
            // The delete batch first queues the journal header, the stock deletion and the line
            // reversals, then the detail rows, and last the master row, all run by one Execute.
            var del = new RecordWriter3();
            //
            var strans = string.Empty;
            // -------------------------------------------------
            ValueConverter.SetProgress(30);
            journalWriter.WriteHeader(srefno, ref del);
            priceCalculator.DeleteStock(srefno, locationCode, ref del);

            // Queues one stock reversal for each stored stock row before those rows are removed.
            ReverseItems(srefno, ref del);
            // -------------------------------------------------
            ValueConverter.SetProgress(50);
            if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                // PostingMode.SOSC also clears all reversal entries of the transaction in the same
                // batch.
                priceCalculator.PostReversal(string.Empty, srefno, locationCode, PriceCalculator3.PostingKind.Clear, ref del);
            }

            // -------------------------------------------------
            del.Start(RecordWriter3.BatchAction._DEL, detailTable);
            del.AddWhere(StringTable.Get(1114679816), StringTable.Get(1114673589), srefno, string.Empty);
            del.Add();
            //
            ValueConverter.SetProgress(80);
            del.Start(RecordWriter3.BatchAction._DEL, masterTable);
            del.AddWhere(StringTable.Get(1114679816), StringTable.Get(1114673589), srefno, string.Empty);
            del.Add();
            // -------------------------------------------------
            int ichk = del.Execute(out strans);
            del = null;
            // -------------------------------------------------
            if (ichk == 0) {
                if (isSilent == false) {
                    NoOpHelper.Log(NoOpHelper.AuditAction.Transaction, string.Empty, StringTable.Get(1115533867), string.Empty, srefno, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings,
                            AppSettings.TerminalId, ValueConverter.CurrentUser(), AppSettings.DefaultBranch, DateTime.Now,
                            AppInfo.CallerName, Application.ProductVersion, authorizationNote);
                }
                // On success, open list windows refresh and the number is handed back to
                // cacheStore unless it is the marker.
                RefreshListForms();

                if (transNoEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
                    cacheStore.WriteValue(sTransNo);
                }
                mode = ValueConverter.EditMode.Deleted;
                ApplyMode();

                ValueConverter.SetProgress(100);
                // -------------------------------------------------
            } else {
                // On failure the mode is unchanged, so the record stays loaded and can be deleted
                // again.
                sqlerror = string.Format(StringTable.Get(1115244322), sTransNo);
                ErrorReporter.Show(sqlerror, strans);
            }
        }
    }

    // -------------------------------------------------
    private void ReverseItems(String srefno, ref RecordWriter3 del) {
        // ------------------------------------------------
        queryRunner.SetQuery(StringTable.Get(1115534039));
        queryRunner.AddParameter(StringTable.Get(1114698231), srefno);

        DataTable dtchk = null;
        if (queryRunner.Fill(detailTable, ref dtchk, true) > 0) {
            return;
        }

        if (dtchk == null) {
            return;
        }

        foreach (DataRow dschk in dtchk.Rows) {
            // -------------------------------------------------
            if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
                // PostingMode.SOSC subtracts each row's quantity from the balance at
                // originalBranch, while PostingMode.iTem calls PostItemReversal with the branch
                // stored on the row.
                priceCalculator.PostBalance(ValueConverter.ToText(dschk[StringTable.Get(1114663214)]), originalBranch, ValueConverter.ToText(dschk[StringTable.Get(1114663403)]), -1 * ValueConverter.ToDecimal(dschk[StringTable.Get(1114679962)]), ValueConverter.ToDecimal(dschk[StringTable.Get(1114959212)]), ValueConverter.ToText(dschk[StringTable.Get(1114682231)]), false, ref del);
            } else if (AppSettings.Posting == AppSettings.PostingMode.iTem) {
                decimal cost = ValueConverter.ToDecimal(dschk[StringTable.Get(1114666594)]);
                String stockRef, sbranch, costRef, stockCode;
                decimal stockQty, extra;
                extra = default(decimal);
                stockRef = ValueConverter.ToText(dschk[StringTable.Get(1114644440)]);
                sbranch = ValueConverter.ToText(dschk[StringTable.Get(1115140411)]);
                costRef = ValueConverter.ToText(dschk[StringTable.Get(1114663403)]);
                stockCode = ValueConverter.ToText(dschk[StringTable.Get(1114663214)]);
                stockQty = ValueConverter.ToDecimal(dschk[StringTable.Get(1114679962)]);
                priceCalculator.PostItemReversal(stockRef, srefno, sbranch, stockCode, stockQty, costRef, cost, extra, ref del);
            }
        }
        dtchk = null;
    }

    // -------------------------------------------------
    private void saveButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.BeginWait();

        // The message out value is discarded, because Save shows its own messages when called with
        // true.
        String smessage = string.Empty;
        Save(true, out smessage);

        ValueConverter.EndWait();
    }

    // -------------------------------------------------
    private void newButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        if (permissionChecker.HasAccess(StringTable.Get(1115534407), PermissionChecker.AccessLevel.bAdd, true, out authorizationNote) == false) {
            return;
        }

        // New is refused while there is an unsaved entry or pending edits; the user has to save or
        // delete first.
        if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Normal) {
            MessageBox.Show(string.Format(StringTable.Get(1114701672), transNoEdit.EditValue), AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // Mode is set before ClearForm so that the date editor and the branch list are configured
        // for a new entry; ApplyMode then unlocks the header.
        mode = ValueConverter.EditMode.Normal;

        ClearForm();
        ApplyMode();
        SetAutoTransNo();
    }

    // -------------------------------------------------
    private void actionButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.BeginWait();
        // The same handler serves refresh and delete, because DeleteTransaction branches on mode.
        DeleteTransaction(true);
        ValueConverter.EndWait();
    }

    // -------------------------------------------------
    private void closeButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        Close();
    }

    // -------------------------------------------------
    private void removeLineButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        int irow = -1;

        var sitemcode = string.Empty;
        var sautonum = string.Empty;
        string srefno = transNo.Trim();
        // With MultiSelect on, only the first selected row is taken. No selection or a missing
        // cell leaves sitemcode empty, and the method returns quietly.
        try {
            irow = itemView.GetSelectedRows()[0];
            sitemcode = itemView.GetRowCellValue(irow, StringTable.Get(1114663675)).ToString();
            sautonum = itemView.GetRowCellValue(irow, StringTable.Get(1114679833)).ToString();
        } catch (Exception) {
        }

        if (sitemcode.Equals(string.Empty)) {
            return;
        }

        if (AppSettings.Posting == AppSettings.PostingMode.SOSC) {
            // In PostingMode.SOSC a locked line cannot be removed.
            if (priceCalculator.CheckLineLocked(sautonum, srefno, locationCode, string.Empty) != 0) {
                return;
            }
        }

        if (transNo.Trim().ToUpper() != StringTable.Get(1114698587)) {
            // A usage result of 2 blocks removal of the line; the check is skipped while the
            // number is the marker.
            if (priceCalculator.CheckItemUsage(srefno, sitemcode, sautonum, locationCode) == 2) {
                MessageBox.Show(string.Format(StringTable.Get(1115374050), sitemcode), AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        if (MessageBox.Show(string.Format(StringTable.Get(1114641592), sitemcode), AppInfo.CompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            // The row is deleted from the grid, the row now at that index is selected, services
            // linked by the auto number are removed, and the table is committed before totals are
            // recalculated. Save's update path later reverses the stored line.
            itemView.DeleteRow(irow);
            itemView.SelectRow(irow);
            UiHelper.RemoveRowsMatchingCode(serviceTable, sautonum);
            ValueConverter.CommitTable((DataTable) itemGrid.DataSource);

            RecalculateTotals();
        }
    }

    // -------------------------------------------------
    private void openLineButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        var irow = -1;

        var sitemcode = string.Empty;
        var scategory = string.Empty;
        var sstatus = string.Empty;
        var sautonum = string.Empty;

        decimal dqty;
        dqty = 0;
        decimal dfactor;
        dfactor = 0;
        decimal dprice;
        dprice = 0;

        try {
            // Only the first selected row is used; any missing cell leaves the defaults and ends
            // in the empty-code message.
            irow = itemView.GetSelectedRows()[0];
            sitemcode = itemView.GetRowCellValue(irow, StringTable.Get(1114663675)).ToString();
            sautonum = itemView.GetRowCellValue(irow, StringTable.Get(1114679833)).ToString();
            itemView.GetRowCellValue(irow, StringTable.Get(1114663655)).ToString();
            scategory = itemView.GetRowCellValue(irow, StringTable.Get(1114769599)).ToString();
            sstatus = itemView.GetRowCellValue(irow, StringTable.Get(1114638846)).ToString();
            dqty = ValueConverter.ToDecimal(itemView.GetRowCellValue(irow, StringTable.Get(1114698715)));
            dprice = ValueConverter.ToDecimal(itemView.GetRowCellValue(irow, StringTable.Get(1114663786)));
            dfactor = ValueConverter.ToDecimal(itemView.GetRowCellValue(irow, StringTable.Get(1115372093)));
        } catch (Exception) {
        }
        if (sitemcode.Equals(string.Empty)) {
            MessageBox.Show(string.Format(StringTable.Get(1115377273)), AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Lines of one category cannot be opened in the editor.
        if (scategory.Equals(StringTable.Get(1114674954))) {
            MessageBox.Show(string.Format(StringTable.Get(1115377172)), AppInfo.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Units are factor times quantity, so 3 of a unit with factor 2 gives 6; CalculateAmount
        // turns price and units into the amount passed to the editor.
        decimal dunits = dfactor * dqty;
        decimal damount = priceCalculator.CalculateAmount(dprice, dunits);

        // The editor receives this form's serviceTable, so any rows it changes are the ones Save
        // later posts; only a true IsChanged calls MarkModified.
        var editor = new LineEditorForm(sitemcode, sautonum, null, dunits, locationCode, sstatus, damount, serviceTable);
        editor.ShowDialog();
        if (editor.IsChanged() == true) {
            MarkModified();
        }
    }

    // -------------------------------------------------
    private void itemView_SelectionChanged(Object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        // -------------------------------------------------
        var irow = -1;

        var sitemcode = string.Empty;
        var scategory = string.Empty;

        try {
            // Missing rows or cells are caught, which leaves irow at -1 and the code empty.
            irow = itemView.GetSelectedRows()[0];
            sitemcode = itemView.GetRowCellValue(irow, StringTable.Get(1114663675)).ToString();
            scategory = itemView.GetRowCellValue(irow, StringTable.Get(1114769599)).ToString();
        } catch (Exception) {
        }
        // The code cell is editable only when no row is selected; a selected row's code can be
        // replaced only through ValidatingEditor on a new row.
        if (irow < 0) {
            itemCodeColumn.OptionsColumn.AllowEdit = true;
        } else {
            itemCodeColumn.OptionsColumn.AllowEdit = false;
        }

        // -------------------------------------------------
        if (needsRecalc) {
            RecalculateTotals();
            needsRecalc = false;
        }

        // -------------------------------------------------
        if (sitemcode.Equals(string.Empty)) {
            openLineButton.Enabled = false;

            return;
        }
        // Only lines of the category that carries services can be opened in the line editor.
        if (scategory.Equals(StringTable.Get(1114675194))) {
            openLineButton.Enabled = true;
        } else {
            openLineButton.Enabled = false;
        }

        itemCodeColumn.OptionsColumn.AllowEdit = false;

        // Loads the item's picture and caption and refills the unit list with the units of the
        // selected item.
        itemLookup.LoadPictureAndCaption(sitemcode, itemPicture, pictureCaptionLabel);
        appDataService.FillRepositoryByQuery(unitComboItem, sitemcode);
    }

    // -------------------------------------------------
    private void itemView_CellValueChanged(Object sender, CellValueChangedEventArgs e) {
        // -------------------------------------------------
        var newValue = e.Value;
        decimal iprice, iqty, iamt;
        iqty = 0;
        iprice = 0;
        iamt = 0;

        String sstatus, sitemcode, sunitcode, sdescription, scategory, slocation, sunitdesc, sremark;
        int ilineno;
        sdescription = string.Empty;
        sunitcode = string.Empty;
        sitemcode = string.Empty;
        scategory = string.Empty;
        slocation = string.Empty;
        sunitdesc = string.Empty;
        sremark = string.Empty;
        sstatus = string.Empty;
        ilineno = 0;
        int iexisting = -1;
        String sautonum;
        decimal ifactor;
        ifactor = 0;
        try {
            // The row's current status decides below whether an edit marks it modified; new rows
            // keep their new status.
            sstatus = itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
        } catch (Exception) {
        }

        // -------------------------------------------------
        if (e.Column.FieldName.Equals(StringTable.Get(1114663675))) {
            // The code cell only commits after ValidatingEditor has filled lineItem, so these
            // values describe the item just looked up.
            sitemcode = lineItem.ItemKey();
            sdescription = lineItem.Description();
            sunitcode = lineItem.UnitCode();
            scategory = lineItem.Category();
            slocation = lineItem.Location();
            sunitdesc = lineItem.UnitDescription();
            sremark = lineItem.Remark();
            // The visible line number is the row count plus one, independent of lastLineNo.
            ilineno = ValueConverter.CountRows(itemTable);
            iqty = decimal.One;
            // Quantity defaults to 1 and takes the row's own quantity if it converts; iexisting
            // stays -1 when the row has no line number yet.
            try {
                iqty = Convert.ToDecimal(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                iexisting = Convert.ToInt32(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
            } catch (Exception) {
            }
            // Price and factor are looked up for the item's default unit in the configured
            // currency; price is rounded to PriceDecimals.
            iprice = Math.Round(priceCalculator.GetPrice(sitemcode, sunitcode, AppSettings.CurrencyCode, decimal.One), AppSettings.PriceDecimals);
            ifactor = priceCalculator.GetUnitFactor(sitemcode, sunitcode, decimal.One);
            //
            sautonum = string.Empty;

            // A row without a line number gets a fresh auto number and line number and all of its
            // looked-up cells, and its status becomes new if it had none.
            if (iexisting <= 0) {
                lastLineNo = lastLineNo + 1;
                ilineno = ilineno + 1;
                // The auto number joins a fixed separator, the run number, the current tick count
                // and lastLineNo, so two rows built at different instants differ even when their
                // line numbers match.
                sautonum = StringTable.Get(1114678098) + runNoEdit.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + lastLineNo.ToString();
                if (sstatus.Equals(string.Empty)) {
                    itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), sautonum);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), ilineno);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), sdescription);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), sunitcode);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), iqty);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), scategory);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), iprice);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), slocation);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), sunitdesc);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), sremark);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), ifactor);

                // The date column is filled only when the date columns are shown.
                if (AppSettings.ShowDateColumns) {
                    itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
                }
                //
                itemCodeColumn.OptionsColumn.AllowEdit = false;
            } else {
                // Replacing the code on a row that already has a number keeps its auto number and
                // line number and refreshes only the descriptive cells.
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), sdescription);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), sunitcode);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), iqty);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), scategory);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), iprice);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), slocation);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), sunitdesc);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), sremark);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
            }

            // The unit list is refilled for the new item.
            appDataService.FillRepositoryByQuery(unitComboItem, sitemcode);
        } else if (e.Column.FieldName.Equals(StringTable.Get(1115415788))) {
            try {
                // a changed value marks the record as modified
                if (sstatus.Equals(StringTable.Get(1114642196)) == false) {
                    itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114698715))) {
            // Qty
            try {
                // Price is rounded first, and the amount is |quantity| × price rounded half to
                // even. With two decimals, quantity -3 at 2.50 gives 7.50, and quantity 3 at 0.125
                // uses price 0.12 for an amount of 0.36.
                iprice = Math.Round(Convert.ToDecimal(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.PriceDecimals);
                iqty = Math.Abs(Convert.ToDecimal(newValue));
                iamt = Math.Round(iqty * iprice, AppSettings.PriceDecimals);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), iamt);
                if (sstatus.Equals(StringTable.Get(1114642196)) == false) {
                    itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114663786))) {
            // price
            try {
                // Same formula as for quantity, with the sign of the new price dropped before
                // rounding.
                iprice = Math.Abs(Convert.ToDecimal(newValue));
                iqty = Math.Abs(Convert.ToDecimal(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                iprice = Math.Round(iprice, AppSettings.PriceDecimals);
                //
                iamt = Math.Round(iqty * iprice, AppSettings.PriceDecimals);
                itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), iamt);
                //
                if (sstatus.Equals(StringTable.Get(1114642196)) == false) {
                    itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203))) {
            try {
                // Edits to either date field mark the row modified unless it is new.
                if (sstatus.Equals(StringTable.Get(1114642196)) == false) {
                    itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        }
        // Totals are recalculated after every change and again on the next selection change or
        // grid leave.
        RecalculateTotals();
        needsRecalc = true;
    }

    // -------------------------------------------------
    private void itemView_CellValueChanging(Object sender, CellValueChangedEventArgs e) {
        // -------------------------------------------------
        String sitemcode = string.Empty;
        String sunitcode = string.Empty;
        String sfield = string.Empty;
        decimal iprice;
        iprice = 0;

        try {
            sitemcode = Convert.ToString(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            // The field comes from the focused column, not from e.Column.
            sfield = itemView.FocusedColumn.FieldName;
        } catch (Exception) {
        }
        if (sitemcode.Equals(string.Empty)) {
            return;
        }

        // -------------------------------------------------
        if (sfield.Equals(StringTable.Get(1114663655))) {
            // Picking another unit reloads the price and factor for that unit from priceCalculator
            // straight away.
            sunitcode = e.Value.ToString();
            iprice = priceCalculator.GetPrice(sitemcode, sunitcode, AppSettings.CurrencyCode, decimal.One);
            itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), iprice);
            decimal ifactor = priceCalculator.GetUnitFactor(sitemcode, sunitcode, decimal.One);
            itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), ifactor);
        }
    }

    // -------------------------------------------------
    private void itemView_ValidateRow(Object sender, ValidateRowEventArgs e) {
        // -------------------------------------------------
        decimal itemqty;
        itemqty = 0;

        String sitemcode, scategory, sstatus, sautonum;
        decimal iunits, ifactor;
        ifactor = 0;
        decimal iprice;
        iprice = 0;

        scategory = string.Empty;
        sstatus = string.Empty;
        sitemcode = string.Empty;
        sautonum = string.Empty;
        try {
            // Any missing cell is caught and leaves that value at its default.
            itemqty = ValueConverter.ToDecimal(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
            scategory = Convert.ToString(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)));
            sitemcode = Convert.ToString(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            sautonum = Convert.ToString(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
            sstatus = Convert.ToString(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)));
            iprice = Convert.ToDecimal(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
            ifactor = Convert.ToDecimal(itemView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372093)));
        } catch (Exception) {
        }

        // -------------------------------------------------
        if (sitemcode.Equals(string.Empty)) {
            // A row without a code is rejected and a fixed key sequence is sent;
            // InvalidRowException suppresses the grid's own error display.
            SendKeys.Send(StringTable.Get(1114641750));
            e.Valid = false;
        }

        if (scategory.Equals(StringTable.Get(1114675194))) {
            // Lines of this category use whole quantities: Math.Floor turns -2.7 into -3, which
            // the Abs below turns into 3. Other categories keep fractions, so -2.7 becomes 2.7.
            itemqty = Math.Floor(itemqty);
            if (isNewRow == true) {
                // Only a new line opens LineEditorForm right away, so its service rows can be
                // entered before the line is accepted.
                iunits = ifactor * itemqty;
                decimal iamount = priceCalculator.CalculateAmount(iprice, iunits);
                var editor = new LineEditorForm(sitemcode, sautonum, null, iunits, locationCode, sstatus, iamount, serviceTable);
                editor.ShowDialog();
            }
        }

        itemqty = Math.Abs(itemqty);
        // The sign is dropped and the cleaned quantity is written back into the row.
        itemView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), itemqty);

        if (e.RowHandle < 0) {
            // A negative handle is the new-item row, whose code cell must stay editable.
            itemCodeColumn.OptionsColumn.AllowEdit = true;
        }

        // Once a row passes, later code edits on it are refused by ValidatingEditor.
        if (e.Valid) isNewRow = false;
    }

    // -------------------------------------------------
    private void itemView_ValidatingEditor(Object sender, BaseContainerValidateEditorEventArgs e) {
        // -------------------------------------------------
        string sitemcode;
        int irow;
        string scode;
        string sfield = string.Empty;
        irow = -1;
        int iret;
        decimal iprice;
        iprice = 0;
        scode = string.Empty;
        string sname = string.Empty;
        string sdescription = string.Empty;
        string sunitcode = string.Empty;
        string scategory = string.Empty;
        sitemcode = string.Empty;
        string slocation = string.Empty;
        string sunitdesc = string.Empty;
        string sremark = string.Empty;

        // -------------------------------------------------
        try {
            sfield = itemView.FocusedColumn.FieldName;
            irow = itemView.GetSelectedRows()[0];
            itemView.GetRowCellValue(irow, StringTable.Get(1114638846)).ToString();
            itemView.GetRowCellValue(irow, StringTable.Get(1114663675)).ToString();
            itemView.GetRowCellValue(irow, StringTable.Get(1114679833)).ToString();
        } catch (Exception) {
        }

        // -------------------------------------------------
        if (sfield.Equals(StringTable.Get(1114663675))) {
            try {
                // Only edits to the item code are validated; an empty value is accepted without a
                // lookup.
                sitemcode = e.Value.ToString();
            } catch (Exception) {
            }
            if (sitemcode.Equals(string.Empty)) {
                return;
            }

            sitemcode = sitemcode.Trim();

            // Existing rows cannot change their code; the editor shows UiHelper.LocalizedText07.
            if (isNewRow == false) {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            // -------------------------------------------------
            itemLookup.SetSearchKey(branchCombo.EditValue.ToString());
            // Results 0 and 1 count as found; any other result rejects the value.
            iret = itemLookup.LoadItemByFlag(sitemcode, itemPicture, pictureCaptionLabel, false, ref scode, ref sname, ref sdescription, ref sunitcode, ref iprice, ref scategory, ref slocation, ref sunitdesc, ref sremark);

            // -------------------------------------------------
            if (iret == 0 || iret == 1) {
                // lineItem holds the lookup result until CellValueChanged copies it into the row.
                lineItem.Code(scode);
                lineItem.Name(sname);
                lineItem.Description(sdescription);
                lineItem.UnitCode(sunitcode);
                lineItem.Category(scategory);
                lineItem.Price(iprice);
                lineItem.Location(slocation);
                lineItem.UnitDescription(sunitdesc);
                lineItem.Remark(sremark);

                // A price of zero or less needs confirmation; answering No rejects the code.
                if (iprice <= 0 && MessageBox.Show(StringTable.Get(1115377459) + scode + StringTable.Get(1115377446), AppInfo.CompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    SendKeys.Send(StringTable.Get(1114641750));
                    e.Valid = false;
                    return;
                }

                // The editor value is replaced with the code the lookup resolved, so that code is
                // what gets stored.
                e.Value = scode;
                return;
            }
            // On a failed lookup the value is cleared, a key sequence is sent twice, and the
            // editor shows UiHelper.LocalizedText02.
            SendKeys.Send(StringTable.Get(1114641750));
            SendKeys.Send(StringTable.Get(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
        }
    }

    // -------------------------------------------------
    private void clockTimer_Tick(Object sender, EventArgs e) {
        // -------------------------------------------------
        timeEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    // -------------------------------------------------
    private void DocumentEntryForm2_FormClosing(Object sender, FormClosingEventArgs e) {
        // -------------------------------------------------
        if (CheckServiceQuantities(true) == 1) {
            // Closing is cancelled when the service counts do not match and the user does not
            // confirm with Yes.
            e.Cancel = true;
            return;
        }

        // -------------------------------------------------
        if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Normal) {
            DialogResult ichoose;
            // Unsaved entries and pending edits ask whether to save first.
            ichoose = MessageBox.Show(string.Format(StringTable.Get(1114701815), transNoEdit.EditValue), AppInfo.CompanyName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes saves but still cancels the close, so the form stays open after the save and has
            // to be closed again.
            if (ichoose == DialogResult.Yes) {
                String smessage = string.Empty;
                Save(true, out smessage);
                e.Cancel = true;
                return;
            }
            if (ichoose == DialogResult.Cancel) {
                e.Cancel = true;
                return;
            }

            // No on an unsaved entry runs DeleteTransaction(false), which skips its confirmation
            // and hands a drawn number back to cacheStore.
            if (ichoose == DialogResult.No && mode == ValueConverter.EditMode.Normal) {
                DeleteTransaction(false);
            }
        }

        // Unlike ClearForm's call, this one runs even when skipHistory is set.
        appDataService.SaveHistory(transNo, masterTable, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    // -------------------------------------------------
    private void printButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        var frm = new ReportDialog(transNo.Trim(), locationCode);
        // The report is opened for the stored number transNo, not for the text in the box.
        frm.SetFileName(StringTable.Get(1115532501));
        frm.ShowDialog();
    }

    // -------------------------------------------------
    private void transNoEdit_EditValueChanged(Object sender, EventArgs e) {
        // -------------------------------------------------
        MarkModified();
    }
    // -------------------------------------------------
    private void transDateEdit_EditValueChanged(Object sender, EventArgs e) {
        // -------------------------------------------------
        MarkModified();
    }
    // -------------------------------------------------
    private void referenceEdit_EditValueChanged(Object sender, EventArgs e) {
        // -------------------------------------------------
        MarkModified();
    }
    // -------------------------------------------------
    private void branchCombo_SelectedIndexChanged(Object sender, EventArgs e) {
        // -------------------------------------------------
        MarkModified();
    }
    // -------------------------------------------------
    private void termsLookUp_EditValueChanged(Object sender, EventArgs e) {
        // -------------------------------------------------
        MarkModified();
    }

    // -------------------------------------------------
    private void DocumentEntryForm2_KeyDown(Object sender, KeyEventArgs e) {
        // -------------------------------------------------
        if (e.KeyCode == Keys.Return) {
            // Return sends a fixed key sequence, which lets Enter move through the fields.
            SendKeys.Send(StringTable.Get(1114684991));
        }

        switch (e.KeyCode) {
            // -------------------------------------------------
            case Keys.F11:
                e.Handled = true;
                // Moving focus first lets itemGrid_Leave run any pending RecalculateTotals before
                // the save reads the totals.
                referenceEdit.Focus();
                if (saveButton.Enabled) {
                    saveButton_Click(null, null); // save
                }
                break;
            // -------------------------------------------------
            case Keys.F9:
                // Shortcuts act only when their button is enabled, so they follow the mode just as
                // clicks do.
                if (newButton.Enabled) {
                    newButton_Click(null, null); // new
                }
                break;
            // -------------------------------------------------
            case Keys.F12:
                e.Handled = true;
                if (actionButton.Enabled) {
                    actionButton_Click(null, null); // delete
                }
                break;
            // -------------------------------------------------
            case Keys.P:
                // Ctrl+P prints and Ctrl+End closes; the same keys without Control do nothing
                // here.
                if (e.Control && printButton.Enabled) {
                    printButton_Click(null, null); // print
                }
                break;
            // -------------------------------------------------
            case Keys.End:
                if (e.Control) {
                    closeButton_Click(null, null); // exit
                }
                break;
            // -------------------------------------------------
            case Keys.PageDown:
                // PageDown moves focus into the grid, or from the grid to the remove-line button.
                if (itemGrid.Focused == false) {
                    itemGrid.Focus();
                } else {
                    removeLineButton.Focus();
                }
                break;
            // -------------------------------------------------
            case Keys.PageUp:
                transNoEdit.Focus();
                break;
        }
    }

    // -------------------------------------------------
    private void itemGrid_KeyDown(Object sender, KeyEventArgs e) {
        // -------------------------------------------------
        if (e.KeyCode == Keys.Delete) {
            // Delete in the grid removes the selected line, and every other key is forwarded to
            // the form's handler.
            removeLineButton_Click(null, null);
        } else {
            DocumentEntryForm2_KeyDown(sender, e);
        }
    }

    // -------------------------------------------------
    private void transNoEdit_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    // -------------------------------------------------
    private void transDateEdit_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    // -------------------------------------------------
    private void itemGrid_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        KeyPreview = false;
        // KeyPreview is off while the grid has focus, so grid keys reach the form handler only
        // through itemGrid_KeyDown rather than twice.
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    // -------------------------------------------------
    private void itemGrid_Leave(Object sender, EventArgs e) {
        // -------------------------------------------------
        KeyPreview = true;
        // Leaving the grid restores KeyPreview and applies any pending recalculation.
        if (needsRecalc) {
            RecalculateTotals();
            needsRecalc = false;
        }
    }

    // -------------------------------------------------
    private void removeLineButton_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    // -------------------------------------------------
    private void openLineButton_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    // -------------------------------------------------
    private void termsLookUp_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);

        // Reloads the terms lookup on every entry with the same license rule that ClearForm uses.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.NoMore || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.MDFBasic) {
            journalWriter.PopulateLookUpWithFlags(termsLookUp, string.Empty, true, false);
        } else {
            journalWriter.PopulateLookUpWithFlags(termsLookUp, string.Empty, true, true);
        }
    }

    // -------------------------------------------------
    private void newButton_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(string.Empty);
    }
    // -------------------------------------------------
    private void saveButton_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(string.Empty);
    }

    // -------------------------------------------------
    private void actionButton_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(string.Empty);
    }
    // -------------------------------------------------
    private void printButton_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(string.Empty);
    }
    // -------------------------------------------------
    private void closeButton_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(string.Empty);
    }

    // -------------------------------------------------
    private void referenceEdit_Enter(Object sender, EventArgs e) {
        // -------------------------------------------------
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    // -------------------------------------------------
    private void itemView_InvalidRowException(Object sender, InvalidRowExceptionEventArgs e) {
        // -------------------------------------------------
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    // -------------------------------------------------
    private void itemView_InitNewRow(Object sender, InitNewRowEventArgs e) {
        // -------------------------------------------------
        if (e.RowHandle < 0) {
            // A negative handle is the new-item row at the bottom of the grid; any other handle
            // clears the flag.
            if (isNewRow == false) {
                isNewRow = true;
            }
        } else {
            isNewRow = false;
        }
    }

    // -------------------------------------------------
    private void itemView_RowUpdated(Object sender, RowObjectEventArgs e) {
        // -------------------------------------------------
        RecalculateTotals();
    }

    // -------------------------------------------------
    private void itemView_PopupMenuShowing(Object sender, PopupMenuShowingEventArgs e) {
        // -------------------------------------------------
        e.Allow = false;
    }

    // -------------------------------------------------
    private void itemView_FocusedRowChanged(Object sender, FocusedRowChangedEventArgs e) {
        // -------------------------------------------------
        if (e.FocusedRowHandle < 0) {
            // The code column is editable only on the new-item row, so existing rows keep their
            // item.
            itemCodeColumn.OptionsColumn.AllowEdit = true;
        } else {
            itemCodeColumn.OptionsColumn.AllowEdit = false;
        }
    }

    // -------------------------------------------------
    private void itemView_CustomRowCellEdit(Object sender, CustomRowCellEditEventArgs e) {
        // -------------------------------------------------
        decimal unitqty, unitprice;
        String scol = e.Column.FieldName;
        int handle = e.RowHandle;
        object value = e.CellValue;

        // Null and DBNull cells are left untouched.
        if (value == null) {
            return;
        }

        if (value == DBNull.Value) {
            return;
        }

        // -------------------------------------------------
        if (scol.Equals(StringTable.Get(1114698715))) {
            unitqty = Convert.ToDecimal(value);

            // Quantities of zero or less are corrected in place: -4 becomes 4 and 0 becomes 1.
            if (unitqty <= 0) {
                unitqty = Math.Abs(unitqty);
                if (unitqty == 0) {
                    unitqty = 1;
                }
                itemView.SetRowCellValue(handle, scol, unitqty);
            }
            return;
        }

        // -------------------------------------------------
        if (scol.Equals(StringTable.Get(1114663786)) || scol.Equals(StringTable.Get(1114760780))) {
            // Negative values in either price field are made positive; zero is allowed.
            unitprice = Convert.ToDecimal(value);

            if (unitprice < 0) {
                unitprice = Math.Abs(unitprice);
                itemView.SetRowCellValue(handle, scol, unitprice);
            }
        }
    }

    // -------------------------------------------------
    private void linkedButton_Click(Object sender, EventArgs e) {
        // -------------------------------------------------
        var exportForm = new ReportExportForm(transNoEdit.Text.Trim());
        // Opens the export form for the number shown in the box.
        exportForm.ShowDialog();
    }

    // ------------------------------------------------------------------
    protected override void Dispose(Boolean disposing) {
        // ------------------------------------------------------------------
        if (disposing && (components != null)) {
            // Disposes the designer-created components, such as clockTimer, before the base form
            // cleans up.
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // ------------------------------------------------------------------
    private void InitializeComponent() {
        // ------------------------------------------------------------------
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEntryForm2));

        openLineButton = new DevExpress.XtraEditors.SimpleButton();
        runNoEdit = new DevExpress.XtraEditors.TextEdit();
        itemPicture = new DevExpress.XtraEditors.PictureEdit();
        removeLineButton = new DevExpress.XtraEditors.SimpleButton();
        infoEdit = new DevExpress.XtraEditors.TextEdit();
        timeEdit = new DevExpress.XtraEditors.TextEdit();
        transDateEdit = new DevExpress.XtraEditors.DateEdit();
        transNoEdit = new DevExpress.XtraEditors.TextEdit();
        itemGrid = new DevExpress.XtraGrid.GridControl();
        itemView = new DevExpress.XtraGrid.Views.Grid.GridView();
        autoNumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        locationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        lineNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        itemCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        itemCodeEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        unitDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        replaceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        quantityEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        unitComboItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        priceEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        amountEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        factorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        buttonPanel = new DevExpress.XtraEditors.PanelControl();
        linkedButton = new DevExpress.XtraEditors.SimpleButton();
        newButton = new DevExpress.XtraEditors.SimpleButton();
        printButton = new DevExpress.XtraEditors.SimpleButton();
        actionButton = new DevExpress.XtraEditors.SimpleButton();
        closePanel = new System.Windows.Forms.Panel();
        closeButton = new DevExpress.XtraEditors.SimpleButton();
        saveButton = new DevExpress.XtraEditors.SimpleButton();
        spareView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        spareView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        clockTimer = new System.Windows.Forms.Timer(components);
        bottomPanel = new System.Windows.Forms.Panel();
        totalsPanel = new System.Windows.Forms.Panel();
        unitTotalEdit = new DevExpress.XtraEditors.TextEdit();
        unitTotalLabel = new DevExpress.XtraEditors.LabelControl();
        totalEdit = new DevExpress.XtraEditors.TextEdit();
        referenceEdit = new DevExpress.XtraEditors.TextEdit();
        referenceLabel = new DevExpress.XtraEditors.LabelControl();
        headerPanel = new System.Windows.Forms.Panel();
        termsLabel = new DevExpress.XtraEditors.LabelControl();
        termsLookUp = new DevExpress.XtraEditors.LookUpEdit();
        branchLabel = new DevExpress.XtraEditors.LabelControl();
        branchCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        transDateLabel = new DevExpress.XtraEditors.LabelControl();
        transNoLabel = new DevExpress.XtraEditors.LabelControl();
        infoPanel = new System.Windows.Forms.Panel();
        runNoLabel = new DevExpress.XtraEditors.LabelControl();
        timeLabel = new DevExpress.XtraEditors.LabelControl();
        dateLabel = new DevExpress.XtraEditors.LabelControl();
        picturePanel = new System.Windows.Forms.Panel();
        pictureCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        dateEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        modifiedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        createDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(runNoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemPicture.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(infoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(timeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(transDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(transDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(transNoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemCodeEditItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(quantityEditItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(unitComboItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(priceEditItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(amountEditItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(buttonPanel)).BeginInit();
        buttonPanel.SuspendLayout();
        closePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(spareView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(spareView2)).BeginInit();
        bottomPanel.SuspendLayout();
        totalsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(unitTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(totalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(referenceEdit.Properties)).BeginInit();
        headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(termsLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(branchCombo.Properties)).BeginInit();
        infoPanel.SuspendLayout();
        picturePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem.VistaTimeProperties)).BeginInit();
        SuspendLayout();
        // 
        // openLineButton
        // 
        openLineButton.Location = new System.Drawing.Point(90, 6);
        openLineButton.Name = StringTable.Get(1115376830);
        openLineButton.Size = new System.Drawing.Size(81, 23);
        openLineButton.TabIndex = 1;
        openLineButton.TabStop = false;
        openLineButton.Text = StringTable.Get(1114986427);
        openLineButton.Click += openLineButton_Click;
        openLineButton.Enter += openLineButton_Enter;
        // 
        // runNoEdit
        // 
        runNoEdit.Enabled = false;
        runNoEdit.Location = new System.Drawing.Point(62, 55);
        runNoEdit.Name = StringTable.Get(1114700962);
        runNoEdit.Size = new System.Drawing.Size(63, 20);
        runNoEdit.TabIndex = 1;
        // 
        // itemPicture
        // 
        itemPicture.Location = new System.Drawing.Point(6, 6);
        itemPicture.Name = StringTable.Get(1114781018);
        itemPicture.Properties.NullText = StringTable.Get(1114781000);
        itemPicture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        itemPicture.Properties.ReadOnly = true;
        itemPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        itemPicture.Size = new System.Drawing.Size(115, 104);
        itemPicture.TabIndex = 0;
        // 
        // removeLineButton
        // 
        removeLineButton.Location = new System.Drawing.Point(5, 6);
        removeLineButton.Name = StringTable.Get(1114641730);
        removeLineButton.Size = new System.Drawing.Size(81, 23);
        removeLineButton.TabIndex = 0;
        removeLineButton.TabStop = false;
        removeLineButton.Text = StringTable.Get(1114641783);
        removeLineButton.Click += removeLineButton_Click;
        removeLineButton.Enter += removeLineButton_Enter;
        // 
        // infoEdit
        // 
        infoEdit.Enabled = false;
        infoEdit.Location = new System.Drawing.Point(62, 32);
        infoEdit.Name = StringTable.Get(1114701174);
        infoEdit.Size = new System.Drawing.Size(63, 20);
        infoEdit.TabIndex = 22;
        // 
        // timeEdit
        // 
        timeEdit.Enabled = false;
        timeEdit.Location = new System.Drawing.Point(62, 9);
        timeEdit.Name = StringTable.Get(1114701154);
        timeEdit.Size = new System.Drawing.Size(63, 20);
        timeEdit.TabIndex = 21;
        // 
        // transDateEdit
        // 
        transDateEdit.EditValue = null;
        transDateEdit.Location = new System.Drawing.Point(82, 32);
        transDateEdit.Name = StringTable.Get(1114701085);
        transDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        transDateEdit.Properties.ValidateOnEnterKey = true;
        transDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        transDateEdit.Size = new System.Drawing.Size(129, 20);
        transDateEdit.TabIndex = 2;
        transDateEdit.EditValueChanged += transDateEdit_EditValueChanged;
        transDateEdit.Enter += transDateEdit_Enter;
        // 
        // transNoEdit
        // 
        transNoEdit.Location = new System.Drawing.Point(82, 9);
        transNoEdit.Name = StringTable.Get(1114701069);
        transNoEdit.Properties.MaxLength = 46;
        transNoEdit.Properties.ValidateOnEnterKey = true;
        transNoEdit.Size = new System.Drawing.Size(129, 20);
        transNoEdit.TabIndex = 0;
        transNoEdit.EditValueChanged += transNoEdit_EditValueChanged;
        transNoEdit.Enter += transNoEdit_Enter;
        // 
        // itemGrid
        // 
        itemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        itemGrid.Location = new System.Drawing.Point(0, 83);
        itemGrid.MainView = itemView;
        itemGrid.Name = StringTable.Get(1114686157);
        itemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { quantityEditItem, unitComboItem, itemCodeEditItem, priceEditItem, amountEditItem, dateEditItem });
        itemGrid.Size = new System.Drawing.Size(649, 261);
        itemGrid.TabIndex = 1;
        itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { itemView });
        itemGrid.Enter += itemGrid_Enter;
        itemGrid.KeyDown += itemGrid_KeyDown;
        itemGrid.Leave += itemGrid_Leave;
        // 
        // itemView
        // 
        itemView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { autoNumColumn, statusColumn, categoryColumn, locationColumn, lineNoColumn, itemCodeColumn, descriptionColumn, unitDescriptionColumn, replaceColumn, remarkColumn, quantityColumn, unitColumn, priceColumn, amountColumn, factorColumn, modifiedColumn, createDateColumn });
        itemView.GridControl = itemGrid;
        itemView.Name = StringTable.Get(1114686202);
        itemView.OptionsNavigation.AutoMoveRowFocus = false;
        itemView.OptionsNavigation.UseTabKey = false;
        itemView.OptionsSelection.MultiSelect = true;
        itemView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        itemView.OptionsView.ShowGroupPanel = false;
        itemView.CustomRowCellEdit += itemView_CustomRowCellEdit;
        itemView.PopupMenuShowing += itemView_PopupMenuShowing;
        itemView.SelectionChanged += itemView_SelectionChanged;
        itemView.InitNewRow += itemView_InitNewRow;
        itemView.FocusedRowChanged += itemView_FocusedRowChanged;
        itemView.CellValueChanged += itemView_CellValueChanged;
        itemView.CellValueChanging += itemView_CellValueChanging;
        itemView.InvalidRowException += itemView_InvalidRowException;
        itemView.ValidateRow += itemView_ValidateRow;
        itemView.RowUpdated += itemView_RowUpdated;
        itemView.ValidatingEditor += itemView_ValidatingEditor;
        // 
        // autoNumColumn
        // 
        autoNumColumn.Caption = StringTable.Get(1114641807);
        autoNumColumn.FieldName = StringTable.Get(1114679833);
        autoNumColumn.Name = StringTable.Get(1114641855);
        autoNumColumn.Width = 32;
        // 
        // statusColumn
        // 
        statusColumn.Caption = StringTable.Get(1114641825);
        statusColumn.FieldName = StringTable.Get(1114638846);
        statusColumn.Name = StringTable.Get(1114640976);
        statusColumn.Width = 30;
        // 
        // categoryColumn
        // 
        categoryColumn.Caption = StringTable.Get(1114769599);
        categoryColumn.FieldName = StringTable.Get(1114769599);
        categoryColumn.Name = StringTable.Get(1115377011);
        // 
        // locationColumn
        // 
        locationColumn.Caption = StringTable.Get(1114682231);
        locationColumn.FieldName = StringTable.Get(1114682231);
        locationColumn.Name = StringTable.Get(1115376995);
        // 
        // lineNoColumn
        // 
        lineNoColumn.AppearanceHeader.Options.UseTextOptions = true;
        lineNoColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lineNoColumn.Caption = StringTable.Get(1114640960);
        lineNoColumn.FieldName = StringTable.Get(1114698683);
        lineNoColumn.Name = StringTable.Get(1114641017);
        lineNoColumn.OptionsColumn.AllowEdit = false;
        lineNoColumn.OptionsColumn.AllowFocus = false;
        lineNoColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lineNoColumn.OptionsColumn.ReadOnly = true;
        lineNoColumn.OptionsFilter.AllowAutoFilter = false;
        lineNoColumn.OptionsFilter.AllowFilter = false;
        lineNoColumn.Visible = true;
        lineNoColumn.VisibleIndex = 0;
        lineNoColumn.Width = 20;
        // 
        // itemCodeColumn
        // 
        itemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        itemCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        itemCodeColumn.Caption = StringTable.Get(1114737465);
        itemCodeColumn.ColumnEdit = itemCodeEditItem;
        itemCodeColumn.FieldName = StringTable.Get(1114663675);
        itemCodeColumn.Name = StringTable.Get(1114737449);
        itemCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemCodeColumn.OptionsFilter.AllowAutoFilter = false;
        itemCodeColumn.OptionsFilter.AllowFilter = false;
        itemCodeColumn.Visible = true;
        itemCodeColumn.VisibleIndex = 1;
        itemCodeColumn.Width = 63;
        // 
        // itemCodeEditItem
        // 
        itemCodeEditItem.AutoHeight = false;
        itemCodeEditItem.Name = StringTable.Get(1114757604);
        // 
        // descriptionColumn
        // 
        descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        descriptionColumn.Caption = StringTable.Get(1114686122);
        descriptionColumn.FieldName = StringTable.Get(1114645252);
        descriptionColumn.Name = StringTable.Get(1114643526);
        descriptionColumn.OptionsColumn.AllowEdit = false;
        descriptionColumn.OptionsColumn.AllowFocus = false;
        descriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        descriptionColumn.OptionsColumn.ReadOnly = true;
        descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        descriptionColumn.OptionsFilter.AllowFilter = false;
        descriptionColumn.Visible = true;
        descriptionColumn.VisibleIndex = 2;
        descriptionColumn.Width = 139;
        // 
        // unitDescriptionColumn
        // 
        unitDescriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        unitDescriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        unitDescriptionColumn.Caption = StringTable.Get(1114663572);
        unitDescriptionColumn.FieldName = StringTable.Get(1114663320);
        unitDescriptionColumn.Name = StringTable.Get(1114737602);
        unitDescriptionColumn.OptionsColumn.AllowEdit = false;
        unitDescriptionColumn.OptionsColumn.AllowFocus = false;
        unitDescriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        unitDescriptionColumn.OptionsFilter.AllowAutoFilter = false;
        unitDescriptionColumn.OptionsFilter.AllowFilter = false;
        unitDescriptionColumn.Visible = true;
        unitDescriptionColumn.VisibleIndex = 3;
        unitDescriptionColumn.Width = 46;
        // 
        // replaceColumn
        // 
        replaceColumn.AppearanceHeader.Options.UseTextOptions = true;
        replaceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        replaceColumn.Caption = StringTable.Get(1114700467);
        replaceColumn.FieldName = StringTable.Get(1115415788);
        replaceColumn.Name = StringTable.Get(1114848252);
        replaceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        replaceColumn.OptionsFilter.AllowAutoFilter = false;
        replaceColumn.OptionsFilter.AllowFilter = false;
        replaceColumn.Visible = true;
        replaceColumn.VisibleIndex = 4;
        replaceColumn.Width = 46;
        // 
        // remarkColumn
        // 
        remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
        remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        remarkColumn.Caption = StringTable.Get(1114700248);
        remarkColumn.FieldName = StringTable.Get(1114676363);
        remarkColumn.Name = StringTable.Get(1114737590);
        remarkColumn.OptionsColumn.AllowEdit = false;
        remarkColumn.OptionsColumn.AllowFocus = false;
        remarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        remarkColumn.OptionsFilter.AllowAutoFilter = false;
        remarkColumn.OptionsFilter.AllowFilter = false;
        remarkColumn.Visible = true;
        remarkColumn.VisibleIndex = 5;
        remarkColumn.Width = 45;
        // 
        // quantityColumn
        // 
        quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        quantityColumn.Caption = StringTable.Get(1114698715);
        quantityColumn.ColumnEdit = quantityEditItem;
        quantityColumn.FieldName = StringTable.Get(1114698715);
        quantityColumn.Name = StringTable.Get(1114737652);
        quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        quantityColumn.OptionsFilter.AllowAutoFilter = false;
        quantityColumn.OptionsFilter.AllowFilter = false;
        quantityColumn.Visible = true;
        quantityColumn.VisibleIndex = 6;
        quantityColumn.Width = 48;
        // 
        // quantityEditItem
        // 
        quantityEditItem.AutoHeight = false;
        quantityEditItem.Name = StringTable.Get(1114757526);
        // 
        // unitColumn
        // 
        unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        unitColumn.Caption = StringTable.Get(1114663655);
        unitColumn.ColumnEdit = unitComboItem;
        unitColumn.FieldName = StringTable.Get(1114663655);
        unitColumn.Name = StringTable.Get(1114737553);
        unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        unitColumn.OptionsFilter.AllowAutoFilter = false;
        unitColumn.OptionsFilter.AllowFilter = false;
        unitColumn.Visible = true;
        unitColumn.VisibleIndex = 7;
        unitColumn.Width = 41;
        // 
        // unitComboItem
        // 
        unitComboItem.AutoHeight = false;
        unitComboItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        unitComboItem.Name = StringTable.Get(1114757561);
        // 
        // priceColumn
        // 
        priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        priceColumn.Caption = StringTable.Get(1114663786);
        priceColumn.ColumnEdit = priceEditItem;
        priceColumn.FieldName = StringTable.Get(1114663786);
        priceColumn.Name = StringTable.Get(1114737540);
        priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        priceColumn.OptionsFilter.AllowAutoFilter = false;
        priceColumn.OptionsFilter.AllowFilter = false;
        priceColumn.Visible = true;
        priceColumn.VisibleIndex = 8;
        priceColumn.Width = 70;
        // 
        // priceEditItem
        // 
        priceEditItem.AutoHeight = false;
        priceEditItem.Name = StringTable.Get(1114757545);
        // 
        // amountColumn
        // 
        amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        amountColumn.Caption = StringTable.Get(1114637804);
        amountColumn.ColumnEdit = amountEditItem;
        amountColumn.FieldName = StringTable.Get(1114637804);
        amountColumn.Name = StringTable.Get(1114760734);
        amountColumn.OptionsColumn.AllowEdit = false;
        amountColumn.OptionsColumn.AllowFocus = false;
        amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        amountColumn.OptionsColumn.ReadOnly = true;
        amountColumn.OptionsFilter.AllowAutoFilter = false;
        amountColumn.OptionsFilter.AllowFilter = false;
        amountColumn.Visible = true;
        amountColumn.VisibleIndex = 9;
        amountColumn.Width = 84;
        // 
        // amountEditItem
        // 
        amountEditItem.AutoHeight = false;
        amountEditItem.Name = StringTable.Get(1115534229);
        // 
        // factorColumn
        // 
        factorColumn.Caption = StringTable.Get(1115377033);
        factorColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        factorColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        factorColumn.FieldName = StringTable.Get(1115372093);
        factorColumn.Name = StringTable.Get(1115377084);
        factorColumn.OptionsColumn.AllowEdit = false;
        factorColumn.OptionsColumn.ReadOnly = true;
        // 
        // buttonPanel
        // 
        buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        buttonPanel.Controls.Add(linkedButton);
        buttonPanel.Controls.Add(newButton);
        buttonPanel.Controls.Add(printButton);
        buttonPanel.Controls.Add(actionButton);
        buttonPanel.Controls.Add(closePanel);
        buttonPanel.Controls.Add(saveButton);
        buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        buttonPanel.Location = new System.Drawing.Point(0, 39);
        buttonPanel.Name = StringTable.Get(1114701104);
        buttonPanel.Size = new System.Drawing.Size(775, 36);
        buttonPanel.TabIndex = 7;
        // 
        // linkedButton
        // 
        linkedButton.Image = (System.Drawing.Image) resources.GetObject(StringTable.Get(1115376159));
        linkedButton.Location = new System.Drawing.Point(367, 6);
        linkedButton.Name = StringTable.Get(1115376187);
        linkedButton.Size = new System.Drawing.Size(117, 24);
        linkedButton.TabIndex = 6;
        linkedButton.Text = StringTable.Get(1114736965);
        linkedButton.Click += linkedButton_Click;
        // 
        // newButton
        // 
        newButton.Image = (System.Drawing.Image) resources.GetObject(StringTable.Get(1114701097));
        newButton.Location = new System.Drawing.Point(7, 6);
        newButton.Name = StringTable.Get(1114701279);
        newButton.Size = new System.Drawing.Size(84, 24);
        newButton.TabIndex = 0;
        newButton.Text = StringTable.Get(1114701263);
        newButton.Click += newButton_Click;
        newButton.Enter += newButton_Enter;
        // 
        // printButton
        // 
        printButton.Image = (System.Drawing.Image) resources.GetObject(StringTable.Get(1114686724));
        printButton.Location = new System.Drawing.Point(277, 6);
        printButton.Name = StringTable.Get(1114686761);
        printButton.Size = new System.Drawing.Size(84, 24);
        printButton.TabIndex = 3;
        printButton.Text = StringTable.Get(1114686936);
        printButton.Click += printButton_Click;
        printButton.Enter += printButton_Enter;
        // 
        // actionButton
        // 
        actionButton.Image = (System.Drawing.Image) resources.GetObject(StringTable.Get(1114677104));
        actionButton.Location = new System.Drawing.Point(187, 6);
        actionButton.Name = StringTable.Get(1114677093);
        actionButton.Size = new System.Drawing.Size(84, 24);
        actionButton.TabIndex = 2;
        actionButton.Text = StringTable.Get(1114684971);
        actionButton.Click += actionButton_Click;
        actionButton.Enter += actionButton_Enter;
        // 
        // closePanel
        // 
        closePanel.Controls.Add(closeButton);
        closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        closePanel.Location = new System.Drawing.Point(673, 0);
        closePanel.Name = StringTable.Get(1114701308);
        closePanel.Size = new System.Drawing.Size(102, 36);
        closePanel.TabIndex = 5;
        // 
        // closeButton
        // 
        closeButton.Image = (System.Drawing.Image) resources.GetObject(StringTable.Get(1114686932));
        closeButton.Location = new System.Drawing.Point(12, 6);
        closeButton.Name = StringTable.Get(1114686969);
        closeButton.Size = new System.Drawing.Size(84, 24);
        closeButton.TabIndex = 0;
        closeButton.Text = StringTable.Get(1114686952);
        closeButton.Click += closeButton_Click;
        closeButton.Enter += closeButton_Enter;
        // 
        // saveButton
        // 
        saveButton.Image = (System.Drawing.Image) resources.GetObject(StringTable.Get(1114684967));
        saveButton.Location = new System.Drawing.Point(97, 6);
        saveButton.Name = StringTable.Get(1114676547);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 1;
        saveButton.Text = StringTable.Get(1114676595);
        saveButton.Click += saveButton_Click;
        saveButton.Enter += saveButton_Enter;
        // 
        // spareView1
        // 
        spareView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
        spareView1.Name = StringTable.Get(1114701301);
        spareView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        spareView1.OptionsView.ShowGroupPanel = false;
        // 
        // spareView2
        // 
        spareView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
        spareView2.Name = StringTable.Get(1114701215);
        spareView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        spareView2.OptionsView.ShowGroupPanel = false;
        // 
        // clockTimer
        // 
        clockTimer.Enabled = true;
        clockTimer.Interval = 1000;
        clockTimer.Tick += clockTimer_Tick;
        // 
        // bottomPanel
        // 
        bottomPanel.Controls.Add(totalsPanel);
        bottomPanel.Controls.Add(buttonPanel);
        bottomPanel.Controls.Add(openLineButton);
        bottomPanel.Controls.Add(removeLineButton);
        bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        bottomPanel.Location = new System.Drawing.Point(0, 344);
        bottomPanel.Name = StringTable.Get(1114701199);
        bottomPanel.Size = new System.Drawing.Size(775, 75);
        bottomPanel.TabIndex = 2;
        // 
        // totalsPanel
        // 
        totalsPanel.Controls.Add(unitTotalEdit);
        totalsPanel.Controls.Add(unitTotalLabel);
        totalsPanel.Controls.Add(totalEdit);
        totalsPanel.Dock = System.Windows.Forms.DockStyle.Right;
        totalsPanel.Location = new System.Drawing.Point(277, 0);
        totalsPanel.Name = StringTable.Get(1114641690);
        totalsPanel.Size = new System.Drawing.Size(498, 39);
        totalsPanel.TabIndex = 6;
        // 
        // unitTotalEdit
        // 
        unitTotalEdit.EditValue = 0m;
        unitTotalEdit.Enabled = false;
        unitTotalEdit.Location = new System.Drawing.Point(285, 8);
        unitTotalEdit.Name = StringTable.Get(1115376267);
        unitTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        unitTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        unitTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        unitTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        unitTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        unitTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        unitTotalEdit.Size = new System.Drawing.Size(76, 20);
        unitTotalEdit.TabIndex = 81;
        // 
        // unitTotalLabel
        // 
        unitTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        unitTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        unitTotalLabel.Location = new System.Drawing.Point(217, 11);
        unitTotalLabel.Name = StringTable.Get(1114676483);
        unitTotalLabel.Size = new System.Drawing.Size(62, 13);
        unitTotalLabel.TabIndex = 80;
        unitTotalLabel.Text = StringTable.Get(1114761108);
        // 
        // totalEdit
        // 
        totalEdit.EditValue = 0m;
        totalEdit.Enabled = false;
        totalEdit.Location = new System.Drawing.Point(367, 8);
        totalEdit.Name = StringTable.Get(1115376961);
        totalEdit.Properties.Appearance.Options.UseTextOptions = true;
        totalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        totalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        totalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        totalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        totalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        totalEdit.Size = new System.Drawing.Size(125, 20);
        totalEdit.TabIndex = 7;
        // 
        // referenceEdit
        // 
        referenceEdit.Location = new System.Drawing.Point(326, 9);
        referenceEdit.Name = StringTable.Get(1114641917);
        referenceEdit.Size = new System.Drawing.Size(189, 20);
        referenceEdit.TabIndex = 4;
        referenceEdit.EditValueChanged += referenceEdit_EditValueChanged;
        referenceEdit.Enter += referenceEdit_Enter;
        // 
        // referenceLabel
        // 
        referenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        referenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        referenceLabel.Location = new System.Drawing.Point(247, 12);
        referenceLabel.Name = StringTable.Get(1114686650);
        referenceLabel.Size = new System.Drawing.Size(75, 13);
        referenceLabel.TabIndex = 60;
        referenceLabel.Text = StringTable.Get(1114701240);
        // 
        // headerPanel
        // 
        headerPanel.Controls.Add(termsLabel);
        headerPanel.Controls.Add(termsLookUp);
        headerPanel.Controls.Add(referenceEdit);
        headerPanel.Controls.Add(referenceLabel);
        headerPanel.Controls.Add(branchLabel);
        headerPanel.Controls.Add(branchCombo);
        headerPanel.Controls.Add(transDateLabel);
        headerPanel.Controls.Add(transNoLabel);
        headerPanel.Controls.Add(infoPanel);
        headerPanel.Controls.Add(transNoEdit);
        headerPanel.Controls.Add(transDateEdit);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        headerPanel.Location = new System.Drawing.Point(0, 0);
        headerPanel.Name = StringTable.Get(1114686948);
        headerPanel.Size = new System.Drawing.Size(775, 83);
        headerPanel.TabIndex = 0;
        // 
        // termsLabel
        // 
        termsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        termsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        termsLabel.Location = new System.Drawing.Point(244, 35);
        termsLabel.Name = StringTable.Get(1114676699);
        termsLabel.Size = new System.Drawing.Size(76, 13);
        termsLabel.TabIndex = 69;
        termsLabel.Text = StringTable.Get(1114644676);
        // 
        // termsLookUp
        // 
        termsLookUp.Location = new System.Drawing.Point(326, 32);
        termsLookUp.Name = StringTable.Get(1114686837);
        termsLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        termsLookUp.Properties.NullText = "";
        termsLookUp.Size = new System.Drawing.Size(126, 20);
        termsLookUp.TabIndex = 5;
        termsLookUp.EditValueChanged += termsLookUp_EditValueChanged;
        termsLookUp.Enter += termsLookUp_Enter;
        // 
        // branchLabel
        // 
        branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        branchLabel.Location = new System.Drawing.Point(15, 58);
        branchLabel.Name = StringTable.Get(1114685228);
        branchLabel.Size = new System.Drawing.Size(63, 13);
        branchLabel.TabIndex = 67;
        branchLabel.Text = StringTable.Get(1115376609);
        // 
        // branchCombo
        // 
        branchCombo.Location = new System.Drawing.Point(82, 55);
        branchCombo.Name = StringTable.Get(1114696488);
        branchCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        branchCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        branchCombo.Properties.ValidateOnEnterKey = true;
        branchCombo.Size = new System.Drawing.Size(129, 20);
        branchCombo.TabIndex = 3;
        branchCombo.SelectedIndexChanged += branchCombo_SelectedIndexChanged;
        // 
        // transDateLabel
        // 
        transDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        transDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        transDateLabel.Location = new System.Drawing.Point(4, 35);
        transDateLabel.Name = StringTable.Get(1114700685);
        transDateLabel.Size = new System.Drawing.Size(76, 13);
        transDateLabel.TabIndex = 56;
        transDateLabel.Text = StringTable.Get(1114700721);
        // 
        // transNoLabel
        // 
        transNoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        transNoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        transNoLabel.Location = new System.Drawing.Point(4, 12);
        transNoLabel.Name = StringTable.Get(1114685097);
        transNoLabel.Size = new System.Drawing.Size(76, 13);
        transNoLabel.TabIndex = 55;
        transNoLabel.Text = StringTable.Get(1114700705);
        // 
        // infoPanel
        // 
        infoPanel.Controls.Add(runNoLabel);
        infoPanel.Controls.Add(timeLabel);
        infoPanel.Controls.Add(dateLabel);
        infoPanel.Controls.Add(timeEdit);
        infoPanel.Controls.Add(infoEdit);
        infoPanel.Controls.Add(runNoEdit);
        infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        infoPanel.Location = new System.Drawing.Point(640, 0);
        infoPanel.Name = StringTable.Get(1114686880);
        infoPanel.Size = new System.Drawing.Size(135, 83);
        infoPanel.TabIndex = 54;
        // 
        // runNoLabel
        // 
        runNoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        runNoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        runNoLabel.Location = new System.Drawing.Point(9, 58);
        runNoLabel.Name = StringTable.Get(1114685154);
        runNoLabel.Size = new System.Drawing.Size(47, 13);
        runNoLabel.TabIndex = 66;
        runNoLabel.Text = StringTable.Get(1114699862);
        // 
        // timeLabel
        // 
        timeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        timeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        timeLabel.Location = new System.Drawing.Point(5, 35);
        timeLabel.Name = StringTable.Get(1114699844);
        timeLabel.Size = new System.Drawing.Size(51, 13);
        timeLabel.TabIndex = 61;
        timeLabel.Text = StringTable.Get(1114699881);
        // 
        // dateLabel
        // 
        dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        dateLabel.Location = new System.Drawing.Point(5, 12);
        dateLabel.Name = StringTable.Get(1114699878);
        dateLabel.Size = new System.Drawing.Size(51, 13);
        dateLabel.TabIndex = 60;
        dateLabel.Text = StringTable.Get(1114699787);
        // 
        // picturePanel
        // 
        picturePanel.Controls.Add(pictureCaptionLabel);
        picturePanel.Controls.Add(itemPicture);
        picturePanel.Dock = System.Windows.Forms.DockStyle.Right;
        picturePanel.Location = new System.Drawing.Point(649, 83);
        picturePanel.Name = StringTable.Get(1114780122);
        picturePanel.Size = new System.Drawing.Size(126, 261);
        picturePanel.TabIndex = 9;
        // 
        // pictureCaptionLabel
        // 
        pictureCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        pictureCaptionLabel.Location = new System.Drawing.Point(10, 116);
        pictureCaptionLabel.Name = StringTable.Get(1115360706);
        pictureCaptionLabel.Size = new System.Drawing.Size(4, 13);
        pictureCaptionLabel.TabIndex = 37;
        pictureCaptionLabel.Text = StringTable.Get(1114678098);
        // 
        // dateEditItem
        // 
        dateEditItem.AutoHeight = false;
        dateEditItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dateEditItem.Name = StringTable.Get(1115376215);
        dateEditItem.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        // 
        // modifiedColumn
        // 
        modifiedColumn.AppearanceCell.Options.UseTextOptions = true;
        modifiedColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        modifiedColumn.AppearanceHeader.Options.UseTextOptions = true;
        modifiedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        modifiedColumn.Caption = StringTable.Get(1114887476);
        modifiedColumn.ColumnEdit = dateEditItem;
        modifiedColumn.FieldName = StringTable.Get(1114887458);
        modifiedColumn.Name = StringTable.Get(1115377060);
        modifiedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        modifiedColumn.OptionsFilter.AllowAutoFilter = false;
        modifiedColumn.OptionsFilter.AllowFilter = false;
        modifiedColumn.Visible = true;
        modifiedColumn.VisibleIndex = 10;
        // 
        // createDateColumn
        // 
        createDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        createDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        createDateColumn.Caption = StringTable.Get(1114887647);
        createDateColumn.FieldName = StringTable.Get(1114771203);
        createDateColumn.Name = StringTable.Get(1115376197);
        createDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        createDateColumn.OptionsFilter.AllowAutoFilter = false;
        createDateColumn.OptionsFilter.AllowFilter = false;
        createDateColumn.Visible = true;
        createDateColumn.VisibleIndex = 11;
        // 
        // DocumentEntryForm2
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(775, 419);
        Controls.Add(itemGrid);
        Controls.Add(picturePanel);
        Controls.Add(headerPanel);
        Controls.Add(bottomPanel);
        Icon = (System.Drawing.Icon) resources.GetObject(StringTable.Get(1114676726));
        KeyPreview = true;
        Name = StringTable.Get(1115534266);
        Text = StringTable.Get(1115018260);
        FormClosing += DocumentEntryForm2_FormClosing;
        Load += DocumentEntryForm2_Load;
        KeyDown += DocumentEntryForm2_KeyDown;
        ((System.ComponentModel.ISupportInitialize)(runNoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemPicture.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(infoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(timeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(transDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(transDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(transNoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemCodeEditItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(quantityEditItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(unitComboItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(priceEditItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(amountEditItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(buttonPanel)).EndInit();
        buttonPanel.ResumeLayout(false);
        closePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(spareView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(spareView2)).EndInit();
        bottomPanel.ResumeLayout(false);
        totalsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(unitTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(totalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(referenceEdit.Properties)).EndInit();
        headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(termsLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(branchCombo.Properties)).EndInit();
        infoPanel.ResumeLayout(false);
        picturePanel.ResumeLayout(false);
        picturePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem)).EndInit();
        ResumeLayout(false);
    }
}
