/*
 * A DevExpress entry form for one transaction document: a header (number, date, warehouse,
 * description, sales look-up) and a grid of detail lines, each of which may own linked import
 * rows. The two constructors choose New or Edit mode, and OnFormLoad resets the form and, in Edit
 * mode, calls LoadEntry to read the header, import rows and detail lines into in-memory
 * DataTables. Grid events keep each line's key, status marker, quantity, factor and amount current
 * and refresh the totals. SaveEntry validates the input, then queues every header and line write,
 * each stock and cost posting, the import links and the journal lines in one RecordWriter3 batch,
 * and runs it with a single Execute. ApplyMode turns editMode (New, Edit, Saved, Deleted) into
 * button states and the caption, and MarkChanged moves Saved back to Edit when any field changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class TransactionEntryForm : XtraForm {
	/// <summary>
	/// Service objects used by the load, save and delete paths; all of them except the journal
	/// writer are created once in the constructors, and ResetForm replaces the journal writer on
	/// every reset.
	/// </summary>
	private QueryRunner queryRunner;
	private AppDataService appData;
	private JournalWriter3 journalWriter;
	private CacheEntryStore nameCache;
	private PriceCalculator3 priceCalculator;
	private ReportService reportService;
	private ItemLookup2 itemLookup;
	private PermissionChecker permissionChecker;
	/// <summary>
	/// In-memory tables: detailTable backs the grid, importTable holds the import rows linked to
	/// this document's lines, importSourceTable holds the rows offered for the current warehouse,
	/// and allocationTable is only filled by CreateAllocationTable.
	/// </summary>
	private DataTable detailTable;
	private DataTable importTable;
	private DataTable importSourceTable;
	private DataTable allocationTable;
	/// <summary>
	/// Highest row number seen in stored keys or handed out so far; CellValueChanged increments it
	/// to build each new line key, and CreateDetailTable resets it to 0.
	/// </summary>
	private int lastRowNumber;
	/// <summary>
	/// Running journal line counter, passed by ref to the journal writers; SaveEntry sets it to 0
	/// before each journal is built, so every save numbers its lines from 1.
	/// </summary>
	private int journalLineNumber;
	/// <summary>
	/// True while the grid's new-item row is being filled; set in InitNewRow and cleared once
	/// ValidateRow accepts the row. The item code can only be changed while it is set.
	/// </summary>
	private bool isNewRow;
	/// <summary>
	/// Sum of the quantity column, kept by RecalculateTotals and written unrounded to the header on
	/// save.
	/// </summary>
	private decimal totalQuantity;
	private ValueConverter.EditMode editMode;
	/// <summary>
	/// Set after any cell change so that the next selection change or grid leave recalculates
	/// totals once and then clears it.
	/// </summary>
	private bool totalsDirty;
	/// <summary>
	/// Output of AppDataService.FillByMode; RecalculateTotals combines it with the row count to
	/// decide whether the warehouse can still be changed.
	/// </summary>
	private bool warehouseEditable;
	/// <summary>
	/// Silent mode hides message boxes, progress, audit logging, the refresh of list forms and the
	/// reload after a save, so the form can be driven from code.
	/// </summary>
	private bool isSilent;
	/// <summary>
	/// Marks a silent reload whose lines must have their cost reposted and whose import links must
	/// be rebuilt; LoadDetails and PostImportLinks both read it.
	/// </summary>
	private bool isImportGenerate;
	/// <summary>
	/// When set, ResetForm and LoadEntry do not record open or close history.
	/// </summary>
	private bool skipHistory;
	/// <summary>
	/// Set when the import detail dialog reports a change, so a save that would otherwise find no
	/// changed line still rebuilds the import links; cleared after a successful edit save.
	/// </summary>
	private bool detailChanged;
	private IContainer components;
	private PanelControl buttonPanel;
	private Panel closePanel;
	private SimpleButton deleteButton;
	private SimpleButton closeButton;
	private SimpleButton saveButton;
	private GridControl detailGrid;
	private GridView detailView;
	private DateEdit dateEdit;
	private TextEdit numberEdit;
	private TextEdit clockEdit;
	private TextEdit userEdit;
	private GridColumn rowNumberColumn;
	private GridColumn itemCodeColumn;
	private GridColumn itemNameColumn;
	private GridColumn quantityColumn;
	private GridColumn unitColumn;
	private SimpleButton printButton;
	private SimpleButton newButton;
	private SimpleButton removeRowButton;
	private GridColumn keyColumn;
	private GridColumn statusColumn;
	private Timer clockTimer;
	private PictureEdit itemPicture;
	private RepositoryItemTextEdit quantityEditor;
	private TextEdit branchEdit;
	private SimpleButton detailButton;
	private GridColumn kindColumn;
	private Panel bottomPanel;
	private Panel headerPanel;
	private Panel picturePanel;
	private LabelControl pictureLabel;
	private Panel infoPanel;
	private LabelControl numberLabel;
	private LabelControl dateLabel;
	private LabelControl userLabel;
	private LabelControl clockLabel;
	private LabelControl descriptionLabel;
	private TextEdit descriptionEdit;
	private LabelControl warehouseLabel;
	private ComboBoxEdit warehouseCombo;
	private RepositoryItemComboBox unitEditor;
	private RepositoryItemTextEdit itemCodeEditor;
	private Panel gridPanel;
	private SimpleButton extraButton;
	private GridColumn groupColumn;
	private LabelControl salesLabel;
	private LookUpEdit salesLookUp;
	private GridColumn priceColumn;
	private RepositoryItemTextEdit priceEditor;
	private GridColumn amountColumn;
	private RepositoryItemTextEdit amountEditor;
	private Panel totalPanel;
	private TextEdit totalAmountEdit;
	private TextEdit totalQuantityEdit;
	private LabelControl totalLabel;
	private LabelControl branchLabel;
	private GridColumn extraAColumn;
	private GridColumn remarkColumn;
	private LabelControl infoLabel;
	private GridColumn extraBColumn;
	private GridColumn factorColumn;
	private GridColumn entryDateColumn;
	private RepositoryItemDateEdit entryDateEditor;
	private GridColumn referenceColumn;
	/// <summary>
	/// Table names and the transaction type come from StringTable; the second constructor overrides
	/// transactionType before any service that depends on it is built.
	/// </summary>
	private string headerTable = StringTable.Get(1114743747);
	private string detailTableName = StringTable.Get(1114743729);
	private string otherHeaderTable = StringTable.Get(1114679925);
	private string transactionType = StringTable.Get(1114680248);
	/// <summary>
	/// Number the document is stored under. SaveEntry compares it with the number box to detect
	/// renumbering, and uses it in WHERE conditions so the stored row is the one that gets updated.
	/// </summary>
	private string currentNumber = string.Empty;
	/// <summary>
	/// Warehouse and date the stored lines were posted with; every reversal and move of old stock
	/// uses previousWarehouse, not the combo's current value. Both are refreshed after each load
	/// and each successful save.
	/// </summary>
	private string previousWarehouse = string.Empty;
	private DateTime previousDate = DateTime.Now;
	private string defaultAccount = string.Empty;
	/// <summary>
	/// Holds the item found by ValidatingEditor until CellValueChanged copies its fields into the
	/// grid row and calls Reset.
	/// </summary>
	private LineItem currentItem = new LineItem();
	/// <summary>
	/// Passed to AccessChecker4 on every save; ReloadEntry and ReloadSilently clear it for reloads
	/// started from code.
	/// </summary>
	private bool checkAccess = true;
	/// <summary>
	/// Filled as an out value by the permission checks for edit, delete and add; when it is not
	/// empty, it is written to the header and to the audit log.
	/// </summary>
	public string ReasonText = string.Empty;

	/// <summary>
	/// Opens a blank document in New mode; ApplyMode runs before the form loads so the buttons and
	/// caption already match New.
	/// </summary>
	public TransactionEntryForm() {
		InitializeComponent();
		editMode = ValueConverter.EditMode.New;
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		nameCache = new CacheEntryStore(transactionType);
		appData = new AppDataService(ConfigValues.Session);
		itemLookup = new ItemLookup2(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		reportService = new ReportService();
		permissionChecker = new PermissionChecker();
		ApplyMode();
		currentNumber = string.Empty;
	}

	/// <summary>
	/// Opens the stored document with the given number; transactionType is assigned before the name
	/// cache is built so the cache uses the given type, and currentNumber is set before ApplyMode
	/// so the caption shows it.
	/// </summary>
	public TransactionEntryForm(string number, string type) {
		InitializeComponent();
		transactionType = type;
		editMode = ValueConverter.EditMode.Edit;
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		nameCache = new CacheEntryStore(transactionType);
		appData = new AppDataService(ConfigValues.Session);
		itemLookup = new ItemLookup2(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		reportService = new ReportService();
		permissionChecker = new PermissionChecker();
		currentNumber = number;
		ApplyMode();
	}

	# region --- Event Handler ---

	/// <summary>
	/// Resets every control and table, then shows the number placeholder in New mode or reads the
	/// stored document in Edit mode. LoadEntry calls ResetForm again after a successful read and
	/// switches the form to Saved. Styling is applied after the data is loaded.
	/// </summary>
	private void OnFormLoad(object sender, System.EventArgs e) {
		ResetForm();
		if (editMode == ValueConverter.EditMode.New) {
			SetNewNumberPlaceholder();
		} else if (editMode == ValueConverter.EditMode.Edit) {
			LoadEntry(currentNumber);
			SetReadOnly(false);
		}

		ValueConverter.ApplyStyle(buttonPanel);
		ValueConverter.ApplyStyle(newButton);
		ValueConverter.ApplyStyle(saveButton);
		ValueConverter.ApplyStyle(deleteButton);
		ValueConverter.ApplyStyle(printButton);
		ValueConverter.ApplyStyle(closeButton);
		ValueConverter.ApplyGridStyle(detailView);

		ValueConverter.ApplyColumnStyle(rowNumberColumn);
		ValueConverter.ApplyColumnStyle(itemCodeColumn);
		ValueConverter.ApplyColumnStyle(itemNameColumn);
		ValueConverter.ApplyColumnStyle(quantityColumn);
		ValueConverter.ApplyColumnStyle(unitColumn);
		ValueConverter.ApplyColumnStyle(extraAColumn);
		ValueConverter.ApplyColumnStyle(extraBColumn);
		ValueConverter.ApplyColumnStyle(remarkColumn);

		ValueConverter.ApplyColumnStyle(priceColumn);
		ValueConverter.ApplyColumnStyle(amountColumn);
		ValueConverter.ApplyColumnStyle(entryDateColumn);
		ValueConverter.ApplyColumnStyle(referenceColumn);
	}

	/// <summary>
	/// Re-runs the load from code without the access check or history records; isSilent is cleared
	/// only after the load, so a reload that follows ReloadSilently still loads its lines in silent
	/// mode.
	/// </summary>
	public void ReloadEntry() {
		checkAccess = false;
		skipHistory = true;
		OnFormLoad(null, null);
		isSilent = false;
	}

	/// <summary>
	/// Reloads in silent import-generate mode, so LoadDetails gives every line the marker that
	/// makes the next save repost cost and rebuild import links.
	/// </summary>
	public void ReloadSilently() {
		checkAccess = false;
		isSilent = true;
		isImportGenerate = true;
		skipHistory = true;
		OnFormLoad(null, null);
	}

	/// <summary>
	/// Forces Edit mode so SaveEntry takes the update branch. It returns 0 on success, 1 when the
	/// batch fails and -1 when the save is rejected before the batch runs; message carries the text
	/// for the caller.
	/// </summary>
	public int SaveSilently(out string message) {
		message = string.Empty;
		editMode = ValueConverter.EditMode.Edit;
		isSilent = true;
		return SaveEntry(false, out message);
	}

	# endregion

	# region --- Procedure ---

	/// <summary>
	/// Builds an empty grid table. The typed columns (quantity, price, amount, original quantity,
	/// factor and the entry date) let arithmetic and sorting work without conversion. Resetting
	/// lastRowNumber here means keys are numbered again from the values LoadDetails finds.
	/// </summary>
	private void CreateDetailTable() {
		detailTable = null;
		detailTable = new DataTable(StringTable.Get(1114638785));
		detailTable.Columns.Add(StringTable.Get(1114679833));
		detailTable.Columns.Add(StringTable.Get(1114638846));
		detailTable.Columns.Add(StringTable.Get(1114769599));
		detailTable.Columns.Add(StringTable.Get(1114682231));
		detailTable.Columns.Add(StringTable.Get(1114698683));
		detailTable.Columns.Add(StringTable.Get(1114663675));
		detailTable.Columns.Add(StringTable.Get(1114645252));
		detailTable.Columns.Add(StringTable.Get(1114698715), typeof (decimal));
		detailTable.Columns.Add(StringTable.Get(1114663655));
		detailTable.Columns.Add(StringTable.Get(1114663786), typeof (decimal));
		detailTable.Columns.Add(StringTable.Get(1114637804), typeof (decimal));
		detailTable.Columns.Add(StringTable.Get(1114663320));
		detailTable.Columns.Add(StringTable.Get(1114676363));
		detailTable.Columns.Add(StringTable.Get(1115415788));
		detailTable.Columns.Add(StringTable.Get(1115387144), typeof (decimal));
		detailTable.Columns.Add(StringTable.Get(1115372093), typeof (decimal));
		detailTable.Columns.Add(StringTable.Get(1114887458), typeof (System.DateTime));
		detailTable.Columns.Add(StringTable.Get(1114771203));
		lastRowNumber = 0;
	}

	/// <summary>
	/// Import rows offered for the current warehouse; LoadImportSourceRows fills it and the detail
	/// dialog reads it.
	/// </summary>
	private void CreateImportSourceTable() {
		importSourceTable = null;
		importSourceTable = new DataTable(StringTable.Get(1114796805));
		importSourceTable.Columns.Add(StringTable.Get(1114679833));
		importSourceTable.Columns.Add(StringTable.Get(1115393228));
		importSourceTable.Columns.Add(StringTable.Get(1114638846));
		importSourceTable.Columns.Add(StringTable.Get(1114663675));
		importSourceTable.Columns.Add(StringTable.Get(1115342924));
		importSourceTable.Columns.Add(StringTable.Get(1114663786), typeof (decimal));
	}

	/// <summary>
	/// Import rows linked to this document's lines. It has one text column more than the source
	/// table, and PostImportLinks, CheckImportQuantities and RemoveRowButtonClick all read the key
	/// and import reference columns.
	/// </summary>
	private void CreateImportTable() {
		importTable = null;
		importTable = new DataTable(StringTable.Get(1114796805));
		importTable.Columns.Add(StringTable.Get(1114679833));
		importTable.Columns.Add(StringTable.Get(1115393228));
		importTable.Columns.Add(StringTable.Get(1114638846));
		importTable.Columns.Add(StringTable.Get(1114663675));
		importTable.Columns.Add(StringTable.Get(1115342924));
		importTable.Columns.Add(StringTable.Get(1115378765));
		importTable.Columns.Add(StringTable.Get(1114663786), typeof (decimal));
	}

	/// <summary>
	/// Recreates allocationTable with its own column set; SumAllocatedAmount sums the amount column
	/// of this table.
	/// </summary>
	private void CreateAllocationTable() {
		allocationTable = null;
		allocationTable = new DataTable(StringTable.Get(1115463161));
		allocationTable.Columns.Add(StringTable.Get(1114679833));
		allocationTable.Columns.Add(StringTable.Get(1115390203));
		allocationTable.Columns.Add(StringTable.Get(1114769599));
		allocationTable.Columns.Add(StringTable.Get(1114682231));
		allocationTable.Columns.Add(StringTable.Get(1114638846));
		allocationTable.Columns.Add(StringTable.Get(1114663675));
		allocationTable.Columns.Add(StringTable.Get(1114773296));
		allocationTable.Columns.Add(StringTable.Get(1114645252));
		allocationTable.Columns.Add(StringTable.Get(1114698715), typeof (decimal));
		allocationTable.Columns.Add(StringTable.Get(1114663655));
		allocationTable.Columns.Add(StringTable.Get(1114663786), typeof (decimal));
		allocationTable.Columns.Add(StringTable.Get(1115389417), typeof (decimal));
		allocationTable.Columns.Add(StringTable.Get(1115463159));
		allocationTable.Columns.Add(StringTable.Get(1114637804), typeof (decimal));
	}

	/// <summary>
	/// Maps editMode to button states and the caption. In New and Deleted modes the delete button
	/// shows the refresh image and a different label, and there it only discards the unsaved
	/// document. Deleted also clears the form and makes it read-only.
	/// </summary>
	private void ApplyMode() {
		switch (editMode) {
			case ValueConverter.EditMode.New:
				newButton.Enabled = false;
				printButton.Enabled = false;
				deleteButton.Enabled = true;
				saveButton.Enabled = true;
				detailButton.Enabled = false;
				extraButton.Enabled = false;

				deleteButton.Image = iResLib.Properties.Resources.refresh_16;

				ValueConverter.SetFormCaption(this, 1, StringTable.Get(1115497618), StringTable.Get(1115018245), string.Empty);
				deleteButton.Text = StringTable.Get(1114684971);

				SetReadOnly(false);
				break;
			case ValueConverter.EditMode.Edit:
				newButton.Enabled = true;
				printButton.Enabled = true;
				deleteButton.Enabled = true;
				saveButton.Enabled = true;

				deleteButton.Image = iResLib.Properties.Resources.delete;

				ValueConverter.SetFormCaption(this, 2, StringTable.Get(1115497606), StringTable.Get(1115018245), currentNumber);
				deleteButton.Text = StringTable.Get(1114676945);
				break;
			case ValueConverter.EditMode.Saved:
				newButton.Enabled = true;
				printButton.Enabled = true;
				deleteButton.Enabled = true;
				saveButton.Enabled = false;

				deleteButton.Image = iResLib.Properties.Resources.delete;

				ValueConverter.SetFormCaption(this, 2, StringTable.Get(1115497606), StringTable.Get(1115018245), currentNumber);
				deleteButton.Text = StringTable.Get(1114676945);
				break;
			// A Deleted document can only be replaced by a new one: every other action is
			// disabled, and ResetForm runs after the caption change so all data is cleared.
			case ValueConverter.EditMode.Deleted:
				newButton.Enabled = true;
				printButton.Enabled = false;
				deleteButton.Enabled = false;
				saveButton.Enabled = false;
				detailButton.Enabled = false;
				extraButton.Enabled = false;

				deleteButton.Image = iResLib.Properties.Resources.refresh_16;

				ValueConverter.SetFormCaption(this, 1, StringTable.Get(1115497618), StringTable.Get(1115018245), string.Empty);

				ResetForm();

				deleteButton.Text = StringTable.Get(1114684971);

				SetReadOnly(true);
				ValueConverter.ShowHint(UiHelper.LocalizedText18);
				break;
		}
	}

	/// <summary>
	/// Clears the form to its initial state and rebuilds every table. The order matters: the
	/// warehouse combo is filled and selected before LoadImportSourceRows reads its text, and the
	/// grid is bound to the new detailTable before the permission check changes column visibility.
	/// </summary>
	private void ResetForm() {
		// Records the close of the previous document unless a reload asked to skip history.
		if (!skipHistory) {
			appData.SaveHistory(currentNumber, headerTable, false, string.Empty, string.Empty);
		}

		// A fresh journal writer supplies the default sales look-up value and the default account
		// each time the form is reset.
		journalWriter = new JournalWriter3();
		salesLookUp.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688457));
		defaultAccount = journalWriter.FindIisValue(StringTable.Get(1114688346));
		journalLineNumber = 0;

		numberEdit.Text = string.Empty;
		branchEdit.EditValue = AppSettings.BranchCode;

		// An editable date starts at local time; a read-only date takes the server date, because
		// the user cannot correct it.
		if (!dateEdit.Properties.ReadOnly) {
			dateEdit.EditValue = DateTime.Now;
		} else {
			dateEdit.EditValue = priceCalculator.GetServerDate();
		}

		totalAmountEdit.EditValue = new decimal(0);
		descriptionEdit.Text = string.Empty;

		detailGrid.DataSource = null;
		userEdit.EditValue = PermissionChecker.ChildSettings;

		itemPicture.Image = null;

		totalQuantity = 0;

		ValueConverter.ShowHint(UiHelper.EmptyText);

		// FillByMode fills the warehouse list for the current mode and reports whether the
		// warehouse may be edited; that flag is used by RecalculateTotals later.
		appData.FillByMode(warehouseCombo, editMode, out warehouseEditable);
		warehouseCombo.SelectedItem = AppSettings.BranchCode;

		// Supervisors and administrators get the look-up filled with the last flag false; all
		// other users get it filled with the flag true.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator) {
			journalWriter.PopulateLookUpWithFlags(salesLookUp, string.Empty, true, false);
		} else {
			journalWriter.PopulateLookUpWithFlags(salesLookUp, string.Empty, true, true);
		}

		CreateDetailTable();
		CreateImportTable();
		CreateImportSourceTable();
		LoadImportSourceRows(null);

		totalQuantityEdit.EditValue = new decimal(0);
		ValueConverter.FormatQuantityEdit(totalQuantityEdit, true);
		ValueConverter.FormatAmountEdit(totalAmountEdit, true);

		previousWarehouse = warehouseCombo.Text;
		previousDate = dateEdit.DateTime;

		picturePanel.Visible = AppSettings.ShowItemPicture;

		ValueConverter.FormatQuantityEditor(quantityEditor);
		ValueConverter.FormatAmountEditor(priceEditor);
		ValueConverter.FormatAmountEditor(amountEditor);

		// A new document shows only the date and hides price and amount; a stored one shows date
		// and time. The permission check below still decides the final visibility of the price
		// column.
		if (editMode == ValueConverter.EditMode.New) {
			ValueConverter.FormatDateEdit(dateEdit);

			priceColumn.Visible = false;
			amountColumn.Visible = false;
		} else {
			ValueConverter.FormatDateTimeEdit(dateEdit);
			priceColumn.Visible = true;
		}

		infoLabel.Text = StringTable.Get(1115497643);
		itemCodeColumn.OptionsColumn.AllowEdit = true;

		remarkColumn.Visible = AppSettings.ShowRemarkColumn;
		extraAColumn.Visible = AppSettings.ShowExtraColumnA;
		extraBColumn.Visible = AppSettings.ShowExtraColumnB;
		entryDateColumn.Visible = AppSettings.ShowDateColumns;
		referenceColumn.Visible = AppSettings.ShowDateColumns;

		detailGrid.DataSource = detailTable;

		// Without the price permission, prices, amounts, the total amount and the info label are
		// hidden whatever the mode.
		if (permissionChecker.HasAccess(StringTable.Get(1115497728), PermissionChecker.AccessLevel.Open, false)) {
			priceColumn.Visible = true;
			infoLabel.Visible = true;
		} else {
			totalAmountEdit.Visible = false;
			priceColumn.Visible = false;
			amountColumn.Visible = false;
			infoLabel.Visible = false;
		}

		totalsDirty = false;
	}

	/// <summary>
	/// Sets the editability of the header and grid. A permission lock on the number or date keeps
	/// that field read-only even when readOnly is false. A separate permission keeps the sales
	/// look-up read-only.
	/// </summary>
	private void SetReadOnly(bool readOnly) {
		if (permissionChecker.HasAccess(StringTable.Get(1115533358), PermissionChecker.AccessLevel.LockName, true)) {
			numberEdit.Properties.ReadOnly = true;
		} else {
			numberEdit.Properties.ReadOnly = readOnly;
		}

		if (permissionChecker.HasAccess(StringTable.Get(1115533358), PermissionChecker.AccessLevel.LockDate, true)) {
			dateEdit.Properties.ReadOnly = true;
		} else {
			dateEdit.Properties.ReadOnly = readOnly;
		}

		warehouseCombo.Properties.ReadOnly = readOnly;
		descriptionEdit.Properties.ReadOnly = readOnly;
		removeRowButton.Enabled = !readOnly;
		detailGrid.Enabled = !readOnly;

		if (permissionChecker.HasAccess(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Open, false)) {
			salesLookUp.Properties.ReadOnly = true;
		} else {
			salesLookUp.Properties.ReadOnly = readOnly;
		}
	}

	/// <summary>
	/// Called from ValidateRow and InitNewRow; its body is empty.
	/// </summary>
	private void PrepareNewRow(bool value) {
	}

	/// <summary>
	/// Only Saved goes back to Edit, which enables Save again. New and Deleted stay as they are, so
	/// edits to a new document do not change its mode.
	/// </summary>
	private void MarkChanged() {
		if (editMode == ValueConverter.EditMode.Saved) {
			editMode = ValueConverter.EditMode.Edit;
			ApplyMode();
		}
	}

	/// <summary>
	/// Reloads every open form with the matching name after a save or delete, so record lists show
	/// the change; silent runs skip this.
	/// </summary>
	private void RefreshListForms() {
		if (isSilent) {
			return;
		}

		for (var i = 0; i < Application.OpenForms.Count; i++) {
			var form = Application.OpenForms[i];
			if (form.Name.Equals(StringTable.Get(1115533435))) {
				((RecordListForm4)form).ReloadRecords();
			}
		}
	}

	/// <summary>
	/// Takes the next number from the name cache for this transaction type and makes it the current
	/// number.
	/// </summary>
	private void AssignNextNumber() {
		numberEdit.Text = nameCache.ReadValue();
		currentNumber = numberEdit.Text;
	}

	/// <summary>
	/// Shows the placeholder number for a new document. SaveEntry and DeleteEntry compare the
	/// upper-cased number with a fixed StringTable value to decide whether a number still has to be
	/// drawn from the cache.
	/// </summary>
	private void SetNewNumberPlaceholder() {
		numberEdit.Text = StringTable.Get(1114699045);
		currentNumber = numberEdit.Text;
	}

	/// <summary>
	/// Sums the amount and quantity columns of the bound table into the total boxes. Only the
	/// amount is rounded, with decimal.Round's banker's rounding: amounts 10.005 and 2 give 12.005,
	/// which with two total decimals becomes 12.00. With no bound table it leaves the totals boxes
	/// unchanged.
	/// </summary>
	private void RecalculateTotals() {
		var dt = (DataTable) detailGrid.DataSource;

		decimal totalAmount = 0;
		totalQuantity = 0;
		if (dt == null) {
			return;
		}

		var row = 0;
		foreach (DataRow dr in dt.Rows) {
			totalAmount = totalAmount + ValueConverter.ToDecimal(dr[StringTable.Get(1114637804)]);
			totalQuantity = totalQuantity + ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);

			row = row + 1;
		}

		totalAmount = decimal.Round(totalAmount, AppSettings.TotalDecimals);

		// With the row count, AppDataService can lock the warehouse once lines exist, because
		// their stock was checked against it.
		AppDataService.SetEditableByCount(warehouseCombo, warehouseEditable, row);

		totalAmountEdit.EditValue = totalAmount;
		totalQuantityEdit.EditValue = totalQuantity;
		// Any recalculation counts as a change, so a Saved document goes back to Edit; LoadEntry
		// sets Saved only after its own recalculation.
		MarkChanged();
	}

	/// <summary>
	/// Validates the form and writes the whole document in one batch. The result is -1 when any
	/// check stops the save, 0 after a successful Execute and 1 when Execute fails. New mode
	/// inserts header and lines; Edit mode updates the header and compares the grid with the stored
	/// lines to delete, update, insert and repost each line.
	/// </summary>
	private int SaveEntry(bool showMessages, out string message) {
		message = string.Empty;
		var result = -1;
		// The edit permission is asked only for interactive saves; silent and import-generated
		// saves skip it, and the check fills ReasonText.
		if (editMode == ValueConverter.EditMode.Edit && !isSilent && !isImportGenerate
			&& !permissionChecker.HasAccess(StringTable.Get(1115533358), PermissionChecker.AccessLevel.Edit, true, out ReasonText)) {
			return result;
		}

		var accessChecker = new AccessChecker4(ConfigValues.Session, checkAccess);
		if (!accessChecker.CanSave(headerTable, StringTable.Get(1114684745), StringTable.Get(1114687429), transactionType)) {
			return result;
		}

		var text = string.Empty;
		var saveError = string.Empty;
		int status;

		#region ========== Validasi Input ==========

		// Checks run in order and the first failure returns -1: start date, an empty number, an
		// empty date, an empty sales look-up, an empty grid, an inactive warehouse and then the
		// import quantities.
		status = -1;
		var number = numberEdit.Text.Trim();

		if (!UiHelper.ValidateStartDate(dateEdit.DateTime, showMessages, out message)) {
			return result;
		}

		// The number is written back after focusing, so the editor shows the trimmed text.
		if (numberEdit.Text.Trim().Equals(string.Empty)) {
			text = StringTable.Get(1114699216);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			numberEdit.Focus();
			numberEdit.EditValue = number;
			return result;
		}

		if (dateEdit.EditValue == null) {
			text = StringTable.Get(1114699253);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			dateEdit.Focus();
			return result;
		}

		if (salesLookUp.EditValue.ToString().Equals(string.Empty)) {
			text = StringTable.Get(1115530761);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			salesLookUp.Focus();
			return result;
		}

		var dt = (DataTable) detailGrid.DataSource;
		if (dt == null) {
			text = StringTable.Get(1114645555);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return result;
		}

		if (dt.Rows.Count == 0) {
			text = StringTable.Get(1114645555);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return result;
		}

		// In Edit mode the warehouse is checked only when it differs from the stored one, so a
		// document on a warehouse that has since become inactive can still be saved unchanged.
		if (!isSilent) {
			if (editMode == ValueConverter.EditMode.Edit) {
				if (previousWarehouse != string.Empty && warehouseCombo.EditValue.ToString() != previousWarehouse) {
					var active = appData.IsStatusPositiveAlt(warehouseCombo.EditValue.ToString());
					text = string.Empty;
					if (!active) {
						text = StringTable.Get(1115372171) + warehouseCombo.EditValue + StringTable.Get(1115372361);
						MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return result;
					}
				}
			} else {
				var active = appData.IsStatusPositiveAlt(Convert.ToString(warehouseCombo.EditValue));
				text = string.Empty;

				if (!active) {
					text = StringTable.Get(1115372171) + warehouseCombo.EditValue + StringTable.Get(1115372361);
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return result;
				}
			}
		}

		if (!isSilent) {
			ValueConverter.SetProgress(10);
		}

		// Without asking the user, any line whose linked import count does not match stops the
		// save; a silent caller gets a fixed message.
		status = CheckImportQuantities(false);
		if (status == 1) {
			if (isSilent) {
				text = StringTable.Get(1115372339);
				message = text;
			}
			return result;
		}

		#endregion

		var date = DateTime.Now;
		var rowIndex = 0;
		decimal presale;
		string description, yearWarning;

		#region ========== Add ==========

		// New mode. The number placeholder is swapped for the next cached number, and the number
		// must not exist in either header table.
		if (editMode == ValueConverter.EditMode.New) {
			if (numberEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587)) {
				AssignNextNumber();
				number = numberEdit.Text.Trim();
			}

			status = queryRunner.CheckExists(headerTable, StringTable.Get(1114679816), number);
			if (status == 1) {
				text = string.Format(StringTable.Get(1114698582), number);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				numberEdit.Focus();
				return result;
			}

			status = queryRunner.CheckExists(otherHeaderTable, StringTable.Get(1114679816), number);
			if (status == 1) {
				text = string.Format(StringTable.Get(1114698582), number);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				numberEdit.Focus();
				return result;
			}

			// An editable date keeps the chosen day but takes the current clock time, e.g. a
			// chosen 3 March with a save at 14:05:09 is stored as 3 March 14:05:09; a read-only
			// date uses the server date.
			if (!dateEdit.Properties.ReadOnly) {
				date = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
					DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			} else {
				date = priceCalculator.GetServerDate();
			}

			// When lines have linked import rows, FindGreaterDateRecord returns text if an import
			// record is later than this date, and the save stops with that text.
			if (ValueConverter.HasLinkedRows(dt)) {
				text = appData.FindGreaterDateRecord(importTable, date);
				if (text != string.Empty) {
					message = text;
					if (showMessages) {
						MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return result;
				}
			}

			// Every command from here to Execute joins the same batch, so header, lines, stock,
			// cost, links and journal are written by one Execute call.
			var writer = new RecordWriter3();
			writer.Begin();
			writer.StartCommand(RecordWriter3.BatchAction.Insert, headerTable);
			writer.AddField(StringTable.Get(1114679816), number);
			writer.AddField(StringTable.Get(1114698511), branchEdit.EditValue);
			writer.AddField(StringTable.Get(1115362039), warehouseCombo.EditValue);
			writer.AddField(StringTable.Get(1114686090), date);
			writer.AddField(StringTable.Get(1114682231), transactionType);
			writer.AddField(StringTable.Get(1114681173), AppSettings.StoreCode);
			writer.AddField(StringTable.Get(1114698528), 1);
			writer.AddField(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
			writer.AddField(StringTable.Get(1114645807), totalAmountEdit.EditValue);
			writer.AddField(StringTable.Get(1115372470), totalAmountEdit.EditValue);
			writer.AddField(StringTable.Get(1115372513), totalQuantity);
			writer.AddField(StringTable.Get(1114698696), userEdit.EditValue);
			writer.AddField(StringTable.Get(1114681700), DateTime.Now);
			writer.AddField(StringTable.Get(1114919451), salesLookUp.EditValue);
			writer.AddField(StringTable.Get(1114698692), AppSettings.UserName);
			writer.AddField(StringTable.Get(1114928486), ValueConverter.GetMachineName());

			if (!string.IsNullOrEmpty(ReasonText)) {
				writer.AddField(StringTable.Get(1114698643), ReasonText);
			}

			writer.AddCommand();

			if (!isSilent) {
				ValueConverter.SetProgress(20);
			}

			// Each line is inserted with a stored key made of the document number followed by the
			// grid key. The Order posting method also posts stock and, for one kind of line, a
			// cost entry; the Invoice method posts invoice stock instead.
			foreach (DataRow dtDr in dt.Rows) {
				var code = ValueConverter.ToText(dtDr[StringTable.Get(1114663675)]);
				var unit = ValueConverter.ToText(dtDr[StringTable.Get(1114663655)]);
				var quantity = ValueConverter.ToDecimal(dtDr[StringTable.Get(1114698715)]);
				var group = ValueConverter.ToText(dtDr[StringTable.Get(1114682231)]);
				var kind = ValueConverter.ToText(dtDr[StringTable.Get(1114769599)]);
				var detailKey = number + ValueConverter.ToText(dtDr[StringTable.Get(1114679833)]);
				var factor = ValueConverter.ToDecimal(dtDr[StringTable.Get(1114959212)]);

				writer.StartCommand(RecordWriter3.BatchAction.Insert, detailTableName);
				writer.AddField(StringTable.Get(1114679833), detailKey);
				writer.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(dtDr[StringTable.Get(1114698683)]));
				writer.AddField(StringTable.Get(1114679816), number);
				writer.AddField(StringTable.Get(1114663675), ValueConverter.ToText(dtDr[StringTable.Get(1114663675)]));
				writer.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(dtDr[StringTable.Get(1114698715)]));
				writer.AddField(StringTable.Get(1114663655), ValueConverter.ToText(dtDr[StringTable.Get(1114663655)]));
				writer.AddField(StringTable.Get(1114663786), ValueConverter.ToDecimal(dtDr[StringTable.Get(1114663786)]));
				writer.AddField(StringTable.Get(1114637804), ValueConverter.ToDecimal(dtDr[StringTable.Get(1114637804)]));
				writer.AddField(StringTable.Get(1114681700), DateTime.Now);
				writer.AddField(StringTable.Get(1115415788), ValueConverter.ToText(dtDr[StringTable.Get(1115415788)]));
				writer.AddField(StringTable.Get(1114959212), factor);
				writer.AddField(StringTable.Get(1114887458), ValueConverter.ToDbDate(dtDr[StringTable.Get(1114887458)]));
				writer.AddField(StringTable.Get(1114771203), ValueConverter.ToText(dtDr[StringTable.Get(1114771203)]));
				writer.AddCommand();

				if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
					// Stock is posted with the quantity negated: a line of 5 in the warehouse text
					// is posted as -5, with its factor.
					priceCalculator.PostStock(code, warehouseCombo.Text, unit, decimal.MinusOne * quantity, factor, group, true, ref writer);

					if (kind.Equals(StringTable.Get(1114674954))) {
						priceCalculator.PostCostEntry(detailKey, number, date, transactionType, group, warehouseCombo.EditValue.ToString(), ValueConverter.ToText(dtDr[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(dtDr[StringTable.Get(1114698715)]), ValueConverter.ToText(dtDr[StringTable.Get(1114663655)]), factor, ref writer);
					}
				} else if (AppSettings.PostingMethod == AppSettings.PostingMode.Invoice) {
					priceCalculator.PostInvoiceStock(detailKey, number, warehouseCombo.Text, group, code, quantity, unit, ref writer);
				}

				rowIndex = rowIndex + 1;

				if (!isSilent) {
					ValueConverter.UpdateProgress(dt.Rows.Count, rowIndex, 20, 80);
				}
			}

			// The name cache is updated only when the number being saved differs from
			// currentNumber.
			if (!currentNumber.Equals(number)) {
				nameCache.BuildUpdateCommand(currentNumber, number, ref writer);
			}

			// Import links are rebuilt inside the same batch; -1 returns before Execute, so
			// nothing from this save is written.
			if (PostImportLinks(ref writer) == -1) {
				return result;
			}

			// The presale amount is read through the batch; only a positive amount produces
			// presale journal lines and a closing line on the sales look-up value.
			presale = priceCalculator.GetPresaleAmount(number, StringTable.Get(1114679479), decimal.One, string.Empty, string.Empty, ref writer);

			journalLineNumber = 0;
			if (presale > 0) {
				description = descriptionEdit.Text;
				WritePresaleJournal(ref writer, description, StringTable.Get(1114680627), StringTable.Get(1114675130), date);
				journalWriter.WriteEntryLines(string.Empty, decimal.Zero, string.Empty, ref journalLineNumber, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, false, string.Empty, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, Convert.ToString(salesLookUp.EditValue), presale, StringTable.Get(1114675178), 0, string.Empty, decimal.Zero, string.Empty, 0, number, StringTable.Get(1114674994), date, StringTable.Get(1114679482), description, Convert.ToString(branchEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.DefaultJournalType, transactionType, ref writer);
			}

			// Execute returns 0 on success and puts the error text in saveError otherwise.
			status = writer.Execute(out saveError);
			writer = null;

			if (status == 0) {
				if (!isSilent) {
					NoOpHelper.Log(NoOpHelper.AuditAction.Transaction, transactionType, StringTable.Get(1115497770), string.Empty, number, NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, ReasonText);
				}

				message = text;

				// Stored number, warehouse and date now match the form, so later edits are
				// compared against what was just written.
				currentNumber = number;
				previousWarehouse = warehouseCombo.Text;
				previousDate = dateEdit.DateTime;

				// The reload replaces grid keys with the stored keys and resets line markers, so
				// the next save treats every line as stored.
				if (!isSilent) {
					LoadEntry(number);
				}

				text = string.Format(StringTable.Get(1114697822), number);

				if (showMessages) {
					if (!isSilent) {
						yearWarning = appData.BuildYearWarning(date);
						if (yearWarning != string.Empty) {
							text = text + yearWarning;
						}
					}
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				editMode = ValueConverter.EditMode.Saved;
				ApplyMode();
				RefreshListForms();

				if (!isSilent) {
					ValueConverter.ShowHint(UiHelper.LocalizedText19);
				}

				result = 0;
			} else {
				// A status of -2 sets the mode to Edit, so the next save takes the update branch.
				if (status == -2) {
					editMode = ValueConverter.EditMode.Edit;
				}

				result = 1;
				message = saveError;
				text = string.Format(StringTable.Get(1115366870), number);
				ErrorReporter.ShowError(text, saveError);
			}

			#endregion
		} else if (editMode == ValueConverter.EditMode.Edit) {
			#region ========== Ubah ==========

			// needsRepost decides whether import links are rebuilt after the line loop;
			// rowsRemoved and rowsEdited record what earlier lines did.
			var needsRepost = true;
			var rowsRemoved = false;
			var rowsEdited = false;

			// A stored document may not be given back the placeholder number.
			if (numberEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587)) {
				text = string.Format(StringTable.Get(1114697783), number);
				message = text;

				if (!isSilent) {
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					numberEdit.Focus();
				}

				return result;
			}

			// The stored header must still exist; if another user deleted it, the form switches to
			// Deleted and clears itself.
			status = queryRunner.CheckExists(headerTable, StringTable.Get(1114679816), currentNumber);
			if (status == 0) {
				text = string.Format(StringTable.Get(1114697974), currentNumber);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				editMode = ValueConverter.EditMode.Deleted;
				ApplyMode();
				return result;
			}

			// Renumbering needs the new number to be free in both header tables. It is refused
			// when any line has linked import rows, and the old number is put back.
			if (!number.Equals(currentNumber)) {
				status = queryRunner.CheckExists(headerTable, StringTable.Get(1114679816), number);
				if (status == 1) {
					text = string.Format(StringTable.Get(1114698582), number);
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					numberEdit.Focus();
					return result;
				}

				status = queryRunner.CheckExists(otherHeaderTable, StringTable.Get(1114679816), number);
				if (status == 1) {
					text = string.Format(StringTable.Get(1114698582), number);
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					numberEdit.Focus();
					return result;
				}

				if (ValueConverter.HasLinkedRows(dt)) {
					text = string.Format(StringTable.Get(1115378914), number);
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					numberEdit.Focus();
					numberEdit.Text = currentNumber;
					return result;
				}
			}

			// Unlike New mode, an edit keeps the editor's own time, so the stored time survives a
			// save.
			date = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
				dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);

			if (ValueConverter.HasLinkedRows(dt)) {
				text = appData.FindGreaterDateRecord(importTable, date);
				if (text != string.Empty) {
					message = text;
					if (showMessages) {
						MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return result;
				}
			}

			var writer = new RecordWriter3();
			writer.Begin();
			// The header update is matched on currentNumber, so a renumbered document updates its
			// stored row and moves it to the new number.
			writer.StartCommand(RecordWriter3.BatchAction.Update, headerTable);

			writer.AddField(StringTable.Get(1114679816), number);
			writer.AddField(StringTable.Get(1114686090), date);
			writer.AddField(StringTable.Get(1114682231), transactionType);
			writer.AddField(StringTable.Get(1115362039), warehouseCombo.EditValue);
			writer.AddField(StringTable.Get(1114681173), AppSettings.StoreCode);
			writer.AddField(StringTable.Get(1114698528), 1);
			writer.AddField(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
			writer.AddField(StringTable.Get(1114645807), totalAmountEdit.EditValue);
			writer.AddField(StringTable.Get(1115372513), totalQuantity);
			writer.AddField(StringTable.Get(1115372470), totalAmountEdit.EditValue);

			// Silent saves leave the user and timestamp fields untouched.
			if (!isSilent) {
				writer.AddField(StringTable.Get(1114698111), userEdit.EditValue);
				writer.AddField(StringTable.Get(1114681700), DateTime.Now);
			}

			writer.AddField(StringTable.Get(1114919451), salesLookUp.EditValue);

			if (!string.IsNullOrEmpty(ReasonText)) {
				writer.AddField(StringTable.Get(1114698643), ReasonText);
			}

			writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), currentNumber, string.Empty);
			writer.AddCommand();

			if (!isSilent) {
				ValueConverter.SetProgress(20);
			}

			// Reads the stored lines through the batch; a positive Query result stops the save
			// before Execute.
			var sql = StringTable.Get(1115497928);
			DataTable oldRows = null;
			writer.StartCommand(RecordWriter3.BatchAction.Select);
			writer.SetSql(sql);
			writer.AddField(StringTable.Get(1114679816), currentNumber);
			if (writer.Query(ref oldRows) > 0) {
				return result;
			}

			rowIndex = 0;

			if (oldRows != null) {
				// A stored key that is no longer in the grid means the line was removed: its stock
				// and cost are reversed against previousWarehouse, and its row is deleted.
				foreach (DataRow oldDr in oldRows.Rows) {
					var key = ValueConverter.ToText(oldDr[StringTable.Get(1114679833)]);
					var group = ValueConverter.ToText(oldDr[StringTable.Get(1114682231)]);

					if (ValueConverter.IndexOfRow(dt, StringTable.Get(1114679833), key) == -1) {
						var removedRow = ValueConverter.FindRow(oldRows, StringTable.Get(1114679833), key);
						var removedQuantity = ValueConverter.ToDecimal(removedRow[StringTable.Get(1114698715)]);

						if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
							// Under the Order method the stored quantity is posted with its sign
							// unchanged and the false flag, as the opposite of the negated posting
							// made when the line was saved.
							priceCalculator.PostStock(ValueConverter.ToText(oldDr[StringTable.Get(1114663675)]), previousWarehouse, ValueConverter.ToText(oldDr[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(oldDr[StringTable.Get(1114698715)]), ValueConverter.ToDecimal(oldDr[StringTable.Get(1114959212)]), group, false, ref writer);

							priceCalculator.ReverseCostEntry(key, ValueConverter.ToText(oldDr[StringTable.Get(1114679816)]), ValueConverter.ToText(oldDr[StringTable.Get(1114663675)]), ref writer);
						} else if (AppSettings.PostingMethod == AppSettings.PostingMode.Invoice) {
							var removedCode = ValueConverter.ToText(removedRow[StringTable.Get(1114663675)]);
							var removedUnit = ValueConverter.ToText(removedRow[StringTable.Get(1114663655)]);
							var removedPrice = ValueConverter.ToDecimal(removedRow[StringTable.Get(1115288874)]);
							priceCalculator.ReverseInvoiceStock(key, number, previousWarehouse, removedCode, removedQuantity, removedUnit, removedPrice, ref writer);
						}

						writer.StartCommand(RecordWriter3.BatchAction.Delete, detailTableName);
						writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), key, string.Empty);
						writer.AddCommand();

						rowIndex = rowIndex + 1;

						if (!isSilent) {
							ValueConverter.UpdateProgress(dt.Rows.Count, rowIndex, 20, 20);
						}

						rowsRemoved = true;
						needsRepost = true;
					}
				}
			}

			if (oldRows != null) {
				rowIndex = 0;

				// Each grid line is handled by its status marker: the changed marker set by
				// CellValueChanged, the new marker set for new rows, the import-generate marker
				// set by LoadDetails, or the unchanged marker.
				foreach (DataRow dr in dt.Rows) {
					var key = ValueConverter.ToText(dr[StringTable.Get(1114679833)]);
					var rowStatus = ValueConverter.ToText(dr[StringTable.Get(1114638846)]);

					// Changed line: its fields are updated, and stock moves only when quantity,
					// unit or factor differ, e.g. 4 units changed to 6 reverses 4 at the old
					// warehouse and posts -6 at the current one.
					if (rowStatus.Equals(StringTable.Get(1114642200))) {
						var oldRow = ValueConverter.FindRow(oldRows, StringTable.Get(1114679833), key);
						var oldCode = ValueConverter.ToText(oldRow[StringTable.Get(1114663675)]);
						var newCode = ValueConverter.ToText(dr[StringTable.Get(1114663675)]);
						var oldUnit = ValueConverter.ToText(oldRow[StringTable.Get(1114663655)]);
						var newUnit = ValueConverter.ToText(dr[StringTable.Get(1114663655)]);
						var oldQuantity = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114698715)]);
						var newQuantity = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
						var group = ValueConverter.ToText(dr[StringTable.Get(1114682231)]);
						var kind = ValueConverter.ToText(dr[StringTable.Get(1114769599)]);
						var oldFactor = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114959212)]);
						var newFactor = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);

						writer.StartCommand(RecordWriter3.BatchAction.Update, detailTableName);
						writer.AddField(StringTable.Get(1114679833), key);
						writer.AddField(StringTable.Get(1114679816), number);
						writer.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(dr[StringTable.Get(1114698683)]));
						writer.AddField(StringTable.Get(1114663675), ValueConverter.ToText(dr[StringTable.Get(1114663675)]));
						writer.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]));
						writer.AddField(StringTable.Get(1114663655), ValueConverter.ToText(dr[StringTable.Get(1114663655)]));
						writer.AddField(StringTable.Get(1114681700), DateTime.Now);
						writer.AddField(StringTable.Get(1115415788), ValueConverter.ToText(dr[StringTable.Get(1115415788)]));
						writer.AddField(StringTable.Get(1114959212), newFactor);
						writer.AddField(StringTable.Get(1114887458), ValueConverter.ToDbDate(dr[StringTable.Get(1114887458)]));
						writer.AddField(StringTable.Get(1114771203), ValueConverter.ToText(dr[StringTable.Get(1114771203)]));
						writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), key, string.Empty);
						writer.AddCommand();

						if (oldQuantity != newQuantity || oldUnit != newUnit || oldFactor != newFactor) {
							if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
								priceCalculator.MoveStock(oldCode, previousWarehouse, oldUnit, oldQuantity, oldFactor, warehouseCombo.Text, newUnit, decimal.MinusOne * newQuantity, newFactor, group, true, ref writer);
								if (kind.Equals(StringTable.Get(1114674954))) {
									priceCalculator.PostCostEntry(ValueConverter.ToText(dr[StringTable.Get(1114679833)]), number, date, transactionType, group, warehouseCombo.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]), ValueConverter.ToText(dr[StringTable.Get(1114663655)]), newFactor, ref writer);
								}
							} else if (AppSettings.PostingMethod == AppSettings.PostingMode.Invoice) {
								var oldPrice = ValueConverter.ToDecimal(oldRow[StringTable.Get(1115288874)]);
								priceCalculator.UpdateInvoiceStock(key, number, newCode, group, previousWarehouse, oldQuantity, oldUnit, oldPrice, warehouseCombo.EditValue.ToString(), newQuantity, newUnit, ref writer);
							}

							needsRepost = true;
						}

						rowsEdited = true;
					} else if (rowStatus.Equals(StringTable.Get(1114642196))) {
						var code = ValueConverter.ToText(dr[StringTable.Get(1114663675)]);
						var unit = ValueConverter.ToText(dr[StringTable.Get(1114663655)]);
						var quantity = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
						var group = ValueConverter.ToText(dr[StringTable.Get(1114682231)]);
						var kind = ValueConverter.ToText(dr[StringTable.Get(1114769599)]);
						var detailKey = number + ValueConverter.ToText(dr[StringTable.Get(1114679833)]);
						var factor = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);

						writer.StartCommand(RecordWriter3.BatchAction.Insert, detailTableName);
						writer.AddField(StringTable.Get(1114679833), detailKey);
						writer.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(dr[StringTable.Get(1114698683)]));
						writer.AddField(StringTable.Get(1114679816), number);
						writer.AddField(StringTable.Get(1114663675), ValueConverter.ToText(dr[StringTable.Get(1114663675)]));
						writer.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]));
						writer.AddField(StringTable.Get(1114663655), ValueConverter.ToText(dr[StringTable.Get(1114663655)]));
						writer.AddField(StringTable.Get(1114681700), DateTime.Now);
						writer.AddField(StringTable.Get(1115415788), ValueConverter.ToText(dr[StringTable.Get(1115415788)]));
						writer.AddField(StringTable.Get(1114959212), factor);
						writer.AddField(StringTable.Get(1114887458), ValueConverter.ToDbDate(dr[StringTable.Get(1114887458)]));
						writer.AddField(StringTable.Get(1114771203), ValueConverter.ToText(dr[StringTable.Get(1114771203)]));
						writer.AddCommand();

						if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
							priceCalculator.PostStock(code, warehouseCombo.Text, unit, decimal.MinusOne * quantity, factor, group, true, ref writer);
							if (kind.Equals(StringTable.Get(1114674954))) {
								priceCalculator.PostCostEntry(detailKey, number, date, transactionType, group, warehouseCombo.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]), ValueConverter.ToText(dr[StringTable.Get(1114663655)]), factor, ref writer);
							}
						} else if (AppSettings.PostingMethod == AppSettings.PostingMode.Invoice) {
							priceCalculator.PostInvoiceStock(detailKey, number, warehouseCombo.Text, group, code, quantity, unit, ref writer);
						}

						needsRepost = true;
					} else if (rowStatus.Equals(StringTable.Get(1115302977))) {
						var code = ValueConverter.ToText(dr[StringTable.Get(1114663675)]);
						var unit = ValueConverter.ToText(dr[StringTable.Get(1114663655)]);
						var quantity = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
						var group = ValueConverter.ToText(dr[StringTable.Get(1114682231)]);
						var kind = ValueConverter.ToText(dr[StringTable.Get(1114769599)]);
						var rowKey = ValueConverter.ToText(dr[StringTable.Get(1114679833)]);
						var factor = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);

						if (AppSettings.PostingMethod == AppSettings.PostingMode.Order && kind.Equals(StringTable.Get(1114674954))) {
							priceCalculator.PostCostEntry(rowKey, number, date, transactionType, group, warehouseCombo.EditValue.ToString(), code, quantity, unit, factor, ref writer);
						}

						needsRepost = true;
					} else {
						var kind = ValueConverter.ToText(dr[StringTable.Get(1114769599)]);
						var oldRow = ValueConverter.FindRow(oldRows, StringTable.Get(1114679833), key);
						var oldCode = ValueConverter.ToText(oldRow[StringTable.Get(1114663675)]);
						var oldUnit = ValueConverter.ToText(oldRow[StringTable.Get(1114663655)]);
						var newUnit = ValueConverter.ToText(dr[StringTable.Get(1114663655)]);
						var oldQuantity = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114698715)]);
						var newQuantity = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
						var group = ValueConverter.ToText(dr[StringTable.Get(1114682231)]);
						var oldFactor = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114959212)]);
						var newFactor = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);

						writer.StartCommand(RecordWriter3.BatchAction.Update, detailTableName);
						writer.AddField(StringTable.Get(1114679833), key);
						writer.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(dr[StringTable.Get(1114698683)]));
						writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), key, string.Empty);
						writer.AddCommand();

						// An unchanged line clears needsRepost when no earlier line was removed or
						// edited and the detail dialog reported no change; a later new,
						// import-generated or changed line sets it again.
						if (!rowsRemoved && !rowsEdited && !detailChanged) {
							needsRepost = false;
						}

						// A changed warehouse moves the stock of every unchanged line from
						// previousWarehouse to the current one under the Order method.
						if (!previousWarehouse.Equals(warehouseCombo.Text) && AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
							priceCalculator.MoveStock(oldCode, previousWarehouse, oldUnit, oldQuantity, oldFactor, warehouseCombo.Text, newUnit, decimal.MinusOne * newQuantity, newFactor, group, true, ref writer);
						}

						// A changed date or number reposts the cost entry, because that entry
						// carries both.
						if (!previousDate.Equals(dateEdit.DateTime) || !currentNumber.Equals(numberEdit.Text)) {
							if (kind.Equals(StringTable.Get(1114674954)) && AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
								priceCalculator.PostCostEntry(ValueConverter.ToText(dr[StringTable.Get(1114679833)]), number, date, transactionType, group, warehouseCombo.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]), ValueConverter.ToText(dr[StringTable.Get(1114663655)]), newFactor, ref writer);
							}

							needsRepost = true;
						}
					}

					rowIndex = rowIndex + 1;
					if (!isSilent) {
						ValueConverter.UpdateProgress(dt.Rows.Count, rowIndex, 20, 80);
					}
				}
			}

			oldRows = null;

			if (!currentNumber.Equals(number)) {
				nameCache.BuildUpdateCommand(currentNumber, number, ref writer);
			}

			// Import links are rebuilt only when some line changed; a failure returns before
			// Execute.
			if (needsRepost && PostImportLinks(ref writer) == -1) {
				return result;
			}

			// The journal writer is given the stored number before the presale journal is written
			// again under the new number.
			journalWriter.WriteHeader(currentNumber, ref writer);
			presale = priceCalculator.GetPresaleAmount(number, StringTable.Get(1114679479), decimal.One, string.Empty, string.Empty, ref writer);

			journalLineNumber = 0;
			if (presale > 0) {
				description = descriptionEdit.Text;
				WritePresaleJournal(ref writer, description, StringTable.Get(1114680627), StringTable.Get(1114675130), date);
				journalWriter.WriteEntryLines(string.Empty, decimal.Zero, string.Empty, ref journalLineNumber, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, false, string.Empty, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, Convert.ToString(salesLookUp.EditValue), presale, StringTable.Get(1114675178), 0, string.Empty, decimal.Zero, string.Empty, 0, number, StringTable.Get(1114674994), date, StringTable.Get(1114679482), description, Convert.ToString(branchEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.DefaultJournalType, transactionType, ref writer);
			}

			if (!isSilent) {
				ValueConverter.SetProgress(100);
			}

			// One Execute commits all the header, line, stock, cost, link and journal commands
			// queued above.
			status = writer.Execute(out saveError);
			writer = null;

			if (status == 0) {
				if (!isSilent) {
					NoOpHelper.Log(NoOpHelper.AuditAction.Transaction, transactionType, StringTable.Get(1115497181), string.Empty, number, NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, ReasonText);
				}

				result = 0;
				// After success, detailChanged is cleared and the stored number, warehouse and
				// date are refreshed; the reload replaces temporary keys with stored ones.
				detailChanged = false;
				currentNumber = number;
				previousWarehouse = warehouseCombo.Text;
				previousDate = dateEdit.DateTime;

				if (!isSilent) {
					LoadEntry(number);
				}

				text = string.Format(StringTable.Get(1114697822), number);
				message = text;

				if (showMessages) {
					if (!isSilent) {
						yearWarning = appData.BuildYearWarning(date);
						if (yearWarning != string.Empty) {
							text = text + yearWarning;
						}
					}

					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				editMode = ValueConverter.EditMode.Saved;
				ApplyMode();

				if (!isSilent) {
					RefreshListForms();
				}

				if (!isSilent) {
					ValueConverter.ShowHint(UiHelper.LocalizedText19);
				}

				if (!isSilent) {
					ValueConverter.SetProgress(100);
				}
			} else {
				// Unlike the New branch, the error dialog here is shown only when showMessages is
				// true.
				result = 1;
				message = saveError;
				text = string.Format(StringTable.Get(1115366870), number);
				if (showMessages) {
					ErrorReporter.ShowError(text, saveError);
				}
			}

			#endregion
		}

		return result;
	}

	/// <summary>
	/// Compares each row of the kind that needs import links with its linked import rows. The row
	/// quantity is truncated to an integer and multiplied by the factor column. For example, 2
	/// units with factor 6 need 12 linked rows. Returns 1 when there is a mismatch and the user does
	/// not choose to continue.
	/// </summary>
	private int CheckImportQuantities(bool askToContinue) {
		var text = string.Empty;
		var code = string.Empty;
		var key = string.Empty;
		int result, mismatches;
		int importCount;
		decimal factor, quantity;

		factor = 0;
		result = 0;
		importCount = 0;
		quantity = 0;
		mismatches = 0;

		// With no detail table there is nothing to compare, so closing a form that never loaded is
		// not blocked.
		if (detailTable == null) {
			return 0;
		}

		text = StringTable.Get(1115371967);

		foreach (DataRow dr in detailTable.Rows) {
			quantity = 0;

			key = ValueConverter.ToText(dr[StringTable.Get(1114679833)]);
			quantity = ValueConverter.ToInt(dr[StringTable.Get(1114698715)]);

			code = ValueConverter.ToText(dr[StringTable.Get(1114663675)]);

			factor = ValueConverter.ToDecimal(dr[StringTable.Get(1115372093)]);
			// The factor is not rounded, so 2 units with a factor of 2.5 need 5 linked rows.
			quantity = quantity * factor;

			// Only lines of the kind that also enables the detail button carry import rows, so
			// every other kind is skipped.
			if (ValueConverter.ToText(dr[StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194))) {
				importCount = CountImportRows(key);
				if (quantity != importCount) {
					text = text + StringTable.Get(1114928185) + code + StringTable.Get(1114670877) + ValueConverter.ToText(dr[StringTable.Get(1114645252)]) + StringTable.Get(1115375216);
					mismatches = mismatches + 1;
				}
			}
		}

		text = text + StringTable.Get(1115375209);

		if (askToContinue) {
			text = text + StringTable.Get(1115473080);
		}

		// Without askToContinue, a mismatch blocks the action, and the warning is shown only when
		// not silent. With askToContinue, the user may answer Yes to go on anyway.
		if (mismatches > 0) {
			if (!askToContinue) {
				if (!isSilent) {
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				result = 1;
			} else if (MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
				result = 0;
			} else {
				result = 1;
			}
		}

		return result;
	}

	/// <summary>
	/// Counts the import rows whose key column equals the given line key; CheckImportQuantities
	/// compares the count with the quantity each line needs.
	/// </summary>
	private int CountImportRows(string key) {
		var count = 0;

		foreach (var row in importTable.Rows) {
			if (ValueConverter.ToText(((DataRow) row)[StringTable.Get(1114679833)]).Equals(key)) {
				count = count + 1;
			}
		}

		return count;
	}

	/// <summary>
	/// Same scan as CountImportRows, but it matches the source column instead of the key.
	/// </summary>
	private int CountImportRowsBySource(string source) {
		var count = 0;

		foreach (var row in importTable.Rows) {
			if (ValueConverter.ToText(((DataRow) row)[StringTable.Get(1115393228)]).Equals(source)) {
				count = count + 1;
			}
		}

		return count;
	}

	/// <summary>
	/// Removes cost entries previously posted for this document's import links. Each entry key is
	/// the import reference, a separator and the line key, in the same shape as PostImportCost
	/// creates them. A failed read clears the writer, so the caller stops.
	/// </summary>
	private void ReverseImportCosts(string number, ref RecordWriter3 writer) {
		var sql = string.Empty;
		var importRef = string.Empty;

		sql = StringTable.Get(1115386109);

		DataTable rows = null;
		writer.StartCommand(RecordWriter3.BatchAction.Select);
		writer.SetSql(sql);
		writer.AddField(StringTable.Get(1115386032), number);
		// A positive Query result sets the caller's writer to null; callers test for null and stop
		// without executing.
		if (writer.Query(ref rows) > 0) {
			writer = null;
			return;
		}

		foreach (DataRow dr in rows.Rows) {
			importRef = ValueConverter.ToText(dr[StringTable.Get(1115342924)]);
			var key = ValueConverter.ToText(dr[StringTable.Get(1114679833)]);
			priceCalculator.RemoveCostEntry(importRef + StringTable.Get(1114678098) + key, ValueConverter.ToText(dr[StringTable.Get(1114679816)]), ValueConverter.ToText(dr[StringTable.Get(1114663675)]), ref writer);
		}
	}

	/// <summary>
	/// Rebuilds import links inside the given batch. Returns -1 in New mode when an import row is
	/// not marked new, or on edit when the stored import costs cannot be read, and that stops the
	/// save. Silent saves leave links alone unless they are import-generated.
	/// </summary>
	private int PostImportLinks(ref RecordWriter3 writer) {
		var number = string.Empty;
		var importRef = string.Empty;
		var key = string.Empty;

		// A plain silent save leaves links alone; an import-generated save first deletes, for each
		// import reference, the records under the table name StringTable gives.
		if (isSilent && !isImportGenerate) {
			return 0;
		}

		if (isImportGenerate) {
			foreach (var row in importTable.Rows) {
				importRef = ValueConverter.ToText(((DataRow) row)[StringTable.Get(1115342924)]);
				writer.StartCommand(RecordWriter3.BatchAction.Delete, StringTable.Get(1114959092));
				writer.AddCondition(StringTable.Get(1114958470), StringTable.Get(1114673589), importRef, StringTable.Get(1114674021));
				writer.AddCommand();
			}
		}

		// In Edit mode the old costs and links of the stored number are removed first, so the loop
		// below can recreate all of them.
		if (editMode == ValueConverter.EditMode.Edit) {
			number = currentNumber;
			if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
				ReverseImportCosts(number, ref writer);
				if (writer == null) {
					return -1;
				}
			}
			priceCalculator.ClearImportLinks(number, transactionType, StringTable.Get(1114675194), ref writer);
		}

		// Rows with the new marker get a key made of the number followed by the line key, the same
		// shape SaveEntry gives inserted lines; stored rows keep their key. In New mode every row
		// must have the new marker.
		foreach (DataRow row in importTable.Rows) {
			importRef = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
			number = numberEdit.Text.Trim();
			if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196))) {
				key = number + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
				if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
					priceCalculator.PostImportCost(importRef, key, number, dateEdit.DateTime, transactionType, warehouseCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ref writer);
				}
				priceCalculator.LinkImportRecord(importRef, ValueConverter.ToText(row[StringTable.Get(1114663675)]), key, string.Empty, null, number, transactionType, StringTable.Get(1114674978), ref writer);
			} else {
				if (editMode == ValueConverter.EditMode.New) {
					MessageBox.Show(StringTable.Get(1115386029), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return -1;
				}
				key = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
				if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
					priceCalculator.PostImportCost(importRef, key, number, dateEdit.DateTime, transactionType, warehouseCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ref writer);
				}
				priceCalculator.LinkImportRecord(importRef, ValueConverter.ToText(row[StringTable.Get(1114663675)]), key, string.Empty, null, number, transactionType, StringTable.Get(1114674978), ref writer);
			}
		}

		return 0;
	}

	/// <summary>
	/// Writes one journal line per row of the presale query for the given kind, with
	/// journalLineNumber increasing by one per line. The kind chooses the table and column that are
	/// joined into the SQL text; an unknown kind leaves both empty.
	/// </summary>
	private void WritePresaleJournal(ref RecordWriter3 writer, string description, string kind, string memo, DateTime date) {
		string tableName, columnName;
		var number = string.Empty;
		string account;
		decimal amount;
		var sql = string.Empty;

		amount = 0;
		account = string.Empty;
		tableName = string.Empty;
		columnName = string.Empty;

		if (kind.Equals(StringTable.Get(1114689329))) {
			tableName = StringTable.Get(1114928521);
			columnName = StringTable.Get(1114928560);
		} else if (kind.Equals(StringTable.Get(1114680627))) {
			tableName = StringTable.Get(1114928558);
			columnName = StringTable.Get(1114928560);
		} else if (kind.Equals(StringTable.Get(1114927692))) {
			tableName = StringTable.Get(1114927687);
			columnName = StringTable.Get(1114927717);
		} else if (kind.Equals(StringTable.Get(1114927639))) {
			tableName = StringTable.Get(1114927618);
			columnName = StringTable.Get(1114927658);
		} else if (kind.Equals(StringTable.Get(1114927652))) {
			tableName = StringTable.Get(1114927825);
			columnName = StringTable.Get(1114927857);
		}

		number = numberEdit.Text.Trim();
		sql = StringTable.Get(1115386140) + tableName + StringTable.Get(1115419818) + columnName + StringTable.Get(1115420145) + tableName;

		decimal presale;
		DataTable rows = null;
		writer.StartCommand(RecordWriter3.BatchAction.Select);
		writer.SetSql(sql);
		writer.AddField(StringTable.Get(1114679816), number);
		if (writer.Query(ref rows) > 0) {
			return;
		}

		presale = 0;
		foreach (DataRow row in rows.Rows) {
			amount = ValueConverter.ToDecimal(row[StringTable.Get(1114927170)]);
			// Each amount is rounded away from zero to the price decimals, e.g. 2.345 with 2
			// decimals gives 2.35.
			amount = Math.Round(amount, AppSettings.PriceDecimals, MidpointRounding.AwayFromZero);
			account = ValueConverter.ToText(row[StringTable.Get(1114927217)]);

			// For the first two kinds the amount comes from GetPresaleAmount for the row's account
			// instead. With UseWarehouseAccount set, the second kind takes its account from the
			// warehouse.
			if (kind.Equals(StringTable.Get(1114689329)) || kind.Equals(StringTable.Get(1114680627))) {
				presale = priceCalculator.GetPresaleAmount(number, StringTable.Get(1114679479), decimal.One, account, kind, ref writer);
				if (presale > 0) {
					if (AppSettings.UseWarehouseAccount && kind.Equals(StringTable.Get(1114680627))) {
						account = journalWriter.QueryRelatedString(warehouseCombo.EditValue.ToString());
					}
					journalLineNumber = journalLineNumber + 1;
					journalWriter.WriteDetailLinesA(account, presale, memo, journalLineNumber, number, StringTable.Get(1114674994), date, StringTable.Get(1114679482), description, Convert.ToString(branchEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.DefaultJournalType, string.Empty, ref writer);
				}
			} else if (amount > 0) {
				journalLineNumber = journalLineNumber + 1;
				journalWriter.WriteDetailLinesA(account, amount, memo, journalLineNumber, number, StringTable.Get(1114674994), date, StringTable.Get(1114679482), description, Convert.ToString(branchEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.DefaultJournalType, string.Empty, ref writer);
			}
		}
	}

	/// <summary>
	/// Reads the header first and returns without touching the form if the read fails. Otherwise it
	/// resets the form, loads header fields, import rows, source rows and lines in that order, and
	/// ends in Saved mode.
	/// </summary>
	private void LoadEntry(string number) {
		queryRunner.SetQuery(StringTable.Get(1115386249));
		queryRunner.AddParameter(StringTable.Get(1114698231), number);
		DataTable header = null;
		if (queryRunner.Fill(StringTable.Get(1114678444), ref header, true) > 0) {
			return;
		}

		// ResetForm rebuilds the import tables, so the import rows must be loaded after it runs.
		ResetForm();

		if (!skipHistory) {
			appData.SaveHistory(number, headerTable, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
		}

		if (header != null && header.Rows.Count > 0) {
			numberEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114679816)]);
			branchEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114698511)]);
			previousWarehouse = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115362039)]);
			warehouseCombo.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115362039)]);
			dateEdit.EditValue = ValueConverter.ToDbDate(header.Rows[0][StringTable.Get(1114686090)]);
			descriptionEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114686122)]);
			totalAmountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372470)]);
			salesLookUp.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114919451)]);
			previousDate = dateEdit.DateTime;

			LoadImportRows(number);
			LoadImportSourceRows(number);
			LoadDetails(number);

			editMode = ValueConverter.EditMode.Saved;
			ApplyMode();
			// Refreshes the buttons, picture and unit list for whatever row is now selected.
			DetailViewSelectionChanged(null, null);
		}
	}

	/// <summary>
	/// Fills detailTable from the stored lines. The Order method's SQL has the price decimals
	/// joined into its text; the Invoice method reads price from another column and computes the
	/// amount itself.
	/// </summary>
	private void LoadDetails(string number) {
		DataTable rows;
		var rowNumber = 0;
		var sql = string.Empty;

		if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
			sql = StringTable.Get(1115497209) + AppSettings.PriceDecimals.ToString() + StringTable.Get(1115496557);
		} else if (AppSettings.PostingMethod == AppSettings.PostingMode.Invoice) {
			sql = StringTable.Get(1115442943);
		}

		queryRunner.SetQuery(sql);
		queryRunner.AddParameter(StringTable.Get(1114698231), number);
		rows = null;
		if (queryRunner.Fill(StringTable.Get(1114678444), ref rows, true) > 0) {
			return;
		}

		CreateDetailTable();

		if (rows != null) {
			for (var i = 0; i < rows.Rows.Count; i++) {
				var row = detailTable.NewRow();
				// lastRowNumber ends at the largest number taken from the stored keys, so keys
				// built later in CellValueChanged continue above it.
				rowNumber = Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114679833)])));

				row[StringTable.Get(1114679833)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114679833)]);
				// Lines get the unchanged marker, except in a silent import-generated load, where
				// the import-generate marker makes SaveEntry repost cost.
				if (!isSilent) {
					row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				} else if (isImportGenerate) {
					row[StringTable.Get(1114638846)] = StringTable.Get(1115302977);
				} else {
					row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				}

				row[StringTable.Get(1114769599)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114769599)]);
				row[StringTable.Get(1114682231)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114682231)]);
				row[StringTable.Get(1114698683)] = ValueConverter.ToInt(rows.Rows[i][StringTable.Get(1114698683)]);
				row[StringTable.Get(1114663675)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114663675)]);
				row[StringTable.Get(1114645252)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114645252)]);
				row[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1114698715)]);
				// The original quantity column keeps the loaded quantity, which ValidatingEditor
				// passes to CheckStock as the quantity already held.
				row[StringTable.Get(1115387144)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1114698715)]);
				row[StringTable.Get(1114663655)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114663655)]);

				if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
					row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1114663786)]);
					row[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1114637804)]);
				} else if (AppSettings.PostingMethod == AppSettings.PostingMode.Invoice) {
					row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1115496791)]);
					// Invoice amount is price times quantity, e.g. 1.50 × 3 = 4.50, with no
					// rounding.
					row[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1115496791)]) * ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1114698715)]);
				}

				row[StringTable.Get(1115415788)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1115415788)]);
				row[StringTable.Get(1114663320)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114663320)]);
				row[StringTable.Get(1114676363)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114676363)]);
				row[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1115372093)]);
				row[StringTable.Get(1114887458)] = ValueConverter.ToDbDate(rows.Rows[i][StringTable.Get(1114887458)]);
				row[StringTable.Get(1114771203)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114771203)]);
				detailTable.Rows.Add(row);

				if (rowNumber > lastRowNumber) {
					lastRowNumber = rowNumber;
				}
			}
		}

		detailGrid.DataSource = detailTable;
		RecalculateTotals();
		rows = null;
	}

	/// <summary>
	/// Loads the stored import rows with the unchanged marker, so PostImportLinks keeps their
	/// stored keys when it rebuilds links.
	/// </summary>
	private void LoadImportRows(string number) {
		queryRunner.SetQuery(StringTable.Get(1115377787));
		queryRunner.AddParameter(StringTable.Get(1114698231), number);
		DataTable rows = null;
		if (queryRunner.Fill(StringTable.Get(1114678444), ref rows, true) > 0) {
			return;
		}

		CreateImportTable();

		if (rows != null) {
			for (var i = 0; i < rows.Rows.Count; i++) {
				var row = importTable.NewRow();
				row[StringTable.Get(1114679833)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114679833)]);
				row[StringTable.Get(1115393228)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1115393228)]);
				row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				row[StringTable.Get(1114663675)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114663675)]);
				row[StringTable.Get(1115342924)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1115342924)]);
				row[StringTable.Get(1115378765)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1115378765)]);
				row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1114663786)]);
				importTable.Rows.Add(row);
			}
		}

		rows = null;
	}

	/// <summary>
	/// Reads the offered import rows for the warehouse combo's current text; the number argument is
	/// not used in the query.
	/// </summary>
	private void LoadImportSourceRows(string number) {
		queryRunner.SetQuery(StringTable.Get(1115377699));
		queryRunner.AddParameter(StringTable.Get(1114958484), warehouseCombo.Text);
		DataTable rows = null;
		if (queryRunner.Fill(StringTable.Get(1114678444), ref rows, true) > 0) {
			return;
		}

		CreateImportSourceTable();

		if (rows != null) {
			for (var i = 0; i < rows.Rows.Count; i++) {
				var row = importSourceTable.NewRow();
				row[StringTable.Get(1114679833)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114679833)]);
				row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				row[StringTable.Get(1114663675)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1114663675)]);
				row[StringTable.Get(1115342924)] = ValueConverter.ToText(rows.Rows[i][StringTable.Get(1115342924)]);
				row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.Get(1114663786)]);
				importSourceTable.Rows.Add(row);
			}
		}

		rows = null;
	}

	/// <summary>
	/// For an unsaved document this only gives a drawn number back to the cache and clears the
	/// form. For a stored one it reverses journal, import costs, links and line stock, deletes the
	/// lines and the header in one batch, and clears the form.
	/// </summary>
	private void DeleteEntry(bool confirm) {
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved) {
			if (!permissionChecker.HasAccess(StringTable.Get(1115533358), PermissionChecker.AccessLevel.Delete, true, out ReasonText)) {
				return;
			}
		}

		var text = string.Empty;
		var oldNumber = currentNumber.Trim();
		var number = numberEdit.Text.Trim();
		ValueConverter.SetProgress(0);

		if (confirm) {
			if (editMode == ValueConverter.EditMode.New) {
				text = string.Format(StringTable.Get(1115369465), number);
			} else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved) {
				text = string.Format(StringTable.Get(1114827241), number);
			}

			if (MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}
		}

		if (editMode == ValueConverter.EditMode.New) {
			ValueConverter.SetProgress(50);
			// A number other than the placeholder was drawn or typed, so it is written back to the
			// cache for reuse.
			if (numberEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
				nameCache.WriteValue(number);
			}

			editMode = ValueConverter.EditMode.Deleted;
			ApplyMode();
			ValueConverter.SetProgress(100);
			return;
		}

		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved) {
			var writer = new RecordWriter3();
			writer.Begin();
			var saveError = string.Empty;

			ValueConverter.SetProgress(30);
			journalWriter.WriteHeader(oldNumber, ref writer);
			if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
				ReverseImportCosts(oldNumber, ref writer);
				// A failed read inside ReverseImportCosts or ReverseDetailStock sets the writer to
				// null; the delete stops before anything executes.
				if (writer == null) {
					ErrorReporter.ShowError(string.Format(StringTable.Get(1115244322), number), saveError);
					return;
				}
			}
			priceCalculator.ClearImportLinks(oldNumber, transactionType, StringTable.Get(1114675194), ref writer);

			ValueConverter.SetProgress(50);
			ReverseDetailStock(oldNumber, ref writer);
			if (writer == null) {
				ErrorReporter.ShowError(string.Format(StringTable.Get(1115244322), number), saveError);
				return;
			}

			ValueConverter.SetProgress(60);
			// Lines are deleted before the header, both matched on the stored number.
			writer.StartCommand(RecordWriter3.BatchAction.Delete, detailTableName);
			writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), oldNumber, string.Empty);
			writer.AddCommand();

			ValueConverter.SetProgress(80);
			writer.StartCommand(RecordWriter3.BatchAction.Delete, headerTable);
			writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), oldNumber, string.Empty);
			writer.AddCommand();

			var status = writer.Execute(out saveError);
			writer = null;

			if (status == 0) {
				if (!isSilent) {
					NoOpHelper.Log(NoOpHelper.AuditAction.Transaction, string.Empty, StringTable.Get(1115533520), string.Empty, oldNumber, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, ReasonText);
				}

				RefreshListForms();

				if (numberEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
					nameCache.WriteValue(number);
				}

				editMode = ValueConverter.EditMode.Deleted;
				ApplyMode();
				ValueConverter.SetProgress(100);
				return;
			}

			text = string.Format(StringTable.Get(1115244322), number);
			ErrorReporter.ShowError(text, saveError);
		}
	}

	/// <summary>
	/// Reverses stock and cost for every stored line of the number, using the warehouse the
	/// document was loaded with. Lines are read through the batch writer; a failed read clears it,
	/// so the delete stops.
	/// </summary>
	private void ReverseDetailStock(string number, ref RecordWriter3 writer) {
		DataTable rows;
		var sql = StringTable.Get(1115496774);
		rows = null;
		writer.StartCommand(RecordWriter3.BatchAction.Select);
		writer.SetSql(sql);
		writer.AddField(StringTable.Get(1114679816), number);
		if (writer.Query(ref rows) > 0) {
			writer = null;
			return;
		}

		if (rows == null) {
			return;
		}

		foreach (DataRow row in rows.Rows) {
			if (AppSettings.PostingMethod == AppSettings.PostingMode.Order) {
				priceCalculator.ReverseCostEntry(ValueConverter.ToText(row[StringTable.Get(1114644440)]), number, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ref writer);
				// Under the Order method each stored line gets its cost entry reversed and its
				// stock posted back with its stored quantity and the false flag, at
				// previousWarehouse.
				priceCalculator.PostStock(ValueConverter.ToText(row[StringTable.Get(1114663214)]), previousWarehouse, ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]), ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]), ValueConverter.ToText(row[StringTable.Get(1114682231)]), false, ref writer);
			} else if (AppSettings.PostingMethod == AppSettings.PostingMode.Invoice) {
				priceCalculator.ReverseInvoiceStock(ValueConverter.ToText(row[StringTable.Get(1114644440)]), ValueConverter.ToText(row[StringTable.Get(1114684745)]), ValueConverter.ToText(row[StringTable.Get(1115077813)]), ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1115288874)]), ref writer);
			}
		}

		rows = null;
	}

	/// <summary>
	/// Wraps SaveEntry in the progress display; message boxes are shown, and the result is not
	/// used.
	/// </summary>
	private void SaveButtonClick(object sender, System.EventArgs e) {
		ValueConverter.ShowProgress();

		var message = string.Empty;
		SaveEntry(true, out message);

		ValueConverter.HideProgress();
	}

	/// <summary>
	/// A new document needs the add permission, and it cannot replace unsaved New or Edit work; the
	/// user must save or discard first.
	/// </summary>
	private void NewButtonClick(object sender, System.EventArgs e) {
		if (!permissionChecker.HasAccess(StringTable.Get(1115533358), PermissionChecker.AccessLevel.Add, true, out ReasonText)) {
			return;
		}

		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New) {
			MessageBox.Show(string.Format(StringTable.Get(1114701672), numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
			return;
		}

		// Mode is set before ResetForm so the reset applies New-mode formats and hides prices.
		editMode = ValueConverter.EditMode.New;
		ResetForm();
		ApplyMode();
		SetNewNumberPlaceholder();
	}

	private void DeleteButtonClick(object sender, System.EventArgs e) {
		ValueConverter.ShowProgress();
		DeleteEntry(true);
		ValueConverter.HideProgress();
	}

	private void CloseButtonClick(object sender, System.EventArgs e) {
		Close();
	}

	/// <summary>
	/// Removes the selected grid line after confirmation. A failed cell read leaves code empty and
	/// nothing happens. Its import rows are dropped by key, and the rows are renumbered; SaveEntry
	/// then finds the stored key missing and reverses that line.
	/// </summary>
	private void RemoveRowButtonClick(object sender, System.EventArgs e) {
		var rowHandle = -1;
		string code = string.Empty, key = string.Empty;

		try {
			rowHandle = detailView.GetSelectedRows()[0];
			code = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			key = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
			detailView.GetRowCellValue(rowHandle, StringTable.Get(1114682231)).ToString();
		} catch (Exception) {
		}

		if (code.Equals(string.Empty)) {
			return;
		}

		var question = string.Format(StringTable.Get(1114641592), code);
		var dialogResult = MessageBox.Show(question, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

		if (dialogResult == DialogResult.Yes) {
			detailView.DeleteRow(rowHandle);
			detailView.SelectRow(rowHandle);

			UiHelper.RemoveRowsMatchingCode(importTable, key);

			ValueConverter.RenumberRows((DataTable) detailGrid.DataSource);
			RecalculateTotals();
		}
	}

	/// <summary>
	/// Opens the import detail dialog for the selected line. The dialog edits importTable and
	/// importSourceTable directly, and a reported change marks the form changed and sets
	/// detailChanged.
	/// </summary>
	private void DetailButtonClick(object sender, System.EventArgs e) {
		var rowHandle = -1;
		string code = string.Empty, kind = string.Empty, status = string.Empty, key = string.Empty;

		decimal quantity;
		quantity = 0;

		decimal factor;
		factor = 0;

		try {
			rowHandle = detailView.GetSelectedRows()[0];
			code = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			key = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
			detailView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
			kind = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
			quantity = ValueConverter.ToDecimal(detailView.GetRowCellValue(rowHandle, StringTable.Get(1114698715)));
			status = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
			factor = ValueConverter.ToDecimal(detailView.GetRowCellValue(rowHandle, StringTable.Get(1115372093)));
		} catch (Exception) {
		}

		if (code.Equals(string.Empty)) {
			MessageBox.Show(string.Format(StringTable.Get(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		if (kind.Equals(StringTable.Get(1114674954))) {
			MessageBox.Show(string.Format(StringTable.Get(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		// The dialog works in base units: 3 units with factor 12 gives 36.
		var baseQuantity = factor * quantity;

		var detailForm = new DetailForm(code, key, null, currentNumber, baseQuantity, transactionType, status, importTable, importSourceTable);
		detailForm.SetWarehouse(warehouseCombo.Text);
		detailForm.ShowDialog();

		if (detailForm.IsChanged()) {
			MarkChanged();
			detailChanged = true;
		}
	}

	private void ExtraButtonClick(object sender, System.EventArgs e) {
	}

	/// <summary>
	/// Runs on every selection change and after LoadEntry. The item code is editable only on the
	/// new-item row, pending totals are flushed, the detail button is enabled only for lines that
	/// carry import rows, and the picture and unit list follow the item.
	/// </summary>
	private void DetailViewSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
		var rowHandle = -1;
		string code = string.Empty, kind = string.Empty;

		try {
			rowHandle = detailView.GetSelectedRows()[0];
			code = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			kind = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
			detailView.GetRowCellValue(rowHandle, StringTable.Get(1114682231)).ToString();
		} catch (Exception) {
		}

		if (rowHandle < 0) {
			itemCodeColumn.OptionsColumn.AllowEdit = true;
		} else {
			itemCodeColumn.OptionsColumn.AllowEdit = false;
		}

		if (totalsDirty) {
			RecalculateTotals();
			totalsDirty = false;
		}

		if (code.Equals(string.Empty)) {
			detailButton.Enabled = false;
			extraButton.Enabled = false;
			return;
		}

		if (kind.Equals(StringTable.Get(1114675194))) {
			detailButton.Enabled = true;
		} else {
			detailButton.Enabled = false;
		}

		itemCodeColumn.OptionsColumn.AllowEdit = false;

		itemLookup.LoadPictureAndCaption(code, itemPicture, pictureLabel);
		appData.FillRepositoryByQuery(unitEditor, code);
	}

	/// <summary>
	/// Reacts to a committed cell. The item code copies the looked-up item into the row, quantity
	/// recomputes the amount, and quantity, remark, date or reference edits on a stored line set
	/// the changed marker; every path ends by recalculating totals.
	/// </summary>
	private void DetailViewCellValueChanged(object sender, CellValueChangedEventArgs e) {
		decimal quantity, price;
		string status, name, group;
		int rowCount;
		string code, unit, kind, extraA, extraB;
		int rowNumber;
		string key;

		object value = e.Value;

		quantity = 0;
		price = 0;

		decimal amount;
		amount = 0;

		name = string.Empty;
		unit = string.Empty;
		code = string.Empty;
		kind = string.Empty;
		extraA = string.Empty;
		extraB = string.Empty;

		status = string.Empty;
		group = string.Empty;

		rowCount = 0;
		rowNumber = -1;

		decimal factor;
		factor = 0;

		try {
			status = detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
		} catch (Exception) {
		}

		// currentItem is read and reset here, so its values apply to this row only.
		if (e.Column.FieldName.Equals(StringTable.Get(1114663675))) {
			code = currentItem.GetCode();
			name = currentItem.GetName();
			unit = currentItem.GetUnit();
			kind = currentItem.GetKind();
			price = currentItem.GetPrice();
			group = currentItem.GetGroup();
			extraA = currentItem.GetExtraA();
			extraB = currentItem.GetExtraB();

			currentItem.Reset();

			rowCount = ValueConverter.CountRows(detailTable);

			quantity = decimal.One;

			// The row's quantity and row number are read when they convert; otherwise quantity
			// stays 1 and the row number stays -1, which marks a row that has no key yet.
			try {
				quantity = Convert.ToDecimal(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
				rowNumber = Convert.ToInt32(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
			} catch (Exception) {
			}

			price = Math.Round(price, AppSettings.PriceDecimals);

			factor = priceCalculator.GetUnitConversion(code, unit, decimal.One);
			key = string.Empty;
			// A new row gets a key built from a separator, the branch code, the current ticks and
			// the next lastRowNumber, e.g. after lastRowNumber 7 the key ends in 8. Its row number
			// is one more than the row count.
			if (rowNumber <= 0) {
				lastRowNumber = lastRowNumber + 1;

				rowCount = rowCount + 1;

				key = StringTable.Get(1114678098) + branchEdit.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks + StringTable.Get(1114678098) + lastRowNumber;

				if (status.Equals(string.Empty)) {
					detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
				}

				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), key);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), rowCount);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), name);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unit);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), kind);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), group);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), extraA);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), extraB);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), factor);

				if (AppSettings.ShowDateColumns) {
					detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
				}

				itemCodeColumn.OptionsColumn.AllowEdit = false;
			} else {
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), name);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unit);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), kind);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), group);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), extraA);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), extraB);
				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
			}

			appData.FillRepositoryByQuery(unitEditor, code);
		} else if (e.Column.FieldName.Equals(StringTable.Get(1115415788))) {
			try {
				if (!status.Equals(StringTable.Get(1114642196))) {
					detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
				}
			} catch (Exception) {
			}
		} else if (e.Column.FieldName.Equals(StringTable.Get(1114698715))) {
			// The amount uses the absolute quantity, e.g. 3 × 1.255 = 3.765, which Math.Round to
			// two decimals turns into 3.76.
			try {
				price = ValueConverter.ToDecimal(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
				quantity = Math.Abs(Convert.ToDecimal(value));
				amount = Math.Round(quantity * price, AppSettings.PriceDecimals);

				detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), amount);

				if (!status.Equals(StringTable.Get(1114642196))) {
					detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
				}
			} catch (Exception) {
			}
		} else if (e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203))) {
			try {
				if (!status.Equals(StringTable.Get(1114642196))) {
					detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
				}
			} catch (Exception) {
			}
		}

		totalsDirty = true;

		RecalculateTotals();
	}

	/// <summary>
	/// Checks the row when the grid commits it. An empty item code makes it invalid. Lines that
	/// carry import rows have their quantity floored, and on a new row the import dialog opens. The
	/// quantity is then stored as its absolute value.
	/// </summary>
	private void DetailViewValidateRow(object sender, ValidateRowEventArgs e) {
		decimal quantity;
		quantity = 0;

		string code, kind, status, key;
		decimal factor;
		factor = 0;

		kind = string.Empty;
		status = string.Empty;
		code = string.Empty;
		key = string.Empty;

		try {
			quantity = ValueConverter.ToDecimal(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
			kind = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)));
			code = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
			key = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
			status = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)));
			factor = Convert.ToDecimal(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372093)));
		} catch (Exception) {
		}

		if (code.Equals(string.Empty)) {
			var column = detailView.Columns[StringTable.Get(1114663675)];
			e.Valid = false;
			detailView.SetColumnError(column, UiHelper.LocalizedText02);

			SendKeys.Send(StringTable.Get(1114641750));
		}

		if (kind.Equals(StringTable.Get(1114675194))) {
			// Floor comes before Abs, so -2.7 becomes -3 and then 3, while 2.7 becomes 2.
			quantity = Math.Floor(quantity);

			if (isNewRow) {
				var baseQuantity = factor * quantity;

				var detailForm = new DetailForm(code, key, null, currentNumber, baseQuantity, transactionType, status, importTable, importSourceTable);
				detailForm.SetWarehouse(warehouseCombo.Text);
				detailForm.ShowDialog();
			}
		}

		quantity = Math.Abs(quantity);
		detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);

		PrepareNewRow(true);

		if (e.RowHandle < 0) {
			itemCodeColumn.OptionsColumn.AllowEdit = true;
		}

		// isNewRow is cleared only for a valid row, so a rejected new row can still change its
		// item code.
		if (e.Valid) isNewRow = false;
	}

	/// <summary>
	/// A change of unit clears price and amount and recomputes the factor for the new unit, so
	/// quantities convert correctly in stock and import checks.
	/// </summary>
	private void DetailViewCellValueChanging(object sender, CellValueChangedEventArgs e) {
		string code, unit;
		decimal zero;

		code = string.Empty;
		unit = string.Empty;

		var field = string.Empty;
		try {
			code = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
			field = detailView.FocusedColumn.FieldName;
		} catch (Exception) {
		}

		if (code.Equals(string.Empty)) {
			return;
		}

		if (field.Equals(StringTable.Get(1114663655))) {
			unit = e.Value.ToString();

			zero = 0;
			detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), zero);
			detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), zero);

			var factor = priceCalculator.GetUnitConversion(code, unit, decimal.One);
			detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), factor);
		}
	}

	/// <summary>
	/// Sums the amount column of allocationTable for rows whose source column equals the given
	/// value.
	/// </summary>
	private decimal SumAllocatedAmount(string source) {
		decimal total;
		total = 0;

		foreach (DataRow row in allocationTable.Rows) {
			if (ValueConverter.ToText(row[StringTable.Get(1115390203)]).Equals(source)) {
				total = total + ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
			}
		}

		return total;
	}

	/// <summary>
	/// Validates the editor before the value is committed. A typed item code is accepted only on
	/// the new-item row, must be found by the item lookup for the warehouse and must pass a stock
	/// check for one unit. A typed quantity must pass the stock check for that quantity.
	/// </summary>
	private void DetailViewValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
		int rowHandle;
		string value;
		var field = string.Empty;

		rowHandle = -1;

		string code = string.Empty, alias = string.Empty, name = string.Empty, unit = string.Empty, kind = string.Empty, group = string.Empty, extraB = string.Empty, extraA = string.Empty;
		int lookupResult;
		decimal price;
		price = 0;
		decimal originalQuantity;
		originalQuantity = 0;
		value = string.Empty;

		try {
			field = detailView.FocusedColumn.FieldName;
			rowHandle = detailView.GetSelectedRows()[0];

			detailView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
			detailView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			detailView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();

			originalQuantity = Convert.ToDecimal(detailView.GetRowCellValue(rowHandle, StringTable.Get(1115387144)));
		} catch (Exception) {
		}

		if (field.Equals(StringTable.Get(1114663675))) {
			try {
				value = e.Value.ToString();
			} catch (Exception) {
			}

			if (value.Equals(string.Empty)) {
				return;
			}

			value = value.Trim();

			// A stored line cannot change its item, because stock has already been posted for that
			// item.
			if (!isNewRow) {
				e.ErrorText = UiHelper.LocalizedText07;
				e.Valid = false;
				return;
			}

			itemLookup.SetSearchKey(warehouseCombo.EditValue.ToString());

			lookupResult = itemLookup.LoadItemCommonFields(value, itemPicture, pictureLabel, ref code, ref alias, ref name, ref unit, ref price, ref kind, ref group, ref extraB, ref extraA);

			// Lookup results 0 and 1 both accept the item and write the resolved code back into
			// the cell; any other result clears the value and marks it invalid.
			if (lookupResult == 0 || lookupResult == 1) {
				currentItem.SetCode(code);
				currentItem.SetAlias(alias);
				currentItem.SetName(name);
				currentItem.SetUnit(unit);
				currentItem.SetKind(kind);
				currentItem.SetPrice(price);
				currentItem.SetGroup(group);
				currentItem.SetExtraB(extraB);
				currentItem.SetExtraA(extraA);

				if (!priceCalculator.CheckStock(currentItem.GetCode(), decimal.One, currentItem.GetUnit(), warehouseCombo.Text, currentItem.GetGroup(), editMode, originalQuantity)) {
					SendKeys.Send(StringTable.Get(1114641750));
					e.Valid = false;
					return;
				}

				if (lookupResult == 0) {
					e.Value = code;
					return;
				}

				e.Value = code;

				return;
			}

			SendKeys.Send(StringTable.Get(1114641750));
			SendKeys.Send(StringTable.Get(1114641750));
			e.ErrorText = UiHelper.LocalizedText02;
			e.Value = null;
			e.Valid = false;
		}

		if (field.Equals(StringTable.Get(1114698715))) {
			if (e.Value != null && !priceCalculator.CheckStock(currentItem.GetCode(), Convert.ToDecimal(e.Value), currentItem.GetUnit(), warehouseCombo.Text, currentItem.GetGroup(), editMode, originalQuantity)) {
				SendKeys.Send(StringTable.Get(1114641750));
				e.Valid = false;
				return;
			}
		}
	}

	/// <summary>
	/// On the new-item row (negative handle) it sets isNewRow once; focusing an existing row clears
	/// it.
	/// </summary>
	private void DetailViewInitNewRow(object sender, InitNewRowEventArgs e) {
		string field;
		field = string.Empty;

		field = detailView.FocusedColumn.FieldName;

		if (e.RowHandle < 0) {
			if (!isNewRow) {
				if (field.Equals(StringTable.Get(1114663675))) {
					PrepareNewRow(false);
				}

				isNewRow = true;
				return;
			}
		} else {
			isNewRow = false;
		}
	}

	private void ClockTimerTick(object sender, System.EventArgs e) {
		clockEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
	}

	/// <summary>
	/// Closing is blocked by mismatched import quantities unless the user chooses to continue.
	/// Unsaved work then asks Yes, No or Cancel: Yes saves and keeps the form open, Cancel keeps it
	/// open, and No on a new document gives its drawn number back to the cache.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e) {
		if (CheckImportQuantities(true) == 1) {
			e.Cancel = true;
			return;
		}

		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New) {
			var answer = MessageBox.Show(string.Format(StringTable.Get(1114701815), numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

			if (answer == DialogResult.Yes) {
				var message = string.Empty;
				SaveEntry(true, out message);

				e.Cancel = true;
				return;
			}

			if (answer == DialogResult.Cancel) {
				e.Cancel = true;
				return;
			}

			if (answer == DialogResult.No && editMode == ValueConverter.EditMode.New) {
				DeleteEntry(false);
			}
		}

		appData.SaveHistory(currentNumber, headerTable, false, string.Empty, string.Empty);

		ValueConverter.ShowHint(UiHelper.EmptyText);
	}

	private void PrintButtonClick(object sender, System.EventArgs e) {
		var dialog = new ReportDialog(currentNumber.Trim(), transactionType);
		dialog.SetFileName(StringTable.Get(1115532501));
		dialog.ShowDialog();
	}

	private void OnHeaderChanged(object sender, System.EventArgs e) {
		MarkChanged();
	}

	private void NumberEditChanged(object sender, System.EventArgs e) {
		MarkChanged();
	}

	private void DateEditChanged(object sender, System.EventArgs e) {
		MarkChanged();
	}

	private void OnOtherHeaderChanged(object sender, System.EventArgs e) {
		MarkChanged();
	}

	private void DescriptionEditChanged(object sender, System.EventArgs e) {
		MarkChanged();
	}

	/// <summary>
	/// Changing the warehouse reloads the offered import rows for that warehouse.
	/// </summary>
	private void WarehouseComboChanged(object sender, System.EventArgs e) {
		LoadImportSourceRows(null);
		MarkChanged();
	}

	private void SalesLookUpChanged(object sender, System.EventArgs e) {
		MarkChanged();
	}

	// --- penanganan keyboard ---

	private void OnFormKeyDown(object sender, KeyEventArgs e) {
		// Enter is turned into the key sequence StringTable gives, which the form sends to itself.
		if (e.KeyCode == Keys.Return) {
			SendKeys.Send(StringTable.Get(1114684991));
		}

		switch (e.KeyCode) {
			case Keys.F9:
				if (newButton.Enabled) {
					NewButtonClick(null, null);
				}

				break;
			// Focus moves to the description before saving, so the control being edited is left
			// first.
			case Keys.F11:
				e.Handled = true;
				descriptionEdit.Focus();
				if (saveButton.Enabled) {
					SaveButtonClick(null, null);
				}

				break;
			case Keys.F12:
				e.Handled = true;
				if (deleteButton.Enabled) {
					DeleteButtonClick(null, null);
				}

				break;
			case Keys.P:
				if (e.Control) {
					if (printButton.Enabled) {
						PrintButtonClick(null, null);
					}
				}

				break;
			case Keys.End:
				if (e.Control) {
					CloseButtonClick(null, null);
				}

				break;
			// Page Down moves focus to the grid, or from the grid to the remove button; Page Up
			// returns to the number.
			case Keys.Next:
				if (!detailGrid.Focused) {
					detailGrid.Focus();
				} else {
					removeRowButton.Focus();
				}

				break;
			case Keys.Prior:
				numberEdit.Focus();
				break;
		}
	}

	/// <summary>
	/// While the grid has focus KeyPreview is off, so the grid forwards the form's keys itself, and
	/// Delete removes the selected line.
	/// </summary>
	private void DetailGridKeyDown(object sender, KeyEventArgs e) {
		if (e.KeyCode == Keys.Delete) {
			RemoveRowButtonClick(null, null);
			return;
		}

		OnFormKeyDown(sender, e);
	}

	private void NumberEditEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText20);
	}

	private void DateEditEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText21);
	}

	/// <summary>
	/// KeyPreview is turned off so the grid handles its own keys; DetailGridLeave turns it back on.
	/// </summary>
	private void DetailGridEnter(object sender, System.EventArgs e) {
		KeyPreview = false;
		ValueConverter.ShowHint(UiHelper.LocalizedText32);
	}

	private void InputEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText40);
	}

	private void SelectEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText50);
	}

	private void RemoveRowButtonEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText50);
	}

	private void DetailButtonEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText50);
	}

	private void OtherEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText50);
	}

	/// <summary>
	/// The look-up list is refilled on each entry with the same role rule ResetForm uses.
	/// </summary>
	private void SalesLookUpEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText50);

		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator) {
			journalWriter.PopulateLookUpWithFlags(salesLookUp, string.Empty, true, false);
			return;
		}

		journalWriter.PopulateLookUpWithFlags(salesLookUp, string.Empty, true, true);
	}

	private void NewButtonEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(string.Empty);
	}

	private void SaveButtonEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(string.Empty);
	}

	private void DeleteButtonEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(string.Empty);
	}

	private void PrintButtonEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(string.Empty);
	}

	private void CloseButtonEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(string.Empty);
	}

	private void DescriptionEditEnter(object sender, System.EventArgs e) {
		ValueConverter.ShowHint(UiHelper.LocalizedText40);
	}

	private void DetailViewRowUpdated(object sender, RowObjectEventArgs e) {
		RecalculateTotals();
	}

	/// <summary>
	/// NoAction suppresses the grid's own error dialog; ValidateRow sets the column error instead.
	/// </summary>
	private void DetailViewInvalidRowException(object sender, InvalidRowExceptionEventArgs e) {
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	private void DetailViewKeyDown(object sender, KeyEventArgs e) {
	}

	/// <summary>
	/// Restores form-level key handling and flushes totals left pending by grid edits.
	/// </summary>
	private void DetailGridLeave(object sender, System.EventArgs e) {
		KeyPreview = true;
		if (totalsDirty) {
			RecalculateTotals();
			totalsDirty = false;
		}
	}

	private void DetailViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
		e.Allow = false;
	}

	private void NumberEditLeave(object sender, System.EventArgs e) {
	}

	/// <summary>
	/// Makes the displayed values non-negative. A quantity of 0 or less becomes its absolute value,
	/// with 0 becoming 1 (-2 gives 2, 0 gives 1); a negative price or other checked amount column
	/// becomes positive.
	/// </summary>
	private void DetailViewCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
		var field = e.Column.FieldName;
		var rowHandle = e.RowHandle;
		var cellValue = e.CellValue;
		if (cellValue == null) {
			return;
		}

		if (cellValue == DBNull.Value) {
			return;
		}

		if (field.Equals(StringTable.Get(1114698715))) {
			decimal quantity;

			quantity = 0;
			quantity = Convert.ToDecimal(cellValue);

			if (quantity <= 0) {
				quantity = Math.Abs(quantity);
				if (quantity == 0) {
					quantity = decimal.One;
				}
				detailView.SetRowCellValue(rowHandle, field, quantity);
				return;
			}
		} else if (field.Equals(StringTable.Get(1114663786)) || field.Equals(StringTable.Get(1114760780))) {
			decimal amount;

			amount = 0;
			amount = Convert.ToDecimal(cellValue);

			if (amount < 0) {
				amount = Math.Abs(amount);
				detailView.SetRowCellValue(rowHandle, field, amount);
			}
		}
	}

	private void DetailViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
		if (e.FocusedRowHandle < 0) {
			itemCodeColumn.OptionsColumn.AllowEdit = true;
		} else {
			itemCodeColumn.OptionsColumn.AllowEdit = false;
		}
	}

	#endregion

	#region --- Non-Designer Codes ---

	/// <summary>
	/// Disposes the designer container, which owns the clock timer, then the form.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	# region --- Designer Codes ---

	/// <summary>
	/// Designer code that builds and lays out the controls and wires every event used above. It
	/// binds the grid columns to the detailTable field names, starts the one-second clock timer and
	/// enables KeyPreview so the form sees keys first.
	/// </summary>
	private void InitializeComponent() {
		components = new Container();
		var resources = new ComponentResourceManager(typeof(TransactionEntryForm));
		detailButton = new SimpleButton();
		branchEdit = new TextEdit();
		itemPicture = new PictureEdit();
		removeRowButton = new SimpleButton();
		userEdit = new TextEdit();
		clockEdit = new TextEdit();
		dateEdit = new DateEdit();
		numberEdit = new TextEdit();
		detailGrid = new GridControl();
		detailView = new GridView();
		keyColumn = new GridColumn();
		statusColumn = new GridColumn();
		groupColumn = new GridColumn();
		kindColumn = new GridColumn();
		rowNumberColumn = new GridColumn();
		itemCodeColumn = new GridColumn();
		itemCodeEditor = new RepositoryItemTextEdit();
		itemNameColumn = new GridColumn();
		extraAColumn = new GridColumn();
		remarkColumn = new GridColumn();
		extraBColumn = new GridColumn();
		quantityColumn = new GridColumn();
		quantityEditor = new RepositoryItemTextEdit();
		unitColumn = new GridColumn();
		unitEditor = new RepositoryItemComboBox();
		priceColumn = new GridColumn();
		priceEditor = new RepositoryItemTextEdit();
		amountColumn = new GridColumn();
		amountEditor = new RepositoryItemTextEdit();
		factorColumn = new GridColumn();
		entryDateColumn = new GridColumn();
		entryDateEditor = new RepositoryItemDateEdit();
		referenceColumn = new GridColumn();
		buttonPanel = new PanelControl();
		newButton = new SimpleButton();
		printButton = new SimpleButton();
		deleteButton = new SimpleButton();
		closePanel = new Panel();
		closeButton = new SimpleButton();
		saveButton = new SimpleButton();
		clockTimer = new Timer(components);
		bottomPanel = new Panel();
		totalPanel = new Panel();
		totalQuantityEdit = new TextEdit();
		totalLabel = new LabelControl();
		totalAmountEdit = new TextEdit();
		extraButton = new SimpleButton();
		infoLabel = new LabelControl();
		descriptionEdit = new TextEdit();
		descriptionLabel = new LabelControl();
		headerPanel = new Panel();
		salesLabel = new LabelControl();
		salesLookUp = new LookUpEdit();
		warehouseLabel = new LabelControl();
		warehouseCombo = new ComboBoxEdit();
		dateLabel = new LabelControl();
		numberLabel = new LabelControl();
		infoPanel = new Panel();
		branchLabel = new LabelControl();
		userLabel = new LabelControl();
		clockLabel = new LabelControl();
		picturePanel = new Panel();
		pictureLabel = new LabelControl();
		gridPanel = new Panel();
		((ISupportInitialize) (branchEdit.Properties)).BeginInit();
		((ISupportInitialize) (itemPicture.Properties)).BeginInit();
		((ISupportInitialize) (userEdit.Properties)).BeginInit();
		((ISupportInitialize) (clockEdit.Properties)).BeginInit();
		((ISupportInitialize) (dateEdit.Properties.VistaTimeProperties)).BeginInit();
		((ISupportInitialize) (dateEdit.Properties)).BeginInit();
		((ISupportInitialize) (numberEdit.Properties)).BeginInit();
		((ISupportInitialize) (detailGrid)).BeginInit();
		((ISupportInitialize) (detailView)).BeginInit();
		((ISupportInitialize) (itemCodeEditor)).BeginInit();
		((ISupportInitialize) (quantityEditor)).BeginInit();
		((ISupportInitialize) (unitEditor)).BeginInit();
		((ISupportInitialize) (priceEditor)).BeginInit();
		((ISupportInitialize) (amountEditor)).BeginInit();
		((ISupportInitialize) (entryDateEditor)).BeginInit();
		((ISupportInitialize) (entryDateEditor.VistaTimeProperties)).BeginInit();
		((ISupportInitialize) (buttonPanel)).BeginInit();
		buttonPanel.SuspendLayout();
		closePanel.SuspendLayout();
		bottomPanel.SuspendLayout();
		totalPanel.SuspendLayout();
		((ISupportInitialize) (totalQuantityEdit.Properties)).BeginInit();
		((ISupportInitialize) (totalAmountEdit.Properties)).BeginInit();
		((ISupportInitialize) (descriptionEdit.Properties)).BeginInit();
		headerPanel.SuspendLayout();
		((ISupportInitialize) (salesLookUp.Properties)).BeginInit();
		((ISupportInitialize) (warehouseCombo.Properties)).BeginInit();
		infoPanel.SuspendLayout();
		picturePanel.SuspendLayout();
		gridPanel.SuspendLayout();
		SuspendLayout();
		// 
		// detailButton
		// 
		detailButton.Location = new System.Drawing.Point(90, 6);
		detailButton.Name = StringTable.Get(1115376830);
		detailButton.Size = new System.Drawing.Size(81, 23);
		detailButton.TabIndex = 1;
		detailButton.TabStop = false;
		detailButton.Text = StringTable.Get(1114986427);
		detailButton.Click += DetailButtonClick;
		detailButton.Enter += DetailButtonEnter;
		// 
		// branchEdit
		// 
		branchEdit.Enabled = false;
		branchEdit.Location = new System.Drawing.Point(55, 55);
		branchEdit.Name = StringTable.Get(1114700962);
		branchEdit.Size = new System.Drawing.Size(63, 20);
		branchEdit.TabIndex = 1;
		// 
		// itemPicture
		// 
		itemPicture.Location = new System.Drawing.Point(6, 6);
		itemPicture.Name = StringTable.Get(1114781018);
		itemPicture.Properties.NullText = StringTable.Get(1114781000);
		itemPicture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
		itemPicture.Properties.ReadOnly = true;
		itemPicture.Properties.SizeMode = PictureSizeMode.Stretch;
		itemPicture.Size = new System.Drawing.Size(115, 104);
		itemPicture.TabIndex = 0;
		// 
		// removeRowButton
		// 
		removeRowButton.Location = new System.Drawing.Point(5, 6);
		removeRowButton.Name = StringTable.Get(1114641730);
		removeRowButton.Size = new System.Drawing.Size(81, 23);
		removeRowButton.TabIndex = 0;
		removeRowButton.TabStop = false;
		removeRowButton.Text = StringTable.Get(1114641783);
		removeRowButton.Click += RemoveRowButtonClick;
		removeRowButton.Enter += RemoveRowButtonEnter;
		// 
		// userEdit
		// 
		userEdit.Enabled = false;
		userEdit.Location = new System.Drawing.Point(55, 32);
		userEdit.Name = StringTable.Get(1114701174);
		userEdit.Size = new System.Drawing.Size(63, 20);
		userEdit.TabIndex = 22;
		// 
		// clockEdit
		// 
		clockEdit.Enabled = false;
		clockEdit.Location = new System.Drawing.Point(55, 9);
		clockEdit.Name = StringTable.Get(1114701154);
		clockEdit.Size = new System.Drawing.Size(63, 20);
		clockEdit.TabIndex = 21;
		// 
		// dateEdit
		// 
		dateEdit.EditValue = null;
		dateEdit.Location = new System.Drawing.Point(82, 32);
		dateEdit.Name = StringTable.Get(1114701085);
		dateEdit.Properties.Buttons.AddRange(new[] {
			new EditorButton(ButtonPredefines.Combo),
		});
		dateEdit.Properties.ValidateOnEnterKey = true;
		dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new[] {
			new EditorButton(),
		});
		dateEdit.Size = new System.Drawing.Size(129, 20);
		dateEdit.TabIndex = 2;
		dateEdit.EditValueChanged += DateEditChanged;
		dateEdit.Enter += DateEditEnter;
		// 
		// numberEdit
		// 
		numberEdit.Location = new System.Drawing.Point(82, 9);
		numberEdit.Name = StringTable.Get(1114701069);
		numberEdit.Properties.MaxLength = 46;
		numberEdit.Properties.ValidateOnEnterKey = true;
		numberEdit.Size = new System.Drawing.Size(129, 20);
		numberEdit.TabIndex = 0;
		numberEdit.EditValueChanged += NumberEditChanged;
		numberEdit.Enter += NumberEditEnter;
		numberEdit.Leave += NumberEditLeave;
		// 
		// detailGrid
		// 
		detailGrid.Dock = DockStyle.Fill;
		detailGrid.Location = new System.Drawing.Point(0, 0);
		detailGrid.MainView = detailView;
		detailGrid.Name = StringTable.Get(1114686157);
		detailGrid.RepositoryItems.AddRange(new RepositoryItem[] {
			quantityEditor,
			unitEditor,
			itemCodeEditor,
			priceEditor,
			amountEditor,
			entryDateEditor,
		});
		detailGrid.Size = new System.Drawing.Size(706, 236);
		detailGrid.TabIndex = 1;
		detailGrid.ViewCollection.AddRange(new BaseView[] {
			detailView,
		});
		detailGrid.Enter += DetailGridEnter;
		detailGrid.KeyDown += DetailGridKeyDown;
		detailGrid.Leave += DetailGridLeave;
		// 
		// detailView
		// 
		detailView.Columns.AddRange(new GridColumn[] {
			keyColumn,
			statusColumn,
			groupColumn,
			kindColumn,
			rowNumberColumn,
			itemCodeColumn,
			itemNameColumn,
			extraAColumn,
			remarkColumn,
			extraBColumn,
			quantityColumn,
			unitColumn,
			priceColumn,
			amountColumn,
			factorColumn,
			entryDateColumn,
			referenceColumn,
		});
		detailView.GridControl = detailGrid;
		detailView.Name = StringTable.Get(1114686202);
		detailView.OptionsNavigation.AutoMoveRowFocus = false;
		detailView.OptionsNavigation.UseTabKey = false;
		detailView.OptionsSelection.MultiSelect = true;
		detailView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
		detailView.OptionsView.ShowGroupPanel = false;
		detailView.CustomRowCellEdit += DetailViewCustomRowCellEdit;
		detailView.PopupMenuShowing += DetailViewPopupMenuShowing;
		detailView.SelectionChanged += DetailViewSelectionChanged;
		detailView.InitNewRow += DetailViewInitNewRow;
		detailView.FocusedRowChanged += DetailViewFocusedRowChanged;
		detailView.CellValueChanged += DetailViewCellValueChanged;
		detailView.CellValueChanging += DetailViewCellValueChanging;
		detailView.InvalidRowException += DetailViewInvalidRowException;
		detailView.ValidateRow += DetailViewValidateRow;
		detailView.RowUpdated += DetailViewRowUpdated;
		detailView.KeyDown += DetailViewKeyDown;
		detailView.ValidatingEditor += DetailViewValidatingEditor;
		// 
		// keyColumn
		// 
		keyColumn.Caption = StringTable.Get(1114641807);
		keyColumn.FieldName = StringTable.Get(1114679833);
		keyColumn.Name = StringTable.Get(1114641855);
		keyColumn.Width = 32;
		// 
		// statusColumn
		// 
		statusColumn.Caption = StringTable.Get(1114641825);
		statusColumn.FieldName = StringTable.Get(1114638846);
		statusColumn.Name = StringTable.Get(1114640976);
		statusColumn.Width = 30;
		// 
		// groupColumn
		// 
		groupColumn.Caption = StringTable.Get(1114682231);
		groupColumn.FieldName = StringTable.Get(1114682231);
		groupColumn.Name = StringTable.Get(1115376995);
		// 
		// kindColumn
		// 
		kindColumn.Caption = StringTable.Get(1114769599);
		kindColumn.FieldName = StringTable.Get(1114769599);
		kindColumn.Name = StringTable.Get(1115377011);
		// 
		// rowNumberColumn
		// 
		rowNumberColumn.AppearanceHeader.Options.UseTextOptions = true;
		rowNumberColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		rowNumberColumn.Caption = StringTable.Get(1114640960);
		rowNumberColumn.FieldName = StringTable.Get(1114698683);
		rowNumberColumn.Name = StringTable.Get(1114641017);
		rowNumberColumn.OptionsColumn.AllowEdit = false;
		rowNumberColumn.OptionsColumn.AllowFocus = false;
		rowNumberColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		rowNumberColumn.OptionsColumn.ReadOnly = true;
		rowNumberColumn.OptionsFilter.AllowAutoFilter = false;
		rowNumberColumn.OptionsFilter.AllowFilter = false;
		rowNumberColumn.Visible = true;
		rowNumberColumn.VisibleIndex = 0;
		rowNumberColumn.Width = 20;
		// 
		// itemCodeColumn
		// 
		itemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
		itemCodeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		itemCodeColumn.Caption = StringTable.Get(1114737465);
		itemCodeColumn.ColumnEdit = itemCodeEditor;
		itemCodeColumn.FieldName = StringTable.Get(1114663675);
		itemCodeColumn.Name = StringTable.Get(1114737449);
		itemCodeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		itemCodeColumn.OptionsFilter.AllowAutoFilter = false;
		itemCodeColumn.OptionsFilter.AllowFilter = false;
		itemCodeColumn.Visible = true;
		itemCodeColumn.VisibleIndex = 1;
		itemCodeColumn.Width = 65;
		// 
		// itemCodeEditor
		// 
		itemCodeEditor.AutoHeight = false;
		itemCodeEditor.Name = StringTable.Get(1114757604);
		// 
		// itemNameColumn
		// 
		itemNameColumn.AppearanceHeader.Options.UseTextOptions = true;
		itemNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		itemNameColumn.Caption = StringTable.Get(1114686122);
		itemNameColumn.FieldName = StringTable.Get(1114645252);
		itemNameColumn.Name = StringTable.Get(1114643526);
		itemNameColumn.OptionsColumn.AllowEdit = false;
		itemNameColumn.OptionsColumn.AllowFocus = false;
		itemNameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		itemNameColumn.OptionsColumn.ReadOnly = true;
		itemNameColumn.OptionsFilter.AllowAutoFilter = false;
		itemNameColumn.OptionsFilter.AllowFilter = false;
		itemNameColumn.Visible = true;
		itemNameColumn.VisibleIndex = 2;
		itemNameColumn.Width = 161;
		// 
		// extraAColumn
		// 
		extraAColumn.AppearanceHeader.Options.UseTextOptions = true;
		extraAColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		extraAColumn.Caption = StringTable.Get(1114663572);
		extraAColumn.FieldName = StringTable.Get(1114663320);
		extraAColumn.Name = StringTable.Get(1114737602);
		extraAColumn.OptionsColumn.AllowEdit = false;
		extraAColumn.OptionsColumn.AllowFocus = false;
		extraAColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		extraAColumn.OptionsFilter.AllowAutoFilter = false;
		extraAColumn.OptionsFilter.AllowFilter = false;
		extraAColumn.Visible = true;
		extraAColumn.VisibleIndex = 3;
		extraAColumn.Width = 59;
		// 
		// remarkColumn
		// 
		remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
		remarkColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		remarkColumn.Caption = StringTable.Get(1114700467);
		remarkColumn.FieldName = StringTable.Get(1115415788);
		remarkColumn.Name = StringTable.Get(1114848252);
		remarkColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		remarkColumn.OptionsFilter.AllowAutoFilter = false;
		remarkColumn.OptionsFilter.AllowFilter = false;
		remarkColumn.Visible = true;
		remarkColumn.VisibleIndex = 4;
		remarkColumn.Width = 59;
		// 
		// extraBColumn
		// 
		extraBColumn.AppearanceHeader.Options.UseTextOptions = true;
		extraBColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		extraBColumn.Caption = StringTable.Get(1114700248);
		extraBColumn.FieldName = StringTable.Get(1114676363);
		extraBColumn.Name = StringTable.Get(1114737590);
		extraBColumn.OptionsColumn.AllowEdit = false;
		extraBColumn.OptionsColumn.AllowFocus = false;
		extraBColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		extraBColumn.OptionsFilter.AllowAutoFilter = false;
		extraBColumn.OptionsFilter.AllowFilter = false;
		extraBColumn.Visible = true;
		extraBColumn.VisibleIndex = 5;
		extraBColumn.Width = 45;
		// 
		// quantityColumn
		// 
		quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
		quantityColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		quantityColumn.Caption = StringTable.Get(1114698715);
		quantityColumn.ColumnEdit = quantityEditor;
		quantityColumn.FieldName = StringTable.Get(1114698715);
		quantityColumn.Name = StringTable.Get(1114737652);
		quantityColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		quantityColumn.OptionsFilter.AllowAutoFilter = false;
		quantityColumn.OptionsFilter.AllowFilter = false;
		quantityColumn.Visible = true;
		quantityColumn.VisibleIndex = 6;
		quantityColumn.Width = 43;
		// 
		// quantityEditor
		// 
		quantityEditor.AutoHeight = false;
		quantityEditor.Mask.EditMask = StringTable.Get(1114674954);
		quantityEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		quantityEditor.Name = StringTable.Get(1114757526);
		// 
		// unitColumn
		// 
		unitColumn.AppearanceHeader.Options.UseTextOptions = true;
		unitColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		unitColumn.Caption = StringTable.Get(1114663655);
		unitColumn.ColumnEdit = unitEditor;
		unitColumn.FieldName = StringTable.Get(1114663655);
		unitColumn.Name = StringTable.Get(1114737553);
		unitColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		unitColumn.OptionsFilter.AllowAutoFilter = false;
		unitColumn.OptionsFilter.AllowFilter = false;
		unitColumn.Visible = true;
		unitColumn.VisibleIndex = 7;
		unitColumn.Width = 54;
		// 
		// unitEditor
		// 
		unitEditor.AutoHeight = false;
		unitEditor.Buttons.AddRange(new[] {
			new EditorButton(ButtonPredefines.Combo),
		});
		unitEditor.Name = StringTable.Get(1114757561);
		// 
		// priceColumn
		// 
		priceColumn.AppearanceHeader.Options.UseTextOptions = true;
		priceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		priceColumn.Caption = StringTable.Get(1115500056);
		priceColumn.ColumnEdit = priceEditor;
		priceColumn.FieldName = StringTable.Get(1114663786);
		priceColumn.Name = StringTable.Get(1114737540);
		priceColumn.OptionsColumn.AllowEdit = false;
		priceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		priceColumn.OptionsFilter.AllowAutoFilter = false;
		priceColumn.OptionsFilter.AllowFilter = false;
		priceColumn.Visible = true;
		priceColumn.VisibleIndex = 8;
		priceColumn.Width = 72;
		// 
		// priceEditor
		// 
		priceEditor.AutoHeight = false;
		priceEditor.Name = StringTable.Get(1114757545);
		// 
		// amountColumn
		// 
		amountColumn.AppearanceHeader.Options.UseTextOptions = true;
		amountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		amountColumn.Caption = StringTable.Get(1114637804);
		amountColumn.ColumnEdit = amountEditor;
		amountColumn.FieldName = StringTable.Get(1114637804);
		amountColumn.Name = StringTable.Get(1114760734);
		amountColumn.OptionsColumn.AllowEdit = false;
		amountColumn.OptionsColumn.AllowFocus = false;
		amountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		amountColumn.OptionsColumn.ReadOnly = true;
		amountColumn.OptionsFilter.AllowAutoFilter = false;
		amountColumn.OptionsFilter.AllowFilter = false;
		amountColumn.Width = 94;
		// 
		// amountEditor
		// 
		amountEditor.AutoHeight = false;
		amountEditor.Name = StringTable.Get(1115534229);
		// 
		// factorColumn
		// 
		factorColumn.Caption = StringTable.Get(1115377033);
		factorColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
		factorColumn.DisplayFormat.FormatType = FormatType.Numeric;
		factorColumn.FieldName = StringTable.Get(1115372093);
		factorColumn.Name = StringTable.Get(1115377084);
		factorColumn.OptionsColumn.AllowEdit = false;
		factorColumn.OptionsColumn.ReadOnly = true;
		// 
		// entryDateColumn
		// 
		entryDateColumn.AppearanceCell.Options.UseTextOptions = true;
		entryDateColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
		entryDateColumn.AppearanceHeader.Options.UseTextOptions = true;
		entryDateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		entryDateColumn.Caption = StringTable.Get(1114887476);
		entryDateColumn.ColumnEdit = entryDateEditor;
		entryDateColumn.FieldName = StringTable.Get(1114887458);
		entryDateColumn.Name = StringTable.Get(1115377060);
		entryDateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		entryDateColumn.OptionsFilter.AllowAutoFilter = false;
		entryDateColumn.OptionsFilter.AllowFilter = false;
		entryDateColumn.Visible = true;
		entryDateColumn.VisibleIndex = 9;
		// 
		// entryDateEditor
		// 
		entryDateEditor.AutoHeight = false;
		entryDateEditor.Buttons.AddRange(new[] {
			new EditorButton(ButtonPredefines.Combo),
		});
		entryDateEditor.Name = StringTable.Get(1115376215);
		entryDateEditor.VistaTimeProperties.Buttons.AddRange(new[] {
			new EditorButton(),
		});
		// 
		// referenceColumn
		// 
		referenceColumn.AppearanceHeader.Options.UseTextOptions = true;
		referenceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		referenceColumn.Caption = StringTable.Get(1114887647);
		referenceColumn.FieldName = StringTable.Get(1114771203);
		referenceColumn.Name = StringTable.Get(1115376197);
		referenceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		referenceColumn.OptionsFilter.AllowAutoFilter = false;
		referenceColumn.OptionsFilter.AllowFilter = false;
		referenceColumn.Visible = true;
		referenceColumn.VisibleIndex = 10;
		// 
		// buttonPanel
		// 
		buttonPanel.BorderStyle = BorderStyles.NoBorder;
		buttonPanel.Controls.Add(newButton);
		buttonPanel.Controls.Add(printButton);
		buttonPanel.Controls.Add(deleteButton);
		buttonPanel.Controls.Add(closePanel);
		buttonPanel.Controls.Add(saveButton);
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new System.Drawing.Point(0, 36);
		buttonPanel.Name = StringTable.Get(1114701104);
		buttonPanel.Size = new System.Drawing.Size(832, 36);
		buttonPanel.TabIndex = 7;
		// 
		// newButton
		// 
		newButton.Image = ((System.Drawing.Image) (resources.GetObject(StringTable.Get(1114701097))));
		newButton.Location = new System.Drawing.Point(7, 6);
		newButton.Name = StringTable.Get(1114701279);
		newButton.Size = new System.Drawing.Size(84, 24);
		newButton.TabIndex = 0;
		newButton.Text = StringTable.Get(1114701263);
		newButton.Click += NewButtonClick;
		newButton.Enter += NewButtonEnter;
		// 
		// printButton
		// 
		printButton.Image = ((System.Drawing.Image) (resources.GetObject(StringTable.Get(1114686724))));
		printButton.Location = new System.Drawing.Point(277, 6);
		printButton.Name = StringTable.Get(1114686761);
		printButton.Size = new System.Drawing.Size(84, 24);
		printButton.TabIndex = 3;
		printButton.Text = StringTable.Get(1114686936);
		printButton.Click += PrintButtonClick;
		printButton.Enter += PrintButtonEnter;
		// 
		// deleteButton
		// 
		deleteButton.Image = ((System.Drawing.Image) (resources.GetObject(StringTable.Get(1114677104))));
		deleteButton.Location = new System.Drawing.Point(187, 6);
		deleteButton.Name = StringTable.Get(1114677093);
		deleteButton.Size = new System.Drawing.Size(84, 24);
		deleteButton.TabIndex = 2;
		deleteButton.Text = StringTable.Get(1114684971);
		deleteButton.Click += DeleteButtonClick;
		deleteButton.Enter += DeleteButtonEnter;
		// 
		// closePanel
		// 
		closePanel.Controls.Add(closeButton);
		closePanel.Dock = DockStyle.Right;
		closePanel.Location = new System.Drawing.Point(730, 0);
		closePanel.Name = StringTable.Get(1114701308);
		closePanel.Size = new System.Drawing.Size(102, 36);
		closePanel.TabIndex = 5;
		// 
		// closeButton
		// 
		closeButton.Image = ((System.Drawing.Image) (resources.GetObject(StringTable.Get(1114686932))));
		closeButton.Location = new System.Drawing.Point(12, 6);
		closeButton.Name = StringTable.Get(1114686969);
		closeButton.Size = new System.Drawing.Size(84, 24);
		closeButton.TabIndex = 0;
		closeButton.Text = StringTable.Get(1114686952);
		closeButton.Click += CloseButtonClick;
		closeButton.Enter += CloseButtonEnter;
		// 
		// saveButton
		// 
		saveButton.Image = ((System.Drawing.Image) (resources.GetObject(StringTable.Get(1114684967))));
		saveButton.Location = new System.Drawing.Point(97, 6);
		saveButton.Name = StringTable.Get(1114676547);
		saveButton.Size = new System.Drawing.Size(84, 24);
		saveButton.TabIndex = 1;
		saveButton.Text = StringTable.Get(1114676595);
		saveButton.Click += SaveButtonClick;
		saveButton.Enter += SaveButtonEnter;
		// 
		// clockTimer
		// 
		clockTimer.Enabled = true;
		clockTimer.Interval = 1000;
		clockTimer.Tick += ClockTimerTick;
		// 
		// bottomPanel
		// 
		bottomPanel.Controls.Add(totalPanel);
		bottomPanel.Controls.Add(extraButton);
		bottomPanel.Controls.Add(buttonPanel);
		bottomPanel.Controls.Add(infoLabel);
		bottomPanel.Controls.Add(detailButton);
		bottomPanel.Controls.Add(removeRowButton);
		bottomPanel.Dock = DockStyle.Bottom;
		bottomPanel.Location = new System.Drawing.Point(0, 317);
		bottomPanel.Name = StringTable.Get(1114701199);
		bottomPanel.Size = new System.Drawing.Size(832, 72);
		bottomPanel.TabIndex = 2;
		// 
		// totalPanel
		// 
		totalPanel.Controls.Add(totalQuantityEdit);
		totalPanel.Controls.Add(totalLabel);
		totalPanel.Controls.Add(totalAmountEdit);
		totalPanel.Dock = DockStyle.Right;
		totalPanel.Location = new System.Drawing.Point(526, 0);
		totalPanel.Name = StringTable.Get(1114641690);
		totalPanel.Size = new System.Drawing.Size(306, 36);
		totalPanel.TabIndex = 99;
		// 
		// totalQuantityEdit
		// 
		totalQuantityEdit.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0,
		});
		totalQuantityEdit.Enabled = false;
		totalQuantityEdit.Location = new System.Drawing.Point(82, 8);
		totalQuantityEdit.Name = StringTable.Get(1115376267);
		totalQuantityEdit.Properties.Appearance.Options.UseTextOptions = true;
		totalQuantityEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		totalQuantityEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
		totalQuantityEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		totalQuantityEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
		totalQuantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		totalQuantityEdit.Size = new System.Drawing.Size(83, 20);
		totalQuantityEdit.TabIndex = 83;
		// 
		// totalLabel
		// 
		totalLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		totalLabel.AutoSizeMode = LabelAutoSizeMode.None;
		totalLabel.Location = new System.Drawing.Point(14, 11);
		totalLabel.Name = StringTable.Get(1114676483);
		totalLabel.Size = new System.Drawing.Size(62, 13);
		totalLabel.TabIndex = 82;
		totalLabel.Text = StringTable.Get(1114761108);
		// 
		// totalAmountEdit
		// 
		totalAmountEdit.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0,
		});
		totalAmountEdit.Enabled = false;
		totalAmountEdit.Location = new System.Drawing.Point(171, 8);
		totalAmountEdit.Name = StringTable.Get(1115376961);
		totalAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
		totalAmountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		totalAmountEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
		totalAmountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		totalAmountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
		totalAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		totalAmountEdit.Size = new System.Drawing.Size(125, 20);
		totalAmountEdit.TabIndex = 7;
		totalAmountEdit.Visible = false;
		// 
		// extraButton
		// 
		extraButton.Location = new System.Drawing.Point(175, 6);
		extraButton.Name = StringTable.Get(1115469931);
		extraButton.Size = new System.Drawing.Size(81, 23);
		extraButton.TabIndex = 98;
		extraButton.TabStop = false;
		extraButton.Text = StringTable.Get(1114986741);
		extraButton.Visible = false;
		extraButton.Click += ExtraButtonClick;
		// 
		// infoLabel
		// 
		infoLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
		              | AnchorStyles.Right);
		infoLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		infoLabel.AutoSizeMode = LabelAutoSizeMode.None;
		infoLabel.Location = new System.Drawing.Point(177, 4);
		infoLabel.Name = StringTable.Get(1114637205);
		infoLabel.Size = new System.Drawing.Size(343, 27);
		infoLabel.TabIndex = 84;
		infoLabel.Text = StringTable.Get(1114678098);
		// 
		// descriptionEdit
		// 
		descriptionEdit.Location = new System.Drawing.Point(326, 9);
		descriptionEdit.Name = StringTable.Get(1114641917);
		descriptionEdit.Size = new System.Drawing.Size(189, 20);
		descriptionEdit.TabIndex = 10;
		descriptionEdit.EditValueChanged += DescriptionEditChanged;
		descriptionEdit.Enter += DescriptionEditEnter;
		// 
		// descriptionLabel
		// 
		descriptionLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
		descriptionLabel.Location = new System.Drawing.Point(245, 12);
		descriptionLabel.Name = StringTable.Get(1114686650);
		descriptionLabel.Size = new System.Drawing.Size(75, 13);
		descriptionLabel.TabIndex = 60;
		descriptionLabel.Text = StringTable.Get(1114701240);
		// 
		// headerPanel
		// 
		headerPanel.Controls.Add(salesLabel);
		headerPanel.Controls.Add(salesLookUp);
		headerPanel.Controls.Add(warehouseLabel);
		headerPanel.Controls.Add(descriptionEdit);
		headerPanel.Controls.Add(descriptionLabel);
		headerPanel.Controls.Add(warehouseCombo);
		headerPanel.Controls.Add(dateLabel);
		headerPanel.Controls.Add(numberLabel);
		headerPanel.Controls.Add(infoPanel);
		headerPanel.Controls.Add(numberEdit);
		headerPanel.Controls.Add(dateEdit);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Location = new System.Drawing.Point(0, 0);
		headerPanel.Name = StringTable.Get(1114686948);
		headerPanel.Size = new System.Drawing.Size(832, 81);
		headerPanel.TabIndex = 0;
		// 
		// salesLabel
		// 
		salesLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		salesLabel.AutoSizeMode = LabelAutoSizeMode.None;
		salesLabel.Location = new System.Drawing.Point(244, 35);
		salesLabel.Name = StringTable.Get(1114676699);
		salesLabel.Size = new System.Drawing.Size(76, 13);
		salesLabel.TabIndex = 71;
		salesLabel.Text = StringTable.Get(1114644676);
		// 
		// salesLookUp
		// 
		salesLookUp.Location = new System.Drawing.Point(326, 32);
		salesLookUp.Name = StringTable.Get(1114686837);
		salesLookUp.Properties.Buttons.AddRange(new[] {
			new EditorButton(ButtonPredefines.Combo),
		});
		salesLookUp.Properties.NullText = string.Empty;
		salesLookUp.Size = new System.Drawing.Size(126, 20);
		salesLookUp.TabIndex = 70;
		salesLookUp.EditValueChanged += SalesLookUpChanged;
		salesLookUp.Enter += SalesLookUpEnter;
		// 
		// warehouseLabel
		// 
		warehouseLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		warehouseLabel.AutoSizeMode = LabelAutoSizeMode.None;
		warehouseLabel.Location = new System.Drawing.Point(15, 58);
		warehouseLabel.Name = StringTable.Get(1114685228);
		warehouseLabel.Size = new System.Drawing.Size(63, 13);
		warehouseLabel.TabIndex = 67;
		warehouseLabel.Text = StringTable.Get(1115457357);
		// 
		// warehouseCombo
		// 
		warehouseCombo.Location = new System.Drawing.Point(82, 55);
		warehouseCombo.Name = StringTable.Get(1114696488);
		warehouseCombo.Properties.Buttons.AddRange(new[] {
			new EditorButton(ButtonPredefines.Combo),
		});
		warehouseCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		warehouseCombo.Properties.ValidateOnEnterKey = true;
		warehouseCombo.Size = new System.Drawing.Size(129, 20);
		warehouseCombo.TabIndex = 11;
		warehouseCombo.SelectedIndexChanged += WarehouseComboChanged;
		// 
		// dateLabel
		// 
		dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		dateLabel.Location = new System.Drawing.Point(4, 35);
		dateLabel.Name = StringTable.Get(1114700685);
		dateLabel.Size = new System.Drawing.Size(76, 13);
		dateLabel.TabIndex = 56;
		dateLabel.Text = StringTable.Get(1114700721);
		// 
		// numberLabel
		// 
		numberLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		numberLabel.AutoSizeMode = LabelAutoSizeMode.None;
		numberLabel.Location = new System.Drawing.Point(4, 12);
		numberLabel.Name = StringTable.Get(1114685097);
		numberLabel.Size = new System.Drawing.Size(76, 13);
		numberLabel.TabIndex = 55;
		numberLabel.Text = StringTable.Get(1114700705);
		// 
		// infoPanel
		// 
		infoPanel.Controls.Add(branchLabel);
		infoPanel.Controls.Add(userLabel);
		infoPanel.Controls.Add(clockLabel);
		infoPanel.Controls.Add(clockEdit);
		infoPanel.Controls.Add(userEdit);
		infoPanel.Controls.Add(branchEdit);
		infoPanel.Dock = DockStyle.Right;
		infoPanel.Location = new System.Drawing.Point(706, 0);
		infoPanel.Name = StringTable.Get(1114686880);
		infoPanel.Size = new System.Drawing.Size(126, 81);
		infoPanel.TabIndex = 54;
		// 
		// branchLabel
		// 
		branchLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		branchLabel.AutoSizeMode = LabelAutoSizeMode.None;
		branchLabel.Location = new System.Drawing.Point(4, 58);
		branchLabel.Name = StringTable.Get(1114685154);
		branchLabel.Size = new System.Drawing.Size(47, 13);
		branchLabel.TabIndex = 67;
		branchLabel.Text = StringTable.Get(1114699862);
		// 
		// userLabel
		// 
		userLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		userLabel.AutoSizeMode = LabelAutoSizeMode.None;
		userLabel.Location = new System.Drawing.Point(0, 35);
		userLabel.Name = StringTable.Get(1114699844);
		userLabel.Size = new System.Drawing.Size(51, 13);
		userLabel.TabIndex = 61;
		userLabel.Text = StringTable.Get(1114699881);
		// 
		// clockLabel
		// 
		clockLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		clockLabel.AutoSizeMode = LabelAutoSizeMode.None;
		clockLabel.Location = new System.Drawing.Point(0, 12);
		clockLabel.Name = StringTable.Get(1114699878);
		clockLabel.Size = new System.Drawing.Size(51, 13);
		clockLabel.TabIndex = 60;
		clockLabel.Text = StringTable.Get(1114699787);
		// 
		// picturePanel
		// 
		picturePanel.Controls.Add(pictureLabel);
		picturePanel.Controls.Add(itemPicture);
		picturePanel.Dock = DockStyle.Right;
		picturePanel.Location = new System.Drawing.Point(706, 81);
		picturePanel.Name = StringTable.Get(1114780122);
		picturePanel.Size = new System.Drawing.Size(126, 236);
		picturePanel.TabIndex = 9;
		// 
		// pictureLabel
		// 
		pictureLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		pictureLabel.Location = new System.Drawing.Point(10, 116);
		pictureLabel.Name = StringTable.Get(1115360706);
		pictureLabel.Size = new System.Drawing.Size(4, 13);
		pictureLabel.TabIndex = 37;
		pictureLabel.Text = StringTable.Get(1114678098);
		// 
		// gridPanel
		// 
		gridPanel.Controls.Add(detailGrid);
		gridPanel.Dock = DockStyle.Fill;
		gridPanel.Location = new System.Drawing.Point(0, 81);
		gridPanel.Name = StringTable.Get(1115457393);
		gridPanel.Size = new System.Drawing.Size(706, 236);
		gridPanel.TabIndex = 1;
		// 
		// TransactionEntryForm
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(832, 389);
		Controls.Add(gridPanel);
		Controls.Add(picturePanel);
		Controls.Add(headerPanel);
		Controls.Add(bottomPanel);
		Icon = ((System.Drawing.Icon) (resources.GetObject(StringTable.Get(1114676726))));
		KeyPreview = true;
		Name = StringTable.Get(1115500044);
		Text = StringTable.Get(1115018245);
		this.FormClosing += OnFormClosing;
		this.Load += OnFormLoad;
		this.KeyDown += OnFormKeyDown;
		((ISupportInitialize) (branchEdit.Properties)).EndInit();
		((ISupportInitialize) (itemPicture.Properties)).EndInit();
		((ISupportInitialize) (userEdit.Properties)).EndInit();
		((ISupportInitialize) (clockEdit.Properties)).EndInit();
		((ISupportInitialize) (dateEdit.Properties.VistaTimeProperties)).EndInit();
		((ISupportInitialize) (dateEdit.Properties)).EndInit();
		((ISupportInitialize) (numberEdit.Properties)).EndInit();
		((ISupportInitialize) (detailGrid)).EndInit();
		((ISupportInitialize) (detailView)).EndInit();
		((ISupportInitialize) (itemCodeEditor)).EndInit();
		((ISupportInitialize) (quantityEditor)).EndInit();
		((ISupportInitialize) (unitEditor)).EndInit();
		((ISupportInitialize) (priceEditor)).EndInit();
		((ISupportInitialize) (amountEditor)).EndInit();
		((ISupportInitialize) (entryDateEditor.VistaTimeProperties)).EndInit();
		((ISupportInitialize) (entryDateEditor)).EndInit();
		((ISupportInitialize) (buttonPanel)).EndInit();
		buttonPanel.ResumeLayout(false);
		closePanel.ResumeLayout(false);
		bottomPanel.ResumeLayout(false);
		totalPanel.ResumeLayout(false);
		((ISupportInitialize) (totalQuantityEdit.Properties)).EndInit();
		((ISupportInitialize) (totalAmountEdit.Properties)).EndInit();
		((ISupportInitialize) (descriptionEdit.Properties)).EndInit();
		headerPanel.ResumeLayout(false);
		((ISupportInitialize) (salesLookUp.Properties)).EndInit();
		((ISupportInitialize) (warehouseCombo.Properties)).EndInit();
		infoPanel.ResumeLayout(false);
		picturePanel.ResumeLayout(false);
		picturePanel.PerformLayout();
		gridPanel.ResumeLayout(false);
		ResumeLayout(false);
	}
	#endregion
}
