/*
 * Lets a user count stock for one day and one store, and saves the per-item adjustments with their
 * serial records as one batch. InitializeForm builds empty in-memory tables and fills the filter
 * combos. LoadData runs the query from BuildQuery for the chosen date, store, group and category
 * and fills adjustmentTable, which the grid shows. Editing the actual quantity goes through
 * gridView_CellValueChanged, which recomputes the difference and amount and flags the row.
 * editMode records whether edits are unsaved, and ApplyEditMode shows that on the buttons.
 * SaveAdjustments refuses to run while filters are unapplied or serial counts mismatch, then
 * queues commands on one RecordWriter3 and commits them together.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
public sealed class AdjustmentEntryForm : XtraForm
{
	/// <summary>
	/// Every loader here uses it in the same order: SetCommand, then AddParameter calls, then Fill
	/// into a table. A nonzero Fill result is treated as failure and ends that loader early.
	/// </summary>
	private QueryRunner queryRunner;
	/// <summary>
	/// Fills the group, store and category combos and checks a store's status before a save.
	/// </summary>
	private AppDataService appDataService;
	/// <summary>
	/// Replaced with a new instance in InitializeForm. It supplies configured lookup values and
	/// fills the warehouse lookup.
	/// </summary>
	private JournalWriter3 journalWriter;
	/// <summary>
	/// Converts quantities to base units and prices by unit rate. It also writes, deletes and
	/// queries serial records on a caller's writer.
	/// </summary>
	private PriceCalculator3 priceCalculator;
	/// <summary>
	/// Its restriction check decides whether the warehouse lookup may ever be unlocked.
	/// </summary>
	private PermissionChecker permissionChecker;
	private CacheEntryStore cacheEntryStore;
	/// <summary>
	/// Rows shown in the grid, one per item. CreateAdjustmentTable replaces the whole instance on
	/// every load, so any reference kept to an older table goes stale.
	/// </summary>
	private DataTable adjustmentTable;
	/// <summary>
	/// Serial rows for rows whose difference is positive. Each serial row carries the id of the
	/// adjustment row it belongs to, and CountInSerials, WriteSerials and the serial editors all
	/// match on that id.
	/// </summary>
	private DataTable inSerialTable;
	/// <summary>
	/// Serial rows for negative differences. They are keyed by row id like inSerialTable, with one
	/// extra column copied from the out-serial query.
	/// </summary>
	private DataTable outSerialTable;
	/// <summary>
	/// Serial stock of the selected store. LoadSerialStock fills it, and btnSerial_Click hands it
	/// to DetailForm when serials are picked for a negative difference.
	/// </summary>
	private DataTable serialStockTable;
	private int journalLineNo;
	/// <summary>
	/// Set by any change to the group, category, store or date, and cleared only at the end of
	/// LoadData and InitializeForm. While it is set, save, print and design are refused, so rows
	/// loaded under one set of filters are never saved or printed under another.
	/// </summary>
	private bool filterChanged;
	/// <summary>
	/// saveok after a load or a successful save; MarkModified moves it to print_already.
	/// FormClosing and btnLoad_Click treat both print_already and save as unsaved. ApplyEditMode
	/// updates the buttons for the current value.
	/// </summary>
	private ValueConverter.EditMode editMode;
	/// <summary>
	/// Set by every cell edit. It is cleared, after RefreshTotals runs, when the selection changes
	/// or focus leaves the grid.
	/// </summary>
	private bool amountChanged;
	/// <summary>
	/// Difference per row id as loaded. LoadData fills it, and it is cleared on load, after a
	/// successful save, and on refresh and close.
	/// </summary>
	private Dictionary<string, decimal> loadedDifferences = new Dictionary<string, decimal>();
	/// <summary>
	/// Difference per row id as read in SaveAdjustments. A repeated id is swallowed there, so the
	/// first value stays.
	/// </summary>
	private Dictionary<string, decimal> savedDifferences = new Dictionary<string, decimal>();
	private LineItem lineItem = new LineItem();
	/// <summary>
	/// Name of the adjustment table. Fill loads the grid query into it and btnDelete_Click deletes
	/// from it; SaveAdjustments writes to the same looked-up name.
	/// </summary>
	private string tableName = StringTable.Get(1115537399);
	/// <summary>
	/// Module code passed to every serial query, write and delete, and to the cache store, so
	/// serial records are looked up per module.
	/// </summary>
	private string moduleCode = StringTable.Get(1115344030);
	/// <summary>
	/// Filled from the journal writer's configured values each time InitializeForm runs.
	/// </summary>
	private string settingValue = string.Empty;
	/// <summary>
	/// Report dataset. PrepareReportData clears it, then adds the row table followed by the header
	/// table.
	/// </summary>
	private DataSet reportData = new DataSet(StringTable.Get(1114684547));
	private IContainer components;
	private PanelControl panelButtons;
	private Panel panelClose;
	private SimpleButton btnRefresh;
	private SimpleButton btnClose;
	private SimpleButton btnSave;
	private GridControl gridControl;
	private GridView gridView;
	private GridView gridView2;
	private TextEdit txtClock;
	private TextEdit txtUser;
	private GridColumn colItemCode;
	private GridColumn colItemName;
	private GridColumn colUnit;
	private SimpleButton btnPrint;
	private SimpleButton btnDelete;
	private GridColumn colId;
	private GridColumn colStatus;
	private System.Windows.Forms.Timer clockTimer;
	private TextEdit txtStoreCode;
	private SimpleButton btnSerial;
	private GridColumn colType;
	private Panel panelBottom;
	private Panel panelBottomRight;
	private Panel panelTop;
	private Panel panelTopRight;
	private LabelControl lblUser;
	private LabelControl lblClock;
	private RepositoryItemTextEdit repoItemCode;
	private LabelControl lblWarehouse;
	private LookUpEdit lookUpWarehouse;
	private GridColumn colStore;
	private RepositoryItemComboBox repoCombo;
	private LabelControl lblDate;
	private GridColumn colBookQty;
	private GridColumn colActualQty;
	private GridColumn colDifference;
	private GridColumn colPrice;
	private GridColumn colAmount;
	private RepositoryItemTextEdit repoActualQty;
	private GridColumn colDate;
	private LabelControl lblGroup;
	private ComboBoxEdit cmbGroup;
	private LabelControl lblCategory;
	private ComboBoxEdit cmbCategory;
	private LabelControl lblStore;
	private ComboBoxEdit cmbStore;
	private SimpleButton btnLoad;
	private GridColumn colRowNo;
	private GridColumn colSpec;
	private SimpleButton btnDesign;
	private GridColumn colBrand;
	private GridColumn colSubType;
	private GridColumn colOriginalDifference;
	private DateEdit dtDate;
	private GridColumn colOpening;
	private GridColumn colIn;
	private GridColumn colOut;
	private CheckButton btnSortDesc;
	private CheckButton btnSortAsc;
	private LabelControl lblSortBy;
	private ComboBoxEdit cmbSortBy;
	private LabelControl lblMessage;
	private GridColumn colCountedQty;
	/// <summary>
	/// InitializeComponent runs first because ApplyEditMode touches buttons that exist only after
	/// it. All three session-based services share ConfigValues.Session. Filling the combos and
	/// tables waits for the Load event.
	/// </summary>
	public AdjustmentEntryForm()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.journalWriter = new JournalWriter3();
		this.permissionChecker = new PermissionChecker();
		this.cacheEntryStore = new CacheEntryStore(this.moduleCode);
		this.editMode = ValueConverter.EditMode.saveok;
		this.ApplyEditMode();
		this.filterChanged = false;
	}
	/// <summary>
	/// InitializeForm resets controls and tables. editMode is then set to saveok without another
	/// ApplyEditMode call, since the constructor already applied that state.
	/// </summary>
	private void AdjustmentEntryForm_Load(object sender, EventArgs e)
	{
		this.InitializeForm();
		this.editMode = ValueConverter.EditMode.saveok;
	}
	/// <summary>
	/// Every save, delete, serial call and reload reads the bill id here, so it always follows the
	/// date picker at the moment of the call.
	/// </summary>
	private string GetBillId()
	{
		return this.BuildBillId();
	}
	/// <summary>
	/// A fixed prefix plus the picked date in a fixed format. Every adjustment saved for the same
	/// day therefore shares one bill id, whatever the store or item.
	/// </summary>
	private string BuildBillId()
	{
		return StringTable.Get(1115537298) + this.dtDate.DateTime.ToString(StringTable.Get(1114928138));
	}
	/// <summary>
	/// The column names must match the grid's field names and the names LoadData and
	/// SaveAdjustments read. The first eleven columns are untyped text, the next ten are decimal
	/// and the last is DateTime, so the book, counted, difference, price and amount values hold
	/// decimals.
	/// </summary>
	private void CreateAdjustmentTable()
	{
		this.adjustmentTable = null;
		this.adjustmentTable = new DataTable(StringTable.Get(1114690404));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114679833));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114638846));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114769599));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114682231));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114698683));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114663675));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114645252));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114663316));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114676363));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114749296));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114663403));
		this.adjustmentTable.Columns.Add(StringTable.Get(1115537283), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1115287798), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1115287750), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114928469), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114928454), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1115537329), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114928501), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1115537313), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114666594), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114745477), typeof(decimal));
		this.adjustmentTable.Columns.Add(StringTable.Get(1114679850), typeof(DateTime));
	}
	/// <summary>
	/// Same columns and the same table name as inSerialTable. Each load rebuilds it from scratch.
	/// </summary>
	private void CreateSerialStockTable()
	{
		this.serialStockTable = null;
		this.serialStockTable = new DataTable(StringTable.Get(1114796805));
		this.serialStockTable.Columns.Add(StringTable.Get(1114679833));
		this.serialStockTable.Columns.Add(StringTable.Get(1115393228));
		this.serialStockTable.Columns.Add(StringTable.Get(1114638846));
		this.serialStockTable.Columns.Add(StringTable.Get(1114663675));
		this.serialStockTable.Columns.Add(StringTable.Get(1115342924));
		this.serialStockTable.Columns.Add(StringTable.Get(1114663786));
	}
	/// <summary>
	/// Both tables start empty on each load. The out table differs from the in table only by one
	/// extra column placed before the last.
	/// </summary>
	private void CreateSerialTables()
	{
		this.inSerialTable = null;
		this.inSerialTable = new DataTable(StringTable.Get(1114796805));
		this.inSerialTable.Columns.Add(StringTable.Get(1114679833));
		this.inSerialTable.Columns.Add(StringTable.Get(1115393228));
		this.inSerialTable.Columns.Add(StringTable.Get(1114638846));
		this.inSerialTable.Columns.Add(StringTable.Get(1114663675));
		this.inSerialTable.Columns.Add(StringTable.Get(1115342924));
		this.inSerialTable.Columns.Add(StringTable.Get(1114663786));
		this.outSerialTable = null;
		this.outSerialTable = new DataTable(StringTable.Get(1115536469));
		this.outSerialTable.Columns.Add(StringTable.Get(1114679833));
		this.outSerialTable.Columns.Add(StringTable.Get(1115393228));
		this.outSerialTable.Columns.Add(StringTable.Get(1114638846));
		this.outSerialTable.Columns.Add(StringTable.Get(1114663675));
		this.outSerialTable.Columns.Add(StringTable.Get(1115342924));
		this.outSerialTable.Columns.Add(StringTable.Get(1115378765));
		this.outSerialTable.Columns.Add(StringTable.Get(1114663786));
	}
	/// <summary>
	/// Maps the sort combo text to a sort column. The second combo entry picks its own column; the
	/// first entry and any other text, including empty text, fall back to the same default column.
	/// </summary>
	private string GetSortColumn(string sortBy)
	{
		string result;
		if (!(sortBy == StringTable.Get(1114737465)))
		{
			if (!(sortBy == StringTable.Get(1114741786)))
			{
				result = StringTable.Get(1114878575);
			}
			else
			{
				result = StringTable.Get(1115049661);
			}
		}
		else
		{
			result = StringTable.Get(1114878575);
		}
		return result;
	}
	/// <summary>
	/// Only these four modes change anything; any other value leaves the buttons as they are. Only
	/// the save mode asks to unlock the warehouse lookup, and SetWarehouseReadOnly can still keep
	/// it locked.
	/// </summary>
	private void ApplyEditMode()
	{
		switch (this.editMode)
		{
		case ValueConverter.EditMode.save:
			this.btnPrint.Enabled = true;
			this.btnSerial.Enabled = false;
			this.btnRefresh.Image = Resources.refresh_16;
			this.btnRefresh.Text = StringTable.Get(1114684971);
			this.SetWarehouseReadOnly(false);
			break;
		case ValueConverter.EditMode.print_already:
			this.btnPrint.Enabled = true;
			this.btnRefresh.Image = Resources.refresh_16;
			break;
		case ValueConverter.EditMode.saveokprint_already:
			this.btnPrint.Enabled = true;
			this.btnRefresh.Image = Resources.refresh_16;
			break;
		case ValueConverter.EditMode.saveok:
			this.btnPrint.Enabled = true;
			this.btnSerial.Enabled = false;
			this.btnRefresh.Image = Resources.refresh_16;
			ValueConverter.SetStatus(UiHelper.LocalizedText18);
			break;
		}
	}
	/// <summary>
	/// Puts the form back into its start state. It is called from Load and from ResetForm. The
	/// blank item added to the group and category combos lets a filter be cleared; BuildFilter then
	/// leaves that condition out.
	/// </summary>
	private void InitializeForm()
	{
		this.journalWriter = new JournalWriter3();
		this.txtStoreCode.EditValue = AppSettings.DefaultStore;
		this.lookUpWarehouse.EditValue = this.journalWriter.FindIisValue(StringTable.Get(1114688506));
		this.settingValue = this.journalWriter.FindIisValue(StringTable.Get(1114688346));
		this.gridControl.DataSource = null;
		this.txtUser.EditValue = PermissionChecker.ChildSettings;
		ValueConverter.SetStatus(UiHelper.EmptyText);
		// Managers and administrators get the lookup filled with the last flag false, and every
		// other role gets it with true.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
		{
			this.journalWriter.PopulateLookUpWithFlags(this.lookUpWarehouse, string.Empty, true, false);
		}
		else
		{
			this.journalWriter.PopulateLookUpWithFlags(this.lookUpWarehouse, string.Empty, true, true);
		}
		this.appDataService.FillLfnCombo(this.cmbGroup);
		this.cmbGroup.Properties.Items.Add(string.Empty);
		this.appDataService.FillAndSetEnabled(this.cmbStore, true);
		this.appDataService.FillCodesCombo(this.cmbCategory);
		this.cmbCategory.Properties.Items.Add(string.Empty);
		this.cmbStore.EditValue = AppSettings.DefaultStore;
		this.CreateAdjustmentTable();
		this.CreateSerialTables();
		this.CreateSerialStockTable();
		// Uses the store combo's text, so the combo has to be set just above before this call.
		this.LoadSerialStock(null);
		// Setting the date and the combos here fires their EditValueChanged handlers, which set
		// filterChanged. That is why the flag is cleared again at the end of this method.
		this.dtDate.DateTime = DateTime.Today;
		this.lblMessage.Text = string.Empty;
		this.journalLineNo = 0;
		this.cmbSortBy.Properties.Items.Add(StringTable.Get(1114737465));
		this.cmbSortBy.Properties.Items.Add(StringTable.Get(1114741786));
		this.cmbSortBy.EditValue = StringTable.Get(1114737465);
		ValueConverter.ConfigureNumericEdit(this.repoActualQty);
		ValueConverter.ConfigureNumericColumn(this.colOpening);
		ValueConverter.ConfigureNumericColumn(this.colIn);
		ValueConverter.ConfigureNumericColumn(this.colOut);
		ValueConverter.ConfigureNumericColumn(this.colActualQty);
		ValueConverter.ConfigureNumericColumn(this.colBookQty);
		ValueConverter.ConfigureNumericColumn(this.colDifference);
		ValueConverter.ConfigureNumericColumn(this.colOriginalDifference);
		ValueConverter.ConfigureNumericColumn(this.colCountedQty);
		// Rebinds the grid to the new empty table created above, replacing any earlier rows.
		this.gridControl.DataSource = this.adjustmentTable;
		// Design stays disabled when report design is not allowed, and again in Lite mode.
		if (!AppSettings.AllowReportDesign)
		{
			this.btnDesign.Enabled = false;
		}
		if (AppState.CurrentMode == AppState.LicenseLevel.Lite)
		{
			this.btnDesign.Enabled = false;
		}
		// Must stay after all the control assignments above, because their change handlers set
		// filterChanged.
		this.filterChanged = false;
		this.amountChanged = false;
	}
	/// <summary>
	/// A restriction found by the permission check forces the lookup read-only, whatever the
	/// argument says.
	/// </summary>
	private void SetWarehouseReadOnly(bool readOnly)
	{
		if (this.permissionChecker.HasRestriction(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Modify, false))
		{
			this.lookUpWarehouse.Properties.ReadOnly = true;
			return;
		}
		this.lookUpWarehouse.Properties.ReadOnly = readOnly;
	}
	/// <summary>
	/// Only the two saved states move to print_already, the unsaved state. print_already and save
	/// stay as they are, so repeated edits do nothing more.
	/// </summary>
	private void MarkModified()
	{
		if (this.editMode == ValueConverter.EditMode.saveok || this.editMode == ValueConverter.EditMode.saveokprint_already)
		{
			this.editMode = ValueConverter.EditMode.print_already;
			this.ApplyEditMode();
		}
	}
	/// <summary>
	/// Does nothing while the grid has no DataTable bound; otherwise it only marks the form
	/// modified.
	/// </summary>
	private void RefreshTotals()
	{
		DataTable dataTable = this.gridControl.DataSource as DataTable;
		if (dataTable == null)
		{
			return;
		}
		this.MarkModified();
	}
	/// <summary>
	/// Refuses to run when filters are unapplied, the grid is empty, the store fails its status
	/// check or any serial count mismatches. Otherwise it queues one command per qualifying row,
	/// plus that row's serial writes, on a single writer and commits them together. Rows with the
	/// new status and a zero difference, and rows still in the stored status, add no command.
	/// </summary>
	private void SaveAdjustments()
	{
		RecordWriter3 writer;
		decimal difference;
		string rowId;
		int savedCount;
		DataTable dataTable;
		string status;
		string itemCode;
		DateTime tranDate;
		string errorText = string.Empty;
		rowId = string.Empty;
		itemCode = string.Empty;
		status = string.Empty;
		difference = default(decimal);
		savedCount = 0;
		// The grid was loaded under different filters, and saving now would mix the old rows with
		// the current date and store values.
		if (this.filterChanged)
		{
			MessageBox.Show(StringTable.Get(1115536453), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.btnLoad.Focus();
			return;
		}
		dataTable = (this.gridControl.DataSource as DataTable);
		if (dataTable.Rows.Count <= 0)
		{
			MessageBox.Show(StringTable.Get(1115536393), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.cmbGroup.Focus();
			return;
		}
		if (!this.appDataService.IsStatusPositiveAlt(this.cmbStore.EditValue.ToString()))
		{
			MessageBox.Show(StringTable.Get(1115372171) + this.cmbStore.EditValue.ToString() + StringTable.Get(1115372361), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// CheckSerialCounts shows its own message, which lists every mismatched item.
		if (this.CheckSerialCounts() == 1)
		{
			return;
		}
		// Read once, so every command in the batch carries the same bill id.
		string billId = this.GetBillId();
		writer = new RecordWriter3();
		foreach (DataRow dataRow in dataTable.Rows)
		{
			rowId = ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]);
			itemCode = ValueConverter.ToText(dataRow[StringTable.Get(1114663675)]);
			status = ValueConverter.ToText(dataRow[StringTable.Get(1114638846)]);
			difference = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114928501)]);
			tranDate = this.dtDate.DateTime;
			// New-status rows become inserts, but only when the difference is nonzero. A row
			// counted equal to its book quantity writes nothing.
			if (status.Equals(StringTable.Get(1114642196)))
			{
				if (difference != 0m)
				{
					writer.BeginCommand(RecordWriter3.BatchAction.Insert, StringTable.Get(1115537399));
					writer.SetValue(StringTable.Get(1114679833), rowId);
					writer.SetValue(StringTable.Get(1114928295), billId);
					writer.SetValue(StringTable.Get(1114686090), tranDate);
					writer.SetValue(StringTable.Get(1114663675), itemCode);
					writer.SetValue(StringTable.Get(1114749296), ValueConverter.ToText(dataRow[StringTable.Get(1114749296)]));
					writer.SetValue(StringTable.Get(1114663403), ValueConverter.ToText(dataRow[StringTable.Get(1114663403)]));
					writer.SetValue(StringTable.Get(1114928469), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114928469)]));
					writer.SetValue(StringTable.Get(1115537329), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115537329)]));
					writer.SetValue(StringTable.Get(1114928501), difference);
					writer.SetValue(StringTable.Get(1114666594), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114666594)]));
					writer.SetValue(StringTable.Get(1114745477), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114745477)]));
					writer.SetValue(StringTable.Get(1114681232), this.lookUpWarehouse.EditValue);
					writer.SetValue(StringTable.Get(1114928486), ValueConverter.GetCurrentUserCode());
					writer.SetValue(StringTable.Get(1114698696), this.txtUser.EditValue);
					writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
					// Counts the new-status serial rows for this id in the table the difference
					// sign picks: inSerialTable when positive, outSerialTable when negative, and 0
					// when zero. Example: a difference of -2 with two new out rows for this id
					// gives 2.
					decimal serialCount = default(decimal);
					if (difference > 0m)
					{
						foreach (DataRow serialRow in this.inSerialTable.Rows)
						{
							if (ValueConverter.ToText(serialRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
							{
								string serialRowId = ValueConverter.ToText(serialRow[StringTable.Get(1114679833)]);
								if (rowId.Equals(serialRowId))
								{
									serialCount += 1m;
								}
							}
						}
					}
					else if (difference < 0m)
					{
						foreach (DataRow serialRow in this.outSerialTable.Rows)
						{
							if (ValueConverter.ToText(serialRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
							{
								string serialRowId = ValueConverter.ToText(serialRow[StringTable.Get(1114679833)]);
								if (rowId.Equals(serialRowId))
								{
									serialCount += 1m;
								}
							}
						}
					}
					// The serial count is the last field set before AddCommand closes this insert.
					writer.SetValue(StringTable.Get(1114928454), serialCount);
					writer.AddCommand();
					// Serial writes are queued after the adjustment command on the same writer, so
					// they commit or fail together with it.
					if (difference > 0m)
					{
						this.WriteSerials(rowId, StringTable.Get(1114640298), ref writer);
					}
					else if (difference < 0m)
					{
						this.WriteSerials(rowId, StringTable.Get(1114639730), ref writer);
					}
					// savedCount counts only rows that queued a command, not every row read.
					savedCount++;
					ValueConverter.ShowProgress((decimal)dataTable.Rows.Count, savedCount, 1, 100);
				}
			}
			else if (status.Equals(StringTable.Get(1114642200)))
			{
				writer.BeginCommand(RecordWriter3.BatchAction.Update, StringTable.Get(1115537399));
				writer.SetValue(StringTable.Get(1114686090), tranDate);
				writer.SetValue(StringTable.Get(1114749296), ValueConverter.ToText(dataRow[StringTable.Get(1114749296)]));
				writer.SetValue(StringTable.Get(1114663403), ValueConverter.ToText(dataRow[StringTable.Get(1114663403)]));
				writer.SetValue(StringTable.Get(1114928469), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114928469)]));
				writer.SetValue(StringTable.Get(1115537329), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115537329)]));
				writer.SetValue(StringTable.Get(1114928501), difference);
				writer.SetValue(StringTable.Get(1114666594), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114666594)]));
				writer.SetValue(StringTable.Get(1114745477), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114745477)]));
				writer.SetValue(StringTable.Get(1114681232), this.lookUpWarehouse.EditValue);
				writer.SetValue(StringTable.Get(1114928486), ValueConverter.GetCurrentUserCode());
				writer.SetValue(StringTable.Get(1114698111), this.txtUser.EditValue);
				writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
				writer.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589), rowId, string.Empty);
				decimal serialCount = default(decimal);
				if (difference > 0m)
				{
					foreach (DataRow serialRow in this.inSerialTable.Rows)
					{
						if (ValueConverter.ToText(serialRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
						{
							string serialRowId = ValueConverter.ToText(serialRow[StringTable.Get(1114679833)]);
							if (rowId.Equals(serialRowId))
							{
								serialCount += 1m;
							}
						}
					}
				}
				else if (difference < 0m)
				{
					foreach (DataRow serialRow in this.outSerialTable.Rows)
					{
						if (ValueConverter.ToText(serialRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
						{
							string serialRowId = ValueConverter.ToText(serialRow[StringTable.Get(1114679833)]);
							if (rowId.Equals(serialRowId))
							{
								serialCount += 1m;
							}
						}
					}
				}
				writer.SetValue(StringTable.Get(1114928454), serialCount);
				writer.AddCommand();
				if (difference > 0m)
				{
					this.WriteSerials(rowId, StringTable.Get(1114640298), ref writer);
				}
				else if (difference < 0m)
				{
					this.WriteSerials(rowId, StringTable.Get(1114639730), ref writer);
				}
				savedCount++;
				ValueConverter.ShowProgress((decimal)dataTable.Rows.Count, savedCount, 1, 100);
			}
			// Every row, including those that queued nothing, is remembered by id. A repeated id
			// throws ArgumentException, which is swallowed, so the first difference stays.
			try
			{
				this.savedDifferences.Add(rowId, difference);
			}
			catch (ArgumentException)
			{
			}
		}
		// A zero result is taken as success. The maps are cleared, the state goes back to saveok
		// and the grid reloads from the database, so the saved rows come back in the stored
		// status.
		int result = writer.Commit(out errorText);
		writer = null;
		if (result == 0)
		{
			this.loadedDifferences.Clear();
			this.savedDifferences.Clear();
			this.editMode = ValueConverter.EditMode.saveok;
			this.ApplyEditMode();
			MessageBox.Show(string.Format(StringTable.Get(1115536600), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.LoadData(this.GetBillId());
			return;
		}
		// On failure the state stays unsaved, so closing or loading again still asks whether to
		// save.
		this.editMode = ValueConverter.EditMode.print_already;
		ErrorReporter.Report(StringTable.Get(1114843430), errorText);
	}
	/// <summary>
	/// Returns 1 when any row of the serial-checked type has a serial count different from its
	/// difference in base units, after showing one message that lists all such items; otherwise it
	/// returns 0. With no table it returns 0. It counts serial rows of any status, while
	/// SaveAdjustments counts only new ones.
	/// </summary>
	private int CheckSerialCounts()
	{
		decimal quantity;
		string message;
		int serialCount;
		string itemCode = string.Empty;
		message = string.Empty;
		int mismatchCount;
		string unit = string.Empty;
		int result;
		decimal factor;
		factor = default(decimal);
		result = 0;
		serialCount = 0;
		quantity = 0;
		mismatchCount = 0;
		if (this.adjustmentTable == null)
		{
			return 0;
		}
		message = StringTable.Get(1115371967);
		foreach (DataRow dataRow in this.adjustmentTable.Rows)
		{
			quantity = 0;
			if (ValueConverter.ToText(dataRow[StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194)))
			{
				// The difference goes through ToInt, and its sign picks which serial table to
				// count; a zero difference needs no serials.
				quantity = ValueConverter.ToInt(dataRow[StringTable.Get(1114928501)]);
				itemCode = ValueConverter.ToText(dataRow[StringTable.Get(1114663675)]);
				unit = ValueConverter.ToText(dataRow[StringTable.Get(1114663403)]);
				if (quantity > 0)
				{
					serialCount = this.CountInSerials(ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]));
				}
				else if (quantity < 0)
				{
					serialCount = this.CountOutSerials(ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]));
				}
				else
				{
					serialCount = 0;
				}
				// Example: a difference of -3 with a factor of 1 needs exactly 3 out rows for this
				// id; either 2 or 4 reports the item.
				quantity = Math.Abs(quantity);
				factor = this.priceCalculator.ToBaseQuantity(itemCode, unit, 1m);
				// The factor is not rounded, so a difference of 2 at a factor of 2.5 needs 5.
				quantity *= factor;
				if (quantity != serialCount)
				{
					message = message + StringTable.Get(1114928185) + itemCode + StringTable.Get(1114670877) + ValueConverter.ToText(dataRow[StringTable.Get(1114645252)]) + StringTable.Get(1115375216);
					mismatchCount++;
				}
			}
		}
		message += StringTable.Get(1115375209);
		if (mismatchCount > 0)
		{
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = 1;
		}
		return result;
	}
	/// <summary>
	/// Counts every row in inSerialTable tied to the row id, of any status.
	/// </summary>
	private int CountInSerials(string rowId)
	{
		int count = 0;
		foreach (DataRow dataRow in this.inSerialTable.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]).Equals(rowId))
			{
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Counts every row in outSerialTable tied to the row id, of any status.
	/// </summary>
	private int CountOutSerials(string rowId)
	{
		int count = 0;
		foreach (DataRow dataRow in this.outSerialTable.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]).Equals(rowId))
			{
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Queues a serial write on the caller's writer for each new-status row of the chosen direction
	/// tied to rowId. Stored rows came from the database and are skipped. The in direction value
	/// uses inSerialTable and WriteSerialIn, the out value uses outSerialTable and WriteSerialOut,
	/// and any other value queues nothing.
	/// </summary>
	private void WriteSerials(string rowId, string direction, ref RecordWriter3 writer)
	{
		string serialRowId = string.Empty;
		string serialNo = string.Empty;
		string billId = this.GetBillId();
		if (direction.Equals(StringTable.Get(1114640298)))
		{
			foreach (DataRow dataRow in this.inSerialTable.Rows)
			{
				if (ValueConverter.ToText(dataRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
				{
					serialRowId = ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]);
					serialNo = ValueConverter.ToText(dataRow[StringTable.Get(1115342924)]);
					if (rowId.Equals(serialRowId))
					{
						// In-writes take the store from the store combo and the price from the
						// serial row.
						this.priceCalculator.WriteSerialIn(serialNo, ValueConverter.ToText(dataRow[StringTable.Get(1114663675)]), rowId, billId, this.moduleCode, Convert.ToString(this.cmbStore.EditValue), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114663786)]), ref writer);
					}
				}
			}
		}
		else if (direction.Equals(StringTable.Get(1114639730)))
		{
			foreach (DataRow dataRow in this.outSerialTable.Rows)
			{
				if (ValueConverter.ToText(dataRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
				{
					serialRowId = ValueConverter.ToText(dataRow[StringTable.Get(1114679833)]);
					serialNo = ValueConverter.ToText(dataRow[StringTable.Get(1115342924)]);
					if (rowId.Equals(serialRowId))
					{
						// Out-writes pass another column of the serial row and a fixed type value
						// instead of a store.
						this.priceCalculator.WriteSerialOut(serialNo, ValueConverter.ToText(dataRow[StringTable.Get(1114663675)]), serialRowId, ValueConverter.ToText(dataRow[StringTable.Get(1115393228)]), null, billId, this.moduleCode, StringTable.Get(1114674978), ref writer);
					}
				}
			}
		}
	}
	/// <summary>
	/// Joins fixed query fragments with the filter clause between each pair, so every fragment
	/// carries the same category and group conditions.
	/// </summary>
	private string BuildSelectColumns()
	{
		return StringTable.Get(1115536651) + this.BuildFilter() + StringTable.Get(1115536136) + this.BuildFilter() + StringTable.Get(1115535379) + this.BuildFilter() + StringTable.Get(1115539062) + this.BuildFilter() + StringTable.Get(1115539362) + this.BuildFilter() + StringTable.Get(1115538010) + this.BuildFilter() + StringTable.Get(1115538331) + this.BuildFilter() + StringTable.Get(1115537781) + this.BuildFilter() + StringTable.Get(1115541327) + this.BuildFilter() + StringTable.Get(1115540684) + this.BuildFilter() + StringTable.Get(1115540900) + this.BuildFilter() + StringTable.Get(1115540474) + this.BuildFilter() + StringTable.Get(1115539626) + this.BuildFilter() + StringTable.Get(1115543281) + this.BuildFilter() + StringTable.Get(1115543456) + this.BuildFilter() + StringTable.Get(1115542993);
	}
	/// <summary>
	/// Adds the category condition only when the category text is not blank, then the group
	/// condition under the same rule, and always appends the tail. Example: a blank category with a
	/// group chosen yields the group condition followed by the tail.
	/// </summary>
	private string BuildFilter()
	{
		string text = string.Empty;
		if (!this.cmbCategory.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.Get(1114880182);
		}
		if (!this.cmbGroup.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.Get(1115030472);
		}
		text += StringTable.Get(1114880250);
		return text;
	}
	/// <summary>
	/// The main query repeats the filter clause between its fragments and again at the end, then
	/// adds the sort. When btnSortAsc is checked only the sort column is appended; when it is
	/// unchecked an extra suffix follows the column.
	/// </summary>
	private string BuildQuery()
	{
		string query = string.Empty;
		query = StringTable.Get(1115543023) + this.cmbStore.Text + StringTable.Get(1115542355) + this.BuildSelectColumns() + StringTable.Get(1115541585) + this.BuildFilter() + StringTable.Get(1115541948) + this.BuildFilter() + StringTable.Get(1115545591) + this.BuildFilter() + StringTable.Get(1115545070) + this.BuildFilter() + StringTable.Get(1115544352) + this.BuildFilter() + StringTable.Get(1115543686) + this.BuildFilter() + StringTable.Get(1115547149) + this.BuildFilter() + StringTable.Get(1115546727) + this.BuildFilter() + StringTable.Get(1115547129) + this.BuildFilter() + StringTable.Get(1115546394) + this.BuildFilter() + StringTable.Get(1115545813) + this.BuildFilter() + StringTable.Get(1115549287) + this.BuildFilter() + StringTable.Get(1115549649) + this.BuildFilter() + StringTable.Get(1115549006);
		query += StringTable.Get(1115549139);
		if (!this.cmbCategory.Text.Trim().Equals(string.Empty))
		{
			query += StringTable.Get(1114880182);
		}
		if (!this.cmbGroup.Text.Trim().Equals(string.Empty))
		{
			query += StringTable.Get(1115030472);
		}
		query += StringTable.Get(1114880250);
		if (this.btnSortAsc.Checked)
		{
			query = query + StringTable.Get(1115048136) + this.GetSortColumn(this.cmbSortBy.Text);
		}
		else
		{
			query = query + StringTable.Get(1115048136) + this.GetSortColumn(this.cmbSortBy.Text) + StringTable.Get(1114636898);
		}
		return query;
	}
	private void ReloadData(string billId)
	{
		this.LoadData(billId);
	}
	/// <summary>
	/// Rebuilds every in-memory table from the database for the picked day and store. It derives
	/// the date bounds, checks that a store is chosen, runs BuildQuery, then copies each result row
	/// into adjustmentTable and loads that row's serial rows.
	/// </summary>
	private void LoadData(string billId)
	{
		this.loadedDifferences.Clear();
		this.savedDifferences.Clear();
		DataRow dataRow;
		DataTable dataTable;
		string query = string.Empty;
		string rowId = string.Empty;
		string itemType = string.Empty;
		decimal difference = default(decimal);
		int rowNo = 0;
		int month = 0;
		int year = 0;
		int previousMonth = 0;
		int previousYear = 0;
		DateTime selectedDate = this.dtDate.DateTime;
		// Any time of day is dropped: dayStart is midnight, dayEnd is one second before the next
		// midnight, and monthStart is the first of that month.
		DateTime dayStart = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
		DateTime dayEnd = dayStart.AddDays(1.0).AddSeconds(-1.0);
		DateTime monthStart = new DateTime(dayEnd.Year, dayEnd.Month, 1);
		month = dayEnd.Month;
		year = dayEnd.Year;
		// January rolls back to month 12 of the previous year; any other month steps back by one
		// within the same year.
		if (dayEnd.Month == 1)
		{
			previousYear = dayEnd.Year - 1;
			previousMonth = 12;
		}
		else
		{
			previousYear = dayEnd.Year;
			previousMonth = dayEnd.Month - 1;
		}
		DateTime periodStart;
		// The period normally starts on the first of the picked month. In the configured start
		// year or close year it starts at that configured month instead.
		if (year == AppSettings.StartYear)
		{
			periodStart = new DateTime(AppSettings.StartYear, AppSettings.StartMonth, 1);
		}
		else if (year == AppSettings.CloseYear)
		{
			periodStart = new DateTime(AppSettings.CloseYear, AppSettings.CloseMonth, 1);
		}
		else
		{
			periodStart = new DateTime(year, month, 1);
		}
		this.lblMessage.Text = StringTable.Get(1115549173) + dayEnd.ToString();
		// With no store chosen, nothing is queried and the grid keeps its previous rows.
		if (this.cmbStore.Text.ToString().Equals(string.Empty))
		{
			MessageBox.Show(StringTable.Get(1115549067), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.cmbStore.Focus();
			return;
		}
		// Remembers the first selected row. With nothing selected, the index access throws and the
		// handle stays -1.
		int selectedRow = -1;
		try
		{
			selectedRow = this.gridView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		// Cleared before the query runs, so if Fill fails the grid is left empty.
		this.adjustmentTable.Rows.Clear();
		query = this.BuildQuery();
		this.queryRunner.SetCommand(query);
		// The bounds computed above are passed as parameters; monthStart is passed twice under two
		// names.
		this.queryRunner.AddParameter(StringTable.Get(1115241576), periodStart);
		this.queryRunner.AddParameter(StringTable.Get(1115241497), monthStart);
		this.queryRunner.AddParameter(StringTable.Get(1114687450), monthStart);
		this.queryRunner.AddParameter(StringTable.Get(1114683844), dayEnd);
		this.queryRunner.AddParameter(StringTable.Get(1115549100), dayStart);
		this.queryRunner.AddParameter(StringTable.Get(1115548253), previousMonth);
		this.queryRunner.AddParameter(StringTable.Get(1115548235), previousYear);
		this.queryRunner.AddParameter(StringTable.Get(1114790429), this.cmbGroup.EditValue);
		this.queryRunner.AddParameter(StringTable.Get(1114790410), this.cmbCategory.Text);
		this.queryRunner.AddParameter(StringTable.Get(1114677498), this.cmbStore.Text);
		dataTable = null;
		// A nonzero result is treated as failure and ends the load.
		if (this.queryRunner.Fill(this.tableName, ref dataTable, true) > 0)
		{
			return;
		}
		// All tables are recreated before filling, so serial rows from an earlier load never mix
		// with the new ones.
		this.CreateSerialTables();
		this.CreateSerialStockTable();
		this.CreateAdjustmentTable();
		// rowId is still empty at this point.
		this.LoadSerialStock(rowId);
		if (dataTable != null)
		{
			foreach (DataRow sourceRow in dataTable.Rows)
			{
				rowNo++;
				dataRow = this.adjustmentTable.NewRow();
				string itemCode = ValueConverter.ToText(sourceRow[StringTable.Get(1114663675)]);
				// Composed id: the day in the bill-id format, the item code and the store text,
				// joined by a separator. It becomes the row id only when the source row has no id
				// of its own, yet LoadSerials always receives this composed value.
				rowId = dayStart.ToString(StringTable.Get(1114928138)) + StringTable.Get(1114678098) + itemCode + StringTable.Get(1114678098) + this.cmbStore.Text;
				itemType = ValueConverter.ToText(sourceRow[StringTable.Get(1114796805)]);
				if (ValueConverter.ToText(sourceRow[StringTable.Get(1114644440)]).Equals(string.Empty))
				{
					dataRow[StringTable.Get(1114679833)] = rowId;
				}
				else
				{
					dataRow[StringTable.Get(1114679833)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114644440)]);
				}
				dataRow[StringTable.Get(1114698683)] = rowNo;
				dataRow[StringTable.Get(1114769599)] = itemType;
				dataRow[StringTable.Get(1114663675)] = itemCode;
				dataRow[StringTable.Get(1114682231)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114682231)]);
				dataRow[StringTable.Get(1114645252)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114645252)]);
				dataRow[StringTable.Get(1114663316)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114663316)]);
				dataRow[StringTable.Get(1114676363)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114676363)]);
				dataRow[StringTable.Get(1114749296)] = this.cmbStore.Text;
				dataRow[StringTable.Get(1114663403)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114663403)]);
				dataRow[StringTable.Get(1114666594)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114666534)]);
				dataRow[StringTable.Get(1115537283)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1115141746)]);
				dataRow[StringTable.Get(1115287798)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114639104)]);
				dataRow[StringTable.Get(1115287750)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114639164)]);
				// A null actual quantity in the source means no adjustment is stored yet. The row
				// then gets the new status and an actual quantity of 0, its counted column copies
				// the book quantity, and both difference columns are book minus the source's
				// counted value. Otherwise the stored values are copied and the row gets the
				// stored status.
				if (sourceRow[StringTable.Get(1114928454)] == DBNull.Value)
				{
					dataRow[StringTable.Get(1114928469)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928469)]);
					dataRow[StringTable.Get(1115537329)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928469)]);
					dataRow[StringTable.Get(1114928501)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928469)]) - ValueConverter.ToDecimal(sourceRow[StringTable.Get(1115537329)]);
					dataRow[StringTable.Get(1115537313)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928469)]) - ValueConverter.ToDecimal(sourceRow[StringTable.Get(1115537329)]);
					dataRow[StringTable.Get(1114928454)] = 0;
					dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
					difference = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928469)]) - ValueConverter.ToDecimal(sourceRow[StringTable.Get(1115537329)]);
					dataRow[StringTable.Get(1114679850)] = dayStart;
				}
				else
				{
					dataRow[StringTable.Get(1114928469)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928469)]);
					dataRow[StringTable.Get(1115537329)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1115537329)]);
					dataRow[StringTable.Get(1114928501)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928501)]);
					dataRow[StringTable.Get(1115537313)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928501)]);
					dataRow[StringTable.Get(1114928454)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928454)]);
					dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
					difference = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114928501)]);
					dataRow[StringTable.Get(1114679850)] = ValueConverter.ToDateValue(sourceRow[StringTable.Get(1114679850)]);
				}
				this.adjustmentTable.Rows.Add(dataRow);
				// Serial rows are loaded only for the serial-checked type, in the direction the
				// difference sign picks; a zero difference loads none.
				if (itemType.Equals(StringTable.Get(1114675194)))
				{
					if (difference > 0m)
					{
						this.LoadSerials(rowId, StringTable.Get(1114640298));
					}
					else if (difference < 0m)
					{
						this.LoadSerials(rowId, StringTable.Get(1114639730));
					}
				}
				// Keyed by the id actually stored in the row, which may be the source's own id.
				this.loadedDifferences.Add(dataRow[StringTable.Get(1114679833)].ToString(), difference);
			}
		}
		this.filterChanged = false;
		// Multi-row selection is switched on before rebinding, and the remembered handle is
		// selected again after the rebind.
		this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridControl.DataSource = this.adjustmentTable;
		this.gridView.ClearSelection();
		this.gridView.SelectRow(selectedRow);
		// A fresh load has no unsaved edits.
		this.editMode = ValueConverter.EditMode.saveok;
		this.ApplyEditMode();
		dataTable = null;
	}
	/// <summary>
	/// Reads serial stock for the store combo's text into a new serialStockTable, tagging every row
	/// with the stored status.
	/// </summary>
	private void LoadSerialStock(string billId)
	{
		this.queryRunner.SetCommand(StringTable.Get(1115377699));
		this.queryRunner.AddParameter(StringTable.Get(1114958484), this.cmbStore.Text);
		DataTable dataTable = null;
		// On a nonzero Fill result the previous serialStockTable is kept, since it is recreated
		// only after this check.
		if (this.queryRunner.Fill(StringTable.Get(1114678444), ref dataTable, true) > 0)
		{
			return;
		}
		this.CreateSerialStockTable();
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = this.serialStockTable.NewRow();
				dataRow[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
				dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				dataRow[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663675)]);
				dataRow[StringTable.Get(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115342924)]);
				dataRow[StringTable.Get(1114663786)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663786)]);
				this.serialStockTable.Rows.Add(dataRow);
			}
		}
		dataTable = null;
	}
	/// <summary>
	/// Appends the stored serial rows for one adjustment row id and this module to inSerialTable or
	/// outSerialTable, as the direction chooses. Each row is tagged with the stored status, so
	/// WriteSerials will not write it again.
	/// </summary>
	private void LoadSerials(string rowId, string direction)
	{
		DataTable dataTable = null;
		string query = string.Empty;
		if (direction.Equals(StringTable.Get(1114640298)))
		{
			query = StringTable.Get(1115548281);
			this.queryRunner.SetCommand(query);
			this.queryRunner.AddParameter(StringTable.Get(1114869133), rowId);
			this.queryRunner.AddParameter(StringTable.Get(1115374277), this.moduleCode);
			dataTable = null;
			if (this.queryRunner.Fill(StringTable.Get(1114796805), ref dataTable, true) > 0)
			{
				return;
			}
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow row = this.inSerialTable.NewRow();
					row[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
					row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
					row[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663675)]);
					row[StringTable.Get(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115342924)]);
					// The in table receives the price as a decimal, while the out table receives
					// it as text; the column itself is untyped.
					row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114663786)]);
					this.inSerialTable.Rows.Add(row);
				}
			}
		}
		else if (direction.Equals(StringTable.Get(1114639730)))
		{
			query = StringTable.Get(1115548382);
			this.queryRunner.SetCommand(query);
			this.queryRunner.AddParameter(StringTable.Get(1114869133), rowId);
			this.queryRunner.AddParameter(StringTable.Get(1115374277), this.moduleCode);
			dataTable = null;
			if (this.queryRunner.Fill(StringTable.Get(1114796805), ref dataTable, true) > 0)
			{
				return;
			}
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = this.outSerialTable.NewRow();
					dataRow[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
					dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
					dataRow[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663675)]);
					dataRow[StringTable.Get(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115342924)]);
					dataRow[StringTable.Get(1115378765)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115378765)]);
					dataRow[StringTable.Get(1114663786)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114663786)]);
					this.outSerialTable.Rows.Add(dataRow);
				}
			}
		}
		dataTable = null;
	}
	/// <summary>
	/// Asks first when confirm is true; a No stops here. In the saved or print states it then
	/// re-initialises the form, and in every state it reloads. In the save state neither branch
	/// runs, so only the reload happens. The prompt shows the bill id for the date as it was before
	/// InitializeForm resets it to today.
	/// </summary>
	private void ResetForm(bool confirm)
	{
		string billId = this.GetBillId();
		ValueConverter.ResetProgress(0);
		if (confirm && MessageBox.Show(string.Format(StringTable.Get(1115548288), billId), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		{
			return;
		}
		if (this.editMode == ValueConverter.EditMode.saveok)
		{
			this.editMode = ValueConverter.EditMode.saveok;
			this.ApplyEditMode();
			this.InitializeForm();
		}
		else if (this.editMode == ValueConverter.EditMode.print_already || this.editMode == ValueConverter.EditMode.saveokprint_already)
		{
			this.editMode = ValueConverter.EditMode.saveok;
			this.ApplyEditMode();
			this.InitializeForm();
		}
		this.LoadData(billId);
	}
	/// <summary>
	/// Status is cleared after SaveAdjustments returns, whatever the outcome.
	/// </summary>
	private void btnSave_Click(object sender, EventArgs e)
	{
		ValueConverter.ShowWaitCursor();
		this.SaveAdjustments();
		ValueConverter.ClearStatus();
	}
	/// <summary>
	/// Drops both difference maps, then asks before resetting and reloading.
	/// </summary>
	private void btnRefresh_Click(object sender, EventArgs e)
	{
		this.loadedDifferences.Clear();
		this.savedDifferences.Clear();
		ValueConverter.ShowWaitCursor();
		this.ResetForm(true);
		ValueConverter.ClearStatus();
	}
	/// <summary>
	/// The close still goes through FormClosing, which can cancel it.
	/// </summary>
	private void btnClose_Click(object sender, EventArgs e)
	{
		this.loadedDifferences.Clear();
		this.savedDifferences.Clear();
		base.Close();
	}
	/// <summary>
	/// Deletes the selected row and its serial records in one batch. A positive-difference row of
	/// the serial-checked type is refused when GetSerialState returns 2, and any such row whose
	/// serial count already matches its need is refused too, each with a message. Otherwise, after
	/// a Yes, the serial rows held in memory are removed, the serial deletes and the row delete are
	/// queued, and a zero commit result reloads the grid.
	/// </summary>
	private void btnDelete_Click(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string rowId = string.Empty;
		string itemCode = string.Empty;
		string billId = string.Empty;
		string itemType = string.Empty;
		string unit = string.Empty;
		decimal difference = default(decimal);
		RecordWriter3 writer;
		try
		{
			// With no row selected, the index access throws and the handler ends.
			rowHandle = this.gridView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
			return;
		}
		itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
		rowId = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
		billId = this.GetBillId();
		itemType = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
		difference = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114928501)));
		unit = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663403)).ToString();
		if (itemCode.Equals(string.Empty))
		{
			return;
		}
		if (itemType.Equals(StringTable.Get(1114675194)) && difference > 0m && this.priceCalculator.GetSerialState(billId, itemCode, rowId, this.moduleCode) == 2)
		{
			MessageBox.Show(string.Format(StringTable.Get(1115374050), itemCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		decimal quantity = default(decimal);
		decimal serialCount = default(decimal);
		if (itemType.Equals(StringTable.Get(1114675194)))
		{
			quantity = difference;
			if (quantity > 0m)
			{
				serialCount = this.CountInSerials(rowId);
			}
			else if (quantity < 0m)
			{
				serialCount = this.CountOutSerials(rowId);
			}
			else
			{
				serialCount = 0m;
			}
			quantity = Math.Abs(quantity);
			decimal factor = this.priceCalculator.ToBaseQuantity(itemCode, unit, 1m);
			quantity *= factor;
			if (quantity == serialCount)
			{
				MessageBox.Show(string.Format(StringTable.Get(1115548631), itemCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		}
		if (MessageBox.Show(string.Format(StringTable.Get(1115548593), itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			writer = new RecordWriter3();
			string errorText = string.Empty;
			if (itemType.Equals(StringTable.Get(1114675194)))
			{
				if (difference > 0m)
				{
					// The serial rows held in memory for this id are dropped before the commit and
					// stay dropped even if the commit fails.
					UiHelper.RemoveRowsMatchingCode(this.inSerialTable, rowId);
					this.priceCalculator.DeleteSerialIn(billId, itemCode, rowId, this.moduleCode, ref writer);
				}
				else if (difference < 0m)
				{
					UiHelper.RemoveRowsMatchingCode(this.outSerialTable, rowId);
					this.priceCalculator.DeleteSerialOut(billId, rowId, this.moduleCode, StringTable.Get(1114675194), ref writer);
				}
			}
			// The row delete is keyed on the row id in the adjustment table.
			writer.BeginCommand(RecordWriter3.BatchAction.Delete, this.tableName);
			writer.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589), rowId, string.Empty);
			writer.AddCommand();
			int result = writer.Commit(out errorText);
			writer = null;
			if (result == 0)
			{
				this.LoadData(billId);
				return;
			}
			ErrorReporter.Report(string.Format(StringTable.Get(1115547769), new object[0]), errorText);
		}
	}
	/// <summary>
	/// Opens the serial editor for the selected row. A positive difference opens LineEditorForm
	/// with inSerialTable, a negative one opens DetailForm with outSerialTable and the store's
	/// serial stock, and zero only shows a message.
	/// </summary>
	private void btnSerial_Click(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string itemCode = string.Empty;
		decimal quantity;
		string rowId;
		string unit;
		string status;
		decimal difference;
		decimal serialCount;
		DetailForm detailForm;
		LineEditorForm lineEditorForm;
		string itemType = string.Empty;
		rowId = string.Empty;
		unit = string.Empty;
		status = string.Empty;
		difference = default(decimal);
		decimal baseQuantity = default(decimal);
		decimal price = default(decimal);
		bool serialsComplete = false;
		// Any failure reading the selection keeps the defaults, so an empty item code ends below
		// with a message.
		try
		{
			rowHandle = this.gridView.GetSelectedRows()[0];
			itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			rowId = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
			unit = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663403)).ToString();
			itemType = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
			difference = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114928501)));
			status = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
			price = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114666594)));
		}
		catch (Exception)
		{
		}
		if (itemCode.Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115377273), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// Rows of this one type have no serial editor.
		if (itemType.Equals(StringTable.Get(1114674954)))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115377172), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		quantity = default(decimal);
		serialCount = default(decimal);
		if (itemType.Equals(StringTable.Get(1114675194)))
		{
			quantity = difference;
			if (quantity > 0m)
			{
				serialCount = this.CountInSerials(rowId);
			}
			else if (quantity < 0m)
			{
				serialCount = this.CountOutSerials(rowId);
			}
			else
			{
				serialCount = 0m;
			}
			quantity = Math.Abs(quantity);
			decimal factor = this.priceCalculator.ToBaseQuantity(itemCode, unit, 1m);
			quantity *= factor;
			// serialsComplete is true when the serials already held match the difference in base
			// units, checked the same way as in CheckSerialCounts.
			if (quantity == serialCount)
			{
				serialsComplete = true;
			}
		}
		if (difference > 0m)
		{
			// For a positive difference, the quantity handed on is the difference after
			// ToBaseQuantity, and the price is converted using the item's unit rate.
			baseQuantity = this.priceCalculator.ToBaseQuantity(itemCode, unit, difference);
			decimal unitRate = this.priceCalculator.GetUnitRate(itemCode, unit);
			decimal unitPrice = this.priceCalculator.ConvertPrice(price, unitRate);
			lineEditorForm = new LineEditorForm(itemCode, rowId, null, baseQuantity, this.moduleCode, status, unitPrice, this.inSerialTable);
			// Only stored-status rows set edit or view-only mode; rows of any other status open
			// with the dialog's default mode.
			if (status.Equals(StringTable.Get(1114641560)))
			{
				if (!serialsComplete)
				{
					lineEditorForm.AllowEdit();
				}
				else
				{
					lineEditorForm.SetViewOnly();
				}
			}
			lineEditorForm.ShowDialog();
			// A changed dialog marks the form unsaved.
			if (lineEditorForm.IsChanged())
			{
				this.MarkModified();
				return;
			}
		}
		else if (difference < 0m)
		{
			// For a negative difference, the absolute value is converted, so -4 hands on the base
			// quantity for 4.
			baseQuantity = this.priceCalculator.ToBaseQuantity(itemCode, unit, Math.Abs(difference));
			detailForm = new DetailForm(itemCode, rowId, null, this.GetBillId(), baseQuantity, this.moduleCode, status, this.outSerialTable, this.serialStockTable);
			detailForm.SetStoreCode(this.txtStoreCode.Text);
			if (status.Equals(StringTable.Get(1114641560)))
			{
				if (!serialsComplete)
				{
					detailForm.AllowEdit();
				}
				else
				{
					detailForm.SetViewOnly();
				}
			}
			detailForm.ShowDialog();
			if (detailForm.IsChanged())
			{
				this.MarkModified();
				return;
			}
		}
		else
		{
			MessageBox.Show(string.Format(StringTable.Get(1115547659), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
	/// <summary>
	/// Flushes a pending edit into RefreshTotals, then enables the serial button only when the
	/// first selected row is of the serial-checked type. If the selection can't be read, the item
	/// code stays empty and the button is disabled.
	/// </summary>
	private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
	{
		int rowHandle = -1;
		string itemCode = string.Empty;
		string itemType = string.Empty;
		try
		{
			rowHandle = this.gridView.GetSelectedRows()[0];
			if (rowHandle >= 0)
			{
				itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
				itemType = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
			}
		}
		catch (Exception)
		{
		}
		if (this.amountChanged)
		{
			this.RefreshTotals();
			this.amountChanged = false;
		}
		if (itemCode.Equals(string.Empty))
		{
			this.btnSerial.Enabled = false;
			return;
		}
		if (itemType.Equals(StringTable.Get(1114675194)))
		{
			this.btnSerial.Enabled = true;
		}
		else
		{
			this.btnSerial.Enabled = false;
		}
		// Item code editing is switched off once a real row is selected.
		this.colItemCode.OptionsColumn.AllowEdit = false;
	}
	/// <summary>
	/// For the actual quantity column, difference = actual - book and amount = price *
	/// |difference|, and both are written back; the status becomes changed unless the row is new.
	/// Example: book 10, actual 7 and price 2.5 give a difference of -3 and an amount of 7.5.
	/// </summary>
	private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		this.colItemCode.OptionsColumn.AllowEdit = false;
		decimal difference = 0m;
		decimal bookQuantity = 0m;
		decimal oldDifference = 0m;
		decimal amount = 0m;
		object value = e.Value;
		string status = string.Empty;
		string rowId = string.Empty;
		// A failure reading the status leaves it empty, which counts as not new.
		try
		{
			status = this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
		}
		catch (Exception)
		{
		}
		if (!e.Column.FieldName.Equals(StringTable.Get(1114663675)))
		{
			if (e.Column.FieldName.Equals(StringTable.Get(1114928454)))
			{
				try
				{
					// Any conversion failure in this block skips the remaining steps silently.
					decimal actualQuantity = Convert.ToDecimal(value);
					rowId = this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)).ToString();
					oldDifference = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114928501)));
					bookQuantity = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114928469)));
					difference = actualQuantity - bookQuantity;
					amount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114666594))) * Math.Abs(difference);
					this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114745477), amount);
					this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114928501), difference);
					if (!status.Equals(StringTable.Get(1114642196)))
					{
						this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
					}
					// Serial rows of the old direction are dropped when the sign flips or the
					// difference reaches zero. Example: old -2 and new 0 removes the out rows; old
					// +2 and new -1 removes the in rows; keeping the same sign keeps them.
					if (this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)).ToString().Equals(StringTable.Get(1114675194)))
					{
						if (oldDifference < 0m)
						{
							if (difference >= 0m)
							{
								UiHelper.RemoveRowsMatchingCode(this.outSerialTable, rowId);
							}
						}
						else if (oldDifference > 0m)
						{
							if (difference <= 0m)
							{
								UiHelper.RemoveRowsMatchingCode(this.inSerialTable, rowId);
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
			else if (e.Column.FieldName.Equals(StringTable.Get(1114749296)) && !status.Equals(StringTable.Get(1114642196)))
			{
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
			}
		}
		// Every edit, even one in the item code column, marks the form unsaved and flags totals
		// for refresh.
		this.MarkModified();
		this.amountChanged = true;
	}
	/// <summary>
	/// A row with no item code is marked invalid and a key sequence from the string table is sent.
	/// gridView_InvalidRowException suppresses the grid's own error for it. Negative handles turn
	/// item code editing back on.
	/// </summary>
	private void gridView_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		string itemCode = string.Empty;
		try
		{
			itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
		}
		catch (Exception)
		{
		}
		if (itemCode.Equals(string.Empty))
		{
			SendKeys.Send(StringTable.Get(1114641750));
			e.Valid = false;
		}
		if (e.RowHandle < 0)
		{
			this.colItemCode.OptionsColumn.AllowEdit = true;
		}
	}
	/// <summary>
	/// Runs every second, per the designer's interval.
	/// </summary>
	private void clockTimer_Tick(object sender, EventArgs e)
	{
		this.txtClock.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
	}
	/// <summary>
	/// Closing is blocked while any serial count mismatches. With unsaved edits the user chooses:
	/// Yes saves and still cancels this close, Cancel keeps the form open, and No resets without
	/// asking and lets the close go on.
	/// </summary>
	private void AdjustmentEntryForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.CheckSerialCounts() == 1)
		{
			e.Cancel = true;
			return;
		}
		if (this.editMode == ValueConverter.EditMode.print_already || this.editMode == ValueConverter.EditMode.save)
		{
			DialogResult dialogResult = MessageBox.Show(StringTable.Get(1115547861), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				// The form stays open after a Yes, whether or not the save succeeded, and the user
				// has to close it again.
				this.SaveAdjustments();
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
				// ResetForm(false) skips its own prompt, re-initialises and reloads, and then the
				// close continues.
				this.ResetForm(false);
			}
		}
		ValueConverter.SetStatus(UiHelper.EmptyText);
	}
	/// <summary>
	/// Builds the report dataset: a copy of the rows without the id, status, type, price and amount
	/// columns, then a header table of company details, the date and the filters. The company
	/// fields come from AppSettings or from the cached settings, as the two flags choose; the
	/// cached branch also fills one field the other branch leaves out.
	/// </summary>
	private void PrepareReportData()
	{
		if (this.adjustmentTable.Rows.Count <= 0)
		{
			MessageBox.Show(StringTable.Get(1115536393), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.cmbGroup.Focus();
			return;
		}
		DataTable dataTable = null;
		dataTable = this.adjustmentTable.Copy();
		dataTable.TableName = StringTable.Get(1115547836);
		// Columns are removed from the copy only, so the grid's table keeps them.
		dataTable.Columns.Remove(StringTable.Get(1114679833));
		dataTable.Columns.Remove(StringTable.Get(1114638846));
		dataTable.Columns.Remove(StringTable.Get(1114769599));
		dataTable.Columns.Remove(StringTable.Get(1114666594));
		dataTable.Columns.Remove(StringTable.Get(1114745477));
		// Tables are cleared first, so printing again does not stack duplicate tables.
		this.reportData.Tables.Clear();
		this.reportData.Tables.Add(dataTable);
		EntryTable headerTable = new EntryTable();
		if (AppSettings.UseCompanyName)
		{
			headerTable.UpdateField(StringTable.Get(1114687375), AppSettings.CompanyName);
		}
		else
		{
			headerTable.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
		}
		if (AppSettings.UseCompanyContact)
		{
			headerTable.UpdateField(StringTable.Get(1114687395), AppSettings.CompanyAddress);
			headerTable.UpdateField(StringTable.Get(1114686545), AppSettings.CompanyPhone);
			headerTable.UpdateField(StringTable.Get(1114686543), AppSettings.CompanyFax);
		}
		else
		{
			headerTable.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
			headerTable.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
			headerTable.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
			headerTable.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
		}
		headerTable.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
		headerTable.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
		string dateText = StringTable.Get(1114687390) + this.dtDate.DateTime.ToString(StringTable.Get(1115077237));
		string value = string.Empty;
		headerTable.UpdateField(StringTable.Get(1114686718), dateText);
		value = StringTable.Get(1115241631) + this.cmbGroup.Text;
		headerTable.UpdateField(StringTable.Get(1114642558), value);
		value = StringTable.Get(1115547821) + this.cmbCategory.Text;
		headerTable.UpdateField(StringTable.Get(1114642528), value);
		dataTable = headerTable.GetTable();
		this.reportData.Tables.Add(dataTable);
		dataTable = null;
	}
	/// <summary>
	/// Printing is refused on an empty grid or with unapplied filters, the same as saving. The
	/// layout file is looked up under the startup path.
	/// </summary>
	private void btnPrint_Click(object sender, EventArgs e)
	{
		if (this.adjustmentTable.Rows.Count <= 0)
		{
			MessageBox.Show(StringTable.Get(1115536393), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.cmbGroup.Focus();
			return;
		}
		if (this.filterChanged)
		{
			MessageBox.Show(StringTable.Get(1115536453), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.btnLoad.Focus();
			return;
		}
		this.PrepareReportData();
		string path = StringTable.Get(1115547994);
		ControlBinder.ShowPreviewWindow(Application.StartupPath + StringTable.Get(1114642675) + path + AppSettings.ReportFileExtension, this.reportData);
	}
	/// <summary>
	/// Same checks as printing, but opens the layout in the designer window.
	/// </summary>
	private void btnDesign_Click(object sender, EventArgs e)
	{
		if (this.adjustmentTable.Rows.Count <= 0)
		{
			MessageBox.Show(StringTable.Get(1115536393), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.cmbGroup.Focus();
			return;
		}
		if (this.filterChanged)
		{
			MessageBox.Show(StringTable.Get(1115536453), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.btnLoad.Focus();
			return;
		}
		this.PrepareReportData();
		string path = StringTable.Get(1115547994);
		ControlBinder.ShowReportWindow(Application.StartupPath + StringTable.Get(1114642675) + path + AppSettings.ReportFileExtension, this.reportData);
	}
	/// <summary>
	/// Form shortcuts, reached through KeyPreview while focus is outside the grid. Enter sends a
	/// key sequence, F11 saves, F12 refreshes, Ctrl+P prints and Ctrl+End closes. PageDown moves
	/// focus into the grid, or from the grid to Delete, and PageUp moves to the date. Save, refresh
	/// and print run only when their buttons are enabled.
	/// </summary>
	private void AdjustmentEntryForm_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringTable.Get(1114684991));
		}
		switch (e.KeyCode)
		{
		case Keys.F11:
			e.Handled = true;
			if (this.btnSave.Enabled)
			{
				this.btnSave_Click(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			if (this.btnRefresh.Enabled)
			{
				this.btnRefresh_Click(null, null);
			}
			break;
		case Keys.P:
			if (e.Control && this.btnPrint.Enabled)
			{
				this.btnPrint_Click(null, null);
			}
			break;
		case Keys.End:
			if (e.Control)
			{
				this.btnClose_Click(null, null);
			}
			break;
		case Keys.Next:
			if (!this.gridControl.Focused)
			{
				this.gridControl.Focus();
			}
			else
			{
				this.btnDelete.Focus();
			}
			break;
		case Keys.Prior:
			this.dtDate.Focus();
			break;
		}
	}
	/// <summary>
	/// While the grid has focus KeyPreview is off, so the grid passes its keys to the form handler
	/// itself. Delete is taken here first and deletes the selected row.
	/// </summary>
	private void gridControl_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			this.btnDelete_Click(null, null);
			return;
		}
		this.AdjustmentEntryForm_KeyDown(sender, e);
	}
	/// <summary>
	/// Switching KeyPreview off stops the form from handling grid keys twice, since
	/// gridControl_KeyDown already forwards them.
	/// </summary>
	private void gridControl_Enter(object sender, EventArgs e)
	{
		base.KeyPreview = false;
		ValueConverter.SetStatus(UiHelper.LocalizedText32);
	}
	/// <summary>
	/// Restores form shortcuts and flushes any pending edit into RefreshTotals.
	/// </summary>
	private void gridControl_Leave(object sender, EventArgs e)
	{
		base.KeyPreview = true;
		if (this.amountChanged)
		{
			this.RefreshTotals();
			this.amountChanged = false;
		}
	}
	/// <summary>
	/// On focus the lookup is refilled with the last flag false, whatever role-based fill
	/// InitializeForm used.
	/// </summary>
	private void lookUpWarehouse_Enter(object sender, EventArgs e)
	{
		ValueConverter.SetStatus(UiHelper.LocalizedText50);
		this.journalWriter.PopulateLookUpWithFlags(this.lookUpWarehouse, string.Empty, true, false);
	}
	private void btnDelete_Enter(object sender, EventArgs e)
	{
		ValueConverter.SetStatus(UiHelper.LocalizedText50);
	}
	private void btnSerial_Enter(object sender, EventArgs e)
	{
		ValueConverter.SetStatus(UiHelper.LocalizedText50);
	}
	private void btnSave_Enter(object sender, EventArgs e)
	{
		ValueConverter.SetStatus(string.Empty);
	}
	/// <summary>
	/// Just focusing Refresh or Close already clears both difference maps.
	/// </summary>
	private void btnRefresh_Enter(object sender, EventArgs e)
	{
		this.loadedDifferences.Clear();
		this.savedDifferences.Clear();
		ValueConverter.SetStatus(string.Empty);
	}
	private void btnClose_Enter(object sender, EventArgs e)
	{
		this.loadedDifferences.Clear();
		this.savedDifferences.Clear();
		ValueConverter.SetStatus(string.Empty);
	}
	private void gridView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = ExceptionMode.NoAction;
	}
	/// <summary>
	/// Rows in the stored status, loaded with an actual quantity, are painted light steel blue.
	/// </summary>
	private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
	{
		int rowHandle = e.RowHandle;
		string status = string.Empty;
		try
		{
			if (rowHandle >= 0)
			{
				status = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
			}
		}
		catch (Exception)
		{
		}
		if (status.Equals(StringTable.Get(1114641560)))
		{
			e.Appearance.BackColor = Color.LightSteelBlue;
		}
	}
	/// <summary>
	/// With unsaved edits it asks first. Yes saves and stops, since a successful save reloads
	/// anyway; Cancel stops; No resets, which already reloads, before this load runs again. The
	/// load clears filterChanged.
	/// </summary>
	private void btnLoad_Click(object sender, EventArgs e)
	{
		if (this.editMode == ValueConverter.EditMode.print_already || this.editMode == ValueConverter.EditMode.save)
		{
			DialogResult dialogResult = MessageBox.Show(StringTable.Get(1115547861), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				this.SaveAdjustments();
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				return;
			}
			if (dialogResult == DialogResult.No)
			{
				this.ResetForm(false);
			}
		}
		this.LoadData(this.GetBillId());
	}
	/// <summary>
	/// Blocks the actual-quantity editor's own spin increments, so values change only by typing.
	/// </summary>
	private void repoActualQty_Spin(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}
	/// <summary>
	/// A filter change only sets the flag; nothing reloads until Load is pressed.
	/// </summary>
	private void cmbGroup_EditValueChanged(object sender, EventArgs e)
	{
		this.filterChanged = true;
	}
	private void cmbCategory_EditValueChanged(object sender, EventArgs e)
	{
		this.filterChanged = true;
	}
	private void cmbStore_EditValueChanged(object sender, EventArgs e)
	{
		this.filterChanged = true;
	}
	private void dtDate_EditValueChanged(object sender, EventArgs e)
	{
		this.filterChanged = true;
	}
	/// <summary>
	/// The two sort buttons work as a pair: unchecking one checks the other, so one direction stays
	/// chosen.
	/// </summary>
	private void btnSortAsc_CheckedChanged(object sender, EventArgs e)
	{
		if (this.btnSortAsc.Checked)
		{
			this.btnSortDesc.Checked = false;
			return;
		}
		this.btnSortDesc.Checked = true;
	}
	private void btnSortDesc_CheckedChanged(object sender, EventArgs e)
	{
		if (this.btnSortDesc.Checked)
		{
			this.btnSortAsc.Checked = false;
			return;
		}
		this.btnSortAsc.Checked = true;
	}
	/// <summary>
	/// Suppresses the grid's context menus.
	/// </summary>
	private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}
	/// <summary>
	/// Fixes signs when the grid picks an editor for a cell. In the first field a value of 0 or
	/// below becomes its absolute value, with 0 becoming 1; in the other two fields a negative
	/// value becomes positive. Example: -3 becomes 3. The write goes through SetRowCellValue, so
	/// gridView_CellValueChanged runs and marks the form unsaved.
	/// </summary>
	private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		int rowHandle = e.RowHandle;
		object cellValue = e.CellValue;
		if (cellValue == null)
		{
			return;
		}
		if (cellValue == DBNull.Value)
		{
			return;
		}
		if (fieldName.Equals(StringTable.Get(1114698715)))
		{
			decimal num = default(decimal);
			num = Convert.ToDecimal(cellValue);
			if (num <= 0m)
			{
				num = Math.Abs(num);
				if (num == 0m)
				{
					num = 1m;
				}
				this.gridView.SetRowCellValue(rowHandle, fieldName, num);
				return;
			}
		}
		else if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)))
		{
			decimal num2 = default(decimal);
			num2 = Convert.ToDecimal(cellValue);
			if (num2 < 0m)
			{
				num2 = Math.Abs(num2);
				this.gridView.SetRowCellValue(rowHandle, fieldName, num2);
			}
		}
	}
	/// <summary>
	/// The item code is editable only while a negative handle, such as the new-item row, has focus.
	/// </summary>
	private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		if (e.FocusedRowHandle < 0)
		{
			this.colItemCode.OptionsColumn.AllowEdit = true;
			return;
		}
		this.colItemCode.OptionsColumn.AllowEdit = false;
	}
	/// <summary>
	/// Disposing components also disposes the clock timer created with that container.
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
	/// Builds the controls and wires every event handler used above. btnPrint, btnDesign, the
	/// warehouse lookup and its label start hidden, btnSortAsc starts checked, and the clock timer
	/// ticks every 1000 ms.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(AdjustmentEntryForm));
		this.btnSerial = new SimpleButton();
		this.txtStoreCode = new TextEdit();
		this.btnDelete = new SimpleButton();
		this.txtUser = new TextEdit();
		this.txtClock = new TextEdit();
		this.gridControl = new GridControl();
		this.gridView = new GridView();
		this.colId = new GridColumn();
		this.colStatus = new GridColumn();
		this.colType = new GridColumn();
		this.colSubType = new GridColumn();
		this.colRowNo = new GridColumn();
		this.colItemCode = new GridColumn();
		this.repoItemCode = new RepositoryItemTextEdit();
		this.colItemName = new GridColumn();
		this.colSpec = new GridColumn();
		this.colStore = new GridColumn();
		this.colBrand = new GridColumn();
		this.colUnit = new GridColumn();
		this.colOpening = new GridColumn();
		this.colIn = new GridColumn();
		this.colOut = new GridColumn();
		this.colBookQty = new GridColumn();
		this.colCountedQty = new GridColumn();
		this.colDifference = new GridColumn();
		this.colActualQty = new GridColumn();
		this.repoActualQty = new RepositoryItemTextEdit();
		this.colOriginalDifference = new GridColumn();
		this.colPrice = new GridColumn();
		this.colAmount = new GridColumn();
		this.colDate = new GridColumn();
		this.repoCombo = new RepositoryItemComboBox();
		this.panelButtons = new PanelControl();
		this.btnDesign = new SimpleButton();
		this.btnPrint = new SimpleButton();
		this.btnRefresh = new SimpleButton();
		this.panelClose = new Panel();
		this.btnClose = new SimpleButton();
		this.btnSave = new SimpleButton();
		this.gridView2 = new GridView();
		this.clockTimer = new System.Windows.Forms.Timer(this.components);
		this.panelBottom = new Panel();
		this.panelBottomRight = new Panel();
		this.panelTop = new Panel();
		this.lblMessage = new LabelControl();
		this.btnSortDesc = new CheckButton();
		this.btnSortAsc = new CheckButton();
		this.lblSortBy = new LabelControl();
		this.cmbSortBy = new ComboBoxEdit();
		this.dtDate = new DateEdit();
		this.btnLoad = new SimpleButton();
		this.lblStore = new LabelControl();
		this.cmbStore = new ComboBoxEdit();
		this.lblCategory = new LabelControl();
		this.cmbCategory = new ComboBoxEdit();
		this.lblGroup = new LabelControl();
		this.cmbGroup = new ComboBoxEdit();
		this.lblDate = new LabelControl();
		this.lblWarehouse = new LabelControl();
		this.lookUpWarehouse = new LookUpEdit();
		this.panelTopRight = new Panel();
		this.lblUser = new LabelControl();
		this.lblClock = new LabelControl();
		((ISupportInitialize)this.txtStoreCode.Properties).BeginInit();
		((ISupportInitialize)this.txtUser.Properties).BeginInit();
		((ISupportInitialize)this.txtClock.Properties).BeginInit();
		((ISupportInitialize)this.gridControl).BeginInit();
		((ISupportInitialize)this.gridView).BeginInit();
		((ISupportInitialize)this.repoItemCode).BeginInit();
		((ISupportInitialize)this.repoActualQty).BeginInit();
		((ISupportInitialize)this.repoCombo).BeginInit();
		((ISupportInitialize)this.panelButtons).BeginInit();
		this.panelButtons.SuspendLayout();
		this.panelClose.SuspendLayout();
		((ISupportInitialize)this.gridView2).BeginInit();
		this.panelBottom.SuspendLayout();
		this.panelTop.SuspendLayout();
		((ISupportInitialize)this.cmbSortBy.Properties).BeginInit();
		((ISupportInitialize)this.dtDate.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)this.dtDate.Properties).BeginInit();
		((ISupportInitialize)this.cmbStore.Properties).BeginInit();
		((ISupportInitialize)this.cmbCategory.Properties).BeginInit();
		((ISupportInitialize)this.cmbGroup.Properties).BeginInit();
		((ISupportInitialize)this.lookUpWarehouse.Properties).BeginInit();
		this.panelTopRight.SuspendLayout();
		base.SuspendLayout();
		this.btnSerial.Location = new Point(90, 6);
		this.btnSerial.Name = StringTable.Get(1115376830);
		this.btnSerial.Size = new Size(81, 23);
		this.btnSerial.TabIndex = 1;
		this.btnSerial.TabStop = false;
		this.btnSerial.Text = StringTable.Get(1114986427);
		this.btnSerial.Click += this.btnSerial_Click;
		this.btnSerial.Enter += this.btnSerial_Enter;
		this.txtStoreCode.Location = new Point(604, 47);
		this.txtStoreCode.Name = StringTable.Get(1114700962);
		this.txtStoreCode.Size = new Size(30, 20);
		this.txtStoreCode.TabIndex = 11;
		this.txtStoreCode.Visible = false;
		this.btnDelete.Location = new Point(5, 6);
		this.btnDelete.Name = StringTable.Get(1114641730);
		this.btnDelete.Size = new Size(81, 23);
		this.btnDelete.TabIndex = 0;
		this.btnDelete.TabStop = false;
		this.btnDelete.Text = StringTable.Get(1115547971);
		this.btnDelete.Click += this.btnDelete_Click;
		this.btnDelete.Enter += this.btnDelete_Enter;
		this.txtUser.Enabled = false;
		this.txtUser.Location = new Point(62, 32);
		this.txtUser.Name = StringTable.Get(1114701174);
		this.txtUser.Size = new Size(63, 20);
		this.txtUser.TabIndex = 1;
		this.txtClock.Enabled = false;
		this.txtClock.Location = new Point(62, 9);
		this.txtClock.Name = StringTable.Get(1114701154);
		this.txtClock.Size = new Size(63, 20);
		this.txtClock.TabIndex = 0;
		this.gridControl.Dock = DockStyle.Fill;
		this.gridControl.Location = new Point(0, 104);
		this.gridControl.MainView = this.gridView;
		this.gridControl.Name = StringTable.Get(1114686157);
		this.gridControl.RepositoryItems.AddRange(new RepositoryItem[]
		{
			this.repoItemCode,
			this.repoCombo,
			this.repoActualQty
		});
		this.gridControl.Size = new Size(862, 246);
		this.gridControl.TabIndex = 1;
		this.gridControl.ViewCollection.AddRange(new BaseView[]
		{
			this.gridView
		});
		this.gridControl.Enter += this.gridControl_Enter;
		this.gridControl.KeyDown += this.gridControl_KeyDown;
		this.gridControl.Leave += this.gridControl_Leave;
		this.gridView.AppearancePrint.GroupRow.BackColor = Color.White;
		this.gridView.AppearancePrint.GroupRow.Options.UseBackColor = true;
		this.gridView.Columns.AddRange(new GridColumn[]
		{
			this.colId,
			this.colStatus,
			this.colType,
			this.colSubType,
			this.colRowNo,
			this.colItemCode,
			this.colItemName,
			this.colSpec,
			this.colStore,
			this.colBrand,
			this.colUnit,
			this.colOpening,
			this.colIn,
			this.colOut,
			this.colBookQty,
			this.colCountedQty,
			this.colDifference,
			this.colActualQty,
			this.colOriginalDifference,
			this.colPrice,
			this.colAmount,
			this.colDate
		});
		this.gridView.GridControl = this.gridControl;
		this.gridView.Name = StringTable.Get(1114686202);
		this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
		this.gridView.OptionsNavigation.UseTabKey = false;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.gridView.CustomDrawCell += this.gridView_CustomDrawCell;
		this.gridView.CustomRowCellEdit += this.gridView_CustomRowCellEdit;
		this.gridView.PopupMenuShowing += this.gridView_PopupMenuShowing;
		this.gridView.SelectionChanged += this.gridView_SelectionChanged;
		this.gridView.FocusedRowChanged += this.gridView_FocusedRowChanged;
		this.gridView.CellValueChanged += this.gridView_CellValueChanged;
		this.gridView.InvalidRowException += this.gridView_InvalidRowException;
		this.gridView.ValidateRow += this.gridView_ValidateRow;
		this.colId.Caption = StringTable.Get(1114641807);
		this.colId.FieldName = StringTable.Get(1114679833);
		this.colId.Name = StringTable.Get(1114641855);
		this.colId.Width = 57;
		this.colStatus.Caption = StringTable.Get(1114641825);
		this.colStatus.FieldName = StringTable.Get(1114638846);
		this.colStatus.Name = StringTable.Get(1114640976);
		this.colStatus.Width = 26;
		this.colType.Caption = StringTable.Get(1114769599);
		this.colType.FieldName = StringTable.Get(1114769599);
		this.colType.Name = StringTable.Get(1115377011);
		this.colType.Width = 74;
		this.colSubType.Caption = StringTable.Get(1114682231);
		this.colSubType.FieldName = StringTable.Get(1114682231);
		this.colSubType.Name = StringTable.Get(1115376995);
		this.colRowNo.Caption = StringTable.Get(1115358858);
		this.colRowNo.FieldName = StringTable.Get(1114698683);
		this.colRowNo.Name = StringTable.Get(1115548022);
		this.colRowNo.OptionsColumn.AllowEdit = false;
		this.colRowNo.OptionsColumn.AllowFocus = false;
		this.colRowNo.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colRowNo.OptionsColumn.ReadOnly = true;
		this.colRowNo.OptionsFilter.AllowAutoFilter = false;
		this.colRowNo.OptionsFilter.AllowFilter = false;
		this.colRowNo.Visible = true;
		this.colRowNo.VisibleIndex = 0;
		this.colRowNo.Width = 27;
		this.colItemCode.AppearanceHeader.Options.UseTextOptions = true;
		this.colItemCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colItemCode.Caption = StringTable.Get(1114737465);
		this.colItemCode.ColumnEdit = this.repoItemCode;
		this.colItemCode.FieldName = StringTable.Get(1114663675);
		this.colItemCode.Name = StringTable.Get(1114737449);
		this.colItemCode.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colItemCode.OptionsColumn.ReadOnly = true;
		this.colItemCode.OptionsFilter.AllowAutoFilter = false;
		this.colItemCode.OptionsFilter.AllowFilter = false;
		this.colItemCode.Visible = true;
		this.colItemCode.VisibleIndex = 1;
		this.colItemCode.Width = 90;
		this.repoItemCode.AutoHeight = false;
		this.repoItemCode.Name = StringTable.Get(1114757604);
		this.colItemName.AppearanceHeader.Options.UseTextOptions = true;
		this.colItemName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colItemName.Caption = StringTable.Get(1114686122);
		this.colItemName.FieldName = StringTable.Get(1114645252);
		this.colItemName.Name = StringTable.Get(1114643526);
		this.colItemName.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colItemName.OptionsColumn.ReadOnly = true;
		this.colItemName.OptionsFilter.AllowAutoFilter = false;
		this.colItemName.OptionsFilter.AllowFilter = false;
		this.colItemName.Visible = true;
		this.colItemName.VisibleIndex = 2;
		this.colItemName.Width = 141;
		this.colSpec.AppearanceHeader.Options.UseTextOptions = true;
		this.colSpec.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colSpec.Caption = StringTable.Get(1114663552);
		this.colSpec.FieldName = StringTable.Get(1114663316);
		this.colSpec.Name = StringTable.Get(1115547928);
		this.colSpec.OptionsColumn.AllowEdit = false;
		this.colSpec.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colSpec.OptionsColumn.ReadOnly = true;
		this.colSpec.OptionsFilter.AllowAutoFilter = false;
		this.colSpec.OptionsFilter.AllowFilter = false;
		this.colSpec.Visible = true;
		this.colSpec.VisibleIndex = 3;
		this.colSpec.Width = 48;
		this.colStore.AppearanceHeader.Options.UseTextOptions = true;
		this.colStore.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colStore.Caption = StringTable.Get(1114834493);
		this.colStore.FieldName = StringTable.Get(1114749296);
		this.colStore.Name = StringTable.Get(1115547925);
		this.colStore.OptionsColumn.AllowEdit = false;
		this.colStore.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colStore.OptionsColumn.ReadOnly = true;
		this.colStore.OptionsFilter.AllowAutoFilter = false;
		this.colStore.OptionsFilter.AllowFilter = false;
		this.colStore.Width = 46;
		this.colBrand.AppearanceHeader.Options.UseTextOptions = true;
		this.colBrand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colBrand.Caption = StringTable.Get(1114700248);
		this.colBrand.FieldName = StringTable.Get(1114676363);
		this.colBrand.Name = StringTable.Get(1114737590);
		this.colBrand.OptionsColumn.AllowEdit = false;
		this.colBrand.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colBrand.OptionsColumn.ReadOnly = true;
		this.colBrand.OptionsFilter.AllowAutoFilter = false;
		this.colBrand.OptionsFilter.AllowFilter = false;
		this.colBrand.Visible = true;
		this.colBrand.VisibleIndex = 4;
		this.colBrand.Width = 49;
		this.colUnit.AppearanceCell.ForeColor = Color.Black;
		this.colUnit.AppearanceCell.Options.UseForeColor = true;
		this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
		this.colUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colUnit.Caption = StringTable.Get(1114663655);
		this.colUnit.FieldName = StringTable.Get(1114663403);
		this.colUnit.Name = StringTable.Get(1114737553);
		this.colUnit.OptionsColumn.AllowEdit = false;
		this.colUnit.OptionsColumn.AllowFocus = false;
		this.colUnit.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colUnit.OptionsColumn.ReadOnly = true;
		this.colUnit.OptionsFilter.AllowAutoFilter = false;
		this.colUnit.OptionsFilter.AllowFilter = false;
		this.colUnit.Visible = true;
		this.colUnit.VisibleIndex = 5;
		this.colUnit.Width = 58;
		this.colOpening.AppearanceCell.BackColor = Color.Pink;
		this.colOpening.AppearanceCell.ForeColor = Color.Black;
		this.colOpening.AppearanceCell.Options.UseBackColor = true;
		this.colOpening.AppearanceCell.Options.UseForeColor = true;
		this.colOpening.AppearanceHeader.Options.UseTextOptions = true;
		this.colOpening.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colOpening.Caption = StringTable.Get(1115547909);
		this.colOpening.FieldName = StringTable.Get(1115537283);
		this.colOpening.Name = StringTable.Get(1115547952);
		this.colOpening.OptionsColumn.AllowEdit = false;
		this.colOpening.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colOpening.OptionsFilter.AllowAutoFilter = false;
		this.colOpening.OptionsFilter.AllowFilter = false;
		this.colOpening.Width = 58;
		this.colIn.AppearanceCell.BackColor = Color.LavenderBlush;
		this.colIn.AppearanceCell.ForeColor = Color.Black;
		this.colIn.AppearanceCell.Options.UseBackColor = true;
		this.colIn.AppearanceCell.Options.UseForeColor = true;
		this.colIn.AppearanceHeader.Options.UseTextOptions = true;
		this.colIn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colIn.Caption = StringTable.Get(1114642818);
		this.colIn.FieldName = StringTable.Get(1115287798);
		this.colIn.Name = StringTable.Get(1115547937);
		this.colIn.OptionsColumn.AllowEdit = false;
		this.colIn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colIn.OptionsFilter.AllowAutoFilter = false;
		this.colIn.OptionsFilter.AllowFilter = false;
		this.colIn.Width = 58;
		this.colOut.AppearanceCell.BackColor = Color.Pink;
		this.colOut.AppearanceCell.ForeColor = Color.Black;
		this.colOut.AppearanceCell.Options.UseBackColor = true;
		this.colOut.AppearanceCell.Options.UseForeColor = true;
		this.colOut.AppearanceHeader.Options.UseTextOptions = true;
		this.colOut.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colOut.Caption = StringTable.Get(1114642862);
		this.colOut.FieldName = StringTable.Get(1115287750);
		this.colOut.Name = StringTable.Get(1115386946);
		this.colOut.OptionsColumn.AllowEdit = false;
		this.colOut.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colOut.OptionsFilter.AllowAutoFilter = false;
		this.colOut.OptionsFilter.AllowFilter = false;
		this.colOut.Width = 58;
		this.colBookQty.AppearanceCell.BackColor = Color.LavenderBlush;
		this.colBookQty.AppearanceCell.ForeColor = Color.Black;
		this.colBookQty.AppearanceCell.Options.UseBackColor = true;
		this.colBookQty.AppearanceCell.Options.UseForeColor = true;
		this.colBookQty.AppearanceHeader.Options.UseTextOptions = true;
		this.colBookQty.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colBookQty.Caption = StringTable.Get(1114796831);
		this.colBookQty.FieldName = StringTable.Get(1114928469);
		this.colBookQty.Name = StringTable.Get(1115548115);
		this.colBookQty.OptionsColumn.AllowEdit = false;
		this.colBookQty.OptionsColumn.AllowFocus = false;
		this.colBookQty.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colBookQty.OptionsColumn.ReadOnly = true;
		this.colBookQty.OptionsFilter.AllowAutoFilter = false;
		this.colBookQty.OptionsFilter.AllowFilter = false;
		this.colBookQty.Visible = true;
		this.colBookQty.VisibleIndex = 6;
		this.colBookQty.Width = 58;
		this.colCountedQty.AppearanceCell.BackColor = Color.OldLace;
		this.colCountedQty.AppearanceCell.ForeColor = Color.Black;
		this.colCountedQty.AppearanceCell.Options.UseBackColor = true;
		this.colCountedQty.AppearanceCell.Options.UseForeColor = true;
		this.colCountedQty.AppearanceHeader.Options.UseTextOptions = true;
		this.colCountedQty.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colCountedQty.Caption = StringTable.Get(1114769599);
		this.colCountedQty.FieldName = StringTable.Get(1115537329);
		this.colCountedQty.Name = StringTable.Get(1115548100);
		this.colCountedQty.OptionsColumn.AllowEdit = false;
		this.colCountedQty.OptionsColumn.AllowFocus = false;
		this.colCountedQty.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colCountedQty.OptionsColumn.ReadOnly = true;
		this.colCountedQty.OptionsFilter.AllowAutoFilter = false;
		this.colCountedQty.OptionsFilter.AllowFilter = false;
		this.colCountedQty.Visible = true;
		this.colCountedQty.VisibleIndex = 7;
		this.colCountedQty.Width = 60;
		this.colDifference.AppearanceCell.BackColor = Color.PowderBlue;
		this.colDifference.AppearanceCell.Options.UseBackColor = true;
		this.colDifference.AppearanceHeader.Options.UseTextOptions = true;
		this.colDifference.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colDifference.Caption = StringTable.Get(1115033216);
		this.colDifference.FieldName = StringTable.Get(1114928501);
		this.colDifference.Name = StringTable.Get(1115033260);
		this.colDifference.OptionsColumn.AllowEdit = false;
		this.colDifference.OptionsColumn.AllowFocus = false;
		this.colDifference.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colDifference.OptionsColumn.ReadOnly = true;
		this.colDifference.OptionsFilter.AllowAutoFilter = false;
		this.colDifference.OptionsFilter.AllowFilter = false;
		this.colDifference.Visible = true;
		this.colDifference.VisibleIndex = 8;
		this.colDifference.Width = 59;
		this.colActualQty.AppearanceCell.BackColor = Color.LemonChiffon;
		this.colActualQty.AppearanceCell.ForeColor = Color.Black;
		this.colActualQty.AppearanceCell.Options.UseBackColor = true;
		this.colActualQty.AppearanceHeader.Options.UseTextOptions = true;
		this.colActualQty.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colActualQty.Caption = StringTable.Get(1115548151);
		this.colActualQty.ColumnEdit = this.repoActualQty;
		this.colActualQty.FieldName = StringTable.Get(1114928454);
		this.colActualQty.Name = StringTable.Get(1115548131);
		this.colActualQty.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colActualQty.OptionsFilter.AllowAutoFilter = false;
		this.colActualQty.OptionsFilter.AllowFilter = false;
		this.colActualQty.Width = 58;
		this.repoActualQty.AutoHeight = false;
		this.repoActualQty.Name = StringTable.Get(1114644591);
		this.repoActualQty.Spin += this.repoActualQty_Spin;
		this.colOriginalDifference.Caption = StringTable.Get(1115548053);
		this.colOriginalDifference.FieldName = StringTable.Get(1115537313);
		this.colOriginalDifference.Name = StringTable.Get(1115548039);
		this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
		this.colPrice.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colPrice.Caption = StringTable.Get(1114663786);
		this.colPrice.FieldName = StringTable.Get(1114666594);
		this.colPrice.Name = StringTable.Get(1114737540);
		this.colPrice.OptionsColumn.AllowEdit = false;
		this.colPrice.OptionsColumn.AllowFocus = false;
		this.colPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colPrice.OptionsColumn.ReadOnly = true;
		this.colPrice.OptionsFilter.AllowAutoFilter = false;
		this.colPrice.OptionsFilter.AllowFilter = false;
		this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
		this.colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colAmount.Caption = StringTable.Get(1114637804);
		this.colAmount.FieldName = StringTable.Get(1114745477);
		this.colAmount.Name = StringTable.Get(1114760734);
		this.colAmount.OptionsColumn.AllowEdit = false;
		this.colAmount.OptionsColumn.AllowFocus = false;
		this.colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colAmount.OptionsColumn.ReadOnly = true;
		this.colAmount.OptionsFilter.AllowAutoFilter = false;
		this.colAmount.OptionsFilter.AllowFilter = false;
		this.colDate.AppearanceHeader.Options.UseTextOptions = true;
		this.colDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colDate.Caption = StringTable.Get(1114686090);
		this.colDate.FieldName = StringTable.Get(1114679850);
		this.colDate.Name = StringTable.Get(1114644374);
		this.colDate.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colDate.OptionsFilter.AllowAutoFilter = false;
		this.colDate.OptionsFilter.AllowFilter = false;
		this.colDate.Width = 57;
		this.repoCombo.AutoHeight = false;
		this.repoCombo.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.repoCombo.Name = StringTable.Get(1115548078);
		this.repoCombo.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.panelButtons.BorderStyle = BorderStyles.NoBorder;
		this.panelButtons.Controls.Add(this.btnDesign);
		this.panelButtons.Controls.Add(this.btnPrint);
		this.panelButtons.Controls.Add(this.btnRefresh);
		this.panelButtons.Controls.Add(this.panelClose);
		this.panelButtons.Controls.Add(this.btnSave);
		this.panelButtons.Dock = DockStyle.Bottom;
		this.panelButtons.Location = new Point(0, 33);
		this.panelButtons.Name = StringTable.Get(1114701104);
		this.panelButtons.Size = new Size(862, 36);
		this.panelButtons.TabIndex = 3;
		this.btnDesign.Image = Resources.design_16;
		this.btnDesign.Location = new Point(279, 6);
		this.btnDesign.Name = StringTable.Get(1114677075);
		this.btnDesign.Size = new Size(84, 24);
		this.btnDesign.TabIndex = 74;
		this.btnDesign.Text = StringTable.Get(1114677059);
		this.btnDesign.Visible = false;
		this.btnDesign.Click += this.btnDesign_Click;
		this.btnPrint.Image = Resources.printer;
		this.btnPrint.Location = new Point(189, 6);
		this.btnPrint.Name = StringTable.Get(1114686761);
		this.btnPrint.Size = new Size(84, 24);
		this.btnPrint.TabIndex = 2;
		this.btnPrint.Text = StringTable.Get(1114686936);
		this.btnPrint.Visible = false;
		this.btnPrint.Click += this.btnPrint_Click;
		this.btnRefresh.Image = Resources.refresh_16;
		this.btnRefresh.Location = new Point(99, 6);
		this.btnRefresh.Name = StringTable.Get(1114677093);
		this.btnRefresh.Size = new Size(84, 24);
		this.btnRefresh.TabIndex = 1;
		this.btnRefresh.Text = StringTable.Get(1114684971);
		this.btnRefresh.Click += this.btnRefresh_Click;
		this.btnRefresh.Enter += this.btnRefresh_Enter;
		this.panelClose.Controls.Add(this.btnClose);
		this.panelClose.Dock = DockStyle.Right;
		this.panelClose.Location = new Point(760, 0);
		this.panelClose.Name = StringTable.Get(1114701308);
		this.panelClose.Size = new Size(102, 36);
		this.panelClose.TabIndex = 3;
		this.btnClose.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
		this.btnClose.Location = new Point(12, 6);
		this.btnClose.Name = StringTable.Get(1114686969);
		this.btnClose.Size = new Size(84, 24);
		this.btnClose.TabIndex = 0;
		this.btnClose.Text = StringTable.Get(1114686952);
		this.btnClose.Click += this.btnClose_Click;
		this.btnClose.Enter += this.btnClose_Enter;
		this.btnSave.Image = Resources.save;
		this.btnSave.Location = new Point(9, 6);
		this.btnSave.Name = StringTable.Get(1114676547);
		this.btnSave.Size = new Size(84, 24);
		this.btnSave.TabIndex = 0;
		this.btnSave.Text = StringTable.Get(1114676595);
		this.btnSave.Click += this.btnSave_Click;
		this.btnSave.Enter += this.btnSave_Enter;
		this.gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		this.gridView2.Name = StringTable.Get(1114701301);
		this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.gridView2.OptionsView.ShowGroupPanel = false;
		this.clockTimer.Enabled = true;
		this.clockTimer.Interval = 1000;
		this.clockTimer.Tick += this.clockTimer_Tick;
		this.panelBottom.Controls.Add(this.panelBottomRight);
		this.panelBottom.Controls.Add(this.panelButtons);
		this.panelBottom.Controls.Add(this.btnSerial);
		this.panelBottom.Controls.Add(this.btnDelete);
		this.panelBottom.Dock = DockStyle.Bottom;
		this.panelBottom.Location = new Point(0, 350);
		this.panelBottom.Name = StringTable.Get(1114701199);
		this.panelBottom.Size = new Size(862, 69);
		this.panelBottom.TabIndex = 2;
		this.panelBottomRight.Dock = DockStyle.Right;
		this.panelBottomRight.Location = new Point(364, 0);
		this.panelBottomRight.Name = StringTable.Get(1114641690);
		this.panelBottomRight.Size = new Size(498, 33);
		this.panelBottomRight.TabIndex = 2;
		this.panelTop.Controls.Add(this.lblMessage);
		this.panelTop.Controls.Add(this.btnSortDesc);
		this.panelTop.Controls.Add(this.btnSortAsc);
		this.panelTop.Controls.Add(this.lblSortBy);
		this.panelTop.Controls.Add(this.cmbSortBy);
		this.panelTop.Controls.Add(this.dtDate);
		this.panelTop.Controls.Add(this.btnLoad);
		this.panelTop.Controls.Add(this.lblStore);
		this.panelTop.Controls.Add(this.cmbStore);
		this.panelTop.Controls.Add(this.lblCategory);
		this.panelTop.Controls.Add(this.cmbCategory);
		this.panelTop.Controls.Add(this.lblGroup);
		this.panelTop.Controls.Add(this.cmbGroup);
		this.panelTop.Controls.Add(this.lblDate);
		this.panelTop.Controls.Add(this.lblWarehouse);
		this.panelTop.Controls.Add(this.lookUpWarehouse);
		this.panelTop.Controls.Add(this.txtStoreCode);
		this.panelTop.Controls.Add(this.panelTopRight);
		this.panelTop.Dock = DockStyle.Top;
		this.panelTop.Location = new Point(0, 0);
		this.panelTop.Name = StringTable.Get(1114686948);
		this.panelTop.Size = new Size(862, 104);
		this.panelTop.TabIndex = 0;
		this.lblMessage.Appearance.ForeColor = Color.Red;
		this.lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblMessage.Location = new Point(221, 12);
		this.lblMessage.Name = StringTable.Get(1115551326);
		this.lblMessage.Size = new Size(413, 13);
		this.lblMessage.TabIndex = 91;
		this.lblMessage.Text = StringTable.Get(1114678098);
		this.btnSortDesc.Image = Resources.SORT_DESC3;
		this.btnSortDesc.ImageLocation = ImageLocation.MiddleLeft;
		this.btnSortDesc.Location = new Point(453, 75);
		this.btnSortDesc.Name = StringTable.Get(1115483831);
		this.btnSortDesc.Size = new Size(27, 25);
		this.btnSortDesc.TabIndex = 90;
		this.btnSortDesc.CheckedChanged += this.btnSortDesc_CheckedChanged;
		this.btnSortAsc.Checked = true;
		this.btnSortAsc.Image = Resources.SORT_ASC3;
		this.btnSortAsc.ImageLocation = ImageLocation.MiddleLeft;
		this.btnSortAsc.Location = new Point(426, 75);
		this.btnSortAsc.Name = StringTable.Get(1115483968);
		this.btnSortAsc.Size = new Size(27, 25);
		this.btnSortAsc.TabIndex = 89;
		this.btnSortAsc.CheckedChanged += this.btnSortAsc_CheckedChanged;
		this.lblSortBy.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblSortBy.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblSortBy.Location = new Point(248, 81);
		this.lblSortBy.Name = StringTable.Get(1114685431);
		this.lblSortBy.Size = new Size(43, 13);
		this.lblSortBy.TabIndex = 87;
		this.lblSortBy.Text = StringTable.Get(1115551296);
		this.cmbSortBy.Location = new Point(297, 78);
		this.cmbSortBy.Name = StringTable.Get(1115484000);
		this.cmbSortBy.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.cmbSortBy.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.cmbSortBy.Size = new Size(123, 20);
		this.cmbSortBy.TabIndex = 88;
		this.dtDate.EditValue = null;
		this.dtDate.Location = new Point(81, 9);
		this.dtDate.Name = StringTable.Get(1115551358);
		this.dtDate.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.dtDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.dtDate.Size = new Size(130, 20);
		this.dtDate.TabIndex = 86;
		this.dtDate.EditValueChanged += this.dtDate_EditValueChanged;
		this.btnLoad.Image = Resources.setting;
		this.btnLoad.ImageLocation = ImageLocation.MiddleCenter;
		this.btnLoad.Location = new Point(486, 76);
		this.btnLoad.Name = StringTable.Get(1114642899);
		this.btnLoad.Size = new Size(95, 24);
		this.btnLoad.TabIndex = 8;
		this.btnLoad.Text = StringTable.Get(1115551341);
		this.btnLoad.Click += this.btnLoad_Click;
		this.lblStore.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblStore.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblStore.Location = new Point(5, 81);
		this.lblStore.Name = StringTable.Get(1114685316);
		this.lblStore.Size = new Size(70, 13);
		this.lblStore.TabIndex = 85;
		this.lblStore.Text = StringTable.Get(1114642706);
		this.cmbStore.Location = new Point(82, 78);
		this.cmbStore.Name = StringTable.Get(1114696488);
		this.cmbStore.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.cmbStore.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.cmbStore.Size = new Size(129, 20);
		this.cmbStore.TabIndex = 7;
		this.cmbStore.EditValueChanged += this.cmbStore_EditValueChanged;
		this.lblCategory.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblCategory.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblCategory.Location = new Point(5, 58);
		this.lblCategory.Name = StringTable.Get(1114676483);
		this.lblCategory.Size = new Size(70, 13);
		this.lblCategory.TabIndex = 5;
		this.lblCategory.Text = StringTable.Get(1114776606);
		this.cmbCategory.Location = new Point(82, 55);
		this.cmbCategory.Name = StringTable.Get(1114883472);
		this.cmbCategory.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.cmbCategory.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.cmbCategory.Size = new Size(129, 20);
		this.cmbCategory.TabIndex = 6;
		this.cmbCategory.EditValueChanged += this.cmbCategory_EditValueChanged;
		this.lblGroup.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblGroup.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblGroup.Location = new Point(5, 35);
		this.lblGroup.Name = StringTable.Get(1114685097);
		this.lblGroup.Size = new Size(70, 13);
		this.lblGroup.TabIndex = 3;
		this.lblGroup.Text = StringTable.Get(1114641871);
		this.cmbGroup.Location = new Point(82, 32);
		this.cmbGroup.Name = StringTable.Get(1114700666);
		this.cmbGroup.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.cmbGroup.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.cmbGroup.Size = new Size(129, 20);
		this.cmbGroup.TabIndex = 4;
		this.cmbGroup.EditValueChanged += this.cmbGroup_EditValueChanged;
		this.lblDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblDate.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblDate.Location = new Point(5, 13);
		this.lblDate.Name = StringTable.Get(1114684504);
		this.lblDate.Size = new Size(70, 13);
		this.lblDate.TabIndex = 0;
		this.lblDate.Text = StringTable.Get(1114700721);
		this.lblWarehouse.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblWarehouse.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblWarehouse.Location = new Point(221, 35);
		this.lblWarehouse.Name = StringTable.Get(1114676699);
		this.lblWarehouse.Size = new Size(71, 13);
		this.lblWarehouse.TabIndex = 9;
		this.lblWarehouse.Text = StringTable.Get(1114644676);
		this.lblWarehouse.Visible = false;
		this.lookUpWarehouse.Location = new Point(297, 32);
		this.lookUpWarehouse.Name = StringTable.Get(1114686837);
		this.lookUpWarehouse.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.lookUpWarehouse.Properties.NullText = string.Empty;
		this.lookUpWarehouse.Size = new Size(130, 20);
		this.lookUpWarehouse.TabIndex = 10;
		this.lookUpWarehouse.Visible = false;
		this.lookUpWarehouse.Enter += this.lookUpWarehouse_Enter;
		this.panelTopRight.Controls.Add(this.lblUser);
		this.panelTopRight.Controls.Add(this.lblClock);
		this.panelTopRight.Controls.Add(this.txtClock);
		this.panelTopRight.Controls.Add(this.txtUser);
		this.panelTopRight.Dock = DockStyle.Right;
		this.panelTopRight.Location = new Point(727, 0);
		this.panelTopRight.Name = StringTable.Get(1114686880);
		this.panelTopRight.Size = new Size(135, 104);
		this.panelTopRight.TabIndex = 12;
		this.lblUser.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblUser.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblUser.Location = new Point(5, 35);
		this.lblUser.Name = StringTable.Get(1114699844);
		this.lblUser.Size = new Size(51, 13);
		this.lblUser.TabIndex = 61;
		this.lblUser.Text = StringTable.Get(1114699881);
		this.lblClock.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblClock.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblClock.Location = new Point(5, 12);
		this.lblClock.Name = StringTable.Get(1114699878);
		this.lblClock.Size = new Size(51, 13);
		this.lblClock.TabIndex = 60;
		this.lblClock.Text = StringTable.Get(1114700721);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(862, 419);
		base.Controls.Add(this.gridControl);
		base.Controls.Add(this.panelTop);
		base.Controls.Add(this.panelBottom);
		base.KeyPreview = true;
		base.Name = StringTable.Get(1115551263);
		this.Text = StringTable.Get(1115551289);
		base.FormClosing += this.AdjustmentEntryForm_FormClosing;
		base.Load += this.AdjustmentEntryForm_Load;
		base.KeyDown += this.AdjustmentEntryForm_KeyDown;
		((ISupportInitialize)this.txtStoreCode.Properties).EndInit();
		((ISupportInitialize)this.txtUser.Properties).EndInit();
		((ISupportInitialize)this.txtClock.Properties).EndInit();
		((ISupportInitialize)this.gridControl).EndInit();
		((ISupportInitialize)this.gridView).EndInit();
		((ISupportInitialize)this.repoItemCode).EndInit();
		((ISupportInitialize)this.repoActualQty).EndInit();
		((ISupportInitialize)this.repoCombo).EndInit();
		((ISupportInitialize)this.panelButtons).EndInit();
		this.panelButtons.ResumeLayout(false);
		this.panelClose.ResumeLayout(false);
		((ISupportInitialize)this.gridView2).EndInit();
		this.panelBottom.ResumeLayout(false);
		this.panelTop.ResumeLayout(false);
		((ISupportInitialize)this.cmbSortBy.Properties).EndInit();
		((ISupportInitialize)this.dtDate.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)this.dtDate.Properties).EndInit();
		((ISupportInitialize)this.cmbStore.Properties).EndInit();
		((ISupportInitialize)this.cmbCategory.Properties).EndInit();
		((ISupportInitialize)this.cmbGroup.Properties).EndInit();
		((ISupportInitialize)this.lookUpWarehouse.Properties).EndInit();
		this.panelTopRight.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
