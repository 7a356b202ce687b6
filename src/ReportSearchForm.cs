/*
 * Runs a paged search screen: an upper grid lists records using a count query and a list query,
 * and a lower grid shows detail rows for the selected record or for the typed filter values.
 * ReloadRecords does nothing until Form_Shown sets isShown, so no data loads until the form is
 * shown. Form_Load runs earlier and sets the default month range that LoadDetails later reads. The
 * search and paging buttons change pageIndex and call ReloadRecords. Selection changes in the
 * upper grid and tab switches in the lower area call LoadDetails, whose query text depends on the
 * selected tab and BuildDetailFilter.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReportSearchForm : XtraForm
{
	/// <summary>
	/// Created fresh on every ReloadRecords call and set to null once its rows are bound.
	/// </summary>
	private QueryRunner listQuery;

	/// <summary>
	/// Created fresh on every ReloadRecords call and set to null once the record count is read.
	/// </summary>
	private QueryRunner countQuery;

	private AppDataService appData;

	/// <summary>
	/// Created once in the constructor and reused by every LoadDetails call.
	/// </summary>
	private QueryRunner detailQuery;

	/// <summary>
	/// Stays false until Form_Shown, which keeps ReloadRecords from querying while the form is
	/// still being built.
	/// </summary>
	private bool isShown;

	private ControlBinder controlBinder;

	private DateTime dateFrom;

	private DateTime dateTo;

	private PermissionChecker permissionChecker;

	/// <summary>
	/// Number of pages worked out by the last ReloadRecords, used to decide whether the next-page
	/// button is on the last page.
	/// </summary>
	private long pageCount;

	/// <summary>
	/// Zero-based page shown in the upper grid. SearchButton_Click resets it to zero and the paging
	/// buttons step it by one.
	/// </summary>
	private long pageIndex;

	/// <summary>
	/// True only while SearchButton_Click runs its reload, so any selection change raised in that
	/// window takes the typed filters instead of the selected row.
	/// </summary>
	private bool isSearching;

	private IContainer components;

	private PanelControl filterPanel;

	private PanelControl bodyPanel;

	private SplitContainerControl splitContainer;

	private GridControl headerGrid;

	private GridView headerView;

	private Panel pagerPanel;

	private Label pageLabel;

	private SimpleButton nextPageButton;

	private SimpleButton previousPageButton;

	private GridControl detailGrid;

	private GridView detailView;

	private RepositoryItemTextEdit textRepositoryItem;

	private RepositoryItemTextEdit numberRepositoryItem;

	private RepositoryItemComboBox comboRepositoryItem;

	private RepositoryItemTextEdit amountRepositoryItem;

	private RepositoryItemTextEdit priceRepositoryItem;

	private RepositoryItemTextEdit quantityRepositoryItem;

	private RepositoryItemTextEdit alignedNumberRepositoryItem;

	private Panel tabPanel;

	private PanelControl buttonPanel;

	private Panel closePanel;

	private SimpleButton closeButton;

	private GridView detailAltView;

	private GridView headerAltView;

	private PanelControl mainPanel;

	private XtraTabControl detailTabs;

	private XtraTabPage firstTabPage;

	private XtraTabPage secondTabPage;

	private GridColumn colItemCode;

	private GridColumn colDocumentNumber;

	private GridColumn colDocumentType;

	private GridColumn colPartner;

	private GridColumn colDocumentDate;

	private GridColumn colInvoiceNumber;

	private GridColumn colInvoiceDate;

	private GridColumn colCustomer;

	private GridColumn colAmount;

	private LabelControl dateToLabel;

	private DateEdit dateToEdit;

	private DateEdit dateFromEdit;

	private LabelControl dateFromLabel;

	private TextEdit invoiceNumberEdit;

	private LabelControl invoiceNumberLabel;

	private SimpleButton validateButton;

	private TextEdit itemCodeEdit;

	private LabelControl itemCodeLabel;

	private Label recordCountLabel;

	private SimpleButton searchButton;

	private SimpleButton openDocumentButton;

	public ReportSearchForm()
	{
		this.InitializeComponent();
		this.isShown = false;
		this.detailQuery = new QueryRunner(ConfigValues.Session);
		this.permissionChecker = new PermissionChecker();
		this.appData = new AppDataService(ConfigValues.Session);
		this.controlBinder = new ControlBinder();
	}

	private void InitializeView()
	{
		ValueConverter.FormatGridView(this.headerView);
		ValueConverter.FormatGridColumn(this.colInvoiceNumber);
		ValueConverter.FormatGridColumn(this.colInvoiceDate);
		ValueConverter.FormatGridColumn(this.colCustomer);
		ValueConverter.FormatGridColumn(this.colAmount);
		ValueConverter.FormatGridView(this.detailView);
		ValueConverter.FormatGridColumn(this.colItemCode);
		ValueConverter.FormatGridColumn(this.colDocumentNumber);
		ValueConverter.FormatGridColumn(this.colDocumentType);
		ValueConverter.FormatGridColumn(this.colPartner);
		ValueConverter.FormatGridColumn(this.colDocumentDate);
		// Default range is the whole current month: from midnight on the 1st to one millisecond
		// before the next month starts. For a 31-day month, dateTo is day 31 at 23:59:59.999.
		this.dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		this.dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		this.dateTo = this.dateTo.AddMonths(1).AddMilliseconds(-1.0);
		this.dateFromEdit.EditValue = this.dateFrom;
		this.dateToEdit.EditValue = this.dateTo;
		// Starts on the second tab, the one with the longer detail query and the partner and date
		// columns visible.
		this.detailTabs.SelectedTabPageIndex = 1;
		this.invoiceNumberEdit.Text = string.Empty;
	}

	private void Form_Load(object sender, EventArgs e)
	{
		// InitializeView runs on Load, which comes before Shown, so the date editors hold values
		// before the first detail query reads them.
		this.InitializeView();
		ValueConverter.FormatControl(this.buttonPanel);
		ValueConverter.FormatControl(this.pagerPanel);
		ValueConverter.FormatControl(this.nextPageButton);
		ValueConverter.FormatControl(this.previousPageButton);
		ValueConverter.FormatControl(this.closeButton);
		ValueConverter.FormatControl(this.openDocumentButton);
	}

	private void HeaderView_MouseUp(object sender, MouseEventArgs e)
	{
	}

	/// <summary>
	/// Counts matching rows, works out the page count and pager state, then fetches one page into
	/// the upper grid. A positive result from either Fill ends the method early, leaving the grids
	/// as they were.
	/// </summary>
	public void ReloadRecords()
	{
		if (!this.isShown)
		{
			return;
		}
		string listSql = string.Empty;
		string searchText = string.Empty;
		DataTable dataTable = null;
		string countSql = string.Empty;
		string filter = string.Empty;
		long recordCount = 0L;
		long pages = 0L;
		this.listQuery = new QueryRunner(ConfigValues.Session);
		this.countQuery = new QueryRunner(ConfigValues.Session);
		searchText = this.invoiceNumberEdit.Text.Trim();
		listSql = StringTable.GetString(1115508633);
		countSql = StringTable.GetString(1115507769);
		// The extra filter text goes on both the count text and the list text, so the count always
		// matches the rows being paged.
		if (!searchText.Equals(string.Empty))
		{
			filter += StringTable.GetString(1115507889);
		}
		listSql += filter;
		countSql += filter;
		this.countQuery.SetCommandText(countSql);
		if (!searchText.Equals(string.Empty))
		{
			// The trimmed search text is wrapped on both sides by the same table string. The same
			// parameter is added to the list query below.
			this.countQuery.AddParameter(StringTable.GetString(1114667153), StringTable.GetString(1114637616) + searchText + StringTable.GetString(1114637616));
		}
		dataTable = null;
		if (this.countQuery.Fill(StringTable.GetString(1114678444), ref dataTable, true) > 0)
		{
			return;
		}
		if (dataTable.Rows.Count > 0)
		{
			// Without rows, recordCount stays 0 and the form shows zero pages.
			recordCount = Convert.ToInt64(dataTable.Rows[0][StringTable.GetString(1114637804)]);
		}
		this.countQuery = null;
		// Ceiling division. With 45 records and a page size of 20, 45 % 20 = 5, so pages = 2 + 1 =
		// 3. With 40 records, pages = 2.
		if (recordCount % (long)AppSettings.PageSize == 0L)
		{
			pages = recordCount / (long)AppSettings.PageSize;
		}
		else
		{
			pages = recordCount / (long)AppSettings.PageSize + 1L;
		}
		this.pageCount = pages;
		// With 0 or 1 page, both paging buttons are off. On the first of several pages only next
		// is on, on the last only previous, and otherwise both. For 3 pages at pageIndex 2, 2 + 1
		// == 3, so only previous is on.
		if (pages == 1L || pages == 0L)
		{
			this.previousPageButton.Enabled = false;
			this.nextPageButton.Enabled = false;
		}
		else if (this.pageIndex + 1L == 1L)
		{
			this.previousPageButton.Enabled = false;
			this.nextPageButton.Enabled = true;
		}
		else if (this.pageIndex + 1L == this.pageCount)
		{
			this.previousPageButton.Enabled = true;
			this.nextPageButton.Enabled = false;
		}
		else
		{
			this.previousPageButton.Enabled = true;
			this.nextPageButton.Enabled = true;
		}
		if (pages == 0L)
		{
			this.pageLabel.Text = StringTable.GetString(1114678098);
		}
		else
		{
			// Shows the page as one-based: pageIndex 0 displays as page 1.
			this.pageLabel.Text = StringTable.GetString(1114637720) + (this.pageIndex + 1L).ToString() + StringTable.GetString(1114637715) + pages.ToString();
		}
		if (recordCount > 0L)
		{
			this.recordCountLabel.Text = StringTable.GetString(1114637709) + recordCount.ToString() + StringTable.GetString(1114670870);
		}
		else
		{
			this.recordCountLabel.Text = StringTable.GetString(1114637728);
		}
		// The page size and the offset pageIndex * PageSize are spliced into the list text. For
		// pageIndex 2 and size 20 the offset is 40.
		listSql = listSql + StringTable.GetString(1114636831) + AppSettings.PageSize.ToString() + StringTable.GetString(1114636812) + (this.pageIndex * (long)AppSettings.PageSize).ToString() + StringTable.GetString(1114674021);
		this.listQuery.SetCommandText(listSql);
		if (!searchText.Equals(string.Empty))
		{
			this.listQuery.AddParameter(StringTable.GetString(1114667153), StringTable.GetString(1114637616) + searchText + StringTable.GetString(1114637616));
		}
		dataTable = null;
		if (this.listQuery.Fill(StringTable.GetString(1114678444), ref dataTable, true) > 0)
		{
			return;
		}
		// Clears the lower grid first, so detail rows from an earlier selection never sit beside a
		// new list.
		this.detailGrid.DataSource = null;
		this.headerView.OptionsSelection.MultiSelect = true;
		this.headerGrid.DataSource = dataTable;
		this.listQuery = null;
	}

	/// <summary>
	/// Builds the detail query text for the selected tab and binds the result to the lower grid. An
	/// empty inv_num leaves out the record filter but still passes the parameter. The item-code
	/// parameter is added only when an item code is typed, matching the item-code filter that
	/// BuildDetailFilter adds in the same case.
	/// </summary>
	private void LoadDetails(string inv_num)
	{
		string sql = string.Empty;
		// Reads the editors each time, so user edits to the range apply to the next detail load.
		this.dateFrom = this.dateFromEdit.DateTime;
		this.dateTo = this.dateToEdit.DateTime;
		// Each type list joins document-type codes with the same separator string, ready to splice
		// into the query text.
		string salesTypes = DocumentTypes.GetCode(StringTable.GetString(1114680292)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114677674)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680924));
		string returnTypes = DocumentTypes.GetCode(StringTable.GetString(1114679517)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114870927));
		string purchaseTypes = DocumentTypes.GetCode(StringTable.GetString(1114677667)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680917));
		string stockTypes = DocumentTypes.GetCode(StringTable.GetString(1114680248)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680130)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680081)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680945)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680911));
		string itemCode = this.itemCodeEdit.Text.Trim();
		if (this.detailTabs.SelectedTabPageIndex == 1)
		{
			// Second tab: seven filter insertions and four type lists. Each BuildDetailFilter call
			// yields the same text, repeated once for each part of the query.
			sql = StringTable.GetString(1115282187) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115281443) + salesTypes + StringTable.GetString(1115088555) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115508033) + returnTypes + StringTable.GetString(1115088555) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115507320) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115507527) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115506755) + purchaseTypes + StringTable.GetString(1115088555) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115507067) + stockTypes + StringTable.GetString(1115088555) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115510386);
		}
		else if (this.detailTabs.SelectedTabPageIndex == 0)
		{
			// First tab: a shorter query with four filter insertions and two of the type lists.
			sql = StringTable.GetString(1115510484) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115510775) + salesTypes + StringTable.GetString(1115088555) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115509997) + returnTypes + StringTable.GetString(1115088555) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115510240) + this.BuildDetailFilter(inv_num) + StringTable.GetString(1115509485);
		}
		this.detailQuery.SetCommandText(sql);
		this.detailQuery.AddParameter(StringTable.GetString(1114663214), StringTable.GetString(1114637616) + inv_num + StringTable.GetString(1114637616));
		this.detailQuery.AddParameter(StringTable.GetString(1114687450), this.dateFrom);
		this.detailQuery.AddParameter(StringTable.GetString(1114683844), this.dateTo);
		if (!itemCode.Equals(string.Empty))
		{
			this.detailQuery.AddParameter(StringTable.GetString(1114958470), StringTable.GetString(1114637616) + itemCode + StringTable.GetString(1114637616));
		}
		DataTable dataTable = null;
		if (this.detailQuery.Fill(StringTable.GetString(1114986427), ref dataTable, true) > 0)
		{
			return;
		}
		this.detailGrid.DataSource = dataTable;
	}

	/// <summary>
	/// Returns filter text matching the selected tab: one piece when inv_num is non-empty and one
	/// when the item code editor is non-empty. Both empty gives an empty string, so the query runs
	/// filtered only by its fixed parts.
	/// </summary>
	private string BuildDetailFilter(string inv_num)
	{
		string filter = string.Empty;
		if (!inv_num.Equals(string.Empty))
		{
			if (this.detailTabs.SelectedTabPageIndex == 1)
			{
				filter += StringTable.GetString(1115509582);
			}
			else if (this.detailTabs.SelectedTabPageIndex == 0)
			{
				filter += StringTable.GetString(1115509526);
			}
		}
		if (!this.itemCodeEdit.Text.Trim().Equals(string.Empty))
		{
			if (this.detailTabs.SelectedTabPageIndex == 1)
			{
				filter += StringTable.GetString(1115509724);
			}
			else if (this.detailTabs.SelectedTabPageIndex == 0)
			{
				filter += StringTable.GetString(1115509732);
			}
		}
		return filter;
	}

	private void Form_Resize(object sender, EventArgs e)
	{
		try
		{
			decimal percent = new decimal(65);
			decimal hundred = new decimal(100);
			// Puts the splitter at 65% of the container height. At a height of 340 that is 221.
			// Any exception is swallowed so a resize never interrupts the form.
			decimal position = percent / hundred * (decimal)this.splitContainer.Height;
			this.splitContainer.SplitterPosition = Convert.ToInt32(position);
		}
		catch (Exception)
		{
		}
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void Form_FormClosing(object sender, FormClosingEventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void Form_KeyDown(object sender, KeyEventArgs e)
	{
		bool handled = false;
		// KeyPreview is on, so the form sees these keys before the focused control.
		this.HandleShortcut(e.KeyCode, e.Control, out handled);
		if (handled)
		{
			e.Handled = handled;
		}
	}

	private void HandleShortcut(Keys key, bool control, out bool handled)
	{
		handled = false;
		// F6 moves focus to the upper grid but leaves handled false, so the key still reaches
		// other handlers. Ctrl+End closes the form and is marked handled.
		if (key == Keys.F6)
		{
			this.headerGrid.Focus();
		}
		else if (key == Keys.End && control)
		{
			handled = true;
			this.CloseButton_Click(null, null);
		}
	}

	/// <summary>
	/// Loads details for the first selected row. If nothing is selected, indexing the empty array
	/// throws, rowHandle stays -1 and the method returns. If the cell is null, ToString throws
	/// after rowHandle is set, so invoiceNumber stays empty.
	/// </summary>
	private void HeaderView_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		int rowHandle = -1;
		string invoiceNumber = string.Empty;
		try
		{
			rowHandle = this.headerView.GetSelectedRows()[0];
			invoiceNumber = this.headerView.GetRowCellValue(rowHandle, StringTable.GetString(1114663214)).ToString();
		}
		catch (Exception)
		{
		}
		if (rowHandle < 0)
		{
			return;
		}
		if (this.isSearching)
		{
			string searchText = this.invoiceNumberEdit.Text.Trim();
			string itemCode = this.itemCodeEdit.Text.Trim();
			// Typed search text wins over the item code. The item code alone loads with no record
			// filter. If both are empty during a search, nothing loads.
			if (!searchText.Equals(string.Empty) || !itemCode.Equals(string.Empty))
			{
				if ((!searchText.Equals(string.Empty) && !itemCode.Equals(string.Empty)) || !searchText.Equals(string.Empty))
				{
					this.LoadDetails(searchText);
					return;
				}
				if (!itemCode.Equals(string.Empty))
				{
					this.LoadDetails(string.Empty);
					return;
				}
			}
		}
		else
		{
			this.LoadDetails(invoiceNumber);
		}
	}

	private void HeaderView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void DetailView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void DetailTabs_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
	{
		// The first tab hides the partner and date columns, and the second shows them.
		if (this.detailTabs.SelectedTabPage == this.firstTabPage)
		{
			this.colDocumentDate.Visible = false;
			this.colPartner.Visible = false;
		}
		else
		{
			this.colDocumentDate.Visible = true;
			this.colPartner.Visible = true;
		}
		int rowHandle = -1;
		string invoiceNumber = string.Empty;
		try
		{
			rowHandle = this.headerView.GetSelectedRows()[0];
			invoiceNumber = this.headerView.GetRowCellValue(rowHandle, StringTable.GetString(1114663214)).ToString();
		}
		catch (Exception)
		{
		}
		if (rowHandle < 0)
		{
			return;
		}
		string searchText = this.invoiceNumberEdit.Text.Trim();
		string itemCode = this.itemCodeEdit.Text.Trim();
		// Same choice as the selection handler, except that with both filters empty it loads
		// details for the selected row.
		if (!searchText.Equals(string.Empty) || !itemCode.Equals(string.Empty))
		{
			if ((!searchText.Equals(string.Empty) && !itemCode.Equals(string.Empty)) || !searchText.Equals(string.Empty))
			{
				this.LoadDetails(searchText);
				return;
			}
			if (!itemCode.Equals(string.Empty))
			{
				this.LoadDetails(string.Empty);
				return;
			}
		}
		else
		{
			this.LoadDetails(invoiceNumber);
		}
	}

	private void ValidateButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.ValidateTextValue(this.invoiceNumberEdit);
	}

	private void SearchButton_Click(object sender, EventArgs e)
	{
		this.isSearching = true;
		// Each new search starts again from the first page.
		this.pageIndex = 0L;
		this.ReloadRecords();
		this.isSearching = false;
	}

	private void NextPageButton_Click(object sender, EventArgs e)
	{
		this.pageIndex += 1L;
		this.ReloadRecords();
	}

	private void PreviousPageButton_Click(object sender, EventArgs e)
	{
		this.pageIndex -= 1L;
		this.ReloadRecords();
	}

	private void InvoiceNumberEdit_KeyDown(object sender, KeyEventArgs e)
	{
	}

	/// <summary>
	/// Checks view permission, then opens the document named by the type and number cells of the
	/// first selected detail row. No selection or a null cell shows a message instead.
	/// </summary>
	private void OpenDocumentButton_Click(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string documentType = string.Empty;
		string documentNumber = string.Empty;
		if (!this.permissionChecker.HasPermission(StringTable.GetString(1114879333), PermissionChecker.AccessLevel.View, true))
		{
			return;
		}
		try
		{
			rowHandle = this.detailView.GetSelectedRows()[0];
			documentType = this.detailView.GetRowCellValue(rowHandle, StringTable.GetString(1114684745)).ToString();
			documentNumber = this.detailView.GetRowCellValue(rowHandle, StringTable.GetString(1114687429)).ToString();
		}
		catch (Exception)
		{
			MessageBox.Show(StringTable.GetString(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		ActionDispatcher.OpenItem(documentType, documentNumber);
	}

	private void Form_Shown(object sender, EventArgs e)
	{
		// isShown must be set before the reload, or ReloadRecords would return at once.
		this.isShown = true;
		this.ReloadRecords();
	}

	/// <summary>
	/// Disposes the designer component container when called from Dispose rather than a finalizer,
	/// then lets the base form release its own resources.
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
	/// Builds the layout: a filter strip on top, a vertical splitter with the upper grid and pager
	/// above and the lower grid and tab strip below, and a button bar at the bottom. It also wires
	/// every event handler used above.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportSearchForm));
		this.filterPanel = new PanelControl();
		this.searchButton = new SimpleButton();
		this.recordCountLabel = new Label();
		this.itemCodeEdit = new TextEdit();
		this.itemCodeLabel = new LabelControl();
		this.validateButton = new SimpleButton();
		this.invoiceNumberEdit = new TextEdit();
		this.invoiceNumberLabel = new LabelControl();
		this.dateToLabel = new LabelControl();
		this.dateToEdit = new DateEdit();
		this.dateFromEdit = new DateEdit();
		this.dateFromLabel = new LabelControl();
		this.bodyPanel = new PanelControl();
		this.splitContainer = new SplitContainerControl();
		this.headerGrid = new GridControl();
		this.headerView = new GridView();
		this.colInvoiceNumber = new GridColumn();
		this.colInvoiceDate = new GridColumn();
		this.colCustomer = new GridColumn();
		this.colAmount = new GridColumn();
		this.headerAltView = new GridView();
		this.pagerPanel = new Panel();
		this.pageLabel = new Label();
		this.nextPageButton = new SimpleButton();
		this.previousPageButton = new SimpleButton();
		this.detailGrid = new GridControl();
		this.detailView = new GridView();
		this.colItemCode = new GridColumn();
		this.colDocumentNumber = new GridColumn();
		this.colDocumentType = new GridColumn();
		this.colPartner = new GridColumn();
		this.colDocumentDate = new GridColumn();
		this.numberRepositoryItem = new RepositoryItemTextEdit();
		this.amountRepositoryItem = new RepositoryItemTextEdit();
		this.priceRepositoryItem = new RepositoryItemTextEdit();
		this.alignedNumberRepositoryItem = new RepositoryItemTextEdit();
		this.quantityRepositoryItem = new RepositoryItemTextEdit();
		this.comboRepositoryItem = new RepositoryItemComboBox();
		this.textRepositoryItem = new RepositoryItemTextEdit();
		this.detailAltView = new GridView();
		this.tabPanel = new Panel();
		this.detailTabs = new XtraTabControl();
		this.firstTabPage = new XtraTabPage();
		this.secondTabPage = new XtraTabPage();
		this.buttonPanel = new PanelControl();
		this.closePanel = new Panel();
		this.closeButton = new SimpleButton();
		this.mainPanel = new PanelControl();
		this.openDocumentButton = new SimpleButton();
		((ISupportInitialize)this.filterPanel).BeginInit();
		this.filterPanel.SuspendLayout();
		((ISupportInitialize)this.itemCodeEdit.Properties).BeginInit();
		((ISupportInitialize)this.invoiceNumberEdit.Properties).BeginInit();
		((ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)this.dateToEdit.Properties).BeginInit();
		((ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)this.dateFromEdit.Properties).BeginInit();
		((ISupportInitialize)this.bodyPanel).BeginInit();
		this.bodyPanel.SuspendLayout();
		((ISupportInitialize)this.splitContainer).BeginInit();
		this.splitContainer.SuspendLayout();
		((ISupportInitialize)this.headerGrid).BeginInit();
		((ISupportInitialize)this.headerView).BeginInit();
		((ISupportInitialize)this.headerAltView).BeginInit();
		this.pagerPanel.SuspendLayout();
		((ISupportInitialize)this.detailGrid).BeginInit();
		((ISupportInitialize)this.detailView).BeginInit();
		((ISupportInitialize)this.numberRepositoryItem).BeginInit();
		((ISupportInitialize)this.amountRepositoryItem).BeginInit();
		((ISupportInitialize)this.priceRepositoryItem).BeginInit();
		((ISupportInitialize)this.alignedNumberRepositoryItem).BeginInit();
		((ISupportInitialize)this.quantityRepositoryItem).BeginInit();
		((ISupportInitialize)this.comboRepositoryItem).BeginInit();
		((ISupportInitialize)this.textRepositoryItem).BeginInit();
		((ISupportInitialize)this.detailAltView).BeginInit();
		this.tabPanel.SuspendLayout();
		((ISupportInitialize)this.detailTabs).BeginInit();
		this.detailTabs.SuspendLayout();
		((ISupportInitialize)this.buttonPanel).BeginInit();
		this.buttonPanel.SuspendLayout();
		this.closePanel.SuspendLayout();
		((ISupportInitialize)this.mainPanel).BeginInit();
		this.mainPanel.SuspendLayout();
		base.SuspendLayout();
		this.filterPanel.BorderStyle = BorderStyles.NoBorder;
		this.filterPanel.Controls.Add(this.searchButton);
		this.filterPanel.Controls.Add(this.recordCountLabel);
		this.filterPanel.Controls.Add(this.itemCodeEdit);
		this.filterPanel.Controls.Add(this.itemCodeLabel);
		this.filterPanel.Controls.Add(this.validateButton);
		this.filterPanel.Controls.Add(this.invoiceNumberEdit);
		this.filterPanel.Controls.Add(this.invoiceNumberLabel);
		this.filterPanel.Controls.Add(this.dateToLabel);
		this.filterPanel.Controls.Add(this.dateToEdit);
		this.filterPanel.Controls.Add(this.dateFromEdit);
		this.filterPanel.Controls.Add(this.dateFromLabel);
		this.filterPanel.Dock = DockStyle.Top;
		this.filterPanel.Location = new System.Drawing.Point(0, 0);
		this.filterPanel.Name = StringTable.GetString(1114761006);
		this.filterPanel.Size = new System.Drawing.Size(892, 97);
		this.filterPanel.TabIndex = 0;
		this.searchButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1114663999));
		this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		this.searchButton.Location = new System.Drawing.Point(402, 61);
		this.searchButton.Name = StringTable.GetString(1114642899);
		this.searchButton.Size = new System.Drawing.Size(71, 24);
		this.searchButton.TabIndex = 14;
		this.searchButton.Text = StringTable.GetString(1114686899);
		this.searchButton.Click += this.SearchButton_Click;
		this.recordCountLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.recordCountLabel.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.recordCountLabel.Location = new System.Drawing.Point(588, 67);
		this.recordCountLabel.Name = StringTable.GetString(1114637205);
		this.recordCountLabel.Size = new System.Drawing.Size(301, 18);
		this.recordCountLabel.TabIndex = 13;
		this.recordCountLabel.Text = StringTable.GetString(1114637728);
		this.recordCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.itemCodeEdit.Location = new System.Drawing.Point(97, 38);
		this.itemCodeEdit.Name = StringTable.GetString(1115499970);
		this.itemCodeEdit.Properties.MaxLength = 100;
		this.itemCodeEdit.Size = new System.Drawing.Size(123, 20);
		this.itemCodeEdit.TabIndex = 1;
		this.itemCodeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.itemCodeLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.itemCodeLabel.Location = new System.Drawing.Point(10, 41);
		this.itemCodeLabel.Name = StringTable.GetString(1114676483);
		this.itemCodeLabel.Size = new System.Drawing.Size(81, 13);
		this.itemCodeLabel.TabIndex = 0;
		this.itemCodeLabel.Text = StringTable.GetString(1115509674);
		this.validateButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1115508829));
		this.validateButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		this.validateButton.Location = new System.Drawing.Point(402, 62);
		this.validateButton.Name = StringTable.GetString(1115508802);
		this.validateButton.Size = new System.Drawing.Size(71, 23);
		this.validateButton.TabIndex = 4;
		this.validateButton.Text = StringTable.GetString(1115494875);
		this.validateButton.Visible = false;
		this.validateButton.Click += this.ValidateButton_Click;
		this.invoiceNumberEdit.Location = new System.Drawing.Point(97, 64);
		this.invoiceNumberEdit.Name = StringTable.GetString(1114667499);
		this.invoiceNumberEdit.Properties.MaxLength = 100;
		this.invoiceNumberEdit.Size = new System.Drawing.Size(288, 20);
		this.invoiceNumberEdit.TabIndex = 3;
		this.invoiceNumberEdit.KeyDown += this.InvoiceNumberEdit_KeyDown;
		this.invoiceNumberLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.invoiceNumberLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.invoiceNumberLabel.Location = new System.Drawing.Point(10, 67);
		this.invoiceNumberLabel.Name = StringTable.GetString(1114685316);
		this.invoiceNumberLabel.Size = new System.Drawing.Size(81, 13);
		this.invoiceNumberLabel.TabIndex = 2;
		this.invoiceNumberLabel.Text = StringTable.GetString(1114667466);
		this.dateToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.dateToLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.dateToLabel.Location = new System.Drawing.Point(227, 15);
		this.dateToLabel.Name = StringTable.GetString(1114685097);
		this.dateToLabel.Size = new System.Drawing.Size(29, 13);
		this.dateToLabel.TabIndex = 7;
		this.dateToLabel.Text = StringTable.GetString(1114686796);
		this.dateToEdit.EditValue = null;
		this.dateToEdit.Location = new System.Drawing.Point(262, 12);
		this.dateToEdit.Name = StringTable.GetString(1114686818);
		this.dateToEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.dateToEdit.Properties.ValidateOnEnterKey = true;
		this.dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.dateToEdit.Size = new System.Drawing.Size(123, 20);
		this.dateToEdit.TabIndex = 8;
		this.dateFromEdit.EditValue = null;
		this.dateFromEdit.Location = new System.Drawing.Point(97, 12);
		this.dateFromEdit.Name = StringTable.GetString(1114686740);
		this.dateFromEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.dateFromEdit.Properties.ValidateOnEnterKey = true;
		this.dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.dateFromEdit.Size = new System.Drawing.Size(123, 20);
		this.dateFromEdit.TabIndex = 6;
		this.dateFromLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.dateFromLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.dateFromLabel.Location = new System.Drawing.Point(21, 15);
		this.dateFromLabel.Name = StringTable.GetString(1114685431);
		this.dateFromLabel.Size = new System.Drawing.Size(70, 13);
		this.dateFromLabel.TabIndex = 5;
		this.dateFromLabel.Text = StringTable.GetString(1114686639);
		this.bodyPanel.BorderStyle = BorderStyles.NoBorder;
		this.bodyPanel.Controls.Add(this.splitContainer);
		this.bodyPanel.Controls.Add(this.buttonPanel);
		this.bodyPanel.Dock = DockStyle.Fill;
		this.bodyPanel.Location = new System.Drawing.Point(0, 97);
		this.bodyPanel.Name = StringTable.GetString(1114636470);
		this.bodyPanel.Size = new System.Drawing.Size(892, 376);
		this.bodyPanel.TabIndex = 1;
		this.splitContainer.Dock = DockStyle.Fill;
		this.splitContainer.Horizontal = false;
		this.splitContainer.Location = new System.Drawing.Point(0, 0);
		this.splitContainer.Name = StringTable.GetString(1114653236);
		this.splitContainer.Panel1.Controls.Add(this.headerGrid);
		this.splitContainer.Panel1.Controls.Add(this.pagerPanel);
		this.splitContainer.Panel1.Text = StringTable.GetString(1114653220);
		this.splitContainer.Panel2.Controls.Add(this.detailGrid);
		this.splitContainer.Panel2.Controls.Add(this.tabPanel);
		this.splitContainer.Panel2.Text = StringTable.GetString(1114653393);
		this.splitContainer.Size = new System.Drawing.Size(892, 340);
		this.splitContainer.SplitterPosition = 194;
		this.splitContainer.TabIndex = 2;
		this.headerGrid.Dock = DockStyle.Fill;
		this.headerGrid.Location = new System.Drawing.Point(0, 0);
		this.headerGrid.MainView = this.headerView;
		this.headerGrid.Name = StringTable.GetString(1114654059);
		this.headerGrid.Size = new System.Drawing.Size(892, 164);
		this.headerGrid.TabIndex = 0;
		this.headerGrid.ViewCollection.AddRange(new BaseView[]
		{
			this.headerView,
			this.headerAltView
		});
		this.headerView.Columns.AddRange(new GridColumn[]
		{
			this.colInvoiceNumber,
			this.colInvoiceDate,
			this.colCustomer,
			this.colAmount
		});
		this.headerView.GridControl = this.headerGrid;
		this.headerView.Name = StringTable.GetString(1114653977);
		this.headerView.OptionsNavigation.AutoMoveRowFocus = false;
		this.headerView.OptionsNavigation.UseTabKey = false;
		this.headerView.OptionsPrint.AutoWidth = false;
		this.headerView.OptionsSelection.MultiSelect = true;
		this.headerView.OptionsView.ShowGroupPanel = false;
		this.headerView.PopupMenuShowing += this.HeaderView_PopupMenuShowing;
		this.headerView.SelectionChanged += this.HeaderView_SelectionChanged;
		this.headerView.MouseUp += this.HeaderView_MouseUp;
		this.colInvoiceNumber.Caption = StringTable.GetString(1114737465);
		this.colInvoiceNumber.FieldName = StringTable.GetString(1114663214);
		this.colInvoiceNumber.Name = StringTable.GetString(1114737449);
		this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
		this.colInvoiceNumber.OptionsFilter.AllowAutoFilter = false;
		this.colInvoiceNumber.OptionsFilter.AllowFilter = false;
		this.colInvoiceNumber.Visible = true;
		this.colInvoiceNumber.VisibleIndex = 0;
		this.colInvoiceDate.Caption = StringTable.GetString(1114741786);
		this.colInvoiceDate.FieldName = StringTable.GetString(1114663420);
		this.colInvoiceDate.Name = StringTable.GetString(1114775862);
		this.colInvoiceDate.OptionsColumn.AllowEdit = false;
		this.colInvoiceDate.OptionsColumn.ReadOnly = true;
		this.colInvoiceDate.OptionsFilter.AllowAutoFilter = false;
		this.colInvoiceDate.OptionsFilter.AllowFilter = false;
		this.colInvoiceDate.Visible = true;
		this.colInvoiceDate.VisibleIndex = 1;
		this.colCustomer.Caption = StringTable.GetString(1114700248);
		this.colCustomer.FieldName = StringTable.GetString(1114676363);
		this.colCustomer.Name = StringTable.GetString(1114737590);
		this.colCustomer.OptionsColumn.AllowEdit = false;
		this.colCustomer.OptionsColumn.ReadOnly = true;
		this.colCustomer.OptionsFilter.AllowAutoFilter = false;
		this.colCustomer.OptionsFilter.AllowFilter = false;
		this.colCustomer.Visible = true;
		this.colCustomer.VisibleIndex = 2;
		this.colAmount.Caption = StringTable.GetString(1115508849);
		this.colAmount.FieldName = StringTable.GetString(1114905879);
		this.colAmount.Name = StringTable.GetString(1114646112);
		this.colAmount.OptionsColumn.AllowEdit = false;
		this.colAmount.OptionsColumn.ReadOnly = true;
		this.colAmount.OptionsFilter.AllowAutoFilter = false;
		this.colAmount.OptionsFilter.AllowFilter = false;
		this.colAmount.Visible = true;
		this.colAmount.VisibleIndex = 3;
		this.headerAltView.GridControl = this.headerGrid;
		this.headerAltView.Name = StringTable.GetString(1114641404);
		this.pagerPanel.Controls.Add(this.pageLabel);
		this.pagerPanel.Controls.Add(this.nextPageButton);
		this.pagerPanel.Controls.Add(this.previousPageButton);
		this.pagerPanel.Dock = DockStyle.Bottom;
		this.pagerPanel.Location = new System.Drawing.Point(0, 164);
		this.pagerPanel.Name = StringTable.GetString(1114686948);
		this.pagerPanel.Size = new System.Drawing.Size(892, 30);
		this.pagerPanel.TabIndex = 1;
		this.pageLabel.Location = new System.Drawing.Point(42, 6);
		this.pageLabel.Name = StringTable.GetString(1114637221);
		this.pageLabel.Size = new System.Drawing.Size(72, 18);
		this.pageLabel.TabIndex = 1;
		this.pageLabel.Text = StringTable.GetString(1114636373);
		this.pageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.nextPageButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1114636486));
		this.nextPageButton.Location = new System.Drawing.Point(117, 4);
		this.nextPageButton.Name = StringTable.GetString(1114636525);
		this.nextPageButton.Size = new System.Drawing.Size(30, 23);
		this.nextPageButton.TabIndex = 2;
		this.nextPageButton.Click += this.NextPageButton_Click;
		this.previousPageButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1114636446));
		this.previousPageButton.Location = new System.Drawing.Point(9, 4);
		this.previousPageButton.Name = StringTable.GetString(1114636421);
		this.previousPageButton.Size = new System.Drawing.Size(30, 23);
		this.previousPageButton.TabIndex = 0;
		this.previousPageButton.Click += this.PreviousPageButton_Click;
		this.detailGrid.Dock = DockStyle.Fill;
		this.detailGrid.Location = new System.Drawing.Point(0, 0);
		this.detailGrid.MainView = this.detailView;
		this.detailGrid.Name = StringTable.GetString(1114654092);
		this.detailGrid.RepositoryItems.AddRange(new RepositoryItem[]
		{
			this.numberRepositoryItem,
			this.amountRepositoryItem,
			this.priceRepositoryItem,
			this.alignedNumberRepositoryItem,
			this.quantityRepositoryItem,
			this.comboRepositoryItem,
			this.textRepositoryItem
		});
		this.detailGrid.Size = new System.Drawing.Size(892, 109);
		this.detailGrid.TabIndex = 1;
		this.detailGrid.ViewCollection.AddRange(new BaseView[]
		{
			this.detailView,
			this.detailAltView
		});
		this.detailView.Columns.AddRange(new GridColumn[]
		{
			this.colItemCode,
			this.colDocumentNumber,
			this.colDocumentType,
			this.colPartner,
			this.colDocumentDate
		});
		this.detailView.GridControl = this.detailGrid;
		this.detailView.Name = StringTable.GetString(1114654138);
		this.detailView.OptionsNavigation.AutoMoveRowFocus = false;
		this.detailView.OptionsNavigation.UseTabKey = false;
		this.detailView.OptionsPrint.AutoWidth = false;
		this.detailView.OptionsSelection.MultiSelect = true;
		this.detailView.OptionsView.ShowGroupPanel = false;
		this.detailView.PopupMenuShowing += this.DetailView_PopupMenuShowing;
		this.colItemCode.Caption = StringTable.GetString(1115508833);
		this.colItemCode.FieldName = StringTable.GetString(1114958470);
		this.colItemCode.Name = StringTable.GetString(1115499919);
		this.colItemCode.OptionsColumn.ReadOnly = true;
		this.colItemCode.OptionsFilter.AllowAutoFilter = false;
		this.colItemCode.OptionsFilter.AllowFilter = false;
		this.colItemCode.Visible = true;
		this.colItemCode.VisibleIndex = 0;
		this.colDocumentNumber.Caption = StringTable.GetString(1114682231);
		this.colDocumentNumber.FieldName = StringTable.GetString(1114687429);
		this.colDocumentNumber.Name = StringTable.GetString(1114792429);
		this.colDocumentNumber.OptionsColumn.AllowEdit = false;
		this.colDocumentNumber.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colDocumentNumber.OptionsColumn.ReadOnly = true;
		this.colDocumentNumber.OptionsFilter.AllowAutoFilter = false;
		this.colDocumentNumber.OptionsFilter.AllowFilter = false;
		this.colDocumentNumber.Visible = true;
		this.colDocumentNumber.VisibleIndex = 1;
		this.colDocumentType.Caption = StringTable.GetString(1115009992);
		this.colDocumentType.FieldName = StringTable.GetString(1114684745);
		this.colDocumentType.Name = StringTable.GetString(1115508754);
		this.colDocumentType.OptionsColumn.ReadOnly = true;
		this.colDocumentType.OptionsFilter.AllowAutoFilter = false;
		this.colDocumentType.OptionsFilter.AllowFilter = false;
		this.colDocumentType.Visible = true;
		this.colDocumentType.VisibleIndex = 2;
		this.colPartner.Caption = StringTable.GetString(1115508742);
		this.colPartner.FieldName = StringTable.GetString(1114679959);
		this.colPartner.Name = StringTable.GetString(1114834502);
		this.colPartner.OptionsColumn.AllowEdit = false;
		this.colPartner.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colPartner.OptionsColumn.ReadOnly = true;
		this.colPartner.OptionsFilter.AllowAutoFilter = false;
		this.colPartner.OptionsFilter.AllowFilter = false;
		this.colPartner.Visible = true;
		this.colPartner.VisibleIndex = 3;
		this.colDocumentDate.Caption = StringTable.GetString(1114686090);
		this.colDocumentDate.DisplayFormat.FormatString = StringTable.GetString(1114653046);
		this.colDocumentDate.DisplayFormat.FormatType = FormatType.DateTime;
		this.colDocumentDate.FieldName = StringTable.GetString(1114679850);
		this.colDocumentDate.Name = StringTable.GetString(1115129386);
		this.colDocumentDate.OptionsColumn.AllowEdit = false;
		this.colDocumentDate.OptionsColumn.ReadOnly = true;
		this.colDocumentDate.OptionsFilter.AllowAutoFilter = false;
		this.colDocumentDate.OptionsFilter.AllowFilter = false;
		this.colDocumentDate.Visible = true;
		this.colDocumentDate.VisibleIndex = 4;
		this.numberRepositoryItem.AutoHeight = false;
		this.numberRepositoryItem.Mask.EditMask = StringTable.GetString(1114674954);
		this.numberRepositoryItem.Mask.MaskType = MaskType.Numeric;
		this.numberRepositoryItem.Name = StringTable.GetString(1114757526);
		this.amountRepositoryItem.AutoHeight = false;
		this.amountRepositoryItem.Mask.EditMask = StringTable.GetString(1114674954);
		this.amountRepositoryItem.Mask.MaskType = MaskType.Numeric;
		this.amountRepositoryItem.Name = StringTable.GetString(1114757545);
		this.priceRepositoryItem.AutoHeight = false;
		this.priceRepositoryItem.Mask.EditMask = StringTable.GetString(1114674954);
		this.priceRepositoryItem.Mask.MaskType = MaskType.Numeric;
		this.priceRepositoryItem.Name = StringTable.GetString(1114760811);
		this.alignedNumberRepositoryItem.Appearance.Options.UseTextOptions = true;
		this.alignedNumberRepositoryItem.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.alignedNumberRepositoryItem.AutoHeight = false;
		this.alignedNumberRepositoryItem.DisplayFormat.FormatString = StringTable.GetString(1114674954);
		this.alignedNumberRepositoryItem.DisplayFormat.FormatType = FormatType.Numeric;
		this.alignedNumberRepositoryItem.Mask.EditMask = StringTable.GetString(1114674954);
		this.alignedNumberRepositoryItem.Mask.MaskType = MaskType.Numeric;
		this.alignedNumberRepositoryItem.Name = StringTable.GetString(1114761017);
		this.quantityRepositoryItem.AutoHeight = false;
		this.quantityRepositoryItem.Mask.EditMask = StringTable.GetString(1114674954);
		this.quantityRepositoryItem.Mask.MaskType = MaskType.Numeric;
		this.quantityRepositoryItem.Name = StringTable.GetString(1114760915);
		this.comboRepositoryItem.AutoHeight = false;
		this.comboRepositoryItem.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.comboRepositoryItem.Name = StringTable.GetString(1114757561);
		this.textRepositoryItem.AutoHeight = false;
		this.textRepositoryItem.Name = StringTable.GetString(1114757604);
		this.detailAltView.GridControl = this.detailGrid;
		this.detailAltView.Name = StringTable.GetString(1114701215);
		this.tabPanel.Controls.Add(this.detailTabs);
		this.tabPanel.Dock = DockStyle.Bottom;
		this.tabPanel.Location = new System.Drawing.Point(0, 109);
		this.tabPanel.Name = StringTable.GetString(1114686880);
		this.tabPanel.Size = new System.Drawing.Size(892, 25);
		this.tabPanel.TabIndex = 7;
		this.detailTabs.AppearancePage.Header.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.detailTabs.AppearancePage.Header.Options.UseFont = true;
		this.detailTabs.Dock = DockStyle.Left;
		this.detailTabs.HeaderLocation = TabHeaderLocation.Right;
		this.detailTabs.Location = new System.Drawing.Point(0, 0);
		this.detailTabs.Name = StringTable.GetString(1115457386);
		this.detailTabs.SelectedTabPage = this.firstTabPage;
		this.detailTabs.Size = new System.Drawing.Size(131, 25);
		this.detailTabs.TabIndex = 0;
		this.detailTabs.TabPages.AddRange(new XtraTabPage[]
		{
			this.firstTabPage,
			this.secondTabPage
		});
		this.detailTabs.SelectedPageChanged += this.DetailTabs_SelectedPageChanged;
		this.firstTabPage.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.firstTabPage.Name = StringTable.GetString(1115508787);
		this.firstTabPage.Size = new System.Drawing.Size(129, 2);
		this.firstTabPage.Text = StringTable.GetString(1114769599);
		this.secondTabPage.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.secondTabPage.Name = StringTable.GetString(1115508771);
		this.secondTabPage.Size = new System.Drawing.Size(129, 2);
		this.secondTabPage.Text = StringTable.GetString(1115508948);
		this.buttonPanel.BorderStyle = BorderStyles.NoBorder;
		this.buttonPanel.Controls.Add(this.openDocumentButton);
		this.buttonPanel.Controls.Add(this.closePanel);
		this.buttonPanel.Dock = DockStyle.Bottom;
		this.buttonPanel.Location = new System.Drawing.Point(0, 340);
		this.buttonPanel.Name = StringTable.GetString(1114780122);
		this.buttonPanel.Size = new System.Drawing.Size(892, 36);
		this.buttonPanel.TabIndex = 0;
		this.closePanel.Controls.Add(this.closeButton);
		this.closePanel.Dock = DockStyle.Right;
		this.closePanel.Location = new System.Drawing.Point(779, 0);
		this.closePanel.Name = StringTable.GetString(1114701199);
		this.closePanel.Size = new System.Drawing.Size(113, 36);
		this.closePanel.TabIndex = 0;
		this.closeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1114686932));
		this.closeButton.Location = new System.Drawing.Point(17, 6);
		this.closeButton.Name = StringTable.GetString(1114686969);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 0;
		this.closeButton.Text = StringTable.GetString(1114686952);
		this.closeButton.Click += this.CloseButton_Click;
		this.mainPanel.BorderStyle = BorderStyles.NoBorder;
		this.mainPanel.Controls.Add(this.bodyPanel);
		this.mainPanel.Controls.Add(this.filterPanel);
		this.mainPanel.Dock = DockStyle.Fill;
		this.mainPanel.Location = new System.Drawing.Point(0, 0);
		this.mainPanel.Name = StringTable.GetString(1114636634);
		this.mainPanel.Size = new System.Drawing.Size(892, 473);
		this.mainPanel.TabIndex = 0;
		this.openDocumentButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1114879245));
		this.openDocumentButton.Location = new System.Drawing.Point(9, 6);
		this.openDocumentButton.Name = StringTable.GetString(1114879285);
		this.openDocumentButton.Size = new System.Drawing.Size(101, 24);
		this.openDocumentButton.TabIndex = 34;
		this.openDocumentButton.Text = StringTable.GetString(1114879271);
		this.openDocumentButton.Click += this.OpenDocumentButton_Click;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(892, 473);
		base.Controls.Add(this.mainPanel);
		base.KeyPreview = true;
		base.Name = StringTable.GetString(1115508985);
		this.Text = StringTable.GetString(1115508960);
		base.FormClosing += this.Form_FormClosing;
		base.Load += this.Form_Load;
		base.Shown += this.Form_Shown;
		base.KeyDown += this.Form_KeyDown;
		base.Resize += this.Form_Resize;
		((ISupportInitialize)this.filterPanel).EndInit();
		this.filterPanel.ResumeLayout(false);
		((ISupportInitialize)this.itemCodeEdit.Properties).EndInit();
		((ISupportInitialize)this.invoiceNumberEdit.Properties).EndInit();
		((ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)this.dateToEdit.Properties).EndInit();
		((ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)this.dateFromEdit.Properties).EndInit();
		((ISupportInitialize)this.bodyPanel).EndInit();
		this.bodyPanel.ResumeLayout(false);
		((ISupportInitialize)this.splitContainer).EndInit();
		this.splitContainer.ResumeLayout(false);
		((ISupportInitialize)this.headerGrid).EndInit();
		((ISupportInitialize)this.headerView).EndInit();
		((ISupportInitialize)this.headerAltView).EndInit();
		this.pagerPanel.ResumeLayout(false);
		((ISupportInitialize)this.detailGrid).EndInit();
		((ISupportInitialize)this.detailView).EndInit();
		((ISupportInitialize)this.numberRepositoryItem).EndInit();
		((ISupportInitialize)this.amountRepositoryItem).EndInit();
		((ISupportInitialize)this.priceRepositoryItem).EndInit();
		((ISupportInitialize)this.alignedNumberRepositoryItem).EndInit();
		((ISupportInitialize)this.quantityRepositoryItem).EndInit();
		((ISupportInitialize)this.comboRepositoryItem).EndInit();
		((ISupportInitialize)this.textRepositoryItem).EndInit();
		((ISupportInitialize)this.detailAltView).EndInit();
		this.tabPanel.ResumeLayout(false);
		((ISupportInitialize)this.detailTabs).EndInit();
		this.detailTabs.ResumeLayout(false);
		((ISupportInitialize)this.buttonPanel).EndInit();
		this.buttonPanel.ResumeLayout(false);
		this.closePanel.ResumeLayout(false);
		((ISupportInitialize)this.mainPanel).EndInit();
		this.mainPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
