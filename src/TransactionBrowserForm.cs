/*
 * Lists records of one document type in a paged, filtered and sortable grid, and drives creating,
 * editing, approving and deleting them. Any filter, sort or page change calls RefreshGrid.
 * RefreshGrid first runs a count query to size the pages, then a list query with the same filter
 * and parameters for the current page. The isLoaded flag keeps those calls inert until OnFormLoad
 * has built the grid. Deleting builds one RecordWriter3 batch through DeleteRecord and its three
 * reversal helpers, which share dataQuery and pass the writer by reference. ShowSelectDialog
 * reuses the form as a modal picker that hands back the chosen id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Npgsql;
using DevExpress.XtraGrid.Views.Base;
using iResLib.Properties;

public sealed class TransactionBrowserForm : XtraForm
{
	/// <summary>
	/// Creates the helper objects; the query, price, data and validator helpers are bound to
	/// ConfigValues.Session. isLoaded starts false so that control changes made during setup do not
	/// query the database. The Select button stays hidden until ShowSelectDialog turns the form
	/// into a picker.
	/// </summary>
	public TransactionBrowserForm()
	{
		this.InitializeComponent();
		this.isLoaded = false;
		this.dataQuery = new QueryRunner(ConfigValues.Session);
		this.reportService = new ReportService();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.permissionChecker = new PermissionChecker();
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.journalWriter = new JournalWriter3();
		this.selectButton.Visible = false;
	}

	/// <summary>
	/// Order matters here. SetupGrid and SetupApprovalMenu run while isLoaded is still false, so
	/// their control changes do not trigger RefreshGrid. Only after that is the flag raised, the
	/// sort direction and location list set, and the first page loaded.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		this.SetupGrid();
		this.SetupApprovalMenu();
		this.isLoaded = true;
		this.sortDescendingButton.Checked = true;
		this.appDataService.FillWithBlank(this.locationComboBox, true);
		this.RefreshGrid();
		// The status list holds a blank entry plus two status texts. RefreshGrid compares
		// statusComboBox.Text against these same two texts to pick its status filter, so the texts
		// must stay in step.
		this.statusComboBox.Properties.Items.Clear();
		this.statusComboBox.Properties.Items.Add(string.Empty);
		this.statusComboBox.Properties.Items.Add(StringTable.ains(1114699996));
		this.statusComboBox.Properties.Items.Add(StringTable.ains(1114699976));
		// Under the alak license level the approval button is always hidden. Otherwise UiHelper
		// decides its visibility.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.alak)
		{
			this.approvalDropDownButton.Visible = false;
		}
		else
		{
			this.ApplyApprovalVisibility();
			// ShowSelectDialog hides the approval button before ShowDialog raises Load, and
			// ApplyApprovalVisibility could make it visible again. This check hides it once more
			// in picker mode.
			if (this.isSelectMode)
			{
				this.approvalDropDownButton.Visible = false;
			}
		}
		ValueConverter.ApplyButtonLook(this.bottomPanel);
		ValueConverter.ApplyButtonLook(this.newButton);
		ValueConverter.ApplyButtonLook(this.editButton);
		ValueConverter.ApplyButtonLook(this.deleteButton);
		ValueConverter.ApplyButtonLook(this.closeButton);
		ValueConverter.ApplyButtonLook(this.nextPageButton);
		ValueConverter.ApplyButtonLook(this.previousPageButton);
		ValueConverter.ApplyButtonLook(this.selectButton);
		ValueConverter.ApplyButtonLook(this.approvalDropDownButton);
	}

	/// <summary>
	/// Builds the approval drop-down with two items, one that sets the flag and one that clears it.
	/// Each item's Hint is the exact string that OnApprovalItemClick compares to choose true or
	/// false, so changing a Hint changes which value gets written. Both items are registered with
	/// barManager, which is attached to this form.
	/// </summary>
	private void SetupApprovalMenu()
	{
		this.dropDownMenu = new GridContextMenu(this);
		this.dropDownMenu.AddStandardButtons(true, true, true, false, false);
		this.barManager.Form = this;
		this.approvalPopupMenu.Manager = this.barManager;
		DevExpress.XtraBars.BarButtonItem barButtonItem = new DevExpress.XtraBars.BarButtonItem();
		barButtonItem.Caption = StringTable.ains(1114699908);
		barButtonItem.Id = 0;
		barButtonItem.Hint = StringTable.ains(1114680445);
		barButtonItem.Glyph = Resources.checkbox_yes;
		barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnApprovalItemClick);
		this.approvalPopupMenu.ItemLinks.Add(barButtonItem);
		this.barManager.Items.Add(barButtonItem);
		barButtonItem = new DevExpress.XtraBars.BarButtonItem();
		barButtonItem.Caption = StringTable.ains(1114699943);
		barButtonItem.Id = 1;
		barButtonItem.Hint = StringTable.ains(1114674242);
		barButtonItem.Glyph = Resources.checkbox_no;
		barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnApprovalItemClick);
		this.approvalPopupMenu.ItemLinks.Add(barButtonItem);
		this.barManager.Items.Add(barButtonItem);
		this.approvalDropDownButton.DropDownControl = this.approvalPopupMenu;
	}

	private void OnApprovalItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		// Applies approve or unapprove to each selected row, one committed batch per row. The Hint
		// of the clicked menu item decides the flag value. The grid reloads after each row that
		// succeeds, so every id is read from its row handle before the first reload happens.
		string[] ids = new string[this.gridView.GetSelectedRows().Length];
		int[] rowHandles = this.gridView.GetSelectedRows();
		string message = string.Empty;
		for (int i = 0; i < ids.Length; i++)
		{
			ids[i] = this.gridView.GetRowCellValue(rowHandles[i], StringTable.ains(1114684745)).ToString();
		}
		for (int i = 0; i < ids.Length; i++)
		{
			RecordWriter3 writer = new RecordWriter3();
			writer.Begin(RecordWriter3.BatchAction.alij, this.headerTableName);
			// If the Hint matches neither item, no value is set, but the command with its where
			// clause is still queued and executed.
			if (e.Item.Hint == StringTable.ains(1114680445))
			{
				writer.SetValue(StringTable.ains(1114700156), true);
			}
			else if (e.Item.Hint == StringTable.ains(1114674242))
			{
				writer.SetValue(StringTable.ains(1114700156), false);
			}
			writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), ids[i], string.Empty);
			writer.EndCommand();
			int result = writer.Execute(out message);
			writer = null;
			// Only a zero result from Execute is followed by a reload. Any other result leaves the
			// grid as it is, and the returned message is not shown.
			if (result == 0)
			{
				this.RefreshGrid();
			}
		}
	}

	/// <summary>
	/// UiHelper sets the approval button's visibility. OnFormLoad may override that result
	/// afterwards for picker mode.
	/// </summary>
	private void ApplyApprovalVisibility()
	{
		UiHelper.SetDropDownVisibility(this.approvalDropDownButton);
	}

	/// <summary>
	/// Maps the caption chosen in sortComboBox to the column named in the ordering clause. Some
	/// captions map to the same name and others to a different column name. Any caption not listed,
	/// including an empty one, falls back to the same column as the first caption, so RefreshGrid
	/// always gets a usable sort column.
	/// </summary>
	private string GetSortColumn(string caption)
	{
		string column = string.Empty;
		if (caption == StringTable.ains(1114686184))
		{
			column = StringTable.ains(1114684745);
		}
		else if (caption == StringTable.ains(1114686090))
		{
			column = StringTable.ains(1114686090);
		}
		else if (caption == StringTable.ains(1115367547))
		{
			column = StringTable.ains(1115376563);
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
			column = StringTable.ains(1115376550);
		}
		else if (caption == StringTable.ains(1114637804))
		{
			column = StringTable.ains(1114982423);
		}
		else if (caption == StringTable.ains(1114887341))
		{
			column = StringTable.ains(1114887335);
		}
		else
		{
			column = StringTable.ains(1114684745);
		}
		return column;
	}

	/// <summary>
	/// Sets up the grid context menu, the twelve grid columns and the sort and day lists. It also
	/// sets the default date range to the current calendar month. All of this runs before isLoaded
	/// is set, so the change events raised here leave the grid unqueried.
	/// </summary>
	private void SetupGrid()
	{
		this.gridMenu = new GridContextMenu(this);
		this.gridMenu.SetMenuFlags(true, true);
		this.gridMenu.AddStandardButtons(true, true, true, false, false);
		this.gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(this.OnGridMenuItemInvoked));
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700272), StringTable.ains(1114735476), StringTable.ains(1114735476), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114682340), StringTable.ains(1114646133), StringTable.ains(1114646133), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 150, false, string.Empty, true, 1);
		// The amount column's format string is a fixed prefix followed by
		// AppSettings.MoneyRoundingDecimals. For example, a setting of 2 appends "2" to the
		// prefix.
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114637804), StringTable.ains(1114982423), StringTable.ains(1114982423), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114887341), StringTable.ains(1114887335), StringTable.ains(1114887335), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
		this.sortComboBox.Properties.Items.Add(StringTable.ains(1114686184));
		this.sortComboBox.Properties.Items.Add(StringTable.ains(1114686090));
		this.sortComboBox.Properties.Items.Add(StringTable.ains(1114700084));
		this.sortComboBox.Properties.Items.Add(StringTable.ains(1114682340));
		this.sortComboBox.Properties.Items.Add(StringTable.ains(1114689368));
		this.sortComboBox.Properties.Items.Add(StringTable.ains(1114686122));
		this.sortComboBox.Properties.Items.Add(StringTable.ains(1114887341));
		this.sortComboBox.EditValue = StringTable.ains(1114686090);
		this.daysComboBox.Properties.Items.Add(string.Empty);
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114674298));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114674266));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114637936));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114637929));
		this.daysComboBox.Properties.Items.Add(StringTable.ains(1114637922));
		this.daysComboBox.EditValue = string.Empty;
		// The day filter controls are hidden, and daysComboBox starts blank. With a blank value
		// RefreshGrid adds neither the day clause nor its parameter.
		this.daysLabel.Visible = false;
		this.daysComboBox.Visible = false;
		this.daysSuffixLabel.Visible = false;
		// The range runs from the first day of this month to one second before the first of next
		// month. In a 30-day month that is day 1 at 00:00:00 through day 30 at 23:59:59.
		DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		DateTime endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		endDate = endDate.AddMonths(1).AddSeconds(-1.0);
		this.startDateEdit.EditValue = startDate;
		this.endDateEdit.EditValue = endDate;
	}

	/// <summary>
	/// Turns the browser into a modal picker. New, Edit, Delete and the approval button are hidden,
	/// and Select is shown. The return value stays -1 unless OnSelectClick runs, which sets it to 1
	/// and stores the id that GetSelectedValue returns.
	/// </summary>
	public int ShowSelectDialog()
	{
		this.isSelectMode = true;
		this.newButton.Visible = false;
		this.selectButton.Visible = true;
		this.editButton.Visible = false;
		this.deleteButton.Visible = false;
		this.approvalDropDownButton.Visible = false;
		base.ShowDialog();
		return this.dialogResultCode;
	}

	public void SetSelectedValue(string value)
	{
		this.selectedValue = value;
	}

	public string GetSelectedValue()
	{
		return this.selectedValue;
	}

	/// <summary>
	/// In picker mode the right-click menu is suppressed, so New, Edit and Delete cannot be reached
	/// through it.
	/// </summary>
	private void OnGridMouseUp(object sender, MouseEventArgs e)
	{
		if (this.isSelectMode)
		{
			return;
		}
		if (e.Button == MouseButtons.Right)
		{
			this.gridMenu.ShowGridMenu(this.gridControl, e.Location, Control.MousePosition);
		}
	}

	/// <summary>
	/// Compares the invoked item's text with the three standard menu texts and calls the matching
	/// button handler with null arguments. An unknown item does nothing.
	/// </summary>
	private void OnGridMenuItemInvoked(object sender, object item)
	{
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

	/// <summary>
	/// Rebuilds the current page. The count and list statements get the same filter text and the
	/// same parameters, so the record total matches the rows being paged. The page total is the
	/// count divided by AppSettings.RecordPageSize, rounded up. An out-of-range pageIndex is reset
	/// to 0 before the list query runs, and the new query objects are created on each call.
	/// </summary>
	public void RefreshGrid()
	{
		if (!this.isLoaded)
		{
			return;
		}
		string filter = string.Empty;
		string listSql = string.Empty;
		string countSql = string.Empty;
		long pageTotal = 0L;
		DateTime sinceDate = DateTime.Now;
		int days = 0;
		long recordCount = 0L;
		DateTime endDate = this.endDateEdit.DateTime;
		this.countQuery = new QueryRunner(ConfigValues.Session);
		this.listQuery = new QueryRunner(ConfigValues.Session);
		listSql = string.Concat(new string[]
		{
			StringTable.ains(1115375680),
			this.documentType,
			StringTable.ains(1114637422),
			DocumentTypes.ItemEntryScreenAlt,
			StringTable.ains(1115375861),
			this.queryTableName,
			StringTable.ains(1115375767)
		});
		countSql = string.Concat(new string[]
		{
			StringTable.ains(1115375748),
			this.documentType,
			StringTable.ains(1114637422),
			DocumentTypes.ItemEntryScreenAlt,
			StringTable.ains(1115375861),
			this.queryTableName,
			StringTable.ains(1115375767)
		});
		// A non-blank day choice appends the day clause and moves sinceDate back by that many days
		// from now. For example, 7 days gives now minus 7 days. The matching parameter is added
		// only when days is above 0.
		if (!this.daysComboBox.EditValue.ToString().Equals(string.Empty))
		{
			filter = StringTable.ains(1114637355);
			days = Convert.ToInt32(this.daysComboBox.EditValue);
			sinceDate = sinceDate.AddDays((double)days * -1.0);
			listSql += filter;
			countSql += filter;
		}
		filter = StringTable.ains(1115375920);
		filter += StringTable.ains(1114637675);
		if (!this.locationComboBox.Text.Equals(string.Empty))
		{
			filter += StringTable.ains(1115376032);
		}
		// The two status texts add the same clause shape, differing only in document type. A blank
		// status adds no status clause.
		if (this.statusComboBox.Text.Equals(StringTable.ains(1114699996)))
		{
			filter = filter + StringTable.ains(1115379312) + DocumentTypes.ItemEntryScreen + StringTable.ains(1114638219);
		}
		if (this.statusComboBox.Text.Equals(StringTable.ains(1114699976)))
		{
			filter = filter + StringTable.ains(1115379312) + DocumentTypes.ItemEntryScreenAlt + StringTable.ains(1114638219);
		}
		listSql += filter;
		countSql += filter;
		this.countQuery.SetSql(countSql);
		// The search text fills five parameters, each wrapped on both sides by the same affix.
		this.countQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.countQuery.AddParameter(StringTable.ains(1114958484), this.locationComboBox.EditValue);
		this.countQuery.AddParameter(StringTable.ains(1114687450), this.startDateEdit.EditValue);
		this.countQuery.AddParameter(StringTable.ains(1114683844), endDate);
		if (days > 0)
		{
			this.countQuery.AddParameter(StringTable.ains(1114637767), sinceDate);
		}
		DataTable countTable = null;
		// A nonzero return from Query ends the refresh before any page or label is updated.
		if (this.countQuery.Query(StringTable.ains(1114678444), ref countTable, true) > 0)
		{
			return;
		}
		if (countTable.Rows.Count > 0)
		{
			recordCount = Convert.ToInt64(countTable.Rows[0][StringTable.ains(1114637804)]);
		}
		this.countQuery = null;
		// Rounds the page count up. For example, 45 records with a page size of 20 give 45 / 20 =
		// 2 with remainder 5, so there are 3 pages; exactly 40 records give 2 pages.
		if (recordCount % AppSettings.RecordPageSize == 0L)
		{
			pageTotal = recordCount / AppSettings.RecordPageSize;
		}
		else
		{
			pageTotal = recordCount / AppSettings.RecordPageSize + 1L;
		}
		this.pageCount = pageTotal;
		// pageIndex is zero-based. For example, pageIndex 3 means page 4, which is beyond a total
		// of 3 pages, so the index drops back to the first page. This covers filter changes that
		// shrink the result.
		if (this.pageIndex + 1L > pageTotal)
		{
			this.pageIndex = 0L;
		}
		// With zero or one page both navigation buttons are off. Otherwise Previous is off on the
		// first page and Next is off on the last. This keeps the page buttons from moving
		// pageIndex outside 0 to pageCount - 1.
		if (pageTotal == 1L || pageTotal == 0L)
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
		if (pageTotal == 0L)
		{
			this.pageLabel.Text = StringTable.ains(1114678098);
		}
		else
		{
			this.pageLabel.Text = StringTable.ains(1114637720) + (this.pageIndex + 1L).ToString() + StringTable.ains(1114637715) + pageTotal.ToString();
		}
		if (recordCount > 0L)
		{
			this.recordCountLabel.Text = StringTable.ains(1114637709) + recordCount.ToString() + StringTable.ains(1114670870);
		}
		else
		{
			this.recordCountLabel.Text = StringTable.ains(1114637728);
		}
		if (this.sortAscendingButton.Checked)
		{
			listSql = listSql + StringTable.ains(1114636869) + this.GetSortColumn(this.sortComboBox.Text) + StringTable.ains(1114636918);
		}
		else
		{
			listSql = listSql + StringTable.ains(1114636869) + this.GetSortColumn(this.sortComboBox.Text) + StringTable.ains(1114636898);
		}
		// The page size and then pageIndex × RecordPageSize are appended to the statement. For
		// example, with pageIndex 2 and a page size of 20 the second number is 40.
		listSql = listSql + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (this.pageIndex * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);
		this.listQuery.SetSql(listSql);
		this.listQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.listQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.listQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.listQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.listQuery.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + this.searchTextEdit.Text + StringTable.ains(1114637616));
		this.listQuery.AddParameter(StringTable.ains(1114958484), this.locationComboBox.EditValue);
		this.listQuery.AddParameter(StringTable.ains(1114687450), this.startDateEdit.EditValue);
		this.listQuery.AddParameter(StringTable.ains(1114683844), endDate);
		if (days > 0)
		{
			this.listQuery.AddParameter(StringTable.ains(1114637767), sinceDate);
		}
		DataTable listTable = null;
		if (this.listQuery.Query(StringTable.ains(1114678444), ref listTable, true) > 0)
		{
			return;
		}
		// Adds a text status column that the grid shows. Rows whose type field equals
		// ItemEntryScreenAlt get the second status text, and every other row gets the first one.
		listTable.Columns.Add(StringTable.ains(1114637910), typeof(string));
		int rowIndex = 0;
		foreach (DataRow dataRow in listTable.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringTable.ains(1114687429)]).Equals(DocumentTypes.ItemEntryScreenAlt))
			{
				listTable.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
			}
			else
			{
				listTable.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
			}
			rowIndex++;
		}
		// Saves the first selected row handle so it can be reselected after the data source is
		// replaced. With no selection, indexing the empty array throws, the exception is
		// swallowed, and the handle stays -1.
		int selectedRow = -1;
		try
		{
			selectedRow = this.gridView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		// Multi-select is turned back on at each refresh because OnGridEnter turns it off.
		this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridControl.DataSource = listTable;
		this.listQuery = null;
		this.gridView.ClearSelection();
		this.gridView.SelectRow(selectedRow);
		this.listQuery = null;
	}

	/// <summary>
	/// Stretches the search box to leave 120 px at the right edge and places the search and reset
	/// buttons 5 px apart after it. For example, at form width 880 with the box's Left at 114, the
	/// box is 646 wide, search starts at 765 and reset at 812.
	/// </summary>
	private void OnFormResize(object sender, EventArgs e)
	{
		try
		{
			this.searchTextEdit.Width = base.Width - this.searchTextEdit.Left - 120;
			this.searchButton.Left = this.searchTextEdit.Left + this.searchTextEdit.Width + 5;
			this.resetButton.Left = this.searchButton.Left + this.searchButton.Width + 5;
		}
		catch (Exception)
		{
		}
	}

	private void OnSearchClick(object sender, EventArgs e)
	{
		this.RefreshGrid();
	}

	/// <summary>
	/// pageIndex is moved before RefreshGrid. RefreshGrid's button enabling keeps Previous unusable
	/// on the first page and Next unusable on the last.
	/// </summary>
	private void OnPreviousPageClick(object sender, EventArgs e)
	{
		this.pageIndex -= 1L;
		this.RefreshGrid();
	}

	private void OnNextPageClick(object sender, EventArgs e)
	{
		this.pageIndex += 1L;
		this.RefreshGrid();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Clears the search text and sets the location back to AppSettings.OfficeCode, then reloads.
	/// </summary>
	private void OnResetClick(object sender, EventArgs e)
	{
		this.searchTextEdit.Text = string.Empty;
		this.locationComboBox.EditValue = AppSettings.OfficeCode;
		this.RefreshGrid();
	}

	private void OnFilterChanged(object sender, EventArgs e)
	{
		this.RefreshGrid();
	}

	private void OnSortColumnChanged(object sender, EventArgs e)
	{
		this.RefreshGrid();
	}

	/// <summary>
	/// The permission check hands back an approval reference, which goes to the new entry form. If
	/// ValueConverter.IsFormOpen returns true, the new form is dropped without being shown.
	/// </summary>
	private void OnNewClick(object sender, EventArgs e)
	{
		string approvalReference;
		if (!this.permissionChecker.CheckPermission(StringTable.ains(1115378751), PermissionChecker.AccessLevel.ierr, true, out approvalReference))
		{
			return;
		}
		ItemEntryForm itemForm = new ItemEntryForm();
		itemForm.approvalReference = approvalReference;
		if (ValueConverter.IsFormOpen(itemForm, base.MdiParent, false, true))
		{
			itemForm = null;
			return;
		}
		itemForm.MdiParent = base.MdiParent;
		itemForm.Show();
	}

	private void OnEditClick(object sender, EventArgs e)
	{
		string approvalReference = string.Empty;
		// With AppSettings.EnterpriseLicense the permission check is skipped entirely, and
		// approvalReference stays empty.
		if (!AppSettings.EnterpriseLicense && !this.permissionChecker.CheckPermission(StringTable.ains(1115378751), PermissionChecker.AccessLevel.iedt, true, out approvalReference))
		{
			return;
		}
		int rowHandle = -1;
		string id = string.Empty;
		string message = string.Empty;
		try
		{
			rowHandle = this.gridView.GetSelectedRows()[0];
			id = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
			message = StringTable.ains(1114685906);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// A non-empty message from GetDuplicateMessage blocks the edit and is shown to the user.
		// The id, header table, machine name and ChildSettings are passed in.
		message = this.appDataService.GetDuplicateMessage(id, this.headerTableName, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
		if (message != string.Empty)
		{
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		ItemEntryForm itemForm = new ItemEntryForm(id, StringTable.ains(1114680917));
		itemForm.approvalReference = approvalReference;
		if (ValueConverter.IsFormOpen(itemForm, base.MdiParent, false, true, id))
		{
			itemForm = null;
			return;
		}
		itemForm.MdiParent = base.MdiParent;
		itemForm.Show();
	}

	/// <summary>
	/// Deletes every selected row after one permission check and one confirmation. Row handles stay
	/// valid through the loop because DeleteRecord never reloads the grid; the grid is refreshed
	/// once at the end.
	/// </summary>
	private void OnDeleteClick(object sender, EventArgs e)
	{
		string approvalReference;
		if (!this.permissionChecker.CheckPermission(StringTable.ains(1115378751), PermissionChecker.AccessLevel.iept, true, out approvalReference))
		{
			return;
		}
		string id = string.Empty;
		string message = string.Empty;
		int count = 0;
		if (this.gridView.GetSelectedRows().Length == 0)
		{
			message = StringTable.ains(1114794714);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		message = string.Format(StringTable.ains(1114797865), new object[0]);
		if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		{
			return;
		}
		int[] selectedRows = this.gridView.GetSelectedRows();
		for (int i = 0; i < selectedRows.Length; i++)
		{
			int rowHandle = selectedRows[i];
			count++;
			id = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
			this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
			message = this.appDataService.GetDuplicateMessage(id, this.headerTableName, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
			// Returning here skips the remaining rows and the final RefreshGrid. Rows deleted in
			// earlier iterations stay deleted.
			if (message != string.Empty)
			{
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			this.DeleteRecord(true, id, approvalReference);
		}
		if (count == 0)
		{
			message = StringTable.ains(1114685906);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		this.RefreshGrid();
	}

	/// <summary>
	/// Reverses the entries linked to the document. It shares dataQuery with the other reversal
	/// steps, so each step has to set its own statement and parameters before it runs. If the query
	/// fails, writer is set to null.
	/// </summary>
	private void ReverseLinkedEntries(string id, ref RecordWriter3 writer)
	{
		string prefix = string.Empty;
		this.dataQuery.SetSql(StringTable.ains(1115378221));
		this.dataQuery.AddParameter(StringTable.ains(1115381665), id);
		DataTable dataTable = null;
		if (this.dataQuery.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
		{
			writer = null;
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			prefix = ValueConverter.ToText(dataRow[StringTable.ains(1115342924)]);
			string suffix = ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
			// The first argument joins the row's two fields with a fixed separator string between
			// them.
			this.priceCalculator.ure(prefix + StringTable.ains(1114678098) + suffix, ValueConverter.ToText(dataRow[StringTable.ains(1114679816)]), ValueConverter.ToText(dataRow[StringTable.ains(1115346733)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]), ref writer);
		}
	}

	/// <summary>
	/// Builds a single RecordWriter3 batch in this order: balance reversal, journal header, linked
	/// entries (aljn mode only), the priceCalculator.uri step, detail line reversal, then deletion
	/// of detail rows and then of header rows. Execute runs once at the end. When a helper nulls
	/// the writer, the method stops before Execute, so none of the queued commands run. SetProgress
	/// marks 0, 30, 60 and 80.
	/// </summary>
	private void DeleteRecord(bool confirmed, string id, string approvalReference)
	{
		string recordId = id;
		ValueConverter.SetProgress(0);
		string message = string.Empty;
		RecordWriter3 writer = new RecordWriter3();
		this.ReverseBalances(id, ref writer);
		if (writer == null)
		{
			// message is still empty at this point, so the error text carries only the formatted
			// record id.
			ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordId), message);
			return;
		}
		ValueConverter.SetProgress(30);
		this.journalWriter.WriteHeader(id, ref writer);
		if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aljn)
		{
			this.ReverseLinkedEntries(id, ref writer);
			if (writer == null)
			{
				ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordId), message);
				return;
			}
		}
		this.priceCalculator.uri(id, this.documentType, StringTable.ains(1114675194), ref writer);
		this.ReverseDetailLines(id, ref writer);
		if (writer == null)
		{
			ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordId), message);
			return;
		}
		ValueConverter.SetProgress(60);
		writer.Begin(RecordWriter3.BatchAction.alim, this.detailTableName);
		writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), id, string.Empty);
		writer.EndCommand();
		ValueConverter.SetProgress(80);
		writer.Begin(RecordWriter3.BatchAction.alim, this.headerTableName);
		writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), id, string.Empty);
		writer.EndCommand();
		int result = writer.Execute(out message);
		writer = null;
		// Only a zero result writes the audit entry, with the approval reference from the
		// permission check. Any other result shows the Execute message.
		if (result == 0)
		{
			NoOpHelper.WriteAudit(NoOpHelper.AuditAction.airn, this.documentType, StringTable.ains(1115378002), string.Empty, id, NoOpHelper.AuditSource.airc, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, approvalReference);
			return;
		}
		ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordId), message);
	}

	/// <summary>
	/// Queues a reversing entry for every balance row of the document (amount multiplied by -1),
	/// then queues deletion of those rows. If the query fails, writer is set to null, so the caller
	/// drops the whole batch.
	/// </summary>
	private void ReverseBalances(string id, ref RecordWriter3 writer)
	{
		string account = string.Empty;
		decimal amount = default(decimal);
		this.dataQuery.SetSql(StringTable.ains(1115378333));
		this.dataQuery.AddParameter(StringTable.ains(1115378653), id);
		DataTable dataTable = null;
		if (this.dataQuery.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
		{
			writer = null;
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			account = ValueConverter.ToText(dataRow[StringTable.ains(1115326819)]);
			amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
			// Each row queues an entry with its amount negated and a second amount of zero. For
			// example, a balance of 150.00 queues -150.00.
			this.reportService.WriteEntryReport(account, this.documentType, amount * decimal.MinusOne, default(decimal), ref writer);
		}
		// The delete of the balance rows is queued even when the query returned no rows.
		writer.Begin(RecordWriter3.BatchAction.alim, StringTable.ains(1115378500));
		writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), id, string.Empty);
		writer.EndCommand();
	}

	/// <summary>
	/// Reverses stock per detail line. The kind of reversal depends on the posting mode, and no
	/// reversal is queued for a mode other than aljn or aljo. If the query fails, writer is set to null.
	/// </summary>
	private void ReverseDetailLines(string id, ref RecordWriter3 writer)
	{
		this.dataQuery.SetSql(StringTable.ains(1115380831));
		this.dataQuery.AddParameter(StringTable.ains(1114698231), id);
		DataTable dataTable = null;
		if (this.dataQuery.Query(this.detailTableName, ref dataTable, true) > 0)
		{
			writer = null;
			return;
		}
		// A null table returns without nulling the writer, so DeleteRecord carries on with the
		// batch.
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			string lineId = ValueConverter.ToText(dataRow[StringTable.ains(1114644440)]);
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aljn)
			{
				// In aljn mode each line gets the ure step and a stock quantity posting with the
				// flag set to true.
				this.priceCalculator.ure(lineId, id, ValueConverter.ToText(dataRow[StringTable.ains(1115295113)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663214)]), ref writer);
				this.priceCalculator.PostStockQuantity(ValueConverter.ToText(dataRow[StringTable.ains(1114663214)]), ValueConverter.ToText(dataRow[StringTable.ains(1115140411)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dataRow[StringTable.ains(1114959212)]), ValueConverter.ToText(dataRow[StringTable.ains(1114682231)]), true, ref writer);
			}
			else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aljo)
			{
				// In aljo mode each line gets the single urg step, using the line's own id field
				// and others from the same row.
				this.priceCalculator.urg(ValueConverter.ToText(dataRow[StringTable.ains(1114644440)]), ValueConverter.ToText(dataRow[StringTable.ains(1114684745)]), ValueConverter.ToText(dataRow[StringTable.ains(1115378684)]), ValueConverter.ToText(dataRow[StringTable.ains(1115140411)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663403)]), ref writer);
			}
		}
	}

	/// <summary>
	/// Keeps the two sort buttons mutually exclusive. Checking one unchecks the other, and that
	/// fires the other's handler, which sees it unchecked and re-checks this one. RefreshGrid can
	/// therefore run more than once per click.
	/// </summary>
	private void OnAscendingCheckedChanged(object sender, EventArgs e)
	{
		if (this.sortAscendingButton.Checked)
		{
			this.sortDescendingButton.Checked = false;
		}
		else
		{
			this.sortDescendingButton.Checked = true;
		}
		this.RefreshGrid();
	}

	private void OnDescendingCheckedChanged(object sender, EventArgs e)
	{
		if (this.sortDescendingButton.Checked)
		{
			this.sortAscendingButton.Checked = false;
		}
		else
		{
			this.sortAscendingButton.Checked = true;
		}
		this.RefreshGrid();
	}

	private void OnSearchKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.RefreshGrid();
		}
	}

	/// <summary>
	/// A new day choice restarts paging at the first page.
	/// </summary>
	private void OnDaysChanged(object sender, EventArgs e)
	{
		this.pageIndex = 0L;
		this.RefreshGrid();
	}

	private void OnSortKeyDown(object sender, KeyEventArgs e)
	{
	}

	private void OnDaysKeyDown(object sender, KeyEventArgs e)
	{
	}

	/// <summary>
	/// Ctrl key combinations in the grid go to ValueConverter.HandleShortcut along with
	/// daysComboBox and newButton.
	/// </summary>
	private void OnGridKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Control)
		{
			ValueConverter.HandleShortcut(e.KeyCode, this.daysComboBox, this.newButton);
		}
	}

	/// <summary>
	/// Turns multi-select off whenever the grid gets focus. RefreshGrid turns it on again, so
	/// approval and delete act on several rows only until the grid is entered.
	/// </summary>
	private void OnGridEnter(object sender, EventArgs e)
	{
		this.gridView.OptionsSelection.MultiSelect = false;
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	/// <summary>
	/// Takes the id of the first selected row, sets dialogResultCode to 1 and closes.
	/// ShowSelectDialog then returns 1, and GetSelectedValue returns the id. With no selection a
	/// message is shown and the dialog stays open.
	/// </summary>
	private void OnSelectClick(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string id = string.Empty;
		try
		{
			rowHandle = this.gridView.GetSelectedRows()[0];
			id = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
			MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		this.dialogResultCode = 1;
		this.selectedValue = id;
		base.Close();
	}

	/// <summary>
	/// Double-click selects only when the Select button is visible, which happens in picker mode.
	/// </summary>
	private void OnGridDoubleClick(object sender, EventArgs e)
	{
		if (!this.selectButton.Visible)
		{
			return;
		}
		this.OnSelectClick(null, null);
	}

	private void OnSearchEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	private void OnSortEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	/// <summary>
	/// Maps keys to actions. Ctrl+End closes the form, F5 focuses the search box and F6 the grid.
	/// F9, F11 and F12 run New, Edit and Delete, each only while its button is enabled.
	/// </summary>
	private void HandleShortcut(Keys key, bool control, ref bool handled)
	{
		handled = true;
		if (key <= Keys.F11)
		{
			switch (key)
			{
			case Keys.End:
				if (control)
				{
					this.OnCloseClick(null, null);
					return;
				}
				handled = true;
				break;
			default:
				switch (key)
				{
				case Keys.F5:
					this.searchTextEdit.Focus();
					break;
				case Keys.F6:
					this.gridControl.Focus();
					break;
				case Keys.F7:
				case Keys.F8:
					break;
				case Keys.F9:
					if (this.newButton.Enabled)
					{
						this.OnNewClick(null, null);
					}
					break;
				case Keys.F10:
					break;
				case Keys.F11:
					if (this.editButton.Enabled)
					{
						this.OnEditClick(null, null);
					}
					break;
				default:
					handled = true;
					break;
				}
				break;
			}
		}
		else if (key != Keys.F12)
		{
			handled = true;
		}
		else if (this.deleteButton.Enabled)
		{
			this.OnDeleteClick(null, null);
		}
	}

	/// <summary>
	/// KeyPreview is on, so this sees keys before the focused control does.
	/// </summary>
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		bool handled = true;
		this.HandleShortcut(e.KeyCode, e.Control, ref handled);
		if (!handled)
		{
			e.Handled = handled;
		}
	}

	private void OnLocationChanged(object sender, EventArgs e)
	{
		this.RefreshGrid();
	}

	/// <summary>
	/// Blocks the grid's built-in context menu, leaving the menu shown by OnGridMouseUp as the only
	/// one.
	/// </summary>
	private void OnGridPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void OnStatusChanged(object sender, EventArgs e)
	{
		this.RefreshGrid();
	}

	/// <summary>
	/// A new start or end date restarts paging at the first page.
	/// </summary>
	private void OnStartDateChanged(object sender, EventArgs e)
	{
		this.pageIndex = 0L;
		this.RefreshGrid();
	}

	private void OnEndDateChanged(object sender, EventArgs e)
	{
		this.pageIndex = 0L;
		this.RefreshGrid();
	}

	/// <summary>
	/// Stores the first selected row and its id in fields, then opens the detail view for that id.
	/// With no selection a message is shown instead.
	/// </summary>
	private void OnShowDetailClick(object sender, EventArgs e)
	{
		try
		{
			this.currentRowHandle = this.gridView.GetSelectedRows()[0];
			this.currentId = this.gridView.GetRowCellValue(this.currentRowHandle, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
			this.currentMessage = StringTable.ains(1114685906);
			MessageBox.Show(this.currentMessage, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		DetailForm3 detailForm = new DetailForm3(ActionKeys.ItemEntryScreenKey, this.currentId, this);
		detailForm.llp();
	}

	private void OnApprovalButtonClick(object sender, EventArgs e)
	{
		this.approvalDropDownButton.ShowDropDown();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out three regions. filterPanel is docked at the top and holds search, sort, location,
	/// dates and the record count. gridPanel fills the rest with the grid, and bottomPanel, docked
	/// below it, holds paging, action and dialog buttons. The status and day controls are placed
	/// but start hidden.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TransactionBrowserForm));
		this.editButton = new DevExpress.XtraEditors.SimpleButton();
		this.filterPanel = new DevExpress.XtraEditors.PanelControl();
		this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.dateToLabel = new System.Windows.Forms.Label();
		this.dateRangeLabel = new System.Windows.Forms.Label();
		this.statusComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.statusLabel = new System.Windows.Forms.Label();
		this.locationLabel = new System.Windows.Forms.Label();
		this.locationComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.daysSuffixLabel = new System.Windows.Forms.Label();
		this.daysComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.daysLabel = new System.Windows.Forms.Label();
		this.sortDescendingButton = new DevExpress.XtraEditors.CheckButton();
		this.sortAscendingButton = new DevExpress.XtraEditors.CheckButton();
		this.sortComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.sortLabel = new System.Windows.Forms.Label();
		this.resetButton = new DevExpress.XtraEditors.SimpleButton();
		this.searchButton = new DevExpress.XtraEditors.SimpleButton();
		this.recordCountLabel = new System.Windows.Forms.Label();
		this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
		this.searchLabel = new System.Windows.Forms.Label();
		this.pageLabel = new System.Windows.Forms.Label();
		this.gridControl = new DevExpress.XtraGrid.GridControl();
		this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
		this.approvalDropDownButton = new DevExpress.XtraEditors.DropDownButton();
		this.dialogButtonPanel = new System.Windows.Forms.Panel();
		this.selectButton = new DevExpress.XtraEditors.SimpleButton();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
		this.newButton = new DevExpress.XtraEditors.SimpleButton();
		this.nextPageButton = new DevExpress.XtraEditors.SimpleButton();
		this.previousPageButton = new DevExpress.XtraEditors.SimpleButton();
		this.gridPanel = new DevExpress.XtraEditors.PanelControl();
		this.mainPanel = new DevExpress.XtraEditors.PanelControl();
		((System.ComponentModel.ISupportInitialize)this.filterPanel).BeginInit();
		this.filterPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.startDateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.startDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.endDateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.endDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.statusComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.locationComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.daysComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.sortComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.searchTextEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridControl).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).BeginInit();
		this.bottomPanel.SuspendLayout();
		this.dialogButtonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.gridPanel).BeginInit();
		this.gridPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.mainPanel).BeginInit();
		this.mainPanel.SuspendLayout();
		base.SuspendLayout();
		this.editButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114689039));
		this.editButton.Location = new Point(258, 6);
		this.editButton.Name = StringTable.ains(1114689075);
		this.editButton.Size = new Size(84, 24);
		this.editButton.TabIndex = 3;
		this.editButton.Text = StringTable.ains(1114637010);
		this.editButton.Click += new EventHandler(this.OnEditClick);
		this.filterPanel.BorderStyle = BorderStyles.NoBorder;
		this.filterPanel.Controls.Add(this.startDateEdit);
		this.filterPanel.Controls.Add(this.endDateEdit);
		this.filterPanel.Controls.Add(this.dateToLabel);
		this.filterPanel.Controls.Add(this.dateRangeLabel);
		this.filterPanel.Controls.Add(this.statusComboBox);
		this.filterPanel.Controls.Add(this.statusLabel);
		this.filterPanel.Controls.Add(this.locationLabel);
		this.filterPanel.Controls.Add(this.locationComboBox);
		this.filterPanel.Controls.Add(this.daysSuffixLabel);
		this.filterPanel.Controls.Add(this.daysComboBox);
		this.filterPanel.Controls.Add(this.daysLabel);
		this.filterPanel.Controls.Add(this.sortDescendingButton);
		this.filterPanel.Controls.Add(this.sortAscendingButton);
		this.filterPanel.Controls.Add(this.sortComboBox);
		this.filterPanel.Controls.Add(this.sortLabel);
		this.filterPanel.Controls.Add(this.resetButton);
		this.filterPanel.Controls.Add(this.searchButton);
		this.filterPanel.Controls.Add(this.recordCountLabel);
		this.filterPanel.Controls.Add(this.searchTextEdit);
		this.filterPanel.Controls.Add(this.searchLabel);
		this.filterPanel.Dock = DockStyle.Top;
		this.filterPanel.Location = new Point(0, 0);
		this.filterPanel.Name = StringTable.ains(1114685133);
		this.filterPanel.Size = new Size(864, 99);
		this.filterPanel.TabIndex = 0;
		this.startDateEdit.EditValue = null;
		this.startDateEdit.Location = new Point(458, 40);
		this.startDateEdit.Name = StringTable.ains(1114686740);
		this.startDateEdit.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.startDateEdit.Properties.Appearance.Options.UseFont = true;
		this.startDateEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.startDateEdit.Properties.ValidateOnEnterKey = true;
		this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.startDateEdit.Size = new Size(118, 20);
		this.startDateEdit.TabIndex = 69;
		this.startDateEdit.EditValueChanged += new EventHandler(this.OnStartDateChanged);
		this.endDateEdit.EditValue = null;
		this.endDateEdit.Location = new Point(612, 40);
		this.endDateEdit.Name = StringTable.ains(1114686818);
		this.endDateEdit.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.endDateEdit.Properties.Appearance.Options.UseFont = true;
		this.endDateEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.endDateEdit.Properties.ValidateOnEnterKey = true;
		this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.endDateEdit.Size = new Size(118, 20);
		this.endDateEdit.TabIndex = 72;
		this.endDateEdit.EditValueChanged += new EventHandler(this.OnEndDateChanged);
		this.dateToLabel.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.dateToLabel.Location = new Point(582, 40);
		this.dateToLabel.Name = StringTable.ains(1114693549);
		this.dateToLabel.Size = new Size(26, 18);
		this.dateToLabel.TabIndex = 71;
		this.dateToLabel.Text = StringTable.ains(1114686796);
		this.dateToLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.dateRangeLabel.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.dateRangeLabel.Location = new Point(331, 40);
		this.dateRangeLabel.Name = StringTable.ains(1114692412);
		this.dateRangeLabel.Size = new Size(121, 18);
		this.dateRangeLabel.TabIndex = 70;
		this.dateRangeLabel.Text = StringTable.ains(1114686639);
		this.dateRangeLabel.TextAlign = ContentAlignment.MiddleRight;
		this.statusComboBox.Location = new Point(180, 166);
		this.statusComboBox.Name = StringTable.ains(1114637006);
		this.statusComboBox.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.statusComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.statusComboBox.Size = new Size(84, 20);
		this.statusComboBox.TabIndex = 23;
		this.statusComboBox.Visible = false;
		this.statusComboBox.SelectedIndexChanged += new EventHandler(this.OnStatusChanged);
		this.statusLabel.Location = new Point(50, 166);
		this.statusLabel.Name = StringTable.ains(1114637052);
		this.statusLabel.Size = new Size(133, 18);
		this.statusLabel.TabIndex = 22;
		this.statusLabel.Text = StringTable.ains(1114637038);
		this.statusLabel.TextAlign = ContentAlignment.MiddleRight;
		this.statusLabel.Visible = false;
		this.locationLabel.Location = new Point(12, 37);
		this.locationLabel.Name = StringTable.ains(1114692580);
		this.locationLabel.Size = new Size(96, 18);
		this.locationLabel.TabIndex = 4;
		this.locationLabel.Text = StringTable.ains(1114882656);
		this.locationLabel.TextAlign = ContentAlignment.MiddleRight;
		this.locationComboBox.Location = new Point(114, 37);
		this.locationComboBox.Name = StringTable.ains(1114696488);
		this.locationComboBox.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.locationComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.locationComboBox.Properties.ValidateOnEnterKey = true;
		this.locationComboBox.Size = new Size(150, 20);
		this.locationComboBox.TabIndex = 5;
		this.locationComboBox.SelectedIndexChanged += new EventHandler(this.OnLocationChanged);
		this.daysSuffixLabel.Location = new Point(230, 192);
		this.daysSuffixLabel.Name = StringTable.ains(1114692529);
		this.daysSuffixLabel.Size = new Size(133, 18);
		this.daysSuffixLabel.TabIndex = 8;
		this.daysSuffixLabel.Text = StringTable.ains(1114636941);
		this.daysSuffixLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.daysComboBox.Location = new Point(180, 192);
		this.daysComboBox.Name = StringTable.ains(1114636977);
		this.daysComboBox.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.daysComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.daysComboBox.Size = new Size(44, 20);
		this.daysComboBox.TabIndex = 7;
		this.daysComboBox.SelectedIndexChanged += new EventHandler(this.OnDaysChanged);
		this.daysComboBox.KeyDown += new KeyEventHandler(this.OnDaysKeyDown);
		this.daysLabel.Location = new Point(47, 192);
		this.daysLabel.Name = StringTable.ains(1114692497);
		this.daysLabel.Size = new Size(136, 18);
		this.daysLabel.TabIndex = 6;
		this.daysLabel.Text = StringTable.ains(1114636973);
		this.daysLabel.TextAlign = ContentAlignment.MiddleRight;
		this.sortDescendingButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637131));
		this.sortDescendingButton.ImageLocation = ImageLocation.MiddleCenter;
		this.sortDescendingButton.Location = new Point(295, 59);
		this.sortDescendingButton.Name = StringTable.ains(1114637170);
		this.sortDescendingButton.Size = new Size(27, 25);
		this.sortDescendingButton.TabIndex = 12;
		this.sortDescendingButton.CheckedChanged += new EventHandler(this.OnDescendingCheckedChanged);
		this.sortAscendingButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637155));
		this.sortAscendingButton.ImageLocation = ImageLocation.MiddleCenter;
		this.sortAscendingButton.Location = new Point(268, 59);
		this.sortAscendingButton.Name = StringTable.ains(1114637065);
		this.sortAscendingButton.Size = new Size(27, 25);
		this.sortAscendingButton.TabIndex = 11;
		this.sortAscendingButton.CheckedChanged += new EventHandler(this.OnAscendingCheckedChanged);
		this.sortComboBox.Location = new Point(114, 62);
		this.sortComboBox.Name = StringTable.ains(1114637113);
		this.sortComboBox.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.sortComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.sortComboBox.Size = new Size(150, 20);
		this.sortComboBox.TabIndex = 10;
		this.sortComboBox.SelectedIndexChanged += new EventHandler(this.OnSortColumnChanged);
		this.sortComboBox.Enter += new EventHandler(this.OnSortEnter);
		this.sortComboBox.KeyDown += new KeyEventHandler(this.OnSortKeyDown);
		this.sortLabel.Location = new Point(12, 62);
		this.sortLabel.Name = StringTable.ains(1114693770);
		this.sortLabel.Size = new Size(96, 18);
		this.sortLabel.TabIndex = 9;
		this.sortLabel.Text = StringTable.ains(1114637109);
		this.sortLabel.TextAlign = ContentAlignment.MiddleRight;
		this.resetButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637275));
		this.resetButton.ImageLocation = ImageLocation.MiddleCenter;
		this.resetButton.Location = new Point(693, 10);
		this.resetButton.Name = StringTable.ains(1114637250);
		this.resetButton.Size = new Size(42, 24);
		this.resetButton.TabIndex = 3;
		this.resetButton.Click += new EventHandler(this.OnResetClick);
		this.searchButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114637299));
		this.searchButton.ImageLocation = ImageLocation.MiddleCenter;
		this.searchButton.Location = new Point(648, 10);
		this.searchButton.Name = StringTable.ains(1114637287);
		this.searchButton.Size = new Size(42, 24);
		this.searchButton.TabIndex = 2;
		this.searchButton.Click += new EventHandler(this.OnSearchClick);
		this.recordCountLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.recordCountLabel.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.recordCountLabel.Location = new Point(582, 66);
		this.recordCountLabel.Name = StringTable.ains(1114637205);
		this.recordCountLabel.Size = new Size(265, 18);
		this.recordCountLabel.TabIndex = 13;
		this.recordCountLabel.Text = StringTable.ains(1114637728);
		this.recordCountLabel.TextAlign = ContentAlignment.MiddleRight;
		this.searchTextEdit.Location = new Point(114, 12);
		this.searchTextEdit.Name = StringTable.ains(1114637185);
		this.searchTextEdit.Size = new Size(530, 20);
		this.searchTextEdit.TabIndex = 1;
		this.searchTextEdit.Enter += new EventHandler(this.OnSearchEnter);
		this.searchTextEdit.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
		this.searchLabel.Location = new Point(12, 12);
		this.searchLabel.Name = StringTable.ains(1114692573);
		this.searchLabel.Size = new Size(96, 18);
		this.searchLabel.TabIndex = 0;
		this.searchLabel.Text = StringTable.ains(1114637234);
		this.searchLabel.TextAlign = ContentAlignment.MiddleRight;
		this.pageLabel.Location = new Point(39, 10);
		this.pageLabel.Name = StringTable.ains(1114637221);
		this.pageLabel.Size = new Size(72, 18);
		this.pageLabel.TabIndex = 1;
		this.pageLabel.Text = StringTable.ains(1114636373);
		this.pageLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.gridControl.Dock = DockStyle.Fill;
		this.gridControl.Location = new Point(0, 0);
		this.gridControl.MainView = this.gridView;
		this.gridControl.Name = StringTable.ains(1114686157);
		this.gridControl.Size = new Size(864, 338);
		this.gridControl.TabIndex = 1;
		this.gridControl.ViewCollection.AddRange(new BaseView[]
		{
			this.gridView
		});
		this.gridControl.DoubleClick += new EventHandler(this.OnGridDoubleClick);
		this.gridControl.Enter += new EventHandler(this.OnGridEnter);
		this.gridControl.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
		this.gridView.GridControl = this.gridControl;
		this.gridView.Name = StringTable.ains(1114686202);
		this.gridView.OptionsView.ColumnAutoWidth = false;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
		this.gridView.MouseUp += new MouseEventHandler(this.OnGridMouseUp);
		this.bottomPanel.BorderStyle = BorderStyles.NoBorder;
		this.bottomPanel.Controls.Add(this.approvalDropDownButton);
		this.bottomPanel.Controls.Add(this.pageLabel);
		this.bottomPanel.Controls.Add(this.editButton);
		this.bottomPanel.Controls.Add(this.dialogButtonPanel);
		this.bottomPanel.Controls.Add(this.deleteButton);
		this.bottomPanel.Controls.Add(this.newButton);
		this.bottomPanel.Controls.Add(this.nextPageButton);
		this.bottomPanel.Controls.Add(this.previousPageButton);
		this.bottomPanel.Dock = DockStyle.Bottom;
		this.bottomPanel.Location = new Point(0, 338);
		this.bottomPanel.Name = StringTable.ains(1114686880);
		this.bottomPanel.Size = new Size(864, 36);
		this.bottomPanel.TabIndex = 0;
		this.approvalDropDownButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636357));
		this.approvalDropDownButton.Location = new Point(438, 6);
		this.approvalDropDownButton.Name = StringTable.ains(1114636392);
		this.approvalDropDownButton.Size = new Size(136, 24);
		this.approvalDropDownButton.TabIndex = 17;
		this.approvalDropDownButton.Text = StringTable.ains(1114636389);
		this.approvalDropDownButton.Click += new EventHandler(this.OnApprovalButtonClick);
		this.dialogButtonPanel.Controls.Add(this.selectButton);
		this.dialogButtonPanel.Controls.Add(this.closeButton);
		this.dialogButtonPanel.Dock = DockStyle.Right;
		this.dialogButtonPanel.Location = new Point(678, 0);
		this.dialogButtonPanel.Name = StringTable.ains(1114696445);
		this.dialogButtonPanel.Size = new Size(186, 36);
		this.dialogButtonPanel.TabIndex = 5;
		this.selectButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636299));
		this.selectButton.Location = new Point(6, 6);
		this.selectButton.Name = StringTable.ains(1114636336);
		this.selectButton.Size = new Size(84, 24);
		this.selectButton.TabIndex = 0;
		this.selectButton.Text = StringTable.ains(1114636335);
		this.selectButton.Click += new EventHandler(this.OnSelectClick);
		this.closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114686932));
		this.closeButton.Location = new Point(96, 6);
		this.closeButton.Name = StringTable.ains(1114686969);
		this.closeButton.Size = new Size(84, 24);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = StringTable.ains(1114686952);
		this.closeButton.Click += new EventHandler(this.OnCloseClick);
		this.deleteButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114676797));
		this.deleteButton.Location = new Point(348, 6);
		this.deleteButton.Name = StringTable.ains(1114676770);
		this.deleteButton.Size = new Size(84, 24);
		this.deleteButton.TabIndex = 4;
		this.deleteButton.Text = StringTable.ains(1114636507);
		this.deleteButton.Click += new EventHandler(this.OnDeleteClick);
		this.newButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114689233));
		this.newButton.Location = new Point(168, 6);
		this.newButton.Name = StringTable.ains(1114689221);
		this.newButton.Size = new Size(84, 24);
		this.newButton.TabIndex = 2;
		this.newButton.Text = StringTable.ains(1114636488);
		this.newButton.Click += new EventHandler(this.OnNewClick);
		this.nextPageButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636486));
		this.nextPageButton.Location = new Point(114, 6);
		this.nextPageButton.Name = StringTable.ains(1114636525);
		this.nextPageButton.Size = new Size(30, 23);
		this.nextPageButton.TabIndex = 1;
		this.nextPageButton.Click += new EventHandler(this.OnNextPageClick);
		this.previousPageButton.Image = (Image)componentResourceManager.GetObject(StringTable.ains(1114636446));
		this.previousPageButton.Location = new Point(6, 6);
		this.previousPageButton.Name = StringTable.ains(1114636421);
		this.previousPageButton.Size = new Size(30, 23);
		this.previousPageButton.TabIndex = 0;
		this.previousPageButton.Click += new EventHandler(this.OnPreviousPageClick);
		this.gridPanel.BorderStyle = BorderStyles.NoBorder;
		this.gridPanel.Controls.Add(this.gridControl);
		this.gridPanel.Controls.Add(this.bottomPanel);
		this.gridPanel.Dock = DockStyle.Fill;
		this.gridPanel.Location = new Point(0, 99);
		this.gridPanel.Name = StringTable.ains(1114636470);
		this.gridPanel.Size = new Size(864, 374);
		this.gridPanel.TabIndex = 1;
		this.mainPanel.BorderStyle = BorderStyles.NoBorder;
		this.mainPanel.Controls.Add(this.gridPanel);
		this.mainPanel.Controls.Add(this.filterPanel);
		this.mainPanel.Dock = DockStyle.Fill;
		this.mainPanel.Location = new Point(0, 0);
		this.mainPanel.Name = StringTable.ains(1114636634);
		this.mainPanel.Size = new Size(864, 473);
		this.mainPanel.TabIndex = 0;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(864, 473);
		base.Controls.Add(this.mainPanel);
		base.Icon = ((Icon)componentResourceManager.GetObject(StringTable.ains(1114676726)));
		base.KeyPreview = true;
		base.Name = StringTable.ains(1115378722);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.ains(1115381093);
		this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
		base.Load += new EventHandler(this.OnFormLoad);
		this.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
		base.Resize += new EventHandler(this.OnFormResize);
		((System.ComponentModel.ISupportInitialize)this.filterPanel).EndInit();
		this.filterPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.startDateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.startDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.endDateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.endDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.statusComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.locationComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.daysComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.sortComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.searchTextEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridControl).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).EndInit();
		this.bottomPanel.ResumeLayout(false);
		this.dialogButtonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.gridPanel).EndInit();
		this.gridPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.mainPanel).EndInit();
		this.mainPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Recreated for each RefreshGrid call and set to null once its results are used.
	/// </summary>
	private QueryRunner listQuery;

	private QueryRunner countQuery;

	/// <summary>
	/// Total pages from the last count query; 0 when nothing matched.
	/// </summary>
	private long pageCount;

	/// <summary>
	/// Zero-based index of the page shown. It is reset to 0 by date and day changes, and by
	/// RefreshGrid when it passes the last page.
	/// </summary>
	private long pageIndex;

	/// <summary>
	/// False until OnFormLoad finishes setup; while false, RefreshGrid returns at once.
	/// </summary>
	private bool isLoaded;

	private string actionKey = ActionKeys.ItemEntryScreenKey;

	private string documentType = DocumentTypes.ItemEntryScreen;

	/// <summary>
	/// Table name inserted into both the count and list statements.
	/// </summary>
	private string queryTableName = StringTable.ains(1114698946);

	/// <summary>
	/// Shared by ReverseBalances, ReverseLinkedEntries and ReverseDetailLines. Each one sets its
	/// statement again before querying.
	/// </summary>
	private QueryRunner dataQuery;

	private ReportService reportService;

	private PriceCalculator3 priceCalculator;

	private AppDataService appDataService;

	private JournalWriter3 journalWriter;

	/// <summary>
	/// Target of approval updates and the last delete in the deletion batch.
	/// </summary>
	private string headerTableName = StringTable.ains(1114951764);

	/// <summary>
	/// Rows here are deleted before the header rows, and its name is also the result table name in
	/// ReverseDetailLines.
	/// </summary>
	private string detailTableName = StringTable.ains(1115372101);

	private PermissionChecker permissionChecker;

	/// <summary>
	/// Set only by ShowSelectDialog. It disables the right-click menu and keeps the approval button
	/// hidden.
	/// </summary>
	private bool isSelectMode;

	/// <summary>
	/// Returned by ShowSelectDialog. It stays -1 unless OnSelectClick sets it to 1.
	/// </summary>
	private int dialogResultCode = -1;

	private string selectedValue = string.Empty;

	private FilterState filterState = new FilterState();

	private FieldValidator fieldValidator = new FieldValidator(ConfigValues.Session);

	/// <summary>
	/// Filled by OnShowDetailClick from the first selected row.
	/// </summary>
	private int currentRowHandle = -1;

	private string currentId = string.Empty;

	private string currentMessage = string.Empty;

	/// <summary>
	/// Right-click menu whose items are dispatched by OnGridMenuItemInvoked.
	/// </summary>
	private GridContextMenu gridMenu;

	private GridContextMenu dropDownMenu;

	private System.ComponentModel.IContainer components;

	private SimpleButton editButton;

	private PanelControl filterPanel;

	private ComboBoxEdit sortComboBox;

	private System.Windows.Forms.Label sortLabel;

	private SimpleButton resetButton;

	private SimpleButton searchButton;

	private System.Windows.Forms.Label recordCountLabel;

	private TextEdit searchTextEdit;

	private System.Windows.Forms.Label searchLabel;

	private System.Windows.Forms.Label pageLabel;

	private DevExpress.XtraGrid.GridControl gridControl;

	private DevExpress.XtraGrid.Views.Grid.GridView gridView;

	private PanelControl bottomPanel;

	private System.Windows.Forms.Panel dialogButtonPanel;

	private SimpleButton selectButton;

	private SimpleButton closeButton;

	private SimpleButton deleteButton;

	private SimpleButton newButton;

	private SimpleButton nextPageButton;

	private SimpleButton previousPageButton;

	private PanelControl gridPanel;

	private PanelControl mainPanel;

	private CheckButton sortAscendingButton;

	private CheckButton sortDescendingButton;

	private ComboBoxEdit daysComboBox;

	private System.Windows.Forms.Label daysLabel;

	private System.Windows.Forms.Label daysSuffixLabel;

	private System.Windows.Forms.Label locationLabel;

	private ComboBoxEdit locationComboBox;

	private ComboBoxEdit statusComboBox;

	private System.Windows.Forms.Label statusLabel;

	private DateEdit startDateEdit;

	private DateEdit endDateEdit;

	private System.Windows.Forms.Label dateToLabel;

	private System.Windows.Forms.Label dateRangeLabel;

	/// <summary>
	/// Created with the form so that SetupApprovalMenu can attach it to the form and register both
	/// approval items with it.
	/// </summary>
	private DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();

	/// <summary>
	/// Drop-down content for approvalDropDownButton, filled by SetupApprovalMenu.
	/// </summary>
	private DevExpress.XtraBars.PopupMenu approvalPopupMenu = new DevExpress.XtraBars.PopupMenu();

	private DropDownButton approvalDropDownButton;
}
