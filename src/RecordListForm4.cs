/*
 * Shows header records of one of two document families in a paged, filterable grid, and lets the
 * user create, open, delete or re-mark them, or pick one when the form is shown as a selection
 * dialog. The constructor stores the kind and sets the title. OnFormLoad builds the columns and
 * menus, sets isLoaded, and then reloads. ReloadRecords builds a count query and a list query from
 * the same filter text and parameters, works out the page count from the count, and binds the list
 * result with a computed status column. The filter, sort, search and paging handlers all reload.
 * Deleting queues reversal and delete commands for each record on one RecordWriter3 and runs them
 * as a single batch before writing an audit entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib;

public sealed class RecordListForm4 : XtraForm
{

	/// <summary>
	/// Runner for the current page's rows; ReloadRecords recreates it on every call and drops it
	/// after binding.
	/// </summary>
	private QueryRunner listQuery;

	/// <summary>
	/// Runner for the total matching row count; ReloadRecords recreates it and drops it once the
	/// count is read.
	/// </summary>
	private QueryRunner countQuery;

	/// <summary>
	/// Total pages from the last successful count; 0 when nothing matched.
	/// </summary>
	private long pageCount;

	/// <summary>
	/// Zero-based index of the shown page; ReloadRecords turns it into the SQL offset and a
	/// one-based page label.
	/// </summary>
	private long currentPage;

	/// <summary>
	/// Stays false until OnFormLoad has built the grid, so control events raised during setup do
	/// not run queries.
	/// </summary>
	private bool isLoaded;

	/// <summary>
	/// Shared by the lookup and reversal helpers; each helper sets fresh SQL and parameters on it
	/// before querying.
	/// </summary>
	private QueryRunner queryRunner;

	private PriceCalculator3 priceCalculator;

	private AppDataService appDataService;

	private JournalWriter3 journalWriter;

	private PermissionChecker permissionChecker;

	/// <summary>
	/// Set by ShowSelectionDialog; suppresses the right-click menu and hides the editing buttons.
	/// </summary>
	private bool isSelectionMode;

	private GridContextMenu gridMenu;

	private GridContextMenu statusMenu;

	private IContainer components;

	SimpleButton editButton;

	PanelControl filterPanel;

	ComboBoxEdit sortFieldCombo;

	Label sortFieldLabel;

	SimpleButton resetButton;

	SimpleButton searchButton;

	Label recordCountLabel;

	TextEdit searchTextEdit;

	Label searchLabel;

	Label pageLabel;

	GridControl recordGrid;

	GridView recordView;

	PanelControl buttonPanel;

	DropDownButton statusDropDown;

	Panel rightButtonPanel;

	SimpleButton selectButton;

	SimpleButton closeButton;

	SimpleButton deleteButton;

	SimpleButton newButton;

	SimpleButton nextPageButton;

	SimpleButton previousPageButton;

	PanelControl gridPanel;

	PanelControl mainPanel;

	CheckButton reverseSortButton;

	CheckButton defaultSortButton;

	ComboBoxEdit daysCombo;

	Label daysLabel;

	Label daysSuffixLabel;

	Label branchLabel;

	ComboBoxEdit branchCombo;

	ComboBoxEdit statusCombo;

	Label statusLabel;

	DevExpress.XtraEditors.DateEdit startDateEdit;

	DevExpress.XtraEditors.DateEdit endDateEdit;

	Label toLabel;

	Label periodLabel;

	/// <summary>
	/// Holds the constructor's kind until ReloadRecords rewrites it to one of the two list action
	/// keys.
	/// </summary>
	private string documentKind = string.Empty;

	/// <summary>
	/// Header and detail table names used by the status update and the delete batch; ReloadRecords
	/// switches both to match the family.
	/// </summary>
	private string headerTable = StringTable.ains(1114951764);

	private string detailTable = StringTable.ains(1115372101);

	/// <summary>
	/// Returned by ShowSelectionDialog; it stays -1 unless OnSelectClick picks a row.
	/// </summary>
	private int dialogResultCode = -1;

	private string selectedKey = string.Empty;

	private FilterState filterState = new FilterState();

	private FieldValidator fieldValidator = new FieldValidator(ConfigValues.Session);

	private int selectedRowHandle = -1;

	private string selectedRecordKey = string.Empty;

	private string messageText = string.Empty;

	private BarManager barManager = new BarManager();

	private PopupMenu statusPopupMenu = new PopupMenu();

	/// <summary>
	/// The kind decides the title, the second grid column and, after the first reload, which tables
	/// and filters apply.
	/// </summary>
	public RecordListForm4(string kind)
	{
		// Must come first, because the lines below touch selectButton, which InitializeComponent
		// creates.
		InitializeComponent();
		isLoaded = false;
		documentKind = kind;
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		permissionChecker = new PermissionChecker();
		selectButton.Visible = false;
		appDataService = new AppDataService(ConfigValues.Session);
		// Runs after documentKind is stored, because the title depends on it.
		SetTitle();
	}

	/// <summary>
	/// Runs when the form is first shown, including through ShowSelectionDialog, so isSelectionMode
	/// is already set by then.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		SetupGrid();
		SetupStatusMenu();
		// Set before the controls below change, so their change handlers can now query. Checking
		// defaultSortButton raises its handler, which reloads too.
		isLoaded = true;
		defaultSortButton.Checked = true;
		appDataService.FillWithBlank(branchCombo, true);
		ReloadRecords();
		// A blank first entry means no status filter: ReloadRecords adds a status clause only for
		// the other two texts.
		statusCombo.Properties.Items.Clear();
		statusCombo.Properties.Items.Add(string.Empty);
		statusCombo.Properties.Items.Add(StringTable.ains(1114699996));
		statusCombo.Properties.Items.Add(StringTable.ains(1114699976));
		ApplyStatusButtonVisibility();
		// Whatever the license level or mode, the status drop-down is left hidden at this point.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Restricted)
		{
			statusDropDown.Visible = false;
		}
		else
		{
			statusDropDown.Visible = false;
			if (isSelectionMode)
			{
				statusDropDown.Visible = false;
			}
		}
		ValueConverter.ApplyButtonLook(buttonPanel);
		ValueConverter.ApplyButtonLook(newButton);
		ValueConverter.ApplyButtonLook(editButton);
		ValueConverter.ApplyButtonLook(deleteButton);
		ValueConverter.ApplyButtonLook(closeButton);
		ValueConverter.ApplyButtonLook(nextPageButton);
		ValueConverter.ApplyButtonLook(previousPageButton);
		ValueConverter.ApplyButtonLook(selectButton);
		ValueConverter.ApplyButtonLook(statusDropDown);
	}

	/// <summary>
	/// Both menu items share OnStatusItemClick, which tells them apart by their Hint text, so each
	/// hint must stay distinct.
	/// </summary>
	private void SetupStatusMenu()
	{
		statusMenu = new GridContextMenu(this);
		statusMenu.AddStandardButtons(true, true, true, false, false);
		// The popup needs a BarManager bound to this form before its items can show.
		barManager.Form = this;
		statusPopupMenu.Manager = barManager;
		BarButtonItem barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.ains(1114699908);
		barButtonItem.Id = 0;
		barButtonItem.Hint = StringTable.ains(1114680445);
		barButtonItem.Glyph = iResLib.Properties.Resources.checkbox_yes;
		barButtonItem.ItemClick += OnStatusItemClick;
		statusPopupMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.ains(1114699943);
		barButtonItem.Id = 1;
		barButtonItem.Hint = StringTable.ains(1114674242);
		barButtonItem.Glyph = iResLib.Properties.Resources.checkbox_no;
		barButtonItem.ItemClick += OnStatusItemClick;
		statusPopupMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		// Clicking statusDropDown opens this popup through OnStatusDropDownClick.
		statusDropDown.DropDownControl = statusPopupMenu;
	}

	/// <summary>
	/// Applies the chosen status to every selected row, one update batch per row.
	/// </summary>
	private void OnStatusItemClick(object sender, ItemClickEventArgs e)
	{
		RecordWriter3 writer;
		int index;
		string[] keys;
		int[] rowHandles;
		string errorMessage = string.Empty;
		// All keys are read before any update runs, because each successful update reloads the
		// grid and can change the row handles and the selection.
		rowHandles = recordView.GetSelectedRows();
		keys = new string[recordView.GetSelectedRows().Length];
		for (index = 0; index < keys.Length; index++)
		{
			keys[index] = recordView.GetRowCellValue(rowHandles[index], StringTable.ains(1114684745)).ToString();
		}
		for (index = 0; index < keys.Length; index++)
		{
			writer = new RecordWriter3();
			writer.Begin(RecordWriter3.BatchAction.Update, headerTable);
			// The item's Hint decides whether the field is set to true or false.
			if (e.Item.Hint == StringTable.ains(1114680445))
			{
				writer.SetValue(StringTable.ains(1114700156), true);
			}
			else if (e.Item.Hint == StringTable.ains(1114674242))
			{
				writer.SetValue(StringTable.ains(1114700156), false);
			}
			writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), keys[index], string.Empty);
			writer.EndCommand();
			int result = writer.Execute(out errorMessage);
			writer = null;
			// The grid reloads after each successful row. With three rows selected it can reload
			// three times, once per row.
			if (result == 0)
			{
				ReloadRecords();
			}
		}
	}

	private void ApplyStatusButtonVisibility()
	{
		UiHelper.SetDropDownVisibility(statusDropDown);
	}

	/// <summary>
	/// Turns the sort combo text into an ORDER BY column. The third option depends on the family,
	/// and any unmatched text, including an empty combo, falls back to the key column used by the
	/// first option.
	/// </summary>
	private string GetSortColumn(string sortField)
	{
		string column = string.Empty;
		if (sortField == StringTable.ains(1114686184))
		{
			column = StringTable.ains(1114684745);
		}
		else if (sortField == StringTable.ains(1114686090))
		{
			column = StringTable.ains(1114679850);
		}
		else if (sortField == StringTable.ains(1114686122))
		{
			if (documentKind.Equals(ActionKeys.EntryDocumentList))
			{
				column = StringTable.ains(1115376550);
			}
			else
			{
				column = StringTable.ains(1115458633);
			}
		}
		else if (sortField == StringTable.ains(1114637804))
		{
			column = StringTable.ains(1114982423);
		}
		else
		{
			column = StringTable.ains(1114684745);
		}
		return column;
	}

	/// <summary>
	/// Adds the grid columns, fills the sort and days combos, and sets the default date range. It
	/// runs before the first reload, so documentKind still holds the constructor value here.
	/// </summary>
	private void SetupGrid()
	{
		gridMenu = new GridContextMenu(this);
		gridMenu.SetMenuFlags(true, true);
		gridMenu.AddStandardButtons(true, true, true, false, false);
		gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(OnMenuItemInvoked));
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
		// The second column is added only for these document types, so the grid has one column
		// fewer for any other kind.
		if (documentKind.Equals(DocumentTypes.EntryDocument) || documentKind.Equals(DocumentTypes.EntryDocumentAlt))
		{
			ValueConverter.AddGridColumn(recordView, StringTable.ains(1115361944), StringTable.ains(1115140411), StringTable.ains(1115140411), 65, false, string.Empty, true, 1);
		}
		else if (documentKind.Equals(DocumentTypes.TransactionDocument) || documentKind.Equals(DocumentTypes.TransactionDocumentAlt))
		{
			ValueConverter.AddGridColumn(recordView, StringTable.ains(1115362044), StringTable.ains(1115077813), StringTable.ains(1115077813), 65, false, string.Empty, true, 1);
		}
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 2);
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 150, false, string.Empty, true, 3);
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114700271), StringTable.ains(1114698696), StringTable.ains(1114698696), 80, false, string.Empty, true, 4);
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114700171), StringTable.ains(1114698111), StringTable.ains(1114698111), 80, false, string.Empty, true, 5);
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, StringTable.ains(1114674954), true, 6);
		// Bound to the status text column that ReloadRecords adds to each result table.
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 7);
		// Bound to the row type field that ReloadRecords and OnDeleteClick read. Unlike the other
		// columns, it is added with false and -1 as the last two arguments.
		ValueConverter.AddGridColumn(recordView, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);
		sortFieldCombo.Properties.Items.Add(StringTable.ains(1114686184));
		sortFieldCombo.Properties.Items.Add(StringTable.ains(1114686090));
		sortFieldCombo.Properties.Items.Add(StringTable.ains(1114686122));
		// Default sort is the second entry. The change event fires while isLoaded is still false,
		// so no query runs.
		sortFieldCombo.EditValue = StringTable.ains(1114686090);
		daysCombo.Properties.Items.Add(string.Empty);
		daysCombo.Properties.Items.Add(StringTable.ains(1114674298));
		daysCombo.Properties.Items.Add(StringTable.ains(1114674266));
		daysCombo.Properties.Items.Add(StringTable.ains(1114637936));
		daysCombo.Properties.Items.Add(StringTable.ains(1114637929));
		daysCombo.Properties.Items.Add(StringTable.ains(1114637922));
		// Leaves the days filter empty and hides its controls, so ReloadRecords adds no days
		// clause unless the value changes.
		daysCombo.EditValue = string.Empty;
		daysLabel.Visible = false;
		daysCombo.Visible = false;
		daysSuffixLabel.Visible = false;
		// The default range is the current month. For a 30-day month the start is day 1 at
		// 00:00:00, and the end is the first day of next month minus one second, which is day 30
		// at 23:59:59.
		DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		DateTime endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		endDate = endDate.AddMonths(1).AddSeconds(-1.0);
		startDateEdit.EditValue = startDate;
		endDateEdit.EditValue = endDate;
	}

	/// <summary>
	/// Shows the custom grid menu on right-click. OnGridPopupMenuShowing blocks the grid's built-in
	/// menu, so this menu is the only one.
	/// </summary>
	private void OnGridMouseUp(object sender, MouseEventArgs e)
	{
		if (isSelectionMode)
		{
			return;
		}
		if (e.Button == MouseButtons.Right)
		{
			gridMenu.ShowGridMenu(recordGrid, e.Location, MousePosition);
		}
	}

	/// <summary>
	/// Matches the invoked item's text against three captions and sends it to the same handlers as
	/// the buttons, with null arguments.
	/// </summary>
	private void OnMenuItemInvoked(object sender, object item)
	{
		if (item.ToString().Equals(StringTable.ains(1114686247)))
		{
			OnNewClick(null, null);
			return;
		}
		if (item.ToString().Equals(StringTable.ains(1114686417)))
		{
			OnEditClick(null, null);
			return;
		}
		if (item.ToString().Equals(StringTable.ains(1114686412)))
		{
			OnDeleteClick(null, null);
		}
	}

	private void SetTitle()
	{
		if (documentKind.Equals(ActionKeys.EntryDocumentList))
		{
			Text = StringTable.ains(1115534250);
			Name = StringTable.ains(1115534353);
			return;
		}
		Text = StringTable.ains(1115533394);
		Name = StringTable.ains(1115533435);
	}

	/// <summary>
	/// Turns the form into a modal picker. It hides the new, edit, delete and status controls and
	/// shows selectButton. Double-click selection checks that button's visibility.
	/// </summary>
	public int ShowSelectionDialog()
	{
		isSelectionMode = true;
		newButton.Visible = false;
		newButton.Enabled = false;
		selectButton.Visible = true;
		editButton.Visible = false;
		editButton.Enabled = false;
		deleteButton.Visible = false;
		deleteButton.Enabled = false;
		statusDropDown.Visible = false;
		// Blocks until the form closes. OnSelectClick sets dialogResultCode to 1 and stores
		// selectedKey before closing.
		ShowDialog();
		return dialogResultCode;
	}

	public void SetSelectedKey(string key)
	{
		selectedKey = key;
	}

	public string GetSelectedKey()
	{
		return selectedKey;
	}

	/// <summary>
	/// Rebuilds both queries from the current filters, recounts the pages, updates the paging
	/// controls and labels, and rebinds the grid to the current page.
	/// </summary>
	public void ReloadRecords()
	{
		if (!isLoaded)
		{
			return;
		}
		string filter;
		string listSql = string.Empty;
		string countSql = string.Empty;
		filter = string.Empty;
		DataTable table;
		long pageTotal;
		long recordCount;
		string tableName;
		int days;
		int rowIndex;
		// Starts at the current time; the days filter moves it back by the chosen number of days.
		DateTime sinceDate = DateTime.Now;
		days = 0;
		recordCount = 0L;
		pageTotal = 0L;
		tableName = string.Empty;
		string rowType;
		DateTime endDate = endDateEdit.DateTime;
		// Any kind other than the entry list is treated as the transaction family. The kind is
		// rewritten to one of the two list keys, and the header and detail tables used by later
		// deletes and status updates are switched to match.
		if (documentKind.Equals(ActionKeys.EntryDocumentList))
		{
			tableName = StringTable.ains(1114951764);
			documentKind = ActionKeys.EntryDocumentList;
			headerTable = StringTable.ains(1114951764);
			detailTable = StringTable.ains(1115372101);
		}
		else
		{
			tableName = StringTable.ains(1114743747);
			documentKind = ActionKeys.TransactionDocumentList;
			headerTable = StringTable.ains(1114743747);
			detailTable = StringTable.ains(1114743729);
		}
		countQuery = new QueryRunner(ConfigValues.Session);
		listQuery = new QueryRunner(ConfigValues.Session);
		// The count and list SQL share the table and every filter clause, so the count always
		// describes the rows being paged.
		listSql = StringTable.ains(1114673202) + tableName;
		countSql = StringTable.ains(1115531820) + tableName;
		if (!documentKind.Equals(string.Empty))
		{
			if (documentKind.Equals(ActionKeys.EntryDocumentList))
			{
				filter = StringTable.ains(1115533411) + DocumentTypes.EntryDocument + StringTable.ains(1114652745) + DocumentTypes.EntryDocumentAlt + StringTable.ains(1115478709);
			}
			else if (documentKind.Equals(ActionKeys.TransactionDocumentList))
			{
				filter = StringTable.ains(1115533411) + DocumentTypes.TransactionDocument + StringTable.ains(1114652745) + DocumentTypes.TransactionDocumentAlt + StringTable.ains(1115478709);
			}
			listSql += filter;
			countSql += filter;
		}
		// The days value is parsed with Convert.ToInt32. For 7, sinceDate becomes now minus 7
		// days, and its parameter is added below only when days is above 0.
		if (!daysCombo.EditValue.ToString().Equals(string.Empty))
		{
			filter = StringTable.ains(1114637355);
			days = Convert.ToInt32(daysCombo.EditValue);
			sinceDate = sinceDate.AddDays((double)(days * -1));
			listSql += filter;
			countSql += filter;
		}
		// Reusing filter here is harmless, because the earlier clauses were already appended to
		// both SQL strings.
		filter = StringTable.ains(1115531969);
		filter += StringTable.ains(1114637675);
		// The branch clause is added only when a branch is chosen, but the branch parameter is
		// always supplied to both runners.
		if (!branchCombo.Text.Equals(string.Empty))
		{
			filter = filter + StringTable.ains(1114665876) + tableName + StringTable.ains(1115533324);
		}
		// A status clause is added only when the status combo holds one of its two non-blank
		// texts; the family decides which clause and which document type are used.
		if (documentKind.Equals(ActionKeys.EntryDocumentList))
		{
			if (statusCombo.Text.Equals(StringTable.ains(1114699996)))
			{
				filter = filter + StringTable.ains(1115474994) + DocumentTypes.EntryDocument + StringTable.ains(1114758938);
			}
			else if (statusCombo.Text.Equals(StringTable.ains(1114699976)))
			{
				filter = filter + StringTable.ains(1115474994) + DocumentTypes.EntryDocumentAlt + StringTable.ains(1114758938);
			}
		}
		else if (documentKind.Equals(ActionKeys.TransactionDocumentList))
		{
			if (statusCombo.Text.Equals(StringTable.ains(1114699996)))
			{
				filter = filter + StringTable.ains(1115440816) + DocumentTypes.TransactionDocument + StringTable.ains(1114758938);
			}
			else if (statusCombo.Text.Equals(StringTable.ains(1114699976)))
			{
				filter = filter + StringTable.ains(1115440816) + DocumentTypes.TransactionDocumentAlt + StringTable.ains(1114758938);
			}
		}
		listSql += filter;
		countSql += filter;
		countQuery.SetSql(countSql);
		// Both search parameters get the search text wrapped on each side by the same string. The
		// count runner and the list runner receive identical values.
		countQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + searchTextEdit.Text + StringTable.ains(1114637616));
		countQuery.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + searchTextEdit.Text + StringTable.ains(1114637616));
		countQuery.AddParameter(StringTable.ains(1114958484), branchCombo.EditValue);
		countQuery.AddParameter(StringTable.ains(1114687450), startDateEdit.EditValue);
		countQuery.AddParameter(StringTable.ains(1114683844), endDate);
		if (days > 0)
		{
			countQuery.AddParameter(StringTable.ains(1114637767), sinceDate);
		}
		table = null;
		// A positive return means the query failed. The method stops, leaving the grid and labels
		// as they were.
		if (countQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		if (table.Rows.Count > 0)
		{
			recordCount = Convert.ToInt64(table.Rows[0][StringTable.ains(1114637804)]);
		}
		countQuery = null;
		// The page total is the ceiling of count divided by page size. With a page size of 50, 120
		// rows give 2 + 1 = 3 pages, 100 rows give 2, and 0 rows give 0.
		if (recordCount % AppSettings.RecordPageSize == 0L)
		{
			pageTotal = recordCount / AppSettings.RecordPageSize;
		}
		else
		{
			pageTotal = recordCount / AppSettings.RecordPageSize + 1L;
		}
		pageCount = pageTotal;
		// Moves back to the first page when the current page no longer exists. For example, with
		// currentPage 4 and a new total of 3, the index becomes 0.
		if (currentPage + 1L > pageTotal)
		{
			currentPage = 0L;
		}
		// With zero or one page both arrows are off. Otherwise, the first page disables only
		// Previous and the last page disables only Next.
		if (pageTotal == 1L || pageTotal == 0L)
		{
			previousPageButton.Enabled = false;
			nextPageButton.Enabled = false;
		}
		else if (currentPage + 1L == 1L)
		{
			previousPageButton.Enabled = false;
			nextPageButton.Enabled = true;
		}
		else if (currentPage + 1L == pageCount)
		{
			previousPageButton.Enabled = true;
			nextPageButton.Enabled = false;
		}
		else
		{
			previousPageButton.Enabled = true;
			nextPageButton.Enabled = true;
		}
		if (pageTotal == 0L)
		{
			pageLabel.Text = StringTable.ains(1114678098);
		}
		else
		{
			pageLabel.Text = StringTable.ains(1114637720) + (currentPage + 1L).ToString() + StringTable.ains(1114637715) + pageTotal.ToString();
		}
		if (recordCount > 0L)
		{
			recordCountLabel.Text = StringTable.ains(1114637709) + recordCount.ToString() + StringTable.ains(1114670870);
		}
		else
		{
			recordCountLabel.Text = StringTable.ains(1114637728);
		}
		if (reverseSortButton.Checked)
		{
			listSql = listSql + StringTable.ains(1114636869) + GetSortColumn(sortFieldCombo.Text) + StringTable.ains(1114636918);
		}
		else
		{
			listSql = listSql + StringTable.ains(1114636869) + GetSortColumn(sortFieldCombo.Text) + StringTable.ains(1114636898);
		}
		// The offset is the zero-based page times the page size. For example, page index 2 with
		// size 50 skips 100 rows.
		listSql = listSql + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (currentPage * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);
		listQuery.SetSql(listSql);
		listQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + searchTextEdit.Text + StringTable.ains(1114637616));
		listQuery.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + searchTextEdit.Text + StringTable.ains(1114637616));
		listQuery.AddParameter(StringTable.ains(1114958484), branchCombo.EditValue);
		listQuery.AddParameter(StringTable.ains(1114687450), startDateEdit.EditValue);
		listQuery.AddParameter(StringTable.ains(1114683844), endDate);
		if (days > 0)
		{
			listQuery.AddParameter(StringTable.ains(1114637767), sinceDate);
		}
		table = null;
		if (listQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		// Adds a text status column to the result. Rows whose type is either alternate document
		// type get one text, and all others get the second text; OnGridClick compares against the
		// same two texts.
		table.Columns.Add(StringTable.ains(1114637910), typeof(string));
		rowType = string.Empty;
		rowIndex = 0;
		foreach (object row in table.Rows)
		{
			rowType = ValueConverter.ToText(((DataRow)row)[StringTable.ains(1114687429)]);
			if (rowType.Equals(DocumentTypes.EntryDocumentAlt) || rowType.Equals(DocumentTypes.TransactionDocumentAlt))
			{
				table.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
			}
			else
			{
				table.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
			}
			rowIndex++;
		}
		{
			// Remembers the first selected row handle before rebinding. With no selection,
			// indexing the empty array throws and -1 is kept. The handle is restored by position,
			// not by record.
			int selectedRow = -1;
			try
			{
				selectedRow = recordView.GetSelectedRows()[0];
			}
			catch (Exception)
			{
			}
			recordView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
			recordView.OptionsSelection.MultiSelect = true;
			recordGrid.DataSource = table;
			listQuery = null;
			recordView.ClearSelection();
			recordView.SelectRow(selectedRow);
			listQuery = null;
		}
	}

	/// <summary>
	/// Stretches the search box to the form width minus 120 and places the search and reset buttons
	/// 5 pixels apart after it. Layout errors are ignored.
	/// </summary>
	private void OnFormResize(object sender, EventArgs e)
	{
		try
		{
			searchTextEdit.Width = Width - searchTextEdit.Left - 120;
			searchButton.Left = searchTextEdit.Left + searchTextEdit.Width + 5;
			resetButton.Left = searchButton.Left + searchButton.Width + 5;
		}
		catch (Exception)
		{
		}
	}

	private void OnSearchClick(object sender, EventArgs e)
	{
		ReloadRecords();
	}

	/// <summary>
	/// Only moves the page index; ReloadRecords then runs the new page and re-enables the arrows to
	/// fit.
	/// </summary>
	private void OnPreviousPageClick(object sender, EventArgs e)
	{
		currentPage -= 1L;
		ReloadRecords();
	}

	private void OnNextPageClick(object sender, EventArgs e)
	{
		currentPage += 1L;
		ReloadRecords();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Clears the search text and sets the branch back to the current office code before reloading.
	/// </summary>
	private void OnResetClick(object sender, EventArgs e)
	{
		searchTextEdit.Text = string.Empty;
		branchCombo.EditValue = AppSettings.OfficeCode;
		ReloadRecords();
	}

	private void OnRefreshClick(object sender, EventArgs e)
	{
		ReloadRecords();
	}

	private void OnSortFieldChanged(object sender, EventArgs e)
	{
		ReloadRecords();
	}

	/// <summary>
	/// Opens an empty entry form for the current family after an Add permission check. The note
	/// returned by the check is passed to the new form. If IsFormOpen reports the form is already
	/// open, no second copy is shown.
	/// </summary>
	private void OnNewClick(object sender, EventArgs e)
	{
		if (documentKind.Equals(ActionKeys.EntryDocumentList))
		{
			string entryNote;
			if (!permissionChecker.CheckPermission(StringTable.ains(1115534407), PermissionChecker.AccessLevel.Add, true, out entryNote))
			{
				return;
			}
			DocumentEntryForm2 entryForm = new DocumentEntryForm2();
			entryForm.authorizationNote = entryNote;
			if (ValueConverter.IsFormOpen(entryForm, MdiParent, false, true))
			{
				entryForm = null;
				return;
			}
			entryForm.MdiParent = MdiParent;
			entryForm.Show();
			return;
		}
		else
		{
			string transactionNote;
			if (!permissionChecker.CheckPermission(StringTable.ains(1115533358), PermissionChecker.AccessLevel.Add, true, out transactionNote))
			{
				return;
			}
			TransactionEntryForm transactionForm = new TransactionEntryForm();
			transactionForm.ReasonText = transactionNote;
			if (ValueConverter.IsFormOpen(transactionForm, MdiParent, false, true))
			{
				transactionForm = null;
				return;
			}
			transactionForm.MdiParent = MdiParent;
			transactionForm.Show();
		}
	}

	/// <summary>
	/// Opens the first selected record for editing. A missing selection or a null cell throws and
	/// shows a message instead.
	/// </summary>
	private void OnEditClick(object sender, EventArgs e)
	{
		string key;
		int rowHandle = -1;
		key = string.Empty;
		string message;
		try
		{
			rowHandle = recordView.GetSelectedRows()[0];
			key = recordView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
			recordView.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
		}
		catch (Exception)
		{
			message = StringTable.ains(1114685906);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// A non-empty message from GetDuplicateMessage for this key and machine blocks the edit.
		message = appDataService.GetDuplicateMessage(key, headerTable, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
		if (message != string.Empty)
		{
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		if (documentKind.Equals(ActionKeys.EntryDocumentList))
		{
			DocumentEntryForm2 entryForm = new DocumentEntryForm2(key, StringTable.ains(1114680292));
			// The key is passed to IsFormOpen, so the open-form check is made per record.
			if (ValueConverter.IsFormOpen(entryForm, MdiParent, false, true, key))
			{
				entryForm = null;
				return;
			}
			entryForm.MdiParent = MdiParent;
			entryForm.Show();
			return;
		}
		else
		{
			TransactionEntryForm transactionForm = new TransactionEntryForm(key, StringTable.ains(1114680248));
			if (ValueConverter.IsFormOpen(transactionForm, MdiParent, false, true, key))
			{
				transactionForm = null;
				return;
			}
			transactionForm.MdiParent = MdiParent;
			transactionForm.Show();
		}
	}

	/// <summary>
	/// Deletes every selected row after a Delete permission check and one confirmation, then
	/// reloads once.
	/// </summary>
	private void OnDeleteClick(object sender, EventArgs e)
	{
		string message;
		string kind = documentKind;
		string key;
		string relatedKey;
		int deletedCount;
		string rowType;
		string authorizationNote = string.Empty;
		// kind is taken from documentKind, which ReloadRecords has already set to an action key.
		// These tests compare it against the two action keys.
		if (kind.Equals(ActionKeys.EntryDocumentList))
		{
			if (!permissionChecker.CheckPermission(StringTable.ains(1115534407), PermissionChecker.AccessLevel.Delete, true, out authorizationNote))
			{
				return;
			}
		}
		else if (kind.Equals(ActionKeys.TransactionDocumentList) && !permissionChecker.CheckPermission(StringTable.ains(1115533358), PermissionChecker.AccessLevel.Delete, true, out authorizationNote))
		{
			return;
		}
		key = string.Empty;
		rowType = string.Empty;
		relatedKey = string.Empty;
		message = string.Empty;
		deletedCount = 0;
		if (recordView.GetSelectedRows().Length == 0)
		{
			message = StringTable.ains(1114794714);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		message = string.Format(StringTable.ains(1114797865));
		if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		{
			return;
		}
		int[] array = recordView.GetSelectedRows();
		// If the duplicate check fails for a row, the loop stops. Rows already handled stay
		// deleted, and the grid is not reloaded on that path.
		foreach (int rowHandle in array)
		{
			// Counts rows handed to DeleteRecord, whether or not the delete succeeded.
			deletedCount++;
			key = recordView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
			rowType = recordView.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
			message = appDataService.GetDuplicateMessage(key, headerTable, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
			if (message != string.Empty)
			{
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The related key comes from the second grid column, whose field differs by family.
			if (documentKind.Equals(ActionKeys.EntryDocumentList))
			{
				relatedKey = recordView.GetRowCellValue(rowHandle, StringTable.ains(1115140411)).ToString();
			}
			else if (documentKind.Equals(ActionKeys.TransactionDocumentList))
			{
				relatedKey = recordView.GetRowCellValue(rowHandle, StringTable.ains(1115077813)).ToString();
			}
			DeleteRecord(true, key, rowType, relatedKey, authorizationNote);
		}
		if (deletedCount == 0)
		{
			message = StringTable.ains(1114685906);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		ReloadRecords();
	}

	/// <summary>
	/// Builds one batch for a record and runs it: a journal header, type-specific reversals, a
	/// detail delete and then a header delete, all matched on the key. It reports the outcome
	/// through an audit entry or an error message.
	/// </summary>
	private void DeleteRecord(bool showMessage, string key, string rowType, string relatedKey, string authorizationNote)
	{
		string displayKey = key;
		string type = rowType;
		string related = relatedKey;
		// For the first family, a non-zero result from the pre-checks, or a result of 2 from GetDocumentState,
		// stops the delete before anything is queued. The message for GetDocumentState is shown only when
		// showMessage is set.
		if (documentKind.Equals(ActionKeys.EntryDocumentList))
		{
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
			{
				if (priceCalculator.CheckStockPostingState(string.Empty, key, type, string.Empty) != 0)
				{
					return;
				}
			}
			else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed && !AppSettings.aolh.Equals(StringTable.ains(1114669486)) && priceCalculator.urd(string.Empty, key, type, related, string.Empty) != 0)
			{
				return;
			}
			if (priceCalculator.GetDocumentState(key, type) == 2)
			{
				if (showMessage)
				{
					MessageBox.Show(string.Format(StringTable.ains(1115374499), displayKey), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				return;
			}
		}
		// Progress moves in fixed steps of 0, 30, 50, 80 and 100 while the batch is assembled;
		// nothing is executed until the end.
		ValueConverter.SetProgress(0);
		ValueConverter.SetProgress(30);
		RecordWriter3 writer = new RecordWriter3();
		string errorMessage = string.Empty;
		journalWriter.WriteHeader(key, ref writer);
		// The reversal branch follows the grid row's type, not documentKind. A type outside both
		// families queues only the journal header and the two deletes.
		if (type.Equals(DocumentTypes.EntryDocument) || type.Equals(DocumentTypes.EntryDocumentAlt))
		{
			priceCalculator.ure(key, type, ref writer);
			ReverseDocumentDetails(key, ref writer);
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
			{
				priceCalculator.QueuePostingByKind(string.Empty, key, type, PriceCalculator3.PostingKind.Reversal, ref writer);
			}
		}
		else if (type.Equals(DocumentTypes.TransactionDocument) || type.Equals(DocumentTypes.TransactionDocumentAlt))
		{
			ReverseTransactionEntries(key, ref writer);
			priceCalculator.uri(key, type, StringTable.ains(1114675194), ref writer);
			ReverseTransactionDetails(key, ref writer);
		}
		ValueConverter.SetProgress(50);
		// Detail rows are queued before the header row, so the whole batch removes lines first and
		// the document last.
		writer.Begin(RecordWriter3.BatchAction.Delete, detailTable);
		writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), key, string.Empty);
		writer.EndCommand();
		ValueConverter.SetProgress(80);
		writer.Begin(RecordWriter3.BatchAction.Delete, headerTable);
		writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), key, string.Empty);
		writer.EndCommand();
		ValueConverter.SetProgress(100);
		// The batch runs once. A result of 0 means success and leads to the audit entry. Any other
		// result shows the error text together with the record key.
		int result = writer.Execute(out errorMessage);
		writer = null;
		if (result == 0)
		{
			if (type.Equals(DocumentTypes.EntryDocument) || type.Equals(DocumentTypes.EntryDocumentAlt))
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DeleteEntryDocument, string.Empty, StringTable.ains(1115533867), string.Empty, key, NoOpHelper.AuditSource.RecordList, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationNote);
				return;
			}
			if (type.Equals(DocumentTypes.TransactionDocument) || type.Equals(DocumentTypes.TransactionDocumentAlt))
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DeleteTransaction, string.Empty, StringTable.ains(1115533520), string.Empty, key, NoOpHelper.AuditSource.RecordList, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationNote);
				return;
			}
		}
		else
		{
			ErrorReporter.Show(string.Format(StringTable.ains(1115244322), displayKey), errorMessage);
		}
	}

	/// <summary>
	/// Queries the lines linked to the key and queues one reversal for each. The account and
	/// sub-codes are joined with a separator. If the query fails, nothing is queued and the delete
	/// carries on.
	/// </summary>
	private void ReverseTransactionEntries(string key, ref RecordWriter3 writer)
	{
		string accountCode = string.Empty;
		queryRunner.SetSql(StringTable.ains(1115386109));
		queryRunner.AddParameter(StringTable.ains(1115458209), key);
		DataTable table = null;
		if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		foreach (DataRow row in table.Rows)
		{
			accountCode = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
			string subCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
			priceCalculator.ReverseLineEntry(accountCode + StringTable.ains(1114678098) + subCode, ValueConverter.ToText(row[StringTable.ains(1114679816)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref writer);
		}
	}

	/// <summary>
	/// Queries the document's detail lines and queues a stock reversal for each, following the
	/// posting mode. In Standard mode the quantity is negated before posting, so 5 becomes -5.
	/// </summary>
	private void ReverseDocumentDetails(string key, ref RecordWriter3 writer)
	{
		queryRunner.SetSql(StringTable.ains(1115533565));
		queryRunner.AddParameter(StringTable.ains(1114698231), key);
		DataTable table = null;
		if (queryRunner.Query(detailTable, ref table, true) > 0)
		{
			return;
		}
		// A null result table is treated like a failed query: nothing is queued.
		if (table == null)
		{
			return;
		}
		foreach (DataRow row in table.Rows)
		{
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
			{
				priceCalculator.PostStockQuantity(ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToText(row[StringTable.ains(1115140411)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), -1m * ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]), ValueConverter.ToText(row[StringTable.ains(1114682231)]), false, ref writer);
			}
			else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
			{
				decimal firstAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]);
				decimal secondAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
				string lineKey = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
				string relatedKey = ValueConverter.ToText(row[StringTable.ains(1115140411)]);
				string locationCode = ValueConverter.ToText(row[StringTable.ains(1114663403)]);
				string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663214)]);
				decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
				priceCalculator.urd(lineKey, key, relatedKey, itemCode, quantity, locationCode, firstAmount, secondAmount, ref writer);
			}
		}
		table = null;
	}

	/// <summary>
	/// Queries the transaction's detail lines and queues per-line reversals. In Standard mode, the
	/// quantity is passed to PostStockQuantity as stored, without the negation used for document
	/// details.
	/// </summary>
	private void ReverseTransactionDetails(string key, ref RecordWriter3 writer)
	{
		queryRunner.SetSql(StringTable.ains(1115533717));
		queryRunner.AddParameter(StringTable.ains(1114698231), key);
		DataTable table = null;
		if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		if (table == null)
		{
			return;
		}
		foreach (DataRow row in table.Rows)
		{
			string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663214)]);
			decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
			decimal price = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
			{
				priceCalculator.urd(ValueConverter.ToText(row[StringTable.ains(1114644440)]), key, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ref writer);
				priceCalculator.PostStockQuantity(itemCode, ValueConverter.ToText(row[StringTable.ains(1115077813)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), quantity, price, ValueConverter.ToText(row[StringTable.ains(1114682231)]), false, ref writer);
			}
			else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
			{
				priceCalculator.urd(ValueConverter.ToText(row[StringTable.ains(1114644440)]), ValueConverter.ToText(row[StringTable.ains(1114684745)]), ValueConverter.ToText(row[StringTable.ains(1115077813)]), ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(row[StringTable.ains(1115288874)]), ref writer);
			}
		}
		table = null;
	}

	/// <summary>
	/// Keeps the two sort buttons opposite to each other. Changing one raises the other's handler,
	/// so a single click can reload twice.
	/// </summary>
	private void OnReverseSortCheckedChanged(object sender, EventArgs e)
	{
		if (reverseSortButton.Checked)
		{
			defaultSortButton.Checked = false;
		}
		else
		{
			defaultSortButton.Checked = true;
		}
		ReloadRecords();
	}

	private void OnDefaultSortCheckedChanged(object sender, EventArgs e)
	{
		if (defaultSortButton.Checked)
		{
			reverseSortButton.Checked = false;
		}
		else
		{
			reverseSortButton.Checked = true;
		}
		ReloadRecords();
	}

	private void OnSearchKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			ReloadRecords();
		}
	}

	/// <summary>
	/// A new day range resets to the first page, so the offset cannot point past the shorter
	/// result.
	/// </summary>
	private void OnDaysChanged(object sender, EventArgs e)
	{
		currentPage = 0L;
		ReloadRecords();
	}

	private void OnSortFieldKeyDown(object sender, KeyEventArgs e)
	{
	}

	private void OnDaysKeyDown(object sender, KeyEventArgs e)
	{
	}

	/// <summary>
	/// Ctrl combinations in the grid go to ValueConverter.HandleShortcut together with the days
	/// combo and the new button.
	/// </summary>
	private void OnGridKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Control)
		{
			ValueConverter.HandleShortcut(e.KeyCode, daysCombo, newButton);
		}
	}

	private void OnGridEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	private void OnSortLabelClick(object sender, EventArgs e)
	{
	}

	private void OnSelectClick(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string key = string.Empty;
		try
		{
			rowHandle = recordView.GetSelectedRows()[0];
			key = recordView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
			MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		dialogResultCode = 1;
		selectedKey = key;
		Close();
	}

	private void OnGridDoubleClick(object sender, EventArgs e)
	{
		if (!selectButton.Visible)
		{
			return;
		}
		OnSelectClick(null, null);
	}

	private void OnSearchEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	private void OnSortFieldEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	/// <summary>
	/// KeyPreview is on, so the form sees keys before the focused control and can route the
	/// function keys.
	/// </summary>
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		bool allowDefault = true;
		HandleShortcut(e.KeyCode, e.Control, ref allowDefault);
		if (!allowDefault)
		{
			e.Handled = allowDefault;
		}
	}

	/// <summary>
	/// F9, F11 and F12 run new, edit and delete only while the matching button is enabled, so they
	/// do nothing in selection mode. F5 focuses the search box, F6 focuses the grid, and Ctrl+End
	/// closes the form. F7, F8 and F10 do nothing.
	/// </summary>
	private void HandleShortcut(Keys key, bool control, ref bool allowDefault)
	{
		allowDefault = true;
		switch (key)
		{
		case Keys.F7:
			break;
		case Keys.F8:
			break;
		case Keys.F10:
			break;
		case Keys.F9:
			if (newButton.Enabled)
			{
				OnNewClick(null, null);
			}
			break;
		case Keys.F11:
			if (editButton.Enabled)
			{
				OnEditClick(null, null);
			}
			break;
		case Keys.F12:
			if (deleteButton.Enabled)
			{
				OnDeleteClick(null, null);
			}
			break;
		case Keys.F5:
			searchTextEdit.Focus();
			break;
		case Keys.F6:
		{
			recordGrid.Focus();
			// The focused data-source row index is used directly as the row handle to select and
			// focus.
			int rowIndex = recordView.GetFocusedDataSourceRowIndex();
			recordView.SelectRow(rowIndex);
			recordView.FocusedRowHandle = rowIndex;
			break;
		}
		case Keys.End:
			if (control)
			{
				OnCloseClick(null, null);
			}
			break;
		}
	}

	private void OnBranchChanged(object sender, EventArgs e)
	{
		ReloadRecords();
	}

	/// <summary>
	/// Blocks the grid's built-in popup so that OnGridMouseUp's own menu is the only one.
	/// </summary>
	private void OnGridPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	/// <summary>
	/// Enables the status drop-down from the first selected row's computed status text. If nothing
	/// is selected the call throws, the error is ignored, and the enabled state stays as it was.
	/// </summary>
	private void OnGridClick(object sender, EventArgs e)
	{
		string status = string.Empty;
		try
		{
			selectedRowHandle = recordView.GetSelectedRows()[0];
			status = recordView.GetRowCellValue(selectedRowHandle, StringTable.ains(1114637910)).ToString();
			if (status.Equals(StringTable.ains(1114699976)))
			{
				statusDropDown.Enabled = false;
			}
			else if (status.Equals(StringTable.ains(1114699996)))
			{
				statusDropDown.Enabled = true;
			}
		}
		catch (Exception)
		{
		}
	}

	private void OnStatusChanged(object sender, EventArgs e)
	{
		ReloadRecords();
	}

	/// <summary>
	/// Returns the type field of the last row the lookup returns, or an empty string when no row
	/// comes back.
	/// </summary>
	private string GetDocumentType(string key)
	{
		queryRunner.SetSql(StringTable.ains(1115537057));
		queryRunner.AddParameter(StringTable.ains(1114698231), key);
		DataTable table = null;
		string documentType = string.Empty;
		queryRunner.Query(StringTable.ains(1114678444), ref table, true);
		foreach (object row in table.Rows)
		{
			documentType = ValueConverter.ToText(((DataRow)row)[StringTable.ains(1114687429)]);
		}
		return documentType;
	}

	private void OnStartDateChanged(object sender, EventArgs e)
	{
		currentPage = 0L;
		ReloadRecords();
	}

	private void OnEndDateChanged(object sender, EventArgs e)
	{
		currentPage = 0L;
		ReloadRecords();
	}

	/// <summary>
	/// Stores the first selected row and its key, then opens a detail form for it with this form as
	/// owner. With no selection, it shows a message instead.
	/// </summary>
	private void OnShowDetailClick(object sender, EventArgs e)
	{
		try
		{
			selectedRowHandle = recordView.GetSelectedRows()[0];
			selectedRecordKey = recordView.GetRowCellValue(selectedRowHandle, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
			messageText = StringTable.ains(1114685906);
			MessageBox.Show(messageText, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		DetailForm3 detailForm = new DetailForm3(documentKind, selectedRecordKey, this);
		detailForm.llp();
	}

	private void OnStatusDropDownClick(object sender, EventArgs e)
	{
		statusDropDown.ShowDropDown();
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
	/// Creates and lays out the filter, grid and button panels, and wires every handler above to
	/// its control, including the form's Load, KeyDown, Resize and FormClosing events. It also
	/// turns on KeyPreview for the shortcut keys.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RecordListForm4));
		editButton = new SimpleButton();
		filterPanel = new PanelControl();
		startDateEdit = new DevExpress.XtraEditors.DateEdit();
		endDateEdit = new DevExpress.XtraEditors.DateEdit();
		toLabel = new Label();
		periodLabel = new Label();
		statusCombo = new ComboBoxEdit();
		statusLabel = new Label();
		branchLabel = new Label();
		branchCombo = new ComboBoxEdit();
		daysSuffixLabel = new Label();
		daysCombo = new ComboBoxEdit();
		daysLabel = new Label();
		defaultSortButton = new CheckButton();
		reverseSortButton = new CheckButton();
		sortFieldCombo = new ComboBoxEdit();
		sortFieldLabel = new Label();
		resetButton = new SimpleButton();
		searchButton = new SimpleButton();
		recordCountLabel = new Label();
		searchTextEdit = new TextEdit();
		searchLabel = new Label();
		pageLabel = new Label();
		recordGrid = new GridControl();
		recordView = new GridView();
		buttonPanel = new PanelControl();
		statusDropDown = new DropDownButton();
		rightButtonPanel = new Panel();
		selectButton = new SimpleButton();
		closeButton = new SimpleButton();
		deleteButton = new SimpleButton();
		newButton = new SimpleButton();
		nextPageButton = new SimpleButton();
		previousPageButton = new SimpleButton();
		gridPanel = new PanelControl();
		mainPanel = new PanelControl();
		((ISupportInitialize)filterPanel).BeginInit();
		filterPanel.SuspendLayout();
		((ISupportInitialize)startDateEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)startDateEdit.Properties).BeginInit();
		((ISupportInitialize)endDateEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)endDateEdit.Properties).BeginInit();
		((ISupportInitialize)statusCombo.Properties).BeginInit();
		((ISupportInitialize)branchCombo.Properties).BeginInit();
		((ISupportInitialize)daysCombo.Properties).BeginInit();
		((ISupportInitialize)sortFieldCombo.Properties).BeginInit();
		((ISupportInitialize)searchTextEdit.Properties).BeginInit();
		((ISupportInitialize)recordGrid).BeginInit();
		((ISupportInitialize)recordView).BeginInit();
		((ISupportInitialize)buttonPanel).BeginInit();
		buttonPanel.SuspendLayout();
		rightButtonPanel.SuspendLayout();
		((ISupportInitialize)gridPanel).BeginInit();
		gridPanel.SuspendLayout();
		((ISupportInitialize)mainPanel).BeginInit();
		mainPanel.SuspendLayout();
		SuspendLayout();

		editButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114689039));
		editButton.Location = new Point(258, 6);
		editButton.Name = StringTable.ains(1114689075);
		editButton.Size = new Size(84, 24);
		editButton.TabIndex = 3;
		editButton.Text = StringTable.ains(1114637010);
		editButton.Click += new EventHandler(OnEditClick);

		filterPanel.BorderStyle = BorderStyles.NoBorder;
		filterPanel.Controls.Add(startDateEdit);
		filterPanel.Controls.Add(endDateEdit);
		filterPanel.Controls.Add(toLabel);
		filterPanel.Controls.Add(periodLabel);
		filterPanel.Controls.Add(statusCombo);
		filterPanel.Controls.Add(statusLabel);
		filterPanel.Controls.Add(branchLabel);
		filterPanel.Controls.Add(branchCombo);
		filterPanel.Controls.Add(daysSuffixLabel);
		filterPanel.Controls.Add(daysCombo);
		filterPanel.Controls.Add(daysLabel);
		filterPanel.Controls.Add(defaultSortButton);
		filterPanel.Controls.Add(reverseSortButton);
		filterPanel.Controls.Add(sortFieldCombo);
		filterPanel.Controls.Add(sortFieldLabel);
		filterPanel.Controls.Add(resetButton);
		filterPanel.Controls.Add(searchButton);
		filterPanel.Controls.Add(recordCountLabel);
		filterPanel.Controls.Add(searchTextEdit);
		filterPanel.Controls.Add(searchLabel);
		filterPanel.Dock = DockStyle.Top;
		filterPanel.Location = new Point(0, 0);
		filterPanel.Name = StringTable.ains(1114685133);
		filterPanel.Size = new Size(864, 95);
		filterPanel.TabIndex = 0;

		startDateEdit.EditValue = null;
		startDateEdit.Location = new Point(458, 40);
		startDateEdit.Name = StringTable.ains(1114686740);
		startDateEdit.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		startDateEdit.Properties.Appearance.Options.UseFont = true;
		startDateEdit.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
		startDateEdit.Properties.ValidateOnEnterKey = true;
		startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]{new EditorButton()});
		startDateEdit.Size = new Size(118, 20);
		startDateEdit.TabIndex = 69;
		startDateEdit.EditValueChanged += new EventHandler(OnStartDateChanged);

		endDateEdit.EditValue = null;
		endDateEdit.Location = new Point(612, 40);
		endDateEdit.Name = StringTable.ains(1114686818);
		endDateEdit.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		endDateEdit.Properties.Appearance.Options.UseFont = true;
		endDateEdit.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
		endDateEdit.Properties.ValidateOnEnterKey = true;
		endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]{new EditorButton()});
		endDateEdit.Size = new Size(118, 20);
		endDateEdit.TabIndex = 72;
		endDateEdit.EditValueChanged += new EventHandler(OnEndDateChanged);

		toLabel.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		toLabel.Location = new Point(582, 40);
		toLabel.Name = StringTable.ains(1114693549);
		toLabel.Size = new Size(26, 18);
		toLabel.TabIndex = 71;
		toLabel.Text = StringTable.ains(1114686796);
		toLabel.TextAlign = ContentAlignment.MiddleCenter;
		periodLabel.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		periodLabel.Location = new Point(331, 40);
		periodLabel.Name = StringTable.ains(1114692412);
		periodLabel.Size = new Size(121, 18);
		periodLabel.TabIndex = 70;
		periodLabel.Text = StringTable.ains(1114686639);
		periodLabel.TextAlign = ContentAlignment.MiddleRight;

		statusCombo.Location = new Point(190, 265);
		statusCombo.Name = StringTable.ains(1114637006);
		statusCombo.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
		statusCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		statusCombo.Size = new Size(84, 20);
		statusCombo.TabIndex = 19;
		statusCombo.Visible = false;
		statusCombo.SelectedIndexChanged += new EventHandler(OnStatusChanged);
		statusLabel.Location = new Point(60, 265);
		statusLabel.Name = StringTable.ains(1114637052);
		statusLabel.Size = new Size(133, 18);
		statusLabel.TabIndex = 18;
		statusLabel.Text = StringTable.ains(1114637038);
		statusLabel.TextAlign = ContentAlignment.MiddleRight;
		statusLabel.Visible = false;
		branchLabel.Location = new Point(12, 37);
		branchLabel.Name = StringTable.ains(1114692580);
		branchLabel.Size = new Size(96, 18);
		branchLabel.TabIndex = 4;
		branchLabel.Text = StringTable.ains(1114882656);
		branchLabel.TextAlign = ContentAlignment.MiddleRight;
		branchCombo.Location = new Point(114, 37);
		branchCombo.Name = StringTable.ains(1114696488);
		branchCombo.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
		branchCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		branchCombo.Properties.ValidateOnEnterKey = true;
		branchCombo.Size = new Size(150, 20);
		branchCombo.TabIndex = 5;
		branchCombo.SelectedIndexChanged += new EventHandler(OnBranchChanged);
		daysSuffixLabel.Location = new Point(240, 242);
		daysSuffixLabel.Name = StringTable.ains(1114692529);
		daysSuffixLabel.Size = new Size(133, 18);
		daysSuffixLabel.TabIndex = 8;
		daysSuffixLabel.Text = StringTable.ains(1114636941);
		daysSuffixLabel.TextAlign = ContentAlignment.MiddleLeft;
		daysCombo.Location = new Point(190, 242);
		daysCombo.Name = StringTable.ains(1114636977);
		daysCombo.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
		daysCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		daysCombo.Size = new Size(44, 20);
		daysCombo.TabIndex = 7;
		daysCombo.SelectedIndexChanged += new EventHandler(OnDaysChanged);
		daysCombo.KeyDown += new KeyEventHandler(OnDaysKeyDown);
		daysLabel.Location = new Point(57, 242);
		daysLabel.Name = StringTable.ains(1114692497);
		daysLabel.Size = new Size(136, 18);
		daysLabel.TabIndex = 6;
		daysLabel.Text = StringTable.ains(1114636973);
		daysLabel.TextAlign = ContentAlignment.MiddleRight;
		defaultSortButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637131));
		defaultSortButton.ImageLocation = ImageLocation.TopCenter;
		defaultSortButton.Location = new Point(295, 59);
		defaultSortButton.Name = StringTable.ains(1114637170);
		defaultSortButton.Size = new Size(27, 25);
		defaultSortButton.TabIndex = 12;
		defaultSortButton.CheckedChanged += new EventHandler(OnDefaultSortCheckedChanged);

		reverseSortButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637155));
		reverseSortButton.ImageLocation = ImageLocation.TopCenter;
		reverseSortButton.Location = new Point(268, 59);
		reverseSortButton.Name = StringTable.ains(1114637065);
		reverseSortButton.Size = new Size(27, 25);
		reverseSortButton.TabIndex = 11;
		reverseSortButton.CheckedChanged += new EventHandler(OnReverseSortCheckedChanged);
		sortFieldCombo.Location = new Point(114, 62);
		sortFieldCombo.Name = StringTable.ains(1114637113);
		sortFieldCombo.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
		sortFieldCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		sortFieldCombo.Size = new Size(150, 20);
		sortFieldCombo.TabIndex = 10;
		sortFieldCombo.SelectedIndexChanged += new EventHandler(OnSortFieldChanged);
		sortFieldCombo.Enter += new EventHandler(OnSortFieldEnter);
		sortFieldCombo.KeyDown += new KeyEventHandler(OnSortFieldKeyDown);
		sortFieldLabel.Location = new Point(12, 62);
		sortFieldLabel.Name = StringTable.ains(1114693770);
		sortFieldLabel.Size = new Size(96, 18);
		sortFieldLabel.TabIndex = 9;
		sortFieldLabel.Text = StringTable.ains(1114637109);
		sortFieldLabel.TextAlign = ContentAlignment.MiddleRight;
		sortFieldLabel.Click += new EventHandler(OnSortLabelClick);
		resetButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637275));
		resetButton.ImageLocation = ImageLocation.TopCenter;
		resetButton.Location = new Point(693, 10);
		resetButton.Name = StringTable.ains(1114637250);
		resetButton.Size = new Size(42, 24);
		resetButton.TabIndex = 3;
		resetButton.Click += new EventHandler(OnResetClick);
		searchButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637299));
		searchButton.ImageLocation = ImageLocation.TopCenter;
		searchButton.Location = new Point(648, 10);
		searchButton.Name = StringTable.ains(1114637287);
		searchButton.Size = new Size(42, 24);
		searchButton.TabIndex = 2;
		searchButton.Click += new EventHandler(OnSearchClick);
		recordCountLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		recordCountLabel.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		recordCountLabel.Location = new Point(582, 64);
		recordCountLabel.Name = StringTable.ains(1114637205);
		recordCountLabel.Size = new Size(265, 18);
		recordCountLabel.TabIndex = 13;
		recordCountLabel.Text = StringTable.ains(1114637728);
		recordCountLabel.TextAlign = ContentAlignment.MiddleRight;
		searchTextEdit.Location = new Point(114, 12);
		searchTextEdit.Name = StringTable.ains(1114637185);
		searchTextEdit.Size = new Size(530, 20);
		searchTextEdit.TabIndex = 1;
		searchTextEdit.Enter += new EventHandler(OnSearchEnter);
		searchTextEdit.KeyDown += new KeyEventHandler(OnSearchKeyDown);
		searchLabel.Location = new Point(12, 12);
		searchLabel.Name = StringTable.ains(1114692573);
		searchLabel.Size = new Size(96, 18);
		searchLabel.TabIndex = 0;
		searchLabel.Text = StringTable.ains(1114637234);
		searchLabel.TextAlign = ContentAlignment.MiddleRight;
		pageLabel.Location = new Point(39, 10);
		pageLabel.Name = StringTable.ains(1114637221);
		pageLabel.Size = new Size(72, 18);
		pageLabel.TabIndex = 1;
		pageLabel.Text = StringTable.ains(1114636373);
		pageLabel.TextAlign = ContentAlignment.MiddleCenter;

		recordGrid.Dock = DockStyle.Fill;
		recordGrid.Location = new Point(0, 0);
		recordGrid.MainView = recordView;
		recordGrid.Name = StringTable.ains(1114686157);
		recordGrid.Size = new Size(864, 342);
		recordGrid.TabIndex = 1;
		recordGrid.ViewCollection.AddRange(new BaseView[]{recordView});
		recordGrid.Click += new EventHandler(OnGridClick);
		recordGrid.DoubleClick += new EventHandler(OnGridDoubleClick);
		recordGrid.Enter += new EventHandler(OnGridEnter);
		recordGrid.KeyDown += new KeyEventHandler(OnGridKeyDown);
		recordView.GridControl = recordGrid;
		recordView.Name = StringTable.ains(1114686202);
		recordView.OptionsView.ColumnAutoWidth = false;
		recordView.OptionsView.ShowGroupPanel = false;
		recordView.PopupMenuShowing += new PopupMenuShowingEventHandler(OnGridPopupMenuShowing);
		recordView.MouseUp += new MouseEventHandler(OnGridMouseUp);
		buttonPanel.BorderStyle = BorderStyles.NoBorder;
		buttonPanel.Controls.Add(statusDropDown);
		buttonPanel.Controls.Add(pageLabel);
		buttonPanel.Controls.Add(editButton);
		buttonPanel.Controls.Add(rightButtonPanel);
		buttonPanel.Controls.Add(deleteButton);
		buttonPanel.Controls.Add(newButton);
		buttonPanel.Controls.Add(nextPageButton);
		buttonPanel.Controls.Add(previousPageButton);
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new Point(0, 342);
		buttonPanel.Name = StringTable.ains(1114686880);
		buttonPanel.Size = new Size(864, 36);
		buttonPanel.TabIndex = 0;
		statusDropDown.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636357));
		statusDropDown.Location = new Point(438, 6);
		statusDropDown.Name = StringTable.ains(1114636392);
		statusDropDown.Size = new Size(136, 24);
		statusDropDown.TabIndex = 13;
		statusDropDown.Text = StringTable.ains(1114636389);
		statusDropDown.Click += new EventHandler(OnStatusDropDownClick);
		rightButtonPanel.Controls.Add(selectButton);
		rightButtonPanel.Controls.Add(closeButton);
		rightButtonPanel.Dock = DockStyle.Right;
		rightButtonPanel.Location = new Point(678, 0);
		rightButtonPanel.Name = StringTable.ains(1114696445);
		rightButtonPanel.Size = new Size(186, 36);
		rightButtonPanel.TabIndex = 5;
		selectButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636299));
		selectButton.Location = new Point(6, 6);
		selectButton.Name = StringTable.ains(1114636336);
		selectButton.Size = new Size(84, 24);
		selectButton.TabIndex = 0;
		selectButton.Text = StringTable.ains(1114636335);
		selectButton.Click += new EventHandler(OnSelectClick);
		closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114686932));
		closeButton.Location = new Point(96, 6);
		closeButton.Name = StringTable.ains(1114686969);
		closeButton.Size = new Size(84, 24);
		closeButton.TabIndex = 1;
		closeButton.Text = StringTable.ains(1114686952);
		closeButton.Click += new EventHandler(OnCloseClick);
		deleteButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114676797));
		deleteButton.Location = new Point(348, 6);
		deleteButton.Name = StringTable.ains(1114676770);
		deleteButton.Size = new Size(84, 24);
		deleteButton.TabIndex = 4;
		deleteButton.Text = StringTable.ains(1114636507);
		deleteButton.Click += new EventHandler(OnDeleteClick);
		newButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114689233));
		newButton.Location = new Point(168, 6);
		newButton.Name = StringTable.ains(1114689221);
		newButton.Size = new Size(84, 24);
		newButton.TabIndex = 2;
		newButton.Text = StringTable.ains(1114636488);
		newButton.Click += new EventHandler(OnNewClick);
		nextPageButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636486));
		nextPageButton.Location = new Point(114, 6);
		nextPageButton.Name = StringTable.ains(1114636525);
		nextPageButton.Size = new Size(30, 23);
		nextPageButton.TabIndex = 1;
		nextPageButton.Click += new EventHandler(OnNextPageClick);
		previousPageButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636446));
		previousPageButton.Location = new Point(6, 6);
		previousPageButton.Name = StringTable.ains(1114636421);
		previousPageButton.Size = new Size(30, 23);
		previousPageButton.TabIndex = 0;
		previousPageButton.Click += new EventHandler(OnPreviousPageClick);
		gridPanel.BorderStyle = BorderStyles.NoBorder;
		gridPanel.Controls.Add(recordGrid);
		gridPanel.Controls.Add(buttonPanel);
		gridPanel.Dock = DockStyle.Fill;
		gridPanel.Location = new Point(0, 95);
		gridPanel.Name = StringTable.ains(1114636470);
		gridPanel.Size = new Size(864, 378);
		gridPanel.TabIndex = 1;
		mainPanel.BorderStyle = BorderStyles.NoBorder;
		mainPanel.Controls.Add(gridPanel);
		mainPanel.Controls.Add(filterPanel);
		mainPanel.Dock = DockStyle.Fill;
		mainPanel.Location = new Point(0, 0);
		mainPanel.Name = StringTable.ains(1114636634);
		mainPanel.Size = new Size(864, 473);
		mainPanel.TabIndex = 0;

		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(864, 473);
		Controls.Add(mainPanel);
		Icon = (Icon)componentResourceManager.GetObject(StringTable.ains(1114676726));
		base.KeyPreview = true;
		Name = StringTable.ains(1115537199);
		base.ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringTable.ains(1115537366);
		FormClosing += new FormClosingEventHandler(OnFormClosing);
		Load += new EventHandler(OnFormLoad);
		KeyDown += new KeyEventHandler(OnFormKeyDown);
		Resize += new EventHandler(OnFormResize);
		((ISupportInitialize)filterPanel).EndInit();
		filterPanel.ResumeLayout(false);
		((ISupportInitialize)startDateEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)startDateEdit.Properties).EndInit();
		((ISupportInitialize)endDateEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)endDateEdit.Properties).EndInit();
		((ISupportInitialize)statusCombo.Properties).EndInit();
		((ISupportInitialize)branchCombo.Properties).EndInit();
		((ISupportInitialize)daysCombo.Properties).EndInit();
		((ISupportInitialize)sortFieldCombo.Properties).EndInit();
		((ISupportInitialize)searchTextEdit.Properties).EndInit();
		((ISupportInitialize)recordGrid).EndInit();
		((ISupportInitialize)recordView).EndInit();
		((ISupportInitialize)buttonPanel).EndInit();
		buttonPanel.ResumeLayout(false);
		rightButtonPanel.ResumeLayout(false);
		((ISupportInitialize)gridPanel).EndInit();
		gridPanel.ResumeLayout(false);
		((ISupportInitialize)mainPanel).EndInit();
		mainPanel.ResumeLayout(false);
		ResumeLayout(false);
	}
}
