/// <summary>
/// Edits one stock document as a grid of detail lines bound to detailTable, with serial numbers
/// kept in serialTable and removed lines held in deletedTable until a save. OnFormLoad resets the
/// tables and calls LoadDocument, which loads serials and then details. Grid events keep prices,
/// amounts, status markers and totals current as the user types. SaveDocument checks serial counts,
/// then queues deletions, per-status updates or inserts, stock postings and serial changes into one
/// RecordWriter3 batch and executes it once. DeleteDocument reverses and removes the whole
/// document, and OpenDocument followed by PostSilently runs the same save without UI on imported
/// rows.
/// </summary>
public sealed class LedgerForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Runs the read queries in LoadDetails, LoadSerials, ReverseDetails and LoadImportedDetails;
    /// each caller sets the SQL and its parameters immediately before calling Query, and a result
    /// above zero is treated as a failed read.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService appData;
    /// <summary>
    /// Replaced with a fresh instance on every ResetForm, so the value read into journalNumber
    /// always comes from a new writer.
    /// </summary>
    private JournalWriter3 journalWriter;
    private CacheEntryStore cacheStore;
    /// <summary>
    /// Supplies unit prices and base-unit conversions to the grid handlers, and receives the save
    /// or delete batch by ref for each posting call made in SaveDocument, SaveSerials,
    /// DeleteDocument and ReverseDetails.
    /// </summary>
    private PriceCalculator3 stockCalculator;
    private ReportService reportService;
    private ItemLookup2 itemLookup;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Rows bound to the grid. CreateDetailTable replaces this table, so ResetForm, LoadDetails and
    /// LoadImportedDetails each discard any unsaved lines.
    /// </summary>
    private System.Data.DataTable detailTable;
    /// <summary>
    /// Receives lines removed by DeleteDetailRow and is replayed as delete commands at the start of
    /// SaveDocument. It is rebuilt empty whenever detailTable is recreated, so reloading drops
    /// deletions that were not yet saved.
    /// </summary>
    private System.Data.DataTable deletedTable;
    /// <summary>
    /// Serial rows linked to detail lines by the line key; CountSerials counts them per line, and
    /// LineEditorForm receives this same table to edit.
    /// </summary>
    private System.Data.DataTable serialTable;
    /// <summary>
    /// Collects the keys of lines saved through the changed-row branch; it is recreated at the
    /// start of each save and handed to BackgroundSyncRunner after an immediate-mode save that
    /// shows its message.
    /// </summary>
    private System.Data.DataTable syncTable;
    private int lastLineNumber;
    /// <summary>
    /// True while the grid's new-item row is being filled. OnInitNewRow sets it, OnValidateRow
    /// clears it once the row is valid, OnValidatingEditor refuses item code edits while it is
    /// false, and OnValidateRow opens the serial editor only while it is true.
    /// </summary>
    private bool isNewRow;
    /// <summary>
    /// Sum of the quantity column, rebuilt by RecalculateTotals; it is not rounded, unlike the
    /// money total.
    /// </summary>
    private decimal totalQuantity;
    /// <summary>
    /// Drives the button states in ApplyEditMode and the save prompt in OnFormClosing; MarkModified
    /// moves it from Browse or View to Edit.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Separate from editMode: DeleteDocument branches on this value. LoadDocument sets it to Edit,
    /// and a successful delete sets it to New.
    /// </summary>
    private ValueConverter.EditMode documentMode;
    private GridContextMenu gridMenu;
    /// <summary>
    /// Set after every cell change so OnSelectionChanged and OnGridLeave recalculate the totals
    /// once more and then clear it.
    /// </summary>
    private bool totalsDirty;
    /// <summary>
    /// Set by PostSilently. SaveDocument then reads a copy of detailTable instead of the grid,
    /// skips message boxes, progress, audit and reload, and returns its text through the out
    /// message.
    /// </summary>
    private bool silentMode;
    /// <summary>
    /// Set by OpenDocument; SaveSerials then adds extra delete commands for the serial tables
    /// before writing imported serials.
    /// </summary>
    private bool importMode;
    /// <summary>
    /// Lines gathered by ValidateSerials for each mismatch, plus a header line with the time;
    /// WriteLogFile writes them out.
    /// </summary>
    private System.Collections.ArrayList logLines;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl panelButtons;
    private System.Windows.Forms.Panel panelClose;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private DevExpress.XtraGrid.GridControl gridDetail;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private DevExpress.XtraEditors.TextEdit txtTime;
    private DevExpress.XtraEditors.TextEdit txtUser;
    private DevExpress.XtraEditors.TextEdit txtTotal;
    private DevExpress.XtraEditors.LabelControl lblTotal;
    private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
    private DevExpress.XtraGrid.Columns.GridColumn colItemName;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colUnit;
    private DevExpress.XtraGrid.Columns.GridColumn colPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount;
    private DevExpress.XtraEditors.SimpleButton btnPrint;
    private DevExpress.XtraEditors.SimpleButton btnDeleteRow;
    private DevExpress.XtraGrid.Columns.GridColumn colKey;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    private System.Windows.Forms.Timer timerClock;
    private DevExpress.XtraEditors.PictureEdit picItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoQuantity;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoPrice;
    private DevExpress.XtraEditors.TextEdit txtWarehouse;
    private DevExpress.XtraEditors.SimpleButton btnSerial;
    private DevExpress.XtraGrid.Columns.GridColumn colItemType;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelTotals;
    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.Panel panelPicture;
    private DevExpress.XtraEditors.LabelControl lblItemCaption;
    private System.Windows.Forms.Panel panelClock;
    private DevExpress.XtraEditors.LabelControl lblUser;
    private DevExpress.XtraEditors.LabelControl lblTime;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repoUnit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoItemCode;
    private DevExpress.XtraGrid.Columns.GridColumn colNo;
    private DevExpress.XtraEditors.LabelControl lblPeriod;
    private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repoWarehouse;
    private DevExpress.XtraGrid.Columns.GridColumn colSource;
    private DevExpress.XtraGrid.Columns.GridColumn colOldWarehouse;
    private DevExpress.XtraGrid.Columns.GridColumn colOldUnit;
    private DevExpress.XtraGrid.Columns.GridColumn colOldQuantity;
    private DevExpress.XtraEditors.TextEdit txtTotalQuantity;
    private DevExpress.XtraEditors.SimpleButton btnImport;
    private DevExpress.XtraGrid.Columns.GridColumn colEditable;
    private DevExpress.XtraGrid.Columns.GridColumn colConversion;
    /// <summary>
    /// Holds the item found by OnValidatingEditor until OnCellValueChanged for the item code column
    /// copies it into the row and clears it; the validating event has to run first for the row to
    /// get item data.
    /// </summary>
    private LineItem currentItem = new LineItem();
    /// <summary>
    /// Table names and a document type passed to the writer, queries and helpers; the same values
    /// are used for every document this form handles.
    /// </summary>
    private string headerTable = StringTable.ains(1114951764);
    private string detailTableName = StringTable.ains(1114959180);
    private string documentType = StringTable.ains(1114639127);
    private string currentDocument = string.Empty;
    private string journalNumber = string.Empty;
    /// <summary>
    /// Passed to AccessChecker4 in SaveDocument; OpenDocument turns it off for the import path.
    /// </summary>
    private bool checkAccess = true;
    private string logFilePath = string.Empty;
    private string logFolder = string.Empty;
    /// <summary>
    /// Passed into every audit entry this form writes and to ImportForm as its auditUser.
    /// </summary>
    public string reportTitle = string.Empty;

    /// <summary>
    /// InitializeComponent must run first, because ApplyEditMode writes to btnDelete, btnPrint and
    /// btnSerial. The helpers all share ConfigValues.Session except the writer, report service and
    /// permission checker.
    /// </summary>
    public LedgerForm()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        stockCalculator = new PriceCalculator3(ConfigValues.Session);
        cacheStore = new CacheEntryStore(documentType);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        reportService = new ReportService();
        permissionChecker = new PermissionChecker();
        ApplyEditMode();
        currentDocument = string.Empty;
    }

    /// <summary>
    /// Runs ResetForm before LoadDocument so the grid is bound to fresh empty tables before they
    /// are refilled. The grid context menu is built here with one handler, OnGridMenuItem, and the
    /// visual styling is applied after the data is loaded.
    /// </summary>
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        ResetForm();
        appData.SaveRecordLog(StringTable.ains(1114741624), StringTable.ains(1114680445), ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        // Browse is only a starting value; LoadDocument sets documentMode to Edit a moment later.
        documentMode = ValueConverter.EditMode.Browse;
        gridMenu = new GridContextMenu(this);
        gridMenu.SetMenuFlags(true, true);
        gridMenu.AddStandardButtons(false, false, true, false, false);
        gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(OnGridMenuItem));
        LoadDocument(GetDocumentNumber());
        ValueConverter.ApplyButtonLook(panelButtons);
        ValueConverter.ApplyButtonLook(btnDelete);
        ValueConverter.ApplyButtonLook(btnSave);
        ValueConverter.ApplyButtonLook(btnDelete);
        ValueConverter.ApplyButtonLook(btnPrint);
        ValueConverter.ApplyButtonLook(btnClose);
        ValueConverter.ApplyButtonLook(btnImport);
        ValueConverter.ApplyEditorLook(gridViewDetail);
        ValueConverter.ApplyStyle(colNo);
        ValueConverter.ApplyStyle(colItemCode);
        ValueConverter.ApplyStyle(colItemName);
        ValueConverter.ApplyStyle(colQuantity);
        ValueConverter.ApplyStyle(colUnit);
        ValueConverter.ApplyStyle(colWarehouse);
        ValueConverter.ApplyStyle(colPrice);
        ValueConverter.ApplyStyle(colAmount);
    }

    /// <summary>
    /// Shows the form's own context menu, since OnPopupMenuShowing blocks the grid's built-in menu.
    /// It passes the grid-relative point and the screen position of the cursor.
    /// </summary>
    private void OnGridMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            gridMenu.ShowGridMenu(gridDetail, e.Location, System.Windows.Forms.Control.MousePosition);
        }
    }

    /// <summary>
    /// Only the menu item whose text matches the fixed caption does anything; it calls
    /// OnDeleteRowClick with null arguments, so the same confirmation and deletion path as the
    /// button runs.
    /// </summary>
    private void OnGridMenuItem(object sender, object item)
    {
        if (item.ToString().Equals(StringTable.ains(1114686412)))
        {
            OnDeleteRowClick(null, null);
        }
    }

    /// <summary>
    /// Returns a constant, so every load, save, delete and new line key in this form uses the same
    /// document number.
    /// </summary>
    private string GetDocumentNumber()
    {
        return StringTable.ains(1114945754);
    }

    /// <summary>
    /// First day of the month given by AppSettings.PeriodYear and PeriodMonth; the DateTime
    /// constructor throws if the month is outside 1 to 12. The result is written as the period on
    /// saved lines and shown in lblPeriod.
    /// </summary>
    private System.DateTime GetPeriodStart()
    {
        return new System.DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
    }

    /// <summary>
    /// Columns added without a type are string columns; only the quantity, old quantity, price,
    /// amount and the two conversion columns hold decimals. deletedTable is copied from the still
    /// empty table, so it gets the same columns and no rows. lastLineNumber restarts at zero.
    /// </summary>
    private void CreateDetailTable()
    {
        detailTable = new System.Data.DataTable(StringTable.ains(1114638785));
        detailTable.Columns.Add(StringTable.ains(1114679833));
        detailTable.Columns.Add(StringTable.ains(1114638846));
        detailTable.Columns.Add(StringTable.ains(1114769599));
        detailTable.Columns.Add(StringTable.ains(1114682231));
        detailTable.Columns.Add(StringTable.ains(1115389434));
        detailTable.Columns.Add(StringTable.ains(1114698683));
        detailTable.Columns.Add(StringTable.ains(1114663675));
        detailTable.Columns.Add(StringTable.ains(1115551269));
        detailTable.Columns.Add(StringTable.ains(1114645252));
        detailTable.Columns.Add(StringTable.ains(1114749296));
        detailTable.Columns.Add(StringTable.ains(1115505932));
        detailTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1115505980), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114663655));
        detailTable.Columns.Add(StringTable.ains(1115505964));
        detailTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1115506140));
        detailTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1115506122), typeof(decimal));
        deletedTable = detailTable.Copy();
        lastLineNumber = 0;
    }

    /// <summary>
    /// Rebuilt empty by each successful serial load; rows are matched to detail lines through the
    /// first column, which holds the line key.
    /// </summary>
    private void CreateSerialTable()
    {
        serialTable = new System.Data.DataTable(StringTable.ains(1114796805));
        serialTable.Columns.Add(StringTable.ains(1114679833));
        serialTable.Columns.Add(StringTable.ains(1115393228));
        serialTable.Columns.Add(StringTable.ains(1114638846));
        serialTable.Columns.Add(StringTable.ains(1114663675));
        serialTable.Columns.Add(StringTable.ains(1115342924));
        serialTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Single column holding line keys; AddSyncKey appends to it during a save.
    /// </summary>
    private void CreateSyncTable()
    {
        syncTable = new System.Data.DataTable(StringTable.ains(1115506175));
        syncTable.Columns.Add(StringTable.ains(1114679833));
    }

    /// <summary>
    /// The delete button text is reset on every call. New and Browse disable printing and the
    /// serial button, Edit and View enable printing, and Browse also posts a status message.
    /// btnSerial is never enabled here; OnSelectionChanged does that for serial-tracked items.
    /// </summary>
    private void ApplyEditMode()
    {
        btnDelete.Text = StringTable.ains(1115505828);
        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                btnPrint.Enabled = false;
                btnSerial.Enabled = false;
                btnDelete.Image = iResLib.Properties.Resources.delete;
                SetHeaderEnabled(false);
                break;
            case ValueConverter.EditMode.Edit:
                btnPrint.Enabled = true;
                btnDelete.Image = iResLib.Properties.Resources.delete;
                break;
            case ValueConverter.EditMode.View:
                btnPrint.Enabled = true;
                btnDelete.Image = iResLib.Properties.Resources.delete;
                break;
            case ValueConverter.EditMode.Browse:
                btnPrint.Enabled = false;
                btnSerial.Enabled = false;
                btnDelete.Image = iResLib.Properties.Resources.delete;
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Clears the grid binding before rebuilding detailTable, serialTable and syncTable, then binds
    /// the grid to the new detailTable, so the grid never points at a discarded table. Totals are
    /// set to zero and totalsDirty is cleared, but editMode and documentMode are left as they are.
    /// </summary>
    private void ResetForm()
    {
        appData.SaveRecordLog(StringTable.ains(1114741624), StringTable.ains(1114669486), string.Empty, string.Empty);
        journalWriter = new JournalWriter3();
        txtWarehouse.EditValue = AppSettings.OfficeCode;
        journalNumber = journalWriter.FindIisValue(StringTable.ains(1114688346));
        gridDetail.DataSource = null;
        txtUser.EditValue = PermissionChecker.ChildSettings;
        txtTotal.EditValue = new decimal(0);
        picItem.Image = null;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        appData.FillRepositoryByMode(repoWarehouse);
        CreateDetailTable();
        CreateSerialTable();
        CreateSyncTable();
        panelPicture.Visible = AppSettings.ShowEntryPanel;
        txtTotalQuantity.EditValue = new decimal(0);
        ValueConverter.FormatAmount(txtTotalQuantity, true);
        ValueConverter.FormatAmount(txtTotal, true);
        ValueConverter.FormatAmountComponent(repoPrice);
        ValueConverter.ApplyEditorLook(repoQuantity);
        ValueConverter.FormatQuantity(colQuantity);
        ValueConverter.FormatAmount(colPrice);
        ValueConverter.FormatAmount(colAmount);
        gridDetail.DataSource = detailTable;
        colItemCode.OptionsColumn.AllowEdit = true;
        lblPeriod.Text = StringTable.ains(1114652352) + GetPeriodStart().ToString(StringTable.ains(1114652384));
        totalsDirty = false;
    }

    private void SetHeaderEnabled(bool enabled)
    {
    }

    private void SetDetailEnabled(bool enabled)
    {
    }

    /// <summary>
    /// Only Browse and View are raised to Edit; New and Edit stay unchanged. Because
    /// RecalculateTotals calls this, any totals refresh counts as a modification.
    /// </summary>
    private void MarkModified()
    {
        if (editMode == ValueConverter.EditMode.Browse || editMode == ValueConverter.EditMode.View)
        {
            editMode = ValueConverter.EditMode.Edit;
            ApplyEditMode();
        }
    }

    /// <summary>
    /// Sums the amount and quantity columns of whatever table the grid is bound to. If the grid has
    /// no table, totalQuantity is zeroed and the method returns without touching the text boxes.
    /// </summary>
    private void RecalculateTotals()
    {
        System.Data.DataTable table = (System.Data.DataTable)gridDetail.DataSource;
        decimal total = default(decimal);
        totalQuantity = default(decimal);
        if (table == null)
        {
            return;
        }
        foreach (System.Data.DataRow row in table.Rows)
        {
            total += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            totalQuantity += ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
        }
        // Math.Round uses banker's rounding by default. For example, amounts 10.255 and 4.50 with
        // two decimals give 14.755, which rounds to 14.76.
        total = System.Math.Round(total, AppSettings.TotalRoundingDecimals);
        txtTotal.EditValue = total;
        txtTotalQuantity.EditValue = totalQuantity;
        // Marks the document modified after each recalculation; LoadDocument relies on setting
        // View again afterwards.
        MarkModified();
    }

    /// <summary>
    /// Returns -1 when the module check fails or the serial counts do not match, 0 when the batch
    /// executes, and 1 when it fails. All commands, including serial changes, are queued on one
    /// RecordWriter3 and sent by a single Execute call.
    /// </summary>
    private int SaveDocument(bool showMessage, out string message)
    {
        message = string.Empty;
        string text = string.Empty;
        string error = string.Empty;
        int result = -1;
        // Rebuilt on each call so that only keys from this save reach the background sync.
        CreateSyncTable();
        AccessChecker4 access = new AccessChecker4(ConfigValues.Session, checkAccess);
        if (!access.IsModuleOpen(detailTableName, StringTable.ains(1114684745), StringTable.ains(1114687429), documentType))
        {
            return result;
        }
        string documentNumber = GetDocumentNumber();
        System.Data.DataTable rows;
        // In silent mode the rows come from detailTable, which LoadImportedDetails fills without
        // binding the grid; otherwise the grid's bound table is used.
        if (silentMode)
        {
            rows = detailTable.Copy();
        }
        else
        {
            rows = (System.Data.DataTable)gridDetail.DataSource;
        }
        // ValidateSerials checks detailTable, not the chosen rows, and with false it never asks
        // the user to continue, so any mismatch stops the save before anything is queued.
        if (ValidateSerials(false) == 1)
        {
            if (silentMode)
            {
                text = StringTable.ains(1115506159);
                message = text;
            }
            return result;
        }
        System.DateTime period = GetPeriodStart();
        RecordWriter3 writer = new RecordWriter3();
        writer.Reset();
        // Removed lines are handled first. DeleteDetailRow stored the last saved quantity, unit,
        // warehouse and conversion, so the reversal undoes what was posted, not the edited values.
        // For example, a saved line of 5 that was edited to 8 and then deleted posts -5.
        foreach (System.Data.DataRow row in deletedTable.Rows)
        {
            string key = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
            string source = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
            string warehouse = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
            string unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
            decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
            // Queued before the delete of the detail record, so its commands come first in the
            // batch.
            stockCalculator.urh(documentNumber, itemCode, key, documentType, ref writer);
            writer.Begin(RecordWriter3.BatchAction.Delete, detailTableName);
            writer.AddWhere(StringTable.ains(1114887505), StringTable.ains(1114673589), (object)key, string.Empty);
            writer.EndCommand();
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
            {
                stockCalculator.PostStockQuantity(itemCode, warehouse, unit, decimal.MinusOne * quantity, conversion, source, false, ref writer);
                stockCalculator.QueuePostingByKind(key, documentNumber, documentType, PriceCalculator3.PostingKind.Detail, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
            {
                decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]);
                decimal zero = default(decimal);
                string storedUnit = ValueConverter.ToText(row[StringTable.ains(1114663403)]);
                string storedItem = ValueConverter.ToText(row[StringTable.ains(1114663214)]);
                decimal storedQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
                stockCalculator.urd(key, documentNumber, warehouse, storedItem, storedQuantity, storedUnit, cost, zero, ref writer);
            }
        }
        // Each row is handled by its status marker. Rows that still have the loaded marker set by
        // LoadDetails match no branch and produce no commands.
        foreach (System.Data.DataRow row in rows.Rows)
        {
            string key = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            string status = ValueConverter.ToText(row[StringTable.ains(1114638846)]);
            // The price is rounded to AppSettings.MoneyRoundingDecimals decimals before it is posted. The raw row
            // value is still written to the detail record.
            decimal price = System.Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), AppSettings.MoneyRoundingDecimals);
            // Changed-row branch: the status marker that OnCellValueChanged sets after a quantity
            // or price edit on a row that was not newly keyed. The detail record is updated by key
            // with the current values and the time of the save.
            if (status.Equals(StringTable.ains(1114642200)))
            {
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                string oldUnit = ValueConverter.ToText(row[StringTable.ains(1115505964)]);
                string unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                string oldWarehouse = ValueConverter.ToText(row[StringTable.ains(1115505932)]);
                string warehouse = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
                decimal oldQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1115505980)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                string source = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                decimal oldConversion = ValueConverter.ToDecimal(row[StringTable.ains(1115505240)]);
                decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                writer.Begin(RecordWriter3.BatchAction.Update, detailTableName);
                writer.SetValue(StringTable.ains(1114679816), (object)documentNumber);
                writer.SetValue(StringTable.ains(1114682231), (object)documentType);
                writer.SetValue(StringTable.ains(1114686090), (object)period);
                writer.SetValue(StringTable.ains(1114698683), (object)ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                writer.SetValue(StringTable.ains(1114663675), (object)ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                writer.SetValue(StringTable.ains(1114749296), (object)ValueConverter.ToText(row[StringTable.ains(1114749296)]));
                writer.SetValue(StringTable.ains(1114698715), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114663655), (object)ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1114637804), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114959230), (object)System.DateTime.Now);
                writer.SetValue(StringTable.ains(1114959212), (object)conversion);
                writer.AddWhere(StringTable.ains(1114887505), StringTable.ains(1114673589), (object)key, string.Empty);
                writer.EndCommand();
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    // Reverses the old posting and posts the new one in a single call. For
                    // example, 5 units at the old warehouse with conversion 12, changed to 3 units
                    // at a new warehouse with conversion 1, passes -5 with 12 and 3 with 1.
                    stockCalculator.ReverseAndPostMovement(itemCode, oldWarehouse, oldUnit, decimal.MinusOne * oldQuantity, oldConversion, warehouse, unit, quantity, conversion, source, false, ref writer);
                    decimal discount = default(decimal);
                    decimal discountAmount = default(decimal);
                    string reference = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
                    stockCalculator.ure(reference, documentNumber, period, documentType, warehouse, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), price, discount, discountAmount, conversion, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    decimal oldCost = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);
                    decimal oldZero = default(decimal);
                    decimal newCost = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);
                    decimal newZero = default(decimal);
                    stockCalculator.urd(key, documentNumber, itemCode, oldWarehouse, oldQuantity, oldUnit, oldCost, oldZero, warehouse, quantity, unit, newCost, newZero, ref writer);
                }
                // Only lines saved through this branch reach the sync table.
                AddSyncKey(key);
            }
            else if (status.Equals(StringTable.ains(1114642196)))
            {
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                string unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                string source = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                string warehouse = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
                decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                writer.Begin(RecordWriter3.BatchAction.Insert, detailTableName);
                writer.SetValue(StringTable.ains(1114887505), (object)key);
                writer.SetValue(StringTable.ains(1114698683), (object)ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                writer.SetValue(StringTable.ains(1114679816), (object)documentNumber);
                writer.SetValue(StringTable.ains(1114682231), (object)documentType);
                writer.SetValue(StringTable.ains(1114686090), (object)period);
                writer.SetValue(StringTable.ains(1114663214), (object)ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                writer.SetValue(StringTable.ains(1114749296), (object)ValueConverter.ToText(row[StringTable.ains(1114749296)]));
                writer.SetValue(StringTable.ains(1114698715), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114663655), (object)ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1114637804), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114959212), (object)conversion);
                writer.SetValue(StringTable.ains(1114959230), (object)System.DateTime.Now);
                writer.EndCommand();
                decimal discount = default(decimal);
                decimal discountAmount = default(decimal);
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    stockCalculator.PostStockQuantity(itemCode, warehouse, unit, quantity, conversion, source, false, ref writer);
                    stockCalculator.urd(key, documentNumber, period, documentType, warehouse, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), price, discount, discountAmount, conversion, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    stockCalculator.urd(key, documentNumber, period, documentType, warehouse, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), price, discount, discountAmount, ref writer);
                }
            }
            else if (status.Equals(StringTable.ains(1115302977)))
            {
                string warehouse = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
                decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
                if (ValueConverter.ToDecimal(row[StringTable.ains(1115506122)]) <= decimal.Zero)
                {
                    writer.Begin(RecordWriter3.BatchAction.Update, detailTableName);
                    writer.SetValue(StringTable.ains(1114959212), (object)conversion);
                    writer.AddWhere(StringTable.ains(1114887505), StringTable.ains(1114673589), (object)key, string.Empty);
                    writer.EndCommand();
                }
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    decimal discount = default(decimal);
                    decimal discountAmount = default(decimal);
                    stockCalculator.urd(key, documentNumber, period, documentType, warehouse, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), price, discount, discountAmount, conversion, ref writer);
                }
            }
        }
        // Serial commands join the same batch after the line commands, so they run in the same
        // Execute.
        SaveSerials(ref writer);
        int status2 = writer.Execute(out error);
        if (!silentMode)
        {
            ValueConverter.SetProgress(100);
        }
        // A zero status from Execute is the only success case; any other value takes the failure
        // branch.
        if (status2 == 0)
        {
            if (!silentMode)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.SalesRequest, documentType, StringTable.ains(1115505229), string.Empty, documentNumber, NoOpHelper.AuditSource.Save, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, reportTitle);
            }
            result = 0;
            text = string.Format(StringTable.ains(1115505258));
            message = text;
            // After a save with UI, every row is marked as loaded and the pending deletions are
            // cleared before reloading, so repeating the save does not queue them again. In silent
            // mode deletedTable and the row markers are left unchanged.
            if (!silentMode)
            {
                currentDocument = documentNumber;
                CommitDetailRows();
                deletedTable.Rows.Clear();
                LoadDocument(documentNumber);
                if (showMessage)
                {
                    System.Windows.Forms.MessageBox.Show(text, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // The background sync starts only when the success message is shown and the
                    // posting mode is immediate.
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                    {
                        BackgroundSyncRunner syncRunner = new BackgroundSyncRunner(documentType, documentNumber, this);
                        syncRunner.StartSyncFromTable(syncTable);
                    }
                }
                editMode = ValueConverter.EditMode.View;
                ApplyEditMode();
                if (!silentMode)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                ValueConverter.SetProgress(100);
            }
        }
        else
        {
            result = 1;
            text = string.Format(StringTable.ains(1115505166), documentNumber);
            message = text + StringTable.ains(1114670877) + error;
            ErrorReporter.Show(text, error);
        }
        return result;
    }

    /// <summary>
    /// Gives every row the loaded marker and copies the current warehouse, quantity, unit and
    /// conversion into the old-value columns, so a following save reverses against the values just
    /// written.
    /// </summary>
    private void CommitDetailRows()
    {
        foreach (System.Data.DataRow row in detailTable.Rows)
        {
            row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
            row[StringTable.ains(1115505932)] = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
            row[StringTable.ains(1115505980)] = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
            row[StringTable.ains(1115505964)] = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
            row[StringTable.ains(1115505240)] = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
        }
    }

    /// <summary>
    /// Does nothing until CreateSyncTable has run; the same key may be added more than once.
    /// </summary>
    private void AddSyncKey(string key)
    {
        if (syncTable == null)
        {
            return;
        }
        System.Data.DataRow row = syncTable.NewRow();
        row[StringTable.ains(1114679833)] = key;
        syncTable.Rows.Add(row);
    }

    /// <summary>
    /// Builds a folder under the user's local application data that includes AppInfo.Title, with
    /// the log file inside it. Must run before WriteLogFile, which uses both paths.
    /// </summary>
    private void PrepareLogPath()
    {
        logFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + StringTable.ains(1114759724) + AppInfo.Title + StringTable.ains(1115505375);
        logFilePath = logFolder + StringTable.ains(1115505354);
    }

    /// <summary>
    /// Creates the folder if needed, then tries to delete the old file; an IOException is only
    /// written to the console. The file is written only when it no longer exists, so if the old
    /// file could not be deleted, no new log is written.
    /// </summary>
    private void WriteLogFile()
    {
        if (!System.IO.Directory.Exists(logFolder))
        {
            System.IO.Directory.CreateDirectory(logFolder);
        }
        try
        {
            System.IO.File.Delete(logFilePath);
        }
        catch (System.IO.IOException ex)
        {
            System.Console.WriteLine(ex.Message);
        }
        if (!System.IO.File.Exists(logFilePath))
        {
            using (System.IO.StreamWriter writer = System.IO.File.CreateText(logFilePath))
            {
                foreach (string line in logLines)
                {
                    writer.WriteLine(line);
                }
            }
        }
        ValueConverter.FormatAmount(logFilePath);
    }

    /// <summary>
    /// Returns 0 when there is no detailTable or no mismatch. With askToContinue false, any
    /// mismatch returns 1 and, outside silent mode, shows the list and writes the log. With true,
    /// the user's Yes returns 0 and No returns 1; that question is asked even in silent mode.
    /// </summary>
    private int ValidateSerials(bool askToContinue)
    {
        int result = 0;
        int mismatches = 0;
        if (detailTable == null)
        {
            return 0;
        }
        PrepareLogPath();
        logLines = new System.Collections.ArrayList();
        logLines.Clear();
        string line = StringTable.ains(1115505395) + System.DateTime.Now.ToString(StringTable.ains(1115411486));
        logLines.Add(line);
        string text = StringTable.ains(1115371967);
        foreach (System.Data.DataRow row in detailTable.Rows)
        {
            // Only lines whose item type matches the serial-tracked marker are checked; that same
            // marker enables btnSerial in OnSelectionChanged. The quantity is read as an integer.
            if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                int quantity = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                int serialCount = CountSerials(ValueConverter.ToText(row[StringTable.ains(1114679833)]));
                decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
                // The expected serial count is the quantity times the conversion. For example, 3
                // units with a conversion of 12 expect 36 serial rows with this line's key, and 2
                // units with a conversion of 2.5 expect 5.
                if (quantity * conversion != serialCount)
                {
                    line = StringTable.ains(1114928185) + itemCode + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]);
                    // The on-screen list takes lines while the count is 0 through 50, so at most
                    // 51 mismatches are shown, but every mismatch goes to logLines.
                    if (mismatches <= 50)
                    {
                        text = text + line + StringTable.ains(1115375216);
                    }
                    logLines.Add(line);
                    mismatches++;
                }
            }
        }
        text += StringTable.ains(1115375209);
        if (askToContinue)
        {
            text += StringTable.ains(1115473080);
        }
        if (mismatches > 0)
        {
            if (!askToContinue)
            {
                if (!silentMode)
                {
                    System.Windows.Forms.MessageBox.Show(text, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    WriteLogFile();
                }
                result = 1;
            }
            else if (System.Windows.Forms.MessageBox.Show(text, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Linear scan comparing the key column exactly, so a full validation costs lines times serial
    /// rows.
    /// </summary>
    private int CountSerials(string key)
    {
        int count = 0;
        foreach (System.Data.DataRow row in serialTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1114679833)]).Equals(key))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Finds the first detail row with the given key and returns its warehouse and line state, or
    /// empty strings when no row matches. In silent mode every call copies detailTable.
    /// </summary>
    private void FindDetailInfo(string key, out string warehouse, out string lineState)
    {
        warehouse = string.Empty;
        lineState = string.Empty;
        System.Data.DataTable rows = null;
        if (silentMode)
        {
            rows = detailTable.Copy();
        }
        else
        {
            rows = (System.Data.DataTable)gridDetail.DataSource;
        }
        foreach (System.Data.DataRow row in rows.Rows)
        {
            string rowKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            if (key.Equals(rowKey))
            {
                warehouse = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
                lineState = ValueConverter.ToText(row[StringTable.ains(1114651939)]);
                return;
            }
        }
    }

    /// <summary>
    /// Reads the serials already stored for this document, then queues commands on the caller's
    /// writer. If that read fails, the method returns without queuing any serial commands, and the
    /// line commands already in the batch still execute.
    /// </summary>
    private void SaveSerials(ref RecordWriter3 writer)
    {
        string documentNumber = GetDocumentNumber();
        string query = StringTable.ains(1115374823);
        System.Data.DataTable existing = null;
        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1115346294), (object)documentNumber);
        if (writer.Run(ref existing) != 0)
        {
            return;
        }
        // Stored serials that no longer appear in serialTable are passed to RemoveDroppedEntry,
        // which covers serials removed with a deleted line or in the serial editor.
        foreach (System.Data.DataRow row in existing.Rows)
        {
            string serial = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
            if (ValueConverter.FindRowIndex(serialTable, StringTable.ains(1115342924), serial) == -1)
            {
                stockCalculator.RemoveDroppedEntry(serial, ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToText(row[StringTable.ains(1114679833)]), documentType, ref writer);
            }
        }
        // On the import path, a delete on this serial table is queued before the per-serial
        // commands; it carries no AddWhere condition.
        if (importMode)
        {
            writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
            writer.EndCommand();
        }
        foreach (System.Data.DataRow row in serialTable.Rows)
        {
            string key = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            string status = ValueConverter.ToText(row[StringTable.ains(1114638846)]);
            string serial = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
            decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]);
            string warehouse = string.Empty;
            string lineState;
            // The warehouse and line state come from the detail line that owns the serial, so
            // detail rows must still be present when this runs.
            FindDetailInfo(key, out warehouse, out lineState);
            // New serials go to urd. Imported serials are first deleted for this document in
            // import mode and then go to urd. Loaded serials are rewritten only when their line
            // has the changed-row marker; otherwise they produce no command.
            if (status.Equals(StringTable.ains(1114642196)))
            {
                stockCalculator.urd(serial, itemCode, key, documentNumber, documentType, warehouse, cost, ref writer);
            }
            else if (status.Equals(StringTable.ains(1115299487)))
            {
                if (importMode)
                {
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115007464));
                    writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)serial, StringTable.ains(1114745452));
                    writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)documentNumber, StringTable.ains(1114674021));
                    writer.EndCommand();
                }
                stockCalculator.urd(serial, itemCode, key, documentNumber, documentType, warehouse, cost, ref writer);
            }
            else if (status.Equals(StringTable.ains(1114641560)) && lineState.Equals(StringTable.ains(1114642200)))
            {
                // Two matching updates stamp the current time, warehouse, document and cost on the
                // serial record in both serial tables, matched by serial and line key, and in the
                // second table by document as well.
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114959092));
                writer.SetValue(StringTable.ains(1114785709), (object)System.DateTime.Now);
                writer.SetValue(StringTable.ains(1114749296), (object)warehouse);
                writer.SetValue(StringTable.ains(1114687429), (object)documentType);
                writer.SetValue(StringTable.ains(1114684745), (object)documentNumber);
                writer.SetValue(StringTable.ains(1114666594), (object)cost);
                writer.SetValue(StringTable.ains(1114958517), (object)documentType);
                writer.SetValue(StringTable.ains(1114958503), (object)key);
                writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)serial, StringTable.ains(1114745452));
                writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), (object)key, StringTable.ains(1114674021));
                writer.EndCommand();
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115007464));
                writer.SetValue(StringTable.ains(1114785709), (object)System.DateTime.Now);
                writer.SetValue(StringTable.ains(1114749296), (object)warehouse);
                writer.SetValue(StringTable.ains(1114687429), (object)documentType);
                writer.SetValue(StringTable.ains(1114684745), (object)documentNumber);
                writer.SetValue(StringTable.ains(1114644440), (object)key);
                writer.SetValue(StringTable.ains(1114666594), (object)cost);
                writer.SetValue(StringTable.ains(1114958517), (object)documentType);
                writer.SetValue(StringTable.ains(1114958503), (object)key);
                writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)serial, StringTable.ains(1114745452));
                writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)documentNumber, StringTable.ains(1114745452));
                writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), (object)key, StringTable.ains(1114674021));
                writer.EndCommand();
            }
        }
    }

    /// <summary>
    /// Serials load before details. editMode is set to View after LoadDetails, whose totals refresh
    /// would otherwise have raised it to Edit, and documentMode becomes Edit so DeleteDocument
    /// takes its database branch. The selection handler then refreshes the serial button and item
    /// picture.
    /// </summary>
    private void LoadDocument(string documentNumber)
    {
        currentDocument = documentNumber;
        LoadSerials(documentNumber);
        LoadDetails(documentNumber);
        editMode = ValueConverter.EditMode.View;
        ApplyEditMode();
        documentMode = ValueConverter.EditMode.Edit;
        OnSelectionChanged(null, null);
    }

    /// <summary>
    /// The SQL depends on the posting mode. A query result above zero returns before
    /// CreateDetailTable, so the grid keeps its previous rows.
    /// </summary>
    private void LoadDetails(string documentNumber)
    {
        string query = string.Empty;
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
        {
            query = StringTable.ains(1115505383);
        }
        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
        {
            query = StringTable.ains(1115505538);
        }
        queryRunner.SetSql(query);
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        System.Data.DataTable result = null;
        if (queryRunner.Query(detailTableName, ref result, true) > 0)
        {
            return;
        }
        CreateDetailTable();
        if (result != null)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                System.Data.DataRow source = result.Rows[i];
                System.Data.DataRow row = detailTable.NewRow();
                row[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114887505)]);
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                row[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
                // Line numbers are reassigned 1..n in query order, whatever was stored.
                row[StringTable.ains(1114698683)] = i + 1;
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                row[StringTable.ains(1114682231)] = ValueConverter.ToText(source[StringTable.ains(1115417612)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
                row[StringTable.ains(1114749296)] = ValueConverter.ToText(source[StringTable.ains(1114749296)]);
                // The old-value columns start equal to the current ones, so an unedited line
                // reverses and reposts the same values if it is later marked changed.
                row[StringTable.ains(1115505932)] = ValueConverter.ToText(source[StringTable.ains(1114749296)]);
                row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                row[StringTable.ains(1115505980)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                row[StringTable.ains(1115506122)] = ValueConverter.ToDecimal(source[StringTable.ains(1114959212)]);
                row[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1115505964)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                // The working conversion falls back in steps. For example, a stored 0 with a
                // lookup result of 12 gives 12, and a stored 0 with a lookup result of 0 gives 1.
                // The stored value itself is kept separately.
                decimal conversion = ValueConverter.ToDecimal(source[StringTable.ains(1115372093)]);
                if (conversion <= decimal.Zero)
                {
                    conversion = stockCalculator.GetQuantityInBaseUnits(ValueConverter.ToText(source[StringTable.ains(1114663675)]), ValueConverter.ToText(source[StringTable.ains(1114663655)]), decimal.One);
                    if (conversion <= decimal.Zero)
                    {
                        conversion = decimal.One;
                    }
                }
                row[StringTable.ains(1115372093)] = conversion;
                decimal quantity = ValueConverter.ToDecimal(source[StringTable.ains(1114639104)]);
                decimal openQuantity = ValueConverter.ToDecimal(source[StringTable.ains(1114976969)]);
                // Sets the flag that OnShowingEditor checks: when the two source quantities
                // differ, the warehouse column is locked for that row.
                if (quantity == openQuantity)
                {
                    row[StringTable.ains(1115506140)] = StringTable.ains(1114669486);
                }
                else
                {
                    row[StringTable.ains(1115506140)] = StringTable.ains(1114680445);
                }
                detailTable.Rows.Add(row);
            }
        }
        gridDetail.DataSource = detailTable;
        // Rebinds the grid to the new table and refreshes the totals, which also calls
        // MarkModified.
        RecalculateTotals();
    }

    /// <summary>
    /// Same failure rule as LoadDetails: a failed query leaves the previous serialTable in place.
    /// Loaded serials get the loaded marker, so SaveSerials rewrites them only when their line has
    /// changed.
    /// </summary>
    private void LoadSerials(string documentNumber)
    {
        queryRunner.SetSql(StringTable.ains(1115374186));
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        queryRunner.AddParameter(StringTable.ains(1115374277), (object)documentType);
        System.Data.DataTable result = null;
        if (queryRunner.Query(StringTable.ains(1114796805), ref result, true) > 0)
        {
            return;
        }
        CreateSerialTable();
        if (result != null)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                System.Data.DataRow row = serialTable.NewRow();
                row[StringTable.ains(1114679833)] = ValueConverter.ToText(result.Rows[i][StringTable.ains(1114679833)]);
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(result.Rows[i][StringTable.ains(1114663675)]);
                row[StringTable.ains(1115342924)] = ValueConverter.ToText(result.Rows[i][StringTable.ains(1115342924)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(result.Rows[i][StringTable.ains(1114663786)]);
                serialTable.Rows.Add(row);
            }
        }
    }

    /// <summary>
    /// In immediate mode, a nonzero posting-state check ends the call without a message. A document
    /// state of 2 shows a message only when confirm is true. With confirm, LockConfirmDialog2 must
    /// return 1 and the user must answer Yes.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        string documentNumber = GetDocumentNumber();
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate && stockCalculator.CheckStockPostingState(string.Empty, documentNumber, documentType, string.Empty) != 0)
        {
            return;
        }
        if (stockCalculator.GetDocumentState(documentNumber, documentType) == 2)
        {
            if (confirm)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115374499), documentNumber), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return;
        }
        ValueConverter.SetProgress(0);
        if (confirm)
        {
            LockConfirmDialog2 dialog = new LockConfirmDialog2();
            if (dialog.ShowAndGetResult() != 1)
            {
                return;
            }
            if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115504806)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
        }
        // A document that was never saved is only reset; no database command is queued.
        if (documentMode == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);
            editMode = ValueConverter.EditMode.Browse;
            documentMode = ValueConverter.EditMode.New;
            ApplyEditMode();
            ValueConverter.SetProgress(100);
            ResetForm();
            return;
        }
        // Saved documents are reversed and removed in one batch: posting queue, ure, line
        // reversals, then the detail and header deletes. Any other documentMode value, such as
        // Browse, does nothing here.
        if (documentMode == ValueConverter.EditMode.Edit || documentMode == ValueConverter.EditMode.View)
        {
            RecordWriter3 writer = new RecordWriter3();
            string error = string.Empty;
            ValueConverter.SetProgress(15);
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
            {
                stockCalculator.QueuePostingByKind(string.Empty, documentNumber, documentType, PriceCalculator3.PostingKind.Document, ref writer);
            }
            stockCalculator.ure(documentNumber, documentType, ref writer);
            ValueConverter.SetProgress(30);
            ReverseDetails(documentNumber, ref writer);
            ValueConverter.SetProgress(50);
            writer.Begin(RecordWriter3.BatchAction.Delete, detailTableName);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)documentNumber, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(80);
            writer.Begin(RecordWriter3.BatchAction.Delete, headerTable);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)documentNumber, string.Empty);
            writer.EndCommand();
            // On success the form returns to Browse with documentMode New and is reset; on failure
            // the form keeps its data and the error is shown.
            int status = writer.Execute(out error);
            if (status == 0)
            {
                if (!silentMode)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.SalesRequest, documentType, StringTable.ains(1115505828), string.Empty, documentNumber, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, reportTitle);
                }
                editMode = ValueConverter.EditMode.Browse;
                documentMode = ValueConverter.EditMode.New;
                ApplyEditMode();
                ValueConverter.SetProgress(100);
                ResetForm();
                return;
            }
            ErrorReporter.Show(string.Format(StringTable.ains(1115244322), documentNumber), error);
        }
    }

    /// <summary>
    /// Reads the saved lines and adds their reversals to the caller's batch. A failed or empty read
    /// adds nothing, and DeleteDocument still queues and executes its deletes.
    /// </summary>
    private void ReverseDetails(string documentNumber, ref RecordWriter3 writer)
    {
        queryRunner.SetSql(StringTable.ains(1115504946));
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        System.Data.DataTable result = null;
        if (queryRunner.Query(detailTableName, ref result, true) > 0)
        {
            return;
        }
        if (result == null)
        {
            return;
        }
        foreach (System.Data.DataRow row in result.Rows)
        {
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
            {
                // Immediate mode posts the negated stored quantity with its stored unit and
                // conversion.
                stockCalculator.PostStockQuantity(ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToText(row[StringTable.ains(1114749296)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), decimal.MinusOne * ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]), ValueConverter.ToText(row[StringTable.ains(1115389434)]), false, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
            {
                decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]);
                decimal zero = default(decimal);
                string key = ValueConverter.ToText(row[StringTable.ains(1114887505)]);
                string warehouse = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
                string unit = ValueConverter.ToText(row[StringTable.ains(1114663403)]);
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663214)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
                stockCalculator.urd(key, documentNumber, warehouse, itemCode, quantity, unit, cost, zero, ref writer);
            }
        }
    }

    /// <summary>
    /// The return value is not used; SaveDocument shows its own success or error message.
    /// </summary>
    private void OnSaveClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        string message = string.Empty;
        SaveDocument(true, out message);
        ValueConverter.SetActivity();
    }

    private void OnDeleteClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void OnCloseClick(object sender, System.EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Deleting lines only changes the grid and deletedTable; nothing reaches the database until
    /// the next save.
    /// </summary>
    private void OnDeleteRowClick(object sender, System.EventArgs e)
    {
        string documentNumber = GetDocumentNumber();
        if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114797865)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
        {
            return;
        }
        // Rows are removed from the highest handle down, so earlier handles do not shift.
        int[] selectedRows = gridViewDetail.GetSelectedRows();
        // Needed because GetSelectedRows with MultiSelect on may return the handles in any order.
        System.Array.Sort(selectedRows);
        System.Array.Reverse(selectedRows);
        foreach (int rowHandle in selectedRows)
        {
            DeleteDetailRow(documentNumber, rowHandle);
        }
    }

    /// <summary>
    /// Failures while reading cells are swallowed, leaving the defaults; an empty item code, as on
    /// the new-item row, ends the call. The quantity, unit, conversion and warehouse are read from
    /// the old-value columns, so the queued deletion carries the last saved values.
    /// </summary>
    private void DeleteDetailRow(string documentNumber, int rowHandle)
    {
        string itemCode = string.Empty;
        string key = string.Empty;
        string unit = string.Empty;
        string source = string.Empty;
        string warehouse = string.Empty;
        string status = string.Empty;
        decimal quantity = default(decimal);
        decimal price = default(decimal);
        decimal conversion = default(decimal);
        try
        {
            itemCode = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            key = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            quantity = System.Convert.ToDecimal(gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1115505980)));
            unit = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1115505964)).ToString();
            price = System.Convert.ToDecimal(gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
            conversion = System.Convert.ToDecimal(gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1115505240)));
            source = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114682231)).ToString();
            warehouse = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1115505932)).ToString();
            status = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (System.Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        // Rows with the new-row marker were never saved and skip the stock checks. A saved line is
        // blocked by a nonzero posting state in immediate mode, or by a result of 2 from
        // CheckSavedLineDeletable.
        if (!status.Equals(StringTable.ains(1114642196)))
        {
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate && stockCalculator.CheckStockPostingState(key, documentNumber, documentType, string.Empty) != 0)
            {
                return;
            }
            if (stockCalculator.CheckSavedLineDeletable(documentNumber, itemCode, key, documentType) == 2)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115374050), itemCode), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
        }
        // Stored in deletedTable under the current column names, which is what SaveDocument reads
        // in its deletion loop.
        System.Data.DataRow row = deletedTable.NewRow();
        row[StringTable.ains(1114679833)] = key;
        row[StringTable.ains(1114663675)] = itemCode;
        row[StringTable.ains(1114698715)] = quantity;
        row[StringTable.ains(1114663655)] = unit;
        row[StringTable.ains(1114663786)] = price;
        row[StringTable.ains(1114682231)] = source;
        row[StringTable.ains(1114749296)] = warehouse;
        row[StringTable.ains(1114959212)] = conversion;
        deletedTable.Rows.Add(row);
        gridViewDetail.DeleteRow(rowHandle);
        gridViewDetail.SelectRow(rowHandle);
        // The line's serials are dropped with it, and the remaining lines are renumbered.
        UiHelper.RemoveRowsMatchingCode(serialTable, key);
        ValueConverter.RenumberRows((System.Data.DataTable)gridDetail.DataSource);
    }

    /// <summary>
    /// Works on the first selected row only; read failures are swallowed, and an empty item code
    /// shows a message.
    /// </summary>
    private void OnSerialClick(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string itemType = string.Empty;
        string status = string.Empty;
        string key = string.Empty;
        decimal quantity = default(decimal);
        decimal conversion = default(decimal);
        decimal price = default(decimal);
        try
        {
            rowHandle = gridViewDetail.GetSelectedRows()[0];
            itemCode = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            key = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            itemType = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
            status = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            quantity = ValueConverter.ToDecimal(gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
            conversion = ValueConverter.ToDecimal(gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1115372093)));
        }
        catch (System.Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115377273)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        if (itemType.Equals(StringTable.ains(1114674954)))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115377172)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        // The editor receives the quantity in base units. For example, 3 units with conversion 12
        // pass 36, and the cost per base unit comes from GetPricePerBaseUnit with the line price
        // and 36.
        decimal baseQuantity = conversion * quantity;
        decimal unitCost = stockCalculator.GetPricePerBaseUnit(price, baseQuantity);
        // The editor is given serialTable itself, and the document counts as modified only when
        // HasChanges reports edits.
        LineEditorForm editor = new LineEditorForm(itemCode, key, null, baseQuantity, documentType, status, unitCost, serialTable);
        editor.ShowDialog();
        if (editor.HasChanges())
        {
            MarkModified();
        }
    }

    /// <summary>
    /// With no selection, indexing the empty array throws, the exception is swallowed and rowHandle
    /// stays -1. Item code editing is allowed only for negative handles such as the new-item row.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string itemType = string.Empty;
        try
        {
            rowHandle = gridViewDetail.GetSelectedRows()[0];
            itemCode = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            itemType = gridViewDetail.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
        }
        catch (System.Exception)
        {
        }
        if (rowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colItemCode.OptionsColumn.AllowEdit = false;
        }
        if (totalsDirty)
        {
            RecalculateTotals();
            totalsDirty = false;
        }
        if (itemCode.Equals(string.Empty))
        {
            btnSerial.Enabled = false;
            return;
        }
        // The serial button is enabled only for the serial-tracked item type; the item picture and
        // unit list load for any row with an item code.
        if (itemType.Equals(StringTable.ains(1114675194)))
        {
            btnSerial.Enabled = true;
        }
        else
        {
            btnSerial.Enabled = false;
        }
        colItemCode.OptionsColumn.AllowEdit = false;
        itemLookup.LoadPictureAndCaption(itemCode, picItem, lblItemCaption);
        appData.FillRepositoryByQuery(repoUnit, itemCode);
    }

    /// <summary>
    /// Handles edits to three columns: item code, quantity and price. Every path ends with a totals
    /// refresh and sets totalsDirty so the totals are computed again when the selection changes or
    /// the grid loses focus.
    /// </summary>
    private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        object value = e.Value;
        decimal quantity = default(decimal);
        decimal price = default(decimal);
        decimal discount = default(decimal);
        decimal amount = default(decimal);
        decimal conversion = default(decimal);
        string itemName = string.Empty;
        string unit = string.Empty;
        string itemCode = string.Empty;
        string itemType = string.Empty;
        string status = string.Empty;
        string source = string.Empty;
        int lineCount = 0;
        int lineNumber = -1;
        try
        {
            status = gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (System.Exception)
        {
        }
        // Item code branch: the values come from currentItem, which OnValidatingEditor filled for
        // this edit, and it is cleared at once so they are used only once. The price from
        // currentItem is replaced by a rounded lookup in the local currency.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            itemCode = currentItem.aumi();
            itemName = currentItem.eid();
            unit = currentItem.eie();
            itemType = currentItem.eih();
            price = currentItem.auml();
            source = currentItem.eil();
            currentItem.Clear();
            lineCount = ValueConverter.GetMaxLineNumber(detailTable);
            // Defaults to one when the quantity cell cannot be read; a failed line number read
            // leaves -1, which takes the new-line path.
            quantity = decimal.One;
            try
            {
                quantity = System.Convert.ToDecimal(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                lineNumber = System.Convert.ToInt32(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (System.Exception)
            {
            }
            price = stockCalculator.GetUnitPriceInCurrency(itemCode, unit, AppSettings.LocalCurrency, decimal.One);
            price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);
            conversion = stockCalculator.GetQuantityInBaseUnits(itemCode, unit, decimal.One);
            // A row without a line number is new: it gets the next number after the highest one, a
            // generated key, the office warehouse and the new-row marker if it has no status yet.
            // For example, if GetMaxLineNumber returns 4, the line becomes 5 and the key ends in
            // 5.
            if (lineNumber <= 0)
            {
                lastLineNumber++;
                lineCount++;
                string key = GetDocumentNumber() + StringTable.ains(1114678098) + AppSettings.OfficeCode + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + ValueConverter.RoundAmount(20) + StringTable.ains(1114678098) + lineCount.ToString();
                if (status.Equals(string.Empty))
                {
                    gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), key);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), lineCount);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), source);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114749296), AppSettings.OfficeCode);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemType);
                // Gives new rows the flag value that OnShowingEditor does not lock.
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1115506140), StringTable.ains(1114669486));
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), conversion);
                colItemCode.OptionsColumn.AllowEdit = false;
            }
            else
            {
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), source);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemType);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1115506140), StringTable.ains(1114669486));
            }
            appData.FillRepositoryByQuery(repoUnit, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                price = System.Convert.ToDecimal(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                quantity = System.Math.Abs(System.Convert.ToDecimal(value));
                discount = default(decimal);
                price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);
                amount = System.Math.Round(quantity * (price - discount / new decimal(100) * price), AppSettings.MoneyRoundingDecimals);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (System.Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                price = System.Math.Abs(System.Convert.ToDecimal(value));
                quantity = System.Math.Abs(System.Convert.ToDecimal(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                discount = default(decimal);
                price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);
                amount = System.Math.Round(quantity * (price - discount / new decimal(100) * price), AppSettings.MoneyRoundingDecimals);
                gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (System.Exception)
            {
            }
        }
        RecalculateTotals();
        totalsDirty = true;
    }

    /// <summary>
    /// Runs while a unit is being chosen. The column is taken from the focused column rather than
    /// the event, and rows without an item code are ignored. The price and conversion are reloaded
    /// for the new unit. SetRowCellValue raises CellValueChanged for the price column, where the
    /// amount is recomputed.
    /// </summary>
    private void OnCellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price = default(decimal);
        try
        {
            itemCode = System.Convert.ToString(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            fieldName = gridViewDetail.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            price = stockCalculator.GetUnitPriceInCurrency(itemCode, unit, AppSettings.LocalCurrency, decimal.One);
            gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            decimal conversion = stockCalculator.GetQuantityInBaseUnits(itemCode, unit, decimal.One);
            gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), conversion);
        }
    }

    /// <summary>
    /// An empty item code marks the row invalid and sends a key string. Serial-tracked quantities
    /// are floored and then made positive. For example, -2.3 floors to -3 and becomes 3. The serial
    /// editor opens here only for the new-item row.
    /// </summary>
    private void OnValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal quantity = default(decimal);
        decimal price = default(decimal);
        decimal conversion = default(decimal);
        string itemType = string.Empty;
        string status = string.Empty;
        string itemCode = string.Empty;
        string key = string.Empty;
        try
        {
            quantity = ValueConverter.ToDecimal(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            itemType = System.Convert.ToString(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            itemCode = System.Convert.ToString(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            key = System.Convert.ToString(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            status = System.Convert.ToString(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            conversion = System.Convert.ToDecimal(gridViewDetail.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (System.Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
            e.Valid = false;
        }
        if (itemType.Equals(StringTable.ains(1114675194)))
        {
            quantity = System.Math.Floor(quantity);
            if (isNewRow)
            {
                decimal baseQuantity = conversion * quantity;
                decimal unitCost = stockCalculator.GetPricePerBaseUnit(price, baseQuantity);
                LineEditorForm editor = new LineEditorForm(itemCode, key, null, baseQuantity, documentType, status, unitCost, serialTable);
                editor.ShowDialog();
            }
        }
        // Quantity and price are written back as absolute values even when the row was marked
        // invalid above.
        quantity = System.Math.Abs(quantity);
        price = System.Math.Abs(price);
        gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        gridViewDetail.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        SetDetailEnabled(true);
        if (e.RowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }
        // isNewRow is cleared only for a valid row, so a rejected new row keeps the serial editor
        // and item code lookup available.
        if (e.Valid) isNewRow = false;
    }

    /// <summary>
    /// Applies only to the item code column. Empty input passes unchecked, and input on a row that
    /// is not new is refused, so an item cannot be swapped on an existing line.
    /// </summary>
    private void OnValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        string input = string.Empty;
        decimal price = default(decimal);
        string code = string.Empty;
        string barcode = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string itemType = string.Empty;
        string source = string.Empty;
        string note = string.Empty;
        string extra = string.Empty;
        try
        {
            fieldName = gridViewDetail.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                input = e.Value.ToString();
            }
            catch (System.Exception)
            {
            }
            if (input.Equals(string.Empty))
            {
                return;
            }
            input = input.Trim();
            if (!isNewRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }
            // Results 0 and 1 count as found. The found item is stored in currentItem for
            // OnCellValueChanged, and the cell value is replaced by the item's code, whatever form
            // the input took.
            int found = itemLookup.LoadItemByFlag(input, picItem, lblItemCaption, true, ref code, ref barcode, ref name, ref unit, ref price, ref itemType, ref source, ref note, ref extra);
            if (found == 0 || found == 1)
            {
                currentItem.eia(code);
                currentItem.eic(barcode);
                currentItem.eid(name);
                currentItem.eie(unit);
                currentItem.eih(itemType);
                currentItem.eib(price);
                currentItem.eil(source);
                currentItem.eig(note);
                // A price of zero or less asks for confirmation; No rejects the value.
                if (price <= decimal.Zero && System.Windows.Forms.MessageBox.Show(StringTable.ains(1115377459) + code + StringTable.ains(1115377446), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                {
                    System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                    e.Valid = false;
                    return;
                }
                e.Value = code;
                return;
            }
            // When no item is found, the cell is cleared, an error text is set, and a key string
            // is sent twice.
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
        }
    }

    /// <summary>
    /// Called every 1000 ms by timerClock, which starts enabled.
    /// </summary>
    private void OnTimerTick(object sender, System.EventArgs e)
    {
        txtTime.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Serial counts are checked first, and the user may choose to continue. In Edit or New, Yes
    /// saves and keeps the form open, Cancel keeps it open, and No closes; in New mode, No also
    /// runs DeleteDocument without confirmation.
    /// </summary>
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (ValidateSerials(true) == 1)
        {
            e.Cancel = true;
            return;
        }
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
        {
            System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(StringTable.ains(1115547861), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes)
            {
                string message = string.Empty;
                SaveDocument(true, out message);
                e.Cancel = true;
                return;
            }
            if (answer == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (answer == System.Windows.Forms.DialogResult.No && editMode == ValueConverter.EditMode.New)
            {
                DeleteDocument(false);
            }
        }
        appData.SaveRecordLog(StringTable.ains(1114741624), StringTable.ains(1114669486), string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void OnPrintClick(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// With KeyPreview on, the form gets these keys first. Enter sends a key string. F11 and F12
    /// run save and delete only when their buttons are enabled, Ctrl+P prints, Ctrl+End closes, and
    /// Page Down moves focus between the grid and the delete-line button.
    /// </summary>
    private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114684991));
        }
        switch (e.KeyCode)
        {
            case System.Windows.Forms.Keys.F11:
                e.Handled = true;
                if (btnSave.Enabled)
                {
                    OnSaveClick(null, null);
                }
                break;
            case System.Windows.Forms.Keys.F12:
                e.Handled = true;
                if (btnDelete.Enabled)
                {
                    OnDeleteClick(null, null);
                }
                break;
            case System.Windows.Forms.Keys.P:
                if (e.Control && btnPrint.Enabled)
                {
                    OnPrintClick(null, null);
                }
                break;
            case System.Windows.Forms.Keys.End:
                if (e.Control)
                {
                    OnCloseClick(null, null);
                }
                break;
            case System.Windows.Forms.Keys.Next:
                if (!gridDetail.Focused)
                {
                    gridDetail.Focus();
                }
                else
                {
                    btnDeleteRow.Focus();
                }
                break;
        }
    }

    /// <summary>
    /// While the grid has focus, KeyPreview is off, so this handler turns Delete into a line delete
    /// and passes every other key to the form's handler.
    /// </summary>
    private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            OnDeleteRowClick(null, null);
            return;
        }
        OnFormKeyDown(sender, e);
    }

    /// <summary>
    /// Turning KeyPreview off stops the form's key handler, including the Enter key string, from
    /// acting before the grid's own key handling.
    /// </summary>
    private void OnGridEnter(object sender, System.EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    /// <summary>
    /// Restores KeyPreview and applies any pending totals refresh.
    /// </summary>
    private void OnGridLeave(object sender, System.EventArgs e)
    {
        base.KeyPreview = true;
        if (totalsDirty)
        {
            RecalculateTotals();
            totalsDirty = false;
        }
    }

    private void OnDeleteRowEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnSerialEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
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
    /// Suppresses the grid's built-in handling of rows that fail OnValidateRow; the handlers above
    /// show their own messages.
    /// </summary>
    private void OnInvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// The new-item row has a negative handle. isNewRow is set only on the first InitNewRow for
    /// that row; any row with a non-negative handle clears it.
    /// </summary>
    private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = gridViewDetail.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!isNewRow)
            {
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    SetDetailEnabled(false);
                }
                isNewRow = true;
            }
        }
        else
        {
            isNewRow = false;
        }
    }

    private void OnGridViewKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
    }

    /// <summary>
    /// Refreshes the totals after each committed row edit, which also calls MarkModified.
    /// </summary>
    private void OnRowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotals();
    }

    /// <summary>
    /// Blocks the grid's own menu so right-click shows gridMenu through OnGridMouseUp.
    /// </summary>
    private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Runs for each cell the grid assigns an editor to and writes corrected values back. A
    /// quantity of zero or less becomes its absolute value, and zero becomes 1; for example, -4
    /// becomes 4. A negative price or value in the other listed column is made positive.
    /// </summary>
    private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object value = e.CellValue;
        if (value == null)
        {
            return;
        }
        if (value == System.DBNull.Value)
        {
            return;
        }
        if (fieldName.Equals(StringTable.ains(1114698715)))
        {
            decimal quantity = System.Convert.ToDecimal(value);
            if (quantity <= decimal.Zero)
            {
                quantity = System.Math.Abs(quantity);
                if (quantity == decimal.Zero)
                {
                    quantity = decimal.One;
                }
                gridViewDetail.SetRowCellValue(rowHandle, fieldName, quantity);
            }
        }
        else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)))
        {
            decimal number = System.Convert.ToDecimal(value);
            if (number < decimal.Zero)
            {
                number = System.Math.Abs(number);
                gridViewDetail.SetRowCellValue(rowHandle, fieldName, number);
            }
        }
    }

    /// <summary>
    /// Only the new-item row allows editing of the item code column; moving focus to any existing
    /// row locks it.
    /// </summary>
    private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
            return;
        }
        colItemCode.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// After the import dialog closes, the form reloads the document regardless of the dialog
    /// result.
    /// </summary>
    private void OnImportClick(object sender, System.EventArgs e)
    {
        new ImportForm(StringTable.ains(1114639127)) { auditUser = reportTitle }.ShowDialog();
        LoadDocument(GetDocumentNumber());
    }

    /// <summary>
    /// Convert.ToString returns an empty string for a null cell, so rows without a flag compare as
    /// unlocked.
    /// </summary>
    private string GetEditableFlag(DevExpress.XtraGrid.Views.Grid.GridView view, int rowHandle)
    {
        DevExpress.XtraGrid.Columns.GridColumn column = view.Columns[StringTable.ains(1115506140)];
        return System.Convert.ToString(view.GetRowCellValue(rowHandle, column));
    }

    /// <summary>
    /// Only the warehouse column can be locked.
    /// </summary>
    private bool IsLockedColumn(string fieldName)
    {
        bool locked = false;
        if (fieldName == StringTable.ains(1114749296))
        {
            locked = true;
        }
        return locked;
    }

    /// <summary>
    /// Cancels the warehouse editor for rows whose flag LoadDetails set because the two source
    /// quantities differ. New rows and imported rows get a different flag or none, so they stay
    /// editable.
    /// </summary>
    private void OnShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        if (IsLockedColumn(view.FocusedColumn.FieldName) && GetEditableFlag(view, view.FocusedRowHandle) == StringTable.ains(1114680445))
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Fills detailTable and serialTable from the import queries without binding the grid or
    /// refreshing totals. Lines get the imported marker and serials the imported serial marker,
    /// which select the import branches in SaveDocument and SaveSerials. A failed detail query also
    /// skips the serials, and a failed serial query leaves the old serialTable.
    /// </summary>
    private void LoadImportedDetails()
    {
        queryRunner.SetSql(StringTable.ains(1115508349));
        System.Data.DataTable result = null;
        if (queryRunner.Query(detailTableName, ref result, true) > 0)
        {
            return;
        }
        CreateDetailTable();
        if (result != null)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                System.Data.DataRow source = result.Rows[i];
                System.Data.DataRow row = detailTable.NewRow();
                row[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114887505)]);
                row[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                row[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
                row[StringTable.ains(1114698683)] = i + 1;
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                row[StringTable.ains(1114682231)] = ValueConverter.ToText(source[StringTable.ains(1115417612)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
                row[StringTable.ains(1114749296)] = ValueConverter.ToText(source[StringTable.ains(1114749296)]);
                row[StringTable.ains(1115505932)] = ValueConverter.ToText(source[StringTable.ains(1114749296)]);
                row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                row[StringTable.ains(1115505980)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                row[StringTable.ains(1115506122)] = ValueConverter.ToDecimal(source[StringTable.ains(1114959212)]);
                row[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1115505964)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                decimal conversion = ValueConverter.ToDecimal(source[StringTable.ains(1115372093)]);
                if (conversion <= decimal.Zero)
                {
                    conversion = stockCalculator.GetQuantityInBaseUnits(ValueConverter.ToText(source[StringTable.ains(1114663675)]), ValueConverter.ToText(source[StringTable.ains(1114663655)]), decimal.One);
                    if (conversion <= decimal.Zero)
                    {
                        conversion = decimal.One;
                    }
                }
                row[StringTable.ains(1115372093)] = conversion;
                detailTable.Rows.Add(row);
            }
        }
        result = null;
        queryRunner.SetSql(StringTable.ains(1115508573));
        queryRunner.AddParameter(StringTable.ains(1114880457), (object)StringTable.ains(1114639127));
        if (queryRunner.Query(StringTable.ains(1114796805), ref result, true) > 0)
        {
            return;
        }
        CreateSerialTable();
        if (result != null)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                System.Data.DataRow row = serialTable.NewRow();
                row[StringTable.ains(1114679833)] = ValueConverter.ToText(result.Rows[i][StringTable.ains(1114679833)]);
                row[StringTable.ains(1114638846)] = StringTable.ains(1115299487);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(result.Rows[i][StringTable.ains(1114663675)]);
                row[StringTable.ains(1115342924)] = ValueConverter.ToText(result.Rows[i][StringTable.ains(1115342924)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(result.Rows[i][StringTable.ains(1114663786)]);
                serialTable.Rows.Add(row);
            }
        }
    }

    /// <summary>
    /// Prepares the import path: access checking is switched off, the imported rows are loaded, and
    /// importMode is set. A call to PostSilently afterwards saves them.
    /// </summary>
    public void OpenDocument(string documentNumber)
    {
        checkAccess = false;
        LoadImportedDetails();
        silentMode = false;
        importMode = true;
    }

    /// <summary>
    /// Sets silentMode, which stays set afterwards, and saves without the success message box; the
    /// out message carries the success or error text.
    /// </summary>
    public int PostSilently(out string message)
    {
        message = string.Empty;
        silentMode = true;
        return SaveDocument(false, out message);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires every event handler used above. The detail grid
    /// allows multiple selection, which OnDeleteRowClick relies on, and shows its new-item row at
    /// the bottom, which gives the negative handles the handlers test for. KeyPreview starts on,
    /// and the clock timer starts enabled with a 1000 ms interval.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedgerForm));
        btnSerial = new DevExpress.XtraEditors.SimpleButton();
        txtWarehouse = new DevExpress.XtraEditors.TextEdit();
        picItem = new DevExpress.XtraEditors.PictureEdit();
        btnDeleteRow = new DevExpress.XtraEditors.SimpleButton();
        lblTotal = new DevExpress.XtraEditors.LabelControl();
        txtTotal = new DevExpress.XtraEditors.TextEdit();
        txtUser = new DevExpress.XtraEditors.TextEdit();
        txtTime = new DevExpress.XtraEditors.TextEdit();
        gridDetail = new DevExpress.XtraGrid.GridControl();
        gridViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
        colKey = new DevExpress.XtraGrid.Columns.GridColumn();
        colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        colItemType = new DevExpress.XtraGrid.Columns.GridColumn();
        colSource = new DevExpress.XtraGrid.Columns.GridColumn();
        colNo = new DevExpress.XtraGrid.Columns.GridColumn();
        colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
        repoItemCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colOldWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
        colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
        repoWarehouse = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
        colOldQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        repoQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colOldUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        repoUnit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        repoPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        colEditable = new DevExpress.XtraGrid.Columns.GridColumn();
        colConversion = new DevExpress.XtraGrid.Columns.GridColumn();
        panelButtons = new DevExpress.XtraEditors.PanelControl();
        btnImport = new DevExpress.XtraEditors.SimpleButton();
        btnPrint = new DevExpress.XtraEditors.SimpleButton();
        btnDelete = new DevExpress.XtraEditors.SimpleButton();
        panelClose = new System.Windows.Forms.Panel();
        btnClose = new DevExpress.XtraEditors.SimpleButton();
        btnSave = new DevExpress.XtraEditors.SimpleButton();
        gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
        timerClock = new System.Windows.Forms.Timer(components);
        panelBottom = new System.Windows.Forms.Panel();
        panelTotals = new System.Windows.Forms.Panel();
        txtTotalQuantity = new DevExpress.XtraEditors.TextEdit();
        panelTop = new System.Windows.Forms.Panel();
        panelClock = new System.Windows.Forms.Panel();
        lblUser = new DevExpress.XtraEditors.LabelControl();
        lblTime = new DevExpress.XtraEditors.LabelControl();
        lblPeriod = new DevExpress.XtraEditors.LabelControl();
        panelPicture = new System.Windows.Forms.Panel();
        lblItemCaption = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)txtWarehouse.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picItem.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtTotal.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtUser.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtTime.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridDetail).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewDetail).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoItemCode).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoWarehouse).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoQuantity).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoUnit).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoPrice).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelButtons).BeginInit();
        panelButtons.SuspendLayout();
        panelClose.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
        panelBottom.SuspendLayout();
        panelTotals.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txtTotalQuantity.Properties).BeginInit();
        panelTop.SuspendLayout();
        panelClock.SuspendLayout();
        panelPicture.SuspendLayout();
        base.SuspendLayout();
        btnSerial.Location = new System.Drawing.Point(90, 6);
        btnSerial.Name = StringTable.ains(1115376830);
        btnSerial.Size = new System.Drawing.Size(81, 23);
        btnSerial.TabIndex = 1;
        btnSerial.TabStop = false;
        btnSerial.Text = StringTable.ains(1114986427);
        btnSerial.Click += new System.EventHandler(OnSerialClick);
        btnSerial.Enter += new System.EventHandler(OnSerialEnter);
        txtWarehouse.Enabled = false;
        txtWarehouse.Location = new System.Drawing.Point(597, 9);
        txtWarehouse.Name = StringTable.ains(1114700962);
        txtWarehouse.Size = new System.Drawing.Size(35, 20);
        txtWarehouse.TabIndex = 1;
        txtWarehouse.Visible = false;
        picItem.Location = new System.Drawing.Point(6, 6);
        picItem.Name = StringTable.ains(1114781018);
        picItem.Properties.NullText = StringTable.ains(1114781000);
        picItem.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        picItem.Properties.ReadOnly = true;
        picItem.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        picItem.Size = new System.Drawing.Size(115, 104);
        picItem.TabIndex = 0;
        btnDeleteRow.Location = new System.Drawing.Point(5, 6);
        btnDeleteRow.Name = StringTable.ains(1114641730);
        btnDeleteRow.Size = new System.Drawing.Size(81, 23);
        btnDeleteRow.TabIndex = 0;
        btnDeleteRow.TabStop = false;
        btnDeleteRow.Text = StringTable.ains(1114641783);
        btnDeleteRow.Click += new System.EventHandler(OnDeleteRowClick);
        btnDeleteRow.Enter += new System.EventHandler(OnDeleteRowEnter);
        lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblTotal.Location = new System.Drawing.Point(215, 9);
        lblTotal.Name = StringTable.ains(1114676483);
        lblTotal.Size = new System.Drawing.Size(62, 13);
        lblTotal.TabIndex = 29;
        lblTotal.Text = StringTable.ains(1114761108);
        txtTotal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        txtTotal.Enabled = false;
        txtTotal.Location = new System.Drawing.Point(361, 6);
        txtTotal.Name = StringTable.ains(1114645490);
        txtTotal.Properties.Appearance.Options.UseTextOptions = true;
        txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        txtTotal.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        txtTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtTotal.Properties.Mask.EditMask = StringTable.ains(1114674954);
        txtTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        txtTotal.Size = new System.Drawing.Size(125, 20);
        txtTotal.TabIndex = 0;
        txtUser.Enabled = false;
        txtUser.Location = new System.Drawing.Point(62, 32);
        txtUser.Name = StringTable.ains(1114701174);
        txtUser.Size = new System.Drawing.Size(63, 20);
        txtUser.TabIndex = 1;
        txtTime.Enabled = false;
        txtTime.Location = new System.Drawing.Point(62, 9);
        txtTime.Name = StringTable.ains(1114701154);
        txtTime.Size = new System.Drawing.Size(63, 20);
        txtTime.TabIndex = 0;
        gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
        gridDetail.Location = new System.Drawing.Point(0, 58);
        gridDetail.MainView = gridViewDetail;
        gridDetail.Name = StringTable.ains(1114686157);
        gridDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repoQuantity, repoPrice, repoUnit, repoItemCode, repoWarehouse });
        gridDetail.Size = new System.Drawing.Size(649, 284);
        gridDetail.TabIndex = 1;
        gridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewDetail });
        gridDetail.Enter += new System.EventHandler(OnGridEnter);
        gridDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(OnGridKeyDown);
        gridDetail.Leave += new System.EventHandler(OnGridLeave);
        gridViewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colKey, colStatus, colItemType, colSource, colNo, colItemCode, colOldWarehouse, colWarehouse, colItemName, colOldQuantity, colQuantity, colOldUnit, colUnit, colPrice, colAmount, colEditable, colConversion });
        gridViewDetail.GridControl = gridDetail;
        gridViewDetail.Name = StringTable.ains(1114686202);
        gridViewDetail.OptionsNavigation.AutoMoveRowFocus = false;
        gridViewDetail.OptionsNavigation.UseTabKey = false;
        gridViewDetail.OptionsSelection.MultiSelect = true;
        gridViewDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        gridViewDetail.OptionsView.ShowGroupPanel = false;
        gridViewDetail.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(OnCustomRowCellEdit);
        gridViewDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(OnPopupMenuShowing);
        gridViewDetail.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnSelectionChanged);
        gridViewDetail.ShowingEditor += new System.ComponentModel.CancelEventHandler(OnShowingEditor);
        gridViewDetail.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(OnInitNewRow);
        gridViewDetail.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(OnFocusedRowChanged);
        gridViewDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanged);
        gridViewDetail.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanging);
        gridViewDetail.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(OnInvalidRowException);
        gridViewDetail.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(OnValidateRow);
        gridViewDetail.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(OnRowUpdated);
        gridViewDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(OnGridViewKeyDown);
        gridViewDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(OnGridMouseUp);
        gridViewDetail.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(OnValidatingEditor);
        colKey.Caption = StringTable.ains(1114641807);
        colKey.FieldName = StringTable.ains(1114679833);
        colKey.Name = StringTable.ains(1114641855);
        colKey.Width = 32;
        colStatus.Caption = StringTable.ains(1114641825);
        colStatus.FieldName = StringTable.ains(1114638846);
        colStatus.Name = StringTable.ains(1114640976);
        colStatus.Width = 30;
        colItemType.Caption = StringTable.ains(1114769599);
        colItemType.FieldName = StringTable.ains(1114769599);
        colItemType.Name = StringTable.ains(1115377011);
        colSource.Caption = StringTable.ains(1114682231);
        colSource.FieldName = StringTable.ains(1114682231);
        colSource.Name = StringTable.ains(1115376995);
        colNo.Caption = StringTable.ains(1114640960);
        colNo.FieldName = StringTable.ains(1114698683);
        colNo.Name = StringTable.ains(1114641017);
        colNo.OptionsColumn.AllowEdit = false;
        colNo.OptionsColumn.AllowFocus = false;
        colNo.OptionsFilter.AllowAutoFilter = false;
        colNo.OptionsFilter.AllowFilter = false;
        colNo.Visible = true;
        colNo.VisibleIndex = 0;
        colNo.Width = 31;
        colItemCode.AppearanceHeader.Options.UseTextOptions = true;
        colItemCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colItemCode.Caption = StringTable.ains(1114737465);
        colItemCode.ColumnEdit = repoItemCode;
        colItemCode.FieldName = StringTable.ains(1114663675);
        colItemCode.Name = StringTable.ains(1114737449);
        colItemCode.Visible = true;
        colItemCode.VisibleIndex = 1;
        colItemCode.Width = 69;
        repoItemCode.AutoHeight = false;
        repoItemCode.Name = StringTable.ains(1114757604);
        colOldWarehouse.Caption = StringTable.ains(1115508583);
        colOldWarehouse.FieldName = StringTable.ains(1115505932);
        colOldWarehouse.Name = StringTable.ains(1115508488);
        colWarehouse.AppearanceHeader.Options.UseTextOptions = true;
        colWarehouse.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colWarehouse.Caption = StringTable.ains(1114834493);
        colWarehouse.ColumnEdit = repoWarehouse;
        colWarehouse.FieldName = StringTable.ains(1114749296);
        colWarehouse.Name = StringTable.ains(1115547925);
        colWarehouse.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colWarehouse.OptionsFilter.AllowAutoFilter = false;
        colWarehouse.OptionsFilter.AllowFilter = false;
        colWarehouse.Visible = true;
        colWarehouse.VisibleIndex = 3;
        colWarehouse.Width = 64;
        repoWarehouse.AutoHeight = false;
        repoWarehouse.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        repoWarehouse.Name = StringTable.ains(1115548078);
        repoWarehouse.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        colItemName.AppearanceHeader.Options.UseTextOptions = true;
        colItemName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colItemName.Caption = StringTable.ains(1114686122);
        colItemName.FieldName = StringTable.ains(1114645252);
        colItemName.Name = StringTable.ains(1114643526);
        colItemName.OptionsColumn.AllowEdit = false;
        colItemName.OptionsColumn.AllowFocus = false;
        colItemName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colItemName.Visible = true;
        colItemName.VisibleIndex = 2;
        colItemName.Width = 185;
        colOldQuantity.Caption = StringTable.ains(1115508539);
        colOldQuantity.FieldName = StringTable.ains(1115505980);
        colOldQuantity.Name = StringTable.ains(1115508524);
        colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colQuantity.Caption = StringTable.ains(1114698715);
        colQuantity.ColumnEdit = repoQuantity;
        colQuantity.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantity.FieldName = StringTable.ains(1114698715);
        colQuantity.Name = StringTable.ains(1114737652);
        colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colQuantity.OptionsFilter.AllowAutoFilter = false;
        colQuantity.OptionsFilter.AllowFilter = false;
        colQuantity.Visible = true;
        colQuantity.VisibleIndex = 4;
        colQuantity.Width = 46;
        repoQuantity.AutoHeight = false;
        repoQuantity.Mask.EditMask = StringTable.ains(1114674954);
        repoQuantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        repoQuantity.Name = StringTable.ains(1114757526);
        colOldUnit.Caption = StringTable.ains(1115508703);
        colOldUnit.FieldName = StringTable.ains(1115505964);
        colOldUnit.Name = StringTable.ains(1115508672);
        colOldUnit.Width = 73;
        colUnit.AppearanceCell.Options.UseTextOptions = true;
        colUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colUnit.Caption = StringTable.ains(1114663655);
        colUnit.ColumnEdit = repoUnit;
        colUnit.FieldName = StringTable.ains(1114663655);
        colUnit.Name = StringTable.ains(1114737553);
        colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colUnit.OptionsFilter.AllowAutoFilter = false;
        colUnit.OptionsFilter.AllowFilter = false;
        colUnit.Visible = true;
        colUnit.VisibleIndex = 5;
        colUnit.Width = 54;
        repoUnit.AutoHeight = false;
        repoUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        repoUnit.Name = StringTable.ains(1114757561);
        colPrice.AppearanceHeader.Options.UseTextOptions = true;
        colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colPrice.Caption = StringTable.ains(1114663786);
        colPrice.ColumnEdit = repoPrice;
        colPrice.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrice.FieldName = StringTable.ains(1114663786);
        colPrice.Name = StringTable.ains(1114737540);
        colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colPrice.OptionsFilter.AllowAutoFilter = false;
        colPrice.OptionsFilter.AllowFilter = false;
        colPrice.Visible = true;
        colPrice.VisibleIndex = 6;
        colPrice.Width = 63;
        repoPrice.AutoHeight = false;
        repoPrice.Mask.EditMask = StringTable.ains(1114674954);
        repoPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        repoPrice.Name = StringTable.ains(1114757545);
        colAmount.AppearanceHeader.Options.UseTextOptions = true;
        colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colAmount.Caption = StringTable.ains(1114637804);
        colAmount.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colAmount.FieldName = StringTable.ains(1114637804);
        colAmount.Name = StringTable.ains(1114760734);
        colAmount.OptionsColumn.AllowEdit = false;
        colAmount.OptionsColumn.AllowFocus = false;
        colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colAmount.OptionsColumn.ReadOnly = true;
        colAmount.OptionsFilter.AllowAutoFilter = false;
        colAmount.OptionsFilter.AllowFilter = false;
        colAmount.Visible = true;
        colAmount.VisibleIndex = 7;
        colAmount.Width = 107;
        colEditable.Caption = StringTable.ains(1115386997);
        colEditable.FieldName = StringTable.ains(1115506140);
        colEditable.Name = StringTable.ains(1115386976);
        colConversion.Caption = StringTable.ains(1115377033);
        colConversion.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colConversion.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colConversion.FieldName = StringTable.ains(1115372093);
        colConversion.Name = StringTable.ains(1114897584);
        colConversion.OptionsColumn.AllowEdit = false;
        colConversion.OptionsColumn.ReadOnly = true;
        panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        panelButtons.Controls.Add(btnImport);
        panelButtons.Controls.Add(btnPrint);
        panelButtons.Controls.Add(btnDelete);
        panelButtons.Controls.Add(panelClose);
        panelButtons.Controls.Add(btnSave);
        panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        panelButtons.Location = new System.Drawing.Point(0, 41);
        panelButtons.Name = StringTable.ains(1114701104);
        panelButtons.Size = new System.Drawing.Size(775, 36);
        panelButtons.TabIndex = 7;
        btnImport.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114795027));
        btnImport.Location = new System.Drawing.Point(277, 6);
        btnImport.Name = StringTable.ains(1114795065);
        btnImport.Size = new System.Drawing.Size(102, 24);
        btnImport.TabIndex = 9;
        btnImport.Text = StringTable.ains(1114795049);
        btnImport.Click += new System.EventHandler(OnImportClick);
        btnPrint.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114686724));
        btnPrint.Location = new System.Drawing.Point(548, 6);
        btnPrint.Name = StringTable.ains(1114686761);
        btnPrint.Size = new System.Drawing.Size(84, 24);
        btnPrint.TabIndex = 3;
        btnPrint.Text = StringTable.ains(1114686936);
        btnPrint.Visible = false;
        btnPrint.Click += new System.EventHandler(OnPrintClick);
        btnPrint.Enter += new System.EventHandler(OnPrintEnter);
        btnDelete.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114677104));
        btnDelete.Location = new System.Drawing.Point(99, 6);
        btnDelete.Name = StringTable.ains(1114677093);
        btnDelete.Size = new System.Drawing.Size(120, 24);
        btnDelete.TabIndex = 2;
        btnDelete.Text = StringTable.ains(1115505828);
        btnDelete.Click += new System.EventHandler(OnDeleteClick);
        btnDelete.Enter += new System.EventHandler(OnDeleteEnter);
        panelClose.Controls.Add(btnClose);
        panelClose.Dock = System.Windows.Forms.DockStyle.Right;
        panelClose.Location = new System.Drawing.Point(673, 0);
        panelClose.Name = StringTable.ains(1114701308);
        panelClose.Size = new System.Drawing.Size(102, 36);
        panelClose.TabIndex = 5;
        btnClose.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114686932));
        btnClose.Location = new System.Drawing.Point(12, 6);
        btnClose.Name = StringTable.ains(1114686969);
        btnClose.Size = new System.Drawing.Size(84, 24);
        btnClose.TabIndex = 0;
        btnClose.Text = StringTable.ains(1114686952);
        btnClose.Click += new System.EventHandler(OnCloseClick);
        btnClose.Enter += new System.EventHandler(OnCloseEnter);
        btnSave.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114684967));
        btnSave.Location = new System.Drawing.Point(9, 6);
        btnSave.Name = StringTable.ains(1114676547);
        btnSave.Size = new System.Drawing.Size(84, 24);
        btnSave.TabIndex = 1;
        btnSave.Text = StringTable.ains(1114676595);
        btnSave.Click += new System.EventHandler(OnSaveClick);
        btnSave.Enter += new System.EventHandler(OnSaveEnter);
        gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView2.Name = StringTable.ains(1114701301);
        gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView2.OptionsView.ShowGroupPanel = false;
        gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView3.Name = StringTable.ains(1114701215);
        gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView3.OptionsView.ShowGroupPanel = false;
        timerClock.Enabled = true;
        timerClock.Interval = 1000;
        timerClock.Tick += new System.EventHandler(OnTimerTick);
        panelBottom.Controls.Add(panelTotals);
        panelBottom.Controls.Add(panelButtons);
        panelBottom.Controls.Add(btnSerial);
        panelBottom.Controls.Add(btnDeleteRow);
        panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        panelBottom.Location = new System.Drawing.Point(0, 342);
        panelBottom.Name = StringTable.ains(1114701199);
        panelBottom.Size = new System.Drawing.Size(775, 77);
        panelBottom.TabIndex = 2;
        panelTotals.Controls.Add(txtTotalQuantity);
        panelTotals.Controls.Add(txtTotal);
        panelTotals.Controls.Add(lblTotal);
        panelTotals.Dock = System.Windows.Forms.DockStyle.Right;
        panelTotals.Location = new System.Drawing.Point(277, 0);
        panelTotals.Name = StringTable.ains(1114641690);
        panelTotals.Size = new System.Drawing.Size(498, 41);
        panelTotals.TabIndex = 6;
        txtTotalQuantity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        txtTotalQuantity.Enabled = false;
        txtTotalQuantity.Location = new System.Drawing.Point(283, 6);
        txtTotalQuantity.Name = StringTable.ains(1115376267);
        txtTotalQuantity.Properties.Appearance.Options.UseTextOptions = true;
        txtTotalQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        txtTotalQuantity.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        txtTotalQuantity.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtTotalQuantity.Properties.Mask.EditMask = StringTable.ains(1114674954);
        txtTotalQuantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        txtTotalQuantity.Size = new System.Drawing.Size(72, 20);
        txtTotalQuantity.TabIndex = 85;
        panelTop.Controls.Add(txtWarehouse);
        panelTop.Controls.Add(panelClock);
        panelTop.Controls.Add(lblPeriod);
        panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        panelTop.Location = new System.Drawing.Point(0, 0);
        panelTop.Name = StringTable.ains(1114686948);
        panelTop.Size = new System.Drawing.Size(775, 58);
        panelTop.TabIndex = 0;
        panelClock.Controls.Add(lblUser);
        panelClock.Controls.Add(lblTime);
        panelClock.Controls.Add(txtTime);
        panelClock.Controls.Add(txtUser);
        panelClock.Dock = System.Windows.Forms.DockStyle.Right;
        panelClock.Location = new System.Drawing.Point(640, 0);
        panelClock.Name = StringTable.ains(1114686880);
        panelClock.Size = new System.Drawing.Size(135, 58);
        panelClock.TabIndex = 2;
        lblUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblUser.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblUser.Location = new System.Drawing.Point(5, 35);
        lblUser.Name = StringTable.ains(1114699844);
        lblUser.Size = new System.Drawing.Size(51, 13);
        lblUser.TabIndex = 61;
        lblUser.Text = StringTable.ains(1114699881);
        lblTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblTime.Location = new System.Drawing.Point(5, 12);
        lblTime.Name = StringTable.ains(1114699878);
        lblTime.Size = new System.Drawing.Size(51, 13);
        lblTime.TabIndex = 60;
        lblTime.Text = StringTable.ains(1114700721);
        lblPeriod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblPeriod.Location = new System.Drawing.Point(12, 16);
        lblPeriod.Name = StringTable.ains(1114691661);
        lblPeriod.Size = new System.Drawing.Size(486, 13);
        lblPeriod.TabIndex = 68;
        lblPeriod.Text = StringTable.ains(1114678098);
        panelPicture.Controls.Add(lblItemCaption);
        panelPicture.Controls.Add(picItem);
        panelPicture.Dock = System.Windows.Forms.DockStyle.Right;
        panelPicture.Location = new System.Drawing.Point(649, 58);
        panelPicture.Name = StringTable.ains(1114780122);
        panelPicture.Size = new System.Drawing.Size(126, 284);
        panelPicture.TabIndex = 9;
        lblItemCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblItemCaption.Location = new System.Drawing.Point(10, 116);
        lblItemCaption.Name = StringTable.ains(1115360706);
        lblItemCaption.Size = new System.Drawing.Size(4, 13);
        lblItemCaption.TabIndex = 37;
        lblItemCaption.Text = StringTable.ains(1114678098);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(775, 419);
        base.Controls.Add(gridDetail);
        base.Controls.Add(panelPicture);
        base.Controls.Add(panelTop);
        base.Controls.Add(panelBottom);
        base.KeyPreview = true;
        base.Name = StringTable.ains(1115508726);
        this.Text = StringTable.ains(1114683892);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
        this.Load += new System.EventHandler(OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
        ((System.ComponentModel.ISupportInitialize)txtWarehouse.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)picItem.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtTotal.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtUser.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtTime.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridDetail).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewDetail).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoItemCode).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoWarehouse).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoQuantity).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoUnit).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoPrice).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelButtons).EndInit();
        panelButtons.ResumeLayout(false);
        panelClose.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
        panelBottom.ResumeLayout(false);
        panelTotals.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)txtTotalQuantity.Properties).EndInit();
        panelTop.ResumeLayout(false);
        panelClock.ResumeLayout(false);
        panelPicture.ResumeLayout(false);
        panelPicture.PerformLayout();
        base.ResumeLayout(false);
    }
}
