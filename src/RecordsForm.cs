/*
 * Shows six tabs of paged, read-only record grids, each filled from database queries looked up in
 * StringTable. On Load the grid columns are built and the type drop-downs are filled. On the first
 * Shown event every tab is refreshed. Each refresh runs two statements with the same filter tail.
 * The first counts the matching rows, and _updatePager uses that count to clamp the tab's page
 * index and set its buttons and label. The second fetches one page at that index and binds it to
 * the grid. Search, Enter, paging and delete handlers change a tab's filter flag or page index and
 * then refresh that tab again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

public sealed class RecordsForm : XtraForm
{
    /// <summary>
    /// Every refresh replaces both runners with fresh ones bound to ConfigValues.Session. _docInv
    /// runs the count statement and _docTab runs the page statement. Each is set back to null only
    /// after a successful run, so after an early return on a failed query it keeps the last runner.
    /// </summary>
    private QueryRunner _docInv;
    private QueryRunner _docTab;
    /// <summary>
    /// Each tab keeps a page count and a zero-based page index: tab 1 uses
    /// _inf_pn_invCount/_inf_pn_invPage, tab 2 _inf_pn_tabCount/_inf_pn_tabPage, tab 3
    /// _sml_pn_sumByItemsCountAll/_sml_pn_sumByItemsPage, tab 4 _smr_pn_countDh/_smr_pn_pageDh, tab
    /// 5 _smr_pn_countRp/_smr_pn_pageRp and tab 6 _smr_pn_countRsoD/_smr_pn_pageRoD. The counts are
    /// written by _updatePager, and the indexes are moved by the paging handlers.
    /// </summary>
    private long _inf_pn_invCount;
    private long _inf_pn_invPage;
    private long _inf_pn_tabCount;
    private long _inf_pn_tabPage;
    private long _sml_pn_sumByItemsCountAll;
    private long _sml_pn_sumByItemsPage;
    private long _smr_pn_countDh;
    private long _smr_pn_pageDh;
    private long _smr_pn_countRp;
    private long _smr_pn_pageRp;
    private long _smr_pn_countRsoD;
    private long _smr_pn_pageRoD;
    /// <summary>
    /// Stays false until the first Shown event. Every Refresh method returns at once while it is
    /// false, so nothing is queried before the grids have their columns.
    /// </summary>
    private bool _WINDOW_IS_LOADED;
    private PermissionChecker _permission;
    /// <summary>
    /// One runner reused by every _runSql_types call, unlike the per-refresh runners.
    /// </summary>
    private QueryRunner _comboQuery;
    /// <summary>
    /// The date range on a tab is applied only after this flag is set by that tab's search button
    /// or Enter key. It is never cleared, so from then on any chosen dates keep filtering that tab,
    /// including on paging.
    /// </summary>
    private bool _isCheckDateLv1;
    private bool _isCheckDateLv2;
    private bool _isCheckDateLv3;
    private bool _isCheckDateLv5;
    private bool _isCheckDateLv6;
    private PriceCalculator3 _priceCalculator;
    private IContainer components;
    private XtraTabControl _tabControl;
    private XtraTabPage _tabPageLv2;
    private XtraTabPage _tabPageLv1;
    private XtraTabPage _tabPageLv3;
    private PanelControl _panelLv1;
    private PanelControl _panelGridLv1;
    private GridControl _gridControlLv1;
    private GridView _gridViewLv1;
    private PanelControl _panelBottomLv1;
    private SimpleButton _btnDeleteLv1;
    private Label _lbPageLv1;
    private Panel _panelCloseLv1;
    private SimpleButton _btnCloseLv1;
    private SimpleButton _btnNextLv1;
    private SimpleButton _btnPreviousLv1;
    private PanelControl _panelFilterLv1;
    private SimpleButton _btnSearchLv1;
    private DateEdit _dateEndLv1;
    private DateEdit _dateStartLv1;
    private Label _lbDateEndLv1;
    private Label _lbDateStartLv1;
    private PanelControl _panelLv2;
    private PanelControl _panelGridLv2;
    private GridControl _gridControlLv2;
    private GridView _gridViewLv2;
    private PanelControl _panelBottomLv2;
    private SimpleButton _btnDeleteLv2;
    private Label _lbPageLv2;
    private Panel _panelCloseLv2;
    private SimpleButton _btnCloseLv2;
    private SimpleButton _btnNextLv2;
    private SimpleButton _btnPreviousLv2;
    private PanelControl _panelFilterLv2;
    private SimpleButton _btnSearchLv2;
    private DateEdit _dateEndLv2;
    private DateEdit _dateStartLv2;
    private Label _lbDateEndLv2;
    private Label _lbDateStartLv2;
    private PanelControl _panelLv3;
    private PanelControl _panelGridLv3;
    private GridControl _gridControlLv3;
    private GridView _gridViewLv3;
    private PanelControl _panelBottomLv3;
    private SimpleButton _btnDeleteLv3;
    private Label _lbPageLv3;
    private Panel _panelCloseLv3;
    private SimpleButton _btnCloseLv3;
    private SimpleButton _btnNextLv3;
    private SimpleButton _btnPreviousLv3;
    private PanelControl _panelFilterLv3;
    private SimpleButton _btnSearchLv3;
    private DateEdit _dateEndLv3;
    private DateEdit _dateStartLv3;
    private Label _lbDateEndLv3;
    private Label _lbDateStartLv3;
    private XtraTabPage _tabPageLv4;
    private GridControl _gridControlLv4;
    private GridView _gridViewLv4;
    private PanelControl _panelBottomLv4;
    private SimpleButton _btnDeleteLv4;
    private Label _lbPageLv4;
    private Panel _panelCloseLv4;
    private SimpleButton _btnCloseLv4;
    private SimpleButton _btnNextLv4;
    private SimpleButton _btnPreviousLv4;
    private Label _lbTypeLv1;
    private ComboBoxEdit _cbTypeLv1;
    private Label _lbCodeLv1;
    private TextEdit _txtCodeLv1;
    private TextEdit _txtCodeLv2;
    private Label _lbCodeLv2;
    private Label _lbTypeLv2;
    private ComboBoxEdit _cbTypeLv2;
    private TextEdit _txtCodeLv3;
    private Label _lbCodeLv3;
    private Label _lbTypeLv3;
    private ComboBoxEdit _cbTypeLv3;
    private XtraTabPage _tabPageLv5;
    private PanelControl _panelBottomLv5;
    private SimpleButton _btnDeleteLv5;
    private Label _lbPageLv5;
    private Panel _panelCloseLv5;
    private SimpleButton _btnCloseLv5;
    private SimpleButton _btnNextLv5;
    private SimpleButton _btnPreviousLv5;
    private GridControl _gridControlLv5;
    private GridView _gridViewLv5;
    private PanelControl _panelFilterLv5;
    private TextEdit _txtCodeLv5;
    private Label _lbCodeLv5;
    private Label _lbTypeLv5;
    private ComboBoxEdit _cbTypeLv5;
    private SimpleButton _btnSearchLv5;
    private DateEdit _dateEndLv5;
    private DateEdit _dateStartLv5;
    private Label _lbDateEndLv5;
    private Label _lbDateStartLv5;
    private XtraTabPage _tabPageLv6;
    private GridControl _gridControlLv6;
    private GridView _gridViewLv6;
    private PanelControl _panelBottomLv6;
    private SimpleButton _btnDeleteLv6;
    private Label _lbPageLv6;
    private Panel _panelCloseLv6;
    private SimpleButton _btnCloseLv6;
    private SimpleButton _btnNextLv6;
    private SimpleButton _btnPreviousLv6;
    private PanelControl _panelFilterLv6;
    private SimpleButton _btnSearchLv6;
    private DateEdit _dateEndLv6;
    private DateEdit _dateStartLv6;
    private Label _lbDateEndLv6;
    private Label _lbDateStartLv6;
    private TextEdit _txtCodeLv6;
    private Label _lbCodeLv6;
    private UserSettings _userSettings = new UserSettings();
    private DataSet _dataSet = new DataSet(StringTable.Get(1114684547));

    public RecordsForm()
    {
        InitializeComponent();
        //
        this._comboQuery = new QueryRunner(ConfigValues.Session);
        // InitializeComponent sets StartPosition to CenterParent. This later assignment wins, so
        // the form opens centred on the screen.
        this.StartPosition = FormStartPosition.CenterScreen;
        this._permission = new PermissionChecker();
        this._priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// โหลดครั้งแรก
    /// </summary>
    private void _form_load(object sender, EventArgs e)
    {
        // Columns have to exist before the first refresh binds data, and that refresh only happens
        // later in _form_shown.
        this._init_columns();
        this._init_filters();
    }

    /// <summary>
    /// Runs once from the Load handler. Tabs 4 and 6 have no type drop-down, so only four combos
    /// are filled.
    /// </summary>
    private void _init_filters()
    {
        // Only the tab page is hidden. RefreshFourthGrid is still called on Shown and still
        // queries its data.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite)
        {
            this._tabPageLv4.PageVisible = false;
        }
        // Query data to combobox.
        this._runSql_types(this._cbTypeLv1, 1115010480);
        this._runSql_types(this._cbTypeLv2, 1115009557);
        this._runSql_types(this._cbTypeLv3, 1115009735);
        this._runSql_types(this._cbTypeLv5, 1115009711);
    }

    /// <summary>
    /// Adds one query to the shared runner and runs it into a table named by StringTable. Each
    /// row's value in one column becomes an item in the combo.
    /// </summary>
    private void _runSql_types(ComboBoxEdit cb, int queryId)
    {
        this._comboQuery.addQuery(StringTable.Get(queryId));
        //
        DataTable dt_st = null;
        // A result above zero makes the method return with no items added and EditValue left
        // untouched.
        if (this._comboQuery.query(StringTable.Get(1114673511), ref dt_st, true) > 0)
        {
            return;
        }
        //
        foreach (DataRow dr_item in dt_st.Rows)
        {
            // The rows are added in the order the query returns them. After the loop, EditValue is
            // set to an empty string, so the combo starts with no type chosen. The Refresh methods
            // treat blank combo text as no type filter.
            cb.Properties.Items.Add(ValueConverter.toStr(dr_item[StringTable.Get(1115009560)]));
        }
        // Set default value
        cb.EditValue = string.Empty;
    }

    #region columns

    /// <summary>
    /// ขนาดของตารางแสดงผล
    /// </summary>
    private void _init_columns()
    {
        // Numeric format string used only by the third column of every grid. The column index
        // argument fixes the display order. Tab 1 gets 13 columns, all visible, and tab 3 gets 15
        // columns. Tabs 2, 4, 5 and 6 share the 12-column layout from _init_columnsShort.
        string sm_numberFormat = StringTable.Get(1114675090);
        //
        this._addColumn(this._gridViewLv1, 1114769330, 1114655535, 120, false, string.Empty, true, 0);
        this._addColumn(this._gridViewLv1, 1115009850, 1115009560, 100, false, string.Empty, true, 1);
        this._addColumn(this._gridViewLv1, 1114686090, 1114785709, 100, false, sm_numberFormat, true, 2);
        this._addColumn(this._gridViewLv1, 1114686122, 1115009846, 150, false, string.Empty, true, 3);
        this._addColumn(this._gridViewLv1, 1115010008, 1114644440, 150, false, string.Empty, true, 4);
        this._addColumn(this._gridViewLv1, 1115009992, 1114684745, 120, false, string.Empty, true, 5);
        this._addColumn(this._gridViewLv1, 1115010044, 1114700191, 50, false, string.Empty, true, 6);
        this._addColumn(this._gridViewLv1, 1115010039, 1114860249, 50, false, string.Empty, true, 7);
        this._addColumn(this._gridViewLv1, 1114700215, 1114698643, 100, false, string.Empty, true, 8);
        this._addColumn(this._gridViewLv1, 1115010019, 1114928486, 70, false, string.Empty, true, 9);
        this._addColumn(this._gridViewLv1, 1115009938, 1114749296, 100, false, string.Empty, true, 10);
        this._addColumn(this._gridViewLv1, 1115009924, 1115009960, 100, false, string.Empty, true, 11);
        this._addColumn(this._gridViewLv1, 1115009959, 1115009100, 100, false, string.Empty, true, 12);
        //
        this._init_columnsShort(this._gridViewLv2, sm_numberFormat);
        //
        this._addColumn(this._gridViewLv3, 1114769330, 1114655535, 120, false, string.Empty, true, 0);
        this._addColumn(this._gridViewLv3, 1115009850, 1115009560, 100, false, string.Empty, true, 1);
        this._addColumn(this._gridViewLv3, 1114686090, 1114785709, 100, false, sm_numberFormat, true, 2);
        // On tab 3 the column at index 3 is hidden but still bound, and the next column (index 4)
        // is the only read-only one in any grid.
        this._addColumn(this._gridViewLv3, 1114641258, 1114673116, 100, false, string.Empty, false, 3);
        this._addColumn(this._gridViewLv3, 1114686122, 1115009846, 150, true, string.Empty, true, 4);
        this._addColumn(this._gridViewLv3, 1115010008, 1114644440, 150, false, string.Empty, true, 5);
        this._addColumn(this._gridViewLv3, 1115009992, 1114684745, 120, false, string.Empty, true, 6);
        this._addColumn(this._gridViewLv3, 1114644358, 1114681232, 70, false, string.Empty, true, 7);
        this._addColumn(this._gridViewLv3, 1115010044, 1114700191, 50, false, string.Empty, true, 8);
        this._addColumn(this._gridViewLv3, 1115010039, 1114860249, 50, false, string.Empty, true, 9);
        this._addColumn(this._gridViewLv3, 1114700215, 1114698643, 100, false, string.Empty, true, 10);
        this._addColumn(this._gridViewLv3, 1115010019, 1114928486, 70, false, string.Empty, true, 11);
        this._addColumn(this._gridViewLv3, 1115009938, 1114749296, 100, false, string.Empty, true, 12);
        this._addColumn(this._gridViewLv3, 1115009924, 1115009960, 100, false, string.Empty, true, 13);
        this._addColumn(this._gridViewLv3, 1115009959, 1115009100, 100, false, string.Empty, true, 14);
        //
        this._init_columnsShort(this._gridViewLv4, sm_numberFormat);
        this._init_columnsShort(this._gridViewLv5, sm_numberFormat);
        this._init_columnsShort(this._gridViewLv6, sm_numberFormat);
    }

    /// <summary>
    /// Shared column layout: the same caption and field ids as tab 3 minus three of its columns,
    /// with the column at index 3 hidden.
    /// </summary>
    private void _init_columnsShort(GridView p_view, string p_numberFormat)
    {
        this._addColumn(p_view, 1114769330, 1114655535, 120, false, string.Empty, true, 0);
        this._addColumn(p_view, 1115009850, 1115009560, 100, false, string.Empty, true, 1);
        this._addColumn(p_view, 1114686090, 1114785709, 100, false, p_numberFormat, true, 2);
        this._addColumn(p_view, 1114641258, 1114673116, 100, false, string.Empty, false, 3);
        this._addColumn(p_view, 1114686122, 1115009846, 150, false, string.Empty, true, 4);
        this._addColumn(p_view, 1115010044, 1114700191, 50, false, string.Empty, true, 5);
        this._addColumn(p_view, 1115010039, 1114860249, 50, false, string.Empty, true, 6);
        this._addColumn(p_view, 1114700215, 1114698643, 100, false, string.Empty, true, 7);
        this._addColumn(p_view, 1115010019, 1114928486, 70, false, string.Empty, true, 8);
        this._addColumn(p_view, 1115009938, 1114749296, 100, false, string.Empty, true, 9);
        this._addColumn(p_view, 1115009924, 1115009960, 100, false, string.Empty, true, 10);
        this._addColumn(p_view, 1115009959, 1115009100, 100, false, string.Empty, true, 11);
    }

    /// <summary>
    /// Resolves the caption and field ids through StringTable. The one field string is passed for
    /// both of gridViewAddColumn's two name arguments.
    /// </summary>
    private void _addColumn(GridView p_view, int p_captionId, int p_fieldId, int p_width, bool p_readOnly, string p_format, bool p_visible, int p_colIndex)
    {
        ValueConverter.gridViewAddColumn(p_view, StringTable.Get(p_captionId), StringTable.Get(p_fieldId), StringTable.Get(p_fieldId), p_width, p_readOnly, p_format, p_visible, p_colIndex);
    }

    #endregion

    #region query helpers

    /// <summary>
    /// True only when the tab's search flag is set and both date editors hold a value. A single
    /// filled date never filters.
    /// </summary>
    private bool _hasDates(bool p_isCheck, DateEdit p_start, DateEdit p_end)
    {
        return p_isCheck && p_start.EditValue != null && p_end.EditValue != null;
    }

    /// <summary>
    /// วันที่สิ้นสุด นับถึงเวลาสุดท้ายของวัน
    /// </summary>
    private void _setDateParams(QueryRunner p_query, DateEdit p_start, DateEdit p_end)
    {
        p_query.setParam(StringTable.Get(1115009496), p_start.EditValue);
        // Widens the end bound to the last millisecond of the chosen day. An end value at midnight
        // becomes 23:59:59.999 of that same day, so records from anywhere in that day still match.
        // This relies on _hasDates having ruled out a null EditValue.
        p_query.setParam(StringTable.Get(1115009481), Convert.ToDateTime(p_end.EditValue).AddDays(1d).AddMilliseconds(-1d));
    }

    /// <summary>
    /// Puts the same StringTable string on both sides of the editor's raw text. Empty text gives
    /// just the two wrapper strings, so the code parameter is always set even when nothing was
    /// typed.
    /// </summary>
    private string _likeText(TextEdit p_text)
    {
        return StringTable.Get(1114637616) + p_text.Text + StringTable.Get(1114637616);
    }

    /// <summary>
    /// Appends a clause built from AppSettings.PageSize and the product of the page index and the
    /// page size. For example, index 2 with a page size of 50 puts 50 and 100 into the clause.
    /// </summary>
    private string _pageLimit(long p_pageIndex)
    {
        return StringTable.Get(1115009438) + StringTable.Get(1115009468) + AppSettings.PageSize.ToString() + StringTable.Get(1114636812) + (p_pageIndex * AppSettings.PageSize).ToString() + StringTable.Get(1114674021);
    }

    /// <summary>
    /// Reads the total from one column of the first row of the count result. An empty result gives
    /// 0 pages downstream.
    /// </summary>
    private long _readTotal(DataTable p_dt)
    {
        long sm_total = 0L;
        if (p_dt.Rows.Count > 0)
        {
            sm_total = Convert.ToInt64(p_dt.Rows[0][StringTable.Get(1114637804)]);
        }
        return sm_total;
    }

    /// <summary>
    /// หาจำนวนหน้า และจัดปุ่ม ก่อนหน้า / ต่อไป
    /// </summary>
    private long _updatePager(long p_total, ref long p_pageIndex, SimpleButton p_previous, SimpleButton p_next, Label p_label)
    {
        // This is ceiling division: a total of 101 with page size 50 gives 101 % 50 = 1, so 2 + 1
        // = 3 pages, while 100 gives exactly 2.
        long sm_pages;
        if (p_total % AppSettings.PageSize == 0L)
        {
            sm_pages = p_total / AppSettings.PageSize;
        }
        else
        {
            sm_pages = p_total / AppSettings.PageSize + 1L;
        }
        //
        if (p_pageIndex + 1L > sm_pages)
        {
            // The index is passed by ref, so this reset is written straight into the tab's field
            // before the caller builds the page clause. Stepping past the last page, or a
            // shrinking result, falls back to the first page. A total of 0 gives 0 pages, so index
            // 0 fails 1 > 0 is false... index 0 gives 0 + 1 > 0, which resets it to 0.
            p_pageIndex = 0L; // จัดหน้าให้อยู๋หน้าแรก
        }
        // With zero or one page both buttons are off. Otherwise the first page disables only
        // Previous and the last page disables only Next.
        if (sm_pages == 1L || sm_pages == 0L)
        {
            p_previous.Enabled = false;
            p_next.Enabled = false;
        }
        else if (p_pageIndex + 1L == 1L)
        {
            p_previous.Enabled = false;
            p_next.Enabled = true;
        }
        else if (p_pageIndex + 1L == sm_pages)
        {
            p_previous.Enabled = true;
            p_next.Enabled = false;
        }
        else
        {
            p_previous.Enabled = true;
            p_next.Enabled = true;
        }
        //
        if (sm_pages == 0L)
        {
            p_label.Text = StringTable.Get(1114678098);
        }
        else
        {
            // Shows the page one-based: index 1 of 3 pages is built as the prefix, "2", the
            // separator, then "3". Zero pages uses a separate fixed text instead.
            p_label.Text = StringTable.Get(1114637720) + (p_pageIndex + 1L).ToString() + StringTable.Get(1114637715) + sm_pages.ToString();
        }
        return sm_pages;
    }

    /// <summary>
    /// Keeps the selection at the same position across refreshes, not on the same record. After
    /// paging or filtering, whatever row now sits at that handle is selected.
    /// </summary>
    private void _showPage(GridControl p_grid, GridView p_view, DataTable p_dt)
    {
        int sm_selected = -1;
        try
        {
            // GetSelectedRows returns an empty array when nothing is selected. The index then
            // throws, the exception is swallowed, and the handle stays -1.
            sm_selected = p_view.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }
        p_view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        p_view.OptionsSelection.MultiSelect = true;
        // Multi-row selection is switched on here rather than in the designer, so
        // _deleteSelectedRows can act on several rows. The selection is cleared after rebinding,
        // and then only the remembered row is selected again.
        p_grid.DataSource = p_dt;
        p_view.ClearSelection();
        p_view.SelectRow(sm_selected);
    }

    #endregion

    #region refresh

    /// <summary>
    /// นำข้อมูลมาแสดง ตาม combobox ประเภท
    /// </summary>
    public void RefreshFirstGrid()
    {
        // Guard clause.
        if (!this._WINDOW_IS_LOADED)
        {
            return;
        }
        // Runs the count first because _updatePager may reset the page index that the page
        // statement then uses. The shared tail holds the optional date clause, the optional type
        // clause and a closing piece that is always added. The same tail is appended to both base
        // statements so the count and the page see the same rows.
        string sm_table = StringTable.Get(1115009148);
        this._docInv = new QueryRunner(ConfigValues.Session);
        this._docTab = new QueryRunner(ConfigValues.Session);
        //
        string sm_countSql = StringTable.Get(1115009053);
        string sm_pageSql = StringTable.Get(1115009224);
        string sm_str_b = string.Empty;
        bool sm_useDate = this._hasDates(this._isCheckDateLv1, this._dateStartLv1, this._dateEndLv1);
        if (sm_useDate)
        {
            sm_str_b += StringTable.Get(1115009173);
        }
        // Whitespace-only combo text counts as no type and leaves the type clause out.
        if (!this._cbTypeLv1.Text.Trim().Equals(string.Empty))
        {
            sm_str_b += StringTable.Get(1115009374);
        }
        sm_str_b += StringTable.Get(1115009381);
        sm_countSql += sm_str_b;
        sm_pageSql += sm_str_b;
        //
        this._docInv.addQuery(sm_countSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docInv, this._dateStartLv1, this._dateEndLv1);
        }
        // The type and code parameters are set whether or not their clauses were added. Tab 1 also
        // sets the wrapped code text under a second parameter name.
        this._docInv.setParam(StringTable.Get(1115009530), this._cbTypeLv1.Text);
        this._docInv.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv1));
        this._docInv.setParam(StringTable.Get(1115009505), this._likeText(this._txtCodeLv1));
        DataTable sm_dt = null;
        // A failed count leaves the grid, pager buttons and label showing their previous state.
        if (this._docInv.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        long sm_total = this._readTotal(sm_dt);
        this._docInv = null;
        //
        this._inf_pn_invCount = this._updatePager(sm_total, ref this._inf_pn_invPage, this._btnPreviousLv1, this._btnNextLv1, this._lbPageLv1);
        //
        sm_pageSql += this._pageLimit(this._inf_pn_invPage);
        this._docTab.addQuery(sm_pageSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docTab, this._dateStartLv1, this._dateEndLv1);
        }
        this._docTab.setParam(StringTable.Get(1115009530), this._cbTypeLv1.Text);
        this._docTab.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv1));
        this._docTab.setParam(StringTable.Get(1115009505), this._likeText(this._txtCodeLv1));
        sm_dt = null;
        if (this._docTab.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        this._showPage(this._gridControlLv1, this._gridViewLv1, sm_dt);
        this._docTab = null;
    }

    /// <summary>
    /// นำข้อมูลมาแสดง ตาม combobox ประเภท
    /// </summary>
    public void RefreshSecondGrid()
    {
        // Guard clause.
        if (!this._WINDOW_IS_LOADED)
        {
            return;
        }
        // Same two-statement flow as RefreshFirstGrid with tab 2's own statements and clauses. The
        // wrapped code text is bound under one parameter name only.
        string sm_table = StringTable.Get(1115009450);
        this._docInv = new QueryRunner(ConfigValues.Session);
        this._docTab = new QueryRunner(ConfigValues.Session);
        //
        string sm_countSql = StringTable.Get(1115012680);
        string sm_pageSql = StringTable.Get(1115012623);
        string sm_str_b = string.Empty;
        bool sm_useDate = this._hasDates(this._isCheckDateLv2, this._dateStartLv2, this._dateEndLv2);
        if (sm_useDate)
        {
            sm_str_b += StringTable.Get(1115012808);
        }
        if (!this._cbTypeLv2.Text.Trim().Equals(string.Empty))
        {
            sm_str_b += StringTable.Get(1115012753);
        }
        sm_str_b += StringTable.Get(1115012773);
        sm_countSql += sm_str_b;
        sm_pageSql += sm_str_b;
        //
        this._docInv.addQuery(sm_countSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docInv, this._dateStartLv2, this._dateEndLv2);
        }
        this._docInv.setParam(StringTable.Get(1115009530), this._cbTypeLv2.Text);
        this._docInv.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv2));
        DataTable sm_dt = null;
        if (this._docInv.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        long sm_total = this._readTotal(sm_dt);
        this._docInv = null;
        //
        this._inf_pn_tabCount = this._updatePager(sm_total, ref this._inf_pn_tabPage, this._btnPreviousLv2, this._btnNextLv2, this._lbPageLv2);
        //
        sm_pageSql += this._pageLimit(this._inf_pn_tabPage);
        this._docTab.addQuery(sm_pageSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docTab, this._dateStartLv2, this._dateEndLv2);
        }
        this._docTab.setParam(StringTable.Get(1115009530), this._cbTypeLv2.Text);
        this._docTab.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv2));
        sm_dt = null;
        if (this._docTab.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        this._showPage(this._gridControlLv2, this._gridViewLv2, sm_dt);
        this._docTab = null;
    }

    /// <summary>
    /// นำข้อมูลมาแสดง ตาม combobox ประเภท
    /// </summary>
    public void RefreshThirdGrid()
    {
        // Guard clause.
        if (!this._WINDOW_IS_LOADED)
        {
            return;
        }
        // Same flow as the other filtered tabs, reading the result into a table named by its own
        // StringTable id, with tab 3's statements and type clause.
        string sm_table = StringTable.Get(1115012933);
        this._docInv = new QueryRunner(ConfigValues.Session);
        this._docTab = new QueryRunner(ConfigValues.Session);
        //
        string sm_countSql = StringTable.Get(1115012966);
        string sm_pageSql = StringTable.Get(1115013073);
        string sm_str_b = string.Empty;
        bool sm_useDate = this._hasDates(this._isCheckDateLv3, this._dateStartLv3, this._dateEndLv3);
        if (sm_useDate)
        {
            // On this tab the date clause starts the shared part, so both the count and the page
            // statement get it.
            sm_str_b += StringTable.Get(1115009173);
        }
        if (!this._cbTypeLv3.Text.Trim().Equals(string.Empty))
        {
            // The type clause and closing piece differ from tab 1's. The date clause uses the same
            // StringTable id as tab 1's.
            sm_str_b += StringTable.Get(1115013020);
        }
        sm_str_b += StringTable.Get(1115013027);
        sm_countSql += sm_str_b;
        sm_pageSql += sm_str_b;
        //
        this._docInv.addQuery(sm_countSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docInv, this._dateStartLv3, this._dateEndLv3);
        }
        this._docInv.setParam(StringTable.Get(1115009530), this._cbTypeLv3.Text);
        this._docInv.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv3));
        DataTable sm_dt = null;
        if (this._docInv.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        long sm_total = this._readTotal(sm_dt);
        this._docInv = null;
        //
        this._sml_pn_sumByItemsCountAll = this._updatePager(sm_total, ref this._sml_pn_sumByItemsPage, this._btnPreviousLv3, this._btnNextLv3, this._lbPageLv3);
        //
        sm_pageSql += this._pageLimit(this._sml_pn_sumByItemsPage);
        this._docTab.addQuery(sm_pageSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docTab, this._dateStartLv3, this._dateEndLv3);
        }
        this._docTab.setParam(StringTable.Get(1115009530), this._cbTypeLv3.Text);
        this._docTab.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv3));
        sm_dt = null;
        if (this._docTab.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        this._showPage(this._gridControlLv3, this._gridViewLv3, sm_dt);
        this._docTab = null;
    }

    /// <summary>
    /// นำข้อมูลมาแสดง
    /// </summary>
    public void RefreshFourthGrid()
    {
        // Guard clause.
        if (!this._WINDOW_IS_LOADED)
        {
            return;
        }
        // Tab 4 has no filter controls, so the count and page statements are fixed and no
        // parameters are set. Only the page clause changes between calls.
        string sm_table = StringTable.Get(1115012217);
        this._docInv = new QueryRunner(ConfigValues.Session);
        this._docTab = new QueryRunner(ConfigValues.Session);
        //
        this._docInv.addQuery(StringTable.Get(1115012198));
        DataTable sm_dt = null;
        if (this._docInv.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        long sm_total = this._readTotal(sm_dt);
        this._docInv = null;
        //
        this._smr_pn_countDh = this._updatePager(sm_total, ref this._smr_pn_pageDh, this._btnPreviousLv4, this._btnNextLv4, this._lbPageLv4);
        //
        string sm_pageSql = StringTable.Get(1115012129);
        sm_pageSql += this._pageLimit(this._smr_pn_pageDh);
        this._docTab.addQuery(sm_pageSql);
        sm_dt = null;
        if (this._docTab.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        this._showPage(this._gridControlLv4, this._gridViewLv4, sm_dt);
        this._docTab = null;
    }

    /// <summary>
    /// นำข้อมูลมาแสดง ตาม combobox ประเภท
    /// </summary>
    public void RefreshFifthGrid()
    {
        // Guard clause.
        if (!this._WINDOW_IS_LOADED)
        {
            return;
        }
        // Same pattern as tab 3, with tab 5's statements and type clause. The closing piece reuses
        // the id used by tab 2.
        string sm_table = StringTable.Get(1115012349);
        this._docInv = new QueryRunner(ConfigValues.Session);
        this._docTab = new QueryRunner(ConfigValues.Session);
        //
        string sm_countSql = StringTable.Get(1115012251);
        string sm_pageSql = StringTable.Get(1115012473);
        string sm_str_b = string.Empty;
        bool sm_useDate = this._hasDates(this._isCheckDateLv5, this._dateStartLv5, this._dateEndLv5);
        if (sm_useDate)
        {
            // As on the third tab, the date clause is added to both statements.
            sm_str_b += StringTable.Get(1115009173);
        }
        if (!this._cbTypeLv5.Text.Trim().Equals(string.Empty))
        {
            sm_str_b += StringTable.Get(1115012407);
        }
        sm_str_b += StringTable.Get(1115012773);
        sm_countSql += sm_str_b;
        sm_pageSql += sm_str_b;
        //
        this._docInv.addQuery(sm_countSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docInv, this._dateStartLv5, this._dateEndLv5);
        }
        this._docInv.setParam(StringTable.Get(1115009530), this._cbTypeLv5.Text);
        this._docInv.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv5));
        DataTable sm_dt = null;
        if (this._docInv.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        long sm_total = this._readTotal(sm_dt);
        this._docInv = null;
        //
        this._smr_pn_countRp = this._updatePager(sm_total, ref this._smr_pn_pageRp, this._btnPreviousLv5, this._btnNextLv5, this._lbPageLv5);
        //
        sm_pageSql += this._pageLimit(this._smr_pn_pageRp);
        this._docTab.addQuery(sm_pageSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docTab, this._dateStartLv5, this._dateEndLv5);
        }
        this._docTab.setParam(StringTable.Get(1115009530), this._cbTypeLv5.Text);
        this._docTab.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv5));
        sm_dt = null;
        if (this._docTab.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        this._showPage(this._gridControlLv5, this._gridViewLv5, sm_dt);
        this._docTab = null;
    }

    /// <summary>
    /// นำข้อมูลมาแสดง
    /// </summary>
    public void RefreshSixthGrid()
    {
        // Guard clause.
        if (!this._WINDOW_IS_LOADED)
        {
            return;
        }
        // Reads into the same result-table name as tab 5. Tab 6 has no type combo, so only the
        // date range and the wrapped code text filter it.
        string sm_table = StringTable.Get(1115012349);
        this._docInv = new QueryRunner(ConfigValues.Session);
        this._docTab = new QueryRunner(ConfigValues.Session);
        //
        string sm_countSql = StringTable.Get(1115012603);
        string sm_pageSql = StringTable.Get(1115011672);
        string sm_str_b = string.Empty;
        bool sm_useDate = this._hasDates(this._isCheckDateLv6, this._dateStartLv6, this._dateEndLv6);
        if (sm_useDate)
        {
            // Here the date clause goes straight onto the count statement, and it is added to the
            // page statement separately after paging. Both statements still end with the same
            // closing piece.
            sm_countSql += StringTable.Get(1115009173);
        }
        sm_str_b += StringTable.Get(1115012773);
        sm_countSql += sm_str_b;
        //
        this._docInv.addQuery(sm_countSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docInv, this._dateStartLv6, this._dateEndLv6);
        }
        this._docInv.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv6));
        DataTable sm_dt = null;
        if (this._docInv.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        long sm_total = this._readTotal(sm_dt);
        this._docInv = null;
        //
        this._smr_pn_countRsoD = this._updatePager(sm_total, ref this._smr_pn_pageRoD, this._btnPreviousLv6, this._btnNextLv6, this._lbPageLv6);
        //
        if (sm_useDate)
        {
            // Must come before the closing piece and page clause so the page statement has the
            // same filter order as the count.
            sm_pageSql += StringTable.Get(1115009173);
        }
        sm_pageSql += sm_str_b;
        sm_pageSql += this._pageLimit(this._smr_pn_pageRoD);
        this._docTab.addQuery(sm_pageSql);
        if (sm_useDate)
        {
            this._setDateParams(this._docTab, this._dateStartLv6, this._dateEndLv6);
        }
        this._docTab.setParam(StringTable.Get(1115009525), this._likeText(this._txtCodeLv6));
        sm_dt = null;
        if (this._docTab.query(sm_table, ref sm_dt, true) > 0)
        {
            return;
        }
        this._showPage(this._gridControlLv6, this._gridViewLv6, sm_dt);
        this._docTab = null;
    }

    #endregion

    /// <summary>
    /// แสดงหน้าต่างครั้งแรก
    /// </summary>
    private void _form_shown(object sender, EventArgs e)
    {
        // Guarded so a repeated Shown event does not reload. The flag is set before the refreshes,
        // because each Refresh method returns early while it is false.
        if (!this._WINDOW_IS_LOADED)
        {
            this._WINDOW_IS_LOADED = true;
            this.RefreshFirstGrid();
            this.RefreshSecondGrid();
            this.RefreshThirdGrid();
            this.RefreshFourthGrid();
            this.RefreshFifthGrid();
            this.RefreshSixthGrid();
        }
    }

    /// <summary>
    /// ปิด
    /// </summary>
    private void _closeClick(object sender, EventArgs e)
    {
        // Shared by the close button on all six tabs.
        base.Close();
    }

    #region search

    /// <summary>
    /// ปุ่ม ค้นหา
    /// </summary>
    private void _search_clickLv1(object sender, EventArgs e)
    {
        // Setting the flag first lets the chosen dates apply on this and every later refresh of
        // tab 1.
        this._isCheckDateLv1 = true;
        this.RefreshFirstGrid();
    }

    /// <summary>
    /// ปุ่ม ค้นหา
    /// </summary>
    private void _search_clickLv2(object sender, EventArgs e)
    {
        this._isCheckDateLv2 = true;
        this.RefreshSecondGrid();
    }

    /// <summary>
    /// ปุ่ม ค้นหา
    /// </summary>
    private void _search_clickLv3(object sender, EventArgs e)
    {
        this._isCheckDateLv3 = true;
        this.RefreshThirdGrid();
    }

    /// <summary>
    /// ปุ่ม ค้นหา
    /// </summary>
    private void _search_clickLv5(object sender, EventArgs e)
    {
        this._isCheckDateLv5 = true;
        this.RefreshFifthGrid();
    }

    /// <summary>
    /// ปุ่ม ค้นหา
    /// </summary>
    private void _search_clickLv6(object sender, EventArgs e)
    {
        this._isCheckDateLv6 = true;
        this.RefreshSixthGrid();
    }

    #endregion

    #region paging

    /// <summary>
    /// ปุ่ม ก่อนหน้า
    /// </summary>
    private void _previousPage_clickLv1(object sender, EventArgs e)
    {
        // The previous and next buttons only change the tab's index and refresh. _updatePager then
        // clamps an index past the end back to 0 and re-enables or disables the buttons for the
        // new page.
        this._inf_pn_invPage--;
        this.RefreshFirstGrid();
    }

    /// <summary>
    /// ปุ่ม ต่อไป
    /// </summary>
    private void _next_page_clickLv1(object sender, EventArgs e)
    {
        this._inf_pn_invPage++;
        this.RefreshFirstGrid();
    }

    /// <summary>
    /// ปุ่ม ก่อนหน้า
    /// </summary>
    private void _previousPage_clickLv2(object sender, EventArgs e)
    {
        this._inf_pn_tabPage--;
        this.RefreshSecondGrid();
    }

    /// <summary>
    /// ปุ่ม ต่อไป
    /// </summary>
    private void _next_page_clickLv2(object sender, EventArgs e)
    {
        this._inf_pn_tabPage++;
        this.RefreshSecondGrid();
    }

    /// <summary>
    /// ปุ่ม ก่อนหน้า
    /// </summary>
    private void _previousPage_clickLv3(object sender, EventArgs e)
    {
        this._sml_pn_sumByItemsPage--;
        this.RefreshThirdGrid();
    }

    /// <summary>
    /// ปุ่ม ต่อไป
    /// </summary>
    private void _next_page_clickLv3(object sender, EventArgs e)
    {
        this._sml_pn_sumByItemsPage++;
        this.RefreshThirdGrid();
    }

    /// <summary>
    /// ปุ่ม ก่อนหน้า
    /// </summary>
    private void _previousPage_clickLv4(object sender, EventArgs e)
    {
        this._smr_pn_pageDh--;
        this.RefreshFourthGrid();
    }

    /// <summary>
    /// ปุ่ม ต่อไป
    /// </summary>
    private void _next_page_clickLv4(object sender, EventArgs e)
    {
        this._smr_pn_pageDh++;
        this.RefreshFourthGrid();
    }

    /// <summary>
    /// ปุ่ม ก่อนหน้า
    /// </summary>
    private void _previousPage_clickLv5(object sender, EventArgs e)
    {
        this._smr_pn_pageRp--;
        this.RefreshFifthGrid();
    }

    /// <summary>
    /// ปุ่ม ต่อไป
    /// </summary>
    private void _next_page_clickLv5(object sender, EventArgs e)
    {
        this._smr_pn_pageRp++;
        this.RefreshFifthGrid();
    }

    /// <summary>
    /// ปุ่ม ก่อนหน้า
    /// </summary>
    private void _previousPage_clickLv6(object sender, EventArgs e)
    {
        this._smr_pn_pageRoD--;
        this.RefreshSixthGrid();
    }

    /// <summary>
    /// ปุ่ม ต่อไป
    /// </summary>
    private void _next_page_clickLv6(object sender, EventArgs e)
    {
        this._smr_pn_pageRoD++;
        this.RefreshSixthGrid();
    }

    #endregion

    #region delete

    /// <summary>
    /// ลบรายการที่เลือก
    /// </summary>
    private void _btn_deleteLv1(object sender, EventArgs e)
    {
        // Each tab passes the same table id that its Refresh method uses as its result-table name.
        // The grid is reloaded only when _deleteSelectedRows returns true. The delete buttons are
        // created hidden in InitializeComponent.
        if (this._deleteSelectedRows(this._gridViewLv1, 1115009148))
        {
            this.RefreshFirstGrid();
        }
    }

    /// <summary>
    /// ลบรายการที่เลือก
    /// </summary>
    private void _btn_deleteLv2(object sender, EventArgs e)
    {
        if (this._deleteSelectedRows(this._gridViewLv2, 1115009450))
        {
            this.RefreshSecondGrid();
        }
    }

    /// <summary>
    /// ลบรายการที่เลือก
    /// </summary>
    private void _btn_deleteLv3(object sender, EventArgs e)
    {
        if (this._deleteSelectedRows(this._gridViewLv3, 1115012933))
        {
            this.RefreshThirdGrid();
        }
    }

    /// <summary>
    /// ลบรายการที่เลือก
    /// </summary>
    private void _btn_deleteLv4(object sender, EventArgs e)
    {
        if (this._deleteSelectedRows(this._gridViewLv4, 1115012217))
        {
            this.RefreshFourthGrid();
        }
    }

    /// <summary>
    /// ลบรายการที่เลือก
    /// </summary>
    private void _btn_deleteLv5(object sender, EventArgs e)
    {
        if (this._deleteSelectedRows(this._gridViewLv5, 1115012349))
        {
            this.RefreshFifthGrid();
        }
    }

    /// <summary>
    /// Asks once for all selected rows and then deletes them one by one. It returns false when
    /// nothing is selected or the user answers No, and true otherwise. A failed row is reported by
    /// _deleteRow but does not stop the loop or change the result.
    /// </summary>
    private bool _deleteSelectedRows(GridView p_view, int p_tableId)
    {
        string sm_deleteItems = string.Empty;
        int sm_c = 0;
        if (p_view.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.Get(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
        if (MessageBox.Show(string.Format(StringTable.Get(1114797865)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return false;
        }
        foreach (int sm_a in p_view.GetSelectedRows())
        {
            sm_c++;
            // Each row is keyed by the field that also backs the first grid column. The value is
            // read by row handle from the current page only.
            sm_deleteItems = p_view.GetRowCellValue(sm_a, StringTable.Get(1114655535)).ToString();
            // askMessage is false because the batch confirmation above already covered these rows.
            this._deleteRow(false, sm_deleteItems, p_tableId);
        }
        if (sm_c == 0)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
        return true;
    }

    /// <summary>
    /// ลบรายการ ตามเลขที่เอกสาร
    /// </summary>
    private void _deleteRow(bool askMessage, string docNo, int tableId)
    {
        // Prompts with the document number only when askMessage is true, and answering No skips
        // the delete.
        if (askMessage && MessageBox.Show(string.Format(StringTable.Get(1114827241), docNo), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }
        RecordWriter3 sm_writer = new RecordWriter3();
        string sm_error = string.Empty;
        // Builds a single delete on the given table with one condition matching docNo. Begin,
        // AddCondition, Prepare and Execute are called in that order.
        sm_writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(tableId));
        sm_writer.AddCondition(StringTable.Get(1114655535), StringTable.Get(1114673589), docNo, string.Empty);
        sm_writer.Prepare();
        // A non-zero result is treated as failure and passed to ErrorReporter with the document
        // number and the error text. Nothing is thrown, so the caller carries on.
        if (sm_writer.Execute(out sm_error) != 0)
        {
            ErrorReporter.Report(string.Format(StringTable.Get(1115011605), docNo), sm_error);
        }
    }

    #endregion

    #region keys

    /// <summary>
    /// กด Key tap
    /// </summary>
    private void _itemCodeTextEdit_keyLv1(object sender, KeyEventArgs e)
    {
        // Pressing Enter in the code box does the same as the tab's search button: it turns on
        // date filtering and refreshes that tab.
        if (e.KeyCode == Keys.Return)
        {
            this._isCheckDateLv1 = true;
            this.RefreshFirstGrid();
        }
    }

    /// <summary>
    /// กด Key tap
    /// </summary>
    private void _itemCodeTextEdit_keyLv2(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this._isCheckDateLv2 = true;
            this.RefreshSecondGrid();
        }
    }

    /// <summary>
    /// กด Key tap
    /// </summary>
    private void _itemCodeTextEdit_keyLv3(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this._isCheckDateLv3 = true;
            this.RefreshThirdGrid();
        }
    }

    /// <summary>
    /// กด Key tap
    /// </summary>
    private void _itemCodeTextEdit_keyLv5(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this._isCheckDateLv5 = true;
            this.RefreshFifthGrid();
        }
    }

    /// <summary>
    /// กด Key tap
    /// </summary>
    private void _itemCodeTextEdit_keyLv6(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this._isCheckDateLv6 = true;
            this.RefreshSixthGrid();
        }
    }

    #endregion

    /// <summary>
    /// Disposes the designer container and then the form's base resources.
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
    /// Builds the six tab pages. Tabs 1 to 3 nest a filter panel above a grid panel that holds the
    /// grid and a bottom bar. Tab 4 has only a grid and a bottom bar. Tabs 5 and 6 place grid,
    /// filter and bottom bar directly on the page, and tab 6 has no type combo. Every bottom bar
    /// holds previous, page label, next, a hidden delete button and a close button. Load and Shown
    /// are wired last.
    /// </summary>
    private void InitializeComponent()
    {
        StyleFormatCondition formatCondition1 = new StyleFormatCondition();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordsForm));
        StyleFormatCondition formatCondition2 = new StyleFormatCondition();
        StyleFormatCondition formatCondition3 = new StyleFormatCondition();
        StyleFormatCondition formatCondition4 = new StyleFormatCondition();
        StyleFormatCondition formatCondition5 = new StyleFormatCondition();
        StyleFormatCondition formatCondition6 = new StyleFormatCondition();
        this._tabControl = new XtraTabControl();
        this._tabPageLv1 = new XtraTabPage();
        this._panelLv1 = new PanelControl();
        this._panelGridLv1 = new PanelControl();
        this._gridControlLv1 = new GridControl();
        this._gridViewLv1 = new GridView();
        this._panelBottomLv1 = new PanelControl();
        this._btnDeleteLv1 = new SimpleButton();
        this._lbPageLv1 = new Label();
        this._panelCloseLv1 = new Panel();
        this._btnCloseLv1 = new SimpleButton();
        this._btnNextLv1 = new SimpleButton();
        this._btnPreviousLv1 = new SimpleButton();
        this._panelFilterLv1 = new PanelControl();
        this._txtCodeLv1 = new TextEdit();
        this._lbCodeLv1 = new Label();
        this._lbTypeLv1 = new Label();
        this._cbTypeLv1 = new ComboBoxEdit();
        this._btnSearchLv1 = new SimpleButton();
        this._dateEndLv1 = new DateEdit();
        this._dateStartLv1 = new DateEdit();
        this._lbDateEndLv1 = new Label();
        this._lbDateStartLv1 = new Label();
        this._tabPageLv2 = new XtraTabPage();
        this._panelLv2 = new PanelControl();
        this._panelGridLv2 = new PanelControl();
        this._gridControlLv2 = new GridControl();
        this._gridViewLv2 = new GridView();
        this._panelBottomLv2 = new PanelControl();
        this._btnDeleteLv2 = new SimpleButton();
        this._lbPageLv2 = new Label();
        this._panelCloseLv2 = new Panel();
        this._btnCloseLv2 = new SimpleButton();
        this._btnNextLv2 = new SimpleButton();
        this._btnPreviousLv2 = new SimpleButton();
        this._panelFilterLv2 = new PanelControl();
        this._txtCodeLv2 = new TextEdit();
        this._lbCodeLv2 = new Label();
        this._lbTypeLv2 = new Label();
        this._cbTypeLv2 = new ComboBoxEdit();
        this._btnSearchLv2 = new SimpleButton();
        this._dateEndLv2 = new DateEdit();
        this._dateStartLv2 = new DateEdit();
        this._lbDateEndLv2 = new Label();
        this._lbDateStartLv2 = new Label();
        this._tabPageLv3 = new XtraTabPage();
        this._panelLv3 = new PanelControl();
        this._panelGridLv3 = new PanelControl();
        this._gridControlLv3 = new GridControl();
        this._gridViewLv3 = new GridView();
        this._panelBottomLv3 = new PanelControl();
        this._btnDeleteLv3 = new SimpleButton();
        this._lbPageLv3 = new Label();
        this._panelCloseLv3 = new Panel();
        this._btnCloseLv3 = new SimpleButton();
        this._btnNextLv3 = new SimpleButton();
        this._btnPreviousLv3 = new SimpleButton();
        this._panelFilterLv3 = new PanelControl();
        this._txtCodeLv3 = new TextEdit();
        this._lbCodeLv3 = new Label();
        this._lbTypeLv3 = new Label();
        this._cbTypeLv3 = new ComboBoxEdit();
        this._btnSearchLv3 = new SimpleButton();
        this._dateEndLv3 = new DateEdit();
        this._dateStartLv3 = new DateEdit();
        this._lbDateEndLv3 = new Label();
        this._lbDateStartLv3 = new Label();
        this._tabPageLv4 = new XtraTabPage();
        this._gridControlLv4 = new GridControl();
        this._gridViewLv4 = new GridView();
        this._panelBottomLv4 = new PanelControl();
        this._btnDeleteLv4 = new SimpleButton();
        this._lbPageLv4 = new Label();
        this._panelCloseLv4 = new Panel();
        this._btnCloseLv4 = new SimpleButton();
        this._btnNextLv4 = new SimpleButton();
        this._btnPreviousLv4 = new SimpleButton();
        this._tabPageLv5 = new XtraTabPage();
        this._gridControlLv5 = new GridControl();
        this._gridViewLv5 = new GridView();
        this._panelFilterLv5 = new PanelControl();
        this._txtCodeLv5 = new TextEdit();
        this._lbCodeLv5 = new Label();
        this._lbTypeLv5 = new Label();
        this._cbTypeLv5 = new ComboBoxEdit();
        this._btnSearchLv5 = new SimpleButton();
        this._dateEndLv5 = new DateEdit();
        this._dateStartLv5 = new DateEdit();
        this._lbDateEndLv5 = new Label();
        this._lbDateStartLv5 = new Label();
        this._panelBottomLv5 = new PanelControl();
        this._btnDeleteLv5 = new SimpleButton();
        this._lbPageLv5 = new Label();
        this._panelCloseLv5 = new Panel();
        this._btnCloseLv5 = new SimpleButton();
        this._btnNextLv5 = new SimpleButton();
        this._btnPreviousLv5 = new SimpleButton();
        this._tabPageLv6 = new XtraTabPage();
        this._gridControlLv6 = new GridControl();
        this._gridViewLv6 = new GridView();
        this._panelFilterLv6 = new PanelControl();
        this._txtCodeLv6 = new TextEdit();
        this._lbCodeLv6 = new Label();
        this._btnSearchLv6 = new SimpleButton();
        this._dateEndLv6 = new DateEdit();
        this._dateStartLv6 = new DateEdit();
        this._lbDateEndLv6 = new Label();
        this._lbDateStartLv6 = new Label();
        this._panelBottomLv6 = new PanelControl();
        this._btnDeleteLv6 = new SimpleButton();
        this._lbPageLv6 = new Label();
        this._panelCloseLv6 = new Panel();
        this._btnCloseLv6 = new SimpleButton();
        this._btnNextLv6 = new SimpleButton();
        this._btnPreviousLv6 = new SimpleButton();
        ((ISupportInitialize)this._tabControl).BeginInit();
        this._tabControl.SuspendLayout();
        this._tabPageLv1.SuspendLayout();
        ((ISupportInitialize)this._panelLv1).BeginInit();
        this._panelLv1.SuspendLayout();
        ((ISupportInitialize)this._panelGridLv1).BeginInit();
        this._panelGridLv1.SuspendLayout();
        ((ISupportInitialize)this._gridControlLv1).BeginInit();
        ((ISupportInitialize)this._gridViewLv1).BeginInit();
        ((ISupportInitialize)this._panelBottomLv1).BeginInit();
        this._panelBottomLv1.SuspendLayout();
        this._panelCloseLv1.SuspendLayout();
        ((ISupportInitialize)this._panelFilterLv1).BeginInit();
        this._panelFilterLv1.SuspendLayout();
        ((ISupportInitialize)this._txtCodeLv1.Properties).BeginInit();
        ((ISupportInitialize)this._cbTypeLv1.Properties).BeginInit();
        ((ISupportInitialize)this._dateEndLv1.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateEndLv1.Properties).BeginInit();
        ((ISupportInitialize)this._dateStartLv1.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateStartLv1.Properties).BeginInit();
        this._tabPageLv2.SuspendLayout();
        ((ISupportInitialize)this._panelLv2).BeginInit();
        this._panelLv2.SuspendLayout();
        ((ISupportInitialize)this._panelGridLv2).BeginInit();
        this._panelGridLv2.SuspendLayout();
        ((ISupportInitialize)this._gridControlLv2).BeginInit();
        ((ISupportInitialize)this._gridViewLv2).BeginInit();
        ((ISupportInitialize)this._panelBottomLv2).BeginInit();
        this._panelBottomLv2.SuspendLayout();
        this._panelCloseLv2.SuspendLayout();
        ((ISupportInitialize)this._panelFilterLv2).BeginInit();
        this._panelFilterLv2.SuspendLayout();
        ((ISupportInitialize)this._txtCodeLv2.Properties).BeginInit();
        ((ISupportInitialize)this._cbTypeLv2.Properties).BeginInit();
        ((ISupportInitialize)this._dateEndLv2.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateEndLv2.Properties).BeginInit();
        ((ISupportInitialize)this._dateStartLv2.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateStartLv2.Properties).BeginInit();
        this._tabPageLv3.SuspendLayout();
        ((ISupportInitialize)this._panelLv3).BeginInit();
        this._panelLv3.SuspendLayout();
        ((ISupportInitialize)this._panelGridLv3).BeginInit();
        this._panelGridLv3.SuspendLayout();
        ((ISupportInitialize)this._gridControlLv3).BeginInit();
        ((ISupportInitialize)this._gridViewLv3).BeginInit();
        ((ISupportInitialize)this._panelBottomLv3).BeginInit();
        this._panelBottomLv3.SuspendLayout();
        this._panelCloseLv3.SuspendLayout();
        ((ISupportInitialize)this._panelFilterLv3).BeginInit();
        this._panelFilterLv3.SuspendLayout();
        ((ISupportInitialize)this._txtCodeLv3.Properties).BeginInit();
        ((ISupportInitialize)this._cbTypeLv3.Properties).BeginInit();
        ((ISupportInitialize)this._dateEndLv3.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateEndLv3.Properties).BeginInit();
        ((ISupportInitialize)this._dateStartLv3.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateStartLv3.Properties).BeginInit();
        this._tabPageLv4.SuspendLayout();
        ((ISupportInitialize)this._gridControlLv4).BeginInit();
        ((ISupportInitialize)this._gridViewLv4).BeginInit();
        ((ISupportInitialize)this._panelBottomLv4).BeginInit();
        this._panelBottomLv4.SuspendLayout();
        this._panelCloseLv4.SuspendLayout();
        this._tabPageLv5.SuspendLayout();
        ((ISupportInitialize)this._gridControlLv5).BeginInit();
        ((ISupportInitialize)this._gridViewLv5).BeginInit();
        ((ISupportInitialize)this._panelFilterLv5).BeginInit();
        this._panelFilterLv5.SuspendLayout();
        ((ISupportInitialize)this._txtCodeLv5.Properties).BeginInit();
        ((ISupportInitialize)this._cbTypeLv5.Properties).BeginInit();
        ((ISupportInitialize)this._dateEndLv5.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateEndLv5.Properties).BeginInit();
        ((ISupportInitialize)this._dateStartLv5.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateStartLv5.Properties).BeginInit();
        ((ISupportInitialize)this._panelBottomLv5).BeginInit();
        this._panelBottomLv5.SuspendLayout();
        this._panelCloseLv5.SuspendLayout();
        this._tabPageLv6.SuspendLayout();
        ((ISupportInitialize)this._gridControlLv6).BeginInit();
        ((ISupportInitialize)this._gridViewLv6).BeginInit();
        ((ISupportInitialize)this._panelFilterLv6).BeginInit();
        this._panelFilterLv6.SuspendLayout();
        ((ISupportInitialize)this._txtCodeLv6.Properties).BeginInit();
        ((ISupportInitialize)this._dateEndLv6.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateEndLv6.Properties).BeginInit();
        ((ISupportInitialize)this._dateStartLv6.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateStartLv6.Properties).BeginInit();
        ((ISupportInitialize)this._panelBottomLv6).BeginInit();
        this._panelBottomLv6.SuspendLayout();
        this._panelCloseLv6.SuspendLayout();
        this.SuspendLayout();
        //
        // _tabControl
        //
        this._tabControl.Dock = DockStyle.Fill;
        this._tabControl.Location = new Point(0, 0);
        this._tabControl.Name = StringTable.Get(1115011626);
        this._tabControl.SelectedTabPage = this._tabPageLv1;
        this._tabControl.Size = new Size(785, 403);
        this._tabControl.TabIndex = 2;
        this._tabControl.TabPages.AddRange(new XtraTabPage[] { this._tabPageLv1, this._tabPageLv2, this._tabPageLv3, this._tabPageLv4, this._tabPageLv5, this._tabPageLv6 });
        //
        // _tabPageLv1
        //
        this._tabPageLv1.Controls.Add(this._panelLv1);
        this._tabPageLv1.Name = StringTable.Get(1115011620);
        this._tabPageLv1.Size = new Size(779, 375);
        this._tabPageLv1.Text = StringTable.Get(1115011799);
        //
        // _panelLv1
        //
        this._panelLv1.BorderStyle = BorderStyles.NoBorder;
        this._panelLv1.Controls.Add(this._panelGridLv1);
        this._panelLv1.Controls.Add(this._panelFilterLv1);
        this._panelLv1.Dock = DockStyle.Fill;
        this._panelLv1.Location = new Point(0, 0);
        this._panelLv1.Name = StringTable.Get(1114636634);
        this._panelLv1.Size = new Size(779, 375);
        this._panelLv1.TabIndex = 1;
        //
        // _panelGridLv1
        //
        this._panelGridLv1.BorderStyle = BorderStyles.NoBorder;
        this._panelGridLv1.Controls.Add(this._gridControlLv1);
        this._panelGridLv1.Controls.Add(this._panelBottomLv1);
        this._panelGridLv1.Dock = DockStyle.Fill;
        this._panelGridLv1.Location = new Point(0, 76);
        this._panelGridLv1.Name = StringTable.Get(1114636470);
        this._panelGridLv1.Size = new Size(779, 299);
        this._panelGridLv1.TabIndex = 6;
        //
        // _gridControlLv1
        //
        this._gridControlLv1.Dock = DockStyle.Fill;
        this._gridControlLv1.Location = new Point(0, 0);
        this._gridControlLv1.MainView = this._gridViewLv1;
        this._gridControlLv1.Name = StringTable.Get(1114686157);
        this._gridControlLv1.Size = new Size(779, 263);
        this._gridControlLv1.TabIndex = 0;
        this._gridControlLv1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._gridViewLv1 });
        //
        // _gridViewLv1
        //
        this._gridViewLv1.FormatConditions.AddRange(new StyleFormatCondition[] { formatCondition1 });
        this._gridViewLv1.GridControl = this._gridControlLv1;
        this._gridViewLv1.Name = StringTable.Get(1115011783);
        this._gridViewLv1.OptionsView.ColumnAutoWidth = false;
        this._gridViewLv1.OptionsView.ShowGroupPanel = false;
        //
        // _panelBottomLv1
        //
        this._panelBottomLv1.BorderStyle = BorderStyles.NoBorder;
        this._panelBottomLv1.Controls.Add(this._btnDeleteLv1);
        this._panelBottomLv1.Controls.Add(this._lbPageLv1);
        this._panelBottomLv1.Controls.Add(this._panelCloseLv1);
        this._panelBottomLv1.Controls.Add(this._btnNextLv1);
        this._panelBottomLv1.Controls.Add(this._btnPreviousLv1);
        this._panelBottomLv1.Dock = DockStyle.Bottom;
        this._panelBottomLv1.Location = new Point(0, 263);
        this._panelBottomLv1.Name = StringTable.Get(1114642577);
        this._panelBottomLv1.Size = new Size(779, 36);
        this._panelBottomLv1.TabIndex = 1;
        //
        // _btnDeleteLv1
        //
        this._btnDeleteLv1.Image = (Image)resources.GetObject(StringTable.Get(1114676797));
        this._btnDeleteLv1.Location = new Point(150, 6);
        this._btnDeleteLv1.Name = StringTable.Get(1114676770);
        this._btnDeleteLv1.Size = new Size(84, 24);
        this._btnDeleteLv1.TabIndex = 15;
        this._btnDeleteLv1.Text = StringTable.Get(1114636507);
        this._btnDeleteLv1.Visible = false;
        this._btnDeleteLv1.Click += new EventHandler(this._btn_deleteLv1);
        //
        // _lbPageLv1
        //
        this._lbPageLv1.Location = new Point(39, 10);
        this._lbPageLv1.Name = StringTable.Get(1114637221);
        this._lbPageLv1.Size = new Size(72, 18);
        this._lbPageLv1.TabIndex = 11;
        this._lbPageLv1.Text = StringTable.Get(1114636373);
        this._lbPageLv1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // _panelCloseLv1
        //
        this._panelCloseLv1.Controls.Add(this._btnCloseLv1);
        this._panelCloseLv1.Dock = DockStyle.Right;
        this._panelCloseLv1.Location = new Point(594, 0);
        this._panelCloseLv1.Name = StringTable.Get(1114696445);
        this._panelCloseLv1.Size = new Size(185, 36);
        this._panelCloseLv1.TabIndex = 2;
        //
        // _btnCloseLv1
        //
        this._btnCloseLv1.DialogResult = DialogResult.Cancel;
        this._btnCloseLv1.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
        this._btnCloseLv1.Location = new Point(93, 6);
        this._btnCloseLv1.Name = StringTable.Get(1114686969);
        this._btnCloseLv1.Size = new Size(84, 24);
        this._btnCloseLv1.TabIndex = 1;
        this._btnCloseLv1.Text = StringTable.Get(1114686952);
        this._btnCloseLv1.Click += new EventHandler(this._closeClick);
        //
        // _btnNextLv1
        //
        this._btnNextLv1.Image = (Image)resources.GetObject(StringTable.Get(1114636486));
        this._btnNextLv1.Location = new Point(114, 6);
        this._btnNextLv1.Name = StringTable.Get(1114636525);
        this._btnNextLv1.Size = new Size(30, 23);
        this._btnNextLv1.TabIndex = 1;
        this._btnNextLv1.TabStop = false;
        this._btnNextLv1.Click += new EventHandler(this._next_page_clickLv1);
        //
        // _btnPreviousLv1
        //
        this._btnPreviousLv1.Image = (Image)resources.GetObject(StringTable.Get(1114636446));
        this._btnPreviousLv1.Location = new Point(6, 6);
        this._btnPreviousLv1.Name = StringTable.Get(1114636421);
        this._btnPreviousLv1.Size = new Size(30, 23);
        this._btnPreviousLv1.TabIndex = 0;
        this._btnPreviousLv1.TabStop = false;
        this._btnPreviousLv1.Click += new EventHandler(this._previousPage_clickLv1);
        //
        // _panelFilterLv1
        //
        this._panelFilterLv1.BorderStyle = BorderStyles.NoBorder;
        this._panelFilterLv1.Controls.Add(this._txtCodeLv1);
        this._panelFilterLv1.Controls.Add(this._lbCodeLv1);
        this._panelFilterLv1.Controls.Add(this._lbTypeLv1);
        this._panelFilterLv1.Controls.Add(this._cbTypeLv1);
        this._panelFilterLv1.Controls.Add(this._btnSearchLv1);
        this._panelFilterLv1.Controls.Add(this._dateEndLv1);
        this._panelFilterLv1.Controls.Add(this._dateStartLv1);
        this._panelFilterLv1.Controls.Add(this._lbDateEndLv1);
        this._panelFilterLv1.Controls.Add(this._lbDateStartLv1);
        this._panelFilterLv1.Dock = DockStyle.Top;
        this._panelFilterLv1.Location = new Point(0, 0);
        this._panelFilterLv1.Name = StringTable.Get(1114685133);
        this._panelFilterLv1.Size = new Size(779, 76);
        this._panelFilterLv1.TabIndex = 0;
        //
        // _txtCodeLv1
        //
        this._txtCodeLv1.Location = new Point(269, 43);
        this._txtCodeLv1.Name = StringTable.Get(1114637185);
        this._txtCodeLv1.Size = new Size(207, 20);
        this._txtCodeLv1.TabIndex = 7;
        this._txtCodeLv1.KeyDown += new KeyEventHandler(this._itemCodeTextEdit_keyLv1);
        //
        // _lbCodeLv1
        //
        this._lbCodeLv1.Location = new Point(181, 43);
        this._lbCodeLv1.Name = StringTable.Get(1114692529);
        this._lbCodeLv1.Size = new Size(82, 18);
        this._lbCodeLv1.TabIndex = 6;
        this._lbCodeLv1.Text = StringTable.Get(1114700705);
        this._lbCodeLv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbTypeLv1
        //
        this._lbTypeLv1.Location = new Point(5, 43);
        this._lbTypeLv1.Name = StringTable.Get(1114692580);
        this._lbTypeLv1.Size = new Size(49, 18);
        this._lbTypeLv1.TabIndex = 4;
        this._lbTypeLv1.Text = StringTable.Get(1115011816);
        this._lbTypeLv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _cbTypeLv1
        //
        this._cbTypeLv1.Location = new Point(59, 43);
        this._cbTypeLv1.Name = StringTable.Get(1115011814);
        this._cbTypeLv1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._cbTypeLv1.Size = new Size(101, 20);
        this._cbTypeLv1.TabIndex = 5;
        //
        // _btnSearchLv1
        //
        this._btnSearchLv1.Image = (Image)resources.GetObject(StringTable.Get(1114637299));
        this._btnSearchLv1.ImageLocation = ImageLocation.MiddleCenter;
        this._btnSearchLv1.Location = new Point(487, 41);
        this._btnSearchLv1.Name = StringTable.Get(1114637287);
        this._btnSearchLv1.Size = new Size(42, 24);
        this._btnSearchLv1.TabIndex = 8;
        this._btnSearchLv1.TabStop = false;
        this._btnSearchLv1.Click += new EventHandler(this._search_clickLv1);
        //
        // _dateEndLv1
        //
        this._dateEndLv1.EditValue = null;
        this._dateEndLv1.Location = new Point(234, 9);
        this._dateEndLv1.Name = StringTable.Get(1115011734);
        this._dateEndLv1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateEndLv1.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateEndLv1.Size = new Size(100, 20);
        this._dateEndLv1.TabIndex = 3;
        //
        // _dateStartLv1
        //
        this._dateStartLv1.EditValue = null;
        this._dateStartLv1.Location = new Point(59, 9);
        this._dateStartLv1.Name = StringTable.Get(1115011770);
        this._dateStartLv1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateStartLv1.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateStartLv1.Size = new Size(100, 20);
        this._dateStartLv1.TabIndex = 1;
        //
        // _lbDateEndLv1
        //
        this._lbDateEndLv1.Location = new Point(181, 9);
        this._lbDateEndLv1.Name = StringTable.Get(1114692573);
        this._lbDateEndLv1.Size = new Size(47, 18);
        this._lbDateEndLv1.TabIndex = 2;
        this._lbDateEndLv1.Text = StringTable.Get(1115011757);
        this._lbDateEndLv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbDateStartLv1
        //
        this._lbDateStartLv1.Location = new Point(5, 9);
        this._lbDateStartLv1.Name = StringTable.Get(1115011931);
        this._lbDateStartLv1.Size = new Size(50, 18);
        this._lbDateStartLv1.TabIndex = 0;
        this._lbDateStartLv1.Text = StringTable.Get(1115011925);
        this._lbDateStartLv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _tabPageLv2
        //
        this._tabPageLv2.Controls.Add(this._panelLv2);
        this._tabPageLv2.Name = StringTable.Get(1115011906);
        this._tabPageLv2.Size = new Size(779, 375);
        this._tabPageLv2.Text = StringTable.Get(1114747718);
        //
        // _panelLv2
        //
        this._panelLv2.BorderStyle = BorderStyles.NoBorder;
        this._panelLv2.Controls.Add(this._panelGridLv2);
        this._panelLv2.Controls.Add(this._panelFilterLv2);
        this._panelLv2.Dock = DockStyle.Fill;
        this._panelLv2.Location = new Point(0, 0);
        this._panelLv2.Name = StringTable.Get(1115011954);
        this._panelLv2.Size = new Size(779, 375);
        this._panelLv2.TabIndex = 1;
        //
        // _panelGridLv2
        //
        this._panelGridLv2.BorderStyle = BorderStyles.NoBorder;
        this._panelGridLv2.Controls.Add(this._gridControlLv2);
        this._panelGridLv2.Controls.Add(this._panelBottomLv2);
        this._panelGridLv2.Dock = DockStyle.Fill;
        this._panelGridLv2.Location = new Point(0, 76);
        this._panelGridLv2.Name = StringTable.Get(1115011942);
        this._panelGridLv2.Size = new Size(779, 299);
        this._panelGridLv2.TabIndex = 6;
        //
        // _gridControlLv2
        //
        this._gridControlLv2.Dock = DockStyle.Fill;
        this._gridControlLv2.Location = new Point(0, 0);
        this._gridControlLv2.MainView = this._gridViewLv2;
        this._gridControlLv2.Name = StringTable.Get(1114654092);
        this._gridControlLv2.Size = new Size(779, 263);
        this._gridControlLv2.TabIndex = 0;
        this._gridControlLv2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._gridViewLv2 });
        //
        // _gridViewLv2
        //
        this._gridViewLv2.FormatConditions.AddRange(new StyleFormatCondition[] { formatCondition2 });
        this._gridViewLv2.GridControl = this._gridControlLv2;
        this._gridViewLv2.Name = StringTable.Get(1115011850);
        this._gridViewLv2.OptionsView.ColumnAutoWidth = false;
        this._gridViewLv2.OptionsView.ShowGroupPanel = false;
        //
        // _panelBottomLv2
        //
        this._panelBottomLv2.BorderStyle = BorderStyles.NoBorder;
        this._panelBottomLv2.Controls.Add(this._btnDeleteLv2);
        this._panelBottomLv2.Controls.Add(this._lbPageLv2);
        this._panelBottomLv2.Controls.Add(this._panelCloseLv2);
        this._panelBottomLv2.Controls.Add(this._btnNextLv2);
        this._panelBottomLv2.Controls.Add(this._btnPreviousLv2);
        this._panelBottomLv2.Dock = DockStyle.Bottom;
        this._panelBottomLv2.Location = new Point(0, 263);
        this._panelBottomLv2.Name = StringTable.Get(1115011900);
        this._panelBottomLv2.Size = new Size(779, 36);
        this._panelBottomLv2.TabIndex = 1;
        //
        // _btnDeleteLv2
        //
        this._btnDeleteLv2.Image = (Image)resources.GetObject(StringTable.Get(1115011872));
        this._btnDeleteLv2.Location = new Point(150, 6);
        this._btnDeleteLv2.Name = StringTable.Get(1115012054);
        this._btnDeleteLv2.Size = new Size(84, 24);
        this._btnDeleteLv2.TabIndex = 15;
        this._btnDeleteLv2.Text = StringTable.Get(1114636507);
        this._btnDeleteLv2.Visible = false;
        this._btnDeleteLv2.Click += new EventHandler(this._btn_deleteLv2);
        //
        // _lbPageLv2
        //
        this._lbPageLv2.Location = new Point(39, 10);
        this._lbPageLv2.Name = StringTable.Get(1115012038);
        this._lbPageLv2.Size = new Size(72, 18);
        this._lbPageLv2.TabIndex = 11;
        this._lbPageLv2.Text = StringTable.Get(1114636373);
        this._lbPageLv2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // _panelCloseLv2
        //
        this._panelCloseLv2.Controls.Add(this._btnCloseLv2);
        this._panelCloseLv2.Dock = DockStyle.Right;
        this._panelCloseLv2.Location = new Point(594, 0);
        this._panelCloseLv2.Name = StringTable.Get(1114696552);
        this._panelCloseLv2.Size = new Size(185, 36);
        this._panelCloseLv2.TabIndex = 2;
        //
        // _btnCloseLv2
        //
        this._btnCloseLv2.DialogResult = DialogResult.Cancel;
        this._btnCloseLv2.Image = (Image)resources.GetObject(StringTable.Get(1115012087));
        this._btnCloseLv2.Location = new Point(93, 6);
        this._btnCloseLv2.Name = StringTable.Get(1115011997);
        this._btnCloseLv2.Size = new Size(84, 24);
        this._btnCloseLv2.TabIndex = 1;
        this._btnCloseLv2.Text = StringTable.Get(1114686952);
        this._btnCloseLv2.Click += new EventHandler(this._closeClick);
        //
        // _btnNextLv2
        //
        this._btnNextLv2.Image = (Image)resources.GetObject(StringTable.Get(1115011981));
        this._btnNextLv2.Location = new Point(114, 6);
        this._btnNextLv2.Name = StringTable.Get(1115012021);
        this._btnNextLv2.Size = new Size(30, 23);
        this._btnNextLv2.TabIndex = 1;
        this._btnNextLv2.TabStop = false;
        this._btnNextLv2.Click += new EventHandler(this._next_page_clickLv2);
        //
        // _btnPreviousLv2
        //
        this._btnPreviousLv2.Image = (Image)resources.GetObject(StringTable.Get(1115012007));
        this._btnPreviousLv2.Location = new Point(6, 6);
        this._btnPreviousLv2.Name = StringTable.Get(1115011151);
        this._btnPreviousLv2.Size = new Size(30, 23);
        this._btnPreviousLv2.TabIndex = 0;
        this._btnPreviousLv2.TabStop = false;
        this._btnPreviousLv2.Click += new EventHandler(this._previousPage_clickLv2);
        //
        // _panelFilterLv2
        //
        this._panelFilterLv2.BorderStyle = BorderStyles.NoBorder;
        this._panelFilterLv2.Controls.Add(this._txtCodeLv2);
        this._panelFilterLv2.Controls.Add(this._lbCodeLv2);
        this._panelFilterLv2.Controls.Add(this._lbTypeLv2);
        this._panelFilterLv2.Controls.Add(this._cbTypeLv2);
        this._panelFilterLv2.Controls.Add(this._btnSearchLv2);
        this._panelFilterLv2.Controls.Add(this._dateEndLv2);
        this._panelFilterLv2.Controls.Add(this._dateStartLv2);
        this._panelFilterLv2.Controls.Add(this._lbDateEndLv2);
        this._panelFilterLv2.Controls.Add(this._lbDateStartLv2);
        this._panelFilterLv2.Dock = DockStyle.Top;
        this._panelFilterLv2.Location = new Point(0, 0);
        this._panelFilterLv2.Name = StringTable.Get(1115011185);
        this._panelFilterLv2.Size = new Size(779, 76);
        this._panelFilterLv2.TabIndex = 0;
        //
        // _txtCodeLv2
        //
        this._txtCodeLv2.Location = new Point(269, 43);
        this._txtCodeLv2.Name = StringTable.Get(1114793380);
        this._txtCodeLv2.Size = new Size(207, 20);
        this._txtCodeLv2.TabIndex = 20;
        this._txtCodeLv2.KeyDown += new KeyEventHandler(this._itemCodeTextEdit_keyLv2);
        //
        // _lbCodeLv2
        //
        this._lbCodeLv2.Location = new Point(181, 43);
        this._lbCodeLv2.Name = StringTable.Get(1114692195);
        this._lbCodeLv2.Size = new Size(82, 18);
        this._lbCodeLv2.TabIndex = 19;
        this._lbCodeLv2.Text = StringTable.Get(1115011173);
        this._lbCodeLv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbTypeLv2
        //
        this._lbTypeLv2.Location = new Point(5, 43);
        this._lbTypeLv2.Name = StringTable.Get(1114693833);
        this._lbTypeLv2.Size = new Size(49, 18);
        this._lbTypeLv2.TabIndex = 17;
        this._lbTypeLv2.Text = StringTable.Get(1115011816);
        this._lbTypeLv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _cbTypeLv2
        //
        this._cbTypeLv2.Location = new Point(59, 43);
        this._cbTypeLv2.Name = StringTable.Get(1115011080);
        this._cbTypeLv2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._cbTypeLv2.Size = new Size(101, 20);
        this._cbTypeLv2.TabIndex = 18;
        //
        // _btnSearchLv2
        //
        this._btnSearchLv2.Image = (Image)resources.GetObject(StringTable.Get(1115011129));
        this._btnSearchLv2.ImageLocation = ImageLocation.MiddleCenter;
        this._btnSearchLv2.Location = new Point(487, 41);
        this._btnSearchLv2.Name = StringTable.Get(1115011118);
        this._btnSearchLv2.Size = new Size(42, 24);
        this._btnSearchLv2.TabIndex = 16;
        this._btnSearchLv2.TabStop = false;
        this._btnSearchLv2.Click += new EventHandler(this._search_clickLv2);
        //
        // _dateEndLv2
        //
        this._dateEndLv2.EditValue = null;
        this._dateEndLv2.Location = new Point(234, 9);
        this._dateEndLv2.Name = StringTable.Get(1115011293);
        this._dateEndLv2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateEndLv2.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateEndLv2.Size = new Size(100, 20);
        this._dateEndLv2.TabIndex = 3;
        //
        // _dateStartLv2
        //
        this._dateStartLv2.EditValue = null;
        this._dateStartLv2.Location = new Point(59, 9);
        this._dateStartLv2.Name = StringTable.Get(1115011266);
        this._dateStartLv2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateStartLv2.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateStartLv2.Size = new Size(100, 20);
        this._dateStartLv2.TabIndex = 2;
        //
        // _lbDateEndLv2
        //
        this._lbDateEndLv2.Location = new Point(181, 9);
        this._lbDateEndLv2.Name = StringTable.Get(1114692497);
        this._lbDateEndLv2.Size = new Size(47, 18);
        this._lbDateEndLv2.TabIndex = 1;
        this._lbDateEndLv2.Text = StringTable.Get(1115011757);
        this._lbDateEndLv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbDateStartLv2
        //
        this._lbDateStartLv2.Location = new Point(5, 9);
        this._lbDateStartLv2.Name = StringTable.Get(1114693770);
        this._lbDateStartLv2.Size = new Size(50, 18);
        this._lbDateStartLv2.TabIndex = 0;
        this._lbDateStartLv2.Text = StringTable.Get(1115011925);
        this._lbDateStartLv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _tabPageLv3
        //
        this._tabPageLv3.Controls.Add(this._panelLv3);
        this._tabPageLv3.Name = StringTable.Get(1115011318);
        this._tabPageLv3.Size = new Size(779, 375);
        this._tabPageLv3.Text = StringTable.Get(1114649547);
        //
        // _panelLv3
        //
        this._panelLv3.BorderStyle = BorderStyles.NoBorder;
        this._panelLv3.Controls.Add(this._panelGridLv3);
        this._panelLv3.Controls.Add(this._panelFilterLv3);
        this._panelLv3.Dock = DockStyle.Fill;
        this._panelLv3.Location = new Point(0, 0);
        this._panelLv3.Name = StringTable.Get(1115011225);
        this._panelLv3.Size = new Size(779, 375);
        this._panelLv3.TabIndex = 1;
        //
        // _panelGridLv3
        //
        this._panelGridLv3.BorderStyle = BorderStyles.NoBorder;
        this._panelGridLv3.Controls.Add(this._gridControlLv3);
        this._panelGridLv3.Controls.Add(this._panelBottomLv3);
        this._panelGridLv3.Dock = DockStyle.Fill;
        this._panelGridLv3.Location = new Point(0, 76);
        this._panelGridLv3.Name = StringTable.Get(1115011214);
        this._panelGridLv3.Size = new Size(779, 299);
        this._panelGridLv3.TabIndex = 6;
        //
        // _gridControlLv3
        //
        this._gridControlLv3.Dock = DockStyle.Fill;
        this._gridControlLv3.Location = new Point(0, 0);
        this._gridControlLv3.MainView = this._gridViewLv3;
        this._gridControlLv3.Name = StringTable.Get(1115011250);
        this._gridControlLv3.Size = new Size(779, 263);
        this._gridControlLv3.TabIndex = 0;
        this._gridControlLv3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._gridViewLv3 });
        //
        // _gridViewLv3
        //
        this._gridViewLv3.FormatConditions.AddRange(new StyleFormatCondition[] { formatCondition3 });
        this._gridViewLv3.GridControl = this._gridControlLv3;
        this._gridViewLv3.Name = StringTable.Get(1115011232);
        this._gridViewLv3.OptionsView.ColumnAutoWidth = false;
        this._gridViewLv3.OptionsView.ShowGroupPanel = false;
        //
        // _panelBottomLv3
        //
        this._panelBottomLv3.BorderStyle = BorderStyles.NoBorder;
        this._panelBottomLv3.Controls.Add(this._btnDeleteLv3);
        this._panelBottomLv3.Controls.Add(this._lbPageLv3);
        this._panelBottomLv3.Controls.Add(this._panelCloseLv3);
        this._panelBottomLv3.Controls.Add(this._btnNextLv3);
        this._panelBottomLv3.Controls.Add(this._btnPreviousLv3);
        this._panelBottomLv3.Dock = DockStyle.Bottom;
        this._panelBottomLv3.Location = new Point(0, 263);
        this._panelBottomLv3.Name = StringTable.Get(1115011410);
        this._panelBottomLv3.Size = new Size(779, 36);
        this._panelBottomLv3.TabIndex = 1;
        //
        // _btnDeleteLv3
        //
        this._btnDeleteLv3.Image = (Image)resources.GetObject(StringTable.Get(1115011399));
        this._btnDeleteLv3.Location = new Point(150, 6);
        this._btnDeleteLv3.Name = StringTable.Get(1115011437);
        this._btnDeleteLv3.Size = new Size(84, 24);
        this._btnDeleteLv3.TabIndex = 15;
        this._btnDeleteLv3.Text = StringTable.Get(1114636507);
        this._btnDeleteLv3.Visible = false;
        this._btnDeleteLv3.Click += new EventHandler(this._btn_deleteLv3);
        //
        // _lbPageLv3
        //
        this._lbPageLv3.Location = new Point(39, 10);
        this._lbPageLv3.Name = StringTable.Get(1115011357);
        this._lbPageLv3.Size = new Size(72, 18);
        this._lbPageLv3.TabIndex = 11;
        this._lbPageLv3.Text = StringTable.Get(1114636373);
        this._lbPageLv3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // _panelCloseLv3
        //
        this._panelCloseLv3.Controls.Add(this._btnCloseLv3);
        this._panelCloseLv3.Dock = DockStyle.Right;
        this._panelCloseLv3.Location = new Point(594, 0);
        this._panelCloseLv3.Name = StringTable.Get(1114696549);
        this._panelCloseLv3.Size = new Size(185, 36);
        this._panelCloseLv3.TabIndex = 2;
        //
        // _btnCloseLv3
        //
        this._btnCloseLv3.DialogResult = DialogResult.Cancel;
        this._btnCloseLv3.Image = (Image)resources.GetObject(StringTable.Get(1115011342));
        this._btnCloseLv3.Location = new Point(93, 6);
        this._btnCloseLv3.Name = StringTable.Get(1115011380);
        this._btnCloseLv3.Size = new Size(84, 24);
        this._btnCloseLv3.TabIndex = 1;
        this._btnCloseLv3.Text = StringTable.Get(1114686952);
        this._btnCloseLv3.Click += new EventHandler(this._closeClick);
        //
        // _btnNextLv3
        //
        this._btnNextLv3.Image = (Image)resources.GetObject(StringTable.Get(1115011364));
        this._btnNextLv3.Location = new Point(114, 6);
        this._btnNextLv3.Name = StringTable.Get(1115011532);
        this._btnNextLv3.Size = new Size(30, 23);
        this._btnNextLv3.TabIndex = 1;
        this._btnNextLv3.TabStop = false;
        this._btnNextLv3.Click += new EventHandler(this._next_page_clickLv3);
        //
        // _btnPreviousLv3
        //
        this._btnPreviousLv3.Image = (Image)resources.GetObject(StringTable.Get(1115011582));
        this._btnPreviousLv3.Location = new Point(6, 6);
        this._btnPreviousLv3.Name = StringTable.Get(1115011558);
        this._btnPreviousLv3.Size = new Size(30, 23);
        this._btnPreviousLv3.TabIndex = 0;
        this._btnPreviousLv3.TabStop = false;
        this._btnPreviousLv3.Click += new EventHandler(this._previousPage_clickLv3);
        //
        // _panelFilterLv3
        //
        this._panelFilterLv3.BorderStyle = BorderStyles.NoBorder;
        this._panelFilterLv3.Controls.Add(this._txtCodeLv3);
        this._panelFilterLv3.Controls.Add(this._lbCodeLv3);
        this._panelFilterLv3.Controls.Add(this._lbTypeLv3);
        this._panelFilterLv3.Controls.Add(this._cbTypeLv3);
        this._panelFilterLv3.Controls.Add(this._btnSearchLv3);
        this._panelFilterLv3.Controls.Add(this._dateEndLv3);
        this._panelFilterLv3.Controls.Add(this._dateStartLv3);
        this._panelFilterLv3.Controls.Add(this._lbDateEndLv3);
        this._panelFilterLv3.Controls.Add(this._lbDateStartLv3);
        this._panelFilterLv3.Dock = DockStyle.Top;
        this._panelFilterLv3.Location = new Point(0, 0);
        this._panelFilterLv3.Name = StringTable.Get(1115011464);
        this._panelFilterLv3.Size = new Size(779, 76);
        this._panelFilterLv3.TabIndex = 0;
        //
        // _txtCodeLv3
        //
        this._txtCodeLv3.Location = new Point(269, 43);
        this._txtCodeLv3.Name = StringTable.Get(1114798107);
        this._txtCodeLv3.Size = new Size(207, 20);
        this._txtCodeLv3.TabIndex = 24;
        this._txtCodeLv3.KeyDown += new KeyEventHandler(this._itemCodeTextEdit_keyLv3);
        //
        // _lbCodeLv3
        //
        this._lbCodeLv3.Location = new Point(181, 43);
        this._lbCodeLv3.Name = StringTable.Get(1114692140);
        this._lbCodeLv3.Size = new Size(82, 18);
        this._lbCodeLv3.TabIndex = 23;
        this._lbCodeLv3.Text = StringTable.Get(1115011173);
        this._lbCodeLv3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbTypeLv3
        //
        this._lbTypeLv3.Location = new Point(5, 43);
        this._lbTypeLv3.Name = StringTable.Get(1114693412);
        this._lbTypeLv3.Size = new Size(49, 18);
        this._lbTypeLv3.TabIndex = 21;
        this._lbTypeLv3.Text = StringTable.Get(1115011816);
        this._lbTypeLv3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _cbTypeLv3
        //
        this._cbTypeLv3.Location = new Point(59, 43);
        this._cbTypeLv3.Name = StringTable.Get(1115011517);
        this._cbTypeLv3.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._cbTypeLv3.Size = new Size(101, 20);
        this._cbTypeLv3.TabIndex = 22;
        //
        // _btnSearchLv3
        //
        this._btnSearchLv3.Image = (Image)resources.GetObject(StringTable.Get(1115011502));
        this._btnSearchLv3.ImageLocation = ImageLocation.MiddleCenter;
        this._btnSearchLv3.Location = new Point(487, 41);
        this._btnSearchLv3.Name = StringTable.Get(1115014739);
        this._btnSearchLv3.Size = new Size(42, 24);
        this._btnSearchLv3.TabIndex = 16;
        this._btnSearchLv3.TabStop = false;
        this._btnSearchLv3.Click += new EventHandler(this._search_clickLv3);
        //
        // _dateEndLv3
        //
        this._dateEndLv3.EditValue = null;
        this._dateEndLv3.Location = new Point(234, 9);
        this._dateEndLv3.Name = StringTable.Get(1115014722);
        this._dateEndLv3.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateEndLv3.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateEndLv3.Size = new Size(100, 20);
        this._dateEndLv3.TabIndex = 3;
        //
        // _dateStartLv3
        //
        this._dateStartLv3.EditValue = null;
        this._dateStartLv3.Location = new Point(59, 9);
        this._dateStartLv3.Name = StringTable.Get(1115014775);
        this._dateStartLv3.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateStartLv3.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateStartLv3.Size = new Size(100, 20);
        this._dateStartLv3.TabIndex = 2;
        //
        // _lbDateEndLv3
        //
        this._lbDateEndLv3.Location = new Point(181, 9);
        this._lbDateEndLv3.Name = StringTable.Get(1114693549);
        this._lbDateEndLv3.Size = new Size(47, 18);
        this._lbDateEndLv3.TabIndex = 1;
        this._lbDateEndLv3.Text = StringTable.Get(1115011757);
        this._lbDateEndLv3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbDateStartLv3
        //
        this._lbDateStartLv3.Location = new Point(5, 9);
        this._lbDateStartLv3.Name = StringTable.Get(1114692412);
        this._lbDateStartLv3.Size = new Size(41, 18);
        this._lbDateStartLv3.TabIndex = 0;
        this._lbDateStartLv3.Text = StringTable.Get(1115011925);
        this._lbDateStartLv3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _tabPageLv4
        //
        this._tabPageLv4.Controls.Add(this._gridControlLv4);
        this._tabPageLv4.Controls.Add(this._panelBottomLv4);
        this._tabPageLv4.Name = StringTable.Get(1115014683);
        this._tabPageLv4.Size = new Size(779, 375);
        this._tabPageLv4.Text = StringTable.Get(1115014666);
        //
        // _gridControlLv4
        //
        this._gridControlLv4.Dock = DockStyle.Fill;
        this._gridControlLv4.Location = new Point(0, 0);
        this._gridControlLv4.MainView = this._gridViewLv4;
        this._gridControlLv4.Name = StringTable.Get(1115014662);
        this._gridControlLv4.Size = new Size(779, 339);
        this._gridControlLv4.TabIndex = 1;
        this._gridControlLv4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._gridViewLv4 });
        //
        // _gridViewLv4
        //
        this._gridViewLv4.FormatConditions.AddRange(new StyleFormatCondition[] { formatCondition4 });
        this._gridViewLv4.GridControl = this._gridControlLv4;
        this._gridViewLv4.Name = StringTable.Get(1115014708);
        this._gridViewLv4.OptionsView.ColumnAutoWidth = false;
        this._gridViewLv4.OptionsView.ShowGroupPanel = false;
        //
        // _panelBottomLv4
        //
        this._panelBottomLv4.BorderStyle = BorderStyles.NoBorder;
        this._panelBottomLv4.Controls.Add(this._btnDeleteLv4);
        this._panelBottomLv4.Controls.Add(this._lbPageLv4);
        this._panelBottomLv4.Controls.Add(this._panelCloseLv4);
        this._panelBottomLv4.Controls.Add(this._btnNextLv4);
        this._panelBottomLv4.Controls.Add(this._btnPreviousLv4);
        this._panelBottomLv4.Dock = DockStyle.Bottom;
        this._panelBottomLv4.Location = new Point(0, 339);
        this._panelBottomLv4.Name = StringTable.Get(1115014872);
        this._panelBottomLv4.Size = new Size(779, 36);
        this._panelBottomLv4.TabIndex = 2;
        //
        // _btnDeleteLv4
        //
        this._btnDeleteLv4.Image = (Image)resources.GetObject(StringTable.Get(1115014861));
        this._btnDeleteLv4.Location = new Point(150, 6);
        this._btnDeleteLv4.Name = StringTable.Get(1115014899);
        this._btnDeleteLv4.Size = new Size(84, 24);
        this._btnDeleteLv4.TabIndex = 15;
        this._btnDeleteLv4.Text = StringTable.Get(1114636507);
        this._btnDeleteLv4.Visible = false;
        this._btnDeleteLv4.Click += new EventHandler(this._btn_deleteLv4);
        //
        // _lbPageLv4
        //
        this._lbPageLv4.Location = new Point(39, 10);
        this._lbPageLv4.Name = StringTable.Get(1115014883);
        this._lbPageLv4.Size = new Size(72, 18);
        this._lbPageLv4.TabIndex = 11;
        this._lbPageLv4.Text = StringTable.Get(1114636373);
        this._lbPageLv4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // _panelCloseLv4
        //
        this._panelCloseLv4.Controls.Add(this._btnCloseLv4);
        this._panelCloseLv4.Dock = DockStyle.Right;
        this._panelCloseLv4.Location = new Point(594, 0);
        this._panelCloseLv4.Name = StringTable.Get(1114653390);
        this._panelCloseLv4.Size = new Size(185, 36);
        this._panelCloseLv4.TabIndex = 2;
        //
        // _btnCloseLv4
        //
        this._btnCloseLv4.DialogResult = DialogResult.Cancel;
        this._btnCloseLv4.Image = (Image)resources.GetObject(StringTable.Get(1115014804));
        this._btnCloseLv4.Location = new Point(93, 6);
        this._btnCloseLv4.Name = StringTable.Get(1115014842);
        this._btnCloseLv4.Size = new Size(84, 24);
        this._btnCloseLv4.TabIndex = 1;
        this._btnCloseLv4.Text = StringTable.Get(1114686952);
        this._btnCloseLv4.Click += new EventHandler(this._closeClick);
        //
        // _btnNextLv4
        //
        this._btnNextLv4.Image = (Image)resources.GetObject(StringTable.Get(1115014826));
        this._btnNextLv4.Location = new Point(114, 6);
        this._btnNextLv4.Name = StringTable.Get(1115014994);
        this._btnNextLv4.Size = new Size(30, 23);
        this._btnNextLv4.TabIndex = 1;
        this._btnNextLv4.TabStop = false;
        this._btnNextLv4.Click += new EventHandler(this._next_page_clickLv4);
        //
        // _btnPreviousLv4
        //
        this._btnPreviousLv4.Image = (Image)resources.GetObject(StringTable.Get(1115014980));
        this._btnPreviousLv4.Location = new Point(6, 6);
        this._btnPreviousLv4.Name = StringTable.Get(1115015020);
        this._btnPreviousLv4.Size = new Size(30, 23);
        this._btnPreviousLv4.TabIndex = 0;
        this._btnPreviousLv4.TabStop = false;
        this._btnPreviousLv4.Click += new EventHandler(this._previousPage_clickLv4);
        //
        // _tabPageLv5
        //
        this._tabPageLv5.Controls.Add(this._gridControlLv5);
        this._tabPageLv5.Controls.Add(this._panelFilterLv5);
        this._tabPageLv5.Controls.Add(this._panelBottomLv5);
        this._tabPageLv5.Name = StringTable.Get(1115014942);
        this._tabPageLv5.Size = new Size(779, 375);
        this._tabPageLv5.Text = StringTable.Get(1115014926);
        //
        // _gridControlLv5
        //
        this._gridControlLv5.Dock = DockStyle.Fill;
        this._gridControlLv5.Location = new Point(0, 75);
        this._gridControlLv5.MainView = this._gridViewLv5;
        this._gridControlLv5.Name = StringTable.Get(1115014971);
        this._gridControlLv5.Size = new Size(779, 264);
        this._gridControlLv5.TabIndex = 2;
        this._gridControlLv5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._gridViewLv5 });
        //
        // _gridViewLv5
        //
        this._gridViewLv5.FormatConditions.AddRange(new StyleFormatCondition[] { formatCondition5 });
        this._gridViewLv5.GridControl = this._gridControlLv5;
        this._gridViewLv5.Name = StringTable.Get(1115014953);
        this._gridViewLv5.OptionsView.ColumnAutoWidth = false;
        this._gridViewLv5.OptionsView.ShowGroupPanel = false;
        //
        // _panelFilterLv5
        //
        this._panelFilterLv5.BorderStyle = BorderStyles.NoBorder;
        this._panelFilterLv5.Controls.Add(this._txtCodeLv5);
        this._panelFilterLv5.Controls.Add(this._lbCodeLv5);
        this._panelFilterLv5.Controls.Add(this._lbTypeLv5);
        this._panelFilterLv5.Controls.Add(this._cbTypeLv5);
        this._panelFilterLv5.Controls.Add(this._btnSearchLv5);
        this._panelFilterLv5.Controls.Add(this._dateEndLv5);
        this._panelFilterLv5.Controls.Add(this._dateStartLv5);
        this._panelFilterLv5.Controls.Add(this._lbDateEndLv5);
        this._panelFilterLv5.Controls.Add(this._lbDateStartLv5);
        this._panelFilterLv5.Dock = DockStyle.Top;
        this._panelFilterLv5.Location = new Point(0, 0);
        this._panelFilterLv5.Name = StringTable.Get(1115015133);
        this._panelFilterLv5.Size = new Size(779, 75);
        this._panelFilterLv5.TabIndex = 4;
        //
        // _txtCodeLv5
        //
        this._txtCodeLv5.Location = new Point(269, 43);
        this._txtCodeLv5.Name = StringTable.Get(1115015106);
        this._txtCodeLv5.Size = new Size(207, 20);
        this._txtCodeLv5.TabIndex = 20;
        this._txtCodeLv5.KeyDown += new KeyEventHandler(this._itemCodeTextEdit_keyLv5);
        //
        // _lbCodeLv5
        //
        this._lbCodeLv5.Location = new Point(181, 43);
        this._lbCodeLv5.Name = StringTable.Get(1114692250);
        this._lbCodeLv5.Size = new Size(82, 18);
        this._lbCodeLv5.TabIndex = 19;
        this._lbCodeLv5.Text = StringTable.Get(1115011173);
        this._lbCodeLv5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbTypeLv5
        //
        this._lbTypeLv5.Location = new Point(5, 43);
        this._lbTypeLv5.Name = StringTable.Get(1114692278);
        this._lbTypeLv5.Size = new Size(49, 18);
        this._lbTypeLv5.TabIndex = 17;
        this._lbTypeLv5.Text = StringTable.Get(1115011816);
        this._lbTypeLv5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _cbTypeLv5
        //
        this._cbTypeLv5.Location = new Point(59, 43);
        this._cbTypeLv5.Name = StringTable.Get(1115015156);
        this._cbTypeLv5.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._cbTypeLv5.Size = new Size(101, 20);
        this._cbTypeLv5.TabIndex = 18;
        //
        // _btnSearchLv5
        //
        this._btnSearchLv5.Image = (Image)resources.GetObject(StringTable.Get(1115015141));
        this._btnSearchLv5.ImageLocation = ImageLocation.MiddleCenter;
        this._btnSearchLv5.Location = new Point(487, 41);
        this._btnSearchLv5.Name = StringTable.Get(1115015050);
        this._btnSearchLv5.Size = new Size(42, 24);
        this._btnSearchLv5.TabIndex = 16;
        this._btnSearchLv5.TabStop = false;
        this._btnSearchLv5.Click += new EventHandler(this._search_clickLv5);
        //
        // _dateEndLv5
        //
        this._dateEndLv5.EditValue = null;
        this._dateEndLv5.Location = new Point(234, 9);
        this._dateEndLv5.Name = StringTable.Get(1115015097);
        this._dateEndLv5.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateEndLv5.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateEndLv5.Size = new Size(100, 20);
        this._dateEndLv5.TabIndex = 3;
        //
        // _dateStartLv5
        //
        this._dateStartLv5.EditValue = null;
        this._dateStartLv5.Location = new Point(59, 9);
        this._dateStartLv5.Name = StringTable.Get(1115015086);
        this._dateStartLv5.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateStartLv5.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateStartLv5.Size = new Size(100, 20);
        this._dateStartLv5.TabIndex = 2;
        //
        // _lbDateEndLv5
        //
        this._lbDateEndLv5.Location = new Point(181, 9);
        this._lbDateEndLv5.Name = StringTable.Get(1114692477);
        this._lbDateEndLv5.Size = new Size(47, 18);
        this._lbDateEndLv5.TabIndex = 1;
        this._lbDateEndLv5.Text = StringTable.Get(1115011757);
        this._lbDateEndLv5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbDateStartLv5
        //
        this._lbDateStartLv5.Location = new Point(5, 9);
        this._lbDateStartLv5.Name = StringTable.Get(1114693503);
        this._lbDateStartLv5.Size = new Size(50, 18);
        this._lbDateStartLv5.TabIndex = 0;
        this._lbDateStartLv5.Text = StringTable.Get(1115011925);
        this._lbDateStartLv5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _panelBottomLv5
        //
        this._panelBottomLv5.BorderStyle = BorderStyles.NoBorder;
        this._panelBottomLv5.Controls.Add(this._btnDeleteLv5);
        this._panelBottomLv5.Controls.Add(this._lbPageLv5);
        this._panelBottomLv5.Controls.Add(this._panelCloseLv5);
        this._panelBottomLv5.Controls.Add(this._btnNextLv5);
        this._panelBottomLv5.Controls.Add(this._btnPreviousLv5);
        this._panelBottomLv5.Dock = DockStyle.Bottom;
        this._panelBottomLv5.Location = new Point(0, 339);
        this._panelBottomLv5.Name = StringTable.Get(1115014226);
        this._panelBottomLv5.Size = new Size(779, 36);
        this._panelBottomLv5.TabIndex = 3;
        //
        // _btnDeleteLv5
        //
        this._btnDeleteLv5.Image = (Image)resources.GetObject(StringTable.Get(1115014215));
        this._btnDeleteLv5.Location = new Point(150, 6);
        this._btnDeleteLv5.Name = StringTable.Get(1115014253);
        this._btnDeleteLv5.Size = new Size(84, 24);
        this._btnDeleteLv5.TabIndex = 15;
        this._btnDeleteLv5.Text = StringTable.Get(1114636507);
        this._btnDeleteLv5.Visible = false;
        this._btnDeleteLv5.Click += new EventHandler(this._btn_deleteLv5);
        //
        // _lbPageLv5
        //
        this._lbPageLv5.Location = new Point(39, 10);
        this._lbPageLv5.Name = StringTable.Get(1115014173);
        this._lbPageLv5.Size = new Size(72, 18);
        this._lbPageLv5.TabIndex = 11;
        this._lbPageLv5.Text = StringTable.Get(1114636373);
        this._lbPageLv5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // _panelCloseLv5
        //
        this._panelCloseLv5.Controls.Add(this._btnCloseLv5);
        this._panelCloseLv5.Dock = DockStyle.Right;
        this._panelCloseLv5.Location = new Point(594, 0);
        this._panelCloseLv5.Name = StringTable.Get(1114653435);
        this._panelCloseLv5.Size = new Size(185, 36);
        this._panelCloseLv5.TabIndex = 2;
        //
        // _btnCloseLv5
        //
        this._btnCloseLv5.DialogResult = DialogResult.Cancel;
        this._btnCloseLv5.Image = (Image)resources.GetObject(StringTable.Get(1115014158));
        this._btnCloseLv5.Location = new Point(93, 6);
        this._btnCloseLv5.Name = StringTable.Get(1115014196);
        this._btnCloseLv5.Size = new Size(84, 24);
        this._btnCloseLv5.TabIndex = 1;
        this._btnCloseLv5.Text = StringTable.Get(1114686952);
        this._btnCloseLv5.Click += new EventHandler(this._closeClick);
        //
        // _btnNextLv5
        //
        this._btnNextLv5.Image = (Image)resources.GetObject(StringTable.Get(1115014180));
        this._btnNextLv5.Location = new Point(114, 6);
        this._btnNextLv5.Name = StringTable.Get(1115014348);
        this._btnNextLv5.Size = new Size(30, 23);
        this._btnNextLv5.TabIndex = 1;
        this._btnNextLv5.TabStop = false;
        this._btnNextLv5.Click += new EventHandler(this._next_page_clickLv5);
        //
        // _btnPreviousLv5
        //
        this._btnPreviousLv5.Image = (Image)resources.GetObject(StringTable.Get(1115014398));
        this._btnPreviousLv5.Location = new Point(6, 6);
        this._btnPreviousLv5.Name = StringTable.Get(1115014374);
        this._btnPreviousLv5.Size = new Size(30, 23);
        this._btnPreviousLv5.TabIndex = 0;
        this._btnPreviousLv5.TabStop = false;
        this._btnPreviousLv5.Click += new EventHandler(this._previousPage_clickLv5);
        //
        // _tabPageLv6
        //
        this._tabPageLv6.Controls.Add(this._gridControlLv6);
        this._tabPageLv6.Controls.Add(this._panelFilterLv6);
        this._tabPageLv6.Controls.Add(this._panelBottomLv6);
        this._tabPageLv6.Name = StringTable.Get(1115014280);
        this._tabPageLv6.Size = new Size(779, 375);
        this._tabPageLv6.Text = StringTable.Get(1114676913);
        //
        // _gridControlLv6
        //
        this._gridControlLv6.Dock = DockStyle.Fill;
        this._gridControlLv6.Location = new Point(0, 83);
        this._gridControlLv6.MainView = this._gridViewLv6;
        this._gridControlLv6.Name = StringTable.Get(1115014279);
        this._gridControlLv6.Size = new Size(779, 256);
        this._gridControlLv6.TabIndex = 2;
        this._gridControlLv6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._gridViewLv6 });
        //
        // _gridViewLv6
        //
        this._gridViewLv6.FormatConditions.AddRange(new StyleFormatCondition[] { formatCondition6 });
        this._gridViewLv6.GridControl = this._gridControlLv6;
        this._gridViewLv6.Name = StringTable.Get(1115014325);
        this._gridViewLv6.OptionsView.ColumnAutoWidth = false;
        this._gridViewLv6.OptionsView.ShowGroupPanel = false;
        //
        // _panelFilterLv6
        //
        this._panelFilterLv6.BorderStyle = BorderStyles.NoBorder;
        this._panelFilterLv6.Controls.Add(this._txtCodeLv6);
        this._panelFilterLv6.Controls.Add(this._lbCodeLv6);
        this._panelFilterLv6.Controls.Add(this._btnSearchLv6);
        this._panelFilterLv6.Controls.Add(this._dateEndLv6);
        this._panelFilterLv6.Controls.Add(this._dateStartLv6);
        this._panelFilterLv6.Controls.Add(this._lbDateEndLv6);
        this._panelFilterLv6.Controls.Add(this._lbDateStartLv6);
        this._panelFilterLv6.Dock = DockStyle.Top;
        this._panelFilterLv6.Location = new Point(0, 0);
        this._panelFilterLv6.Name = StringTable.Get(1115014488);
        this._panelFilterLv6.Size = new Size(779, 83);
        this._panelFilterLv6.TabIndex = 5;
        //
        // _txtCodeLv6
        //
        this._txtCodeLv6.Location = new Point(93, 46);
        this._txtCodeLv6.Name = StringTable.Get(1115014477);
        this._txtCodeLv6.Size = new Size(218, 20);
        this._txtCodeLv6.TabIndex = 22;
        this._txtCodeLv6.KeyDown += new KeyEventHandler(this._itemCodeTextEdit_keyLv6);
        //
        // _lbCodeLv6
        //
        this._lbCodeLv6.Location = new Point(5, 46);
        this._lbCodeLv6.Name = StringTable.Get(1114693031);
        this._lbCodeLv6.Size = new Size(82, 18);
        this._lbCodeLv6.TabIndex = 21;
        this._lbCodeLv6.Text = StringTable.Get(1115011173);
        this._lbCodeLv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _btnSearchLv6
        //
        this._btnSearchLv6.Image = (Image)resources.GetObject(StringTable.Get(1115014527));
        this._btnSearchLv6.ImageLocation = ImageLocation.MiddleCenter;
        this._btnSearchLv6.Location = new Point(326, 42);
        this._btnSearchLv6.Name = StringTable.Get(1115014500);
        this._btnSearchLv6.Size = new Size(42, 24);
        this._btnSearchLv6.TabIndex = 16;
        this._btnSearchLv6.TabStop = false;
        this._btnSearchLv6.Click += new EventHandler(this._search_clickLv6);
        //
        // _dateEndLv6
        //
        this._dateEndLv6.EditValue = null;
        this._dateEndLv6.Location = new Point(268, 9);
        this._dateEndLv6.Name = StringTable.Get(1115014419);
        this._dateEndLv6.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateEndLv6.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateEndLv6.Size = new Size(100, 20);
        this._dateEndLv6.TabIndex = 3;
        //
        // _dateStartLv6
        //
        this._dateStartLv6.EditValue = null;
        this._dateStartLv6.Location = new Point(93, 9);
        this._dateStartLv6.Name = StringTable.Get(1115014456);
        this._dateStartLv6.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this._dateStartLv6.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this._dateStartLv6.Size = new Size(100, 20);
        this._dateStartLv6.TabIndex = 2;
        //
        // _lbDateEndLv6
        //
        this._lbDateEndLv6.Location = new Point(215, 9);
        this._lbDateEndLv6.Name = StringTable.Get(1114694991);
        this._lbDateEndLv6.Size = new Size(47, 18);
        this._lbDateEndLv6.TabIndex = 1;
        this._lbDateEndLv6.Text = StringTable.Get(1115011757);
        this._lbDateEndLv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _lbDateStartLv6
        //
        this._lbDateStartLv6.Location = new Point(39, 9);
        this._lbDateStartLv6.Name = StringTable.Get(1114694925);
        this._lbDateStartLv6.Size = new Size(50, 18);
        this._lbDateStartLv6.TabIndex = 0;
        this._lbDateStartLv6.Text = StringTable.Get(1115011925);
        this._lbDateStartLv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // _panelBottomLv6
        //
        this._panelBottomLv6.BorderStyle = BorderStyles.NoBorder;
        this._panelBottomLv6.Controls.Add(this._btnDeleteLv6);
        this._panelBottomLv6.Controls.Add(this._lbPageLv6);
        this._panelBottomLv6.Controls.Add(this._panelCloseLv6);
        this._panelBottomLv6.Controls.Add(this._btnNextLv6);
        this._panelBottomLv6.Controls.Add(this._btnPreviousLv6);
        this._panelBottomLv6.Dock = DockStyle.Bottom;
        this._panelBottomLv6.Location = new Point(0, 339);
        this._panelBottomLv6.Name = StringTable.Get(1115014444);
        this._panelBottomLv6.Size = new Size(779, 36);
        this._panelBottomLv6.TabIndex = 3;
        //
        // _btnDeleteLv6
        //
        this._btnDeleteLv6.Image = (Image)resources.GetObject(StringTable.Get(1115014609));
        this._btnDeleteLv6.Location = new Point(150, 6);
        this._btnDeleteLv6.Name = StringTable.Get(1115014599);
        this._btnDeleteLv6.Size = new Size(84, 24);
        this._btnDeleteLv6.TabIndex = 15;
        this._btnDeleteLv6.Text = StringTable.Get(1114636507);
        this._btnDeleteLv6.Visible = false;
        //
        // _lbPageLv6
        //
        this._lbPageLv6.Location = new Point(39, 10);
        this._lbPageLv6.Name = StringTable.Get(1115014647);
        this._lbPageLv6.Size = new Size(72, 18);
        this._lbPageLv6.TabIndex = 11;
        this._lbPageLv6.Text = StringTable.Get(1114636373);
        this._lbPageLv6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // _panelCloseLv6
        //
        this._panelCloseLv6.Controls.Add(this._btnCloseLv6);
        this._panelCloseLv6.Dock = DockStyle.Right;
        this._panelCloseLv6.Location = new Point(594, 0);
        this._panelCloseLv6.Name = StringTable.Get(1114653416);
        this._panelCloseLv6.Size = new Size(185, 36);
        this._panelCloseLv6.TabIndex = 2;
        //
        // _btnCloseLv6
        //
        this._btnCloseLv6.DialogResult = DialogResult.Cancel;
        this._btnCloseLv6.Image = (Image)resources.GetObject(StringTable.Get(1115014552));
        this._btnCloseLv6.Location = new Point(93, 6);
        this._btnCloseLv6.Name = StringTable.Get(1115014542);
        this._btnCloseLv6.Size = new Size(84, 24);
        this._btnCloseLv6.TabIndex = 1;
        this._btnCloseLv6.Text = StringTable.Get(1114686952);
        this._btnCloseLv6.Click += new EventHandler(this._closeClick);
        //
        // _btnNextLv6
        //
        this._btnNextLv6.Image = (Image)resources.GetObject(StringTable.Get(1115014590));
        this._btnNextLv6.Location = new Point(114, 6);
        this._btnNextLv6.Name = StringTable.Get(1115014566);
        this._btnNextLv6.Size = new Size(30, 23);
        this._btnNextLv6.TabIndex = 1;
        this._btnNextLv6.TabStop = false;
        this._btnNextLv6.Click += new EventHandler(this._next_page_clickLv6);
        //
        // _btnPreviousLv6
        //
        this._btnPreviousLv6.Image = (Image)resources.GetObject(StringTable.Get(1115013704));
        this._btnPreviousLv6.Location = new Point(6, 6);
        this._btnPreviousLv6.Name = StringTable.Get(1115013744);
        this._btnPreviousLv6.Size = new Size(30, 23);
        this._btnPreviousLv6.TabIndex = 0;
        this._btnPreviousLv6.TabStop = false;
        this._btnPreviousLv6.Click += new EventHandler(this._previousPage_clickLv6);
        //
        // RecordsForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(785, 403);
        this.Controls.Add(this._tabControl);
        this.Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        this.MinimizeBox = false;
        this.MinimumSize = new Size(801, 441);
        this.Name = StringTable.Get(1115013730);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1115013640);
        this.Load += new EventHandler(this._form_load);
        this.Shown += new EventHandler(this._form_shown);
        ((ISupportInitialize)this._tabControl).EndInit();
        this._tabControl.ResumeLayout(false);
        this._tabPageLv1.ResumeLayout(false);
        ((ISupportInitialize)this._panelLv1).EndInit();
        this._panelLv1.ResumeLayout(false);
        ((ISupportInitialize)this._panelGridLv1).EndInit();
        this._panelGridLv1.ResumeLayout(false);
        ((ISupportInitialize)this._gridControlLv1).EndInit();
        ((ISupportInitialize)this._gridViewLv1).EndInit();
        ((ISupportInitialize)this._panelBottomLv1).EndInit();
        this._panelBottomLv1.ResumeLayout(false);
        this._panelCloseLv1.ResumeLayout(false);
        ((ISupportInitialize)this._panelFilterLv1).EndInit();
        this._panelFilterLv1.ResumeLayout(false);
        ((ISupportInitialize)this._txtCodeLv1.Properties).EndInit();
        ((ISupportInitialize)this._cbTypeLv1.Properties).EndInit();
        ((ISupportInitialize)this._dateEndLv1.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateEndLv1.Properties).EndInit();
        ((ISupportInitialize)this._dateStartLv1.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateStartLv1.Properties).EndInit();
        this._tabPageLv2.ResumeLayout(false);
        ((ISupportInitialize)this._panelLv2).EndInit();
        this._panelLv2.ResumeLayout(false);
        ((ISupportInitialize)this._panelGridLv2).EndInit();
        this._panelGridLv2.ResumeLayout(false);
        ((ISupportInitialize)this._gridControlLv2).EndInit();
        ((ISupportInitialize)this._gridViewLv2).EndInit();
        ((ISupportInitialize)this._panelBottomLv2).EndInit();
        this._panelBottomLv2.ResumeLayout(false);
        this._panelCloseLv2.ResumeLayout(false);
        ((ISupportInitialize)this._panelFilterLv2).EndInit();
        this._panelFilterLv2.ResumeLayout(false);
        ((ISupportInitialize)this._txtCodeLv2.Properties).EndInit();
        ((ISupportInitialize)this._cbTypeLv2.Properties).EndInit();
        ((ISupportInitialize)this._dateEndLv2.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateEndLv2.Properties).EndInit();
        ((ISupportInitialize)this._dateStartLv2.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateStartLv2.Properties).EndInit();
        this._tabPageLv3.ResumeLayout(false);
        ((ISupportInitialize)this._panelLv3).EndInit();
        this._panelLv3.ResumeLayout(false);
        ((ISupportInitialize)this._panelGridLv3).EndInit();
        this._panelGridLv3.ResumeLayout(false);
        ((ISupportInitialize)this._gridControlLv3).EndInit();
        ((ISupportInitialize)this._gridViewLv3).EndInit();
        ((ISupportInitialize)this._panelBottomLv3).EndInit();
        this._panelBottomLv3.ResumeLayout(false);
        this._panelCloseLv3.ResumeLayout(false);
        ((ISupportInitialize)this._panelFilterLv3).EndInit();
        this._panelFilterLv3.ResumeLayout(false);
        ((ISupportInitialize)this._txtCodeLv3.Properties).EndInit();
        ((ISupportInitialize)this._cbTypeLv3.Properties).EndInit();
        ((ISupportInitialize)this._dateEndLv3.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateEndLv3.Properties).EndInit();
        ((ISupportInitialize)this._dateStartLv3.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateStartLv3.Properties).EndInit();
        this._tabPageLv4.ResumeLayout(false);
        ((ISupportInitialize)this._gridControlLv4).EndInit();
        ((ISupportInitialize)this._gridViewLv4).EndInit();
        ((ISupportInitialize)this._panelBottomLv4).EndInit();
        this._panelBottomLv4.ResumeLayout(false);
        this._panelCloseLv4.ResumeLayout(false);
        this._tabPageLv5.ResumeLayout(false);
        ((ISupportInitialize)this._gridControlLv5).EndInit();
        ((ISupportInitialize)this._gridViewLv5).EndInit();
        ((ISupportInitialize)this._panelFilterLv5).EndInit();
        this._panelFilterLv5.ResumeLayout(false);
        ((ISupportInitialize)this._txtCodeLv5.Properties).EndInit();
        ((ISupportInitialize)this._cbTypeLv5.Properties).EndInit();
        ((ISupportInitialize)this._dateEndLv5.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateEndLv5.Properties).EndInit();
        ((ISupportInitialize)this._dateStartLv5.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateStartLv5.Properties).EndInit();
        ((ISupportInitialize)this._panelBottomLv5).EndInit();
        this._panelBottomLv5.ResumeLayout(false);
        this._panelCloseLv5.ResumeLayout(false);
        this._tabPageLv6.ResumeLayout(false);
        ((ISupportInitialize)this._gridControlLv6).EndInit();
        ((ISupportInitialize)this._gridViewLv6).EndInit();
        ((ISupportInitialize)this._panelFilterLv6).EndInit();
        this._panelFilterLv6.ResumeLayout(false);
        ((ISupportInitialize)this._txtCodeLv6.Properties).EndInit();
        ((ISupportInitialize)this._dateEndLv6.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateEndLv6.Properties).EndInit();
        ((ISupportInitialize)this._dateStartLv6.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateStartLv6.Properties).EndInit();
        ((ISupportInitialize)this._panelBottomLv6).EndInit();
        this._panelBottomLv6.ResumeLayout(false);
        this._panelCloseLv6.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
