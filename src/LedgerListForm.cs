/*
 * Shows a paged, searchable, sortable list of records in a DevExpress grid, and lets the user
 * create, edit and delete the selected rows or set a boolean column on them. RefreshList is the
 * hub: every filter, sort, search and paging control calls it. It first runs a count query to size
 * the pages, then a page query whose rows are bound to the grid. The isLoaded flag turns those
 * calls into no-ops until OnFormLoad has built the grid columns and the default filter values. A
 * delete queues journal, payment and reversing summary entries, then the detail and main row
 * deletions, into one RecordWriter3 batch that is executed once; an audit entry is written when it
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;

public sealed class LedgerListForm : XtraForm
{
	/// <summary>
	/// Created fresh at the start of each RefreshList and set to null once its rows are bound, so
	/// it only lives for the length of one refresh.
	/// </summary>
	private QueryRunner pageQuery;

	/// <summary>
	/// Also rebuilt on every RefreshList and dropped right after the record count is read from its
	/// result.
	/// </summary>
	private QueryRunner countQuery;

	/// <summary>
	/// Number of pages from the last successful count query; RefreshList compares it with pageIndex
	/// to decide which paging buttons to enable.
	/// </summary>
	private long pageCount;

	/// <summary>
	/// Zero-based page number. The paging buttons move it by one. Date and day-filter changes reset
	/// it to 0, and RefreshList pulls it back to 0 when it points past the last page.
	/// </summary>
	private long pageIndex;

	/// <summary>
	/// False until OnFormLoad has run InitializeGrid, so the change events fired while editors get
	/// their first values do not query the database.
	/// </summary>
	private bool isLoaded;

	/// <summary>
	/// One runner shared by every ReverseDetailEntries call, unlike the page and count runners,
	/// which are rebuilt per refresh.
	/// </summary>
	private QueryRunner detailQuery;

	private ReportService reportService;

	private JournalWriter3 journalWriter;

	private PriceCalculator3 priceCalculator;

	private PermissionChecker permissionChecker;

	/// <summary>
	/// When set, the right-click grid menu is suppressed and the status drop-down is hidden on
	/// load.
	/// </summary>
	private bool readOnlyMode;

	private GridContextMenu gridMenu;

	private GridContextMenu statusMenu;

	private IContainer components;

	private SimpleButton editButton;

	private PanelControl filterPanel;

	private ComboBoxEdit sortFieldComboBox;

	private Label sortFieldLabel;

	private SimpleButton clearSearchButton;

	private SimpleButton searchButton;

	private Label recordCountLabel;

	private TextEdit searchTextEdit;

	private Label searchLabel;

	private Label pageLabel;

	private GridControl gridControl;

	private GridView gridView;

	private PanelControl bottomPanel;

	private Panel rightButtonPanel;

	private SimpleButton extraButton;

	private SimpleButton closeButton;

	private SimpleButton deleteButton;

	private SimpleButton newButton;

	private SimpleButton nextPageButton;

	private SimpleButton previousPageButton;

	private PanelControl gridPanel;

	private PanelControl mainPanel;

	private CheckButton sortDescendingButton;

	private CheckButton sortAscendingButton;

	private ComboBoxEdit daysComboBox;

	private Label daysLabel;

	private Label daysSuffixLabel;

	private ComboBoxEdit statusComboBox;

	private Label statusLabel;

	private DateEdit startDateEdit;

	private DateEdit endDateEdit;

	private Label endDateLabel;

	private Label startDateLabel;

	private DevExpress.XtraEditors.DropDownButton statusDropDownButton;

	private string listViewName = StringTable.ains(1114698946);

	private string tableName = StringTable.ains(1115367389);

	private string detailTableName = StringTable.ains(1115367416);

	private FilterState filterState = new FilterState();

	private FieldValidator fieldValidator = new FieldValidator(ConfigValues.Session);

	/// <summary>
	/// Row handle of the first selected row, stored by OnGridClick and OpenDetail; -1 means none
	/// has been stored yet.
	/// </summary>
	private int selectedRowHandle = -1;

	private string selectedId = string.Empty;

	private string errorMessage = string.Empty;

	/// <summary>
	/// Hosts the two status items so they can sit in statusPopupMenu, which BuildStatusMenu
	/// attaches to the status drop-down button.
	/// </summary>
	private BarManager barManager = new BarManager();

	private PopupMenu statusPopupMenu = new PopupMenu();

	public LedgerListForm()
	{
		// Controls must exist before anything else touches them; the query and service objects are
		// created afterwards and live as long as the form.
		this.InitializeComponent();
		this.isLoaded = false;
		this.detailQuery = new QueryRunner(ConfigValues.Session);
		this.reportService = new ReportService();
		this.journalWriter = new JournalWriter3();
		this.permissionChecker = new PermissionChecker();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		// InitializeGrid runs while isLoaded is still false. The editor values it sets fire change
		// handlers, and those handlers then return from RefreshList without querying.
		this.InitializeGrid();
		this.BuildStatusMenu();
		this.isLoaded = true;
		this.sortAscendingButton.Checked = true;
		// The status filter offers an empty choice plus the same two labels RefreshList writes
		// into the grid's status display column.
		this.statusComboBox.Properties.Items.Clear();
		this.statusComboBox.Properties.Items.Add(string.Empty);
		this.statusComboBox.Properties.Items.Add(StringTable.ains(1114699996));
		this.statusComboBox.Properties.Items.Add(StringTable.ains(1114699976));
		this.extraButton.Visible = false;
		// The first real query runs here, after all default filter values are in place.
		this.RefreshList();
		// A user of role OGRETMEN never sees the status drop-down; for any other role UiHelper
		// decides, and readOnlyMode can still hide it.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.OGRETMEN)
		{
			this.statusDropDownButton.Visible = false;
		}
		else
		{
			this.ApplyDropDownVisibility();
			if (this.readOnlyMode)
			{
				this.statusDropDownButton.Visible = false;
			}
		}
		// Applies the shared button styling to the bottom panel and to each button in turn.
		ValueConverter.ApplyButtonLook(this.bottomPanel);
		ValueConverter.ApplyButtonLook(this.newButton);
		ValueConverter.ApplyButtonLook(this.editButton);
		ValueConverter.ApplyButtonLook(this.deleteButton);
		ValueConverter.ApplyButtonLook(this.closeButton);
		ValueConverter.ApplyButtonLook(this.nextPageButton);
		ValueConverter.ApplyButtonLook(this.previousPageButton);
		ValueConverter.ApplyButtonLook(this.extraButton);
		ValueConverter.ApplyButtonLook(this.statusDropDownButton);
	}

	private void BuildStatusMenu()
	{
		// Adds the two status items to both the popup's links and the BarManager's items, and sets
		// the manager's Form first so the popup can attach to this form.
		this.statusMenu = new GridContextMenu(this);
		this.statusMenu.AddStandardButtons(true, true, true, false, false);
		this.barManager.Form = this;
		this.statusPopupMenu.Manager = this.barManager;
		BarButtonItem barButtonItem = new BarButtonItem()
		{
			Caption = StringTable.ains(1114699908),
			Id = 0,
			Hint = StringTable.ains(1114680445),
			Glyph = Resources.checkbox_yes
		};
		// Both items share one click handler; OnStatusItemClick tells them apart by their Hint
		// text, so each hint must stay unique and match the comparisons there.
		barButtonItem.ItemClick += new ItemClickEventHandler(this.OnStatusItemClick);
		this.statusPopupMenu.ItemLinks.Add(barButtonItem);
		this.barManager.Items.Add(barButtonItem);
		barButtonItem = new BarButtonItem()
		{
			Caption = StringTable.ains(1114699943),
			Id = 1,
			Hint = StringTable.ains(1114674242),
			Glyph = Resources.checkbox_no
		};
		barButtonItem.ItemClick += new ItemClickEventHandler(this.OnStatusItemClick);
		this.statusPopupMenu.ItemLinks.Add(barButtonItem);
		this.barManager.Items.Add(barButtonItem);
		// Attaching the popup here makes the drop-down button show both items;
		// OnStatusDropDownClick opens it on a plain click as well.
		this.statusDropDownButton.DropDownControl = this.statusPopupMenu;
	}

	private void OnStatusItemClick(object sender, ItemClickEventArgs e)
	{
		string errorText = string.Empty;
		// Ids are read for all selected rows before any update runs. RefreshList inside the loop
		// rebinds the grid, and the row handles would no longer point at the same records
		// afterwards.
		int[] selectedRows = this.gridView.GetSelectedRows();
		string[] ids = new string[this.gridView.GetSelectedRows().Length];
		for (int i = 0; i < ids.Length; i++)
		{
			ids[i] = this.gridView.GetRowCellValue(selectedRows[i], StringTable.ains(1114684745)).ToString();
		}
		for (int i = 0; i < ids.Length; i++)
		{
			// Each row gets its own single-command batch keyed by its id. The first menu item's
			// hint sets the column to true and the second's sets it to false.
			RecordWriter3 _bulkSQL = new RecordWriter3();
			_bulkSQL.Begin(RecordWriter3.BatchAction.Update, this.tableName);
			if (e.Item.Hint == StringTable.ains(1114680445))
			{
				_bulkSQL.SetValue(StringTable.ains(1114700156), true);
			}
			else if (e.Item.Hint == StringTable.ains(1114674242))
			{
				_bulkSQL.SetValue(StringTable.ains(1114700156), false);
			}
			_bulkSQL.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), ids[i], string.Empty);
			_bulkSQL.EndCommand();
			int result = _bulkSQL.Execute(out errorText);
			_bulkSQL = null;
			// A zero result means the batch ran. The list is then reloaded, so a selection of
			// three successful rows reloads the grid three times, and failures are passed over
			// without a message.
			if (result == 0)
			{
				this.RefreshList();
			}
		}
	}

	private void ApplyDropDownVisibility()
	{
		UiHelper.SetDropDownVisibility(this.statusDropDownButton);
	}

	/// <summary>
	/// Maps a sort-combo caption to the column used in the ORDER BY part of the page query. Any
	/// caption that matches no branch, the empty text included, falls back to the same column as
	/// the first branch.
	/// </summary>
	private string GetSortColumn(string caption)
	{
		string column = StringTable.ains(1114684745);
		if (caption == StringTable.ains(1114686184))
		{
			column = StringTable.ains(1114684745);
		}
		else if (caption == StringTable.ains(1114686090))
		{
			column = StringTable.ains(1114679850);
		}
		else if (caption == StringTable.ains(1115367547))
		{
			column = StringTable.ains(1115367531);
		}
		else if (caption == StringTable.ains(1114700084))
		{
			column = StringTable.ains(1114735476);
		}
		else if (caption == StringTable.ains(1114682340))
		{
			column = StringTable.ains(1114646133);
		}
		else if (caption == StringTable.ains(1114689368))
		{
			column = StringTable.ains(1114681173);
		}
		else if (caption == StringTable.ains(1114686122))
		{
			column = StringTable.ains(1115367454);
		}
		else if (caption == StringTable.ains(1114637804))
		{
			column = StringTable.ains(1114915844);
		}
		return column;
	}

	private void InitializeGrid()
	{
		// The grid's own context menu is turned off in OnGridPopupMenuShowing, so this menu is the
		// one OnGridMouseUp shows, and its items go to OnGridMenuItemInvoked.
		this.gridMenu = new GridContextMenu(this);
		this.gridMenu.SetMenuFlags(true, true);
		this.gridMenu.AddStandardButtons(true, true, true, false, false);
		this.gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(this.OnGridMenuItemInvoked));
		// Each call adds one column that is bound to a field of the list query, with its caption,
		// width and display format. The two money columns put AppSettings.MoneyRoundingDecimals at
		// the end of the format string, so the number of decimals shown follows that setting.
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1115367476), StringTable.ains(1114915965), StringTable.ains(1114915965), 70, false, StringTable.ains(1114675090), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700272), StringTable.ains(1114735476), StringTable.ains(1114735476), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114682340), StringTable.ains(1114646133), StringTable.ains(1114646133), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1115367461), StringTable.ains(1115367626), StringTable.ains(1115367626), 100, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114760780), StringTable.ains(1114915893), StringTable.ains(1114915893), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114637804), StringTable.ains(1114915844), StringTable.ains(1114915844), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, StringTable.ains(1114674954), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, StringTable.ains(1114674954), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, StringTable.ains(1114674954), true, 1);
		// The six captions here must match branches in GetSortColumn, or sorting falls back to its
		// default column.
		this.sortFieldComboBox.Properties.Items.Add(StringTable.ains(1114686184));
		this.sortFieldComboBox.Properties.Items.Add(StringTable.ains(1114686090));
		this.sortFieldComboBox.Properties.Items.Add(StringTable.ains(1114700084));
		this.sortFieldComboBox.Properties.Items.Add(StringTable.ains(1114682340));
		this.sortFieldComboBox.Properties.Items.Add(StringTable.ains(1114689368));
		this.sortFieldComboBox.Properties.Items.Add(StringTable.ains(1114686122));
		this.sortFieldComboBox.EditValue = StringTable.ains(1114686090);
		// The day filter is filled but hidden and starts at the empty item. RefreshList therefore
		// skips its day clause unless the value is changed elsewhere.
		this.daysComboBox.Properties.Items.Add(string.Empty);
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114674298));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114674266));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114637936));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114637929));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114637922));
		this.daysComboBox.EditValue = string.Empty;
		this.daysLabel.Visible = false;
		this.daysComboBox.Visible = false;
		this.daysSuffixLabel.Visible = false;
		// The default range covers the whole current month: day 1 at midnight through one second
		// before the first of the next month. In a 30-day month that ends on day 30 at 23:59:59.
		DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		DateTime endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		endDate = endDate.AddMonths(1).AddSeconds(-1);
		this.startDateEdit.EditValue = startDate;
		this.endDateEdit.EditValue = endDate;
	}

	private void OnGridMouseUp(object sender, MouseEventArgs e)
	{
		// A right-click in read-only mode shows nothing; the buttons and function keys still work.
		if (this.readOnlyMode)
		{
			return;
		}
		if (e.Button == MouseButtons.Right)
		{
			this.gridMenu.ShowGridMenu(this.gridControl, e.Location, System.Windows.Forms.Control.MousePosition);
		}
	}

	private void OnGridMenuItemInvoked(object sender, object item)
	{
		// The invoked item's text is compared with the three standard captions. The matching
		// button handler then runs with null arguments, so its permission checks and prompts apply
		// here as well.
		if (item.ToString().Equals(StringTable.ains(1114686247)))
		{
			this.OnNewClick(null, null);
			return;
		}
		if (item.ToString().Equals(StringTable.ains(1114686417)))
		{
			this.OnEditClick(null, null);
			return;
		}
		if (item.ToString().Equals(StringTable.ains(1114686412)))
		{
			this.OnDeleteClick(null, null);
		}
	}

	public void RefreshList()
	{
		// Events can fire while the form is still being built, and this guard makes those calls do
		// nothing until OnFormLoad sets isLoaded.
		if (!this.isLoaded)
		{
			return;
		}
		string filter = string.Empty;
		string pageSql = string.Empty;
		DataTable table;
		long pageTotal;
		string countSql = string.Empty;
		long recordCount = (long)0;
		DateTime sinceDate = DateTime.Now;
		int days = 0;
		DateTime endDate = this.endDateEdit.DateTime;
		this.countQuery = new QueryRunner(ConfigValues.Session);
		this.pageQuery = new QueryRunner(ConfigValues.Session);
		// Both statements start from the same list view so the count and the page describe the
		// same rows; every filter piece below is appended to both.
		pageSql = StringTable.ains(1115367672) + this.listViewName + StringTable.ains(1115367880);
		countSql = StringTable.ains(1115367876) + this.listViewName + StringTable.ains(1115367880);
		// Days are counted back from now. A value of 7 sets sinceDate to seven days ago, and that
		// value is bound as an extra parameter only when days is positive.
		if (!this.daysComboBox.EditValue.ToString().Equals(string.Empty))
		{
			filter = StringTable.ains(1114637355);
			days = Convert.ToInt32(this.daysComboBox.EditValue);
			sinceDate = sinceDate.AddDays((double)(days * -1));
			pageSql = pageSql + filter;
			countSql = countSql + filter;
		}
		if (this.statusComboBox.Text.Equals(StringTable.ains(1114699996)))
		{
			filter = filter + StringTable.ains(1115371014) + DocumentTypes.EntryEdit3 + StringTable.ains(1114638199);
		}
		else if (this.statusComboBox.Text.Equals(StringTable.ains(1114699976)))
		{
			filter = filter + StringTable.ains(1115371014) + DocumentTypes.EntryEdit3Alt + StringTable.ains(1114638199);
		}
		else
		{
			filter = StringTable.ains(1115371216) + DocumentTypes.EntryEdit3 + StringTable.ains(1114637422) + DocumentTypes.EntryEdit3Alt + StringTable.ains(1114637338);
		}
		filter = StringTable.ains(1115371244);
		filter = filter + StringTable.ains(1114637675);
		pageSql = pageSql + filter;
		countSql = countSql + filter;
		this.countQuery.SetSql(countSql);
		// The search text, wrapped on both sides by the same string, is bound to seven parameters,
		// along with the start date and end date. The page query binds the identical set, so its
		// rows agree with the count.
		this.countQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114880310), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1115371300), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1115371476), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114687450), this.startDateEdit.EditValue);
		this.countQuery.AddParameter(StringTable.ains(1114683844), endDate);
		if (days > 0)
		{
			this.countQuery.AddParameter(StringTable.ains(1114637767), sinceDate);
		}
		table = null;
		// A positive return from Query is taken as failure; the refresh stops and the grid, labels
		// and paging buttons keep their previous state.
		if (this.countQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		// Page arithmetic is ceiling division by the page size AppSettings.RecordPageSize. With a page size
		// of 50, 120 records give 2 pages plus a remainder, so 3 pages, and 100 records give
		// exactly 2. Zero records give zero pages.
		if (table.Rows.Count > 0)
		{
			recordCount = Convert.ToInt64(table.Rows[0][StringTable.ains(1114637804)]);
		}
		this.countQuery = null;
		if (recordCount % AppSettings.RecordPageSize == (long)0)
		{
			pageTotal = recordCount / AppSettings.RecordPageSize;
		}
		else
		{
			pageTotal = recordCount / AppSettings.RecordPageSize + (long)1;
		}
		this.pageCount = pageTotal;
		// With a page index of 2 (page 3) and a new filter that leaves 2 pages, 2 + 1 > 2, so the
		// list jumps back to the first page.
		if (this.pageIndex + (long)1 > pageTotal)
		{
			this.pageIndex = (long)0;
		}
		// For 3 pages: page 1 enables only next, page 2 enables both, page 3 enables only
		// previous. With 0 or 1 page both buttons are disabled.
		if (pageTotal == (long)1 || pageTotal == (long)0)
		{
			this.previousPageButton.Enabled = false;
			this.nextPageButton.Enabled = false;
		}
		else if (this.pageIndex + (long)1 == (long)1)
		{
			this.previousPageButton.Enabled = false;
			this.nextPageButton.Enabled = true;
		}
		else if (this.pageIndex + (long)1 != this.pageCount)
		{
			this.previousPageButton.Enabled = true;
			this.nextPageButton.Enabled = true;
		}
		else
		{
			this.previousPageButton.Enabled = true;
			this.nextPageButton.Enabled = false;
		}
		// Zero pages get a fixed text; otherwise the label shows the one-based page number and the
		// total.
		if (pageTotal == (long)0)
		{
			this.pageLabel.Text = StringTable.ains(1114678098);
		}
		else
		{
			this.pageLabel.Text = string.Concat(new string[] { StringTable.ains(1114637720), (this.pageIndex + (long)1).ToString(), StringTable.ains(1114637715), pageTotal.ToString() });
		}
		if (recordCount > (long)0)
		{
			this.recordCountLabel.Text = StringTable.ains(1114637709) + recordCount.ToString() + StringTable.ains(1114670870);
		}
		else
		{
			this.recordCountLabel.Text = StringTable.ains(1114637728);
		}
		// Neither sort button checked also gives the ascending suffix, because only a checked
		// descending button picks the other one.
		if (this.sortDescendingButton.Checked)
		{
			pageSql = string.Concat(new string[] { pageSql, StringTable.ains(1114636869), this.GetSortColumn(this.sortFieldComboBox.Text), StringTable.ains(1114636918) });
		}
		else
		{
			pageSql = string.Concat(new string[] { pageSql, StringTable.ains(1114636869), this.GetSortColumn(this.sortFieldComboBox.Text), StringTable.ains(1114636898) });
		}
		// Page size and row offset are appended as numbers. A page size of 50 at page index 2
		// skips 100 rows.
		pageSql = string.Concat(new string[] { pageSql, StringTable.ains(1114636831), AppSettings.RecordPageSize.ToString(), StringTable.ains(1114636812), (this.pageIndex * AppSettings.RecordPageSize).ToString(), StringTable.ains(1114674021) });
		this.pageQuery.SetSql(pageSql);
		this.pageQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.pageQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.pageQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.pageQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.pageQuery.AddParameter(StringTable.ains(1114880310), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.pageQuery.AddParameter(StringTable.ains(1115371300), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.pageQuery.AddParameter(StringTable.ains(1115371476), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.pageQuery.AddParameter(StringTable.ains(1114687450), this.startDateEdit.EditValue);
		this.pageQuery.AddParameter(StringTable.ains(1114683844), endDate);
		if (days > 0)
		{
			this.pageQuery.AddParameter(StringTable.ains(1114637767), sinceDate);
		}
		table = null;
		if (this.pageQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		// Adds a display column holding the status text for each row, set from the raw status
		// field. Only rows whose status equals DocumentTypes.EntryEdit3Alt get the second label; every
		// other value gets the first. OnGridClick reads this column to enable or disable the
		// status button.
		table.Columns.Add(StringTable.ains(1114637910), typeof(string));
		int rowIndex = 0;
		foreach (DataRow dataRow in table.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringTable.ains(1114687429)]).Equals(DocumentTypes.EntryEdit3Alt))
			{
				table.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
			}
			else
			{
				table.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
			}
			rowIndex++;
		}
		// The first selected handle is kept so the selection can be restored. With no selection,
		// indexing the empty array throws and -1 is kept.
		int selectedRow = -1;
		try
		{
			selectedRow = this.gridView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		// Multi-row selection lets status changes and deletes act on several rows at once.
		this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridControl.DataSource = table;
		this.pageQuery = null;
		this.gridView.ClearSelection();
		// The same handle is selected in the new data, so after a page or sort change it may mark
		// a different record.
		this.gridView.SelectRow(selectedRow);
	}

	private void OnFormResize(object sender, EventArgs e)
	{
		try
		{
			// The search box stretches with the form, leaving 120 pixels on the right, and the two
			// buttons follow it 5 pixels apart. A form 864 wide with the box at left 114 gives a
			// width of 630. Any exception from this layout is ignored.
			this.searchTextEdit.Width = base.Width - this.searchTextEdit.Left - 120;
			this.searchButton.Left = this.searchTextEdit.Left + this.searchTextEdit.Width + 5;
			this.clearSearchButton.Left = this.searchButton.Left + this.searchButton.Width + 5;
		}
		catch (Exception)
		{
		}
	}

	private void OnSearchClick(object sender, EventArgs e)
	{
		this.RefreshList();
	}

	private void OnPreviousPageClick(object sender, EventArgs e)
	{
		// RefreshList disables this button on the first page; moving past the last page is pulled
		// back to page 0 by the range check in RefreshList.
		this.pageIndex -= (long)1;
		this.RefreshList();
	}

	private void OnNextPageClick(object sender, EventArgs e)
	{
		this.pageIndex += (long)1;
		this.RefreshList();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		base.Close();
	}

	private void OnClearSearchClick(object sender, EventArgs e)
	{
		this.searchTextEdit.Text = string.Empty;
		this.RefreshList();
	}

	private void OnRefreshRequested(object sender, EventArgs e)
	{
		this.RefreshList();
	}

	private void OnSortFieldChanged(object sender, EventArgs e)
	{
		this.RefreshList();
	}

	private void OnNewClick(object sender, EventArgs e)
	{
		string value;
		// The out value becomes the edit form's ApprovalReason. If the permission check fails, no
		// form is created.
		if (!this.permissionChecker.CheckPermission(StringTable.ains(1115366502), PermissionChecker.AccessLevel.Insert, true, out value))
		{
			return;
		}
		EntryEditForm3 editForm = new EntryEditForm3(DocumentTypes.EntryEdit3)
		{
			ApprovalReason = value
		};
		// When IsFormOpen returns true, the new form is dropped and not shown; otherwise it opens
		// as a child of the same MDI parent as this list.
		if (ValueConverter.IsFormOpen(editForm, base.MdiParent, false, true))
		{
			editForm = null;
			return;
		}
		editForm.MdiParent = base.MdiParent;
		editForm.Show();
	}

	private void OnEditClick(object sender, EventArgs e)
	{
		string reason = string.Empty;
		// With an enterprise license the permission check is skipped and reason stays empty.
		if (!AppSettings.EnterpriseLicense && !this.permissionChecker.CheckPermission(StringTable.ains(1115366502), PermissionChecker.AccessLevel.Update, true, out reason))
		{
			return;
		}
		int rowHandle = -1;
		string id = string.Empty;
		string status = string.Empty;
		// Id and status come from the first selected row. Any failure here, such as no selection
		// or a null cell, shows the message and opens nothing.
		try
		{
			rowHandle = this.gridView.GetSelectedRows()[0];
			id = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
			status = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
		}
		catch (Exception)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		EntryEditForm3 editForm = new EntryEditForm3(id, status)
		{
			ApprovalReason = reason
		};
		// The record id is passed so the open-form check can match an editor already showing this
		// record.
		if (ValueConverter.IsFormOpen(editForm, base.MdiParent, false, true, id))
		{
			editForm = null;
			return;
		}
		editForm.MdiParent = base.MdiParent;
		editForm.Show();
	}

	private void OnDeleteClick(object sender, EventArgs e)
	{
		string reason;
		if (!this.permissionChecker.CheckPermission(StringTable.ains(1115366502), PermissionChecker.AccessLevel.Delete, true, out reason))
		{
			return;
		}
		string id = string.Empty;
		int deletedCount = 0;
		string status = string.Empty;
		if (this.gridView.GetSelectedRows().Length == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.ains(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114797865), new object[0]), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		// All handles are read at the start and the grid is refreshed only after the loop, so the
		// handles stay valid through every DeleteRecord call.
		int[] selectedRows = this.gridView.GetSelectedRows();
		for (int i = 0; i < selectedRows.Length; i++)
		{
			int rowHandle = selectedRows[i];
			deletedCount++;
			id = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
			status = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
			// The row's status is passed as the third argument and the permission reason as the
			// fourth; each row is deleted in its own batch.
			this.DeleteRecord(true, id, status, reason);
		}
		if (deletedCount == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		this.RefreshList();
	}

	/// <summary>
	/// Queues all writes for one record into a single batch and executes it once. The journal
	/// header, payment removal and summary reversals come first, then the deletion of detail rows
	/// and of the main row, both keyed on the same column equal to veli_no.
	/// </summary>
	private void DeleteRecord(bool update, string veli_no, string userName, string derece)
	{
		ValueConverter.SetProgress(0);
		string errorText = string.Empty;
		RecordWriter3 _bulkSQL = new RecordWriter3();
		this.journalWriter.WriteHeader(veli_no, ref _bulkSQL);
		this.priceCalculator.RemovePaymentEntries(veli_no, userName, ref _bulkSQL);
		this.ReverseDetailEntries(veli_no, ref _bulkSQL);
		// If any of the three calls above leaves the batch null, which ReverseDetailEntries does
		// when its query fails, an error is shown and nothing is executed.
		if (_bulkSQL == null)
		{
			ErrorReporter.Show(string.Format(StringTable.ains(1115244322), veli_no), errorText);
			return;
		}
		// The progress values are reported while commands are queued, so 100 is reached before
		// Execute runs.
		ValueConverter.SetProgress(30);
		_bulkSQL.Begin(RecordWriter3.BatchAction.Delete, this.detailTableName);
		_bulkSQL.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), veli_no, string.Empty);
		_bulkSQL.EndCommand();
		ValueConverter.SetProgress(60);
		_bulkSQL.Begin(RecordWriter3.BatchAction.Delete, this.tableName);
		_bulkSQL.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), veli_no, string.Empty);
		_bulkSQL.EndCommand();
		ValueConverter.SetProgress(100);
		int result = _bulkSQL.Execute(out errorText);
		_bulkSQL = null;
		// A zero result counts as success and writes an audit entry with derece as its final
		// value; any other result shows the batch's error text.
		if (result == 0)
		{
			NoOpHelper.WriteAudit(NoOpHelper.AuditAction.puanListesi, string.Empty, StringTable.ains(1115369361), string.Empty, veli_no, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, derece);
			return;
		}
		ErrorReporter.Show(string.Format(StringTable.ains(1115244322), veli_no), errorText);
	}

	/// <summary>
	/// Queues a summary-report entry for each detail row of the record, with quantity and amount
	/// negated. A row of quantity 3 and amount 45.00 is posted as -3 and -45.00, which cancels that
	/// row's earlier effect. If the query fails, the batch is cleared so the delete stops; if it
	/// returns no table, nothing is queued.
	/// </summary>
	private void ReverseDetailEntries(string id, ref RecordWriter3 _bulkSQL)
	{
		DataTable table;
		string sql = string.Empty;
		string code;
		string description;
		decimal amount;
		decimal quantity;
		amount = 0m;
		quantity = 0m;
		code = string.Empty;
		description = string.Empty;
		table = null;
		sql = StringTable.ains(1114673202) + this.detailTableName + StringTable.ains(1114642255);
		this.detailQuery.SetSql(sql);
		this.detailQuery.AddParameter(StringTable.ains(1114698231), id);
		table = null;
		// The detail table name is used as the name of the result table.
		if (this.detailQuery.Query(this.detailTableName, ref table, true) > 0)
		{
			_bulkSQL = null;
			return;
		}
		if (table == null)
		{
			return;
		}
		foreach (DataRow row in table.Rows)
		{
			amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
			quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
			code = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
			description = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
			// Each reversing entry goes into the caller's batch, so it is written only if the
			// whole delete batch executes.
			this.reportService.WriteSummaryReport(code, description, quantity * decimal.MinusOne, amount * decimal.MinusOne, ref _bulkSQL);
		}
	}

	private void OnSortDescendingChanged(object sender, EventArgs e)
	{
		// Keeps the two sort buttons exclusive. Setting the other button's Checked fires its own
		// handler, which also calls RefreshList, so one click reloads the list twice.
		if (this.sortDescendingButton.Checked)
		{
			this.sortAscendingButton.Checked = false;
		}
		else
		{
			this.sortAscendingButton.Checked = true;
		}
		this.RefreshList();
	}

	private void OnSortAscendingChanged(object sender, EventArgs e)
	{
		if (this.sortAscendingButton.Checked)
		{
			this.sortDescendingButton.Checked = false;
		}
		else
		{
			this.sortDescendingButton.Checked = true;
		}
		this.RefreshList();
	}

	private void OnSearchKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.RefreshList();
		}
	}

	private void OnDaysChanged(object sender, EventArgs e)
	{
		// A different day window changes the result set, so paging starts again from the first
		// page.
		this.pageIndex = (long)0;
		this.RefreshList();
	}

	private void OnSortFieldKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
	}

	private void OnDaysKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
	}

	private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.Control)
		{
			// Ctrl key combinations in the grid go to the shared shortcut helper together with the
			// day combo and the new button.
			ValueConverter.HandleShortcut(e.KeyCode, this.daysComboBox, this.newButton);
		}
	}

	private void OnGridEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	/// <summary>
	/// The form has KeyPreview set, so these function keys reach OnFormKeyDown whatever control has
	/// focus. F5 focuses the search box and F6 the grid. F9, F11 and F12 run new, edit and delete
	/// only while the matching button is enabled, and Ctrl+End closes the form.
	/// </summary>
	private void HandleShortcut(Keys keys, bool control, ref bool handled)
	{
		handled = true;
		switch (keys)
		{
			case Keys.F5:
			{
				this.searchTextEdit.Focus();
				return;
			}
			case Keys.F6:
			{
				this.gridControl.Focus();
				// The focused data-source row index is used directly as a row handle, both to
				// select the row and to focus it.
				int focusedDataSourceRowIndex = this.gridView.GetFocusedDataSourceRowIndex();
				this.gridView.SelectRow(focusedDataSourceRowIndex);
				this.gridView.FocusedRowHandle = focusedDataSourceRowIndex;
				return;
			}
			case Keys.F7:
			{
				handled = true;
				return;
			}
			case Keys.F8:
			{
				handled = true;
				return;
			}
			case Keys.F9:
			{
				if (this.newButton.Enabled)
				{
					this.OnNewClick(null, null);
					return;
				}
				else
				{
					handled = true;
					return;
				}
			}
			case Keys.F10:
			{
				handled = true;
				return;
			}
			case Keys.F11:
			{
				if (this.editButton.Enabled)
				{
					this.OnEditClick(null, null);
					return;
				}
				else
				{
					handled = true;
					return;
				}
			}
			case Keys.F12:
			{
				if (this.deleteButton.Enabled)
				{
					this.OnDeleteClick(null, null);
					return;
				}
				else
				{
					handled = true;
					return;
				}
			}
			default:
			{
				if (keys == Keys.End && control)
				{
					this.OnCloseClick(null, null);
					return;
				}
				else
				{
					handled = true;
					return;
				}
			}
		}
	}

	private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		bool handled = true;
		this.HandleShortcut(e.KeyCode, e.Control, ref handled);
		if (!handled)
		{
			e.Handled = handled;
		}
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

	private void OnGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		// Stops the grid's built-in header and row menu, so only gridMenu appears on right-click.
		e.Allow = false;
	}

	private void OnExtraButtonClick(object sender, EventArgs e)
	{
	}

	private void OnStatusFilterChanged(object sender, EventArgs e)
	{
		this.RefreshList();
	}

	private void OnGridClick(object sender, EventArgs e)
	{
		string status = string.Empty;
		try
		{
			// Any status value other than the two labels leaves the button's enabled state as it
			// was. Errors such as an empty selection are ignored.
			this.selectedRowHandle = this.gridView.GetSelectedRows()[0];
			status = this.gridView.GetRowCellValue(this.selectedRowHandle, StringTable.ains(1114637910)).ToString();
			if (status.Equals(StringTable.ains(1114699976)))
			{
				this.statusDropDownButton.Enabled = false;
			}
			else if (status.Equals(StringTable.ains(1114699996)))
			{
				this.statusDropDownButton.Enabled = true;
			}
		}
		catch (Exception)
		{
		}
	}

	private void OnStartDateChanged(object sender, EventArgs e)
	{
		// A new start date can change the page count, so the list goes back to page 0 before
		// reloading.
		this.pageIndex = (long)0;
		this.RefreshList();
	}

	private void OnEndDateChanged(object sender, EventArgs e)
	{
		this.pageIndex = (long)0;
		this.RefreshList();
	}

	private void OpenDetail(object sender, EventArgs e)
	{
		try
		{
			// The first selected row's handle and id are stored in fields. With no selection the
			// message is shown and no detail form is built.
			this.selectedRowHandle = this.gridView.GetSelectedRows()[0];
			this.selectedId = this.gridView.GetRowCellValue(this.selectedRowHandle, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
			this.errorMessage = StringTable.ains(1114685906);
			System.Windows.Forms.MessageBox.Show(this.errorMessage, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The detail form gets the action key, the selected id and this form, and then llp is
		// called on it.
		DetailForm3 detailForm = new DetailForm3(ActionKeys.EntryEdit3Detail, this.selectedId, this);
		detailForm.llp();
	}

	private void OnStatusDropDownClick(object sender, EventArgs e)
	{
		this.statusDropDownButton.ShowDropDown();
	}

	protected override void Dispose(bool disposing)
	{
		// The designer-created components container is disposed only on an explicit dispose,
		// before the base form releases its own resources.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout: the filter panel docked at the top, and the grid filling the space above
	/// a bottom panel that holds the paging, action and close buttons. It also wires every control
	/// event to the handlers above and sets KeyPreview, so form-level shortcuts work.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LedgerListForm));
		this.editButton = new SimpleButton();
		this.filterPanel = new PanelControl();
		this.startDateEdit = new DateEdit();
		this.endDateEdit = new DateEdit();
		this.endDateLabel = new Label();
		this.startDateLabel = new Label();
		this.statusComboBox = new ComboBoxEdit();
		this.statusLabel = new Label();
		this.daysSuffixLabel = new Label();
		this.daysComboBox = new ComboBoxEdit();
		this.daysLabel = new Label();
		this.sortAscendingButton = new CheckButton();
		this.sortDescendingButton = new CheckButton();
		this.sortFieldComboBox = new ComboBoxEdit();
		this.sortFieldLabel = new Label();
		this.clearSearchButton = new SimpleButton();
		this.searchButton = new SimpleButton();
		this.recordCountLabel = new Label();
		this.searchTextEdit = new TextEdit();
		this.searchLabel = new Label();
		this.pageLabel = new Label();
		this.gridControl = new GridControl();
		this.gridView = new GridView();
		this.bottomPanel = new PanelControl();
		this.statusDropDownButton = new DevExpress.XtraEditors.DropDownButton();
		this.rightButtonPanel = new Panel();
		this.extraButton = new SimpleButton();
		this.closeButton = new SimpleButton();
		this.deleteButton = new SimpleButton();
		this.newButton = new SimpleButton();
		this.nextPageButton = new SimpleButton();
		this.previousPageButton = new SimpleButton();
		this.gridPanel = new PanelControl();
		this.mainPanel = new PanelControl();
		((ISupportInitialize)this.filterPanel).BeginInit();
		this.filterPanel.SuspendLayout();
		this.startDateEdit.Properties.VistaTimeProperties.BeginInit();
		this.startDateEdit.Properties.BeginInit();
		this.endDateEdit.Properties.VistaTimeProperties.BeginInit();
		this.endDateEdit.Properties.BeginInit();
		this.statusComboBox.Properties.BeginInit();
		this.daysComboBox.Properties.BeginInit();
		this.sortFieldComboBox.Properties.BeginInit();
		this.searchTextEdit.Properties.BeginInit();
		((ISupportInitialize)this.gridControl).BeginInit();
		((ISupportInitialize)this.gridView).BeginInit();
		((ISupportInitialize)this.bottomPanel).BeginInit();
		this.bottomPanel.SuspendLayout();
		this.rightButtonPanel.SuspendLayout();
		((ISupportInitialize)this.gridPanel).BeginInit();
		this.gridPanel.SuspendLayout();
		((ISupportInitialize)this.mainPanel).BeginInit();
		this.mainPanel.SuspendLayout();
		base.SuspendLayout();
		this.editButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114689039));
		this.editButton.Location = new Point(258, 6);
		this.editButton.Name = StringTable.ains(1114689075);
		this.editButton.Size = new System.Drawing.Size(84, 24);
		this.editButton.TabIndex = 3;
		this.editButton.Text = StringTable.ains(1114637010);
		this.editButton.Click += new EventHandler(this.OnEditClick);
		this.filterPanel.BorderStyle = BorderStyles.NoBorder;
		this.filterPanel.Controls.Add(this.startDateEdit);
		this.filterPanel.Controls.Add(this.endDateEdit);
		this.filterPanel.Controls.Add(this.endDateLabel);
		this.filterPanel.Controls.Add(this.startDateLabel);
		this.filterPanel.Controls.Add(this.statusComboBox);
		this.filterPanel.Controls.Add(this.statusLabel);
		this.filterPanel.Controls.Add(this.daysSuffixLabel);
		this.filterPanel.Controls.Add(this.daysComboBox);
		this.filterPanel.Controls.Add(this.daysLabel);
		this.filterPanel.Controls.Add(this.sortAscendingButton);
		this.filterPanel.Controls.Add(this.sortDescendingButton);
		this.filterPanel.Controls.Add(this.sortFieldComboBox);
		this.filterPanel.Controls.Add(this.sortFieldLabel);
		this.filterPanel.Controls.Add(this.clearSearchButton);
		this.filterPanel.Controls.Add(this.searchButton);
		this.filterPanel.Controls.Add(this.recordCountLabel);
		this.filterPanel.Controls.Add(this.searchTextEdit);
		this.filterPanel.Controls.Add(this.searchLabel);
		this.filterPanel.Dock = DockStyle.Top;
		this.filterPanel.Location = new Point(0, 0);
		this.filterPanel.Name = StringTable.ains(1114685133);
		this.filterPanel.Size = new System.Drawing.Size(864, 92);
		this.filterPanel.TabIndex = 0;
		this.startDateEdit.EditValue = null;
		this.startDateEdit.Location = new Point(456, 39);
		this.startDateEdit.Name = StringTable.ains(1114686740);
		this.startDateEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.startDateEdit.Properties.Appearance.Options.UseFont = true;
		this.startDateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.startDateEdit.Properties.ValidateOnEnterKey = true;
		this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		this.startDateEdit.Size = new System.Drawing.Size(118, 20);
		this.startDateEdit.TabIndex = 69;
		this.startDateEdit.EditValueChanged += new EventHandler(this.OnStartDateChanged);
		this.endDateEdit.EditValue = null;
		this.endDateEdit.Location = new Point(612, 39);
		this.endDateEdit.Name = StringTable.ains(1114686818);
		this.endDateEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.endDateEdit.Properties.Appearance.Options.UseFont = true;
		this.endDateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.endDateEdit.Properties.ValidateOnEnterKey = true;
		this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		this.endDateEdit.Size = new System.Drawing.Size(118, 20);
		this.endDateEdit.TabIndex = 72;
		this.endDateEdit.EditValueChanged += new EventHandler(this.OnEndDateChanged);
		this.endDateLabel.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.endDateLabel.Location = new Point(582, 39);
		this.endDateLabel.Name = StringTable.ains(1114693549);
		this.endDateLabel.Size = new System.Drawing.Size(26, 18);
		this.endDateLabel.TabIndex = 71;
		this.endDateLabel.Text = StringTable.ains(1114686796);
		this.endDateLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.startDateLabel.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.startDateLabel.Location = new Point(329, 39);
		this.startDateLabel.Name = StringTable.ains(1114692412);
		this.startDateLabel.Size = new System.Drawing.Size(121, 18);
		this.startDateLabel.TabIndex = 70;
		this.startDateLabel.Text = StringTable.ains(1114686639);
		this.startDateLabel.TextAlign = ContentAlignment.MiddleRight;
		this.statusComboBox.Location = new Point(201, 97);
		this.statusComboBox.Name = StringTable.ains(1114637006);
		this.statusComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.statusComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.statusComboBox.Size = new System.Drawing.Size(84, 20);
		this.statusComboBox.TabIndex = 23;
		this.statusComboBox.Visible = false;
		this.statusComboBox.SelectedIndexChanged += new EventHandler(this.OnStatusFilterChanged);
		this.statusLabel.Location = new Point(71, 97);
		this.statusLabel.Name = StringTable.ains(1114637052);
		this.statusLabel.Size = new System.Drawing.Size(133, 18);
		this.statusLabel.TabIndex = 22;
		this.statusLabel.Text = StringTable.ains(1114637038);
		this.statusLabel.TextAlign = ContentAlignment.MiddleRight;
		this.statusLabel.Visible = false;
		this.daysSuffixLabel.Location = new Point(232, 123);
		this.daysSuffixLabel.Name = StringTable.ains(1114692529);
		this.daysSuffixLabel.Size = new System.Drawing.Size(133, 18);
		this.daysSuffixLabel.TabIndex = 8;
		this.daysSuffixLabel.Text = StringTable.ains(1114636941);
		this.daysSuffixLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.daysComboBox.Location = new Point(182, 123);
		this.daysComboBox.Name = StringTable.ains(1114636977);
		this.daysComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.daysComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.daysComboBox.Size = new System.Drawing.Size(44, 20);
		this.daysComboBox.TabIndex = 7;
		this.daysComboBox.SelectedIndexChanged += new EventHandler(this.OnDaysChanged);
		this.daysComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDaysKeyDown);
		this.daysLabel.Location = new Point(49, 123);
		this.daysLabel.Name = StringTable.ains(1114692497);
		this.daysLabel.Size = new System.Drawing.Size(136, 18);
		this.daysLabel.TabIndex = 6;
		this.daysLabel.Text = StringTable.ains(1114636973);
		this.daysLabel.TextAlign = ContentAlignment.MiddleRight;
		this.sortAscendingButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637131));
		this.sortAscendingButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.sortAscendingButton.Location = new Point(295, 35);
		this.sortAscendingButton.Name = StringTable.ains(1114637170);
		this.sortAscendingButton.Size = new System.Drawing.Size(27, 25);
		this.sortAscendingButton.TabIndex = 12;
		this.sortAscendingButton.CheckedChanged += new EventHandler(this.OnSortAscendingChanged);
		this.sortDescendingButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637155));
		this.sortDescendingButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.sortDescendingButton.Location = new Point(268, 35);
		this.sortDescendingButton.Name = StringTable.ains(1114637065);
		this.sortDescendingButton.Size = new System.Drawing.Size(27, 25);
		this.sortDescendingButton.TabIndex = 11;
		this.sortDescendingButton.CheckedChanged += new EventHandler(this.OnSortDescendingChanged);
		this.sortFieldComboBox.Location = new Point(114, 37);
		this.sortFieldComboBox.Name = StringTable.ains(1114637113);
		this.sortFieldComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.sortFieldComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.sortFieldComboBox.Size = new System.Drawing.Size(150, 20);
		this.sortFieldComboBox.TabIndex = 10;
		this.sortFieldComboBox.SelectedIndexChanged += new EventHandler(this.OnSortFieldChanged);
		this.sortFieldComboBox.Enter += new EventHandler(this.OnSortFieldEnter);
		this.sortFieldComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSortFieldKeyDown);
		this.sortFieldLabel.Location = new Point(12, 37);
		this.sortFieldLabel.Name = StringTable.ains(1114693770);
		this.sortFieldLabel.Size = new System.Drawing.Size(96, 18);
		this.sortFieldLabel.TabIndex = 9;
		this.sortFieldLabel.Text = StringTable.ains(1114637109);
		this.sortFieldLabel.TextAlign = ContentAlignment.MiddleRight;
		this.clearSearchButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637275));
		this.clearSearchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.clearSearchButton.Location = new Point(693, 10);
		this.clearSearchButton.Name = StringTable.ains(1114637250);
		this.clearSearchButton.Size = new System.Drawing.Size(42, 24);
		this.clearSearchButton.TabIndex = 3;
		this.clearSearchButton.Click += new EventHandler(this.OnClearSearchClick);
		this.searchButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637299));
		this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.searchButton.Location = new Point(648, 10);
		this.searchButton.Name = StringTable.ains(1114637287);
		this.searchButton.Size = new System.Drawing.Size(42, 24);
		this.searchButton.TabIndex = 2;
		this.searchButton.Click += new EventHandler(this.OnSearchClick);
		this.recordCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.recordCountLabel.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, (byte)0);
		this.recordCountLabel.Location = new Point(593, 62);
		this.recordCountLabel.Name = StringTable.ains(1114637205);
		this.recordCountLabel.Size = new System.Drawing.Size(265, 18);
		this.recordCountLabel.TabIndex = 13;
		this.recordCountLabel.Text = StringTable.ains(1114637728);
		this.recordCountLabel.TextAlign = ContentAlignment.MiddleRight;
		this.searchTextEdit.Location = new Point(114, 12);
		this.searchTextEdit.Name = StringTable.ains(1114637185);
		this.searchTextEdit.Size = new System.Drawing.Size(530, 20);
		this.searchTextEdit.TabIndex = 1;
		this.searchTextEdit.Enter += new EventHandler(this.OnSearchEnter);
		this.searchTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchKeyDown);
		this.searchLabel.Location = new Point(12, 12);
		this.searchLabel.Name = StringTable.ains(1114692573);
		this.searchLabel.Size = new System.Drawing.Size(96, 18);
		this.searchLabel.TabIndex = 0;
		this.searchLabel.Text = StringTable.ains(1114637234);
		this.searchLabel.TextAlign = ContentAlignment.MiddleRight;
		this.pageLabel.Location = new Point(39, 10);
		this.pageLabel.Name = StringTable.ains(1114637221);
		this.pageLabel.Size = new System.Drawing.Size(72, 18);
		this.pageLabel.TabIndex = 1;
		this.pageLabel.Text = StringTable.ains(1114636373);
		this.pageLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.gridControl.Dock = DockStyle.Fill;
		this.gridControl.Location = new Point(0, 0);
		this.gridControl.MainView = this.gridView;
		this.gridControl.Name = StringTable.ains(1114686157);
		this.gridControl.Size = new System.Drawing.Size(864, 345);
		this.gridControl.TabIndex = 1;
		this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView });
		this.gridControl.Click += new EventHandler(this.OnGridClick);
		this.gridControl.Enter += new EventHandler(this.OnGridEnter);
		this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
		this.gridView.GridControl = this.gridControl;
		this.gridView.Name = StringTable.ains(1114686202);
		this.gridView.OptionsView.ColumnAutoWidth = false;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.gridView.PopupMenuShowing += new PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
		this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseUp);
		this.bottomPanel.BorderStyle = BorderStyles.NoBorder;
		this.bottomPanel.Controls.Add(this.statusDropDownButton);
		this.bottomPanel.Controls.Add(this.pageLabel);
		this.bottomPanel.Controls.Add(this.editButton);
		this.bottomPanel.Controls.Add(this.rightButtonPanel);
		this.bottomPanel.Controls.Add(this.deleteButton);
		this.bottomPanel.Controls.Add(this.newButton);
		this.bottomPanel.Controls.Add(this.nextPageButton);
		this.bottomPanel.Controls.Add(this.previousPageButton);
		this.bottomPanel.Dock = DockStyle.Bottom;
		this.bottomPanel.Location = new Point(0, 345);
		this.bottomPanel.Name = StringTable.ains(1114686880);
		this.bottomPanel.Size = new System.Drawing.Size(864, 36);
		this.bottomPanel.TabIndex = 0;
		this.statusDropDownButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636357));
		this.statusDropDownButton.Location = new Point(438, 6);
		this.statusDropDownButton.Name = StringTable.ains(1114636392);
		this.statusDropDownButton.Size = new System.Drawing.Size(136, 24);
		this.statusDropDownButton.TabIndex = 15;
		this.statusDropDownButton.Text = StringTable.ains(1114636389);
		this.statusDropDownButton.Click += new EventHandler(this.OnStatusDropDownClick);
		this.rightButtonPanel.Controls.Add(this.extraButton);
		this.rightButtonPanel.Controls.Add(this.closeButton);
		this.rightButtonPanel.Dock = DockStyle.Right;
		this.rightButtonPanel.Location = new Point(678, 0);
		this.rightButtonPanel.Name = StringTable.ains(1114696445);
		this.rightButtonPanel.Size = new System.Drawing.Size(186, 36);
		this.rightButtonPanel.TabIndex = 5;
		this.extraButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636299));
		this.extraButton.Location = new Point(6, 6);
		this.extraButton.Name = StringTable.ains(1114636336);
		this.extraButton.Size = new System.Drawing.Size(84, 24);
		this.extraButton.TabIndex = 0;
		this.extraButton.Text = StringTable.ains(1114636335);
		this.extraButton.Click += new EventHandler(this.OnExtraButtonClick);
		this.closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114686932));
		this.closeButton.Location = new Point(96, 6);
		this.closeButton.Name = StringTable.ains(1114686969);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = StringTable.ains(1114686952);
		this.closeButton.Click += new EventHandler(this.OnCloseClick);
		this.deleteButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114676797));
		this.deleteButton.Location = new Point(348, 6);
		this.deleteButton.Name = StringTable.ains(1114676770);
		this.deleteButton.Size = new System.Drawing.Size(84, 24);
		this.deleteButton.TabIndex = 4;
		this.deleteButton.Text = StringTable.ains(1114636507);
		this.deleteButton.Click += new EventHandler(this.OnDeleteClick);
		this.newButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114689233));
		this.newButton.Location = new Point(168, 6);
		this.newButton.Name = StringTable.ains(1114689221);
		this.newButton.Size = new System.Drawing.Size(84, 24);
		this.newButton.TabIndex = 2;
		this.newButton.Text = StringTable.ains(1114636488);
		this.newButton.Click += new EventHandler(this.OnNewClick);
		this.nextPageButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636486));
		this.nextPageButton.Location = new Point(114, 6);
		this.nextPageButton.Name = StringTable.ains(1114636525);
		this.nextPageButton.Size = new System.Drawing.Size(30, 23);
		this.nextPageButton.TabIndex = 1;
		this.nextPageButton.Click += new EventHandler(this.OnNextPageClick);
		this.previousPageButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636446));
		this.previousPageButton.Location = new Point(6, 6);
		this.previousPageButton.Name = StringTable.ains(1114636421);
		this.previousPageButton.Size = new System.Drawing.Size(30, 23);
		this.previousPageButton.TabIndex = 0;
		this.previousPageButton.Click += new EventHandler(this.OnPreviousPageClick);
		this.gridPanel.BorderStyle = BorderStyles.NoBorder;
		this.gridPanel.Controls.Add(this.gridControl);
		this.gridPanel.Controls.Add(this.bottomPanel);
		this.gridPanel.Dock = DockStyle.Fill;
		this.gridPanel.Location = new Point(0, 92);
		this.gridPanel.Name = StringTable.ains(1114636470);
		this.gridPanel.Size = new System.Drawing.Size(864, 381);
		this.gridPanel.TabIndex = 1;
		this.mainPanel.BorderStyle = BorderStyles.NoBorder;
		this.mainPanel.Controls.Add(this.gridPanel);
		this.mainPanel.Controls.Add(this.filterPanel);
		this.mainPanel.Dock = DockStyle.Fill;
		this.mainPanel.Location = new Point(0, 0);
		this.mainPanel.Name = StringTable.ains(1114636634);
		this.mainPanel.Size = new System.Drawing.Size(864, 473);
		this.mainPanel.TabIndex = 0;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(864, 473);
		base.Controls.Add(this.mainPanel);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.ains(1114676726));
		base.KeyPreview = true;
		base.Name = StringTable.ains(1115366459);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.ains(1115371459);
		this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
		this.Load += new EventHandler(this.OnFormLoad);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
		this.Resize += new EventHandler(this.OnFormResize);
		((ISupportInitialize)this.filterPanel).EndInit();
		this.filterPanel.ResumeLayout(false);
		this.startDateEdit.Properties.VistaTimeProperties.EndInit();
		this.startDateEdit.Properties.EndInit();
		this.endDateEdit.Properties.VistaTimeProperties.EndInit();
		this.endDateEdit.Properties.EndInit();
		this.statusComboBox.Properties.EndInit();
		this.daysComboBox.Properties.EndInit();
		this.sortFieldComboBox.Properties.EndInit();
		this.searchTextEdit.Properties.EndInit();
		((ISupportInitialize)this.gridControl).EndInit();
		((ISupportInitialize)this.gridView).EndInit();
		((ISupportInitialize)this.bottomPanel).EndInit();
		this.bottomPanel.ResumeLayout(false);
		this.rightButtonPanel.ResumeLayout(false);
		((ISupportInitialize)this.gridPanel).EndInit();
		this.gridPanel.ResumeLayout(false);
		((ISupportInitialize)this.mainPanel).EndInit();
		this.mainPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
