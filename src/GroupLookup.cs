/*
 * Shows records from a view one page at a time, filtered by search text, status, an optional day
 * window, branch and a date range, and sorted by a chosen column. It can also run as a modal
 * picker that returns one record code. RefreshList does most of the work, and almost every filter,
 * sort and paging event calls it: it runs a count query to get the page count and keep pageIndex
 * in range, then runs a list query with order and paging clauses and binds the rows along with a
 * computed status text column. Delete queues reversal and delete commands for each record on one
 * RecordWriter3 batch and runs it once. The status menu items update a flag on each selected row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Kayıt listesi ve seçim ekranı
/// </summary>
public sealed partial class GroupLookup : DevExpress.XtraEditors.XtraForm
{
    #region Variables

    /// <summary>
    /// Created anew in every RefreshList call and set to null after its rows are bound, so it holds
    /// a runner only during a refresh.
    /// </summary>
    private QueryRunner listQuery;
    /// <summary>
    /// Also rebuilt in every RefreshList call; it only supplies the total used for the page count,
    /// and is set to null once that total is read.
    /// </summary>
    private QueryRunner countQuery;
    /// <summary>
    /// Page count from the most recent count query; RefreshList uses it to decide whether the
    /// next-page button is on the last page.
    /// </summary>
    private long pageCount;
    /// <summary>
    /// Zero-based page shown. The page buttons change it by one, the date and day filters reset it
    /// to 0, and RefreshList pulls it back to the last page when it is past the end.
    /// </summary>
    private long pageIndex;
    /// <summary>
    /// Stays false until Load has set up the grid and the combos. RefreshList returns at once while
    /// it is false, so the EditValue assignments inside SetupGrid do not start queries.
    /// </summary>
    private bool loaded;
    /// <summary>
    /// Shared runner used by ReverseMovements and ReverseStockEntries. Each use calls SetQuery and
    /// then AddParameter on it.
    /// </summary>
    private QueryRunner query;
    /// <summary>
    /// Adds movement, document and stock reversal commands to the RecordWriter3 passed to it by
    /// reference.
    /// </summary>
    private PriceCalculator3 priceCalculator;
    private ReportService reportService;
    private PermissionChecker permissions;
    private AppDataService appData;
    private JournalWriter3 journalWriter;
    /// <summary>
    /// Set by ShowForSelection before the dialog opens. It turns off the right-click grid menu and
    /// keeps the status button hidden.
    /// </summary>
    private bool selectionMode;
    private GridContextMenu gridMenu;
    private GridContextMenu statusMenu;

    /// <summary>
    /// Document type passed to WriteDocumentReversal when a record is deleted.
    /// </summary>
    private string documentType = DocumentTypes.Standard;
    /// <summary>
    /// View name spliced into both the list SQL and the count SQL.
    /// </summary>
    private string viewName = StringTable.Get(1114699693);
    /// <summary>
    /// Table whose flag the status menu updates and whose rows DeleteRecord removes last.
    /// </summary>
    private string tableName = StringTable.Get(1114956883);
    /// <summary>
    /// Detail table that DeleteRecord clears before the main table.
    /// </summary>
    private string detailTableName = StringTable.Get(1115462822);
    /// <summary>
    /// Stays -1 unless btnSelect_Click sets it to 1. ShowForSelection returns this value after the
    /// dialog closes.
    /// </summary>
    private int selectionResult = -1;
    private string selectedCode = string.Empty;
    /// <summary>
    /// Handle of the first selected row, written by gridRecords_Click.
    /// </summary>
    private int selectedRowHandle = -1;
    /// <summary>
    /// Bar manager that hosts the status popup menu; SetupStatusMenu binds it to this form.
    /// </summary>
    private BarManager barManager = new BarManager();
    private PopupMenu statusPopup = new PopupMenu();

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public GroupLookup()
    {
        // The designer controls must exist before the service objects are created and before
        // btnSelect is hidden.
        InitializeComponent();
        loaded = false;
        query = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        reportService = new ReportService();
        permissions = new PermissionChecker();
        appData = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        // The select button stays hidden unless ShowForSelection shows it.
        btnSelect.Visible = false;
    }

    #endregion

    #region Load

    /// <summary>
    /// Load event
    /// </summary>
    private void GroupLookup_Load(object sender, EventArgs e)
    {
        // SetupGrid runs while loaded is still false, so its default sort, day and date values do
        // not start a query.
        SetupGrid();
        SetupStatusMenu();
        loaded = true;
        // The blank first entry matches neither status text, so RefreshList's else branch applies
        // and records of both document types are listed.
        cmbStatus.Properties.Items.Clear();
        cmbStatus.Properties.Items.Add(string.Empty);
        cmbStatus.Properties.Items.Add(StringTable.Get(1114699996));
        cmbStatus.Properties.Items.Add(StringTable.Get(1114699976));
        // Setting this fires btnSortDescending_CheckedChanged, which unchecks ascending and
        // refreshes, because loaded is already true at this point.
        btnSortDescending.Checked = true;
        appData.FillWithBlank(cmbBranch, true);
        // Loads the first page with the defaults set above.
        RefreshList();
        // Load runs inside ShowDialog, so in picker mode selectionMode is already true when this
        // check runs and the status button ends up hidden.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Limited)
        {
            btnStatus.Visible = false;
        }
        else
        {
            SetupStatusButton();
            if (selectionMode)
                btnStatus.Visible = false;
        }
        // The new button is always hidden. The delete button takes the edit button's old position
        // before the edit button moves into the new button's place, so the row of buttons has no
        // gap. Reversing the two assignments would put both buttons at the same position.
        btnNew.Visible = false;
        btnDelete.Location = btnEdit.Location;
        btnEdit.Location = btnNew.Location;
        ValueConverter.ApplyTheme(pnlButtons);
        ValueConverter.ApplyTheme(btnNew);
        ValueConverter.ApplyTheme(btnEdit);
        ValueConverter.ApplyTheme(btnDelete);
        ValueConverter.ApplyTheme(btnClose);
        ValueConverter.ApplyTheme(btnNextPage);
        ValueConverter.ApplyTheme(btnPrevPage);
        ValueConverter.ApplyTheme(btnSelect);
        ValueConverter.ApplyTheme(btnStatus);
    }

    #endregion

    #region Setup

    /// <summary>
    /// Durum menüsünü hazırlar
    /// </summary>
    private void SetupStatusMenu()
    {
        // Builds the status popup with two items that share one click handler. The handler tells
        // them apart by their Hint text, not by Id.
        statusMenu = new GridContextMenu(this);
        statusMenu.AddStandardButtons(true, true, true, false, false);
        // The popup's manager must be bound to the form before its items are shown.
        barManager.Form = this;
        statusPopup.Manager = barManager;
        BarButtonItem item = new BarButtonItem();
        item.Caption = StringTable.Get(1114699908);
        item.Id = 0;
        item.Hint = StringTable.Get(1114680445);
        item.Glyph = iResLib.Properties.Resources.checkbox_yes;
        item.ItemClick += new ItemClickEventHandler(statusMenuItem_ItemClick);
        statusPopup.ItemLinks.Add(item);
        barManager.Items.Add(item);
        item = new BarButtonItem();
        item.Caption = StringTable.Get(1114699943);
        item.Id = 1;
        item.Hint = StringTable.Get(1114674242);
        item.Glyph = iResLib.Properties.Resources.checkbox_no;
        item.ItemClick += new ItemClickEventHandler(statusMenuItem_ItemClick);
        statusPopup.ItemLinks.Add(item);
        barManager.Items.Add(item);
        // btnStatus_Click opens this popup through ShowDropDown.
        btnStatus.DropDownControl = statusPopup;
    }

    /// <summary>
    /// Durum düğmesinin görünürlüğünü ayarlar
    /// </summary>
    private void SetupStatusButton()
    {
        UiHelper.SetDropDownVisibility(btnStatus);
    }

    /// <summary>
    /// Izgara kolonlarını ve sıralama listelerini hazırlar
    /// </summary>
    private void SetupGrid()
    {
        // Right-click menu for the grid; gridMenu_ItemInvoked handles its item clicks.
        gridMenu = new GridContextMenu(this);
        gridMenu.SetMenuFlags(true, true);
        gridMenu.AddStandardButtons(false, true, true, false, false);
        gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(gridMenu_ItemInvoked));
        // Each column receives a caption and a field name. Several captions are the same strings
        // as the cmbSortBy items, and GetSortColumn maps a caption back to the field name used in
        // ORDER BY.
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114686184), StringTable.Get(1114684745), StringTable.Get(1114684745), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114686090), StringTable.Get(1114679850), StringTable.Get(1114679850), 120, false, StringTable.Get(1114675090), true, 1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114700226), StringTable.Get(1114735476), StringTable.Get(1114735476), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114682340), StringTable.Get(1114646133), StringTable.Get(1114646133), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114689368), StringTable.Get(1114681173), StringTable.Get(1114681173), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114686122), StringTable.Get(1114680024), StringTable.Get(1114680024), 150, false, string.Empty, true, 1);
        // The amount column's format string ends with AppSettings.AmountDecimals, so the number of
        // decimals shown follows that setting.
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114637804), StringTable.Get(1114982423), StringTable.Get(1114982423), 130, false, StringTable.Get(1114674954) + AppSettings.AmountDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114700271), StringTable.Get(1114698696), StringTable.Get(1114698696), 80, false, StringTable.Get(1114674954), true, 1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114700171), StringTable.Get(1114698111), StringTable.Get(1114698111), 80, false, StringTable.Get(1114674954), true, 1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114700215), StringTable.Get(1114698643), StringTable.Get(1114698643), 80, false, string.Empty, true, 1);
        // This field does not come from the view. RefreshList adds it after the query and fills it
        // with one of the two status texts.
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114637915), StringTable.Get(1114637910), StringTable.Get(1114637910), 80, false, string.Empty, true, 1);
        // This type field decides each row's status text in RefreshList, and btnEdit_Click reads
        // it as well.
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1114637888), StringTable.Get(1114687429), StringTable.Get(1114687429), 80, false, string.Empty, false, -1);
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1115466455), StringTable.Get(1115466488), StringTable.Get(1115466488), 80, false, string.Empty, true, 1);
        // btnEdit_Click reads this field to choose which editor form to open.
        ValueConverter.AddGridColumn(viewRecords, StringTable.Get(1115466475), StringTable.Get(1115303301), StringTable.Get(1115303301), 80, false, string.Empty, false, -1);
        // Sort choices. The third item's string is not the third grid column's caption, but
        // GetSortColumn still maps it to that column's field.
        cmbSortBy.Properties.Items.Add(StringTable.Get(1114686184));
        cmbSortBy.Properties.Items.Add(StringTable.Get(1114686090));
        cmbSortBy.Properties.Items.Add(StringTable.Get(1114700141));
        cmbSortBy.Properties.Items.Add(StringTable.Get(1114682340));
        cmbSortBy.Properties.Items.Add(StringTable.Get(1114689368));
        cmbSortBy.Properties.Items.Add(StringTable.Get(1114686122));
        // The default sort is assigned while loaded is false, so its SelectedIndexChanged handler
        // does not query.
        cmbSortBy.EditValue = StringTable.Get(1114686090);
        // A blank day value means no day-window filter. RefreshList checks for an empty EditValue.
        cmbDays.Properties.Items.Add(string.Empty);
        cmbDays.Properties.Items.Add(StringTable.Get(1114674298));
        cmbDays.Properties.Items.Add(StringTable.Get(1114674266));
        cmbDays.Properties.Items.Add(StringTable.Get(1114637936));
        cmbDays.Properties.Items.Add(StringTable.Get(1114637929));
        cmbDays.Properties.Items.Add(StringTable.Get(1114637922));
        cmbDays.EditValue = string.Empty;
        // The day controls are hidden, so cmbDays keeps its blank default unless HandleShortcut
        // changes it.
        lblDays.Visible = false;
        cmbDays.Visible = false;
        lblDaysSuffix.Visible = false;
        // The default range is the whole current month. For a day in March, start is 1 March
        // 00:00:00 and end is 1 April minus one second, which is 31 March 23:59:59.
        DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = endDate.AddMonths(1).AddSeconds(-1d);
        dtStart.EditValue = startDate;
        dtEnd.EditValue = endDate;
    }

    /// <summary>
    /// Sıralama başlığına karşılık gelen kolonu döndürür
    /// </summary>
    private string GetSortColumn(string caption)
    {
        // Maps a sort caption to a column name through an if/else chain. An empty or unknown
        // caption falls back to the same column as the first caption.
        string column = string.Empty;
        if (caption == StringTable.Get(1114686184))
            column = StringTable.Get(1114684745);
        else if (caption == StringTable.Get(1114686090))
            column = StringTable.Get(1114679850);
        else if (caption == StringTable.Get(1115367547))
            column = StringTable.Get(1115376563);
        else if (caption == StringTable.Get(1114700141))
            column = StringTable.Get(1114735476);
        else if (caption == StringTable.Get(1114682340))
            column = StringTable.Get(1114646133);
        else if (caption == StringTable.Get(1114689368))
            column = StringTable.Get(1114681173);
        else if (caption == StringTable.Get(1114686122))
            column = StringTable.Get(1115466280);
        else if (caption == StringTable.Get(1114637804))
            column = StringTable.Get(1114982423);
        else
            column = StringTable.Get(1114684745);
        return column;
    }

    #endregion

    #region Public

    /// <summary>
    /// Ekranı seçim modunda açar
    /// </summary>
    public int ShowForSelection()
    {
        // Must be set before ShowDialog, because Load reads it there. The edit, delete, new and
        // status buttons are hidden so that only select and close are left.
        selectionMode = true;
        btnNew.Visible = false;
        btnSelect.Visible = true;
        btnEdit.Visible = false;
        btnDelete.Visible = false;
        btnStatus.Visible = false;
        // Blocks until the form closes. selectionResult is 1 if btnSelect_Click chose a row,
        // otherwise -1.
        base.ShowDialog();
        return selectionResult;
    }

    public void SetSelectedCode(string code)
    {
        selectedCode = code;
    }

    public string GetSelectedCode()
    {
        return selectedCode;
    }

    /// <summary>
    /// Listeyi filtrelere göre yeniler
    /// </summary>
    public void RefreshList()
    {
        // Before Load finishes, the controls and their items are not ready, so nothing is queried.
        if (!loaded)
            return;

        string filter;
        string listSql = string.Empty;
        string countSql = string.Empty;
        filter = string.Empty;
        DataTable table;
        long pages, total;
        int days, rowIndex;
        // Base time for the day window, which is moved back by the chosen number of days further
        // down.
        DateTime since = DateTime.Now;
        days = 0;
        total = 0L;
        pages = 0L;
        // The end bound comes from dtEnd.DateTime, while the start bound is passed below as
        // dtStart.EditValue.
        DateTime endDate = dtEnd.DateTime;
        countQuery = new QueryRunner(ConfigValues.Session);
        listQuery = new QueryRunner(ConfigValues.Session);
        // Both queries start from the same view and are given the same filter text and parameters,
        // so the page count matches the rows that are listed.
        listSql = StringTable.Get(1115466396) + viewName + StringTable.Get(1114638219);
        countSql = StringTable.Get(1115466688) + viewName + StringTable.Get(1114638219);

        // The first status text keeps the Standard type, the second keeps Alternate, and a blank
        // or any other text keeps both.
        if (cmbStatus.Text.Equals(StringTable.Get(1114699996)))
            filter = StringTable.Get(1115465844) + DocumentTypes.Standard + StringTable.Get(1114638199);
        else if (cmbStatus.Text.Equals(StringTable.Get(1114699976)))
            filter = StringTable.Get(1115465844) + DocumentTypes.Alternate + StringTable.Get(1114638199);
        else
            filter = StringTable.Get(1115465751) + DocumentTypes.Standard + StringTable.Get(1114637422) + DocumentTypes.Alternate + StringTable.Get(1114637338);

        listSql += filter;
        countSql += filter;

        // The day clause is appended only when a day value is chosen. For "7", since becomes now
        // minus 7 days, and the matching parameter is added only when days > 0.
        if (!cmbDays.EditValue.ToString().Equals(string.Empty))
        {
            filter = StringTable.Get(1114637355);
            days = Convert.ToInt32(cmbDays.EditValue);
            since = since.AddDays((double)(days * -1));
            listSql += filter;
            countSql += filter;
        }

        // The branch clause is appended only when the branch combo shows text, but the branch
        // parameter is bound in both cases.
        filter = StringTable.Get(1115465772);
        filter += StringTable.Get(1114637675);
        if (!cmbBranch.Text.Equals(string.Empty))
            filter += StringTable.Get(1115466065);

        listSql += filter;
        countSql += filter;

        countQuery.SetQuery(countSql);
        // The search text, wrapped on both sides by the same string, is bound to five parameters
        // so that one input matches several columns.
        countQuery.AddParameter(StringTable.Get(1114698231), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        countQuery.AddParameter(StringTable.Get(1114637786), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        countQuery.AddParameter(StringTable.Get(1114637771), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        countQuery.AddParameter(StringTable.Get(1114880262), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        countQuery.AddParameter(StringTable.Get(1114637608), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        countQuery.AddParameter(StringTable.Get(1114958484), cmbBranch.EditValue);
        countQuery.AddParameter(StringTable.Get(1114687450), dtStart.EditValue);
        countQuery.AddParameter(StringTable.Get(1114683844), endDate);
        if (days > 0)
            countQuery.AddParameter(StringTable.Get(1114637767), since);

        table = null;
        // Fill returns a value above zero on failure. The refresh then stops and leaves the grid,
        // labels and paging state as they were.
        if (countQuery.Fill(StringTable.Get(1114678444), ref table, true) > 0)
            return;

        // If the count query returns no row, total stays 0, which gives zero pages.
        if (table.Rows.Count > 0)
            total = Convert.ToInt64(table.Rows[0][StringTable.Get(1114637804)]);

        countQuery = null;

        // Ceiling division. With PageSize 20, a total of 45 gives 2 + 1 = 3 pages, a total of 40
        // gives exactly 2, and a total of 0 gives 0.
        if (total % AppSettings.PageSize == 0L)
            pages = total / AppSettings.PageSize;
        else
            pages = total / AppSettings.PageSize + 1L;

        pageCount = pages;
        // Keeps the page in range when filters shrink the result. pageIndex 5 with 3 pages becomes
        // 2, and with 0 pages it becomes 0.
        if (pageIndex >= pages)
            pageIndex = pages > 0L ? pages - 1L : 0L;

        // With zero or one page both buttons are off. The first page turns off previous, the last
        // page turns off next, and any middle page turns both on. These checks keep pageIndex from
        // stepping outside 0..pages-1.
        if (pages == 1L || pages == 0L)
        {
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = false;
        }
        else if (pageIndex + 1L == 1L)
        {
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = true;
        }
        else if (pageIndex + 1L == pageCount)
        {
            btnPrevPage.Enabled = true;
            btnNextPage.Enabled = false;
        }
        else
        {
            btnPrevPage.Enabled = true;
            btnNextPage.Enabled = true;
        }

        // The page label shows a one-based page number, for example "3" and "5" for pageIndex 2 of
        // 5 pages.
        if (pages == 0L)
            lblPage.Text = StringTable.Get(1114678098);
        else
            lblPage.Text = StringTable.Get(1114637720) + (pageIndex + 1L).ToString() + StringTable.Get(1114637715) + pages.ToString();

        // The record-count label shows the total only when it is above zero; otherwise it shows
        // its default text.
        if (total > 0L)
            lblRecordCount.Text = StringTable.Get(1114637709) + total.ToString() + StringTable.Get(1114670870);
        else
            lblRecordCount.Text = StringTable.Get(1114637728);

        // The sort direction follows the ascending check button. The two sort handlers keep the
        // ascending and descending buttons opposite to each other.
        if (btnSortAscending.Checked)
            listSql = listSql + StringTable.Get(1114636869) + GetSortColumn(cmbSortBy.Text) + StringTable.Get(1114636918);
        else
            listSql = listSql + StringTable.Get(1114636869) + GetSortColumn(cmbSortBy.Text) + StringTable.Get(1114636898);

        // Appends the page size and the row offset pageIndex * PageSize. With PageSize 20 and
        // pageIndex 2, the offset is 40, so rows 41 to 60 are returned.
        listSql = listSql + StringTable.Get(1114636831) + AppSettings.PageSize.ToString() + StringTable.Get(1114636812) + (pageIndex * AppSettings.PageSize).ToString() + StringTable.Get(1114674021);

        // The list query gets the same parameters as the count query, including the day parameter
        // only when days > 0.
        listQuery.SetQuery(listSql);
        listQuery.AddParameter(StringTable.Get(1114698231), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        listQuery.AddParameter(StringTable.Get(1114637786), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        listQuery.AddParameter(StringTable.Get(1114637771), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        listQuery.AddParameter(StringTable.Get(1114880262), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        listQuery.AddParameter(StringTable.Get(1114637608), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));
        listQuery.AddParameter(StringTable.Get(1114958484), cmbBranch.EditValue);
        listQuery.AddParameter(StringTable.Get(1114687450), dtStart.EditValue);
        listQuery.AddParameter(StringTable.Get(1114683844), endDate);
        if (days > 0)
            listQuery.AddParameter(StringTable.Get(1114637767), since);

        table = null;
        if (listQuery.Fill(StringTable.Get(1114678444), ref table, true) > 0)
            return;

        // Adds the status text column bound by the grid. Alternate-type rows get the second status
        // text and all other rows the first. gridRecords_Click compares against these same
        // strings.
        table.Columns.Add(StringTable.Get(1114637910), typeof(string));
        rowIndex = 0;
        foreach (DataRow row in table.Rows)
        {
            if (ValueConverter.ToStr(row[StringTable.Get(1114687429)]).Equals(DocumentTypes.Alternate))
                table.Rows[rowIndex][StringTable.Get(1114637910)] = StringTable.Get(1114699976);
            else
                table.Rows[rowIndex][StringTable.Get(1114637910)] = StringTable.Get(1114699996);
            rowIndex++;
        }

        // The first selected handle is read before rebinding. With no selection the index throws,
        // the catch swallows it, and the value stays -1.
        int selectedRow = -1;
        try
        {
            selectedRow = viewRecords.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }
        // Multi-row selection lets the status menu and delete act on several rows at once.
        viewRecords.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        viewRecords.OptionsSelection.MultiSelect = true;
        gridRecords.DataSource = table;
        listQuery = null;
        // Reselects the earlier handle in the new data. After a page or sort change, that handle
        // can point to a different record.
        viewRecords.ClearSelection();
        viewRecords.SelectRow(selectedRow);
    }

    #endregion

    #region Events

    /// <summary>
    /// Durum menüsü tıklama event
    /// </summary>
    private void statusMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        RecordWriter3 writer;
        int i;
        string[] codes;
        int[] rows;
        string message = string.Empty;
        bool updated = false;
        // Selected handles are read once, before any update, and every code is taken from them.
        rows = viewRecords.GetSelectedRows();
        codes = new string[viewRecords.GetSelectedRows().Length];
        for (i = 0; i < codes.Length; i++)
        {
            codes[i] = viewRecords.GetRowCellValue(rows[i], StringTable.Get(1114684745)).ToString();
            // Each row gets its own writer and Execute call. A row that fails does not stop the
            // rows after it, and only one success is needed for the final refresh.
            writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.Update, tableName);
            // The clicked item's Hint chooses the value: the first item sets the flag to true, the
            // second sets it to false, and any other hint sets nothing.
            if (e.Item.Hint == StringTable.Get(1114680445))
                writer.SetValue(StringTable.Get(1114700156), true);
            else if (e.Item.Hint == StringTable.Get(1114674242))
                writer.SetValue(StringTable.Get(1114700156), false);
            // The update is limited to rows whose key equals this row's code.
            writer.AddCondition(StringTable.Get(1114684745), StringTable.Get(1114673589), codes[i], string.Empty);
            writer.EndCommand();
            int result = writer.Execute(out message);
            writer = null;
            // The list is refreshed once after the loop when any row update succeeded, so the
            // saved row handles keep referring to the grid they were read from.
            if (result == 0)
                updated = true;
        }
        if (updated)
            RefreshList();
    }

    private void viewRecords_MouseUp(object sender, MouseEventArgs e)
    {
        // Picker mode has no editing menu.
        if (selectionMode)
            return;

        // A right click opens the custom grid menu; viewRecords_PopupMenuShowing blocks the grid's
        // built-in menu.
        if (e.Button == MouseButtons.Right)
            gridMenu.ShowGridMenu(gridRecords, e.Location, Control.MousePosition);
    }

    /// <summary>
    /// Sağ tık menüsü seçim event
    /// </summary>
    private void gridMenu_ItemInvoked(object sender, object item)
    {
        // Dispatches on the invoked item's text. The button handlers are called with null
        // arguments, which they do not read.
        if (item.ToString().Equals(StringTable.Get(1114686247)))
        {
            btnNew_Click(null, null);
            return;
        }
        if (item.ToString().Equals(StringTable.Get(1114686417)))
        {
            btnEdit_Click(null, null);
            return;
        }
        if (item.ToString().Equals(StringTable.Get(1114686412)))
            btnDelete_Click(null, null);
    }

    private void GroupLookup_Resize(object sender, EventArgs e)
    {
        try
        {
            // Keeps the search box ending 120 px short of the form width, with search and clear
            // buttons after it at 5 px gaps. At width 863 and left 114, the box is 629 wide,
            // search sits at 748 and clear at 795. Any exception is swallowed.
            txtSearch.Width = base.Width - txtSearch.Left - 120;
            btnSearch.Left = txtSearch.Left + txtSearch.Width + 5;
            btnClear.Left = btnSearch.Left + btnSearch.Width + 5;
        }
        catch (Exception)
        {
        }
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        RefreshList();
    }

    private void btnPrevPage_Click(object sender, EventArgs e)
    {
        // RefreshList disables this button on the first page, so the index does not go below 0
        // through the button.
        pageIndex--;
        RefreshList();
    }

    private void btnNextPage_Click(object sender, EventArgs e)
    {
        // RefreshList disables this button on the last page.
        pageIndex++;
        RefreshList();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        // Resets only the search text and branch. Status, dates and the day window keep their
        // values.
        txtSearch.Text = string.Empty;
        cmbBranch.EditValue = AppSettings.DefaultBranch;
        RefreshList();
    }

    private void cmbSortBy_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshList();
    }

    /// <summary>
    /// Yeni kayıt event
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        // When the entry-lock setting equals the compared value, a message is shown and no form
        // opens.
        if (AppSettings.RecordEntryLocked == StringTable.Get(1114680445))
        {
            MessageBox.Show(StringTable.Get(1115466086), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // A failed Add permission check returns without opening a form.
        if (!permissions.HasPermission(StringTable.Get(1115459159), PermissionChecker.AccessLevel.Add, true))
            return;

        // The new editor is created first. If IsFormOpen reports true, this instance is dropped
        // and nothing new is shown.
        DocumentEditForm7 form = new DocumentEditForm7(DocumentTypes.Standard);
        if (ValueConverter.IsFormOpen(form, base.MdiParent, false, true))
        {
            form = null;
            return;
        }
        // Opened as a sibling MDI child of this form's parent, not as a dialog.
        form.MdiParent = base.MdiParent;
        form.Show();
    }

    /// <summary>
    /// Kayıt düzeltme event
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
        string code;
        DocumentEditForm7 alternateForm;
        DocumentEditForm5 form;
        int row;
        string type;
        string note = string.Empty;
        // With an enterprise license the permission check is skipped and note stays empty.
        // Otherwise the check fills note, which is passed on to the editor.
        if (!AppSettings.EnterpriseLicense && !permissions.HasPermission(StringTable.Get(1115459159), PermissionChecker.AccessLevel.Edit, true, out note))
            return;

        row = -1;
        code = string.Empty;
        type = string.Empty;
        string kind = string.Empty;
        try
        {
            // Uses only the first selected row. No selection or a null cell throws, and the catch
            // shows a message instead.
            row = viewRecords.GetSelectedRows()[0];
            code = viewRecords.GetRowCellValue(row, StringTable.Get(1114684745)).ToString();
            type = viewRecords.GetRowCellValue(row, StringTable.Get(1114687429)).ToString();
            kind = viewRecords.GetRowCellValue(row, StringTable.Get(1115303301)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Rows whose kind field equals the compared string open DocumentEditForm7 with code and
        // type; all other rows open DocumentEditForm5. The permission note is handed over under a
        // different property name in each case.
        if (kind.Equals(StringTable.Get(1114674242)))
        {
            alternateForm = new DocumentEditForm7(code, type);
            alternateForm.authorizationNote = note;
            // The record code is passed to IsFormOpen; when it reports true, the new form is
            // dropped.
            if (ValueConverter.IsFormOpen(alternateForm, base.MdiParent, false, true, code))
            {
                alternateForm = null;
                return;
            }
            alternateForm.MdiParent = base.MdiParent;
            alternateForm.Show();
            return;
        }

        form = new DocumentEditForm5(code, type);
        form.licenseToken = note;
        if (ValueConverter.IsFormOpen(form, base.MdiParent, false, true, code))
        {
            form = null;
            return;
        }
        form.MdiParent = base.MdiParent;
        form.Show();
    }

    /// <summary>
    /// Kayıt silme event
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        int count;
        string code, note;
        // A failed Delete permission check returns before anything else. On success, note is used
        // as the audit reason for every deleted record.
        if (!permissions.HasPermission(StringTable.Get(1115459159), PermissionChecker.AccessLevel.Delete, true, out note))
            return;

        code = string.Empty;
        count = 0;
        if (viewRecords.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.Get(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // A single Yes/No question covers every selected record.
        if (MessageBox.Show(string.Format(StringTable.Get(1114797865)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;

        // Each selected code is deleted on its own through DeleteRecord, which reports its own
        // failures, so the loop carries on with the next code.
        foreach (int row in viewRecords.GetSelectedRows())
        {
            count++;
            code = viewRecords.GetRowCellValue(row, StringTable.Get(1114684745)).ToString();
            DeleteRecord(true, code, note);
        }

        if (count == 0)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Refreshes once after all deletions so that the handles read above stay valid during the
        // loop.
        RefreshList();
    }

    #endregion

    #region Delete

    /// <summary>
    /// Kayda bağlı hareketleri geri alır
    /// </summary>
    private void ReverseMovements(string code, ref RecordWriter3 writer)
    {
        // Queues a reversal on the caller's writer for each movement linked to the code.
        string movementCode = string.Empty;
        query.SetQuery(StringTable.Get(1115465370));
        query.AddParameter(StringTable.Get(1115458209), code);
        DataTable table = null;
        // When the lookup fails, the writer is cleared so DeleteRecord stops before the deletes.
        if (query.Fill(StringTable.Get(1114678444), ref table, true) > 0)
        {
            writer = null;
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            // The first argument joins the movement code and the account code with a fixed string
            // between them.
            movementCode = ValueConverter.ToStr(row[StringTable.Get(1115342924)]);
            string accountCode = ValueConverter.ToStr(row[StringTable.Get(1114679833)]);
            string currency = ValueConverter.ToStr(row[StringTable.Get(1115390203)]);
            priceCalculator.WriteMovementReversal(movementCode + StringTable.Get(1114678098) + accountCode, ValueConverter.ToStr(row[StringTable.Get(1114679816)]), currency, ValueConverter.ToStr(row[StringTable.Get(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// Kaydı ve bağlı kayıtlarını siler
    /// </summary>
    private void DeleteRecord(bool confirmed, string code, string reason)
    {
        // Keeps the code for the failure messages.
        string originalCode = code;
        // Progress goes 0, 30, 60, 80, 100 as each stage is queued.
        ValueConverter.SetProgress(0);
        // A return value of 2 from LoadRecordsAlt stops the deletion before anything is queued.
        if (reportService.LoadRecordsAlt(code, confirmed) == 2)
            return;

        string message = string.Empty;
        // One writer collects, in order: the journal header, movement reversals, document
        // reversal, stock reversals, the detail delete and the main delete. Execute below sends
        // them all together.
        RecordWriter3 writer = new RecordWriter3();
        ValueConverter.SetProgress(30);
        journalWriter.WriteHeader(code, ref writer);
        ReverseMovements(code, ref writer);
        // ReverseMovements sets the writer to null when its lookup fails. Nothing has been
        // executed yet at that point, so message is still empty.
        if (writer == null)
        {
            ErrorReporter.Report(string.Format(StringTable.Get(1115244322), originalCode), message);
            return;
        }
        priceCalculator.WriteDocumentReversal(code, documentType, StringTable.Get(1114675194), ref writer);
        // Like ReverseMovements, this clears the writer on a failed lookup, which the check below
        // catches.
        ReverseStockEntries(code, ref writer);
        if (writer == null)
        {
            ErrorReporter.Report(string.Format(StringTable.Get(1115244322), originalCode), message);
            return;
        }
        ValueConverter.SetProgress(60);
        // Detail rows go before the main row, and both match the same field against the code.
        writer.Begin(RecordWriter3.BatchAction.Delete, detailTableName);
        writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), code, string.Empty);
        writer.EndCommand();
        ValueConverter.SetProgress(80);
        writer.Begin(RecordWriter3.BatchAction.Delete, tableName);
        writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), code, string.Empty);
        writer.EndCommand();
        ValueConverter.SetProgress(100);
        // A result of 0 means success. Only then is the deletion written to the audit log, with
        // the permission note as its reason.
        int result = writer.Execute(out message);
        writer = null;
        if (result == 0)
        {
            NoOpHelper.LogAudit(NoOpHelper.AuditAction.Delete, string.Empty, StringTable.Get(1115463694), string.Empty, code, NoOpHelper.AuditSource.Document, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetComputerName(), AppSettings.DefaultBranch, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, reason);
            return;
        }
        // On failure, the writer's message goes out with the record's code.
        ErrorReporter.Report(string.Format(StringTable.Get(1115244322), originalCode), message);
    }

    /// <summary>
    /// Kayda bağlı stok hareketlerini geri alır
    /// </summary>
    private void ReverseStockEntries(string code, ref RecordWriter3 writer)
    {
        // Looks up the stock lines linked to the code, with the code bound as the parameter.
        query.SetQuery(StringTable.Get(1115463719));
        query.AddParameter(StringTable.Get(1114698231), code);
        DataTable table = null;
        // A failed query clears the writer so DeleteRecord stops before the deletes; a null table
        // queues no stock reversals for this code.
        if (query.Fill(StringTable.Get(1114678444), ref table, true) > 0)
        {
            writer = null;
            return;
        }

        if (table == null)
            return;

        foreach (DataRow row in table.Rows)
        {
            // Each line queues a stock reversal and an amount record with the sign flipped. An
            // amount of 150 is written as -150.
            string itemCode = ValueConverter.ToStr(row[StringTable.Get(1114644440)]);
            string accountCode = ValueConverter.ToStr(row[StringTable.Get(1115461942)]);
            decimal amount = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            priceCalculator.WriteStockReversal(itemCode, code, ValueConverter.ToStr(row[StringTable.Get(1114887505)]), ValueConverter.ToStr(row[StringTable.Get(1114663214)]), ref writer);
            RecordWriter2.WriteAmountRecord(accountCode, decimal.MinusOne * amount, ref writer);
        }
        table = null;
    }

    #endregion

    #region Filter events

    /// <summary>
    /// Keeps the two sort buttons opposite. Changing the other button fires its own handler, which
    /// also calls RefreshList, so one click can refresh twice.
    /// </summary>
    private void btnSortAscending_CheckedChanged(object sender, EventArgs e)
    {
        if (btnSortAscending.Checked)
            btnSortDescending.Checked = false;
        else
            btnSortDescending.Checked = true;
        RefreshList();
    }

    /// <summary>
    /// Mirror of the ascending handler. Together the two keep exactly one direction checked.
    /// </summary>
    private void btnSortDescending_CheckedChanged(object sender, EventArgs e)
    {
        if (btnSortDescending.Checked)
            btnSortAscending.Checked = false;
        else
            btnSortAscending.Checked = true;
        RefreshList();
    }

    /// <summary>
    /// Pressing Enter in the search box runs the search.
    /// </summary>
    private void txtSearch_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
            RefreshList();
    }

    private void cmbDays_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the date or day filter sends the view back to the first page so pageIndex
        // cannot point past the new page count. Search, sort, branch and status changes keep the
        // current pageIndex, which RefreshList brings back within the new page count.
        pageIndex = 0L;
        RefreshList();
    }

    private void cmbSortBy_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void cmbDays_KeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Ctrl key combinations are passed to HandleShortcut together with cmbDays and btnNew.
    /// </summary>
    private void gridRecords_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control)
            ValueConverter.HandleShortcut(e.KeyCode, cmbDays, btnNew);
    }

    private void gridRecords_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText35);
    }

    #endregion

    #region Hotkeys

    /// <summary>
    /// KeyPreview is on in the designer, so this form-level handler receives keys before the
    /// focused control does.
    /// </summary>
    private void GroupLookup_KeyDown(object sender, KeyEventArgs e)
    {
        bool handled = true;
        HandleHotKey(e.KeyCode, e.Control, ref handled);
        if (!handled)
            e.Handled = handled;
    }

    private void HandleHotKey(Keys key, bool control, ref bool handled)
    {
        handled = true;
        // PageUp and PageDown skip the switch.
        if (key != Keys.PageUp && key != Keys.PageDown)
        {
            switch (key)
            {
                // F9, F11 and F12 check the button's Enabled state, not Visible, before calling
                // its handler.
                case Keys.F9:
                    if (btnNew.Enabled)
                        btnNew_Click(null, null);
                    return;
                case Keys.F11:
                    if (btnEdit.Enabled)
                        btnEdit_Click(null, null);
                    return;
                case Keys.F12:
                    if (btnDelete.Enabled)
                        btnDelete_Click(null, null);
                    return;
                case Keys.F5:
                    txtSearch.Focus();
                    return;
                // Focuses the grid and uses the focused data-source row index as the row handle to
                // select and focus.
                case Keys.F6:
                    gridRecords.Focus();
                    int rowIndex = viewRecords.GetFocusedDataSourceRowIndex();
                    viewRecords.SelectRow(rowIndex);
                    viewRecords.FocusedRowHandle = rowIndex;
                    return;
                // Ctrl+End closes the form; End on its own does nothing here.
                case Keys.End:
                    if (control)
                        btnClose_Click(null, null);
                    return;
            }
        }
        handled = true;
    }

    #endregion

    #region Form events

    private void txtSearch_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText35);
    }

    private void cmbSortBy_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText35);
    }

    private void GroupLookup_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Clears the status-bar hint that the Enter handlers set.
        ValueConverter.SetStatusHint(string.Empty);
    }

    private void cmbBranch_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshList();
    }

    private void viewRecords_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        // Blocks the grid's built-in menu so that only the custom menu from viewRecords_MouseUp
        // appears.
        e.Allow = false;
    }

    /// <summary>
    /// Seçilen kaydı döndürür ve ekranı kapatır
    /// </summary>
    private void btnSelect_Click(object sender, EventArgs e)
    {
        int row = -1;
        string code = string.Empty;
        try
        {
            // Takes the key of the first selected row. When nothing is selected, a message is
            // shown and the form stays open.
            row = viewRecords.GetSelectedRows()[0];
            code = viewRecords.GetRowCellValue(row, StringTable.Get(1114684745)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // ShowForSelection returns this value after Close ends the modal loop, and GetSelectedCode
        // returns the code.
        selectionResult = 1;
        selectedCode = code;
        base.Close();
    }

    private void gridRecords_DoubleClick(object sender, EventArgs e)
    {
        // Double-click selects only while the select button is visible, which happens only in
        // picker mode.
        if (!btnSelect.Visible)
            return;
        btnSelect_Click(null, null);
    }

    private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshList();
    }

    private void gridRecords_Click(object sender, EventArgs e)
    {
        string status = string.Empty;
        try
        {
            // Reads the computed status text of the first selected row. The second status text
            // disables the status button and the first enables it. Any other value leaves the
            // button as it was, and a missing selection is swallowed.
            selectedRowHandle = viewRecords.GetSelectedRows()[0];
            status = viewRecords.GetRowCellValue(selectedRowHandle, StringTable.Get(1114637910)).ToString();
            if (status.Equals(StringTable.Get(1114699976)))
                btnStatus.Enabled = false;
            else if (status.Equals(StringTable.Get(1114699996)))
                btnStatus.Enabled = true;
        }
        catch (Exception)
        {
        }
    }

    private void dtStart_EditValueChanged(object sender, EventArgs e)
    {
        // Each date change starts again from the first page.
        pageIndex = 0L;
        RefreshList();
    }

    private void dtEnd_EditValueChanged(object sender, EventArgs e)
    {
        pageIndex = 0L;
        RefreshList();
    }

    private void btnStatus_Click(object sender, EventArgs e)
    {
        // Opens the status popup built in SetupStatusMenu.
        btnStatus.ShowDropDown();
    }

    #endregion
}
