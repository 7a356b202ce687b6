/*
 * Runs a grid form in which a user adds item rows for one warehouse, reads each item's system and
 * counted balances, edits the counted quantity, and commits the rows whose counts differ as
 * inserts in a single RecordWriter3 batch together with their batch lines. ledgerTable backs the
 * grid, while inBatchTable and outBatchTable hold batch lines tied to ledger rows through the key
 * column, picked by whether the row's difference is above or below zero, and batchStockTable holds
 * the warehouse's batch stock for the outgoing dialog. Code entry relies on an event order:
 * OnInitNewRow flags a new row, OnValidatingEditor looks the code up into currentItem, and
 * OnCellValueChanged copies currentItem into the row. editMode, moved by MarkModified and shown by
 * ApplyEditMode, decides whether closing asks to save. Checking the history button swaps the grid
 * to saved rows for a picked period; these rows are painted differently and are skipped by the
 * save filter.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class LedgerForm2 : XtraForm
{
    /// <summary>
    /// Shared by every query in the form. Each caller sets the query text, adds its parameters and
    /// runs Execute. A return value above zero is taken as failure, and the caller then returns
    /// without touching its result table.
    /// </summary>
    private QueryRunner queryRunner;

    /// <summary>
    /// Fills the warehouse combo in ResetForm and checks the chosen warehouse's status before
    /// SaveEntries queues anything.
    /// </summary>
    private AppDataService appDataService;

    /// <summary>
    /// Rebuilt on each ResetForm; here it is read only to fill journalSetting.
    /// </summary>
    private JournalWriter3 journalWriter;

    /// <summary>
    /// Handles unit conversions, cost lookups and batch-line queueing. The batch lines it queues go
    /// into the same RecordWriter3 as the ledger rows, so they commit together.
    /// </summary>
    private PriceCalculator3 priceCalculator;

    private PermissionChecker permissionChecker;

    private CacheEntryStore cacheEntryStore;

    /// <summary>
    /// Looks up typed item codes by exact match in OnValidatingEditor.
    /// </summary>
    private ItemLookup2 itemLookup;

    /// <summary>
    /// Data source of the grid. Its twenty columns are created in CreateLedgerTable, and each row
    /// is tied to its batch lines through the value in its key column.
    /// </summary>
    private DataTable ledgerTable;

    /// <summary>
    /// Batch lines for ledger rows whose difference is above zero; CountInBatches and
    /// QueueBatchLines match them to a ledger row by the key column.
    /// </summary>
    private DataTable inBatchTable;

    /// <summary>
    /// Batch lines for ledger rows whose difference is below zero. It has one more column than
    /// inBatchTable and is matched to ledger rows by the key column.
    /// </summary>
    private DataTable outBatchTable;

    /// <summary>
    /// Batch stock of the selected warehouse. LoadBatchStock rebuilds it, and OnBatchClick hands it
    /// to the outgoing-batch dialog.
    /// </summary>
    private DataTable batchStockTable;

    /// <summary>
    /// Set to zero whenever CreateLedgerTable rebuilds the table, and raised by one for each code
    /// entered in OnCellValueChanged.
    /// </summary>
    private int rowCounter;

    /// <summary>
    /// Bounds for the history query in LoadHistory. ResetForm sets them to the current month, and
    /// the period picker replaces them when history mode is switched on.
    /// </summary>
    private DateTime periodStart;

    private DateTime periodEnd;

    /// <summary>
    /// True while the grid's new-item row is being filled. OnInitNewRow sets it, OnValidateRow
    /// clears it once a row passes, and OnValidatingEditor refuses a code entry unless it is set.
    /// </summary>
    private bool isNewRow;

    /// <summary>
    /// Current form state. ApplyEditMode turns it into button states, MarkModified moves CANCEL or
    /// VIEW to MODIFY, and OnFormClosing asks to save only in MODIFY or NEW.
    /// </summary>
    private ValueConverter.EditMode editMode;

    private System.ComponentModel.IContainer components;

    private PanelControl buttonPanel;

    private Panel closePanel;

    private SimpleButton cancelButton;

    private SimpleButton closeButton;

    private SimpleButton saveButton;

    private DevExpress.XtraGrid.GridControl ledgerGrid;

    private GridView ledgerView;

    private GridView spareView;

    private TextEdit clockEdit;

    private TextEdit userEdit;

    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;

    private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;

    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;

    private SimpleButton printButton;

    private SimpleButton deleteRowButton;

    private DevExpress.XtraGrid.Columns.GridColumn keyColumn;

    private DevExpress.XtraGrid.Columns.GridColumn statusColumn;

    private System.Windows.Forms.Timer clockTimer;

    private TextEdit locationEdit;

    private SimpleButton batchButton;

    private DevExpress.XtraGrid.Columns.GridColumn itemTypeColumn;

    private Panel bottomPanel;

    private Panel bottomRightPanel;

    private Panel topPanel;

    private Panel infoPanel;

    private LabelControl userLabel;

    private LabelControl dateLabel;

    private RepositoryItemTextEdit codeEditor;

    private DevExpress.XtraGrid.Columns.GridColumn systemQtyColumn;

    private DevExpress.XtraGrid.Columns.GridColumn countedQtyColumn;

    private DevExpress.XtraGrid.Columns.GridColumn differenceColumn;

    private DevExpress.XtraGrid.Columns.GridColumn costColumn;

    private DevExpress.XtraGrid.Columns.GridColumn amountColumn;

    private RepositoryItemTextEdit quantityEditor;

    private LabelControl warningLabel;

    private DateEdit entryDateEdit;

    private LabelControl entryDateLabel;

    private DevExpress.XtraGrid.Columns.GridColumn openingColumn;

    private DevExpress.XtraGrid.Columns.GridColumn receivedColumn;

    private DevExpress.XtraGrid.Columns.GridColumn issuedColumn;

    private LabelControl warehouseLabel;

    private ComboBoxEdit warehouseCombo;

    private DevExpress.XtraGrid.Columns.GridColumn warehouseColumn;

    private DevExpress.XtraGrid.Columns.GridColumn originalDifferenceColumn;

    private DevExpress.XtraGrid.Columns.GridColumn dateColumn;

    private DevExpress.XtraGrid.Columns.GridColumn categoryColumn;

    private CheckButton historyCheckButton;

    /// <summary>
    /// Holds the item found by OnValidatingEditor's lookup until OnCellValueChanged copies it into
    /// the row. The grid validates an editor value before it raises the value-changed event, so the
    /// code branch there reads the item that was just looked up.
    /// </summary>
    private LineItem currentItem = new LineItem();

    /// <summary>
    /// Table name passed to queryRunner.Execute for ledger queries and to RecordWriter3 for the
    /// inserts and deletes of ledger rows.
    /// </summary>
    private string tableName = StringTable.Get(1115537399);

    /// <summary>
    /// Passed to CacheEntryStore, to the batch queries in LoadBatches, and to the batch calls on
    /// priceCalculator and the batch dialogs, so batch lines are read and written under this
    /// module.
    /// </summary>
    private string moduleCode = StringTable.Get(1115344030);

    /// <summary>
    /// Filled in ResetForm from journalWriter.
    /// </summary>
    private string journalSetting = string.Empty;

    /// <summary>
    /// InitializeComponent has to run first, because ApplyEditMode at the end sets properties on
    /// the buttons it creates. Starting in CANCEL leaves print and batch disabled until a later
    /// mode change or row selection turns them on.
    /// </summary>
    public LedgerForm2()
    {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.appDataService = new AppDataService(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.permissionChecker = new PermissionChecker();
        this.cacheEntryStore = new CacheEntryStore(this.moduleCode);
        this.itemLookup = new ItemLookup2(ConfigValues.Session);
        this.editMode = ValueConverter.EditMode.CANCEL;
        this.ApplyEditMode();
    }

    /// <summary>
    /// ResetForm builds the tables and binds the grid before the styling calls. The mode ends as
    /// NEW without a call to ApplyEditMode, so the buttons keep the CANCEL state the constructor
    /// set. MarkModified leaves NEW unchanged, so closing right after load already asks whether to
    /// save.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.ResetForm();
        this.editMode = ValueConverter.EditMode.CANCEL;
        this.editMode = ValueConverter.EditMode.NEW;
        ValueConverter.StyleControl(this.buttonPanel);
        ValueConverter.StyleControl(this.cancelButton);
        ValueConverter.StyleControl(this.saveButton);
        ValueConverter.StyleControl(this.cancelButton);
        ValueConverter.StyleControl(this.printButton);
        ValueConverter.StyleControl(this.closeButton);
        ValueConverter.StyleGrid(this.ledgerView);
        ValueConverter.StyleColumn(this.codeColumn);
        ValueConverter.StyleColumn(this.descriptionColumn);
        ValueConverter.StyleColumn(this.unitColumn);
        ValueConverter.StyleColumn(this.warehouseColumn);
        ValueConverter.StyleColumn(this.dateColumn);
        ValueConverter.StyleColumn(this.systemQtyColumn);
        ValueConverter.StyleColumn(this.countedQtyColumn);
        ValueConverter.StyleColumn(this.differenceColumn);
    }

    /// <summary>
    /// Thin wrapper; every caller in the form takes the reference number from here.
    /// </summary>
    private string GetReferenceNumber()
    {
        return this.BuildReferenceNumber();
    }

    /// <summary>
    /// Built from a fixed prefix and the entry date. It changes whenever entryDateEdit changes, and
    /// entries made for the same date get the same reference number, so callers fetch it again each
    /// time instead of keeping it.
    /// </summary>
    private string BuildReferenceNumber()
    {
        return StringTable.Get(1115537298) + this.entryDateEdit.DateTime.ToString(StringTable.Get(1114928138));
    }

    /// <summary>
    /// Replaces the whole table, so the grid is no longer bound to this table; ResetForm and
    /// LoadHistory rebind the grid after calling this. Ten text columns come first, then nine
    /// decimal columns and one date column, and the row counter restarts at zero.
    /// </summary>
    private void CreateLedgerTable()
    {
        this.ledgerTable = null;
        this.ledgerTable = new DataTable(StringTable.Get(1114638785));
        this.ledgerTable.Columns.Add(StringTable.Get(1114679833));
        this.ledgerTable.Columns.Add(StringTable.Get(1114638846));
        this.ledgerTable.Columns.Add(StringTable.Get(1114769599));
        this.ledgerTable.Columns.Add(StringTable.Get(1114687429));
        this.ledgerTable.Columns.Add(StringTable.Get(1114698683));
        this.ledgerTable.Columns.Add(StringTable.Get(1114663675));
        this.ledgerTable.Columns.Add(StringTable.Get(1115551269));
        this.ledgerTable.Columns.Add(StringTable.Get(1114645252));
        this.ledgerTable.Columns.Add(StringTable.Get(1114749296));
        this.ledgerTable.Columns.Add(StringTable.Get(1114663403));
        this.ledgerTable.Columns.Add(StringTable.Get(1115537283), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1115287798), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1115287750), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1114928469), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1114928454), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1114928501), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1115537313), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1114666594), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1114745477), typeof(decimal));
        this.ledgerTable.Columns.Add(StringTable.Get(1114679850), typeof(DateTime));
        this.rowCounter = 0;
    }

    /// <summary>
    /// Six untyped columns, which DataTable stores as strings. The table name and column set are
    /// the same as those of the in-batch table.
    /// </summary>
    private void CreateBatchStockTable()
    {
        this.batchStockTable = null;
        this.batchStockTable = new DataTable(StringTable.Get(1114796805));
        this.batchStockTable.Columns.Add(StringTable.Get(1114679833));
        this.batchStockTable.Columns.Add(StringTable.Get(1115393228));
        this.batchStockTable.Columns.Add(StringTable.Get(1114638846));
        this.batchStockTable.Columns.Add(StringTable.Get(1114663675));
        this.batchStockTable.Columns.Add(StringTable.Get(1115342924));
        this.batchStockTable.Columns.Add(StringTable.Get(1114663786));
    }

    /// <summary>
    /// Replaces both tables, which drops every batch line held in memory. The out-batch table has
    /// one extra column before the last. In both tables the key column ties a batch line to a
    /// ledger row.
    /// </summary>
    private void CreateBatchTables()
    {
        this.inBatchTable = null;
        this.inBatchTable = new DataTable(StringTable.Get(1114796805));
        this.inBatchTable.Columns.Add(StringTable.Get(1114679833));
        this.inBatchTable.Columns.Add(StringTable.Get(1115393228));
        this.inBatchTable.Columns.Add(StringTable.Get(1114638846));
        this.inBatchTable.Columns.Add(StringTable.Get(1114663675));
        this.inBatchTable.Columns.Add(StringTable.Get(1115342924));
        this.inBatchTable.Columns.Add(StringTable.Get(1114663786));
        this.outBatchTable = null;
        this.outBatchTable = new DataTable(StringTable.Get(1115536469));
        this.outBatchTable.Columns.Add(StringTable.Get(1114679833));
        this.outBatchTable.Columns.Add(StringTable.Get(1115393228));
        this.outBatchTable.Columns.Add(StringTable.Get(1114638846));
        this.outBatchTable.Columns.Add(StringTable.Get(1114663675));
        this.outBatchTable.Columns.Add(StringTable.Get(1115342924));
        this.outBatchTable.Columns.Add(StringTable.Get(1115378765));
        this.outBatchTable.Columns.Add(StringTable.Get(1114663786));
    }

    /// <summary>
    /// NEW and CANCEL disable print and batch, and MODIFY and VIEW enable print. Only
    /// OnSelectionChanged turns the batch button on again. Only NEW resets the cancel button's
    /// text, and any other mode value changes nothing.
    /// </summary>
    private void ApplyEditMode()
    {
        switch (this.editMode)
        {
            case ValueConverter.EditMode.NEW:
                this.printButton.Enabled = false;
                this.batchButton.Enabled = false;
                this.cancelButton.Image = Resources.refresh_16;
                this.cancelButton.Text = StringTable.Get(1114684971);
                this.UpdateButtons(false);
                return;
            case ValueConverter.EditMode.MODIFY:
                this.printButton.Enabled = true;
                this.cancelButton.Image = Resources.refresh_16;
                return;
            case ValueConverter.EditMode.VIEW:
                this.printButton.Enabled = true;
                this.cancelButton.Image = Resources.refresh_16;
                return;
            case ValueConverter.EditMode.CANCEL:
                this.printButton.Enabled = false;
                this.batchButton.Enabled = false;
                this.cancelButton.Image = Resources.refresh_16;
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Resets everything to a blank entry for today: the period, the history flag, the user name,
    /// the warehouse list, all four tables and the grid binding.
    /// </summary>
    private void ResetForm()
    {
        this.journalWriter = new JournalWriter3();
        DateTime today = DateTime.Today;
        DateTime monthStart = new DateTime(today.Year, today.Month, 1);
        DateTime monthEnd = new DateTime(today.Year, today.Month, 1);
        // Last second of the month. For any day in a 30-day month, the first of the month plus one
        // month is the first of the next month, and one second less is day 30 at 23:59:59, so
        // periodEnd covers the whole last day.
        monthEnd = monthEnd.AddMonths(1).AddSeconds(-1.0);
        this.periodStart = monthStart;
        this.periodEnd = monthEnd;
        // If history was on, unchecking here raises OnHistoryCheckedChanged, which clears the grid
        // and calls ResetForm again. The inner call finds the button already unchecked and goes no
        // deeper.
        this.historyCheckButton.Checked = false;
        this.locationEdit.EditValue = AppSettings.DefaultLocation;
        this.journalSetting = this.journalWriter.FindIisValue(StringTable.Get(1114688346));
        // Detaches the grid before the tables are rebuilt; it is bound again to the new ledger
        // table further down.
        this.ledgerGrid.DataSource = null;
        this.userEdit.EditValue = PermissionChecker.CurrentUserName;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // The warehouse list must be filled before LoadBatchStock, which queries by the combo's
        // text.
        this.appDataService.FillByRole(this.warehouseCombo, true);
        this.CreateLedgerTable();
        this.CreateBatchTables();
        this.CreateBatchStockTable();
        this.LoadBatchStock(null);
        this.entryDateEdit.DateTime = DateTime.Today;
        ValueConverter.StyleNumericEditor(this.quantityEditor);
        ValueConverter.StyleNumericColumn(this.openingColumn);
        ValueConverter.StyleNumericColumn(this.receivedColumn);
        ValueConverter.StyleNumericColumn(this.issuedColumn);
        ValueConverter.StyleNumericColumn(this.systemQtyColumn);
        ValueConverter.StyleNumericColumn(this.countedQtyColumn);
        ValueConverter.StyleNumericColumn(this.systemQtyColumn);
        ValueConverter.StyleNumericColumn(this.differenceColumn);
        // Rebinds the grid to the table created above; without this line the grid would stay
        // detached.
        this.ledgerGrid.DataSource = this.ledgerTable;
        this.warningLabel.Visible = false;
    }

    private void UpdateButtons(bool enabled)
    {
    }

    private void SetRowEditing(bool enabled)
    {
    }

    /// <summary>
    /// Only CANCEL and VIEW move to MODIFY. NEW and MODIFY stay as they are, so a fresh entry keeps
    /// NEW while rows are added.
    /// </summary>
    private void MarkModified()
    {
        if (this.editMode == ValueConverter.EditMode.CANCEL || this.editMode == ValueConverter.EditMode.VIEW)
        {
            this.editMode = ValueConverter.EditMode.MODIFY;
            this.ApplyEditMode();
        }
    }

    /// <summary>
    /// Locks the warehouse once the grid has any row, because each row stores the warehouse and the
    /// balance read for it. With zero rows the combo is free again. Each call also goes through
    /// MarkModified, so selection changes and focus leaving the grid count as modifications too.
    /// With no data source bound, it does nothing.
    /// </summary>
    private void RefreshState()
    {
        DataTable dataTable = (DataTable)this.ledgerGrid.DataSource;
        if (dataTable == null)
        {
            return;
        }
        if (dataTable.Rows.Count > 0)
        {
            this.warehouseCombo.Enabled = false;
        }
        else
        {
            this.warehouseCombo.Enabled = true;
        }
        this.MarkModified();
    }

    /// <summary>
    /// Both outputs start at zero, so every early exit, whether from an empty warehouse or a failed
    /// query, gives a system and counted quantity of zero.
    /// </summary>
    private void LoadBalance(string itemCode, out decimal systemQty, out decimal countedQty)
    {
        countedQty = default(decimal);
        systemQty = default(decimal);
        if (this.warehouseCombo.Text.ToString().Equals(string.Empty))
        {
            // Tells the user to pick a warehouse and moves focus to the combo. The caller still
            // gets zeros and goes on filling the row.
            MessageBox.Show(StringTable.Get(1115549067), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.warehouseCombo.Focus();
            countedQty = default(decimal);
            systemQty = default(decimal);
            return;
        }
        this.queryRunner.SetQuery(StringTable.Get(1115551445));
        this.queryRunner.AddParameter(StringTable.Get(1114667153), itemCode);
        this.queryRunner.AddParameter(StringTable.Get(1114958484), this.warehouseCombo.EditValue);
        // The balance is read for the first day of the configured period year and month, not for
        // the entry date.
        DateTime periodDate = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        this.queryRunner.AddParameter(StringTable.Get(1114687450), periodDate);
        DataTable result = null;
        if (this.queryRunner.Execute(this.tableName, ref result, true) > 0)
        {
            systemQty = default(decimal);
            countedQty = default(decimal);
            return;
        }
        if (result != null)
        {
            // When the query returns several rows, each row overwrites the outputs, so the last
            // row's values are the ones returned.
            foreach (DataRow row in result.Rows)
            {
                systemQty = ValueConverter.ToDecimal(row[StringTable.Get(1115551627)]);
                countedQty = ValueConverter.ToDecimal(row[StringTable.Get(1115537329)]);
            }
            result = null;
        }
    }

    /// <summary>
    /// Saves in a fixed order. It needs a bound table with at least one row, a warehouse that
    /// passes appDataService's status check, and matching batch lines from ValidateBatches before
    /// anything is queued. All ledger inserts and their batch lines then go into one RecordWriter3
    /// and are sent by a single Commit.
    /// </summary>
    private void SaveEntries()
    {
        DataTable table = (DataTable)this.ledgerGrid.DataSource;
        if (table == null)
        {
            return;
        }
        if (table.Rows.Count <= 0)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115551674), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (!this.appDataService.IsStatusPositiveAlt(this.warehouseCombo.EditValue.ToString()))
        {
            MessageBox.Show(StringTable.Get(1115372171) + this.warehouseCombo.EditValue.ToString() + StringTable.Get(1115372361), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        string rowKey = string.Empty;
        string itemCode = string.Empty;
        decimal difference = default(decimal);
        decimal countedQty = default(decimal);
        decimal systemQty = default(decimal);
        string category = string.Empty;
        int processedCount = 0;
        int writtenCount = 0;
        // Validate the data first to avoid direct modifying to database
        if (this.ValidateBatches(false) == 1)
        {
            return;
        }
        // Computed once, so every row and batch line of this save carries the same reference
        // number.
        string referenceNumber = this.GetReferenceNumber();
        RecordWriter3 writer = new RecordWriter3();
        foreach (DataRow dataRow in table.Rows)
        {
            rowKey = ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]);
            itemCode = ValueConverter.ToText(dataRow[StringTable.Get(1114663675)]);
            string status = ValueConverter.ToText(dataRow[StringTable.Get(1114638846)]);
            difference = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114928501)]);
            countedQty = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114928454)]);
            systemQty = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114928469)]);
            category = ValueConverter.ToText(dataRow[StringTable.Get(1114687429)]);
            DateTime entryDate = this.entryDateEdit.DateTime;
            // Writes only rows that meet three conditions: the status column holds the value
            // OnCellValueChanged gives a freshly entered row, the category matches, and the
            // counted and system quantities differ. Rows loaded by LoadHistory carry another
            // status and are never inserted again, and a row whose count equals the system
            // quantity produces nothing.
            if (status.Equals(StringTable.Get(1114642196)) && category.Equals(StringTable.Get(1114680445)) && countedQty != systemQty)
            {
                writtenCount++;
                writer.Begin(RecordWriter3.BatchAction.Insert, this.tableName);
                writer.SetValue(StringTable.Get(1114679833), rowKey);
                writer.SetValue(StringTable.Get(1114928295), referenceNumber);
                writer.SetValue(StringTable.Get(1114686090), entryDate);
                writer.SetValue(StringTable.Get(1114663675), itemCode);
                writer.SetValue(StringTable.Get(1114749296), ValueConverter.ToText(dataRow[StringTable.Get(1114749296)]));
                writer.SetValue(StringTable.Get(1114663403), ValueConverter.ToText(dataRow[StringTable.Get(1114663403)]));
                writer.SetValue(StringTable.Get(1114928469), systemQty);
                writer.SetValue(StringTable.Get(1114928454), countedQty);
                writer.SetValue(StringTable.Get(1114928501), difference);
                writer.SetValue(StringTable.Get(1114666594), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114666594)]));
                writer.SetValue(StringTable.Get(1114745477), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114745477)]));
                writer.SetValue(StringTable.Get(1114928486), ValueConverter.GetCurrentUser());
                writer.SetValue(StringTable.Get(1114698696), this.userEdit.EditValue);
                writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
                writer.AddToBatch();
                // The sign of the difference picks which batch table's lines are queued. The lines
                // go into the same writer, so they commit with this row.
                if (difference > decimal.Zero)
                {
                    this.QueueBatchLines(rowKey, StringTable.Get(1114640298), ref writer);
                }
                else if (difference < decimal.Zero)
                {
                    this.QueueBatchLines(rowKey, StringTable.Get(1114639730), ref writer);
                }
            }
            processedCount++;
            // After each row, written or not, the progress display gets the row total and the
            // number of rows processed so far.
            ValueConverter.ShowProgress((decimal)table.Rows.Count, (decimal)processedCount, 1, 100);
        }
        // Commits nothing when no row qualified, and leaves the mode unchanged.
        if (writtenCount == 0)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115550815), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            writer = null;
            return;
        }
        string errorText;
        // Zero from Commit means success.
        int result = writer.Commit(out errorText);
        writer = null;
        if (result == 0)
        {
            this.editMode = ValueConverter.EditMode.CANCEL;
            this.ApplyEditMode();
            MessageBox.Show(string.Format(StringTable.Get(1115550727), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The grid is cleared after a successful commit. On failure the rows stay in the grid
            // so the entry can be saved again.
            this.ledgerTable.Rows.Clear();
        }
        else
        {
            // On failure the mode is set to CANCEL without a call to ApplyEditMode, so the buttons
            // keep their state, and InfoDialog shows the error text from Commit.
            this.editMode = ValueConverter.EditMode.CANCEL;
            InfoDialog infoDialog = new InfoDialog(StringTable.Get(1115550945), errorText);
            infoDialog.ShowDialog();
        }
    }

    /// <summary>
    /// Returns 0 to go on and 1 to stop. For each row of the batch-tracked item type, it counts the
    /// batch lines held for the row's key, in the in or out table by the sign of the difference,
    /// and compares that count with the number needed. All mismatches are listed in one message,
    /// and with askToContinue the user can answer Yes to go on anyway. With no ledger table, or
    /// with no mismatch, it returns 0 and shows no message.
    /// </summary>
    private int ValidateBatches(bool askToContinue)
    {
        string itemCode = string.Empty;
        string message = StringTable.Get(1115371967);
        int result = 0;
        int batchCount = 0;
        decimal quantity = 0;
        int errorCount = 0;
        string unit = string.Empty;
        decimal factor = default(decimal);
        if (this.ledgerTable == null)
        {
            return 0;
        }
        foreach (DataRow row in this.ledgerTable.Rows)
        {
            quantity = 0;
            // Checks only rows of this item type; the same type enables the batch button in
            // OnSelectionChanged and gates batch loading elsewhere.
            if (ValueConverter.ToText(row[StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194)))
            {
                // The difference is read through ToInt before the comparison.
                quantity = ValueConverter.ToInt(row[StringTable.Get(1114928501)]);
                itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                unit = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                if (quantity > 0)
                {
                    batchCount = this.CountInBatches(ValueConverter.ToText(row[StringTable.Get(1114679833)]));
                }
                else if (quantity < 0)
                {
                    batchCount = this.CountOutBatches(ValueConverter.ToText(row[StringTable.Get(1114679833)]));
                }
                else
                {
                    // A zero difference needs no batch lines, so it passes with a count of zero.
                    batchCount = 0;
                }
                // Each batch row stands for one base unit. The needed row count is |difference| ×
                // units per base. For example, difference −3 in a unit with factor 12 needs 36
                // outgoing rows, and difference 2 with factor 2.5 needs 5.
                quantity = Math.Abs(quantity);
                factor = this.priceCalculator.ConvertToBaseQuantity(itemCode, unit, decimal.One);
                quantity *= factor;
                if (quantity != batchCount)
                {
                    // Adds one line per mismatched row, naming its item code and description.
                    message = message + StringTable.Get(1114928185) + itemCode + StringTable.Get(1114670877) + ValueConverter.ToText(row[StringTable.Get(1114645252)]) + StringTable.Get(1115375216);
                    errorCount++;
                }
            }
        }
        message = message + StringTable.Get(1115375209);
        if (askToContinue)
        {
            message += StringTable.Get(1115473080);
        }
        // With no mismatch the built message is never shown.
        if (errorCount > 0)
        {
            if (!askToContinue)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                result = 1;
            }
            else if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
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
    /// Counts every in-batch line whose key matches, whatever its status, by scanning the whole
    /// table.
    /// </summary>
    private int CountInBatches(string rowKey)
    {
        int count = 0;
        foreach (object row in this.inBatchTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)row)[StringTable.Get(1114679833)]).Equals(rowKey))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Does the same count over the out-batch table.
    /// </summary>
    private int CountOutBatches(string rowKey)
    {
        int count = 0;
        foreach (object row in this.outBatchTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)row)[StringTable.Get(1114679833)]).Equals(rowKey))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Queues the batch lines of one ledger row into the caller's writer, so they commit or fail
    /// with the ledger insert. Only lines whose status column holds the fresh-entry value are
    /// queued. Lines that LoadBatches read from the database carry the loaded status and are
    /// skipped. A direction that matches neither value queues nothing.
    /// </summary>
    private void QueueBatchLines(string rowKey, string direction, ref RecordWriter3 writer)
    {
        string referenceNumber = string.Empty;
        string batchNumber = string.Empty;
        string batchKey = string.Empty;
        referenceNumber = this.GetReferenceNumber();
        if (direction.Equals(StringTable.Get(1114640298)))
        {
            foreach (DataRow dataRow in this.inBatchTable.Rows)
            {
                if (ValueConverter.ToText(dataRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    batchKey = ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]);
                    batchNumber = ValueConverter.ToText(dataRow[StringTable.Get(1115342924)]);
                    if (rowKey.Equals(batchKey))
                    {
                        // Incoming lines take the warehouse from the combo and the amount from the
                        // line's last column.
                        this.priceCalculator.QueueInBatch(batchNumber, ValueConverter.ToText(dataRow[StringTable.Get(1114663675)]), rowKey, referenceNumber, this.moduleCode, Convert.ToString(this.warehouseCombo.EditValue), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114663786)]), ref writer);
                    }
                }
            }
            return;
        }
        if (direction.Equals(StringTable.Get(1114639730)))
        {
            foreach (DataRow dataRow in this.outBatchTable.Rows)
            {
                if (ValueConverter.ToText(dataRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    batchKey = ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]);
                    batchNumber = ValueConverter.ToText(dataRow[StringTable.Get(1115342924)]);
                    if (rowKey.Equals(batchKey))
                    {
                        // Outgoing lines pass the line's second column in place of a warehouse.
                        this.priceCalculator.QueueOutBatch(batchNumber, ValueConverter.ToText(dataRow[StringTable.Get(1114663675)]), batchKey, ValueConverter.ToText(dataRow[StringTable.Get(1115393228)]), null, referenceNumber, this.moduleCode, StringTable.Get(1114674978), ref writer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// History mode hides the new-item row and makes the code column read-only, so saved rows can
    /// only be viewed, batched or deleted. Otherwise the new-item row sits at the bottom. Both
    /// branches set the same column order.
    /// </summary>
    private void ConfigureGrid()
    {
        if (!this.historyCheckButton.Checked)
        {
            this.ledgerView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.codeColumn.VisibleIndex = 0;
            this.descriptionColumn.VisibleIndex = 1;
            this.unitColumn.VisibleIndex = 2;
            this.warehouseColumn.VisibleIndex = 3;
            this.dateColumn.VisibleIndex = 4;
            this.systemQtyColumn.VisibleIndex = 5;
            this.countedQtyColumn.VisibleIndex = 6;
            this.differenceColumn.VisibleIndex = 7;
            return;
        }
        this.codeColumn.OptionsColumn.AllowEdit = false;
        this.ledgerView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        this.codeColumn.VisibleIndex = 0;
        this.descriptionColumn.VisibleIndex = 1;
        this.unitColumn.VisibleIndex = 2;
        this.warehouseColumn.VisibleIndex = 3;
        this.dateColumn.VisibleIndex = 4;
        this.systemQtyColumn.VisibleIndex = 5;
        this.countedQtyColumn.VisibleIndex = 6;
        this.differenceColumn.VisibleIndex = 7;
    }

    /// <summary>
    /// Shows saved rows for periodStart to periodEnd. If the query fails, the method returns after
    /// the grid rows were already cleared, and the old batch tables stay in place. After a good
    /// query all four tables are rebuilt, each saved row is copied with the loaded status, and
    /// batch lines are loaded for batch-tracked rows by the sign of their difference.
    /// </summary>
    private void LoadHistory(string referenceNumber)
    {
        this.ledgerTable.Rows.Clear();
        this.ConfigureGrid();
        this.queryRunner.SetQuery(StringTable.Get(1115550906));
        this.queryRunner.AddParameter(StringTable.Get(1115551214), this.periodStart);
        this.queryRunner.AddParameter(StringTable.Get(1115551133), this.periodEnd);
        DataTable dataTable = null;
        if (this.queryRunner.Execute(this.tableName, ref dataTable, true) > 0)
        {
            return;
        }
        this.CreateBatchTables();
        this.CreateBatchStockTable();
        this.CreateLedgerTable();
        if (dataTable != null)
        {
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = this.ledgerTable.NewRow();
                string rowKey = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
                string itemType = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114769599)]);
                decimal difference = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114928501)]);
                dataRow[StringTable.Get(1114679833)] = rowKey;
                // The loaded status makes OnCustomDrawCell paint the row and keeps SaveEntries
                // from inserting it again.
                dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                dataRow[StringTable.Get(1114769599)] = itemType;
                dataRow[StringTable.Get(1114687429)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114687429)]);
                dataRow[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663675)]);
                dataRow[StringTable.Get(1114645252)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114645252)]);
                dataRow[StringTable.Get(1114749296)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114749296)]);
                dataRow[StringTable.Get(1114663403)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663403)]);
                dataRow[StringTable.Get(1114928469)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114928469)]);
                dataRow[StringTable.Get(1114928454)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114928454)]);
                dataRow[StringTable.Get(1114928501)] = difference;
                dataRow[StringTable.Get(1114666594)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114666594)]);
                dataRow[StringTable.Get(1114745477)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114745477)]);
                dataRow[StringTable.Get(1114679850)] = ValueConverter.ToDateValue(dataTable.Rows[i][StringTable.Get(1114679850)]);
                // Keeps the saved difference in the original-difference column as well.
                dataRow[StringTable.Get(1115537313)] = difference;
                this.ledgerTable.Rows.Add(dataRow);
                if (itemType.Equals(StringTable.Get(1114675194)))
                {
                    if (difference > decimal.Zero)
                    {
                        this.LoadBatches(rowKey, StringTable.Get(1114640298));
                    }
                    else if (difference < decimal.Zero)
                    {
                        this.LoadBatches(rowKey, StringTable.Get(1114639730));
                        // For outgoing lines the warehouse batch stock is reloaded too, since the
                        // outgoing dialog works against it.
                        this.LoadBatchStock(rowKey);
                    }
                }
            }
        }
        // Binds the rebuilt table; until this line the grid still shows the table that existed
        // before the query.
        this.ledgerGrid.DataSource = this.ledgerTable;
        this.editMode = ValueConverter.EditMode.CANCEL;
        // The mode is CANCEL at this point, and RefreshState's call to MarkModified turns it into
        // MODIFY. Loaded history therefore ends in MODIFY with print enabled, and the warehouse
        // combo is locked when rows came back.
        this.RefreshState();
        dataTable = null;
    }

    /// <summary>
    /// Rebuilds batchStockTable from the warehouse named in the combo's text and replaces every row
    /// each time; a failed query leaves the previous table. LoadBalance passes the combo's
    /// EditValue, but this method passes its displayed text.
    /// </summary>
    private void LoadBatchStock(string rowKey)
    {
        this.queryRunner.SetQuery(StringTable.Get(1115377699));
        this.queryRunner.AddParameter(StringTable.Get(1114958484), this.warehouseCombo.Text);
        DataTable dataTable = null;
        if (this.queryRunner.Execute(StringTable.Get(1114678444), ref dataTable, true) > 0)
        {
            return;
        }
        this.CreateBatchStockTable();
        if (dataTable != null)
        {
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = this.batchStockTable.NewRow();
                dataRow[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
                dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                dataRow[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663675)]);
                dataRow[StringTable.Get(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115342924)]);
                dataRow[StringTable.Get(1114663786)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663786)]);
                this.batchStockTable.Rows.Add(dataRow);
            }
        }
        dataTable = null;
    }

    /// <summary>
    /// Adds the saved batch lines for one ledger key to the in or out table, picked by direction,
    /// and marks each with the loaded status. Existing lines are kept, and a direction that matches
    /// neither value does nothing.
    /// </summary>
    private void LoadBatches(string rowKey, string direction)
    {
        DataTable dataTable = null;
        string query = string.Empty;
        if (direction.Equals(StringTable.Get(1114640298)))
        {
            query = StringTable.Get(1115548281);
            this.queryRunner.SetQuery(query);
            this.queryRunner.AddParameter(StringTable.Get(1114869133), rowKey);
            this.queryRunner.AddParameter(StringTable.Get(1115374277), this.moduleCode);
            dataTable = null;
            if (this.queryRunner.Execute(StringTable.Get(1114796805), ref dataTable, true) > 0)
            {
                return;
            }
            if (dataTable != null)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DataRow dataRow = this.inBatchTable.NewRow();
                    dataRow[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
                    dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                    dataRow[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663675)]);
                    dataRow[StringTable.Get(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115342924)]);
                    // Converts in-batch amounts to decimal here, but the column is untyped, so the
                    // table stores them as text, like the out-batch values.
                    dataRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114663786)]);
                    this.inBatchTable.Rows.Add(dataRow);
                }
                return;
            }
        }
        else if (direction.Equals(StringTable.Get(1114639730)))
        {
            query = StringTable.Get(1115548382);
            this.queryRunner.SetQuery(query);
            this.queryRunner.AddParameter(StringTable.Get(1114869133), rowKey);
            this.queryRunner.AddParameter(StringTable.Get(1115374277), this.moduleCode);
            dataTable = null;
            if (this.queryRunner.Execute(StringTable.Get(1114796805), ref dataTable, true) > 0)
            {
                return;
            }
            if (dataTable != null)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DataRow dataRow2 = this.outBatchTable.NewRow();
                    dataRow2[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
                    dataRow2[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                    dataRow2[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663675)]);
                    dataRow2[StringTable.Get(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115342924)]);
                    dataRow2[StringTable.Get(1115378765)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115378765)]);
                    dataRow2[StringTable.Get(1114663786)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663786)]);
                    this.outBatchTable.Rows.Add(dataRow2);
                }
            }
        }
        dataTable = null;
    }

    /// <summary>
    /// Asks for confirmation only when confirm is true. It then sets the mode to CANCEL and resets
    /// the form, whatever the previous mode was. The history flag is put back afterwards: if
    /// history was on, ResetForm turns it off, and setting it on again raises
    /// OnHistoryCheckedChanged, which opens the period picker again.
    /// </summary>
    private void CancelEntry(bool confirm)
    {
        string referenceNumber = this.GetReferenceNumber();
        // Clears the progress display first, even when the user then declines.
        ValueConverter.SetProgress(0);
        if (confirm && MessageBox.Show(string.Format(StringTable.Get(1115551118), referenceNumber), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }
        bool historyChecked = this.historyCheckButton.Checked;
        if (this.editMode == ValueConverter.EditMode.CANCEL)
        {
            this.editMode = ValueConverter.EditMode.CANCEL;
            this.ApplyEditMode();
            this.ResetForm();
        }
        else if (this.editMode == ValueConverter.EditMode.MODIFY || this.editMode == ValueConverter.EditMode.VIEW || this.editMode == ValueConverter.EditMode.NEW)
        {
            this.editMode = ValueConverter.EditMode.CANCEL;
            this.ApplyEditMode();
            this.ResetForm();
        }
        this.historyCheckButton.Checked = historyChecked;
    }

    /// <summary>
    /// The wait state covers the whole save, including its message boxes.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e)
    {
        ValueConverter.BeginWait();
        this.SaveEntries();
        ValueConverter.EndWait();
    }

    /// <summary>
    /// Passes true, so the user is asked before the entry is dropped.
    /// </summary>
    private void OnCancelClick(object sender, EventArgs e)
    {
        ValueConverter.BeginWait();
        this.CancelEntry(true);
        ValueConverter.EndWait();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Deletes the selected row after confirmation. If reading the row throws, for example because
    /// no row is selected, the method ends with nothing changed, and a row without an item code is
    /// ignored. Batch lines for the row's key are removed from memory. In history mode the saved
    /// row and its batch lines are also deleted in one commit.
    /// </summary>
    private void OnDeleteRowClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string rowKey = string.Empty;
        string itemCode = string.Empty;
        string referenceNumber = string.Empty;
        string itemType = string.Empty;
        decimal difference = default(decimal);
        try
        {
            // MultiSelect is on, so only the first selected row is deleted.
            rowHandle = this.ledgerView.GetSelectedRows()[0];
            itemCode = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            rowKey = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
            referenceNumber = this.GetReferenceNumber();
            this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            itemType = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
            difference = Convert.ToDecimal(this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114928501)));
            Convert.ToDecimal(this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1115537313)));
            this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114663403)).ToString();
            this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114687429)).ToString();
        }
        catch (Exception)
        {
            return;
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        // For an incoming batch-tracked row, a batch state of 2 from priceCalculator blocks the
        // deletion with a message naming the item.
        if (itemType.Equals(StringTable.Get(1114675194)) && difference > decimal.Zero && this.priceCalculator.GetBatchState(referenceNumber, itemCode, rowKey, this.moduleCode) == 2)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115374050), itemCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (itemType.Equals(StringTable.Get(1114675194)))
        {
            this.RefreshState();
        }
        if (MessageBox.Show(string.Format(StringTable.Get(1115550236), itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Removes the grid row and the in-memory batch lines before the commit, so they are
            // already gone if an error is reported below.
            this.ledgerView.DeleteRow(rowHandle);
            RecordWriter3 writer = new RecordWriter3();
            string errorText = string.Empty;
            if (itemType.Equals(StringTable.Get(1114675194)))
            {
                if (difference > decimal.Zero)
                {
                    UiHelper.RemoveRowsMatchingCode(this.inBatchTable, rowKey);
                    // Only saved rows have batch lines in the database, so their removal is queued
                    // only in history mode.
                    if (this.historyCheckButton.Checked)
                    {
                        this.priceCalculator.QueueInBatchRemoval(referenceNumber, itemCode, rowKey, this.moduleCode, ref writer);
                    }
                }
                else if (difference < decimal.Zero)
                {
                    UiHelper.RemoveRowsMatchingCode(this.outBatchTable, rowKey);
                    if (this.historyCheckButton.Checked)
                    {
                        this.priceCalculator.QueueOutBatchRemoval(referenceNumber, rowKey, this.moduleCode, StringTable.Get(1114675194), ref writer);
                    }
                }
            }
            if (this.historyCheckButton.Checked)
            {
                // The delete condition matches the ledger row by its key column.
                writer.Begin(RecordWriter3.BatchAction.Delete, this.tableName);
                writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), rowKey, string.Empty);
                writer.AddToBatch();
            }
            int result = writer.Commit(out errorText);
            writer = null;
            if (result != 0)
            {
                ErrorReporter.Show(string.Format(StringTable.Get(1115550259), new object[0]), errorText);
            }
        }
    }

    /// <summary>
    /// Opens a batch dialog for the selected row: the incoming editor for a positive difference,
    /// the outgoing dialog for a negative one, and a message for zero. Read errors are swallowed,
    /// so a missing selection shows up as an empty item code.
    /// </summary>
    private void OnBatchClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string rowKey = string.Empty;
        string unit = string.Empty;
        string status = string.Empty;
        string itemType = string.Empty;
        decimal difference = default(decimal);
        decimal batchCost = default(decimal);
        bool batchesComplete = false;
        try
        {
            rowHandle = this.ledgerView.GetSelectedRows()[0];
            itemCode = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            rowKey = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
            unit = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114663403)).ToString();
            itemType = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
            difference = ValueConverter.ToDecimal(this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114928501)));
            status = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            batchCost = ValueConverter.ToDecimal(this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114666594)));
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377273), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Turns rows of this item type away with a message before any batch work.
        if (itemType.Equals(StringTable.Get(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377172), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Works out batchesComplete as ValidateBatches does: the absolute difference times the
        // unit factor must equal the number of lines held for the key. Only rows of the
        // batch-tracked type can be complete.
        decimal requiredQty = default(decimal);
        decimal batchCount = default(decimal);
        if (itemType.Equals(StringTable.Get(1114675194)))
        {
            requiredQty = difference;
            if (requiredQty > decimal.Zero)
            {
                batchCount = this.CountInBatches(rowKey);
            }
            else if (requiredQty < 0m)
            {
                batchCount = this.CountOutBatches(rowKey);
            }
            else
            {
                batchCount = decimal.Zero;
            }
            requiredQty = Math.Abs(requiredQty);
            decimal factor = this.priceCalculator.ConvertToBaseQuantity(itemCode, unit, decimal.One);
            requiredQty *= factor;
            if (requiredQty == batchCount)
            {
                batchesComplete = true;
            }
        }
        if (difference > decimal.Zero)
        {
            decimal baseQty = this.priceCalculator.ConvertToBaseQuantity(itemCode, unit, difference);
            decimal unitPrice = this.priceCalculator.GetBaseUnitPrice(itemCode, unit);
            decimal batchValue = this.priceCalculator.CalculateValue(batchCost, unitPrice);
            LineEditorForm lineEditor = new LineEditorForm(itemCode, rowKey, null, baseQty, this.moduleCode, status, batchValue, this.inBatchTable);
            // Enables editing only for loaded rows whose lines are incomplete. Loaded rows with
            // complete lines open read-only, and rows with any other status keep the dialog's own
            // default.
            if (status.Equals(StringTable.Get(1114641560)))
            {
                if (!batchesComplete)
                {
                    lineEditor.EnableEditing();
                }
                else
                {
                    lineEditor.SetReadOnly();
                }
            }
            lineEditor.ShowEditor();
            // Only a save in the dialog marks the form modified.
            if (lineEditor.IsSaved())
            {
                this.MarkModified();
                return;
            }
        }
        else if (difference < decimal.Zero)
        {
            // The outgoing dialog gets the absolute difference converted to base units, the
            // current reference number, the out-batch table and the warehouse batch stock, and the
            // hidden location value below.
            decimal baseQty = this.priceCalculator.ConvertToBaseQuantity(itemCode, unit, Math.Abs(difference));
            DetailForm detailForm = new DetailForm(itemCode, rowKey, null, this.GetReferenceNumber(), baseQty, this.moduleCode, status, this.outBatchTable, this.batchStockTable);
            if (status.Equals(StringTable.Get(1114641560)))
            {
                if (!batchesComplete)
                {
                    detailForm.EnableEditing();
                }
                else
                {
                    detailForm.SetReadOnly();
                }
            }
            detailForm.SetLocation(this.locationEdit.Text);
            detailForm.ShowDialog();
            if (detailForm.IsSaved())
            {
                this.MarkModified();
                return;
            }
        }
        else
        {
            // A zero difference has no batch direction, so only a message is shown.
            MessageBox.Show(string.Format(StringTable.Get(1115547659), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Keeps the batch button in step with the first selected row. It is enabled for batch-tracked
    /// items and disabled for other items or when no code can be read. Negative row handles, such
    /// as the new-item row, are not read. When a code is present it also locks the code column and
    /// calls RefreshState.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string itemType = string.Empty;
        try
        {
            rowHandle = this.ledgerView.GetSelectedRows()[0];
            if (rowHandle >= 0)
            {
                itemCode = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
                itemType = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
                this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
            }
        }
        catch (Exception)
        {
        }
        if (rowHandle >= 0)
        {
            try
            {
                this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            }
            catch (Exception)
            {
            }
        }
        if (itemCode.Equals(string.Empty))
        {
            this.batchButton.Enabled = false;
            return;
        }
        if (itemType.Equals(StringTable.Get(1114675194)))
        {
            this.batchButton.Enabled = true;
        }
        else
        {
            this.batchButton.Enabled = false;
        }
        this.codeColumn.OptionsColumn.AllowEdit = false;
        this.RefreshState();
    }

    /// <summary>
    /// Recomputes a row when its item code or its counted quantity changes. Any other column only
    /// reaches MarkModified and RefreshState at the end.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        decimal difference = default(decimal);
        decimal unitCost = default(decimal);
        decimal previousDifference = default(decimal);
        decimal systemQty = default(decimal);
        decimal amount = default(decimal);
        decimal openingQty = default(decimal);
        decimal receivedQty = default(decimal);
        decimal issuedQty = default(decimal);
        decimal balanceQty;
        decimal countedQty;
        string description = string.Empty;
        string unit = string.Empty;
        string category = string.Empty;
        string itemCode = string.Empty;
        string itemType = string.Empty;
        string status = string.Empty;
        string rowKey = string.Empty;
        try
        {
            // Read inside a try because the value can be missing, for example on the new-item row;
            // status then stays empty.
            status = this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
        }
        catch (Exception)
        {
        }
        // For a code entry, fills the row from currentItem, which OnValidatingEditor set just
        // before, and from LoadBalance for the selected warehouse.
        if (e.Column.FieldName.Equals(StringTable.Get(1114663675)))
        {
            itemCode = this.currentItem.GetItemCode();
            description = this.currentItem.GetDescription();
            unit = this.currentItem.GetUnit();
            itemType = this.currentItem.GetItemType();
            category = this.currentItem.GetCategory();
            // Unit cost of the default quantity in the item's unit. It is later multiplied by the
            // absolute difference to give the amount.
            unitCost = this.priceCalculator.GetUnitCost(itemCode, unit, AppSettings.DefaultQuantity, decimal.One);
            this.LoadBalance(itemCode, out balanceQty, out countedQty);
            this.rowCounter++;
            // The key joins the warehouse text, the item code, the current tick count and the
            // current user, so each entry gets its own key even for the same item. Batch lines are
            // matched to the row through this key.
            string newKey = this.warehouseCombo.Text + StringTable.Get(1114678098) + itemCode + StringTable.Get(1114670870) + DateTime.Now.Ticks + StringTable.Get(1114670870) + ValueConverter.GetCurrentUser();
            // This is the stored counted quantity minus the system balance, the same counted minus
            // system used when the count is edited below.
            difference = countedQty - balanceQty;
            // Only a row with no status gets the fresh-entry status; a row that already has a
            // status keeps it.
            if (status.Equals(string.Empty))
            {
                this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
            }
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), newKey);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), description);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114749296), this.warehouseCombo.EditValue);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663403), unit);
            // Writes the opening, received and issued quantities as zero; the amount and the
            // original difference also start at zero.
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1115537283), openingQty);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1115287798), receivedQty);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1115287750), issuedQty);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114928469), balanceQty);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114928454), countedQty);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114928501), difference);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1115537313), decimal.Zero);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114666594), unitCost);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114745477), decimal.Zero);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679850), this.entryDateEdit.DateTime);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), itemType);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114687429), category);
            if (itemType.Equals(StringTable.Get(1114675194)))
            {
                if (difference > decimal.Zero)
                {
                    this.LoadBatches(rowKey, StringTable.Get(1114640298));
                }
                else if (difference < decimal.Zero)
                {
                    this.LoadBatches(rowKey, StringTable.Get(1114639730));
                }
            }
            // Locks the code column once a code is entered, so the code cannot be changed without
            // deleting the row.
            this.codeColumn.OptionsColumn.AllowEdit = false;
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114928454)))
        {
            try
            {
                // Example: a system quantity of 10 and an entered 7 give a difference of -3, and
                // with a unit cost of 2.50 the amount is 2.50 × 3 = 7.50. The amount always uses
                // the absolute difference. A value that cannot be converted lands in the catch
                // below and leaves the row as it was.
                decimal enteredQty = Convert.ToDecimal(newValue);
                rowKey = this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)).ToString();
                previousDifference = Convert.ToDecimal(this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114928501)));
                systemQty = Convert.ToDecimal(this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114928469)));
                difference = enteredQty - systemQty;
                unitCost = Convert.ToDecimal(this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114666594)));
                amount = unitCost * Math.Abs(difference);
                this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114745477), amount);
                this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114928501), difference);
                // A row that is not a fresh entry, such as a loaded one, gets a changed status
                // once its count is edited.
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                itemType = this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)).ToString();
                if (itemType.Equals(StringTable.Get(1114675194)))
                {
                    // When the sign flips, lines of the old direction no longer apply and are
                    // removed. Going from -2 to 0 or +1 drops the key's out-batch lines, and going
                    // from +2 to 0 or -1 drops its in-batch lines. A change within the same sign
                    // keeps them.
                    if (previousDifference < decimal.Zero)
                    {
                        if (difference >= decimal.Zero)
                        {
                            UiHelper.RemoveRowsMatchingCode(this.outBatchTable, rowKey);
                        }
                    }
                    else if (previousDifference > decimal.Zero)
                    {
                        if (difference <= decimal.Zero)
                        {
                            UiHelper.RemoveRowsMatchingCode(this.inBatchTable, rowKey);
                        }
                    }
                }
                if (itemType.Equals(StringTable.Get(1114675194)))
                {
                    if (difference > decimal.Zero)
                    {
                        this.LoadBatches(rowKey, StringTable.Get(1114640298));
                    }
                    else if (difference < decimal.Zero)
                    {
                        this.LoadBatches(rowKey, StringTable.Get(1114639730));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        // Every handled change marks the form modified and checks the warehouse lock again.
        this.MarkModified();
        this.RefreshState();
    }

    /// <summary>
    /// For rows with a code it marks the form modified. When the focused column is the warehouse
    /// column, it also sets the system quantity to zero and the difference to the counted quantity,
    /// so a count of 5 gives a difference of 5. Rows without a code are left alone.
    /// </summary>
    private void OnCellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string fieldName = string.Empty;
        decimal systemQty = default(decimal);
        decimal difference = default(decimal);
        try
        {
            itemCode = Convert.ToString(this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            fieldName = this.ledgerView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        if (fieldName.Equals(StringTable.Get(1114749296)))
        {
            difference = Convert.ToDecimal(this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114928454))) - systemQty;
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114928469), systemQty);
            this.ledgerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114928501), difference);
        }
        this.MarkModified();
    }

    /// <summary>
    /// A row without an item code fails validation, and OnInvalidRowException then stops the grid
    /// from showing its own message. isNewRow is cleared only for a row that passed, so a failed
    /// row can still take a code.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        string itemCode = string.Empty;
        try
        {
            itemCode = Convert.ToString(this.ledgerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            SendKeys.Send(StringTable.Get(1114641750));
            e.Valid = false;
        }
        this.SetRowEditing(true);
        if (e.Valid) this.isNewRow = false;
    }

    /// <summary>
    /// Validates typed codes in the code column only. An empty value passes untouched. A code on an
    /// existing row is refused with an error, so codes can be typed only on the new-item row.
    /// </summary>
    private void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        string enteredCode = string.Empty;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        string description = string.Empty;
        string unit = string.Empty;
        string itemType = string.Empty;
        string category = string.Empty;
        decimal price = default(decimal);
        try
        {
            fieldName = this.ledgerView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }
        if (fieldName.Equals(StringTable.Get(1114663675)))
        {
            try
            {
                enteredCode = e.Value.ToString().Trim();
            }
            catch (Exception)
            {
            }
            if (enteredCode.Equals(string.Empty))
            {
                return;
            }
            if (!this.isNewRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }
            // Exact-match lookup. Results 0 and 1 are accepted; any other result clears the value
            // and marks it invalid.
            int lookupResult = this.itemLookup.LookupItemByMatch(enteredCode, ref itemCode, ref itemName, ref description, ref unit, ref price, ref itemType, ref category, ValueConverter.MatchMode.Exact);
            if (lookupResult == 0 || lookupResult == 1)
            {
                this.currentItem.SetCode(itemCode);
                this.currentItem.SetName(itemName);
                this.currentItem.SetDescription(description);
                this.currentItem.SetUnit(unit);
                this.currentItem.SetItemType(itemType);
                this.currentItem.SetPrice(price);
                this.currentItem.SetCategory(category);
                // Replaces the unit from the lookup with priceCalculator's default unit for the
                // item; OnCellValueChanged writes that default unit into the row.
                this.currentItem.SetUnit(this.priceCalculator.GetDefaultUnit(itemCode));
                // Refuses an item already in the grid with a message. e.Valid stays false,
                // although the next line sets e.Value back to the matched code in both cases.
                if (ValueConverter.ContainsValue(this.ledgerTable, StringTable.Get(1114663675), itemCode))
                {
                    MessageBox.Show(string.Format(StringTable.Get(1115550420), itemCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    SendKeys.Send(StringTable.Get(1114641750));
                    SendKeys.Send(StringTable.Get(1114641750));
                    e.Value = null;
                    e.Valid = false;
                }
                // On success the editor gets the code found by the lookup, not the text that was
                // typed.
                e.Value = itemCode;
                return;
            }
            else
            {
                SendKeys.Send(StringTable.Get(1114641750));
                SendKeys.Send(StringTable.Get(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
        }
    }

    /// <summary>
    /// Runs every second from the clock timer set up in InitializeComponent.
    /// </summary>
    private void OnClockTick(object sender, EventArgs e)
    {
        this.clockEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    /// <summary>
    /// Closing passes two checks. First, ValidateBatches(true) lists mismatched batch lines and
    /// lets the user close anyway. Then, in MODIFY or NEW, a Yes/No/Cancel prompt follows. Yes
    /// saves and keeps the form open, Cancel keeps it open, and No drops the entry through
    /// CancelEntry(false) and lets the form close.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.ValidateBatches(true) == 1)
        {
            e.Cancel = true;
            return;
        }
        if (this.editMode == ValueConverter.EditMode.MODIFY || this.editMode == ValueConverter.EditMode.NEW)
        {
            DialogResult dialogResult = MessageBox.Show(StringTable.Get(1115547861), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                this.SaveEntries();
                e.Cancel = true;
                return;
            }
            if (dialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (dialogResult == DialogResult.No)
            {
                this.CancelEntry(false);
            }
        }
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Makes the batch stock follow the newly chosen warehouse.
    /// </summary>
    private void OnWarehouseChanged(object sender, EventArgs e)
    {
        this.LoadBatchStock(null);
        this.MarkModified();
    }

    /// <summary>
    /// Enter sends a key sequence of its own. F11 saves and F12 cancels when their buttons are
    /// enabled, and Ctrl+End closes the form. Page Down moves focus to the grid, or from the grid
    /// to the delete button, and Ctrl+P prints when printing is enabled.
    /// </summary>
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Get(1114684991));
        }
        Keys keyCode = e.KeyCode;
        if (keyCode != Keys.P)
        {
            switch (keyCode)
            {
                case Keys.F11:
                    e.Handled = true;
                    if (this.saveButton.Enabled)
                    {
                        this.OnSaveClick(null, null);
                        return;
                    }
                    break;
                case Keys.F12:
                    e.Handled = true;
                    if (this.cancelButton.Enabled)
                    {
                        this.OnCancelClick(null, null);
                        return;
                    }
                    break;
                default:
                    switch (keyCode)
                    {
                        case Keys.End:
                            if (e.Control)
                            {
                                this.OnCloseClick(null, null);
                                return;
                            }
                            break;
                        case Keys.Next:
                            if (!this.ledgerGrid.Focused)
                            {
                                this.ledgerGrid.Focus();
                                return;
                            }
                            this.deleteRowButton.Focus();
                            break;
                    }
                    break;
            }
        }
        else if (e.Control && this.printButton.Enabled)
        {
            this.OnPrintClick(null, null);
            return;
        }
    }

    /// <summary>
    /// Delete removes the selected row. Every other key goes to the form's handler, which is how
    /// form shortcuts still work while KeyPreview is off inside the grid.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.OnDeleteRowClick(null, null);
            return;
        }
        this.OnFormKeyDown(sender, e);
    }

    /// <summary>
    /// Turns KeyPreview off while the grid has focus, so the form does not handle grid keys twice;
    /// OnGridKeyDown forwards them instead.
    /// </summary>
    private void OnGridEnter(object sender, EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    /// <summary>
    /// Restores form-level key handling and checks the warehouse lock again.
    /// </summary>
    private void OnGridLeave(object sender, EventArgs e)
    {
        base.KeyPreview = true;
        this.RefreshState();
    }

    private void OnDeleteRowEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnBatchEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnSaveEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnCancelEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnCloseEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// Stops the grid from showing its own message for a row that failed OnValidateRow.
    /// </summary>
    private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// A negative row handle is the new-item row. Entering it sets isNewRow, so OnValidatingEditor
    /// accepts a code there.
    /// </summary>
    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = this.ledgerView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!this.isNewRow && fieldName.Equals(StringTable.Get(1114663675)))
            {
                this.SetRowEditing(false);
            }
            this.isNewRow = true;
        }
        else
        {
            this.isNewRow = false;
        }
    }

    private void OnRowUpdated(object sender, RowObjectEventArgs e)
    {
        this.RefreshState();
    }

    /// <summary>
    /// Paints rows that carry the loaded status YellowGreen, so saved rows stand out from new
    /// entries.
    /// </summary>
    private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        int rowHandle = e.RowHandle;
        string status = string.Empty;
        try
        {
            if (rowHandle >= 0)
            {
                status = this.ledgerView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            }
        }
        catch (Exception)
        {
        }
        if (status.Equals(StringTable.Get(1114641560)))
        {
            e.Appearance.BackColor = Color.YellowGreen;
        }
    }

    /// <summary>
    /// Checking the button opens the period picker. A result of 0 unchecks the button, which raises
    /// this handler again and runs the unchecked path. With a period chosen, the saved rows are
    /// loaded and saving is turned off. Unchecking clears the grid, restores the normal layout and
    /// saving, resets the form and sets NEW.
    /// </summary>
    private void OnHistoryCheckedChanged(object sender, EventArgs e)
    {
        if (this.historyCheckButton.Checked)
        {
            this.historyCheckButton.Image = Resources.checkbox_yes;
            PeriodPickerForm periodPicker = new PeriodPickerForm();
            if (periodPicker.ShowPicker() == 0)
            {
                this.historyCheckButton.Checked = false;
                return;
            }
            this.periodStart = periodPicker.GetStartDate();
            this.periodEnd = periodPicker.GetEndDate();
        }
        else
        {
            this.historyCheckButton.Image = Resources.checkbox_no;
        }
        if (this.historyCheckButton.Checked)
        {
            this.LoadHistory(this.GetReferenceNumber());
            this.saveButton.Enabled = false;
            return;
        }
        this.ledgerTable.Rows.Clear();
        this.ConfigureGrid();
        this.saveButton.Enabled = true;
        this.ResetForm();
        this.editMode = ValueConverter.EditMode.NEW;
    }

    /// <summary>
    /// Reloads history on a change to entryDateEdit, but only in history mode. When ResetForm sets
    /// the date, that change also reaches here.
    /// </summary>
    private void OnEntryDateChanged(object sender, EventArgs e)
    {
        if (this.historyCheckButton.Checked)
        {
            this.LoadHistory(this.GetReferenceNumber());
        }
    }

    /// <summary>
    /// Turns off the grid's context menus.
    /// </summary>
    private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
    }

    /// <summary>
    /// Keeps three value fields from going negative. In the first, -4 becomes 4 and 0 becomes 1; in
    /// the other two, -4 becomes 4 and 0 stays 0. Null and DBNull cells are skipped.
    /// </summary>
    private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object value = e.CellValue;
        if (value == null)
        {
            return;
        }
        if (value == DBNull.Value)
        {
            return;
        }
        if (fieldName.Equals(StringTable.Get(1114698715)))
        {
            decimal quantity = default(decimal);
            quantity = Convert.ToDecimal(value);
            if (quantity <= decimal.Zero)
            {
                quantity = Math.Abs(quantity);
                if (quantity == decimal.Zero)
                {
                    quantity = decimal.One;
                }
                this.ledgerView.SetRowCellValue(rowHandle, fieldName, quantity);
                return;
            }
        }
        else if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)))
        {
            decimal amount = default(decimal);
            amount = Convert.ToDecimal(value);
            if (amount < 0m)
            {
                amount = Math.Abs(amount);
                this.ledgerView.SetRowCellValue(rowHandle, fieldName, amount);
            }
        }
    }

    /// <summary>
    /// Disposes the designer container, which owns the clock timer.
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
    /// Designer layout with three docked areas: the top panel, the grid and the bottom panel. The
    /// grid has eighteen columns bound by field name to the ledger table, and only code,
    /// description, unit, warehouse, date, system, counted and difference are set visible.
    /// Multi-select is on, and the new-item row sits at the bottom. The code and counted columns
    /// start as non-editable, and the handlers above are wired to their events here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LedgerForm2));
        this.batchButton = new SimpleButton();
        this.locationEdit = new TextEdit();
        this.deleteRowButton = new SimpleButton();
        this.userEdit = new TextEdit();
        this.clockEdit = new TextEdit();
        this.ledgerGrid = new DevExpress.XtraGrid.GridControl();
        this.ledgerView = new GridView();
        this.keyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeEditor = new RepositoryItemTextEdit();
        this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.warehouseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.receivedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.issuedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.systemQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.countedQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityEditor = new RepositoryItemTextEdit();
        this.differenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.costColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.originalDifferenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.buttonPanel = new PanelControl();
        this.printButton = new SimpleButton();
        this.cancelButton = new SimpleButton();
        this.closePanel = new Panel();
        this.closeButton = new SimpleButton();
        this.saveButton = new SimpleButton();
        this.spareView = new GridView();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.bottomPanel = new Panel();
        this.bottomRightPanel = new Panel();
        this.topPanel = new Panel();
        this.historyCheckButton = new CheckButton();
        this.warehouseLabel = new LabelControl();
        this.warehouseCombo = new ComboBoxEdit();
        this.warningLabel = new LabelControl();
        this.entryDateEdit = new DateEdit();
        this.entryDateLabel = new LabelControl();
        this.infoPanel = new Panel();
        this.userLabel = new LabelControl();
        this.dateLabel = new LabelControl();
        ((ISupportInitialize)this.locationEdit.Properties).BeginInit();
        ((ISupportInitialize)this.userEdit.Properties).BeginInit();
        ((ISupportInitialize)this.clockEdit.Properties).BeginInit();
        ((ISupportInitialize)this.ledgerGrid).BeginInit();
        ((ISupportInitialize)this.ledgerView).BeginInit();
        ((ISupportInitialize)this.codeEditor).BeginInit();
        ((ISupportInitialize)this.quantityEditor).BeginInit();
        ((ISupportInitialize)this.buttonPanel).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        ((ISupportInitialize)this.spareView).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.topPanel.SuspendLayout();
        ((ISupportInitialize)this.warehouseCombo.Properties).BeginInit();
        ((ISupportInitialize)this.entryDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.entryDateEdit.Properties).BeginInit();
        this.infoPanel.SuspendLayout();
        base.SuspendLayout();
        this.batchButton.Location = new Point(90, 6);
        this.batchButton.Name = StringTable.Get(1115376830);
        this.batchButton.Size = new Size(81, 23);
        this.batchButton.TabIndex = 1;
        this.batchButton.TabStop = false;
        this.batchButton.Text = StringTable.Get(1114986427);
        this.batchButton.Click += new EventHandler(this.OnBatchClick);
        this.batchButton.Enter += new EventHandler(this.OnBatchEnter);
        this.locationEdit.Location = new Point(62, 58);
        this.locationEdit.Name = StringTable.Get(1114700962);
        this.locationEdit.Size = new Size(30, 20);
        this.locationEdit.TabIndex = 4;
        this.locationEdit.Visible = false;
        this.deleteRowButton.Location = new Point(5, 6);
        this.deleteRowButton.Name = StringTable.Get(1114641730);
        this.deleteRowButton.Size = new Size(81, 23);
        this.deleteRowButton.TabIndex = 0;
        this.deleteRowButton.TabStop = false;
        this.deleteRowButton.Text = StringTable.Get(1114796786);
        this.deleteRowButton.Click += new EventHandler(this.OnDeleteRowClick);
        this.deleteRowButton.Enter += new EventHandler(this.OnDeleteRowEnter);
        this.userEdit.Enabled = false;
        this.userEdit.Location = new Point(62, 32);
        this.userEdit.Name = StringTable.Get(1114701174);
        this.userEdit.Size = new Size(63, 20);
        this.userEdit.TabIndex = 3;
        this.clockEdit.Enabled = false;
        this.clockEdit.Location = new Point(62, 9);
        this.clockEdit.Name = StringTable.Get(1114701154);
        this.clockEdit.Size = new Size(63, 20);
        this.clockEdit.TabIndex = 1;
        this.ledgerGrid.Dock = DockStyle.Fill;
        this.ledgerGrid.Location = new Point(0, 89);
        this.ledgerGrid.MainView = this.ledgerView;
        this.ledgerGrid.Name = StringTable.Get(1114686157);
        this.ledgerGrid.RepositoryItems.AddRange(new RepositoryItem[]
        {
            this.codeEditor,
            this.quantityEditor
        });
        this.ledgerGrid.Size = new Size(832, 254);
        this.ledgerGrid.TabIndex = 1;
        this.ledgerGrid.ViewCollection.AddRange(new BaseView[]
        {
            this.ledgerView
        });
        this.ledgerGrid.Enter += new EventHandler(this.OnGridEnter);
        this.ledgerGrid.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
        this.ledgerGrid.Leave += new EventHandler(this.OnGridLeave);
        this.ledgerView.AppearancePrint.GroupRow.BackColor = Color.White;
        this.ledgerView.AppearancePrint.GroupRow.Options.UseBackColor = true;
        this.ledgerView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
        {
            this.keyColumn,
            this.statusColumn,
            this.itemTypeColumn,
            this.categoryColumn,
            this.codeColumn,
            this.descriptionColumn,
            this.unitColumn,
            this.warehouseColumn,
            this.dateColumn,
            this.openingColumn,
            this.receivedColumn,
            this.issuedColumn,
            this.systemQtyColumn,
            this.countedQtyColumn,
            this.differenceColumn,
            this.costColumn,
            this.amountColumn,
            this.originalDifferenceColumn
        });
        this.ledgerView.GridControl = this.ledgerGrid;
        this.ledgerView.Name = StringTable.Get(1114686202);
        this.ledgerView.OptionsNavigation.AutoMoveRowFocus = false;
        this.ledgerView.OptionsNavigation.UseTabKey = false;
        this.ledgerView.OptionsSelection.MultiSelect = true;
        this.ledgerView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        this.ledgerView.OptionsView.ShowGroupPanel = false;
        this.ledgerView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
        this.ledgerView.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        this.ledgerView.PopupMenuShowing += new PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
        this.ledgerView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
        this.ledgerView.InitNewRow += new InitNewRowEventHandler(this.OnInitNewRow);
        this.ledgerView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
        this.ledgerView.CellValueChanged += new CellValueChangedEventHandler(this.OnCellValueChanged);
        this.ledgerView.CellValueChanging += new CellValueChangedEventHandler(this.OnCellValueChanging);
        this.ledgerView.InvalidRowException += new InvalidRowExceptionEventHandler(this.OnInvalidRowException);
        this.ledgerView.ValidateRow += new ValidateRowEventHandler(this.OnValidateRow);
        this.ledgerView.RowUpdated += new RowObjectEventHandler(this.OnRowUpdated);
        this.ledgerView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.OnValidatingEditor);
        this.keyColumn.Caption = StringTable.Get(1114641807);
        this.keyColumn.FieldName = StringTable.Get(1114679833);
        this.keyColumn.Name = StringTable.Get(1114641855);
        this.keyColumn.Width = 60;
        this.statusColumn.Caption = StringTable.Get(1114641825);
        this.statusColumn.FieldName = StringTable.Get(1114638846);
        this.statusColumn.Name = StringTable.Get(1114640976);
        this.statusColumn.Width = 30;
        this.itemTypeColumn.Caption = StringTable.Get(1114769599);
        this.itemTypeColumn.FieldName = StringTable.Get(1114769599);
        this.itemTypeColumn.Name = StringTable.Get(1115377011);
        this.itemTypeColumn.Width = 66;
        this.categoryColumn.Caption = StringTable.Get(1114682231);
        this.categoryColumn.FieldName = StringTable.Get(1114687429);
        this.categoryColumn.Name = StringTable.Get(1115376995);
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.codeColumn.Caption = StringTable.Get(1114737465);
        this.codeColumn.ColumnEdit = this.codeEditor;
        this.codeColumn.FieldName = StringTable.Get(1114663675);
        this.codeColumn.Name = StringTable.Get(1114737449);
        this.codeColumn.OptionsColumn.AllowEdit = false;
        this.codeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.codeColumn.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn.OptionsFilter.AllowFilter = false;
        this.codeColumn.Visible = true;
        this.codeColumn.VisibleIndex = 0;
        this.codeColumn.Width = 58;
        this.codeEditor.AutoHeight = false;
        this.codeEditor.Name = StringTable.Get(1114757604);
        this.descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.descriptionColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.descriptionColumn.Caption = StringTable.Get(1114686122);
        this.descriptionColumn.FieldName = StringTable.Get(1114645252);
        this.descriptionColumn.Name = StringTable.Get(1114643526);
        this.descriptionColumn.OptionsColumn.AllowEdit = false;
        this.descriptionColumn.OptionsColumn.AllowFocus = false;
        this.descriptionColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.descriptionColumn.OptionsColumn.ReadOnly = true;
        this.descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        this.descriptionColumn.OptionsFilter.AllowFilter = false;
        this.descriptionColumn.Visible = true;
        this.descriptionColumn.VisibleIndex = 1;
        this.descriptionColumn.Width = 154;
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.unitColumn.Caption = StringTable.Get(1114663655);
        this.unitColumn.FieldName = StringTable.Get(1114663403);
        this.unitColumn.Name = StringTable.Get(1114737553);
        this.unitColumn.OptionsColumn.AllowEdit = false;
        this.unitColumn.OptionsColumn.AllowFocus = false;
        this.unitColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.unitColumn.OptionsColumn.ReadOnly = true;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 2;
        this.unitColumn.Width = 56;
        this.warehouseColumn.AppearanceCell.Options.UseTextOptions = true;
        this.warehouseColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.warehouseColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.warehouseColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.warehouseColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
        this.warehouseColumn.Caption = StringTable.Get(1114834493);
        this.warehouseColumn.FieldName = StringTable.Get(1114749296);
        this.warehouseColumn.Name = StringTable.Get(1115387520);
        this.warehouseColumn.OptionsColumn.AllowEdit = false;
        this.warehouseColumn.OptionsColumn.AllowFocus = false;
        this.warehouseColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.warehouseColumn.OptionsColumn.ReadOnly = true;
        this.warehouseColumn.OptionsFilter.AllowAutoFilter = false;
        this.warehouseColumn.OptionsFilter.AllowFilter = false;
        this.warehouseColumn.Visible = true;
        this.warehouseColumn.VisibleIndex = 3;
        this.warehouseColumn.Width = 60;
        this.dateColumn.AppearanceCell.Options.UseTextOptions = true;
        this.dateColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.dateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.dateColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
        this.dateColumn.Caption = StringTable.Get(1114867541);
        this.dateColumn.FieldName = StringTable.Get(1114679850);
        this.dateColumn.Name = StringTable.Get(1115129386);
        this.dateColumn.OptionsColumn.AllowEdit = false;
        this.dateColumn.OptionsColumn.AllowFocus = false;
        this.dateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.dateColumn.OptionsColumn.ReadOnly = true;
        this.dateColumn.OptionsFilter.AllowAutoFilter = false;
        this.dateColumn.OptionsFilter.AllowFilter = false;
        this.dateColumn.Visible = true;
        this.dateColumn.VisibleIndex = 4;
        this.dateColumn.Width = 71;
        this.openingColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.openingColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.openingColumn.Caption = StringTable.Get(1115547909);
        this.openingColumn.FieldName = StringTable.Get(1115537283);
        this.openingColumn.Name = StringTable.Get(1115547952);
        this.openingColumn.OptionsColumn.AllowEdit = false;
        this.openingColumn.OptionsColumn.AllowFocus = false;
        this.openingColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.openingColumn.OptionsColumn.ReadOnly = true;
        this.openingColumn.OptionsFilter.AllowAutoFilter = false;
        this.openingColumn.OptionsFilter.AllowFilter = false;
        this.openingColumn.Width = 65;
        this.receivedColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.receivedColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.receivedColumn.Caption = StringTable.Get(1114642818);
        this.receivedColumn.FieldName = StringTable.Get(1115287798);
        this.receivedColumn.Name = StringTable.Get(1115547937);
        this.receivedColumn.OptionsColumn.AllowEdit = false;
        this.receivedColumn.OptionsColumn.AllowFocus = false;
        this.receivedColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.receivedColumn.OptionsColumn.ReadOnly = true;
        this.receivedColumn.OptionsFilter.AllowAutoFilter = false;
        this.receivedColumn.OptionsFilter.AllowFilter = false;
        this.receivedColumn.Width = 65;
        this.issuedColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.issuedColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.issuedColumn.Caption = StringTable.Get(1114642862);
        this.issuedColumn.FieldName = StringTable.Get(1115287750);
        this.issuedColumn.Name = StringTable.Get(1115386946);
        this.issuedColumn.OptionsColumn.AllowEdit = false;
        this.issuedColumn.OptionsColumn.AllowFocus = false;
        this.issuedColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.issuedColumn.OptionsColumn.ReadOnly = true;
        this.issuedColumn.OptionsFilter.AllowAutoFilter = false;
        this.issuedColumn.OptionsFilter.AllowFilter = false;
        this.issuedColumn.Width = 65;
        this.systemQtyColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.systemQtyColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.systemQtyColumn.Caption = StringTable.Get(1115550455);
        this.systemQtyColumn.FieldName = StringTable.Get(1114928469);
        this.systemQtyColumn.Name = StringTable.Get(1115548115);
        this.systemQtyColumn.OptionsColumn.AllowEdit = false;
        this.systemQtyColumn.OptionsColumn.AllowFocus = false;
        this.systemQtyColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.systemQtyColumn.OptionsColumn.ReadOnly = true;
        this.systemQtyColumn.OptionsFilter.AllowAutoFilter = false;
        this.systemQtyColumn.OptionsFilter.AllowFilter = false;
        this.systemQtyColumn.Visible = true;
        this.systemQtyColumn.VisibleIndex = 5;
        this.systemQtyColumn.Width = 65;
        this.countedQtyColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.countedQtyColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.countedQtyColumn.Caption = StringTable.Get(1115550360);
        this.countedQtyColumn.ColumnEdit = this.quantityEditor;
        this.countedQtyColumn.FieldName = StringTable.Get(1114928454);
        this.countedQtyColumn.Name = StringTable.Get(1115548131);
        this.countedQtyColumn.OptionsColumn.AllowEdit = false;
        this.countedQtyColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.countedQtyColumn.OptionsFilter.AllowAutoFilter = false;
        this.countedQtyColumn.OptionsFilter.AllowFilter = false;
        this.countedQtyColumn.Visible = true;
        this.countedQtyColumn.VisibleIndex = 6;
        this.countedQtyColumn.Width = 65;
        this.quantityEditor.AutoHeight = false;
        this.quantityEditor.Name = StringTable.Get(1114644591);
        this.differenceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.differenceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.differenceColumn.Caption = StringTable.Get(1115033216);
        this.differenceColumn.FieldName = StringTable.Get(1114928501);
        this.differenceColumn.Name = StringTable.Get(1115033260);
        this.differenceColumn.OptionsColumn.AllowEdit = false;
        this.differenceColumn.OptionsColumn.AllowFocus = false;
        this.differenceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.differenceColumn.OptionsColumn.ReadOnly = true;
        this.differenceColumn.OptionsFilter.AllowAutoFilter = false;
        this.differenceColumn.OptionsFilter.AllowFilter = false;
        this.differenceColumn.Visible = true;
        this.differenceColumn.VisibleIndex = 7;
        this.differenceColumn.Width = 65;
        this.costColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.costColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.costColumn.Caption = StringTable.Get(1114663786);
        this.costColumn.FieldName = StringTable.Get(1114666594);
        this.costColumn.Name = StringTable.Get(1114737540);
        this.costColumn.OptionsColumn.AllowEdit = false;
        this.costColumn.OptionsColumn.AllowFocus = false;
        this.costColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.costColumn.OptionsColumn.ReadOnly = true;
        this.costColumn.OptionsFilter.AllowAutoFilter = false;
        this.costColumn.OptionsFilter.AllowFilter = false;
        this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.amountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.amountColumn.Caption = StringTable.Get(1114637804);
        this.amountColumn.FieldName = StringTable.Get(1114745477);
        this.amountColumn.Name = StringTable.Get(1114760734);
        this.amountColumn.OptionsColumn.AllowEdit = false;
        this.amountColumn.OptionsColumn.AllowFocus = false;
        this.amountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.amountColumn.OptionsColumn.ReadOnly = true;
        this.amountColumn.OptionsFilter.AllowAutoFilter = false;
        this.amountColumn.OptionsFilter.AllowFilter = false;
        this.originalDifferenceColumn.Caption = StringTable.Get(1115550349);
        this.originalDifferenceColumn.FieldName = StringTable.Get(1115537313);
        this.originalDifferenceColumn.Name = StringTable.Get(1115548039);
        this.originalDifferenceColumn.OptionsColumn.AllowEdit = false;
        this.originalDifferenceColumn.OptionsColumn.AllowFocus = false;
        this.buttonPanel.BorderStyle = BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.printButton);
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.saveButton);
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.Location = new Point(0, 40);
        this.buttonPanel.Name = StringTable.Get(1114701104);
        this.buttonPanel.Size = new Size(832, 36);
        this.buttonPanel.TabIndex = 3;
        this.printButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1114686724));
        this.printButton.Location = new Point(189, 6);
        this.printButton.Name = StringTable.Get(1114686761);
        this.printButton.Size = new Size(84, 24);
        this.printButton.TabIndex = 2;
        this.printButton.Text = StringTable.Get(1114686936);
        this.printButton.Visible = false;
        this.printButton.Click += new EventHandler(this.OnPrintClick);
        this.cancelButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1114677104));
        this.cancelButton.Location = new Point(99, 6);
        this.cancelButton.Name = StringTable.Get(1114677093);
        this.cancelButton.Size = new Size(84, 24);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = StringTable.Get(1114684971);
        this.cancelButton.Click += new EventHandler(this.OnCancelClick);
        this.cancelButton.Enter += new EventHandler(this.OnCancelEnter);
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = DockStyle.Right;
        this.closePanel.Location = new Point(730, 0);
        this.closePanel.Name = StringTable.Get(1114701308);
        this.closePanel.Size = new Size(102, 36);
        this.closePanel.TabIndex = 3;
        this.closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1114686932));
        this.closeButton.Location = new Point(12, 6);
        this.closeButton.Name = StringTable.Get(1114686969);
        this.closeButton.Size = new Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.Get(1114686952);
        this.closeButton.Click += new EventHandler(this.OnCloseClick);
        this.closeButton.Enter += new EventHandler(this.OnCloseEnter);
        this.saveButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1114684967));
        this.saveButton.Location = new Point(9, 6);
        this.saveButton.Name = StringTable.Get(1114676547);
        this.saveButton.Size = new Size(84, 24);
        this.saveButton.TabIndex = 0;
        this.saveButton.Text = StringTable.Get(1114676595);
        this.saveButton.Click += new EventHandler(this.OnSaveClick);
        this.saveButton.Enter += new EventHandler(this.OnSaveEnter);
        this.spareView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        this.spareView.Name = StringTable.Get(1114701301);
        this.spareView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.spareView.OptionsView.ShowGroupPanel = false;
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new EventHandler(this.OnClockTick);
        this.bottomPanel.Controls.Add(this.bottomRightPanel);
        this.bottomPanel.Controls.Add(this.buttonPanel);
        this.bottomPanel.Controls.Add(this.batchButton);
        this.bottomPanel.Controls.Add(this.deleteRowButton);
        this.bottomPanel.Dock = DockStyle.Bottom;
        this.bottomPanel.Location = new Point(0, 343);
        this.bottomPanel.Name = StringTable.Get(1114701199);
        this.bottomPanel.Size = new Size(832, 76);
        this.bottomPanel.TabIndex = 2;
        this.bottomRightPanel.Dock = DockStyle.Right;
        this.bottomRightPanel.Location = new Point(334, 0);
        this.bottomRightPanel.Name = StringTable.Get(1114641690);
        this.bottomRightPanel.Size = new Size(498, 40);
        this.bottomRightPanel.TabIndex = 2;
        this.topPanel.Controls.Add(this.historyCheckButton);
        this.topPanel.Controls.Add(this.warehouseLabel);
        this.topPanel.Controls.Add(this.warehouseCombo);
        this.topPanel.Controls.Add(this.warningLabel);
        this.topPanel.Controls.Add(this.entryDateEdit);
        this.topPanel.Controls.Add(this.entryDateLabel);
        this.topPanel.Controls.Add(this.infoPanel);
        this.topPanel.Dock = DockStyle.Top;
        this.topPanel.Location = new Point(0, 0);
        this.topPanel.Name = StringTable.Get(1114686948);
        this.topPanel.Size = new Size(832, 89);
        this.topPanel.TabIndex = 0;
        this.historyCheckButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1115550384));
        this.historyCheckButton.Location = new Point(230, 47);
        this.historyCheckButton.Name = StringTable.Get(1115550554);
        this.historyCheckButton.Size = new Size(254, 23);
        this.historyCheckButton.TabIndex = 9;
        this.historyCheckButton.Text = StringTable.Get(1115550542);
        this.historyCheckButton.CheckedChanged += new EventHandler(this.OnHistoryCheckedChanged);
        this.warehouseLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.warehouseLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.warehouseLabel.Location = new Point(13, 52);
        this.warehouseLabel.Name = StringTable.Get(1114685316);
        this.warehouseLabel.Size = new Size(70, 13);
        this.warehouseLabel.TabIndex = 5;
        this.warehouseLabel.Text = StringTable.Get(1114642706);
        this.warehouseCombo.Location = new Point(90, 49);
        this.warehouseCombo.Name = StringTable.Get(1114696488);
        this.warehouseCombo.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.warehouseCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.warehouseCombo.Size = new Size(129, 20);
        this.warehouseCombo.TabIndex = 6;
        this.warehouseCombo.SelectedIndexChanged += new EventHandler(this.OnWarehouseChanged);
        this.warningLabel.Appearance.ForeColor = Color.Red;
        this.warningLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.warningLabel.Location = new Point(230, 28);
        this.warningLabel.Name = StringTable.Get(1115551326);
        this.warningLabel.Size = new Size(316, 13);
        this.warningLabel.TabIndex = 2;
        this.warningLabel.Text = StringTable.Get(1114678098);
        this.entryDateEdit.EditValue = null;
        this.entryDateEdit.Enabled = false;
        this.entryDateEdit.Location = new Point(90, 23);
        this.entryDateEdit.Name = StringTable.Get(1115551358);
        this.entryDateEdit.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.entryDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton()
        });
        this.entryDateEdit.Size = new Size(129, 20);
        this.entryDateEdit.TabIndex = 1;
        this.entryDateEdit.EditValueChanged += new EventHandler(this.OnEntryDateChanged);
        this.entryDateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.entryDateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.entryDateLabel.Location = new Point(14, 27);
        this.entryDateLabel.Name = StringTable.Get(1114676483);
        this.entryDateLabel.Size = new Size(70, 13);
        this.entryDateLabel.TabIndex = 0;
        this.entryDateLabel.Text = StringTable.Get(1114700721);
        this.infoPanel.Controls.Add(this.userLabel);
        this.infoPanel.Controls.Add(this.dateLabel);
        this.infoPanel.Controls.Add(this.clockEdit);
        this.infoPanel.Controls.Add(this.userEdit);
        this.infoPanel.Controls.Add(this.locationEdit);
        this.infoPanel.Dock = DockStyle.Right;
        this.infoPanel.Location = new Point(697, 0);
        this.infoPanel.Name = StringTable.Get(1114686880);
        this.infoPanel.Size = new Size(135, 89);
        this.infoPanel.TabIndex = 8;
        this.userLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.userLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.userLabel.Location = new Point(5, 35);
        this.userLabel.Name = StringTable.Get(1114699844);
        this.userLabel.Size = new Size(51, 13);
        this.userLabel.TabIndex = 2;
        this.userLabel.Text = StringTable.Get(1114699881);
        this.dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.dateLabel.Location = new Point(5, 12);
        this.dateLabel.Name = StringTable.Get(1114699878);
        this.dateLabel.Size = new Size(51, 13);
        this.dateLabel.TabIndex = 0;
        this.dateLabel.Text = StringTable.Get(1114700721);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(832, 419);
        base.Controls.Add(this.ledgerGrid);
        base.Controls.Add(this.topPanel);
        base.Controls.Add(this.bottomPanel);
        base.KeyPreview = true;
        base.Name = StringTable.Get(1115550488);
        this.Text = StringTable.Get(1115550467);
        base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        base.Load += new EventHandler(this.OnFormLoad);
        base.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
        ((ISupportInitialize)this.locationEdit.Properties).EndInit();
        ((ISupportInitialize)this.userEdit.Properties).EndInit();
        ((ISupportInitialize)this.clockEdit.Properties).EndInit();
        ((ISupportInitialize)this.ledgerGrid).EndInit();
        ((ISupportInitialize)this.ledgerView).EndInit();
        ((ISupportInitialize)this.codeEditor).EndInit();
        ((ISupportInitialize)this.quantityEditor).EndInit();
        ((ISupportInitialize)this.buttonPanel).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        ((ISupportInitialize)this.spareView).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.topPanel.ResumeLayout(false);
        ((ISupportInitialize)this.warehouseCombo.Properties).EndInit();
        ((ISupportInitialize)this.entryDateEdit.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.entryDateEdit.Properties).EndInit();
        this.infoPanel.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
