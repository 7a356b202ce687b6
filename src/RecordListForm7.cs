/*
 * Lists records from a database view in pages of AppSettings.PageSize rows, filtered by keyword, a
 * start/end date range, an optional recent-days window and a status, and lets the user add, edit,
 * delete, import and approve records. LoadRecords is the single refresh path: it runs a count
 * query to size the pager, then a page query with sort, limit and offset, adds a computed status
 * column and binds the result to the grid. Nearly every filter, sort and paging control calls
 * LoadRecords. The fields currentPage and totalPages carry paging state between calls, and
 * isLoaded keeps LoadRecords idle until OnFormLoad has built the grid columns and filter lists.
 * Deletion queues reversal entries plus detail and header deletes on one RecordWriter3 and
 * executes them together, while approval updates a flag on each selected header row with its own
 * writer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

/// <summary>
/// 수납정보 조회/출력
/// </summary>
public sealed class RecordListForm7 : XtraForm
{
    // 페이지 조회용 쿼리
    QueryRunner pageQuery;

    // 전체 건수 조회용 쿼리
    QueryRunner countQuery;

    // 사용자 설정
    UserSettings2 userSettings = new UserSettings2();

    // 총 페이지수
    long totalPages;

    // 현재 페이지
    long currentPage;

    // 폼 로드 완료 여부
    bool isLoaded;

    // 조회 대상
    string viewName = StringTable.Get(1114699693);

    // 상세 자료 조회용 쿼리
    QueryRunner detailQuery;

    /// <summary>
    /// Writes the negated status and balance report entries that ReverseReportEntries queues while
    /// a record is being deleted.
    /// </summary>
    ReportService reportService;
    /// <summary>
    /// Adds its header entry for a record to the shared writer in DeleteRecord, ahead of the
    /// reversal and delete commands.
    /// </summary>
    JournalWriter3 journalWriter;
    /// <summary>
    /// Gates new, edit, delete and import; each CheckAccess call also returns a note that is passed
    /// on to the opened form or to the delete audit entry.
    /// </summary>
    PermissionChecker permissionChecker;
    /// <summary>
    /// When true, OnFormLoad hides the approval button and OnGridMouseUp shows no context menu.
    /// </summary>
    bool isReadOnly;
    /// <summary>
    /// Queues the price reversal for a deleted record on the same writer as the delete commands.
    /// </summary>
    PriceCalculator3 priceCalculator;

    // 저장 대상 테이블
    string headerTable = StringTable.Get(1114744044);
    /// <summary>
    /// Also passed as the result table name when ReverseReportEntries reads a record's detail rows,
    /// before those rows are deleted.
    /// </summary>
    string detailTable = StringTable.Get(1114744138);

    // 선택 행
    int selectedRow = -1;

    // 설정화면 컬럼명 관리리스트
    List<string> hiddenColumns = new List<string>();

    // 그리드 팝업 메뉴
    GridContextMenu gridMenu;
    /// <summary>
    /// Built in InitApprovalMenu with the standard buttons; the approval choices themselves live in
    /// approvalMenu.
    /// </summary>
    GridContextMenu statusMenu;

    /// <summary>
    /// Hosts the two approval BarButtonItems so the drop-down menu on the approval button can show
    /// them.
    /// </summary>
    BarManager barManager = new BarManager();
    PopupMenu approvalMenu = new PopupMenu();

    /// <summary>
    /// Only creates collaborators and loads user settings; grid columns, filter lists and the first
    /// query wait for OnFormLoad.
    /// </summary>
    public RecordListForm7()
    {
        // Wires the control events. EditValue is still null on both date editors, so no
        // date-change reload can run yet, and isLoaded is false in any case.
        InitializeComponent();

        // 폼변수 초기화
        isLoaded = false;
        // Created once and reused for every record that ReverseReportEntries processes during a
        // multi-row delete.
        detailQuery = new QueryRunner(ConfigValues.Session);
        reportService = new ReportService();
        permissionChecker = new PermissionChecker();
        journalWriter = new JournalWriter3();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);

        userSettings.Load();
    }

    /// <summary>
    /// 폼로드
    /// </summary>
    void OnFormLoad(object sender, EventArgs e)
    {
        // Runs while isLoaded is still false, so any LoadRecords call raised by InitGrid setting
        // the sort, days or date editors returns at once instead of querying with half-built
        // filters.
        InitGrid();
        InitApprovalMenu();

        // From here on, control events reach the database, so every filter control must already
        // hold a value LoadRecords can read.
        isLoaded = true;
        // Turning the descending button on raises OnSortDescChanged, which clears ascending and
        // already runs one load.
        _chkSortDesc.Checked = true;

        _cmbStatus.Properties.Items.Clear();
        // The empty first entry means no status filter; LoadRecords then falls to its else branch
        // and includes both regular and closed types.
        _cmbStatus.Properties.Items.Add(string.Empty);
        _cmbStatus.Properties.Items.Add(StringTable.Get(1114699996));
        _cmbStatus.Properties.Items.Add(StringTable.Get(1114699976));

        // Runs an explicit load regardless of whether the sort-button change above triggered one.
        LoadRecords();

        _btnPrint.Visible = false;
        // The approval drop-down is hidden under the Basic license level; for other levels its
        // drop-down is set up, but it stays hidden when the form is read-only.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic)
        {
            _btnApproval.Visible = false;
        }
        else
        {
            UpdateApprovalButton();
            if (isReadOnly) _btnApproval.Visible = false;
        }

        // Applies the shared theme to the button panel and to each action button one by one.
        ValueConverter.ApplyTheme(_pnlButtons);
        ValueConverter.ApplyTheme(_btnNew);
        ValueConverter.ApplyTheme(_btnEdit);
        ValueConverter.ApplyTheme(_btnDelete);
        ValueConverter.ApplyTheme(_btnClose);
        ValueConverter.ApplyTheme(_btnNext);
        ValueConverter.ApplyTheme(_btnPrev);
        ValueConverter.ApplyTheme(_btnPrint);
        ValueConverter.ApplyTheme(_btnApproval);
        ValueConverter.ApplyTheme(_btnImport);
    }

    /// <summary>
    /// 승인 드롭다운 메뉴 구성
    /// </summary>
    void InitApprovalMenu()
    {
        // Both menu items share one click handler; OnApprovalItemClick tells them apart by
        // comparing Hint with the same string-table entries used here.
        statusMenu = new GridContextMenu(this);
        statusMenu.AddStandardButtons(true, true, true, false, false);

        // The manager must be bound to the form and assigned to the popup before items are added,
        // so the links can render.
        barManager.Form = this;
        approvalMenu.Manager = barManager;

        // The first item, with Id 0 and the yes glyph, makes OnApprovalItemClick write true to the
        // approval flag.
        BarButtonItem item = new BarButtonItem();
        item.Caption = StringTable.Get(1114699908);
        item.Id = 0;
        item.Hint = StringTable.Get(1114680445);
        item.Glyph = iResLib.Properties.Resources.checkbox_yes;
        item.ItemClick += new ItemClickEventHandler(OnApprovalItemClick);
        approvalMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        // The second item, with Id 1 and the no glyph, writes false to the same flag.
        item = new BarButtonItem();
        item.Caption = StringTable.Get(1114699943);
        item.Id = 1;
        item.Hint = StringTable.Get(1114674242);
        item.Glyph = iResLib.Properties.Resources.checkbox_no;
        item.ItemClick += new ItemClickEventHandler(OnApprovalItemClick);
        approvalMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        // Attaching the popup makes the approval button open this menu instead of acting as a
        // plain button.
        _btnApproval.DropDownControl = approvalMenu;
    }

    /// <summary>
    /// 선택한 행의 승인 여부 저장
    /// </summary>
    void OnApprovalItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        string error = string.Empty;
        // Row handles are read once; the record numbers are copied out before any update because a
        // successful update calls LoadRecords, which rebinds the grid and would leave later
        // handles pointing at other rows.
        int[] rows = _grdView.GetSelectedRows();
        string[] numbers = new string[_grdView.GetSelectedRows().Length];

        // With no selection, both arrays are empty and neither loop runs, so nothing is written
        // and nothing reloads.
        for (int i = 0; i < numbers.Length; i++)
        {
            numbers[i] = _grdView.GetRowCellValue(rows[i], StringTable.Get(1114684745)).ToString();
        }

        // Each selected record gets its own writer and its own Execute, so a failure on one row
        // shows an error for that row and the others are still processed.
        for (int i = 0; i < numbers.Length; i++)
        {
            RecordWriter3 writer = new RecordWriter3();
            writer.BeginCommand(RecordWriter3.BatchAction.Update, headerTable);
            // The flag value comes from the clicked item's Hint; a hint matching neither entry
            // leaves the update without a value to set.
            if (e.Item.Hint == StringTable.Get(1114680445))
            {
                writer.SetValue(StringTable.Get(1114700156), true);
            }
            else if (e.Item.Hint == StringTable.Get(1114674242))
            {
                writer.SetValue(StringTable.Get(1114700156), false);
            }
            // Limits the update to the header row whose number column equals this record number.
            writer.AddCondition(StringTable.Get(1114684745), StringTable.Get(1114673589), numbers[i], string.Empty);
            writer.EndCommand();

            // Execute returns 0 on success; any other value is treated as failure and the error
            // text it returned is shown.
            int result = writer.Execute(out error);
            writer = null;

            // Reloading after every successful row keeps the grid and the status column current,
            // at the cost of one count and one page query per row.
            if (result == 0) LoadRecords();
            else MessageBox.Show(error, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    void UpdateApprovalButton()
    {
        // Only shows or hides the drop-down part of the approval button; enabling it per row is
        // done in OnGridClick.
        UiHelper.SetDropDownVisibility(_btnApproval);
    }

    /// <summary>
    /// 정렬 구분에 해당하는 필드명
    /// </summary>
    string GetSortField(string sortName)
    {
        // Default field; any caption not matched below, including an empty one, sorts by this
        // field, the same as the first caption.
        string field = StringTable.Get(1114684745);

        // Each sort caption maps to one field name. The combo offers six captions, and the seventh
        // case here is reachable only if its text is set some other way.
        if (sortName == StringTable.Get(1114686184)) field = StringTable.Get(1114684745);
        else if (sortName == StringTable.Get(1114686090)) field = StringTable.Get(1114679850);
        else if (sortName == StringTable.Get(1114700141)) field = StringTable.Get(1114735476);
        else if (sortName == StringTable.Get(1114682340)) field = StringTable.Get(1114646133);
        else if (sortName == StringTable.Get(1114689368)) field = StringTable.Get(1114681173);
        else if (sortName == StringTable.Get(1114686122)) field = StringTable.Get(1115373242);
        else if (sortName == StringTable.Get(1114637804)) field = StringTable.Get(1114915844);

        return field;
    }

    /// <summary>
    /// 그리드 및 조회조건 초기화
    /// </summary>
    void InitGrid()
    {
        // Custom context menu for the grid, wired to OnGridMenuItem; the grid's built-in menu is
        // suppressed in OnGridPopupMenuShowing.
        gridMenu = new GridContextMenu(this);
        gridMenu.SetMenuFlags(true, true);
        gridMenu.AddStandardButtons(true, true, true, false, false);
        gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(OnGridMenuItem));

        // Number format prefix; the two amount columns append AppSettings.DecimalPlaces to it,
        // while the next three use it unchanged.
        string amountFormat = StringTable.Get(1114674954);
        // Each call adds one column with caption, field name, width and format. The sort captions
        // reuse the first arguments of several of these calls, so GetSortField's captions match
        // column captions.
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114686184), StringTable.Get(1114684745), StringTable.Get(1114684745), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114686090), StringTable.Get(1114679850), StringTable.Get(1114679850), 120, false, StringTable.Get(1114675090), true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1115367476), StringTable.Get(1114915965), StringTable.Get(1114915965), 70, false, StringTable.Get(1114675090), true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1115373403), StringTable.Get(1114735476), StringTable.Get(1114735476), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114682340), StringTable.Get(1114646133), StringTable.Get(1114646133), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114689368), StringTable.Get(1114681173), StringTable.Get(1114681173), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1115367461), StringTable.Get(1115367626), StringTable.Get(1115367626), 100, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114686122), StringTable.Get(1114680024), StringTable.Get(1114680024), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114760780), StringTable.Get(1114915893), StringTable.Get(1114915893), 130, false, amountFormat + AppSettings.DecimalPlaces.ToString(), true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114637804), StringTable.Get(1114915844), StringTable.Get(1114915844), 130, false, amountFormat + AppSettings.DecimalPlaces.ToString(), true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114700271), StringTable.Get(1114698696), StringTable.Get(1114698696), 80, false, amountFormat, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114700171), StringTable.Get(1114698111), StringTable.Get(1114698111), 80, false, amountFormat, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114700215), StringTable.Get(1114698643), StringTable.Get(1114698643), 80, false, amountFormat, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114637915), StringTable.Get(1114637910), StringTable.Get(1114637910), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114636389), StringTable.Get(1114700156), StringTable.Get(1114700156), 120, false, string.Empty, true, 1);
        // The type column is added with different trailing arguments from the rest; LoadRecords
        // reads it to fill the status column, and delete and edit read it for the record type.
        ValueConverter.AddGridColumn(_grdView, StringTable.Get(1114637888), StringTable.Get(1114687429), StringTable.Get(1114687429), 80, false, string.Empty, false, -1);

        // 설정된 숨김 컬럼 처리
        foreach (String column in AppSettings.HiddenColumns.Split(','))
        {
            // Empty entries from a leading, trailing or doubled comma are skipped.
            if (!column.Equals(string.Empty))
            {
                // 컬럼 관리 리스트
                hiddenColumns.Add(column);
                // Each hidden name is also kept in hiddenColumns so OnColumnDragDrop can add to or
                // remove from the same list later.
                _grdView.Columns.ColumnByFieldName(column).Visible = false;
            }
        }

        // 정렬 구분 초기값 설정
        _cmbSortField.Properties.Items.Add(StringTable.Get(1114686184));
        // These captions must stay equal to those tested in GetSortField, or a selection would
        // fall back to the default sort field.
        _cmbSortField.Properties.Items.Add(StringTable.Get(1114686090));
        _cmbSortField.Properties.Items.Add(StringTable.Get(1114700141));
        _cmbSortField.Properties.Items.Add(StringTable.Get(1114682340));
        _cmbSortField.Properties.Items.Add(StringTable.Get(1114689368));
        _cmbSortField.Properties.Items.Add(StringTable.Get(1114686122));
        // Starts sorted by the second caption, which GetSortField maps to the second column's
        // field.
        _cmbSortField.EditValue = StringTable.Get(1114686090);

        // 최근 일수 구분
        _cmbDays.Properties.Items.Add(string.Empty);
        // The recent-days filter gets an empty first entry and string-table values; LoadRecords
        // converts the selected value with Convert.ToInt32, so each non-empty entry must parse as
        // an integer.
        _cmbDays.Properties.Items.Add(StringTable.Get(1114674298));
        _cmbDays.Properties.Items.Add(StringTable.Get(1114674266));
        _cmbDays.Properties.Items.Add(StringTable.Get(1114637936));
        _cmbDays.Properties.Items.Add(StringTable.Get(1114637929));
        _cmbDays.Properties.Items.Add(StringTable.Get(1114637922));
        // Setting an empty string matters: LoadRecords calls ToString on this value, and the empty
        // string means the recent-days condition is left out.
        _cmbDays.EditValue = string.Empty;
        // The recent-days controls are hidden, so with the empty value set above the days
        // condition stays off unless the value is set in code.
        _lbDays.Visible = false;
        _cmbDays.Visible = false;
        _lbDaysUnit.Visible = false;

        // 조회 시작/끝 일자 초기값 설정
        int year = 0;
        // The year is read from the same DateTime.Today calls below, so start and end both fall in
        // the current month.
        int month = DateTime.Today.Month;

        year = DateTime.Today.Year;
        month = DateTime.Today.Month;

        // Start of the range is midnight on the first day of the current month.
        DateTime startDay = new DateTime(year, month, 1);
        DateTime endDay;

        year = DateTime.Today.Year;
        month = DateTime.Today.Month;

        // End of the range: first day of the current month, moved one month forward, then back one
        // second, giving the last day of this month at 23:59:59.
        endDay = new DateTime(year, month, 1);
        endDay = endDay.AddMonths(1);
        endDay = endDay.AddSeconds(-1);

        // Assigning the editors raises the date-change handlers, but isLoaded is still false so
        // they do not query.
        _dtStart.EditValue = startDay;
        _dtEnd.EditValue = endDay;
    }

    void OnGridMouseUp(object sender, MouseEventArgs e)
    {
        // Read-only forms get no context menu at all.
        if (isReadOnly) return;

        if (e.Button == MouseButtons.Right)
        {
            // Shown at the mouse position both relative to the grid and on screen.
            gridMenu.ShowGridMenu(_grdData, e.Location, Control.MousePosition);
        }
    }

    /// <summary>
    /// 그리드 팝업 메뉴 선택
    /// </summary>
    void OnGridMenuItem(object sender, object item)
    {
        // Menu items are matched by their caption text; each of the three captions invokes the
        // same handler as its toolbar button, with null arguments.
        if (item.ToString().Equals(StringTable.Get(1114686247)))
        {
            OnNewClick(null, null);
            return;
        }
        if (item.ToString().Equals(StringTable.Get(1114686417)))
        {
            OnEditClick(null, null);
            return;
        }
        if (item.ToString().Equals(StringTable.Get(1114686412)))
        {
            OnDeleteClick(null, null);
        }
    }

    /// <summary>
    /// 조회
    /// </summary>
    public void LoadRecords()
    {
        // Guards against control events that fire before OnFormLoad has finished setting up the
        // grid and filters.
        if (!isLoaded) return;

        string condition;
        string pageSql = string.Empty;
        DataTable table;
        long pageCount;
        string countSql = string.Empty;
        condition = string.Empty;
        long totalCount;
        int days, rowIndex;
        DateTime fromDate = DateTime.Now;

        days = 0;
        totalCount = 0L;
        pageCount = 0L;

        // The end date comes from the editor's DateTime; the start date is bound from its
        // EditValue in AddSearchParameters.
        DateTime endDate = _dtEnd.DateTime;

        // Fresh query objects per load; both references are cleared once their results have been
        // read.
        countQuery = new QueryRunner(ConfigValues.Session);
        pageQuery = new QueryRunner(ConfigValues.Session);

        // Both statements share the same FROM part and the same conditions; they differ only in
        // the leading string-table fragment, so the count always matches the rows the page query
        // can return.
        pageSql = StringTable.Get(1115424014) + viewName + StringTable.Get(1115367880);
        countSql = StringTable.Get(1115423258) + viewName + StringTable.Get(1115367880);

        // 최근 일수 조건
        if (!_cmbDays.EditValue.ToString().Equals(string.Empty))
        {
            // The days condition is appended only when a value is selected; AddSearchParameters
            // binds the matching parameter only when days is above zero.
            condition = StringTable.Get(1114637355);
            days = Convert.ToInt32(_cmbDays.EditValue);
            // The cutoff counts back from the current date and time, e.g. 7 days selected means
            // seven times twenty-four hours before now.
            fromDate = fromDate.AddDays(days * -1);
            pageSql += condition;
            countSql += condition;
        }

        // 검색어 및 상태 조건
        condition = StringTable.Get(1115423399);
        // Keyword and date conditions are always appended; the status part that follows picks a
        // single document type or both.
        condition += StringTable.Get(1114637675);
        // A status caption from the combo filters on one document type; the empty entry reaches
        // the else branch, which includes both Regular and Closed.
        if (_cmbStatus.Text.Equals(StringTable.Get(1114699996)))
        {
            condition = condition + StringTable.Get(1115423643) + DocumentTypes.Regular + StringTable.Get(1114638199);
        }
        else if (_cmbStatus.Text.Equals(StringTable.Get(1114699976)))
        {
            condition = condition + StringTable.Get(1115423643) + DocumentTypes.Closed + StringTable.Get(1114638199);
        }
        else
        {
            condition = condition + StringTable.Get(1115423665) + DocumentTypes.Regular + StringTable.Get(1114637422) + DocumentTypes.Closed + StringTable.Get(1114637338);
        }
        pageSql += condition;
        countSql += condition;

        // 1.1 전체행수
        countQuery.SetQuery(countSql);
        AddSearchParameters(countQuery, days, fromDate, endDate);

        table = null;
        // Execute returns a non-zero value on failure; the method then stops and leaves the grid,
        // pager and labels as they were.
        if (countQuery.Execute(StringTable.Get(1114678444), ref table, true) > 0) return;

        // The count is read from the first row; with no rows it stays 0, which gives zero pages
        // and the empty-result labels.
        if (table.Rows.Count > 0) totalCount = Convert.ToInt64(table.Rows[0][StringTable.Get(1114637804)]);
        countQuery = null;

        // 1.2 총페이지수
        if (totalCount % AppSettings.PageSize == 0L) pageCount = totalCount / AppSettings.PageSize;
        else pageCount = totalCount / AppSettings.PageSize + 1L;
        // Ceiling division, e.g. 45 rows with a page size of 20 gives 45 / 20 + 1 = 3 pages, while
        // exactly 40 rows gives 2.
        totalPages = pageCount;

        // 1.3 현재페이지 및 네비게이션 버튼 제어
        if (currentPage + 1L > pageCount) currentPage = 0L;
        // currentPage is zero-based. If filters shrink the result below the current page, e.g.
        // viewing page 3 when only 2 pages remain, it resets to the first page. With zero or one
        // page both navigation buttons are disabled.
        if (pageCount == 1L || pageCount == 0L)
        {
            _btnPrev.Enabled = false;
            _btnNext.Enabled = false;
        }
        else if (currentPage + 1L == 1L)
        {
            _btnPrev.Enabled = false;
            _btnNext.Enabled = true;
        }
        else if (currentPage + 1L == totalPages)
        {
            _btnPrev.Enabled = true;
            _btnNext.Enabled = false;
        }
        else
        {
            _btnPrev.Enabled = true;
            _btnNext.Enabled = true;
        }

        if (pageCount == 0L)
        {
            _lbPage.Text = StringTable.Get(1114678098);
        }
        else
        {
            // Shows the one-based page number and the total page count.
            _lbPage.Text = StringTable.Get(1114637720) + (currentPage + 1L).ToString() + StringTable.Get(1114637715) + pageCount.ToString();
        }

        // 1.4 조회 결과 건수
        if (totalCount > 0L)
        {
            _lbState.Text = StringTable.Get(1114637709) + totalCount.ToString() + StringTable.Get(1114670870);
        }
        else
        {
            _lbState.Text = StringTable.Get(1114637728);
        }

        // 2.1 정렬 및 페이지 조건
        if (_chkSortAsc.Checked)
        {
            // The sort field always comes from GetSortField, so only mapped field names are placed
            // in the ORDER part; the ascending and descending suffixes differ only in the final
            // fragment.
            pageSql = pageSql + StringTable.Get(1114636869) + GetSortField(_cmbSortField.Text) + StringTable.Get(1114636918);
        }
        else
        {
            pageSql = pageSql + StringTable.Get(1114636869) + GetSortField(_cmbSortField.Text) + StringTable.Get(1114636898);
        }
        // Offset is currentPage times page size, e.g. the third page (index 2) with a page size of
        // 20 skips 40 rows.
        pageSql = pageSql + StringTable.Get(1114636831) + AppSettings.PageSize.ToString() + StringTable.Get(1114636812) + (currentPage * AppSettings.PageSize).ToString() + StringTable.Get(1114674021);

        pageQuery.SetQuery(pageSql);
        // The same keyword, date and days parameters as the count query, so both statements filter
        // identically.
        AddSearchParameters(pageQuery, days, fromDate, endDate);

        table = null;
        // On failure the count and pager labels are already updated, but the grid keeps its
        // previous rows.
        if (pageQuery.Execute(StringTable.Get(1114678444), ref table, true) > 0) return;

        // 3.1 상태 표시 컬럼
        table.Columns.Add(StringTable.Get(1114637910), typeof(string));
        // Adds a display-only status column; it exists only in this DataTable, and OnGridClick
        // reads it to enable or disable approval.
        rowIndex = 0;
        foreach (DataRow row in table.Rows)
        {
            // Rows of the Closed type get one status caption and every other type gets the other.
            if (ValueConverter.ToText(row[StringTable.Get(1114687429)]).Equals(DocumentTypes.Closed))
            {
                table.Rows[rowIndex][StringTable.Get(1114637910)] = StringTable.Get(1114699976);
            }
            else
            {
                table.Rows[rowIndex][StringTable.Get(1114637910)] = StringTable.Get(1114699996);
            }
            rowIndex++;
        }

        // 4.1 선택행 유지
        int selected = -1;
        // GetSelectedRows returns an empty array when nothing is selected, so indexing it throws;
        // the exception is swallowed and selected stays -1.
        try
        {
            selected = _grdView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        // Multi-row selection is what lets approval and delete act on several records at once.
        _grdView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        _grdView.OptionsSelection.MultiSelect = true;
        _grdData.DataSource = table;

        pageQuery = null;

        // Restores the selection by row position, not by record, so after a sort or page change it
        // may highlight a different record in the same place.
        _grdView.ClearSelection();
        _grdView.SelectRow(selected);
    }

    /// <summary>
    /// 검색어 및 기간 파라미터 설정
    /// </summary>
    void AddSearchParameters(QueryRunner query, int days, DateTime fromDate, DateTime endDate)
    {
        // The keyword is wrapped on both sides with the same string-table entry, and this one
        // value is bound to all seven keyword parameters.
        string keyword = StringTable.Get(1114637616) + _txtKeyword.Text + StringTable.Get(1114637616);

        query.AddParameter(StringTable.Get(1114698231), keyword);
        query.AddParameter(StringTable.Get(1114637786), keyword);
        query.AddParameter(StringTable.Get(1114637771), keyword);
        query.AddParameter(StringTable.Get(1114880262), keyword);
        query.AddParameter(StringTable.Get(1114880310), keyword);
        query.AddParameter(StringTable.Get(1115371300), keyword);
        query.AddParameter(StringTable.Get(1115371476), keyword);
        // The start date is bound as the editor's EditValue as it stands, while the end date is
        // the DateTime value passed in.
        query.AddParameter(StringTable.Get(1114687450), _dtStart.EditValue);
        query.AddParameter(StringTable.Get(1114683844), endDate);

        // Bound only when a days value above zero was chosen, matching the condition LoadRecords
        // added for it.
        if (days > 0)
        {
            query.AddParameter(StringTable.Get(1114637767), fromDate);
        }
    }

    /// <summary>
    /// Keeps the keyword box stretched to 120 pixels short of the form's right edge, with the
    /// search and clear buttons following it at 5-pixel gaps. Errors during resize are ignored.
    /// </summary>
    void OnFormResize(object sender, EventArgs e)
    {
        try
        {
            _txtKeyword.Width = Width - _txtKeyword.Left - 120;
            _btnSearch.Left = _txtKeyword.Left + _txtKeyword.Width + 5;
            _btnClear.Left = _btnSearch.Left + _btnSearch.Width + 5;
        }
        catch (Exception)
        {
        }
    }

    void OnSearchClick(object sender, EventArgs e)
    {
        LoadRecords();
    }

    /// <summary>
    /// 이전 페이지
    /// </summary>
    void OnPrevClick(object sender, EventArgs e)
    {
        // The previous button is disabled on the first page, so this never goes below zero through
        // the UI. Clamping to the last page is left to LoadRecords.
        currentPage--;
        LoadRecords();
    }

    /// <summary>
    /// 다음 페이지
    /// </summary>
    void OnNextClick(object sender, EventArgs e)
    {
        // The next button is disabled on the last page; if the row count shrank meanwhile,
        // LoadRecords resets the page to the first one.
        currentPage++;
        LoadRecords();
    }

    void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    // 검색RESET
    void OnClearClick(object sender, EventArgs e)
    {
        // Only the keyword is cleared; the dates, status, days and sort choices are kept.
        _txtKeyword.Text = string.Empty;
        LoadRecords();
    }

    /// <summary>
    /// Sort and status changes keep the current page; date and days changes reset it to the first
    /// page.
    /// </summary>
    void OnSortFieldChanged(object sender, EventArgs e)
    {
        LoadRecords();
    }

    /// <summary>
    /// 신규 입력
    /// </summary>
    void OnNewClick(object sender, EventArgs e)
    {
        string note;
        // Without insert permission nothing opens; the returned note travels with the new form as
        // its audit note.
        if (!permissionChecker.CheckAccess(StringTable.Get(1115487739), PermissionChecker.AccessLevel.Insert, true, out note)) return;

        InvoiceEntryForm form = new InvoiceEntryForm(DocumentTypes.Regular);
        form.auditNote = note;
        // When ActivateOpenForm returns true the new form is dropped and not shown; otherwise it
        // opens as a child of this form's MDI parent.
        if (ValueConverter.ActivateOpenForm(form, MdiParent, false, true))
        {
            form = null;
            return;
        }

        form.MdiParent = MdiParent;
        form.Show();
    }

    /// <summary>
    /// 선택 자료 수정
    /// </summary>
    void OnEditClick(object sender, EventArgs e)
    {
        InvoiceEntryForm form;
        int row;
        string number, type;
        string note = string.Empty;

        // Under a pro license the edit permission check is skipped and the note stays empty.
        if (!AppSettings.ProLicense && !permissionChecker.CheckAccess(StringTable.Get(1115487739), PermissionChecker.AccessLevel.Update, true, out note)) return;

        row = -1;
        number = string.Empty;
        type = string.Empty;
        // Only the first selected row is edited. With no selection the index throws and a message
        // is shown instead.
        try
        {
            row = _grdView.GetSelectedRows()[0];
            number = _grdView.GetRowCellValue(row, StringTable.Get(1114684745)).ToString();
            type = _grdView.GetRowCellValue(row, StringTable.Get(1114687429)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        form = new InvoiceEntryForm(number, type);
        form.auditNote = note;
        // The record number is also passed to ActivateOpenForm, so the check that decides whether
        // to drop the new form can involve this number.
        if (ValueConverter.ActivateOpenForm(form, MdiParent, false, true, number))
        {
            form = null;
            return;
        }

        form.MdiParent = MdiParent;
        form.Show();
    }

    /// <summary>
    /// 선택 자료 삭제
    /// </summary>
    void OnDeleteClick(object sender, EventArgs e)
    {
        string number;
        int count;
        string type, note;

        // Delete permission is checked once for the whole selection, and its note is attached to
        // each audit entry.
        if (!permissionChecker.CheckAccess(StringTable.Get(1115487739), PermissionChecker.AccessLevel.Delete, true, out note)) return;

        number = string.Empty;
        type = string.Empty;
        count = 0;

        if (_grdView.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.Get(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // One confirmation covers all selected rows; answering No stops before anything is
        // changed.
        if (MessageBox.Show(string.Format(StringTable.Get(1115487566), number), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

        // Each selected row is deleted with its own writer and its own Execute in DeleteRecord, so
        // a failure on one row does not stop the rest.
        foreach (int row in _grdView.GetSelectedRows())
        {
            count++;
            number = _grdView.GetRowCellValue(row, StringTable.Get(1114684745)).ToString();
            type = _grdView.GetRowCellValue(row, StringTable.Get(1114687429)).ToString();
            DeleteRecord(true, number, type, note);
        }

        if (count == 0)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // One reload after all rows, so handles read in the loop stay valid while it runs.
        LoadRecords();
    }

    /// <summary>
    /// 자료 삭제 및 관련 내역 역처리
    /// </summary>
    void DeleteRecord(bool confirmed, string number, string type, string note)
    {
        // An approval step runs first; a Rejected result skips this record without any change or
        // audit entry.
        SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
        if (approval.RequestApproval(this, type, ValueConverter.EditMode.Delete, number) == SessionStateHolder.ApprovalResult.Rejected) return;

        ValueConverter.ShowProgress(0);

        // All steps below only queue commands on this writer; nothing is sent until Execute, so
        // the reversal lookups still see the detail rows that the later commands delete.
        RecordWriter3 writer = new RecordWriter3();
        string error = string.Empty;

        // Journal header, price reversal and report reversals are queued before the deletes, in
        // this order.
        journalWriter.WriteHeader(number, ref writer);
        priceCalculator.AppendReversal(number, type, ref writer);
        ReverseReportEntries(number, ref writer);

        ValueConverter.ShowProgress(30);

        // Detail rows are queued for deletion before the header row, both matched on the same
        // number column.
        writer.BeginCommand(RecordWriter3.BatchAction.Delete, detailTable);
        writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), number, string.Empty);
        writer.EndCommand();

        ValueConverter.ShowProgress(60);

        writer.BeginCommand(RecordWriter3.BatchAction.Delete, headerTable);
        writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), number, string.Empty);
        writer.EndCommand();

        ValueConverter.ShowProgress(100);

        // One Execute sends the whole batch; 0 means success.
        int result = writer.Execute(out error);
        writer = null;

        if (result == 0)
        {
            // On success an audit entry records the deletion, the user, the machine, the program
            // code and version, and the permission note.
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.InvoiceDeleted, type, StringTable.Get(1115424085), string.Empty, number,
                NoOpHelper.AuditSource.Screen, PermissionChecker.ChildSettings, AppSettings.LoginUserId, ValueConverter.GetMachineName(),
                AppSettings.LoginUserName, DateTime.Now, AppInfo.ProgramCode, Application.ProductVersion, note);

            // Under the Basic license level the approval is also marked complete; other levels
            // skip that step.
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic)
            {
                approval.CompleteApproval(type, ValueConverter.EditMode.Delete, number, string.Empty);
                return;
            }
        }
        else
        {
            // On failure the record number and the error text from Execute are reported.
            ErrorReporter.Report(string.Format(StringTable.Get(1115244322), number), error);
        }
    }

    /// <summary>
    /// 상세 내역의 집계 자료 역처리
    /// </summary>
    void ReverseReportEntries(string number, ref RecordWriter3 writer)
    {
        string code, name;
        DataTable rows;
        decimal amount;
        amount = default(decimal);
        decimal quantity;
        quantity = default(decimal);
        code = string.Empty;
        name = string.Empty;
        rows = null;

        // Loads the detail rows of this record so their quantities and amounts can be reversed.
        detailQuery.SetQuery(StringTable.Get(1115486796));
        detailQuery.AddParameter(StringTable.Get(1114698231), number);

        rows = null;
        // A failed or empty lookup adds no report reversals and returns; DeleteRecord still queues
        // the deletes.
        if (detailQuery.Execute(detailTable, ref rows, true) > 0) return;
        if (rows == null) return;

        foreach (DataRow row in rows.Rows)
        {
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]);
            quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]);
            code = ValueConverter.ToText(row[StringTable.Get(1115326810)]);
            name = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
            // The flag read here decides whether a balance report entry is reversed as well as the
            // status entry.
            bool hasBalance = ValueConverter.ToBoolean(row[StringTable.Get(1114916057)]);

            // Reversal by negation, e.g. a detail row with quantity 3 and amount 1500 is written
            // as -3 and -1500.
            reportService.WriteStatusReport(code, name, quantity * decimal.MinusOne, amount * decimal.MinusOne, ref writer);
            if (hasBalance)
            {
                reportService.WriteBalanceReport(code, name, quantity * decimal.MinusOne, amount * decimal.MinusOne, ref writer);
            }
        }
    }

    void OnSortAscChanged(object sender, EventArgs e)
    {
        // Keeps the two sort buttons opposite; the change to the other button raises its own
        // handler, which also reloads.
        if (_chkSortAsc.Checked) _chkSortDesc.Checked = false;
        else _chkSortDesc.Checked = true;

        LoadRecords();
    }

    void OnSortDescChanged(object sender, EventArgs e)
    {
        // Mirror of OnSortAscChanged. Unchecking descending checks ascending, so one of the two is
        // always on.
        if (_chkSortDesc.Checked) _chkSortAsc.Checked = false;
        else _chkSortAsc.Checked = true;

        LoadRecords();
    }

    // 텍스트 박스에서 엔터시 조회
    void OnKeywordKeyDown(object sender, KeyEventArgs e)
    {
        // Pressing Enter in the keyword box searches without the search button.
        if (e.KeyCode == Keys.Return)
        {
            LoadRecords();
        }
    }

    void OnDaysChanged(object sender, EventArgs e)
    {
        // A new days filter starts from the first page.
        currentPage = 0L;
        LoadRecords();
    }

    void OnSortFieldKeyDown(object sender, KeyEventArgs e)
    {
    }

    void OnDaysKeyDown(object sender, KeyEventArgs e)
    {
    }

    void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        // Only Ctrl combinations are passed to HandleKeyNavigation, together with the days combo
        // and the new button.
        if (e.Control)
        {
            ValueConverter.HandleKeyNavigation(e.KeyCode, _cmbDays, _btnNew);
        }
    }

    void OnGridEnter(object sender, EventArgs e)
    {
        // Focusing the grid, keyword box or sort field shows the same status-bar text; closing the
        // form clears it.
        ValueConverter.SetStatusText(UiHelper.LocalizedText35);
    }

    void OnKeywordEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText35);
    }

    void OnSortFieldEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText35);
    }

    void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        bool handled = true;
        // HandleShortcut does the key dispatch for the form, which receives keys first because
        // KeyPreview is on.
        HandleShortcut(e.KeyCode, e.Control, ref handled);
        if (!handled) e.Handled = handled;
    }

    /// <summary>
    /// 단축키 처리
    /// </summary>
    void HandleShortcut(Keys key, bool control, ref bool handled)
    {
        // PageUp and PageDown are ignored here.
        handled = true;
        if (key == Keys.PageUp || key == Keys.PageDown) return;

        switch (key)
        {
            // F9, F11 and F12 call the new, edit and delete handlers only while the matching
            // button is enabled.
            case Keys.F9:
                if (_btnNew.Enabled) OnNewClick(null, null);
                break;
            case Keys.F11:
                if (_btnEdit.Enabled) OnEditClick(null, null);
                break;
            case Keys.F12:
                if (_btnDelete.Enabled) OnDeleteClick(null, null);
                break;
            case Keys.F5:
                _txtKeyword.Focus();
                break;
            case Keys.F6:
                _grdData.Focus();
                // Moves focus to the grid and selects the row at the focused data-source index.
                int row = _grdView.GetFocusedDataSourceRowIndex();
                _grdView.SelectRow(row);
                _grdView.FocusedRowHandle = row;
                break;
            // Ctrl+End closes the form.
            case Keys.End:
                if (control) OnCloseClick(null, null);
                break;
        }
    }

    void OnGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        // Suppresses the grid's built-in menus so the right-click menu from OnGridMouseUp is the
        // only one shown.
        e.Allow = false;
    }

    void OnStatusChanged(object sender, EventArgs e)
    {
        // Changing the status filter reloads but keeps the current page; LoadRecords clamps the
        // page if it falls beyond the new last page.
        LoadRecords();
    }

    // 선택행 상태에 따라 승인 버튼 제어
    void OnGridClick(object sender, EventArgs e)
    {
        string status = string.Empty;
        try
        {
            // Only the first selected row decides the approval button. With no selection the index
            // throws and the button is left as it was.
            selectedRow = _grdView.GetSelectedRows()[0];
            status = _grdView.GetRowCellValue(selectedRow, StringTable.Get(1114637910)).ToString();
            // Closed rows disable approval and regular rows enable it; any other status text
            // leaves the button unchanged.
            if (status.Equals(StringTable.Get(1114699976)))
            {
                _btnApproval.Enabled = false;
            }
            else if (status.Equals(StringTable.Get(1114699996)))
            {
                _btnApproval.Enabled = true;
            }
        }
        catch (Exception)
        {
        }
    }

    void OnStartDateChanged(object sender, EventArgs e)
    {
        // A new start date starts from the first page; the end date handler below does the same.
        currentPage = 0L;
        LoadRecords();
    }

    void OnEndDateChanged(object sender, EventArgs e)
    {
        currentPage = 0L;
        LoadRecords();
    }

    // 엑셀 자료 가져오기
    void OnImportClick(object sender, EventArgs e)
    {
        string note;
        // Needs view permission under its own string-table key; the note is passed to the import
        // form.
        if (!permissionChecker.CheckAccess(StringTable.Get(1115422793), PermissionChecker.AccessLevel.View, true, out note)) return;

        // The import form is modal, so the grid reloads only after it closes.
        new SpreadsheetImportForm(StringTable.Get(1114699693)) { AuditDetail = note }.ShowDialog();
        LoadRecords();
    }

    void OnColumnDragDrop(object sender, DragObjectDropEventArgs e)
    {
        // Runs after a column is dragged, either out of the grid or back into it.
        GridColumn column = (GridColumn)e.DragObject;
        string name = column.FieldName;

        // Columns dragged out of view are added once, and columns dragged back are removed. The
        // whole list is then saved as one separator-joined setting, which InitGrid reads on the
        // next open.
        if (!column.Visible)
        {
            if (!hiddenColumns.Contains(name)) hiddenColumns.Add(name);
        }
        else
        {
            hiddenColumns.RemoveAll(c => c == name);
        }

        // The list is saved in its current order, so names appear in the order they were hidden.
        String[] columns = hiddenColumns.ToArray();

        AppSettings.HiddenColumns = String.Join(StringTable.Get(1114675228), columns);

        // Saved under a string-table key so the list survives the next open.
        userSettings.Save(StringTable.Get(1114754392), AppSettings.HiddenColumns);
    }

    void OnColumnsClick(object sender, EventArgs e)
    {
        // The chooser starts from the saved list and returns a new list only when confirmed.
        ColumnChooserForm frm = new ColumnChooserForm(AppSettings.HiddenColumns);
        frm.ShowDialog();

        if (frm.IsConfirmed())
        {
            // Only the setting is updated here; InitGrid applies hidden columns from it when the
            // grid is built.
            AppSettings.HiddenColumns = frm.GetColumnList();
            userSettings.Save(StringTable.Get(1114754392), AppSettings.HiddenColumns);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Frees the designer components container, if one was created, before the base form
        // disposes.
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }

    IContainer components = null;
    SimpleButton _btnEdit;
    PanelControl _pnlSearch;
    ComboBoxEdit _cmbSortField;
    System.Windows.Forms.Label _lbSortField;
    SimpleButton _btnClear;
    SimpleButton _btnSearch;
    System.Windows.Forms.Label _lbState;
    TextEdit _txtKeyword;
    System.Windows.Forms.Label _lbKeyword;
    System.Windows.Forms.Label _lbPage;
    GridControl _grdData;
    GridView _grdView;
    PanelControl _pnlButtons;
    System.Windows.Forms.Panel _pnlRight;
    SimpleButton _btnPrint;
    SimpleButton _btnClose;
    SimpleButton _btnDelete;
    SimpleButton _btnNew;
    SimpleButton _btnNext;
    SimpleButton _btnPrev;
    PanelControl _pnlContents;
    PanelControl _pnlMain;
    CheckButton _chkSortAsc;
    CheckButton _chkSortDesc;
    ComboBoxEdit _cmbDays;
    System.Windows.Forms.Label _lbDays;
    System.Windows.Forms.Label _lbDaysUnit;
    ComboBoxEdit _cmbStatus;
    System.Windows.Forms.Label _lbStatus;
    DateEdit _dtStart;
    DateEdit _dtEnd;
    System.Windows.Forms.Label _lbTilde;
    System.Windows.Forms.Label _lbPeriod;
    SimpleButton _btnImport;
    DropDownButton _btnApproval;
    SimpleButton _btnColumns;

    /// <summary>
    /// Builds the search panel, the grid and the bottom button panel, docks them inside the main
    /// panel, and connects each control's events to the handlers above.
    /// </summary>
    void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordListForm7));
        this._btnEdit = new SimpleButton();
        this._pnlSearch = new PanelControl();
        this._btnColumns = new SimpleButton();
        this._dtStart = new DateEdit();
        this._dtEnd = new DateEdit();
        this._lbTilde = new System.Windows.Forms.Label();
        this._lbPeriod = new System.Windows.Forms.Label();
        this._cmbStatus = new ComboBoxEdit();
        this._lbStatus = new System.Windows.Forms.Label();
        this._lbDaysUnit = new System.Windows.Forms.Label();
        this._cmbDays = new ComboBoxEdit();
        this._lbDays = new System.Windows.Forms.Label();
        this._chkSortDesc = new CheckButton();
        this._chkSortAsc = new CheckButton();
        this._cmbSortField = new ComboBoxEdit();
        this._lbSortField = new System.Windows.Forms.Label();
        this._btnClear = new SimpleButton();
        this._btnSearch = new SimpleButton();
        this._lbState = new System.Windows.Forms.Label();
        this._txtKeyword = new TextEdit();
        this._lbKeyword = new System.Windows.Forms.Label();
        this._lbPage = new System.Windows.Forms.Label();
        this._grdData = new GridControl();
        this._grdView = new GridView();
        this._pnlButtons = new PanelControl();
        this._btnApproval = new DropDownButton();
        this._btnImport = new SimpleButton();
        this._pnlRight = new System.Windows.Forms.Panel();
        this._btnPrint = new SimpleButton();
        this._btnClose = new SimpleButton();
        this._btnDelete = new SimpleButton();
        this._btnNew = new SimpleButton();
        this._btnNext = new SimpleButton();
        this._btnPrev = new SimpleButton();
        this._pnlContents = new PanelControl();
        this._pnlMain = new PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this._pnlSearch)).BeginInit();
        this._pnlSearch.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._dtStart.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._dtStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._dtEnd.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._dtEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbStatus.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbDays.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbSortField.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._txtKeyword.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._grdData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._grdView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._pnlButtons)).BeginInit();
        this._pnlButtons.SuspendLayout();
        this._pnlRight.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._pnlContents)).BeginInit();
        this._pnlContents.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._pnlMain)).BeginInit();
        this._pnlMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // _btnEdit
        // 
        this._btnEdit.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689039))));
        this._btnEdit.Location = new System.Drawing.Point(258, 6);
        this._btnEdit.Name = StringTable.Get(1114689075);
        this._btnEdit.Size = new System.Drawing.Size(84, 24);
        this._btnEdit.TabIndex = 3;
        this._btnEdit.Text = StringTable.Get(1114637010);
        this._btnEdit.Click += new EventHandler(this.OnEditClick);
        // 
        // _pnlSearch
        // 
        this._pnlSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this._pnlSearch.Controls.Add(this._btnColumns);
        this._pnlSearch.Controls.Add(this._dtStart);
        this._pnlSearch.Controls.Add(this._dtEnd);
        this._pnlSearch.Controls.Add(this._lbTilde);
        this._pnlSearch.Controls.Add(this._lbPeriod);
        this._pnlSearch.Controls.Add(this._cmbStatus);
        this._pnlSearch.Controls.Add(this._lbStatus);
        this._pnlSearch.Controls.Add(this._lbDaysUnit);
        this._pnlSearch.Controls.Add(this._cmbDays);
        this._pnlSearch.Controls.Add(this._lbDays);
        this._pnlSearch.Controls.Add(this._chkSortDesc);
        this._pnlSearch.Controls.Add(this._chkSortAsc);
        this._pnlSearch.Controls.Add(this._cmbSortField);
        this._pnlSearch.Controls.Add(this._lbSortField);
        this._pnlSearch.Controls.Add(this._btnClear);
        this._pnlSearch.Controls.Add(this._btnSearch);
        this._pnlSearch.Controls.Add(this._lbState);
        this._pnlSearch.Controls.Add(this._txtKeyword);
        this._pnlSearch.Controls.Add(this._lbKeyword);
        this._pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
        this._pnlSearch.Location = new System.Drawing.Point(0, 0);
        this._pnlSearch.Name = StringTable.Get(1114685133);
        this._pnlSearch.Size = new System.Drawing.Size(863, 95);
        this._pnlSearch.TabIndex = 0;
        // 
        // _btnColumns
        // 
        this._btnColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this._btnColumns.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114883526))));
        this._btnColumns.Location = new System.Drawing.Point(830, 67);
        this._btnColumns.Name = StringTable.Get(1114883566);
        this._btnColumns.Size = new System.Drawing.Size(27, 22);
        this._btnColumns.TabIndex = 74;
        this._btnColumns.TabStop = false;
        this._btnColumns.Click += new EventHandler(this.OnColumnsClick);
        // 
        // _dtStart
        // 
        this._dtStart.EditValue = null;
        this._dtStart.Location = new System.Drawing.Point(458, 40);
        this._dtStart.Name = StringTable.Get(1114686740);
        this._dtStart.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._dtStart.Properties.Appearance.Options.UseFont = true;
        this._dtStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._dtStart.Properties.ValidateOnEnterKey = true;
        this._dtStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this._dtStart.Size = new System.Drawing.Size(118, 20);
        this._dtStart.TabIndex = 69;
        this._dtStart.EditValueChanged += new EventHandler(this.OnStartDateChanged);
        // 
        // _dtEnd
        // 
        this._dtEnd.EditValue = null;
        this._dtEnd.Location = new System.Drawing.Point(612, 40);
        this._dtEnd.Name = StringTable.Get(1114686818);
        this._dtEnd.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._dtEnd.Properties.Appearance.Options.UseFont = true;
        this._dtEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._dtEnd.Properties.ValidateOnEnterKey = true;
        this._dtEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this._dtEnd.Size = new System.Drawing.Size(118, 20);
        this._dtEnd.TabIndex = 72;
        this._dtEnd.EditValueChanged += new EventHandler(this.OnEndDateChanged);
        // 
        // _lbTilde
        // 
        this._lbTilde.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lbTilde.Location = new System.Drawing.Point(582, 40);
        this._lbTilde.Name = StringTable.Get(1114693549);
        this._lbTilde.Size = new System.Drawing.Size(26, 18);
        this._lbTilde.TabIndex = 71;
        this._lbTilde.Text = StringTable.Get(1114686796);
        this._lbTilde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // _lbPeriod
        // 
        this._lbPeriod.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lbPeriod.Location = new System.Drawing.Point(331, 40);
        this._lbPeriod.Name = StringTable.Get(1114692412);
        this._lbPeriod.Size = new System.Drawing.Size(121, 18);
        this._lbPeriod.TabIndex = 70;
        this._lbPeriod.Text = StringTable.Get(1114686639);
        this._lbPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _cmbStatus
        // 
        this._cmbStatus.Location = new System.Drawing.Point(158, 180);
        this._cmbStatus.Name = StringTable.Get(1114637006);
        this._cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._cmbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this._cmbStatus.Size = new System.Drawing.Size(84, 20);
        this._cmbStatus.TabIndex = 23;
        this._cmbStatus.SelectedIndexChanged += new EventHandler(this.OnStatusChanged);
        // 
        // _lbStatus
        // 
        this._lbStatus.Location = new System.Drawing.Point(28, 180);
        this._lbStatus.Name = StringTable.Get(1114637052);
        this._lbStatus.Size = new System.Drawing.Size(133, 18);
        this._lbStatus.TabIndex = 22;
        this._lbStatus.Text = StringTable.Get(1114637038);
        this._lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _lbDaysUnit
        // 
        this._lbDaysUnit.Location = new System.Drawing.Point(209, 159);
        this._lbDaysUnit.Name = StringTable.Get(1114692529);
        this._lbDaysUnit.Size = new System.Drawing.Size(133, 18);
        this._lbDaysUnit.TabIndex = 8;
        this._lbDaysUnit.Text = StringTable.Get(1114636941);
        this._lbDaysUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _cmbDays
        // 
        this._cmbDays.Location = new System.Drawing.Point(159, 159);
        this._cmbDays.Name = StringTable.Get(1114636977);
        this._cmbDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._cmbDays.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this._cmbDays.Size = new System.Drawing.Size(44, 20);
        this._cmbDays.TabIndex = 6;
        this._cmbDays.SelectedIndexChanged += new EventHandler(this.OnDaysChanged);
        this._cmbDays.KeyDown += new KeyEventHandler(this.OnDaysKeyDown);
        // 
        // _lbDays
        // 
        this._lbDays.Location = new System.Drawing.Point(26, 159);
        this._lbDays.Name = StringTable.Get(1114692497);
        this._lbDays.Size = new System.Drawing.Size(136, 18);
        this._lbDays.TabIndex = 6;
        this._lbDays.Text = StringTable.Get(1114636973);
        this._lbDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _chkSortDesc
        // 
        this._chkSortDesc.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637131))));
        this._chkSortDesc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this._chkSortDesc.Location = new System.Drawing.Point(295, 35);
        this._chkSortDesc.Name = StringTable.Get(1114637170);
        this._chkSortDesc.Size = new System.Drawing.Size(27, 25);
        this._chkSortDesc.TabIndex = 5;
        this._chkSortDesc.CheckedChanged += new EventHandler(this.OnSortDescChanged);
        // 
        // _chkSortAsc
        // 
        this._chkSortAsc.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637155))));
        this._chkSortAsc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this._chkSortAsc.Location = new System.Drawing.Point(268, 35);
        this._chkSortAsc.Name = StringTable.Get(1114637065);
        this._chkSortAsc.Size = new System.Drawing.Size(27, 25);
        this._chkSortAsc.TabIndex = 4;
        this._chkSortAsc.CheckedChanged += new EventHandler(this.OnSortAscChanged);
        // 
        // _cmbSortField
        // 
        this._cmbSortField.Location = new System.Drawing.Point(114, 37);
        this._cmbSortField.Name = StringTable.Get(1114637113);
        this._cmbSortField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._cmbSortField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this._cmbSortField.Size = new System.Drawing.Size(150, 20);
        this._cmbSortField.TabIndex = 3;
        this._cmbSortField.SelectedIndexChanged += new EventHandler(this.OnSortFieldChanged);
        this._cmbSortField.Enter += new EventHandler(this.OnSortFieldEnter);
        this._cmbSortField.KeyDown += new KeyEventHandler(this.OnSortFieldKeyDown);
        // 
        // _lbSortField
        // 
        this._lbSortField.Location = new System.Drawing.Point(12, 37);
        this._lbSortField.Name = StringTable.Get(1114693770);
        this._lbSortField.Size = new System.Drawing.Size(96, 18);
        this._lbSortField.TabIndex = 9;
        this._lbSortField.Text = StringTable.Get(1114637109);
        this._lbSortField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _btnClear
        // 
        this._btnClear.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637275))));
        this._btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this._btnClear.Location = new System.Drawing.Point(693, 10);
        this._btnClear.Name = StringTable.Get(1114637250);
        this._btnClear.Size = new System.Drawing.Size(42, 24);
        this._btnClear.TabIndex = 2;
        this._btnClear.Click += new EventHandler(this.OnClearClick);
        // 
        // _btnSearch
        // 
        this._btnSearch.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637299))));
        this._btnSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this._btnSearch.Location = new System.Drawing.Point(648, 10);
        this._btnSearch.Name = StringTable.Get(1114637287);
        this._btnSearch.Size = new System.Drawing.Size(42, 24);
        this._btnSearch.TabIndex = 1;
        this._btnSearch.Click += new EventHandler(this.OnSearchClick);
        // 
        // _lbState
        // 
        this._lbState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this._lbState.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lbState.Location = new System.Drawing.Point(560, 68);
        this._lbState.Name = StringTable.Get(1114637205);
        this._lbState.Size = new System.Drawing.Size(265, 18);
        this._lbState.TabIndex = 13;
        this._lbState.Text = StringTable.Get(1114637728);
        this._lbState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _txtKeyword
        // 
        this._txtKeyword.Location = new System.Drawing.Point(114, 12);
        this._txtKeyword.Name = StringTable.Get(1114637185);
        this._txtKeyword.Size = new System.Drawing.Size(530, 20);
        this._txtKeyword.TabIndex = 0;
        this._txtKeyword.Enter += new EventHandler(this.OnKeywordEnter);
        this._txtKeyword.KeyDown += new KeyEventHandler(this.OnKeywordKeyDown);
        // 
        // _lbKeyword
        // 
        this._lbKeyword.Location = new System.Drawing.Point(12, 12);
        this._lbKeyword.Name = StringTable.Get(1114692573);
        this._lbKeyword.Size = new System.Drawing.Size(96, 18);
        this._lbKeyword.TabIndex = 0;
        this._lbKeyword.Text = StringTable.Get(1114637234);
        this._lbKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _lbPage
        // 
        this._lbPage.Location = new System.Drawing.Point(39, 10);
        this._lbPage.Name = StringTable.Get(1114637221);
        this._lbPage.Size = new System.Drawing.Size(72, 18);
        this._lbPage.TabIndex = 1;
        this._lbPage.Text = StringTable.Get(1114636373);
        this._lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // _grdData
        // 
        this._grdData.Dock = System.Windows.Forms.DockStyle.Fill;
        this._grdData.Location = new System.Drawing.Point(0, 0);
        this._grdData.MainView = this._grdView;
        this._grdData.Name = StringTable.Get(1114686157);
        this._grdData.Size = new System.Drawing.Size(863, 342);
        this._grdData.TabIndex = 1;
        this._grdData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this._grdView});
        this._grdData.Click += new EventHandler(this.OnGridClick);
        this._grdData.Enter += new EventHandler(this.OnGridEnter);
        this._grdData.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
        // 
        // _grdView
        // 
        this._grdView.GridControl = this._grdData;
        this._grdView.Name = StringTable.Get(1114686202);
        this._grdView.OptionsView.ColumnAutoWidth = false;
        this._grdView.OptionsView.ShowGroupPanel = false;
        this._grdView.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.OnColumnDragDrop);
        this._grdView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
        this._grdView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseUp);
        // 
        // _pnlButtons
        // 
        this._pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this._pnlButtons.Controls.Add(this._btnApproval);
        this._pnlButtons.Controls.Add(this._btnImport);
        this._pnlButtons.Controls.Add(this._lbPage);
        this._pnlButtons.Controls.Add(this._btnEdit);
        this._pnlButtons.Controls.Add(this._pnlRight);
        this._pnlButtons.Controls.Add(this._btnDelete);
        this._pnlButtons.Controls.Add(this._btnNew);
        this._pnlButtons.Controls.Add(this._btnNext);
        this._pnlButtons.Controls.Add(this._btnPrev);
        this._pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._pnlButtons.Location = new System.Drawing.Point(0, 342);
        this._pnlButtons.Name = StringTable.Get(1114686880);
        this._pnlButtons.Size = new System.Drawing.Size(863, 36);
        this._pnlButtons.TabIndex = 0;
        // 
        // _btnApproval
        // 
        this._btnApproval.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636357))));
        this._btnApproval.Location = new System.Drawing.Point(535, 6);
        this._btnApproval.Name = StringTable.Get(1114636392);
        this._btnApproval.Size = new System.Drawing.Size(136, 24);
        this._btnApproval.TabIndex = 17;
        this._btnApproval.Text = StringTable.Get(1114636389);
        // 
        // _btnImport
        // 
        this._btnImport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114795027))));
        this._btnImport.Location = new System.Drawing.Point(438, 6);
        this._btnImport.Name = StringTable.Get(1114795065);
        this._btnImport.Size = new System.Drawing.Size(91, 24);
        this._btnImport.TabIndex = 16;
        this._btnImport.Text = StringTable.Get(1115481008);
        this._btnImport.Click += new EventHandler(this.OnImportClick);
        // 
        // _pnlRight
        // 
        this._pnlRight.Controls.Add(this._btnPrint);
        this._pnlRight.Controls.Add(this._btnClose);
        this._pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this._pnlRight.Location = new System.Drawing.Point(677, 0);
        this._pnlRight.Name = StringTable.Get(1114696445);
        this._pnlRight.Size = new System.Drawing.Size(186, 36);
        this._pnlRight.TabIndex = 5;
        // 
        // _btnPrint
        // 
        this._btnPrint.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636299))));
        this._btnPrint.Location = new System.Drawing.Point(6, 6);
        this._btnPrint.Name = StringTable.Get(1114636336);
        this._btnPrint.Size = new System.Drawing.Size(84, 24);
        this._btnPrint.TabIndex = 0;
        this._btnPrint.Text = StringTable.Get(1114636335);
        // 
        // _btnClose
        // 
        this._btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this._btnClose.Location = new System.Drawing.Point(96, 6);
        this._btnClose.Name = StringTable.Get(1114686969);
        this._btnClose.Size = new System.Drawing.Size(84, 24);
        this._btnClose.TabIndex = 1;
        this._btnClose.Text = StringTable.Get(1114686952);
        this._btnClose.Click += new EventHandler(this.OnCloseClick);
        // 
        // _btnDelete
        // 
        this._btnDelete.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114676797))));
        this._btnDelete.Location = new System.Drawing.Point(348, 6);
        this._btnDelete.Name = StringTable.Get(1114676770);
        this._btnDelete.Size = new System.Drawing.Size(84, 24);
        this._btnDelete.TabIndex = 4;
        this._btnDelete.Text = StringTable.Get(1114636507);
        this._btnDelete.Click += new EventHandler(this.OnDeleteClick);
        // 
        // _btnNew
        // 
        this._btnNew.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689233))));
        this._btnNew.Location = new System.Drawing.Point(168, 6);
        this._btnNew.Name = StringTable.Get(1114689221);
        this._btnNew.Size = new System.Drawing.Size(84, 24);
        this._btnNew.TabIndex = 2;
        this._btnNew.Text = StringTable.Get(1114636488);
        this._btnNew.Click += new EventHandler(this.OnNewClick);
        // 
        // _btnNext
        // 
        this._btnNext.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636486))));
        this._btnNext.Location = new System.Drawing.Point(114, 6);
        this._btnNext.Name = StringTable.Get(1114636525);
        this._btnNext.Size = new System.Drawing.Size(30, 23);
        this._btnNext.TabIndex = 1;
        this._btnNext.Click += new EventHandler(this.OnNextClick);
        // 
        // _btnPrev
        // 
        this._btnPrev.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636446))));
        this._btnPrev.Location = new System.Drawing.Point(6, 6);
        this._btnPrev.Name = StringTable.Get(1114636421);
        this._btnPrev.Size = new System.Drawing.Size(30, 23);
        this._btnPrev.TabIndex = 0;
        this._btnPrev.Click += new EventHandler(this.OnPrevClick);
        // 
        // _pnlContents
        // 
        this._pnlContents.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this._pnlContents.Controls.Add(this._grdData);
        this._pnlContents.Controls.Add(this._pnlButtons);
        this._pnlContents.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pnlContents.Location = new System.Drawing.Point(0, 95);
        this._pnlContents.Name = StringTable.Get(1114636470);
        this._pnlContents.Size = new System.Drawing.Size(863, 378);
        this._pnlContents.TabIndex = 1;
        // 
        // _pnlMain
        // 
        this._pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this._pnlMain.Controls.Add(this._pnlContents);
        this._pnlMain.Controls.Add(this._pnlSearch);
        this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pnlMain.Location = new System.Drawing.Point(0, 0);
        this._pnlMain.Name = StringTable.Get(1114636634);
        this._pnlMain.Size = new System.Drawing.Size(863, 473);
        this._pnlMain.TabIndex = 0;
        // 
        // RecordListForm7
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(863, 473);
        this.Controls.Add(this._pnlMain);
        this.KeyPreview = true;
        this.Name = StringTable.Get(1115487727);
        this.Text = "수납정보 조회/출력";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
        this.Resize += new EventHandler(this.OnFormResize);
        ((System.ComponentModel.ISupportInitialize)(this._pnlSearch)).EndInit();
        this._pnlSearch.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._dtStart.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._dtStart.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._dtEnd.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._dtEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbStatus.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbDays.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbSortField.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._txtKeyword.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._grdData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._grdView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._pnlButtons)).EndInit();
        this._pnlButtons.ResumeLayout(false);
        this._pnlRight.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._pnlContents)).EndInit();
        this._pnlContents.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._pnlMain)).EndInit();
        this._pnlMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
