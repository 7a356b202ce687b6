/*
 * Shows one page at a time of records from a database table in a filterable, sortable grid, and
 * lets the user edit, delete, change the status of, or pick one of them. Every filter, sort,
 * search and paging control calls RefreshGrid, which runs a count query and then a page query
 * built from the same filter and parameters, then rebinds the grid. The isLoaded flag keeps
 * RefreshGrid idle until the Load handler has built the grid columns and combo items. Deleting a
 * record queues a journal header, reversed counter records and the detail and record deletes into
 * one RecordWriter3 batch, which runs with a single Execute call. ShowSelector reuses the same
 * form as a modal picker whose chosen code is returned through GetSelectedValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using iResLib;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;


public sealed class RecordPickerForm : XtraForm
{
	/// <summary>
	/// Page and count queries are created again on each RefreshGrid call and set to null once their
	/// results are read.
	/// </summary>
	QueryRunner pageQuery;
	QueryRunner countQuery;
	/// <summary>
	/// Total page count from the last refresh; the page buttons compare pageIndex against it.
	/// </summary>
	long pageCount;
	/// <summary>
	/// Zero-based index of the page shown; the page query's offset is pageIndex times
	/// AppSettings.PageSize.
	/// </summary>
	long pageIndex;
	/// <summary>
	/// Stays false until the Load handler runs, so the change events raised while the form is set
	/// up return from RefreshGrid at once.
	/// </summary>
	bool isLoaded;
	
	/// <summary>
	/// Shared runner that ReverseCounters reuses for each delete.
	/// </summary>
	QueryRunner queryRunner;
	ReportService reportService;
	JournalWriter3 journalWriter;
	PriceCalculator3 priceCalculator;
	PermissionChecker permissionChecker;
	/// <summary>
	/// Table or view that both the count and page queries read from.
	/// </summary>
	string tableName = StringTable.Get(1114698946);
	/// <summary>
	/// Table that the status update and the final delete of each record write to.
	/// </summary>
	string recordTable = StringTable.Get(1114955708);
	/// <summary>
	/// Child table whose rows are read for counter reversal and then deleted before the record
	/// itself.
	/// </summary>
	string detailTable = StringTable.Get(1115381049);
	
	public RecordPickerForm()
	{
		InitializeComponent();
		isLoaded = false;
		
		// Several helpers take ConfigValues.Session, so the session must be set up before this
		// form is built.
		queryRunner = new QueryRunner(ConfigValues.Session);
		reportService = new ReportService();
		permissionChecker = new PermissionChecker();
		journalWriter = new JournalWriter3();
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		// The select button only appears in picker mode, which ShowSelector turns on.
		selectButton.Visible = false;
	}
	
	#region -- Inisialisasi --
	
	/// <summary>
	/// Stays -1 unless SelectButton_Click sets it to 1; ShowSelector returns this value after the
	/// dialog closes.
	/// </summary>
	int selectionResult = -1;
	/// <summary>
	/// Holds the preset passed in from outside until a selection replaces it with the chosen
	/// record's code.
	/// </summary>
	string selectedValue = string.Empty;
	int selectedRowHandle = -1;
	
	string selectedCode = string.Empty;
	string messageText = string.Empty;
	
	bool readOnlyMode;
	
	/// <summary>
	/// Order matters here: columns and menus are built while isLoaded is still false, so the events
	/// raised during setup do not query. Only after that are refreshes allowed.
	/// </summary>
	private void RecordPickerForm_Load(object sender, EventArgs e)
	{
		InitGrid();
		InitStatusMenu();
		
		isLoaded = true;
		// If this changes the value, CheckedChanged runs and calls RefreshGrid as well, so the
		// grid may load more than once during Load.
		sortAscendingButton.Checked = true;
		RefreshGrid();
		
		// Index 0 is an empty entry. RefreshGrid treats any status text other than the two named
		// entries as "show both types".
		statusComboBox.Properties.Items.Clear();
		statusComboBox.Properties.Items.Add(string.Empty);
		statusComboBox.Properties.Items.Add(StringTable.Get(1114699996));
		statusComboBox.Properties.Items.Add(StringTable.Get(1114699976));
		
		// Basic licenses never see the status drop-down. Otherwise UiHelper decides, and read-only
		// mode can still hide it.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic)
		{
			statusDropDownButton.Visible = false;
		}
		else
		{
			ApplyDropDownVisibility();
			if (readOnlyMode) statusDropDownButton.Visible = false;
		}
		
		ValueConverter.ApplyTheme(buttonPanel);
		ValueConverter.ApplyTheme(newButton);
		
		ValueConverter.ApplyTheme(editButton);
		ValueConverter.ApplyTheme(deleteButton);
		ValueConverter.ApplyTheme(closeButton);
		
		ValueConverter.ApplyTheme(nextPageButton);
		ValueConverter.ApplyTheme(previousPageButton);
		ValueConverter.ApplyTheme(selectButton);
		ValueConverter.ApplyTheme(statusDropDownButton);
	}
	
	GridContextMenu gridMenu;
	GridContextMenu actionMenu;
	/// <summary>
	/// The bar manager must own the popup menu before items added to it can be shown;
	/// InitStatusMenu links them.
	/// </summary>
	DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();
	DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu();
	
	/// <summary>
	/// Builds the two-item popup behind statusDropDownButton. Each item's Hint is the key that
	/// StatusMenuItem_ItemClick compares against, so the hint texts must stay distinct and match
	/// that method.
	/// </summary>
	private void InitStatusMenu()
	{
		actionMenu = new GridContextMenu(this);
		actionMenu.AddStandardButtons(true, true, true, false, false);
		
		barManager.Form = this;
		popupMenu.Manager = barManager;
		
		BarButtonItem item = new BarButtonItem();
		item.Caption = StringTable.Get(1114699908);		
		item.Id = 0;
		item.Hint = StringTable.Get(1114680445);
		item.Glyph = iResLib.Properties.Resources.checkbox_yes;
		// Both items share one handler, which reads e.Item.Hint to tell them apart.
		item.ItemClick += new ItemClickEventHandler(StatusMenuItem_ItemClick); // single click
		popupMenu.ItemLinks.Add(item);
		barManager.Items.Add(item);
		
		item = new BarButtonItem();
		item.Caption = StringTable.Get(1114699943);		
		item.Id = 1;
		item.Hint = StringTable.Get(1114674242);
		item.Glyph = iResLib.Properties.Resources.checkbox_no;
		item.ItemClick += new ItemClickEventHandler(StatusMenuItem_ItemClick); // single click
		popupMenu.ItemLinks.Add(item);
		barManager.Items.Add(item);
		
		statusDropDownButton.DropDownControl = popupMenu;
	}
	
	/// <summary>
	/// Sets the flag column on every selected record to true or false, depending on which menu item
	/// was clicked. Each record gets its own update batch.
	/// </summary>
	private void StatusMenuItem_ItemClick(object sender, ItemClickEventArgs e)
	{
		RecordWriter3 writer = null;
		
		// The selected row handles are read once here. RefreshGrid inside the loop rebinds the
		// grid and clears the selection, so all codes are read from this snapshot before any update.
		int[] selectedRows = gridView.GetSelectedRows();
		string[] codes = new string[gridView.GetSelectedRows().Length];
		
		int index = 0;
		
		string errorMessage = string.Empty;
		
		// The grid view returns cell values as objects; a missing code cell would throw here
		// before any update runs.
		for (index = 0; index < codes.Length; ++index)
		{
			codes[index] = gridView.GetRowCellValue(selectedRows[index], StringTable.Get(1114684745)).ToString();
		}
		
		for (index = 0; index < codes.Length; ++index)
		{
			// A new writer for each code, so a failed update only affects that one record.
			writer = new RecordWriter3();
			writer.Begin(RecordWriter3.BatchAction.Update, recordTable);
			// A hint that matches neither text queues an update with no values set.
			if (e.Item.Hint == StringTable.Get(1114680445))
			{
				writer.SetValue(StringTable.Get(1114700156), true);
			}
			else if (e.Item.Hint == StringTable.Get(1114674242))
			{
				writer.SetValue(StringTable.Get(1114700156), false);
			}
			writer.AddCondition(StringTable.Get(1114684745), StringTable.Get(1114673589), codes[index], string.Empty);
			writer.EndCommand();
			
			int result = writer.Execute(out errorMessage);
			
			writer = null;
			// On a failed update the loop moves on to the next code without refreshing. Only
			// successful updates reload the grid.
			if (result != 0) continue;
			
			RefreshGrid();
		}
	}
	
	private void ApplyDropDownVisibility()
	{						
		UiHelper.SetDropDownVisibility(statusDropDownButton);
	}
	
	/// <summary>
	/// Maps the sort combo's display text to the column used in the ORDER clause. Any text not
	/// listed, including empty, falls back to the same column as the first option.
	/// </summary>
	private string GetSortColumn(string sortText)
	{
		string column = string.Empty;
		
		if (sortText == StringTable.Get(1114686184))
		{
			column = StringTable.Get(1114684745);
		}
		else if (sortText == StringTable.Get(1114686090))
		{
			column = StringTable.Get(1114679850);
		}
		else if (sortText == StringTable.Get(1115367547))
		{
			column = StringTable.Get(1115367531);
		}
		else if (sortText == StringTable.Get(1114700084))
		{
			column = StringTable.Get(1114735476);
		}
		else if (sortText == StringTable.Get(1114682340))
		{
			column = StringTable.Get(1114646133);
		}
		else if (sortText == StringTable.Get(1114689368))
		{
			column = StringTable.Get(1114681173);
		}
		else if (sortText == StringTable.Get(1114686122))
		{
			column = StringTable.Get(1115373242);
		}
		else if (sortText == StringTable.Get(1114637804))
		{
			column = StringTable.Get(1114915844);
		}
		else
		{
			column = StringTable.Get(1114684745);
		}
		
		return column;
	}
	
	/// <summary>
	/// Sets up the grid context menu, the grid columns, the sort and day-range combo items, and the
	/// default date range.
	/// </summary>
	private void InitGrid()
	{							
		gridMenu = new GridContextMenu(this);
		gridMenu.SetMenuFlags(true, true);
		gridMenu.AddStandardButtons(false, true, true, false, false);
		gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(GridMenu_ItemInvoked));
		
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114686184), StringTable.Get(1114684745), StringTable.Get(1114684745), 120, false, string.Empty, true, 0);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114686090), StringTable.Get(1114679850), StringTable.Get(1114679850), 120, false, StringTable.Get(1114675090), true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114700272), StringTable.Get(1114735476), StringTable.Get(1114735476), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114682340), StringTable.Get(1114646133), StringTable.Get(1114646133), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114689368), StringTable.Get(1114681173), StringTable.Get(1114681173), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114686122), StringTable.Get(1114680024), StringTable.Get(1114680024), 150, false, string.Empty, true, 1);
		// The format string for the amount column has the configured number of decimals appended,
		// so the shown precision follows AppSettings.AmountDecimals.
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114637804), StringTable.Get(1114982423), StringTable.Get(1114982423), 130, false, StringTable.Get(1114674954) + AppSettings.AmountDecimals.ToString(), true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114700271), StringTable.Get(1114700191), StringTable.Get(1114700191), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114700171), StringTable.Get(1114700219), StringTable.Get(1114700219), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114700215), StringTable.Get(1114698643), StringTable.Get(1114698643), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114637915), StringTable.Get(1114637910), StringTable.Get(1114637910), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView, StringTable.Get(1114637888), StringTable.Get(1114687429), StringTable.Get(1114687429), 80, false, string.Empty, false, -1);
		
		sortComboBox.Properties.Items.Add(StringTable.Get(1114686184));
		sortComboBox.Properties.Items.Add(StringTable.Get(1114686090));
		sortComboBox.Properties.Items.Add(StringTable.Get(1114700084));
		sortComboBox.Properties.Items.Add(StringTable.Get(1114682340));
		sortComboBox.Properties.Items.Add(StringTable.Get(1114689368));
		sortComboBox.Properties.Items.Add(StringTable.Get(1114686122));
		// The default sort is the second combo entry. Because isLoaded is still false, any event
		// this raises does not query.
		sortComboBox.EditValue = StringTable.Get(1114686090);
		
		daysComboBox.Properties.Items.Add(string.Empty);
		daysComboBox.Properties.Items.Add(StringTable.Get(1114674298));
		daysComboBox.Properties.Items.Add(StringTable.Get(1114674266));
		daysComboBox.Properties.Items.Add(StringTable.Get(1114637936));
		daysComboBox.Properties.Items.Add(StringTable.Get(1114637929));
		daysComboBox.Properties.Items.Add(StringTable.Get(1114637922));
		// An empty day value means RefreshGrid adds no day filter and no since-date parameter.
		daysComboBox.EditValue = string.Empty;
		
		// The day-range controls are hidden, so the empty default stays in effect unless something
		// else changes it.
		daysLabel.Visible = false;
		daysComboBox.Visible = false;
		daysSuffixLabel.Visible = false;
		
		// The default range covers the current month: from the first day at midnight to one second
		// before the first day of the next month.
		DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		DateTime endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		endDate = endDate.AddMonths(1).AddSeconds(-1);
		
		startDateEdit.EditValue = startDate;
		endDateEdit.EditValue = endDate;
	}
	
	#endregion
	// -- Inisialisasi --
	
	#region -- Interface --

	private void GridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// In read-only mode the custom right-click menu is never shown. The built-in menu is
		// already blocked by GridView_PopupMenuShowing.
		if (readOnlyMode) return;
		
		if (e.Button == System.Windows.Forms.MouseButtons.Right)
		{
			gridMenu.ShowGridMenu(gridControl, e.Location, System.Windows.Forms.Control.MousePosition);
		}
	}
	
	/// <summary>
	/// Routes context-menu clicks by comparing the item's text with the edit and delete captions;
	/// other items do nothing.
	/// </summary>
	private void GridMenu_ItemInvoked(object sender, object item)
	{
		if (item.ToString().Equals(StringTable.Get(1114686417)))
		{
			EditButton_Click(null, null);
		}
		else if (item.ToString().Equals(StringTable.Get(1114686412)))
		{
			DeleteButton_Click(null, null);
		}
	}
	
	/// <summary>
	/// Turns the form into a modal picker: it hides new, edit, delete and status, shows select, and
	/// blocks until the dialog closes. It returns 1 only if a row was picked, otherwise -1.
	/// </summary>
	public int ShowSelector()
	{
		newButton.Visible = false;
		selectButton.Visible = true;
		
		editButton.Visible = false;
		deleteButton.Visible = false;
		statusDropDownButton.Visible = false;
		
		ShowDialog();
		
		return selectionResult;
	}
	
	public void SetPresetValue(string value)
	{
		selectedValue = value;
	}
	
	public string GetSelectedValue()
	{
		return selectedValue;
	}
		
	/// <summary>
	/// Rebuilds the grid for the current filters. The count query runs first, so the page count can
	/// be fixed and pageIndex clamped before the LIMIT/OFFSET page query is built. Both queries use
	/// the same SQL body and the same parameter set. If either Fill returns a value above zero, the
	/// method returns and leaves the grid and labels as they were.
	/// </summary>
	public void RefreshGrid()
	{
		if (!isLoaded) return;
					
		string filter;
		
		string pageSql = string.Empty;
		
		DataTable table;
		long totalPages;
		
		string countSql = string.Empty;
		
		filter = string.Empty;
		
		long totalRows;
		int days, rowIndex;
		
		// Since-date is now minus the chosen number of days; for example, 7 gives the moment one
		// week back.
		DateTime sinceDate = System.DateTime.Now;
		days = 0;
		
		totalRows = 0;
		totalPages = 0;
		
		DateTime endDate = endDateEdit.DateTime; 
		
		countQuery = new QueryRunner(ConfigValues.Session);
		pageQuery = new QueryRunner(ConfigValues.Session);
		
		pageSql = StringTable.Get(1115382597) + tableName + StringTable.Get(1115367880);
		countSql = StringTable.Get(1115382754) + tableName + StringTable.Get(1115367880);
		
		// The day filter text is appended only when a day value is chosen, and the since-date
		// parameter below is added under the matching days > 0 test.
		if (!daysComboBox.EditValue.ToString().Equals(string.Empty))
		{
			filter = StringTable.Get(1114637355);
			
			days = Convert.ToInt32(daysComboBox.EditValue);				
			sinceDate = sinceDate.AddDays(days * (-1));
			
			pageSql += filter;
			countSql += filter;
		}
		
		// The status filter is always appended. Active and Inactive pick one document type, and
		// any other status text matches both types.
		filter = StringTable.Get(1115381777);
		filter += StringTable.Get(1114637675);
		
		if (statusComboBox.Text.Equals(StringTable.Get(1114699996)))
		{
			filter += StringTable.Get(1115381894) + DocumentTypes.Active + StringTable.Get(1114638199);
		}
		else if (statusComboBox.Text.Equals(StringTable.Get(1114699976)))
		{
			filter += StringTable.Get(1115381894) + DocumentTypes.Inactive + StringTable.Get(1114638199);
		}
		else
		{
			filter += StringTable.Get(1115382105) + DocumentTypes.Active + StringTable.Get(1114637422) + DocumentTypes.Inactive + StringTable.Get(1114637338);
		}
		
		pageSql += filter;
		countSql += filter;		

		countQuery.SetQuery(countSql);
		// Each search parameter wraps the search text on both sides with the same string; an empty
		// search box still yields a wrapped parameter.
		countQuery.AddParameter(StringTable.Get(1114698231), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		countQuery.AddParameter(StringTable.Get(1114637786), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		countQuery.AddParameter(StringTable.Get(1114637771), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		countQuery.AddParameter(StringTable.Get(1114880262), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		countQuery.AddParameter(StringTable.Get(1114880310), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		countQuery.AddParameter(StringTable.Get(1114687450), startDateEdit.EditValue);			
		countQuery.AddParameter(StringTable.Get(1114683844), endDate);
		
		if (days > 0)
		{
			countQuery.AddParameter(StringTable.Get(1114637767), sinceDate);
		}
					
		table = null;
		// Fill returning above zero means failure. The grid keeps its old rows and page labels.
		if (countQuery.Fill(StringTable.Get(1114678444), ref table, true) > 0)
		{
			return;
		}

		if (table.Rows.Count > 0)
		{
			totalRows = Convert.ToInt64(table.Rows[0][StringTable.Get(1114637804)]);
		}
			
		countQuery = null;
																		
		// Ceiling division, for example 45 rows with a page size of 20 gives 45 % 20 = 5, so the
		// result is 45 / 20 + 1 = 3 pages; 40 rows give exactly 2 pages.
		if (totalRows % AppSettings.PageSize == 0)
		{
			totalPages = totalRows / AppSettings.PageSize;
		}
		else
		{
			totalPages = (totalRows / AppSettings.PageSize) + 1;
		}
		
		pageCount = totalPages;
		
		// When a filter or search shrinks the result, for example from 5 pages to 2 while on index
		// 3, the index resets to the first page instead of asking for an empty offset.
		if (pageIndex + 1 > totalPages)
		{				
			pageIndex = 0;
		}
		
		// Zero or one page disables both arrows. Otherwise the first page disables previous and
		// the last page disables next, which keeps pageIndex within 0 to pageCount - 1.
		if (totalPages == 1 || totalPages == 0)
		{
			previousPageButton.Enabled = false;
			nextPageButton.Enabled = false;
		}
		else if (pageIndex + 1 == 1)
		{
			previousPageButton.Enabled = false;
			nextPageButton.Enabled = true;
		}
		else if (pageIndex + 1 == pageCount)
		{
			previousPageButton.Enabled = true;
			nextPageButton.Enabled = false;
		}
		else
		{
			previousPageButton.Enabled = true;
			nextPageButton.Enabled = true;
		}
		
		if (totalPages == 0)
		{
			pageLabel.Text = StringTable.Get(1114678098);
		}
		else
		{
			// The label shows a one-based page number, so index 0 with 3 pages reads as page 1 of
			// 3.
			pageLabel.Text = StringTable.Get(1114637720) + (pageIndex + 1).ToString() + StringTable.Get(1114637715) + totalPages.ToString();
		}
		
		if (totalRows > 0)
		{
			recordCountLabel.Text = StringTable.Get(1114637709) + totalRows.ToString() + StringTable.Get(1114670870);
		}
		else
		{
			recordCountLabel.Text = StringTable.Get(1114637728);
		}
					
		if (sortDescendingButton.Checked)
		{
			pageSql += StringTable.Get(1114636869) + GetSortColumn(sortComboBox.Text) + StringTable.Get(1114636918);
		}
		else
		{
			pageSql += StringTable.Get(1114636869) + GetSortColumn(sortComboBox.Text) + StringTable.Get(1114636898);
		}
		
		// The offset is pageIndex times PageSize; for example, index 2 with a page size of 20
		// skips 40 rows.
		pageSql += StringTable.Get(1114636831) + AppSettings.PageSize.ToString() + StringTable.Get(1114636812) + (pageIndex * AppSettings.PageSize).ToString() + StringTable.Get(1114674021);
		pageQuery.SetQuery(pageSql);

		pageQuery.AddParameter(StringTable.Get(1114698231), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		pageQuery.AddParameter(StringTable.Get(1114637786), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		pageQuery.AddParameter(StringTable.Get(1114637771), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		pageQuery.AddParameter(StringTable.Get(1114880262), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		pageQuery.AddParameter(StringTable.Get(1114880310), StringTable.Get(1114637616) + searchTextEdit.Text + StringTable.Get(1114637616));
		pageQuery.AddParameter(StringTable.Get(1114687450), startDateEdit.EditValue);	
		pageQuery.AddParameter(StringTable.Get(1114683844), endDate);
		
		if (days > 0)
		{
			pageQuery.AddParameter(StringTable.Get(1114637767), sinceDate);
		}

		table = null;
		if (pageQuery.Fill(StringTable.Get(1114678444), ref table, true) > 0)
		{
			return;
		}
		
		// Adds a display status column, derived from the type column of each row.
		// GridControl_Click reads it to enable or disable the status drop-down.
		table.Columns.Add(StringTable.Get(1114637910));			
		rowIndex = 0;
		
		foreach (DataRow row in table.Rows)
		{
			// Rows whose type equals DocumentTypes.Inactive get the inactive caption; every other
			// type gets the active caption.
			if (ValueConverter.ToText(row[StringTable.Get(1114687429)]).Equals(DocumentTypes.Inactive))
			{
				table.Rows[rowIndex][StringTable.Get(1114637910)] = StringTable.Get(1114699976);
			}
			else
			{
				table.Rows[rowIndex][StringTable.Get(1114637910)] = StringTable.Get(1114699996);
			}
			
			++rowIndex;
		}
		
		int selectedRow = -1;
		
		try
		{
			// Saves the first selected row handle before rebinding. With no selection the index
			// throws, and selectedRow stays -1.
			selectedRow = gridView.GetSelectedRows()[0];
		}
		catch (Exception)
		{	
		}
		
		gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
		gridView.OptionsSelection.MultiSelect = true;
		
		// Rebinding replaces the rows; the saved handle is then re-selected by position, not by
		// record code.
		gridControl.DataSource = table;
		pageQuery = null;
		
		gridView.ClearSelection();
		gridView.SelectRow(selectedRow);
	}
	
	private void RecordPickerForm_Resize(object sender, System.EventArgs e)
	{
		try
		{
			// Keeps a 120-pixel right margin for the search and clear buttons, which follow with
			// 5-pixel gaps. For example, a width of 864 with Left at 114 gives a box width of 630.
			searchTextEdit.Width = Width - searchTextEdit.Left - 120;
			
			searchButton.Left = searchTextEdit.Left + searchTextEdit.Width + 5;
			clearButton.Left = searchButton.Left + searchButton.Width + 5;
		}
		catch (Exception)
		{
			// DoNothing...
		}
	}
	
	private void SearchButton_Click(object sender, System.EventArgs e)
	{
		RefreshGrid();
	}
	
	/// <summary>
	/// No bounds check here; RefreshGrid's button enabling is what keeps the index in range.
	/// </summary>
	private void PreviousPageButton_Click(object sender, System.EventArgs e)
	{
		--pageIndex;
		RefreshGrid();
	}

	private void NextPageButton_Click(object sender, System.EventArgs e)
	{
		++pageIndex;
		RefreshGrid();
	}
	
	private void CloseButton_Click(object sender, System.EventArgs e)
	{
		Close();
	}
	
	private void ClearButton_Click(object sender, System.EventArgs e)
	{
		searchTextEdit.Text = string.Empty;
		RefreshGrid();
	}
	
	private void Reload_Click(object sender, System.EventArgs e)
	{
		RefreshGrid();
	}
	
	private void SortComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		RefreshGrid();
	}
	
	/// <summary>
	/// Opens the editor for the first selected record. Enterprise licenses skip the permission
	/// check, so the authorization code stays empty there.
	/// </summary>
	private void EditButton_Click(object sender, System.EventArgs e)
	{
		string authorization = string.Empty;
		
		if (!AppSettings.EnterpriseLicense)
		{
			if (!permissionChecker.CheckAccess(StringTable.Get(1115380303), PermissionChecker.AccessLevel.Edit, true, out authorization))
			{
				return;
			}
		}
		
		int selectedRow = -1;
		string code = string.Empty;
		string type = string.Empty;
		
		try
		{
			// Any failure while reading the selection or its code and type cells is treated as "no
			// row selected".
			selectedRow = gridView.GetSelectedRows()[0];
			
			code = gridView.GetRowCellValue(selectedRow, StringTable.Get(1114684745)).ToString();
			type = gridView.GetRowCellValue(selectedRow, StringTable.Get(1114687429)).ToString();
		}
		catch (Exception)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			
			return;
		}
		
		EntryEditForm4 form = new EntryEditForm4(code, type);
		form.authorizationCode = authorization;
		
		// When the editor is already open under the same MDI parent, the new instance is dropped.
		if (ValueConverter.IsFormOpen(form, MdiParent))
		{
			form = null;
			return;
		}
		 
		form.MdiParent = MdiParent;
		form.Show();
	}
	
	/// <summary>
	/// Deletes every selected record after a permission check and a yes/no prompt. Each code goes
	/// through its own DeleteRecord call and batch, and the grid reloads once at the end.
	/// </summary>
	private void DeleteButton_Click(object sender, System.EventArgs e)
	{
		int count;
		string code, authorization;
		
		// Unlike editing, the delete check runs whatever the license.
		if (!permissionChecker.CheckAccess(StringTable.Get(1115380303), PermissionChecker.AccessLevel.Delete, true, out authorization))
		{
			return;
		}
		
		code = string.Empty;
		count = 0;
		
		if (gridView.GetSelectedRows().Length == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.Get(1114794714), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			
			return;
		}
		
		if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1114797865)), AppInfo.Title,
			System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		
		foreach (int selectedRow in gridView.GetSelectedRows())
		{
			++count;
			
			// Reads all codes from the grid before it is refreshed, since RefreshGrid only runs
			// after the loop.
			code = gridView.GetRowCellValue(selectedRow, StringTable.Get(1114684745)).ToString();
			
			DeleteRecord(true, code, authorization);
		}
		
		if (count == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);		
			return;
		}
		
		RefreshGrid();
	}
	
	/// <summary>
	/// LoadRecords returning 2 stops the delete for this code. Otherwise the journal header, the
	/// negated counters, the detail delete and the record delete are queued in one writer and run
	/// with one Execute, and an audit entry is written only on success.
	/// </summary>
	private void DeleteRecord(bool confirm, string code, string authorization)
	{
		if (reportService.LoadRecords(code, confirm) == 2)
		{
			return;
		}

		ValueConverter.ShowProgress(0);
		 
		string errorMessage = string.Empty;
		RecordWriter3 writer = new RecordWriter3();
		
		journalWriter.WriteHeader(code, ref writer);
		ReverseCounters(code, ref writer);
		// ReverseCounters sets the writer to null when its lookup fails, so nothing is executed.
		// The message logged then has an empty error text.
		if (writer == null)
		{
			ErrorReporter.Report(string.Format(StringTable.Get(1115244322), code), errorMessage);
			return;
		}

		ValueConverter.ShowProgress(30);
		// Detail rows are deleted before the record row, both matched on the same code column.
		writer.Begin(RecordWriter3.BatchAction.Delete, detailTable);
		writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), code, string.Empty);
		writer.EndCommand();
		
		ValueConverter.ShowProgress(60);
		writer.Begin(RecordWriter3.BatchAction.Delete, recordTable);
		writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), code, string.Empty);
		writer.EndCommand();
		
		ValueConverter.ShowProgress(100);

		int result = writer.Execute(out errorMessage);			
		writer = null;
		
		if (result == 0)
		{
			NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, string.Empty, StringTable.Get(1115382968), string.Empty, code, NoOpHelper.AuditSource.Backoffice, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.StationId, DateTime.Now, AppInfo.Name, System.Windows.Forms.Application.ProductVersion, authorization);
		}
		else
		{
			ErrorReporter.Report(string.Format(StringTable.Get(1115244322), code), errorMessage);
		}
	}
	
	/// <summary>
	/// Reads the detail rows for the code and adds a counter record for each, with its quantity
	/// negated, for example 5 becomes -5, into the caller's batch. It reuses the shared
	/// queryRunner, so it resets the query and parameters on each call.
	/// </summary>
	private void ReverseCounters(string code, ref RecordWriter3 writer)
	{
		queryRunner.SetQuery(StringTable.Get(1115383120));       
		queryRunner.AddParameter(StringTable.Get(1114698231), code);
		
		DataTable table = null;
		if (queryRunner.Fill(detailTable, ref table, true) > 0)
		{
			writer = null;
			return;
		}

		// A null table with a success result leaves the writer untouched, so the delete still runs
		// without counter records.
		if (table == null) return;
		
		foreach (DataRow row in table.Rows)
		{
			RecordWriter2.WriteCounterRecord(ValueConverter.ToText(row[StringTable.Get(1115374021)]), ValueConverter.ToDecimal(row[StringTable.Get(1115380407)]) * decimal.MinusOne, ref writer);
		}
		
		table = null;
	}
	
	/// <summary>
	/// The two sort buttons act as a pair: each handler sets the other to the opposite state.
	/// Setting the other raises its handler too, which does not change this one again, so a toggle
	/// can refresh the grid twice.
	/// </summary>
	private void SortDescendingButton_CheckedChanged(object sender, System.EventArgs e)
	{
		if (sortDescendingButton.Checked)
		{
			sortAscendingButton.Checked = false;
		}
		else
		{
			sortAscendingButton.Checked = true;
		}
		
		RefreshGrid();
	}
	
	private void SortAscendingButton_CheckedChanged(object sender, System.EventArgs e)
	{
		if (sortAscendingButton.Checked)
		{
			sortDescendingButton.Checked = false;
		}
		else
		{
			sortDescendingButton.Checked = true;
		}
		
		RefreshGrid();
	}
	
	private void SearchTextEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Return)
		{
			RefreshGrid();
		}
	}
	
	/// <summary>
	/// Changing the day range starts again at the first page; the date editors below do the same.
	/// </summary>
	private void DaysComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		pageIndex = 0;
		RefreshGrid();
	}
	
	private void SortComboBox_KeyDown(object sender, KeyEventArgs e)
	{
	}

	private void DaysComboBox_KeyDown(object sender, KeyEventArgs e)
	{
	}
	
	private void GridControl_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.Control)
		{
			ValueConverter.HandleControlShortcut(e.KeyCode, daysComboBox, deleteButton);
		}
	}
	
	private void GridControl_Enter(object sender, EventArgs e)
	{
		ValueConverter.SetHelpText(UiHelper.LocalizedText35);
	}

	/// <summary>
	/// F11 and F12 run edit and delete only when their buttons are enabled. F5 focuses the search
	/// box, F6 moves focus and selection into the grid, and Ctrl+End closes the form. F7, F8 and
	/// F10 do nothing.
	/// </summary>
	private void HandleShortcut(Keys key, bool control, ref bool handled)
	{
		handled = true;

		switch (key)
		{
			case Keys.F7:
			case Keys.F8:
			case Keys.F10:
			break;
			
			case Keys.F11:
				
				if (!editButton.Enabled) break;
				
				EditButton_Click(null, null);
				return;
			
			case Keys.F12:
				
				if (!deleteButton.Enabled) break;
				
				DeleteButton_Click(null, null);
				return;
			
			case Keys.F5:
				
				searchTextEdit.Focus();
				return;
			
			case Keys.F6:
				
				gridControl.Focus();
				// The focused data-source index is used both as the row to select and as the
				// focused row handle.
				int rowIndex = gridView.GetFocusedDataSourceRowIndex();
				gridView.SelectRow(rowIndex);
				gridView.FocusedRowHandle = rowIndex;
				return;
			
			case Keys.End:

				if (control)
				{
					CloseButton_Click(null, null);
					return;
				}
				
			break;
		}

		handled = true;
	}
	
	/// <summary>
	/// KeyPreview is set in InitializeComponent, so this runs before the focused control handles
	/// the key.
	/// </summary>
	private void RecordPickerForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		bool handled = true;
		
		HandleShortcut(e.KeyCode, e.Control, ref handled);			
		if (!handled) e.Handled = handled;
	}
	
	private void SearchTextEdit_Enter(object sender, EventArgs e)
	{
		ValueConverter.SetHelpText(UiHelper.LocalizedText35);
	}
	
	private void SortComboBox_Enter(object sender, EventArgs e)
	{
		ValueConverter.SetHelpText(UiHelper.LocalizedText35);
	}
	
	private void RecordPickerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		ValueConverter.SetHelpText(string.Empty);
	}

	private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		// Blocks the grid's built-in menus, leaving the custom menu from GridView_MouseUp as the
		// only right-click menu.
		e.Allow = false;
	}

	private void NewButton_Click(object sender, System.EventArgs e)
	{
		EntryEditForm4 form = new EntryEditForm4();
		
		if (ValueConverter.IsFormOpen(form, MdiParent))
		{
			form = null;
			return;
		}
		 
		form.MdiParent = MdiParent;
		form.Show();
	}
	
	/// <summary>
	/// Picks the first selected row's code, sets the result to 1, and closes, which ends the
	/// ShowDialog call in ShowSelector.
	/// </summary>
	private void SelectButton_Click(object sender, System.EventArgs e)
	{
		int selectedRow = -1;
		string code = string.Empty;
		
		try
		{
			selectedRow = gridView.GetSelectedRows()[0];
			code = gridView.GetRowCellValue(selectedRow, StringTable.Get(1114684745)).ToString();
		}
		catch (Exception)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			
			return;
		}
		
		selectionResult = 1;  // OK
		selectedValue = code;
		
		Close();
	}
	
	private void GridControl_DoubleClick(object sender, System.EventArgs e)
	{
		// Double-click acts as select only in picker mode, where the select button is visible.
		if (!selectButton.Visible) return;
		
		SelectButton_Click(null, null);
	}
	
	private void StatusComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{              
		RefreshGrid();
	}

	/// <summary>
	/// Enables the status drop-down for active rows and disables it for inactive ones, reading the
	/// status column added in RefreshGrid. With no selection, the exception is ignored and the
	/// button keeps its state.
	/// </summary>
	private void GridControl_Click(object sender, System.EventArgs e)
	{
		string status = string.Empty;
		
		try
		{
			selectedRowHandle = gridView.GetSelectedRows()[0];
			status = gridView.GetRowCellValue(selectedRowHandle, StringTable.Get(1114637910)).ToString();
			
			if (status.Equals(StringTable.Get(1114699976)))
			{
				statusDropDownButton.Enabled = false;
			}
			else if (status.Equals(StringTable.Get(1114699996)))
			{
				statusDropDownButton.Enabled = true;
			}
			
		}
		catch (Exception)
		{
			// DoNothing...
		}
	}
	
	private void StartDateEdit_EditValueChanged(object sender, System.EventArgs e)
	{
		pageIndex = 0;
		RefreshGrid();
	}
	
	private void EndDateEdit_EditValueChanged(object sender, System.EventArgs e)
	{
		pageIndex = 0;
		RefreshGrid();
	}
	
	/// <summary>
	/// Opens the selected record in view mode with this form as owner. The button starts hidden in
	/// InitializeComponent.
	/// </summary>
	private void DetailButton_Click(object sender, System.EventArgs e)
	{
		try
		{
			selectedRowHandle = gridView.GetSelectedRows()[0];
			
			selectedCode = gridView.GetRowCellValue(selectedRowHandle, StringTable.Get(1114684745)).ToString();
		}
		catch (Exception)
		{
			messageText = StringTable.Get(1114685906);
			System.Windows.Forms.MessageBox.Show(messageText, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			
			return;
		}
		
		DetailForm3 detailForm = new DetailForm3(ActionKeys.View, selectedCode, this);
		detailForm.Open();
	}
	
	private void StatusDropDownButton_Click(object sender, EventArgs e)
	{
		statusDropDownButton.ShowDropDown();
	}
	
	#endregion
	// -- Interface --
	
	#region -- Member --

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Creates the controls, lays them out and wires every event handler used above.
	/// statusComboBox, detailButton and newButton start hidden, and KeyPreview routes keys to
	/// RecordPickerForm_KeyDown.
	/// </summary>
	void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordPickerForm));
		this.editButton = new DevExpress.XtraEditors.SimpleButton();
		this.filterPanel = new DevExpress.XtraEditors.PanelControl();
		this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.dateSeparatorLabel = new System.Windows.Forms.Label();
		this.dateLabel = new System.Windows.Forms.Label();
		this.statusComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.statusLabel = new System.Windows.Forms.Label();
		this.daysSuffixLabel = new System.Windows.Forms.Label();
		this.daysComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.daysLabel = new System.Windows.Forms.Label();
		this.sortAscendingButton = new DevExpress.XtraEditors.CheckButton();
		this.sortDescendingButton = new DevExpress.XtraEditors.CheckButton();
		this.sortComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.sortLabel = new System.Windows.Forms.Label();
		this.clearButton = new DevExpress.XtraEditors.SimpleButton();
		this.searchButton = new DevExpress.XtraEditors.SimpleButton();
		this.recordCountLabel = new System.Windows.Forms.Label();
		this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
		this.searchLabel = new System.Windows.Forms.Label();
		this.pageLabel = new System.Windows.Forms.Label();
		this.gridControl = new DevExpress.XtraGrid.GridControl();
		this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
		this.statusDropDownButton = new DevExpress.XtraEditors.DropDownButton();
		this.detailButton = new DevExpress.XtraEditors.SimpleButton();
		this.newButton = new DevExpress.XtraEditors.SimpleButton();
		this.rightPanel = new System.Windows.Forms.Panel();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.selectButton = new DevExpress.XtraEditors.SimpleButton();
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
		this.nextPageButton = new DevExpress.XtraEditors.SimpleButton();
		this.previousPageButton = new DevExpress.XtraEditors.SimpleButton();
		this.gridPanel = new DevExpress.XtraEditors.PanelControl();
		this.mainPanel = new DevExpress.XtraEditors.PanelControl();
		((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
		this.filterPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.statusComboBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.daysComboBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.sortComboBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
		this.buttonPanel.SuspendLayout();
		this.rightPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridPanel)).BeginInit();
		this.gridPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
		this.mainPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// editButton
		// 
		this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689039))));
		this.editButton.Location = new System.Drawing.Point(165, 6);
		this.editButton.Name = StringTable.Get(1114689075);
		this.editButton.Size = new System.Drawing.Size(84, 24);
		this.editButton.TabIndex = 3;
		this.editButton.Text = StringTable.Get(1114637010);
		this.editButton.Click += new System.EventHandler(this.EditButton_Click);
		// 
		// filterPanel
		// 
		this.filterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.filterPanel.Controls.Add(this.startDateEdit);
		this.filterPanel.Controls.Add(this.endDateEdit);
		this.filterPanel.Controls.Add(this.dateSeparatorLabel);
		this.filterPanel.Controls.Add(this.dateLabel);
		this.filterPanel.Controls.Add(this.statusComboBox);
		this.filterPanel.Controls.Add(this.statusLabel);
		this.filterPanel.Controls.Add(this.daysSuffixLabel);
		this.filterPanel.Controls.Add(this.daysComboBox);
		this.filterPanel.Controls.Add(this.daysLabel);
		this.filterPanel.Controls.Add(this.sortAscendingButton);
		this.filterPanel.Controls.Add(this.sortDescendingButton);
		this.filterPanel.Controls.Add(this.sortComboBox);
		this.filterPanel.Controls.Add(this.sortLabel);
		this.filterPanel.Controls.Add(this.clearButton);
		this.filterPanel.Controls.Add(this.searchButton);
		this.filterPanel.Controls.Add(this.recordCountLabel);
		this.filterPanel.Controls.Add(this.searchTextEdit);
		this.filterPanel.Controls.Add(this.searchLabel);
		this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.filterPanel.Location = new System.Drawing.Point(0, 0);
		this.filterPanel.Name = StringTable.Get(1114685133);
		this.filterPanel.Size = new System.Drawing.Size(864, 94);
		this.filterPanel.TabIndex = 0;
		// 
		// startDateEdit
		// 
		this.startDateEdit.EditValue = null;
		this.startDateEdit.Location = new System.Drawing.Point(461, 40);
		this.startDateEdit.Name = StringTable.Get(1114686740);
		this.startDateEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.startDateEdit.Properties.Appearance.Options.UseFont = true;
		this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.startDateEdit.Properties.ValidateOnEnterKey = true;
		this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton()});
		this.startDateEdit.Size = new System.Drawing.Size(118, 20);
		this.startDateEdit.TabIndex = 69;
		this.startDateEdit.EditValueChanged += new System.EventHandler(this.StartDateEdit_EditValueChanged);
		// 
		// endDateEdit
		// 
		this.endDateEdit.EditValue = null;
		this.endDateEdit.Location = new System.Drawing.Point(615, 40);
		this.endDateEdit.Name = StringTable.Get(1114686818);
		this.endDateEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.endDateEdit.Properties.Appearance.Options.UseFont = true;
		this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.endDateEdit.Properties.ValidateOnEnterKey = true;
		this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton()});
		this.endDateEdit.Size = new System.Drawing.Size(118, 20);
		this.endDateEdit.TabIndex = 72;
		this.endDateEdit.EditValueChanged += new System.EventHandler(this.EndDateEdit_EditValueChanged);
		// 
		// dateSeparatorLabel
		// 
		this.dateSeparatorLabel.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.dateSeparatorLabel.Location = new System.Drawing.Point(585, 40);
		this.dateSeparatorLabel.Name = StringTable.Get(1114693549);
		this.dateSeparatorLabel.Size = new System.Drawing.Size(26, 18);
		this.dateSeparatorLabel.TabIndex = 71;
		this.dateSeparatorLabel.Text = StringTable.Get(1114686796);
		this.dateSeparatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// dateLabel
		// 
		this.dateLabel.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.dateLabel.Location = new System.Drawing.Point(334, 40);
		this.dateLabel.Name = StringTable.Get(1114692412);
		this.dateLabel.Size = new System.Drawing.Size(121, 18);
		this.dateLabel.TabIndex = 70;
		this.dateLabel.Text = StringTable.Get(1114686639);
		this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// statusComboBox
		// 
		this.statusComboBox.Location = new System.Drawing.Point(165, 133);
		this.statusComboBox.Name = StringTable.Get(1114637006);
		this.statusComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.statusComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.statusComboBox.Size = new System.Drawing.Size(84, 20);
		this.statusComboBox.TabIndex = 21;
		this.statusComboBox.Visible = false;
		this.statusComboBox.SelectedIndexChanged += new System.EventHandler(this.StatusComboBox_SelectedIndexChanged);
		// 
		// statusLabel
		// 
		this.statusLabel.Location = new System.Drawing.Point(35, 133);
		this.statusLabel.Name = StringTable.Get(1114637052);
		this.statusLabel.Size = new System.Drawing.Size(133, 18);
		this.statusLabel.TabIndex = 20;
		this.statusLabel.Text = StringTable.Get(1114637038);
		this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.statusLabel.Visible = false;
		// 
		// daysSuffixLabel
		// 
		this.daysSuffixLabel.Location = new System.Drawing.Point(345, 133);
		this.daysSuffixLabel.Name = StringTable.Get(1114692529);
		this.daysSuffixLabel.Size = new System.Drawing.Size(133, 18);
		this.daysSuffixLabel.TabIndex = 8;
		this.daysSuffixLabel.Text = StringTable.Get(1114636941);
		this.daysSuffixLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// daysComboBox
		// 
		this.daysComboBox.Location = new System.Drawing.Point(295, 133);
		this.daysComboBox.Name = StringTable.Get(1114636977);
		this.daysComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.daysComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.daysComboBox.Size = new System.Drawing.Size(44, 20);
		this.daysComboBox.TabIndex = 6;
		this.daysComboBox.SelectedIndexChanged += new System.EventHandler(this.DaysComboBox_SelectedIndexChanged);
		this.daysComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DaysComboBox_KeyDown);
		// 
		// daysLabel
		// 
		this.daysLabel.Location = new System.Drawing.Point(162, 133);
		this.daysLabel.Name = StringTable.Get(1114692497);
		this.daysLabel.Size = new System.Drawing.Size(136, 18);
		this.daysLabel.TabIndex = 6;
		this.daysLabel.Text = StringTable.Get(1114636973);
		this.daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// sortAscendingButton
		// 
		this.sortAscendingButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637131))));
		this.sortAscendingButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		this.sortAscendingButton.Location = new System.Drawing.Point(295, 36);
		this.sortAscendingButton.Name = StringTable.Get(1114637170);
		this.sortAscendingButton.Size = new System.Drawing.Size(27, 25);
		this.sortAscendingButton.TabIndex = 5;
		this.sortAscendingButton.CheckedChanged += new System.EventHandler(this.SortAscendingButton_CheckedChanged);
		// 
		// sortDescendingButton
		// 
		this.sortDescendingButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637155))));
		this.sortDescendingButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		this.sortDescendingButton.Location = new System.Drawing.Point(268, 36);
		this.sortDescendingButton.Name = StringTable.Get(1114637065);
		this.sortDescendingButton.Size = new System.Drawing.Size(27, 25);
		this.sortDescendingButton.TabIndex = 4;
		this.sortDescendingButton.CheckedChanged += new System.EventHandler(this.SortDescendingButton_CheckedChanged);
		// 
		// sortComboBox
		// 
		this.sortComboBox.Location = new System.Drawing.Point(114, 38);
		this.sortComboBox.Name = StringTable.Get(1114637113);
		this.sortComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.sortComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.sortComboBox.Size = new System.Drawing.Size(150, 20);
		this.sortComboBox.TabIndex = 3;
		this.sortComboBox.SelectedIndexChanged += new System.EventHandler(this.SortComboBox_SelectedIndexChanged);
		this.sortComboBox.Enter += new System.EventHandler(this.SortComboBox_Enter);
		this.sortComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SortComboBox_KeyDown);
		// 
		// sortLabel
		// 
		this.sortLabel.Location = new System.Drawing.Point(12, 38);
		this.sortLabel.Name = StringTable.Get(1114693770);
		this.sortLabel.Size = new System.Drawing.Size(96, 18);
		this.sortLabel.TabIndex = 9;
		this.sortLabel.Text = StringTable.Get(1114637109);
		this.sortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// clearButton
		// 
		this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637275))));
		this.clearButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		this.clearButton.Location = new System.Drawing.Point(693, 10);
		this.clearButton.Name = StringTable.Get(1114637250);
		this.clearButton.Size = new System.Drawing.Size(42, 24);
		this.clearButton.TabIndex = 2;
		this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
		// 
		// searchButton
		// 
		this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637299))));
		this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		this.searchButton.Location = new System.Drawing.Point(648, 10);
		this.searchButton.Name = StringTable.Get(1114637287);
		this.searchButton.Size = new System.Drawing.Size(42, 24);
		this.searchButton.TabIndex = 1;
		this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
		// 
		// recordCountLabel
		// 
		this.recordCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.recordCountLabel.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.recordCountLabel.Location = new System.Drawing.Point(587, 66);
		this.recordCountLabel.Name = StringTable.Get(1114637205);
		this.recordCountLabel.Size = new System.Drawing.Size(265, 18);
		this.recordCountLabel.TabIndex = 13;
		this.recordCountLabel.Text = StringTable.Get(1114637728);
		this.recordCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// searchTextEdit
		// 
		this.searchTextEdit.Location = new System.Drawing.Point(114, 12);
		this.searchTextEdit.Name = StringTable.Get(1114637185);
		this.searchTextEdit.Size = new System.Drawing.Size(530, 20);
		this.searchTextEdit.TabIndex = 0;
		this.searchTextEdit.Enter += new System.EventHandler(this.SearchTextEdit_Enter);
		this.searchTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextEdit_KeyDown);
		// 
		// searchLabel
		// 
		this.searchLabel.Location = new System.Drawing.Point(12, 12);
		this.searchLabel.Name = StringTable.Get(1114692573);
		this.searchLabel.Size = new System.Drawing.Size(96, 18);
		this.searchLabel.TabIndex = 0;
		this.searchLabel.Text = StringTable.Get(1114637234);
		this.searchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// pageLabel
		// 
		this.pageLabel.Location = new System.Drawing.Point(39, 9);
		this.pageLabel.Name = StringTable.Get(1114637221);
		this.pageLabel.Size = new System.Drawing.Size(72, 18);
		this.pageLabel.TabIndex = 1;
		this.pageLabel.Text = StringTable.Get(1114636373);
		this.pageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// gridControl
		// 
		this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridControl.Location = new System.Drawing.Point(0, 0);
		this.gridControl.MainView = this.gridView;
		this.gridControl.Name = StringTable.Get(1114686157);
		this.gridControl.Size = new System.Drawing.Size(864, 343);
		this.gridControl.TabIndex = 1;
		this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
		this.gridView});
		this.gridControl.Click += new System.EventHandler(this.GridControl_Click);
		this.gridControl.DoubleClick += new System.EventHandler(this.GridControl_DoubleClick);
		this.gridControl.Enter += new System.EventHandler(this.GridControl_Enter);
		this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridControl_KeyDown);
		// 
		// gridView
		// 
		this.gridView.GridControl = this.gridControl;
		this.gridView.Name = StringTable.Get(1114686202);
		this.gridView.OptionsView.ColumnAutoWidth = false;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
		this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridView_MouseUp);
		// 
		// buttonPanel
		// 
		this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.buttonPanel.Controls.Add(this.statusDropDownButton);
		this.buttonPanel.Controls.Add(this.detailButton);
		this.buttonPanel.Controls.Add(this.newButton);
		this.buttonPanel.Controls.Add(this.pageLabel);
		this.buttonPanel.Controls.Add(this.editButton);
		this.buttonPanel.Controls.Add(this.rightPanel);
		this.buttonPanel.Controls.Add(this.deleteButton);
		this.buttonPanel.Controls.Add(this.nextPageButton);
		this.buttonPanel.Controls.Add(this.previousPageButton);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.buttonPanel.Location = new System.Drawing.Point(0, 343);
		this.buttonPanel.Name = StringTable.Get(1114686880);
		this.buttonPanel.Size = new System.Drawing.Size(864, 36);
		this.buttonPanel.TabIndex = 0;
		// 
		// statusDropDownButton
		// 
		this.statusDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636357))));
		this.statusDropDownButton.Location = new System.Drawing.Point(435, 6);
		this.statusDropDownButton.Name = StringTable.Get(1114636392);
		this.statusDropDownButton.Size = new System.Drawing.Size(136, 24);
		this.statusDropDownButton.TabIndex = 18;
		this.statusDropDownButton.Text = StringTable.Get(1114636389);
		this.statusDropDownButton.Click += new System.EventHandler(this.StatusDropDownButton_Click);
		// 
		// detailButton
		// 
		this.detailButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115359288))));
		this.detailButton.Location = new System.Drawing.Point(577, 6);
		this.detailButton.Name = StringTable.Get(1115359278);
		this.detailButton.Size = new System.Drawing.Size(84, 24);
		this.detailButton.TabIndex = 7;
		this.detailButton.Text = StringTable.Get(1115382142);
		this.detailButton.Visible = false;
		this.detailButton.Click += new System.EventHandler(this.DetailButton_Click);
		// 
		// newButton
		// 
		this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689233))));
		this.newButton.Location = new System.Drawing.Point(345, 6);
		this.newButton.Name = StringTable.Get(1114689221);
		this.newButton.Size = new System.Drawing.Size(84, 24);
		this.newButton.TabIndex = 6;
		this.newButton.Text = StringTable.Get(1114636488);
		this.newButton.Visible = false;
		this.newButton.Click += new System.EventHandler(this.NewButton_Click);
		// 
		// rightPanel
		// 
		this.rightPanel.Controls.Add(this.selectButton);
		this.rightPanel.Controls.Add(this.closeButton);
		this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.rightPanel.Location = new System.Drawing.Point(678, 0);
		this.rightPanel.Name = StringTable.Get(1114696445);
		this.rightPanel.Size = new System.Drawing.Size(186, 36);
		this.rightPanel.TabIndex = 5;
		// 
		// closeButton
		// 
		this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
		this.closeButton.Location = new System.Drawing.Point(96, 6);
		this.closeButton.Name = StringTable.Get(1114686969);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = StringTable.Get(1114686952);
		this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
		// 
		// selectButton
		// 
		this.selectButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636299))));
		this.selectButton.Location = new System.Drawing.Point(6, 6);
		this.selectButton.Name = StringTable.Get(1114636336);
		this.selectButton.Size = new System.Drawing.Size(84, 24);
		this.selectButton.TabIndex = 0;
		this.selectButton.Text = StringTable.Get(1114636335);
		this.selectButton.Click += new System.EventHandler(this.SelectButton_Click);
		// 
		// deleteButton
		// 
		this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114676797))));
		this.deleteButton.Location = new System.Drawing.Point(255, 6);
		this.deleteButton.Name = StringTable.Get(1114676770);
		this.deleteButton.Size = new System.Drawing.Size(84, 24);
		this.deleteButton.TabIndex = 4;
		this.deleteButton.Text = StringTable.Get(1114636507);
		this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
		// 
		// nextPageButton
		// 
		this.nextPageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636486))));
		this.nextPageButton.Location = new System.Drawing.Point(114, 7);
		this.nextPageButton.Name = StringTable.Get(1114636525);
		this.nextPageButton.Size = new System.Drawing.Size(30, 23);
		this.nextPageButton.TabIndex = 1;
		this.nextPageButton.Click += new System.EventHandler(this.NextPageButton_Click);
		// 
		// previousPageButton
		// 
		this.previousPageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636446))));
		this.previousPageButton.Location = new System.Drawing.Point(6, 7);
		this.previousPageButton.Name = StringTable.Get(1114636421);
		this.previousPageButton.Size = new System.Drawing.Size(30, 23);
		this.previousPageButton.TabIndex = 0;
		this.previousPageButton.Click += new System.EventHandler(this.PreviousPageButton_Click);
		// 
		// gridPanel
		// 
		this.gridPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.gridPanel.Controls.Add(this.gridControl);
		this.gridPanel.Controls.Add(this.buttonPanel);
		this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridPanel.Location = new System.Drawing.Point(0, 94);
		this.gridPanel.Name = StringTable.Get(1114636470);
		this.gridPanel.Size = new System.Drawing.Size(864, 379);
		this.gridPanel.TabIndex = 1;
		// 
		// mainPanel
		// 
		this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.mainPanel.Controls.Add(this.gridPanel);
		this.mainPanel.Controls.Add(this.filterPanel);
		this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainPanel.Location = new System.Drawing.Point(0, 0);
		this.mainPanel.Name = StringTable.Get(1114636634);
		this.mainPanel.Size = new System.Drawing.Size(864, 473);
		this.mainPanel.TabIndex = 0;
		// 
		// RecordPickerForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(864, 473);
		this.Controls.Add(this.mainPanel);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
		this.KeyPreview = true;
		this.Name = StringTable.Get(1115380339);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1115382123);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordPickerForm_FormClosing);
		this.Load += new System.EventHandler(this.RecordPickerForm_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordPickerForm_KeyDown);
		this.Resize += new System.EventHandler(this.RecordPickerForm_Resize);
		((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
		this.filterPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.statusComboBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.daysComboBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.sortComboBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
		this.buttonPanel.ResumeLayout(false);
		this.rightPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridPanel)).EndInit();
		this.gridPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
		this.mainPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	
	private DevExpress.XtraEditors.SimpleButton editButton;
	private DevExpress.XtraEditors.PanelControl filterPanel;
	private DevExpress.XtraEditors.ComboBoxEdit sortComboBox;
	private System.Windows.Forms.Label sortLabel;
	private DevExpress.XtraEditors.SimpleButton clearButton;
	private DevExpress.XtraEditors.SimpleButton searchButton;
	private System.Windows.Forms.Label recordCountLabel;
	private DevExpress.XtraEditors.TextEdit searchTextEdit;
	private System.Windows.Forms.Label searchLabel;
	private System.Windows.Forms.Label pageLabel;
	private DevExpress.XtraGrid.GridControl gridControl;
	private DevExpress.XtraGrid.Views.Grid.GridView gridView;
	private DevExpress.XtraEditors.PanelControl buttonPanel;
	private System.Windows.Forms.Panel rightPanel;
	private DevExpress.XtraEditors.SimpleButton selectButton;
	private DevExpress.XtraEditors.SimpleButton closeButton;
	private DevExpress.XtraEditors.SimpleButton deleteButton;
	private DevExpress.XtraEditors.SimpleButton nextPageButton;
	private DevExpress.XtraEditors.SimpleButton previousPageButton;
	private DevExpress.XtraEditors.PanelControl gridPanel;
	private DevExpress.XtraEditors.PanelControl mainPanel;
	private System.ComponentModel.IContainer components;
	
	private DevExpress.XtraEditors.CheckButton sortDescendingButton;
	private DevExpress.XtraEditors.CheckButton sortAscendingButton;
	private DevExpress.XtraEditors.ComboBoxEdit daysComboBox;
	private System.Windows.Forms.Label daysLabel;
	private System.Windows.Forms.Label daysSuffixLabel;
	private DevExpress.XtraEditors.SimpleButton newButton;
	private DevExpress.XtraEditors.ComboBoxEdit statusComboBox;
	private System.Windows.Forms.Label statusLabel;
	private DevExpress.XtraEditors.DateEdit startDateEdit;
	private DevExpress.XtraEditors.DateEdit endDateEdit;
	private System.Windows.Forms.Label dateSeparatorLabel;
	private System.Windows.Forms.Label dateLabel;
	private DevExpress.XtraEditors.SimpleButton detailButton;
	private DevExpress.XtraEditors.DropDownButton statusDropDownButton;
	
	#endregion
}
