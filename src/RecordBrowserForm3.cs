/*
 * Shows records from a database table one page at a time in a DevExpress grid, with a text filter,
 * a date range, an optional days-back filter, a status filter, and a chosen sort field and
 * direction. Most of these controls, plus paging and import, end in RefreshData. RefreshData first
 * runs a count query to size the pager, then runs a page query with the same criteria and
 * parameters, and binds the result to the grid. New and edit actions open TransactionEntryForm2 as
 * an MDI child after a permission check. A delete queues journal, payment, reversal and row
 * deletions in one RecordWriter3 batch per record, and a status change runs one header update per
 * selected record. The list of hidden columns is kept in AppSettings and saved through
 * UserSettings2.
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
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#region << Class : RecordBrowserForm3 >>
/// <summary>
/// Paged list of records with filtering, status changes, editing, deletion and import.
/// </summary>
public sealed class RecordBrowserForm3 : XtraForm
{
    #region << Variable Definitions >>
    /// <summary>
    /// RefreshData creates both runners fresh on each call and sets them to null once their query
    /// has been read.
    /// </summary>
    private QueryRunner _pageRunner;
    private QueryRunner _countRunner;
    /// <summary>
    /// Number of pages found by the last successful count query; used to tell whether the current
    /// page is the last one.
    /// </summary>
    private long _pageMax;
    /// <summary>
    /// Zero-based page index. Prev and next change it by one, and the day and date filters reset it
    /// to 0. RefreshData also resets it to 0 when it points past the last page.
    /// </summary>
    private long _pageCurrent;
    /// <summary>
    /// Stays false until Load has built the grid and filter lists. RefreshData returns at once
    /// while it is false, so edit-value events raised during setup run no queries.
    /// </summary>
    private bool _formLoaded;
    /// <summary>
    /// Long-lived runner used only by ReverseEntries to read detail rows during a delete.
    /// </summary>
    private QueryRunner _queryRunner;
    private ReportService _reportService;
    private JournalWriter3 _journalWriter;
    private PriceCalculator3 _priceCalculator;
    /// <summary>
    /// When true, the status drop-down button is hidden and the right-click grid menu is
    /// suppressed.
    /// </summary>
    private bool _readOnlyMode;
    private PermissionChecker _permissionChecker;
    private GridContextMenu _gridMenu;
    private GridContextMenu _statusMenu;
    /// <summary>
    /// Loaded in the constructor; later used to save the hidden-column setting.
    /// </summary>
    private UserSettings2 _userSettings = new UserSettings2();
    /// <summary>
    /// The listing and import use _tableName. Status changes update _headerTable and deletes remove
    /// rows from it. Deletes also read and then remove rows in _detailTable.
    /// </summary>
    private string _tableName = StringTable.ains(1114698946);
    private string _headerTable = StringTable.ains(1114913786);
    private string _detailTable = StringTable.ains(1114913760);
    /// <summary>
    /// Row handle of the first selected row at the last grid click; -1 until a click finds a
    /// selection.
    /// </summary>
    private int _selectedRow = -1;
    /// <summary>
    /// In-memory copy of the hidden column names. SetupGrid builds it and drag-and-drop edits it.
    /// </summary>
    private List<string> _hiddenColumns = new List<string>();
    /// <summary>
    /// These two drive the status drop-down; CreateStatusMenu attaches them to the form and the
    /// button.
    /// </summary>
    private DevExpress.XtraBars.BarManager _barManager = new DevExpress.XtraBars.BarManager();
    private DevExpress.XtraBars.PopupMenu _popupMenu = new DevExpress.XtraBars.PopupMenu();
    #endregion

    #region << Designer Fields >>
    private IContainer components;
    private SimpleButton btnEdit;
    private PanelControl pnlFilter;
    private ComboBoxEdit cmbSortField;
    private Label lblSortField;
    private SimpleButton btnClear;
    private SimpleButton btnSearch;
    private Label lblFound;
    private TextEdit txtFilter;
    private Label lblFilter;
    private Label lblPager;
    private GridControl gridRecords;
    private GridView gridViewRecords;
    private PanelControl pnlButtons;
    private Panel pnlRight;
    private SimpleButton btnExtra;
    private SimpleButton btnClose;
    private SimpleButton btnDelete;
    private SimpleButton btnNew;
    private SimpleButton btnNextPage;
    private SimpleButton btnPrevPage;
    private PanelControl pnlGrid;
    private PanelControl pnlMain;
    private CheckButton chkSortAscending;
    private CheckButton chkSortDescending;
    private ComboBoxEdit cmbDays;
    private Label lblDays;
    private Label lblDaysSuffix;
    private ComboBoxEdit cmbStatus;
    private Label lblStatus;
    private DateEdit dateStart;
    private DateEdit dateEnd;
    private Label lblDateTo;
    private Label lblDateFrom;
    private SimpleButton btnImport;
    private DropDownButton ddbStatus;
    private SimpleButton btnColumns;
    #endregion

    #region << Constructor >>
    /// <summary>
    /// InitializeComponent runs first so that every control exists before any service or setting is
    /// touched. All services that hit the database share ConfigValues.Session.
    /// </summary>
    public RecordBrowserForm3()
    {
        this.InitializeComponent();
        _formLoaded = false;
        _queryRunner = new QueryRunner(ConfigValues.Session);
        _reportService = new ReportService();
        _journalWriter = new JournalWriter3();
        _permissionChecker = new PermissionChecker();
        _priceCalculator = new PriceCalculator3(ConfigValues.Session);
        _userSettings.Load();
    }
    #endregion

    #region << Form Events >>
    /// <summary>
    /// The order matters. The grid, lists and status menu are built while _formLoaded is false,
    /// then the flag is set. Checking the descending button after that fires its CheckedChanged
    /// handler, which already refreshes once, before the explicit RefreshData below.
    /// </summary>
    private void RecordBrowserForm3_Load(object sender, EventArgs e)
    {
        this.SetupGrid();
        this.CreateStatusMenu();
        _formLoaded = true;
        chkSortDescending.Checked = true;

        // The first, empty entry means no status filter. RefreshData treats any text other than
        // the two captions as "both kinds".
        cmbStatus.Properties.Items.Clear();
        cmbStatus.Properties.Items.Add(string.Empty);
        cmbStatus.Properties.Items.Add(StringTable.ains(1114699996));
        cmbStatus.Properties.Items.Add(StringTable.ains(1114699976));

        this.RefreshData();

        #region << Button Visibilities >>
        // The extra button is hidden in all cases. A Restricted license hides the status button.
        // Otherwise it is set up and then hidden again in read-only mode.
        btnExtra.Visible = false;
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Restricted)
        {
            ddbStatus.Visible = false;
        }
        else
        {
            this.SetupStatusButton();
            if (_readOnlyMode)
            {
                ddbStatus.Visible = false;
            }
        }
        #endregion

        ValueConverter.ApplyButtonLook(pnlButtons);
        ValueConverter.ApplyButtonLook(btnNew);
        ValueConverter.ApplyButtonLook(btnEdit);
        ValueConverter.ApplyButtonLook(btnDelete);
        ValueConverter.ApplyButtonLook(btnClose);
        ValueConverter.ApplyButtonLook(btnNextPage);
        ValueConverter.ApplyButtonLook(btnPrevPage);
        ValueConverter.ApplyButtonLook(btnExtra);
        ValueConverter.ApplyButtonLook((SimpleButton)ddbStatus);
        ValueConverter.ApplyButtonLook(btnImport);
    }

    /// <summary>
    /// Stretches the filter box to the form width and moves the two buttons after it. Example:
    /// width 863 and filter left 114 give a filter width of 629, search at 748 and clear at 795.
    /// Any exception here is ignored.
    /// </summary>
    private void Form_Resize(object sender, EventArgs e)
    {
        try
        {
            txtFilter.Width = this.Width - txtFilter.Left - 120;
            btnSearch.Left = txtFilter.Left + txtFilter.Width + 5;
            btnClear.Left = btnSearch.Left + btnSearch.Width + 5;
        }
        catch (Exception)
        {
            return;
        }
    }

    private void Search_Click(object sender, EventArgs e)
    {
        this.RefreshData();
    }

    /// <summary>
    /// There is no bound check here. RefreshData disables this button on the first page.
    /// </summary>
    private void PrevPage_Click(object sender, EventArgs e)
    {
        this._pageCurrent--;
        this.RefreshData();
    }

    /// <summary>
    /// If the index passes the last page, RefreshData sends the view back to the first page.
    /// </summary>
    private void NextPage_Click(object sender, EventArgs e)
    {
        this._pageCurrent++;
        this.RefreshData();
    }

    private void Close_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Only the text filter is cleared; the dates, status, sort and current page stay as they are.
    /// </summary>
    private void Clear_Click(object sender, EventArgs e)
    {
        this.txtFilter.Text = string.Empty;
        this.RefreshData();
    }

    private void SortField_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.RefreshData();
    }

    /// <summary>
    /// Clears the shared status text that the Enter handlers set.
    /// </summary>
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// KeyPreview is on, so the form sees keys before the focused control. HandleShortcut leaves
    /// keyHandled true, so e.Handled is not changed here.
    /// </summary>
    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
        bool keyHandled = true;
        this.HandleShortcut(e.KeyCode, e.Control, ref keyHandled);
        if (!keyHandled)
        {
            e.Handled = keyHandled;
        }
    }

    /// <summary>
    /// Matches the invoked item's text against three captions and calls the same handlers as the
    /// buttons. The buttons' Enabled state is not checked on this path.
    /// </summary>
    private void GridMenu_ItemInvoked(object sender, object button)
    {
        if (button.ToString().Equals(StringTable.ains(1114686247)))
        {
            NewRecord_Click(null, null);
        }
        else if (button.ToString().Equals(StringTable.ains(1114686417)))
        {
            EditRecord_Click(null, null);
        }
        else if (button.ToString().Equals(StringTable.ains(1114686412)))
        {
            DeleteRecords_Click(null, null);
        }
    }
    #endregion

    #region << Setup >>
    /// <summary>
    /// Builds the right-click menu and adds the grid columns in display order. The two money
    /// columns get a format string made from a string-table prefix plus
    /// AppSettings.MoneyRoundingDecimals. It then applies the saved hidden columns and fills the
    /// sort and day lists. It also sets the default date range.
    /// </summary>
    private void SetupGrid()
    {
        _gridMenu = new GridContextMenu(this);
        _gridMenu.SetMenuFlags(true, true);
        _gridMenu.AddStandardButtons(true, true, true, false, false);
        _gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(GridMenu_ItemInvoked));

        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1115367476), StringTable.ains(1114915965), StringTable.ains(1114915965), 70, false, StringTable.ains(1114675090), true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114700272), StringTable.ains(1114735476), StringTable.ains(1114735476), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114682340), StringTable.ains(1114646133), StringTable.ains(1114646133), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1115367461), StringTable.ains(1115367626), StringTable.ains(1115367626), 100, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114760780), StringTable.ains(1114915893), StringTable.ains(1114915893), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114637804), StringTable.ains(1114915844), StringTable.ains(1114915844), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);
        ValueConverter.AddGridColumn(gridViewRecords, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, StringTable.ains(1114674954), true, 1);

        // Hidden column names are stored as one comma-separated setting, and empty entries from
        // stray commas are skipped. A stored name with no matching grid column makes
        // ColumnByFieldName return null here, and no column is hidden for it.
        foreach (string column in AppSettings.RecordBrowser3HiddenColumns.Split(','))
        {
            if (!column.Equals(string.Empty))
            {
                _hiddenColumns.Add(column);
                GridColumn gridColumn = gridViewRecords.Columns.ColumnByFieldName(column);
                if (gridColumn != null)
                {
                    gridColumn.Visible = false;
                }
            }
        }

        // GetSortColumn turns these captions into database columns. Setting EditValue here raises
        // no query because _formLoaded is still false.
        cmbSortField.Properties.Items.Add(StringTable.ains(1114686184));
        cmbSortField.Properties.Items.Add(StringTable.ains(1114686090));
        cmbSortField.Properties.Items.Add(StringTable.ains(1114700084));
        cmbSortField.Properties.Items.Add(StringTable.ains(1114682340));
        cmbSortField.Properties.Items.Add(StringTable.ains(1114689368));
        cmbSortField.Properties.Items.Add(StringTable.ains(1114686122));
        cmbSortField.EditValue = StringTable.ains(1114686090);

        // The empty first entry is the default. RefreshData treats an empty value as no days
        // filter and converts any other value with Convert.ToInt32.
        cmbDays.Properties.Items.Add(string.Empty);
        cmbDays.Properties.Items.Add(StringTable.ains(1114674298));
        cmbDays.Properties.Items.Add(StringTable.ains(1114674266));
        cmbDays.Properties.Items.Add(StringTable.ains(1114637936));
        cmbDays.Properties.Items.Add(StringTable.ains(1114637929));
        cmbDays.Properties.Items.Add(StringTable.ains(1114637922));
        cmbDays.EditValue = string.Empty;

        lblDays.Visible = false;
        cmbDays.Visible = false;
        lblDaysSuffix.Visible = false;

        // Defaults to the current month, from the first day at 00:00:00 to the last day at
        // 23:59:59. AddMonths(1) then minus one second handles month length and the year rollover.
        // Setting these values raises EditValueChanged, which RefreshData ignores because
        // _formLoaded is still false.
        DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = endDate.AddMonths(1).AddSeconds(-1d);
        dateStart.EditValue = startDate;
        dateEnd.EditValue = endDate;
    }

    /// <summary>
    /// Each BarButtonItem's Hint also serves as its key. StatusMenu_ItemClick compares e.Item.Hint
    /// with the same two strings to choose true or false, so a hint change here must be matched
    /// there. The bar manager needs the form and the registered items before the popup can show
    /// them.
    /// </summary>
    private void CreateStatusMenu()
    {
        _statusMenu = new GridContextMenu(this);
        _statusMenu.AddStandardButtons(true, true, true, false, false);

        _barManager.Form = this;
        _popupMenu.Manager = _barManager;

        BarButtonItem menuItem = new BarButtonItem();
        menuItem.Caption = StringTable.ains(1114699908);
        menuItem.Id = 0;
        menuItem.Hint = StringTable.ains(1114680445);
        menuItem.Glyph = iResLib.Properties.Resources.checkbox_yes;
        menuItem.ItemClick += new ItemClickEventHandler(StatusMenu_ItemClick);
        _popupMenu.ItemLinks.Add(menuItem);
        _barManager.Items.Add(menuItem);

        menuItem = new BarButtonItem();
        menuItem.Caption = StringTable.ains(1114699943);
        menuItem.Id = 1;
        menuItem.Hint = StringTable.ains(1114674242);
        menuItem.Glyph = iResLib.Properties.Resources.checkbox_no;
        menuItem.ItemClick += new ItemClickEventHandler(StatusMenu_ItemClick);
        _popupMenu.ItemLinks.Add(menuItem);
        _barManager.Items.Add(menuItem);

        ddbStatus.DropDownControl = _popupMenu;
    }

    private void SetupStatusButton()
    {
        UiHelper.SetDropDownVisibility(ddbStatus);
    }
    #endregion

    #region << Local Methods >>
    /// <summary>
    /// Record numbers are read from every selected row before any update. A successful update calls
    /// RefreshData, which rebinds the grid and resets the selection, so reading inside the loop
    /// would pick up wrong rows. Each record gets its own writer and batch. A non-zero result skips
    /// the refresh for that record, and the loop goes on. With N selected rows, the grid can
    /// refresh up to N times.
    /// </summary>
    private void StatusMenu_ItemClick(object sender, ItemClickEventArgs e)
    {
        RecordWriter3 writer;
        int index;
        string[] recordNumbers;
        int[] selectedRows;
        string errorMessage = string.Empty;

        selectedRows = gridViewRecords.GetSelectedRows();
        recordNumbers = new string[gridViewRecords.GetSelectedRows().Length];
        for (index = 0; index < recordNumbers.Length; index++)
        {
            recordNumbers[index] = gridViewRecords.GetRowCellValue(selectedRows[index], StringTable.ains(1114684745)).ToString();
        }
        for (index = 0; index < recordNumbers.Length; index++)
        {
            writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.Update, _headerTable);
            if (e.Item.Hint == StringTable.ains(1114680445))
            {
                writer.SetValue(StringTable.ains(1114700156), true);
            }
            else if (e.Item.Hint == StringTable.ains(1114674242))
            {
                writer.SetValue(StringTable.ains(1114700156), false);
            }
            writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), recordNumbers[index], string.Empty);
            writer.EndCommand();

            int result = writer.Execute(out errorMessage);
            writer = null;
            if (result == 0)
            {
                this.RefreshData();
            }
        }
    }

    /// <summary>
    /// Maps the sort combo's caption to the database column for the page query. Text that matches
    /// no caption falls back to the same column as the first caption. The sort direction is added
    /// separately by RefreshData.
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
        else if (sortField == StringTable.ains(1115367547))
        {
            column = StringTable.ains(1115367531);
        }
        else if (sortField == StringTable.ains(1114700084))
        {
            column = StringTable.ains(1114735476);
        }
        else if (sortField == StringTable.ains(1114682340))
        {
            column = StringTable.ains(1114646133);
        }
        else if (sortField == StringTable.ains(1114689368))
        {
            column = StringTable.ains(1114681173);
        }
        else if (sortField == StringTable.ains(1114686122))
        {
            column = StringTable.ains(1115373242);
        }
        else if (sortField == StringTable.ains(1114637804))
        {
            column = StringTable.ains(1114915844);
        }
        else
        {
            column = StringTable.ains(1114684745);
        }

        return column;
    }

    /// <summary>
    /// The filter text is wrapped on both sides with the same string-table text, and that one value
    /// is bound to seven parameters so it is tested against several columns. The start date comes
    /// straight from dateStart, and the end date from the value RefreshData captured. The days-back
    /// parameter is bound only when days is positive. Both the count and page runners must get this
    /// exact set, or the pager and the shown rows would disagree.
    /// </summary>
    private void AddQueryParameters(QueryRunner runner, int days, DateTime fromDate, DateTime endDate)
    {
        string filterValue = StringTable.ains(1114637616) + txtFilter.Text + StringTable.ains(1114637616);

        runner.AddParameter(StringTable.ains(1114698231), filterValue);
        runner.AddParameter(StringTable.ains(1114637786), filterValue);
        runner.AddParameter(StringTable.ains(1114637771), filterValue);
        runner.AddParameter(StringTable.ains(1114880262), filterValue);
        runner.AddParameter(StringTable.ains(1114880310), filterValue);
        runner.AddParameter(StringTable.ains(1115371300), filterValue);
        runner.AddParameter(StringTable.ains(1115371476), filterValue);
        runner.AddParameter(StringTable.ains(1114687450), dateStart.EditValue);
        runner.AddParameter(StringTable.ains(1114683844), endDate);
        if (days > 0)
        {
            runner.AddParameter(StringTable.ains(1114637767), fromDate);
        }
    }

    /// <summary>
    /// Builds the criteria once, counts the matching rows, works out the page count and button
    /// states, and then loads one page. If either query fails, the method returns and leaves the
    /// grid and labels as they were.
    /// </summary>
    public void RefreshData()
    {
        if (!_formLoaded)
        {
            return;
        }

        string criteria;
        string pageSql = string.Empty;
        string countSql = string.Empty;
        DataTable dt;
        long pageCount;
        long recordCount;
        int days;
        DateTime fromDate = DateTime.Now;

        criteria = string.Empty;
        days = 0;
        recordCount = 0L;
        pageCount = 0L;
        DateTime endDate = dateEnd.DateTime;

        _countRunner = new QueryRunner(ConfigValues.Session);
        _pageRunner = new QueryRunner(ConfigValues.Session);

        // Both statements start from the same table and shared text, and every criterion below is
        // added to both. This keeps the count equal to the number of rows the page query can
        // return.
        pageSql = StringTable.ains(1115481465) + _tableName + StringTable.ains(1115367880);
        countSql = StringTable.ains(1115480660) + _tableName + StringTable.ains(1115367880);

        // The days criterion is added only when the combo has a value. Example: 7 sets fromDate to
        // now minus 7 days, and AddQueryParameters binds it.
        if (!cmbDays.EditValue.ToString().Equals(string.Empty))
        {
            criteria = StringTable.ains(1114637355);
            days = Convert.ToInt32(cmbDays.EditValue);
            fromDate = fromDate.AddDays(days * -1);
            pageSql += criteria;
            countSql += criteria;
        }

        // A status caption picks a single record kind. Any other text, including the empty
        // default, selects both kinds. cmbStatus starts hidden in the designer, so its text is
        // empty until it is shown and changed.
        criteria = StringTable.ains(1115480720);
        criteria += StringTable.ains(1114637675);
        if (cmbStatus.Text.Equals(StringTable.ains(1114699996)))
        {
            criteria = criteria + StringTable.ains(1115481054) + DocumentTypes.TransactionEntry2 + StringTable.ains(1114638199);
        }
        else if (cmbStatus.Text.Equals(StringTable.ains(1114699976)))
        {
            criteria = criteria + StringTable.ains(1115481054) + DocumentTypes.TransactionEntry2Alt + StringTable.ains(1114638199);
        }
        else
        {
            criteria = criteria + StringTable.ains(1115481075) + DocumentTypes.TransactionEntry2 + StringTable.ains(1114637422) + DocumentTypes.TransactionEntry2Alt + StringTable.ains(1114637338);
        }
        pageSql += criteria;
        countSql += criteria;

        #region << Record Count >>
        // Query returns a non-zero value on failure, and the method then stops before touching the
        // pager.
        _countRunner.SetSql(countSql);
        this.AddQueryParameters(_countRunner, days, fromDate, endDate);

        dt = null;
        if (_countRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }
        if (dt.Rows.Count > 0)
        {
            recordCount = Convert.ToInt64(dt.Rows[0][StringTable.ains(1114637804)]);
        }
        _countRunner = null;
        #endregion

        // Ceiling division. Example: with a page size of 50, 100 records give 2 pages, 120 records
        // give 2 + 1 = 3, and 0 records give 0.
        if (recordCount % AppSettings.RecordPageSize == 0L)
        {
            pageCount = recordCount / AppSettings.RecordPageSize;
        }
        else
        {
            pageCount = recordCount / AppSettings.RecordPageSize + 1L;
        }
        _pageMax = pageCount;

        // Example: viewing index 2 (the third page) after a filter cuts the result to 2 pages
        // gives 3 > 2, so the view goes back to index 0. With 0 pages the same test also gives 0.
        if (_pageCurrent + 1L > pageCount)
        {
            _pageCurrent = 0L;
        }

        #region << Paging Buttons >>
        // With zero or one page both buttons are off. On the first page only Next is on, and on
        // the last only Prev is on.
        if (pageCount == 1L || pageCount == 0L)
        {
            this.btnPrevPage.Enabled = false;
            this.btnNextPage.Enabled = false;
        }
        else if (_pageCurrent + 1L == 1L)
        {
            this.btnPrevPage.Enabled = false;
            this.btnNextPage.Enabled = true;
        }
        else if (_pageCurrent + 1L == _pageMax)
        {
            this.btnPrevPage.Enabled = true;
            this.btnNextPage.Enabled = false;
        }
        else
        {
            this.btnPrevPage.Enabled = true;
            this.btnNextPage.Enabled = true;
        }
        #endregion

        #region << Paging Text >>
        // The pager shows the one-based page number and the page count, joined by string-table
        // text.
        if (pageCount == 0L)
        {
            lblPager.Text = StringTable.ains(1114678098);
        }
        else
        {
            lblPager.Text = StringTable.ains(1114637720) + (_pageCurrent + 1L).ToString() + StringTable.ains(1114637715) + pageCount.ToString();
        }

        if (recordCount > 0L)
        {
            lblFound.Text = StringTable.ains(1114637709) + recordCount.ToString() + StringTable.ains(1114670870);
        }
        else
        {
            lblFound.Text = StringTable.ains(1114637728);
        }
        #endregion

        #region << Page Records >>
        // Appends the mapped sort column and direction. It then appends the page size and a row
        // offset of _pageCurrent times the page size; for example, index 2 with a size of 50 gives
        // 100.
        if (chkSortAscending.Checked)
        {
            pageSql = pageSql + StringTable.ains(1114636869) + this.GetSortColumn(cmbSortField.Text) + StringTable.ains(1114636918);
        }
        else
        {
            pageSql = pageSql + StringTable.ains(1114636869) + this.GetSortColumn(cmbSortField.Text) + StringTable.ains(1114636898);
        }
        pageSql = pageSql + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (_pageCurrent * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);

        _pageRunner.SetSql(pageSql);
        this.AddQueryParameters(_pageRunner, days, fromDate, endDate);

        dt = null;
        if (_pageRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }

        // Adds a display-only column derived from the record kind. Alt-kind rows get one status
        // caption and every other row gets the other. Grid_Click reads this column to enable the
        // status button.
        dt.Columns.Add(StringTable.ains(1114637910), typeof(string));
        foreach (DataRow row in dt.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1114687429)]).Equals(DocumentTypes.TransactionEntry2Alt))
            {
                row[StringTable.ains(1114637910)] = StringTable.ains(1114699976);
            }
            else
            {
                row[StringTable.ains(1114637910)] = StringTable.ains(1114699996);
            }
        }
        #endregion

        // Remembers the first selected row handle before rebinding. If nothing is selected,
        // indexing the empty array throws and -1 is kept. The same handle is reselected
        // afterwards, so after a sort or page change it can point to a different record.
        int selectRow = -1;
        try
        {
            selectRow = gridViewRecords.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        // Multi-row selection lets status changes and deletes act on several records at once.
        this.gridViewRecords.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        this.gridViewRecords.OptionsSelection.MultiSelect = true;
        gridRecords.DataSource = dt;
        _pageRunner = null;

        gridViewRecords.ClearSelection();
        gridViewRecords.SelectRow(selectRow);
    }

    /// <summary>
    /// The reason from the Insert permission check is passed on to the entry form. If
    /// ValueConverter.IsFormOpen returns true, the new form is dropped without being shown.
    /// </summary>
    private void NewRecord_Click(object sender, EventArgs e)
    {
        string reason;
        if (!_permissionChecker.CheckPermission(StringTable.ains(1115478831), PermissionChecker.AccessLevel.Insert, true, out reason))
        {
            return;
        }

        TransactionEntryForm2 frm = new TransactionEntryForm2(DocumentTypes.TransactionEntry2);
        frm.AuthorizationReason = reason;
        if (ValueConverter.IsFormOpen(frm, this.MdiParent, false, true))
        {
            frm = null;
            return;
        }
        frm.MdiParent = this.MdiParent;
        frm.Show();
    }

    /// <summary>
    /// A standard license skips the Update check and leaves the reason empty. Only the first
    /// selected row is opened. A missing selection or null cell value throws, and a message is
    /// shown instead.
    /// </summary>
    private void EditRecord_Click(object sender, EventArgs e)
    {
        TransactionEntryForm2 frm;
        int selectedRow;
        string recordNo, recordKind;
        string reason = string.Empty;

        if (!AppSettings.StandardLicense && !_permissionChecker.CheckPermission(StringTable.ains(1115478831), PermissionChecker.AccessLevel.Update, true, out reason))
        {
            return;
        }

        selectedRow = -1;
        recordNo = string.Empty;
        recordKind = string.Empty;
        try
        {
            selectedRow = gridViewRecords.GetSelectedRows()[0];
            recordNo = gridViewRecords.GetRowCellValue(selectedRow, StringTable.ains(1114684745)).ToString();
            recordKind = gridViewRecords.GetRowCellValue(selectedRow, StringTable.ains(1114687429)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        frm = new TransactionEntryForm2(recordNo, recordKind);
        frm.AuthorizationReason = reason;
        if (ValueConverter.IsFormOpen(frm, this.MdiParent, false, true, recordNo))
        {
            frm = null;
            return;
        }
        frm.MdiParent = this.MdiParent;
        frm.Show();
    }

    /// <summary>
    /// Needs Delete permission, a non-empty selection and a Yes answer. Each selected record is
    /// then deleted in its own batch. Row handles stay valid inside the loop because DeleteRecord
    /// does not rebind the grid, and RefreshData runs once at the end.
    /// </summary>
    private void DeleteRecords_Click(object sender, EventArgs e)
    {
        int count;
        string recordNo, recordKind, reason;

        if (!_permissionChecker.CheckPermission(StringTable.ains(1115478831), PermissionChecker.AccessLevel.Delete, true, out reason))
        {
            return;
        }

        recordNo = string.Empty;
        recordKind = string.Empty;
        count = 0;

        if (gridViewRecords.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.ains(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.ains(1114797865)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        foreach (int eachRow in gridViewRecords.GetSelectedRows())
        {
            count++;
            recordNo = gridViewRecords.GetRowCellValue(eachRow, StringTable.ains(1114684745)).ToString();
            recordKind = gridViewRecords.GetRowCellValue(eachRow, StringTable.ains(1114687429)).ToString();
            this.DeleteRecord(true, recordNo, recordKind, reason);
        }

        if (count == 0)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        this.RefreshData();
    }

    /// <summary>
    /// Queues everything for one record in a single writer: journal header, payment removal,
    /// reversal entries, then the detail rows and the header row. It executes them together. The
    /// reversal step reads detail rows right away, while the deletes are only queued, so the rows
    /// it needs are still there. The progress values track queuing, not execution.
    /// </summary>
    private void DeleteRecord(bool popupMessage, string recordNo, string recordKind, string reason)
    {
        ValueConverter.SetProgress(0);

        string errorMessage = string.Empty;
        RecordWriter3 writer = new RecordWriter3();
        _journalWriter.WriteHeader(recordNo, ref writer);
        _priceCalculator.RemovePaymentEntries(recordNo, recordKind, ref writer);
        this.ReverseEntries(recordNo, ref writer);
        // If any of the three ref calls leaves the writer null, an error naming the record number
        // is shown. Nothing queued is executed.
        if (writer == null)
        {
            ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordNo), errorMessage);
            return;
        }
        ValueConverter.SetProgress(30);

        writer.Begin(RecordWriter3.BatchAction.Delete, _detailTable);
        // Detail and header rows are both matched on the same field equal to the record number.
        writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), recordNo, string.Empty);
        writer.EndCommand();
        ValueConverter.SetProgress(60);

        writer.Begin(RecordWriter3.BatchAction.Delete, _headerTable);
        writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), recordNo, string.Empty);
        writer.EndCommand();
        ValueConverter.SetProgress(100);

        int result = writer.Execute(out errorMessage);
        writer = null;
        if (result == 0)
        {
            // On success an audit entry is written with the user, machine, office, time and the
            // permission reason.
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.RecordDeleted, string.Empty, StringTable.ains(1115481234), string.Empty, recordNo, NoOpHelper.AuditSource.User, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, reason);
            return;
        }

        ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordNo), errorMessage);
    }

    /// <summary>
    /// For each detail row of the record, a report entry is queued with both amounts negated. For
    /// example, 250.00 becomes -250.00, and its local amount changes sign the same way. The local
    /// amount is passed before the amount.
    /// </summary>
    private void ReverseEntries(string recordNo, ref RecordWriter3 writer)
    {
        DataTable dt;
        string sql = string.Empty;
        string account, currency;
        decimal amount = 0m;
        decimal localAmount = 0m;

        account = string.Empty;
        currency = string.Empty;
        dt = null;

        sql = StringTable.ains(1114673202) + _detailTable + StringTable.ains(1114642255);
        _queryRunner.SetSql(sql);
        _queryRunner.AddParameter(StringTable.ains(1114698231), recordNo);

        // If the detail query fails, the writer is cleared so the deletes that follow do not run.
        // If it returns nothing, no reversal entries are queued.
        if (_queryRunner.Query(_detailTable, ref dt, true) > 0)
        {
            writer = null;
            return;
        }
        if (dt == null)
        {
            return;
        }

        foreach (DataRow row in dt.Rows)
        {
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
            localAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
            account = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
            currency = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
            _reportService.WriteEntryReport(account, currency, localAmount * decimal.MinusOne, amount * decimal.MinusOne, ref writer);
        }
    }

    /// <summary>
    /// F9, F11 and F12 run new, edit and delete only while the matching button is enabled. F5
    /// focuses the filter, F6 focuses the grid and selects the focused row, and Ctrl+End closes the
    /// form. F7, F8 and F10 do nothing.
    /// </summary>
    private void HandleShortcut(Keys key, bool control, ref bool keyHandled)
    {
        keyHandled = true;

        switch (key)
        {
            case Keys.F7:
                {
                    break;
                }
            case Keys.F8:
                {
                    break;
                }
            case Keys.F9:
                {
                    if (btnNew.Enabled)
                    {
                        NewRecord_Click(null, null);
                    }
                    break;
                }
            case Keys.F10:
                {
                    break;
                }
            case Keys.F11:
                {
                    if (btnEdit.Enabled)
                    {
                        EditRecord_Click(null, null);
                    }
                    break;
                }
            case Keys.F12:
                {
                    if (btnDelete.Enabled)
                    {
                        DeleteRecords_Click(null, null);
                    }
                    break;
                }
            case Keys.F5:
                {
                    txtFilter.Focus();
                    break;
                }
            case Keys.F6:
                {
                    gridRecords.Focus();
                    int rowHandle = gridViewRecords.GetFocusedDataSourceRowIndex();
                    gridViewRecords.SelectRow(rowHandle);
                    gridViewRecords.FocusedRowHandle = rowHandle;
                    break;
                }
            case Keys.End:
                {
                    if (control)
                    {
                        Close_Click(null, null);
                    }
                    break;
                }
        }
    }
    #endregion

    #region << Control Events >>
    /// <summary>
    /// The two buttons act as a pair. Checking ascending unchecks descending, whose handler sees it
    /// unchecked and sets ascending again, which is already set, then refreshes. Control then
    /// returns here and refreshes a second time, so one click can run two queries.
    /// </summary>
    private void SortAscending_CheckedChanged(object sender, EventArgs e)
    {
        if (chkSortAscending.Checked)
        {
            chkSortDescending.Checked = false;
        }
        else
        {
            chkSortDescending.Checked = true;
        }
        this.RefreshData();
    }

    /// <summary>
    /// Mirror of the ascending handler. Unchecking either button checks the other, so one of the
    /// pair stays checked.
    /// </summary>
    private void SortDescending_CheckedChanged(object sender, EventArgs e)
    {
        if (chkSortDescending.Checked)
        {
            chkSortAscending.Checked = false;
        }
        else
        {
            chkSortAscending.Checked = true;
        }
        this.RefreshData();
    }

    /// <summary>
    /// Enter in the filter box runs the search without a page reset; RefreshData goes back to the
    /// first page only when the index is out of range.
    /// </summary>
    private void Filter_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this.RefreshData();
        }
    }

    /// <summary>
    /// A new day range starts again from the first page.
    /// </summary>
    private void Days_SelectedIndexChanged(object sender, EventArgs e)
    {
        _pageCurrent = 0L;
        this.RefreshData();
    }

    private void SortField_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void Days_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void Grid_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control)
        {
            ValueConverter.HandleShortcut(e.KeyCode, cmbDays, btnNew);
        }
    }

    private void Grid_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void Filter_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void SortField_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// Suppresses the grid's built-in menu so that only the custom menu from GridView_MouseUp
    /// appears.
    /// </summary>
    private void GridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// In read-only mode the right-click menu is skipped, so new, edit and delete cannot be reached
    /// from it.
    /// </summary>
    private void GridView_MouseUp(object sender, MouseEventArgs e)
    {
        if (_readOnlyMode)
        {
            return;
        }
        if (e.Button == MouseButtons.Right)
        {
            _gridMenu.ShowGridMenu(gridRecords, e.Location, Control.MousePosition);
        }
    }

    private void Status_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.RefreshData();
    }

    /// <summary>
    /// Enables the status button for one status caption and disables it for the other, based on the
    /// first selected row. Any other value, or an exception such as no selection, leaves the button
    /// as it was.
    /// </summary>
    private void Grid_Click(object sender, EventArgs e)
    {
        string status = string.Empty;
        try
        {
            _selectedRow = gridViewRecords.GetSelectedRows()[0];
            status = gridViewRecords.GetRowCellValue(_selectedRow, StringTable.ains(1114637910)).ToString();

            if (status.Equals(StringTable.ains(1114699976)))
            {
                ddbStatus.Enabled = false;
            }
            else if (status.Equals(StringTable.ains(1114699996)))
            {
                ddbStatus.Enabled = true;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Changing either date resets to the first page before querying.
    /// </summary>
    private void StartDate_EditValueChanged(object sender, EventArgs e)
    {
        _pageCurrent = 0L;
        this.RefreshData();
    }

    private void EndDate_EditValueChanged(object sender, EventArgs e)
    {
        _pageCurrent = 0L;
        this.RefreshData();
    }

    /// <summary>
    /// Import needs View permission. The dialog is modal, and the list refreshes after it closes
    /// whatever the outcome.
    /// </summary>
    private void Import_Click(object sender, EventArgs e)
    {
        string reason;
        if (!_permissionChecker.CheckPermission(StringTable.ains(1115480970), PermissionChecker.AccessLevel.View, true, out reason))
        {
            return;
        }

        new SpreadsheetImportForm(StringTable.ains(1114698946)) { AuditDetail = reason }.ShowDialog();
        this.RefreshData();
    }

    private void GridView_DragObjectDrop(object sender, DragObjectDropEventArgs e)
    {
        // A column dropped while hidden is added once to the hidden list and saved. A column shown
        // again is removed from the list.
        string columnName = ((GridColumn)e.DragObject).FieldName;
        _hiddenColumns.RemoveAll(c => c == columnName);
        if (!((GridColumn)e.DragObject).Visible)
        {
            _hiddenColumns.Add(columnName);
        }

        // The list is joined with a string-table separator and saved under a settings key.
        // SetupGrid splits this setting on commas the next time the form loads.
        string[] columnData = _hiddenColumns.ToArray();
        AppSettings.RecordBrowser3HiddenColumns = string.Join(StringTable.ains(1114675228), columnData);
        _userSettings.SaveValue(StringTable.ains(1114754336), AppSettings.RecordBrowser3HiddenColumns);
    }

    /// <summary>
    /// On confirm, the chooser's column list replaces the setting and is saved. The open grid and
    /// _hiddenColumns are left as they are; SetupGrid applies the setting when the form next loads.
    /// </summary>
    private void Columns_Click(object sender, EventArgs e)
    {
        ColumnChooserForm frm = new ColumnChooserForm(AppSettings.RecordBrowser3HiddenColumns);
        frm.ShowDialog();
        if (frm.IsConfirmed())
        {
            AppSettings.RecordBrowser3HiddenColumns = frm.GetColumnList();
            _userSettings.SaveValue(StringTable.ains(1114754336), AppSettings.RecordBrowser3HiddenColumns);
        }
    }
    #endregion

    #region << Designer >>
    /// <summary>
    /// Disposes the designer container when it exists, then lets the base form release its own
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Docks the filter panel at the top, fills the rest with the grid panel, and docks the button
    /// bar at its bottom. It also wires the event handlers, starts the status combo and its label
    /// hidden, and sets KeyPreview so Form_KeyDown receives keys first.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordBrowserForm3));
        this.btnEdit = new SimpleButton();
        this.pnlFilter = new PanelControl();
        this.btnColumns = new SimpleButton();
        this.dateEnd = new DateEdit();
        this.dateStart = new DateEdit();
        this.cmbStatus = new ComboBoxEdit();
        this.lblDateTo = new Label();
        this.lblStatus = new Label();
        this.lblDateFrom = new Label();
        this.lblDaysSuffix = new Label();
        this.cmbDays = new ComboBoxEdit();
        this.lblDays = new Label();
        this.chkSortDescending = new CheckButton();
        this.chkSortAscending = new CheckButton();
        this.cmbSortField = new ComboBoxEdit();
        this.lblSortField = new Label();
        this.btnClear = new SimpleButton();
        this.btnSearch = new SimpleButton();
        this.lblFound = new Label();
        this.txtFilter = new TextEdit();
        this.lblFilter = new Label();
        this.lblPager = new Label();
        this.gridRecords = new GridControl();
        this.gridViewRecords = new GridView();
        this.pnlButtons = new PanelControl();
        this.ddbStatus = new DropDownButton();
        this.btnImport = new SimpleButton();
        this.pnlRight = new Panel();
        this.btnExtra = new SimpleButton();
        this.btnClose = new SimpleButton();
        this.btnDelete = new SimpleButton();
        this.btnNew = new SimpleButton();
        this.btnNextPage = new SimpleButton();
        this.btnPrevPage = new SimpleButton();
        this.pnlGrid = new PanelControl();
        this.pnlMain = new PanelControl();
        ((ISupportInitialize)(this.pnlFilter)).BeginInit();
        this.pnlFilter.SuspendLayout();
        ((ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
        ((ISupportInitialize)(this.dateStart.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateStart.Properties)).BeginInit();
        ((ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
        ((ISupportInitialize)(this.cmbDays.Properties)).BeginInit();
        ((ISupportInitialize)(this.cmbSortField.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtFilter.Properties)).BeginInit();
        ((ISupportInitialize)(this.gridRecords)).BeginInit();
        ((ISupportInitialize)(this.gridViewRecords)).BeginInit();
        ((ISupportInitialize)(this.pnlButtons)).BeginInit();
        this.pnlButtons.SuspendLayout();
        this.pnlRight.SuspendLayout();
        ((ISupportInitialize)(this.pnlGrid)).BeginInit();
        this.pnlGrid.SuspendLayout();
        ((ISupportInitialize)(this.pnlMain)).BeginInit();
        this.pnlMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnEdit
        // 
        this.btnEdit.Image = ((Image)(resources.GetObject(StringTable.ains(1114689039))));
        this.btnEdit.Location = new Point(258, 6);
        this.btnEdit.Name = StringTable.ains(1114689075);
        this.btnEdit.Size = new Size(84, 24);
        this.btnEdit.TabIndex = 3;
        this.btnEdit.Text = StringTable.ains(1114637010);
        this.btnEdit.Click += new EventHandler(this.EditRecord_Click);
        // 
        // pnlFilter
        // 
        this.pnlFilter.BorderStyle = BorderStyles.NoBorder;
        this.pnlFilter.Controls.Add(this.btnColumns);
        this.pnlFilter.Controls.Add(this.dateEnd);
        this.pnlFilter.Controls.Add(this.dateStart);
        this.pnlFilter.Controls.Add(this.cmbStatus);
        this.pnlFilter.Controls.Add(this.lblDateTo);
        this.pnlFilter.Controls.Add(this.lblStatus);
        this.pnlFilter.Controls.Add(this.lblDateFrom);
        this.pnlFilter.Controls.Add(this.lblDaysSuffix);
        this.pnlFilter.Controls.Add(this.cmbDays);
        this.pnlFilter.Controls.Add(this.lblDays);
        this.pnlFilter.Controls.Add(this.chkSortDescending);
        this.pnlFilter.Controls.Add(this.chkSortAscending);
        this.pnlFilter.Controls.Add(this.cmbSortField);
        this.pnlFilter.Controls.Add(this.lblSortField);
        this.pnlFilter.Controls.Add(this.btnClear);
        this.pnlFilter.Controls.Add(this.btnSearch);
        this.pnlFilter.Controls.Add(this.lblFound);
        this.pnlFilter.Controls.Add(this.txtFilter);
        this.pnlFilter.Controls.Add(this.lblFilter);
        this.pnlFilter.Dock = DockStyle.Top;
        this.pnlFilter.Location = new Point(0, 0);
        this.pnlFilter.Name = StringTable.ains(1114685133);
        this.pnlFilter.Size = new Size(863, 89);
        this.pnlFilter.TabIndex = 0;
        // 
        // btnColumns
        // 
        this.btnColumns.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.btnColumns.Image = ((Image)(resources.GetObject(StringTable.ains(1114883526))));
        this.btnColumns.Location = new Point(830, 61);
        this.btnColumns.Name = StringTable.ains(1114883566);
        this.btnColumns.Size = new Size(27, 22);
        this.btnColumns.TabIndex = 77;
        this.btnColumns.TabStop = false;
        this.btnColumns.Click += new EventHandler(this.Columns_Click);
        // 
        // dateEnd
        // 
        this.dateEnd.EditValue = null;
        this.dateEnd.Location = new Point(551, 37);
        this.dateEnd.Name = StringTable.ains(1114686818);
        this.dateEnd.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.dateEnd.Properties.Appearance.Options.UseFont = true;
        this.dateEnd.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateEnd.Properties.ValidateOnEnterKey = true;
        this.dateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dateEnd.Size = new Size(118, 20);
        this.dateEnd.TabIndex = 72;
        this.dateEnd.EditValueChanged += new EventHandler(this.EndDate_EditValueChanged);
        // 
        // dateStart
        // 
        this.dateStart.EditValue = null;
        this.dateStart.Location = new Point(397, 37);
        this.dateStart.Name = StringTable.ains(1114686740);
        this.dateStart.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.dateStart.Properties.Appearance.Options.UseFont = true;
        this.dateStart.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateStart.Properties.ValidateOnEnterKey = true;
        this.dateStart.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dateStart.Size = new Size(118, 20);
        this.dateStart.TabIndex = 69;
        this.dateStart.EditValueChanged += new EventHandler(this.StartDate_EditValueChanged);
        // 
        // cmbStatus
        // 
        this.cmbStatus.Location = new Point(180, 201);
        this.cmbStatus.Name = StringTable.ains(1114637006);
        this.cmbStatus.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cmbStatus.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cmbStatus.Size = new Size(84, 20);
        this.cmbStatus.TabIndex = 21;
        this.cmbStatus.Visible = false;
        this.cmbStatus.SelectedIndexChanged += new EventHandler(this.Status_SelectedIndexChanged);
        // 
        // lblDateTo
        // 
        this.lblDateTo.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblDateTo.Location = new Point(521, 37);
        this.lblDateTo.Name = StringTable.ains(1114693549);
        this.lblDateTo.Size = new Size(26, 18);
        this.lblDateTo.TabIndex = 71;
        this.lblDateTo.Text = StringTable.ains(1114686796);
        this.lblDateTo.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblStatus
        // 
        this.lblStatus.Location = new Point(50, 201);
        this.lblStatus.Name = StringTable.ains(1114637052);
        this.lblStatus.Size = new Size(133, 18);
        this.lblStatus.TabIndex = 20;
        this.lblStatus.Text = StringTable.ains(1114637038);
        this.lblStatus.TextAlign = ContentAlignment.MiddleRight;
        this.lblStatus.Visible = false;
        // 
        // lblDateFrom
        // 
        this.lblDateFrom.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblDateFrom.Location = new Point(326, 37);
        this.lblDateFrom.Name = StringTable.ains(1114692412);
        this.lblDateFrom.Size = new Size(69, 18);
        this.lblDateFrom.TabIndex = 70;
        this.lblDateFrom.Text = StringTable.ains(1114686639);
        this.lblDateFrom.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblDaysSuffix
        // 
        this.lblDaysSuffix.Location = new Point(398, 203);
        this.lblDaysSuffix.Name = StringTable.ains(1114692529);
        this.lblDaysSuffix.Size = new Size(133, 18);
        this.lblDaysSuffix.TabIndex = 8;
        this.lblDaysSuffix.Text = StringTable.ains(1114636941);
        this.lblDaysSuffix.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cmbDays
        // 
        this.cmbDays.Location = new Point(348, 203);
        this.cmbDays.Name = StringTable.ains(1114636977);
        this.cmbDays.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cmbDays.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cmbDays.Size = new Size(44, 20);
        this.cmbDays.TabIndex = 7;
        this.cmbDays.SelectedIndexChanged += new EventHandler(this.Days_SelectedIndexChanged);
        this.cmbDays.KeyDown += new KeyEventHandler(this.Days_KeyDown);
        // 
        // lblDays
        // 
        this.lblDays.Location = new Point(215, 203);
        this.lblDays.Name = StringTable.ains(1114692497);
        this.lblDays.Size = new Size(136, 18);
        this.lblDays.TabIndex = 6;
        this.lblDays.Text = StringTable.ains(1114636973);
        this.lblDays.TextAlign = ContentAlignment.MiddleRight;
        // 
        // chkSortDescending
        // 
        this.chkSortDescending.Image = ((Image)(resources.GetObject(StringTable.ains(1114637131))));
        this.chkSortDescending.ImageLocation = ImageLocation.MiddleCenter;
        this.chkSortDescending.Location = new Point(295, 35);
        this.chkSortDescending.Name = StringTable.ains(1114637170);
        this.chkSortDescending.Size = new Size(27, 25);
        this.chkSortDescending.TabIndex = 12;
        this.chkSortDescending.CheckedChanged += new EventHandler(this.SortDescending_CheckedChanged);
        // 
        // chkSortAscending
        // 
        this.chkSortAscending.Image = ((Image)(resources.GetObject(StringTable.ains(1114637155))));
        this.chkSortAscending.ImageLocation = ImageLocation.MiddleCenter;
        this.chkSortAscending.Location = new Point(268, 35);
        this.chkSortAscending.Name = StringTable.ains(1114637065);
        this.chkSortAscending.Size = new Size(27, 25);
        this.chkSortAscending.TabIndex = 11;
        this.chkSortAscending.CheckedChanged += new EventHandler(this.SortAscending_CheckedChanged);
        // 
        // cmbSortField
        // 
        this.cmbSortField.Location = new Point(114, 37);
        this.cmbSortField.Name = StringTable.ains(1114637113);
        this.cmbSortField.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cmbSortField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cmbSortField.Size = new Size(150, 20);
        this.cmbSortField.TabIndex = 10;
        this.cmbSortField.SelectedIndexChanged += new EventHandler(this.SortField_SelectedIndexChanged);
        this.cmbSortField.Enter += new EventHandler(this.SortField_Enter);
        this.cmbSortField.KeyDown += new KeyEventHandler(this.SortField_KeyDown);
        // 
        // lblSortField
        // 
        this.lblSortField.Location = new Point(12, 37);
        this.lblSortField.Name = StringTable.ains(1114693770);
        this.lblSortField.Size = new Size(96, 18);
        this.lblSortField.TabIndex = 9;
        this.lblSortField.Text = StringTable.ains(1114637109);
        this.lblSortField.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnClear
        // 
        this.btnClear.Image = ((Image)(resources.GetObject(StringTable.ains(1114637275))));
        this.btnClear.ImageLocation = ImageLocation.MiddleCenter;
        this.btnClear.Location = new Point(693, 10);
        this.btnClear.Name = StringTable.ains(1114637250);
        this.btnClear.Size = new Size(42, 24);
        this.btnClear.TabIndex = 3;
        this.btnClear.Click += new EventHandler(this.Clear_Click);
        // 
        // btnSearch
        // 
        this.btnSearch.Image = ((Image)(resources.GetObject(StringTable.ains(1114637299))));
        this.btnSearch.ImageLocation = ImageLocation.MiddleCenter;
        this.btnSearch.Location = new Point(648, 10);
        this.btnSearch.Name = StringTable.ains(1114637287);
        this.btnSearch.Size = new Size(42, 24);
        this.btnSearch.TabIndex = 2;
        this.btnSearch.Click += new EventHandler(this.Search_Click);
        // 
        // lblFound
        // 
        this.lblFound.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.lblFound.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFound.Location = new Point(605, 61);
        this.lblFound.Name = StringTable.ains(1114637205);
        this.lblFound.Size = new Size(219, 18);
        this.lblFound.TabIndex = 13;
        this.lblFound.Text = StringTable.ains(1114637728);
        this.lblFound.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtFilter
        // 
        this.txtFilter.Location = new Point(114, 12);
        this.txtFilter.Name = StringTable.ains(1114637185);
        this.txtFilter.Size = new Size(530, 20);
        this.txtFilter.TabIndex = 1;
        this.txtFilter.Enter += new EventHandler(this.Filter_Enter);
        this.txtFilter.KeyDown += new KeyEventHandler(this.Filter_KeyDown);
        // 
        // lblFilter
        // 
        this.lblFilter.Location = new Point(12, 12);
        this.lblFilter.Name = StringTable.ains(1114692573);
        this.lblFilter.Size = new Size(96, 18);
        this.lblFilter.TabIndex = 0;
        this.lblFilter.Text = StringTable.ains(1114637234);
        this.lblFilter.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblPager
        // 
        this.lblPager.Location = new Point(39, 10);
        this.lblPager.Name = StringTable.ains(1114637221);
        this.lblPager.Size = new Size(72, 18);
        this.lblPager.TabIndex = 1;
        this.lblPager.Text = StringTable.ains(1114636373);
        this.lblPager.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // gridRecords
        // 
        this.gridRecords.Dock = DockStyle.Fill;
        this.gridRecords.Location = new Point(0, 0);
        this.gridRecords.MainView = this.gridViewRecords;
        this.gridRecords.Name = StringTable.ains(1114686157);
        this.gridRecords.Size = new Size(863, 348);
        this.gridRecords.TabIndex = 1;
        this.gridRecords.ViewCollection.AddRange(new BaseView[] {
            this.gridViewRecords});
        this.gridRecords.Click += new EventHandler(this.Grid_Click);
        this.gridRecords.Enter += new EventHandler(this.Grid_Enter);
        this.gridRecords.KeyDown += new KeyEventHandler(this.Grid_KeyDown);
        // 
        // gridViewRecords
        // 
        this.gridViewRecords.GridControl = this.gridRecords;
        this.gridViewRecords.Name = StringTable.ains(1114686202);
        this.gridViewRecords.OptionsView.ColumnAutoWidth = false;
        this.gridViewRecords.OptionsView.ShowGroupPanel = false;
        this.gridViewRecords.DragObjectDrop += new DragObjectDropEventHandler(this.GridView_DragObjectDrop);
        this.gridViewRecords.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
        this.gridViewRecords.MouseUp += new MouseEventHandler(this.GridView_MouseUp);
        // 
        // pnlButtons
        // 
        this.pnlButtons.BorderStyle = BorderStyles.NoBorder;
        this.pnlButtons.Controls.Add(this.ddbStatus);
        this.pnlButtons.Controls.Add(this.btnImport);
        this.pnlButtons.Controls.Add(this.lblPager);
        this.pnlButtons.Controls.Add(this.btnEdit);
        this.pnlButtons.Controls.Add(this.pnlRight);
        this.pnlButtons.Controls.Add(this.btnDelete);
        this.pnlButtons.Controls.Add(this.btnNew);
        this.pnlButtons.Controls.Add(this.btnNextPage);
        this.pnlButtons.Controls.Add(this.btnPrevPage);
        this.pnlButtons.Dock = DockStyle.Bottom;
        this.pnlButtons.Location = new Point(0, 348);
        this.pnlButtons.Name = StringTable.ains(1114686880);
        this.pnlButtons.Size = new Size(863, 36);
        this.pnlButtons.TabIndex = 0;
        // 
        // ddbStatus
        // 
        this.ddbStatus.Image = ((Image)(resources.GetObject(StringTable.ains(1114636357))));
        this.ddbStatus.Location = new Point(537, 5);
        this.ddbStatus.Name = StringTable.ains(1114636392);
        this.ddbStatus.Size = new Size(136, 24);
        this.ddbStatus.TabIndex = 15;
        this.ddbStatus.Text = StringTable.ains(1114636389);
        // 
        // btnImport
        // 
        this.btnImport.Image = ((Image)(resources.GetObject(StringTable.ains(1114795027))));
        this.btnImport.Location = new Point(438, 6);
        this.btnImport.Name = StringTable.ains(1114795065);
        this.btnImport.Size = new Size(93, 24);
        this.btnImport.TabIndex = 14;
        this.btnImport.Text = StringTable.ains(1115481008);
        this.btnImport.Click += new EventHandler(this.Import_Click);
        // 
        // pnlRight
        // 
        this.pnlRight.Controls.Add(this.btnExtra);
        this.pnlRight.Controls.Add(this.btnClose);
        this.pnlRight.Dock = DockStyle.Right;
        this.pnlRight.Location = new Point(677, 0);
        this.pnlRight.Name = StringTable.ains(1114696445);
        this.pnlRight.Size = new Size(186, 36);
        this.pnlRight.TabIndex = 5;
        // 
        // btnExtra
        // 
        this.btnExtra.Image = ((Image)(resources.GetObject(StringTable.ains(1114636299))));
        this.btnExtra.Location = new Point(6, 6);
        this.btnExtra.Name = StringTable.ains(1114636336);
        this.btnExtra.Size = new Size(84, 24);
        this.btnExtra.TabIndex = 0;
        this.btnExtra.Text = StringTable.ains(1114636335);
        // 
        // btnClose
        // 
        this.btnClose.Image = ((Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btnClose.Location = new Point(96, 6);
        this.btnClose.Name = StringTable.ains(1114686969);
        this.btnClose.Size = new Size(84, 24);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = StringTable.ains(1114686952);
        this.btnClose.Click += new EventHandler(this.Close_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.Image = ((Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.btnDelete.Location = new Point(348, 6);
        this.btnDelete.Name = StringTable.ains(1114676770);
        this.btnDelete.Size = new Size(84, 24);
        this.btnDelete.TabIndex = 4;
        this.btnDelete.Text = StringTable.ains(1114636507);
        this.btnDelete.Click += new EventHandler(this.DeleteRecords_Click);
        // 
        // btnNew
        // 
        this.btnNew.Image = ((Image)(resources.GetObject(StringTable.ains(1114689233))));
        this.btnNew.Location = new Point(168, 6);
        this.btnNew.Name = StringTable.ains(1114689221);
        this.btnNew.Size = new Size(84, 24);
        this.btnNew.TabIndex = 2;
        this.btnNew.Text = StringTable.ains(1114636488);
        this.btnNew.Click += new EventHandler(this.NewRecord_Click);
        // 
        // btnNextPage
        // 
        this.btnNextPage.Image = ((Image)(resources.GetObject(StringTable.ains(1114636486))));
        this.btnNextPage.Location = new Point(114, 6);
        this.btnNextPage.Name = StringTable.ains(1114636525);
        this.btnNextPage.Size = new Size(30, 23);
        this.btnNextPage.TabIndex = 1;
        this.btnNextPage.Click += new EventHandler(this.NextPage_Click);
        // 
        // btnPrevPage
        // 
        this.btnPrevPage.Image = ((Image)(resources.GetObject(StringTable.ains(1114636446))));
        this.btnPrevPage.Location = new Point(6, 6);
        this.btnPrevPage.Name = StringTable.ains(1114636421);
        this.btnPrevPage.Size = new Size(30, 23);
        this.btnPrevPage.TabIndex = 0;
        this.btnPrevPage.Click += new EventHandler(this.PrevPage_Click);
        // 
        // pnlGrid
        // 
        this.pnlGrid.BorderStyle = BorderStyles.NoBorder;
        this.pnlGrid.Controls.Add(this.gridRecords);
        this.pnlGrid.Controls.Add(this.pnlButtons);
        this.pnlGrid.Dock = DockStyle.Fill;
        this.pnlGrid.Location = new Point(0, 89);
        this.pnlGrid.Name = StringTable.ains(1114636470);
        this.pnlGrid.Size = new Size(863, 384);
        this.pnlGrid.TabIndex = 1;
        // 
        // pnlMain
        // 
        this.pnlMain.BorderStyle = BorderStyles.NoBorder;
        this.pnlMain.Controls.Add(this.pnlGrid);
        this.pnlMain.Controls.Add(this.pnlFilter);
        this.pnlMain.Dock = DockStyle.Fill;
        this.pnlMain.Location = new Point(0, 0);
        this.pnlMain.Name = StringTable.ains(1114636634);
        this.pnlMain.Size = new Size(863, 473);
        this.pnlMain.TabIndex = 0;
        // 
        // RecordBrowserForm3
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(863, 473);
        this.Controls.Add(this.pnlMain);
        this.Icon = ((Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115478994);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1115480996);
        this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new EventHandler(this.RecordBrowserForm3_Load);
        this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
        this.Resize += new EventHandler(this.Form_Resize);
        ((ISupportInitialize)(this.pnlFilter)).EndInit();
        this.pnlFilter.ResumeLayout(false);
        ((ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateEnd.Properties)).EndInit();
        ((ISupportInitialize)(this.dateStart.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateStart.Properties)).EndInit();
        ((ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
        ((ISupportInitialize)(this.cmbDays.Properties)).EndInit();
        ((ISupportInitialize)(this.cmbSortField.Properties)).EndInit();
        ((ISupportInitialize)(this.txtFilter.Properties)).EndInit();
        ((ISupportInitialize)(this.gridRecords)).EndInit();
        ((ISupportInitialize)(this.gridViewRecords)).EndInit();
        ((ISupportInitialize)(this.pnlButtons)).EndInit();
        this.pnlButtons.ResumeLayout(false);
        this.pnlRight.ResumeLayout(false);
        ((ISupportInitialize)(this.pnlGrid)).EndInit();
        this.pnlGrid.ResumeLayout(false);
        ((ISupportInitialize)(this.pnlMain)).EndInit();
        this.pnlMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
#endregion
