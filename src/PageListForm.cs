/*
 * Shows a paged grid of ledger entries for one of three list kinds, chosen by the menu path given
 * to the constructor, and lets the user filter, page, open, create and delete entries. Every
 * filter, paging and search control ends in RefreshGrid, which builds a count query and a page
 * query from the same WHERE text and parameters. It runs the count first to size the paging bar,
 * then fetches one page and adds a computed type caption column. The isLoaded flag keeps
 * RefreshGrid from querying until Load has set up the columns and default filter values. The
 * status drop-down updates a boolean column on every selected row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class PageListForm : XtraForm
{
    /// <summary>
    /// Built fresh at the start of each RefreshGrid call to fetch one page, and set to null once
    /// its table is bound to the grid.
    /// </summary>
    private QueryRunner pageQuery;

    /// <summary>
    /// Built fresh at the start of each RefreshGrid call to count all matching rows, and set to
    /// null after the count is read.
    /// </summary>
    private QueryRunner countQuery;

    private QueryRunner queryRunner;

    /// <summary>
    /// Page total from the last RefreshGrid; compared with pageIndex + 1 to tell whether the last
    /// page is showing.
    /// </summary>
    private long pageCount;

    /// <summary>
    /// Zero-based index of the page on screen. The paging handlers move it by one, date and
    /// report-time changes reset it to 0, and RefreshGrid resets it to 0 whenever it points past
    /// the last page.
    /// </summary>
    private long pageIndex;

    /// <summary>
    /// False until Load has run initCondition. RefreshGrid returns at once while it is false, so
    /// change events raised by InitializeComponent and initCondition run no query before the
    /// columns exist.
    /// </summary>
    private bool isLoaded;

    private PermissionChecker permissionChecker;

    private JournalWriter3 journalWriter;

    private PriceCalculator3 priceCalculator;

    /// <summary>
    /// Right-click menu shown by OnGridView_MouseUp; its item choices go to
    /// onSelectedIndexChanged_ConditionSearch.
    /// </summary>
    private GridContextMenu gridMenu;

    private GridContextMenu statusMenu;

    /// <summary>
    /// Caption of the third grid column. It is set from menuPath in initCondition before that
    /// column is added, and set again in Load.
    /// </summary>
    private string typeCaption = string.Empty;

    /// <summary>
    /// Compared with the three ActionKeys list keys to pick the document types, permission keys,
    /// entry form and audit labels. A value matching none of them leaves RefreshGrid with no type
    /// clause and makes the open handlers do nothing.
    /// </summary>
    private string menuPath = string.Empty;

    /// <summary>
    /// Main table. The status menu updates it, and the delete handler removes its row after the
    /// detail rows.
    /// </summary>
    private string tableName = StringTable.ains(1114646049);

    /// <summary>
    /// Detail table whose rows for a record are deleted before the main row.
    /// </summary>
    private string detailTableName = StringTable.ains(1114646228);

    private FilterState filterState = new FilterState();

    private FieldValidator fieldValidator = new FieldValidator(ConfigValues.Session);

    /// <summary>
    /// Row handle of the first selected row, recorded when the grid is clicked.
    /// </summary>
    private int selectedRowIndex = -1;

    /// <summary>
    /// barManager and popupMenu host the two status items. InitializeRightKeyMenu binds the manager
    /// to this form and the menu to the manager before it adds the items.
    /// </summary>
    private DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();

    private DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu();

    public PageListForm(string strMenuPath)
    {
        InitializeComponent();
        // Keeps RefreshGrid idle until Load finishes initCondition.
        isLoaded = false;
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        menuPath = strMenuPath;
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Order matters here: initCondition adds the columns and default filters while isLoaded is
    /// false, and only then is the flag set so that later changes query the database.
    /// </summary>
    private void PageListForm_Load(object sender, EventArgs e)
    {
        initCondition();
        InitializeRightKeyMenu();
        isLoaded = true;

        // The empty first item makes RefreshGrid match both document types. The other two strings
        // are the exact ones RefreshGrid compares against and writes into the computed type
        // column.
        comboBoxEdit_transType.Properties.Items.Clear();
        comboBoxEdit_transType.Properties.Items.Add(string.Empty);
        comboBoxEdit_transType.Properties.Items.Add(StringTable.ains(1114699996));
        comboBoxEdit_transType.Properties.Items.Add(StringTable.ains(1114699976));

        // isLoaded is already true, so this raises the check handler, which unchecks
        // checkButton_ok and refreshes. The explicit RefreshGrid then queries again.
        checkButton_erro.Checked = true;
        RefreshGrid();
        tool_btn_export.Visible = false;

        if (menuPath.Equals(ActionKeys.LedgerEntryFirstList))
        {
            Text = StringTable.ains(1114644707);
            typeCaption = StringTable.ains(1114644618);
        }
        else if (menuPath.Equals(ActionKeys.LedgerEntrySecondList))
        {
            Text = StringTable.ains(1114644670);
            typeCaption = StringTable.ains(1114644646);
        }
        else if (menuPath.Equals(ActionKeys.LedgerEntry4List))
        {
            Text = StringTable.ains(1114644813);
            typeCaption = StringTable.ains(1114644855);
        }

        // Both branches end with simpleButton_status hidden, because O_UpdateOperateState only
        // hides it.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite)
        {
            simpleButton_status.Visible = false;
        }
        else
        {
            O_UpdateOperateState();
        }

        ValueConverter.ApplyButtonLook(ct_panel_status);
        ValueConverter.ApplyButtonLook(tool_btn_view);
        ValueConverter.ApplyButtonLook(tool_btn_test);
        ValueConverter.ApplyButtonLook(tool_btn_edit);
        ValueConverter.ApplyButtonLook(tool_btn_exit);
        ValueConverter.ApplyButtonLook(tool_btn_next);
        ValueConverter.ApplyButtonLook(tool_btn_pre);
        ValueConverter.ApplyButtonLook(tool_btn_export);
        ValueConverter.ApplyButtonLook(simpleButton_status);
    }

    /// <summary>
    /// Builds the drop-down for simpleButton_status. Each item's Hint, not its caption, is what
    /// UI_GridView_RightKeyMenu_Click tests, so the hints here must stay in step with the strings
    /// compared there.
    /// </summary>
    private void InitializeRightKeyMenu()
    {
        statusMenu = new GridContextMenu(this);
        statusMenu.AddStandardButtons(true, true, true, false, false);
        barManager.Form = this;
        popupMenu.Manager = barManager;

        DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
        item.Caption = StringTable.ains(1114699908);
        item.Id = 0;
        item.Hint = StringTable.ains(1114680445);
        item.Glyph = iResLib.Properties.Resources.checkbox_yes;
        item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(UI_GridView_RightKeyMenu_Click);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        // Second item. Its Hint selects the false value in the click handler.
        item = new DevExpress.XtraBars.BarButtonItem();
        item.Caption = StringTable.ains(1114699943);
        item.Id = 1;
        item.Hint = StringTable.ains(1114674242);
        item.Glyph = iResLib.Properties.Resources.checkbox_no;
        item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(UI_GridView_RightKeyMenu_Click);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        simpleButton_status.DropDownControl = popupMenu;
    }

    /// <summary>
    /// Sets the boolean status column to true or false for every selected row, chosen by the Hint
    /// of the clicked item, with one update per record.
    /// </summary>
    private void UI_GridView_RightKeyMenu_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        string error = string.Empty;
        // All ids are read before any write because each successful write calls RefreshGrid. That
        // rebinds the grid and leaves at most one row selected, so handles read later would point
        // at other rows.
        int[] selectedRows = myGridView_user.GetSelectedRows();
        string[] recordIds = new string[myGridView_user.GetSelectedRows().Length];

        for (int i = 0; i < recordIds.Length; i++)
        {
            recordIds[i] = myGridView_user.GetRowCellValue(selectedRows[i], StringTable.ains(1114684745)).ToString();
        }

        for (int i = 0; i < recordIds.Length; i++)
        {
            // Each record gets its own writer and Execute. A failure shows its message and the
            // loop goes on. For example, with three rows selected and the second failing, the
            // first and third are updated, the grid is refreshed twice and one message appears.
            RecordWriter3 writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.Update, tableName);
            if (e.Item.Hint == StringTable.ains(1114680445))
            {
                writer.SetValue(StringTable.ains(1114700156), (object)true);
            }
            else if (e.Item.Hint == StringTable.ains(1114674242))
            {
                writer.SetValue(StringTable.ains(1114700156), (object)false);
            }
            writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)recordIds[i], string.Empty);
            writer.EndCommand();

            int result = writer.Execute(out error);
            if (result == 0)
            {
                RefreshGrid();
            }
            else
            {
                MessageBox.Show(error, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }

    /// <summary>
    /// Only hides the status button; called from Load for non-Lite licences.
    /// </summary>
    private void O_UpdateOperateState()
    {
        simpleButton_status.Visible = false;
    }

    /// <summary>
    /// Maps a search-column caption from comboBoxEdit_search_colume to the column name RefreshGrid
    /// puts into the page query's ordering suffix. An unknown or empty caption falls back to the id
    /// column. For example, the default caption set in initCondition maps to the second grid
    /// column's field.
    /// </summary>
    private string onchanging_EnumValueChange(string strEnumValue0)
    {
        string columnName = string.Empty;
        if (strEnumValue0 == StringTable.ains(1114686184))
        {
            columnName = StringTable.ains(1114684745);
        }
        else if (strEnumValue0 == StringTable.ains(1114686090))
        {
            columnName = StringTable.ains(1114679850);
        }
        else if (strEnumValue0 == StringTable.ains(1114689368))
        {
            columnName = StringTable.ains(1114681173);
        }
        else if (strEnumValue0 == StringTable.ains(1114686122))
        {
            columnName = StringTable.ains(1114644763);
        }
        else
        {
            columnName = StringTable.ains(1114684745);
        }
        return columnName;
    }

    /// <summary>
    /// Dispatches a gridMenu choice by the item's text to the new-record, open-record or delete
    /// handler. Null sender and args are passed because none of the three reads them. Text matching
    /// no case does nothing.
    /// </summary>
    private void onSelectedIndexChanged_ConditionSearch(object sender, object selectedItem)
    {
        if (selectedItem.ToString().Equals(StringTable.ains(1114686247)))
        {
            O_simpleButton_record_view_Click(null, null);
        }
        else if (selectedItem.ToString().Equals(StringTable.ains(1114686417)))
        {
            onclick_btn_search(null, null);
        }
        else if (selectedItem.ToString().Equals(StringTable.ains(1114686412)))
        {
            O_simpleButton_record_edit_Click(null, null);
        }
    }

    /// <summary>
    /// Sets up the grid menu, grid columns and filter controls. It runs before isLoaded is set, so
    /// the values it assigns trigger no query.
    /// </summary>
    private void initCondition()
    {
        gridMenu = new GridContextMenu(this);
        gridMenu.SetMenuFlags(true, true);
        gridMenu.AddStandardButtons(true, true, true, false, false);
        gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(onSelectedIndexChanged_ConditionSearch));

        if (menuPath.Equals(ActionKeys.LedgerEntryFirstList))
        {
            typeCaption = StringTable.ains(1114644618);
        }
        else if (menuPath.Equals(ActionKeys.LedgerEntrySecondList))
        {
            typeCaption = StringTable.ains(1114644646);
        }
        else if (menuPath.Equals(ActionKeys.LedgerEntry4List))
        {
            typeCaption = StringTable.ains(1114644855);
        }

        // Each call passes a caption, a field name twice and a width. The last column, for the
        // document type field, gets different flags and index -1; that field is read by
        // RefreshGrid and by the open handler.
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
        ValueConverter.AddGridColumn(myGridView_user, typeCaption, StringTable.ains(1114644793), StringTable.ains(1114644793), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 200, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
        // The format string ends with AppSettings.MoneyRoundingDecimals, so the shown decimals
        // follow that setting.
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114698715), StringTable.ains(1114698715), StringTable.ains(1114698715), 100, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(myGridView_user, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);

        // These captions must match the ones tested in onchanging_EnumValueChange, or searches
        // fall back to the id column.
        comboBoxEdit_search_colume.Properties.Items.Add(StringTable.ains(1114686184));
        comboBoxEdit_search_colume.Properties.Items.Add(StringTable.ains(1114686090));
        comboBoxEdit_search_colume.Properties.Items.Add(StringTable.ains(1114689368));
        comboBoxEdit_search_colume.Properties.Items.Add(StringTable.ains(1114686122));
        // Any change event this raises reaches RefreshGrid while isLoaded is still false, so no
        // query runs.
        comboBoxEdit_search_colume.EditValue = StringTable.ains(1114686090);

        // The empty item means no report-time clause. Every other item must convert with
        // Convert.ToInt32 in RefreshGrid. The combo and its labels are hidden below, so it stays
        // empty unless code elsewhere sets it.
        comboBoxEdit_transTime.Properties.Items.Add(string.Empty);
        comboBoxEdit_transTime.Properties.Items.Add(StringTable.ains(1114674298));
        comboBoxEdit_transTime.Properties.Items.Add(StringTable.ains(1114674266));
        comboBoxEdit_transTime.Properties.Items.Add(StringTable.ains(1114637936));
        comboBoxEdit_transTime.Properties.Items.Add(StringTable.ains(1114637929));
        comboBoxEdit_transTime.Properties.Items.Add(StringTable.ains(1114637922));
        comboBoxEdit_transTime.EditValue = string.Empty;

        label6.Visible = false;
        comboBoxEdit_transTime.Visible = false;
        label5.Visible = false;

        // Builds the current month as a range. For example, on 15 March it runs from 1 March
        // 00:00:00 to 31 March 23:59:59, since one second is taken off the first day of the next
        // month.
        DateTime monthStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        monthEnd = monthEnd.AddMonths(1).AddSeconds(-1d);
        // The names run opposite to the roles: dt_end takes the month start and dt_start the month
        // end, and in the designer layout dt_end is the left-hand box. RefreshGrid binds them in
        // that same order.
        dt_end.EditValue = monthStart;
        dt_start.EditValue = monthEnd;
    }

    /// <summary>
    /// Builds one WHERE text shared by both queries, counts matching rows, updates the paging
    /// buttons and labels, then appends ordering and paging to the page query only and binds the
    /// result. It does nothing before Load completes.
    /// </summary>
    public void RefreshGrid()
    {
        if (!isLoaded)
        {
            return;
        }

        string pageSql = string.Empty;
        string countSql = string.Empty;
        string condition = string.Empty;
        DataTable table;
        long pageTotal = 0L;
        long recordCount = 0L;
        int days = 0;
        DateTime since = DateTime.Now;
        // The upper date bound comes from dt_start; see initCondition.
        DateTime searchEnd = dt_start.DateTime;

        countQuery = new QueryRunner(ConfigValues.Session);
        pageQuery = new QueryRunner(ConfigValues.Session);
        pageSql = StringTable.ains(1114644787);
        countSql = StringTable.ains(1114648186);

        // For the selected type filter, the first caption adds a clause for the base document type
        // and the second adds one for the Alt type. The empty caption assigns a clause naming both
        // types; it assigns rather than appends, which is harmless because condition is still
        // empty here.
        if (!menuPath.Equals(string.Empty))
        {
            if (menuPath.Equals(ActionKeys.LedgerEntryFirstList))
            {
                if (comboBoxEdit_transType.Text.Equals(StringTable.ains(1114699996)))
                {
                    condition = condition + StringTable.ains(1114648076) + DocumentTypes.LedgerEntryFirst + StringTable.ains(1114638199);
                }
                else if (comboBoxEdit_transType.Text.Equals(StringTable.ains(1114699976)))
                {
                    condition = condition + StringTable.ains(1114648076) + DocumentTypes.LedgerEntryFirstAlt + StringTable.ains(1114638199);
                }
                else
                {
                    condition = StringTable.ains(1114648096) + DocumentTypes.LedgerEntryFirst + StringTable.ains(1114637422) + DocumentTypes.LedgerEntryFirstAlt + StringTable.ains(1114637338);
                }
            }
            if (menuPath.Equals(ActionKeys.LedgerEntrySecondList))
            {
                if (comboBoxEdit_transType.Text.Equals(StringTable.ains(1114699996)))
                {
                    condition = condition + StringTable.ains(1114648076) + DocumentTypes.LedgerEntrySecond + StringTable.ains(1114638199);
                }
                else if (comboBoxEdit_transType.Text.Equals(StringTable.ains(1114699976)))
                {
                    condition = condition + StringTable.ains(1114648076) + DocumentTypes.LedgerEntrySecondAlt + StringTable.ains(1114638199);
                }
                else
                {
                    condition = StringTable.ains(1114648096) + DocumentTypes.LedgerEntrySecond + StringTable.ains(1114637422) + DocumentTypes.LedgerEntrySecondAlt + StringTable.ains(1114637338);
                }
            }
            if (menuPath.Equals(ActionKeys.LedgerEntry4List))
            {
                if (comboBoxEdit_transType.Text.Equals(StringTable.ains(1114699996)))
                {
                    condition = condition + StringTable.ains(1114648076) + DocumentTypes.LedgerEntry4 + StringTable.ains(1114638199);
                }
                else if (comboBoxEdit_transType.Text.Equals(StringTable.ains(1114699976)))
                {
                    condition = condition + StringTable.ains(1114648076) + DocumentTypes.LedgerEntry4Alt + StringTable.ains(1114638199);
                }
                else
                {
                    condition = StringTable.ains(1114648096) + DocumentTypes.LedgerEntry4 + StringTable.ains(1114637422) + DocumentTypes.LedgerEntry4Alt + StringTable.ains(1114637338);
                }
            }
        }

        // Users who pass this view check get an extra clause tying results to AppSettings.OfficeCode. It
        // is appended to both the page and the count query, so the two always filter the same
        // rows.
        if (permissionChecker.HasAccess(StringTable.ains(1114648262), PermissionChecker.AccessLevel.View, false))
        {
            condition = condition + StringTable.ains(1114648302) + AppSettings.OfficeCode + StringTable.ains(1114638199);
        }
        pageSql += condition;
        countSql += condition;

        // Adds a report-time clause when an interval is chosen. With N selected, since becomes now
        // minus N days, and the since parameter is bound below only when N > 0.
        if (!comboBoxEdit_transTime.EditValue.ToString().Equals(string.Empty))
        {
            condition = StringTable.ains(1114637355);
            days = Convert.ToInt32(comboBoxEdit_transTime.EditValue);
            since = since.AddDays(days * -1);
            pageSql += condition;
            countSql += condition;
        }

        // Two fixed fragments close the shared WHERE text; anything added after this point goes to
        // pageSql alone.
        condition = StringTable.ains(1114648198);
        condition += StringTable.ains(1114637675);
        pageSql += condition;
        countSql += condition;

        countQuery.SetSql(countSql);
        // Both queries get the same parameter list: the search text with the same fragment on each
        // side, bound under two names, then the two dates and the optional since value. It must
        // match because both share the WHERE text.
        countQuery.AddParameter(StringTable.ains(1114698231), (object)(StringTable.ains(1114637616) + textEdit_search_content.Text + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114637608), (object)(StringTable.ains(1114637616) + textEdit_search_content.Text + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114687450), dt_end.EditValue);
        countQuery.AddParameter(StringTable.ains(1114683844), (object)searchEnd);
        if (days > 0)
        {
            countQuery.AddParameter(StringTable.ains(1114637767), (object)since);
        }

        table = null;
        // A non-zero return from Query ends the refresh and leaves the grid, labels and paging
        // state as they were. A result with no rows leaves recordCount at 0.
        if (countQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }
        if (table.Rows.Count > 0)
        {
            recordCount = Convert.ToInt64(table.Rows[0][StringTable.ains(1114637804)]);
        }
        countQuery = null;

        // Ceiling division. For example, with a page size of 50, 120 rows give 2 + 1 = 3 pages,
        // 100 rows give exactly 2, and 0 rows give 0 pages.
        if (recordCount % AppSettings.RecordPageSize == 0L)
        {
            pageTotal = recordCount / AppSettings.RecordPageSize;
        }
        else
        {
            pageTotal = recordCount / AppSettings.RecordPageSize + 1L;
        }
        pageCount = pageTotal;
        // Pulls the index back to the first page when rows have gone, for example after a delete
        // or a narrower filter. With 0 pages, 0 + 1 > 0 also resets it to 0.
        if (pageIndex + 1L > pageTotal)
        {
            pageIndex = 0L;
        }

        // The buttons are wired crosswise in the designer: tool_btn_next runs onclick_btn_pre and
        // tool_btn_pre runs onclick_btn_next. So on the first page the decrementing button is
        // disabled, and on the last page the incrementing one is. This keeps pageIndex within 0 to
        // pageCount - 1.
        if (pageTotal == 1L || pageTotal == 0L)
        {
            tool_btn_next.Enabled = false;
            tool_btn_pre.Enabled = false;
        }
        else if (pageIndex + 1L == 1L)
        {
            tool_btn_next.Enabled = false;
            tool_btn_pre.Enabled = true;
        }
        else if (pageIndex + 1L == pageCount)
        {
            tool_btn_next.Enabled = true;
            tool_btn_pre.Enabled = false;
        }
        else
        {
            tool_btn_next.Enabled = true;
            tool_btn_pre.Enabled = true;
        }

        if (pageTotal == 0L)
        {
            label_text_show.Text = StringTable.ains(1114678098);
        }
        else
        {
            // Shows the one-based page number and the page total.
            label_text_show.Text = StringTable.ains(1114637720) + (pageIndex + 1L).ToString() + StringTable.ains(1114637715) + pageTotal.ToString();
        }

        if (recordCount > 0L)
        {
            label_text_search_result.Text = StringTable.ains(1114637709) + recordCount.ToString() + StringTable.ains(1114670870);
        }
        else
        {
            label_text_search_result.Text = StringTable.ains(1114637728);
        }

        // The ordering suffix uses the column picked in the search combo, with one of two endings
        // chosen by checkButton_ok. It is added to pageSql only, so the count covers all matching
        // rows.
        if (checkButton_ok.Checked)
        {
            pageSql = pageSql + StringTable.ains(1114636869) + onchanging_EnumValueChange(comboBoxEdit_search_colume.Text) + StringTable.ains(1114636918);
        }
        else
        {
            pageSql = pageSql + StringTable.ains(1114636869) + onchanging_EnumValueChange(comboBoxEdit_search_colume.Text) + StringTable.ains(1114636898);
        }
        // Page size and offset. For example, with a page size of 50 and pageIndex 2 the offset is
        // 100, so rows 101 to 150 are fetched.
        pageSql = pageSql + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (pageIndex * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);

        pageQuery.SetSql(pageSql);
        pageQuery.AddParameter(StringTable.ains(1114698231), (object)(StringTable.ains(1114637616) + textEdit_search_content.Text + StringTable.ains(1114637616)));
        pageQuery.AddParameter(StringTable.ains(1114637608), (object)(StringTable.ains(1114637616) + textEdit_search_content.Text + StringTable.ains(1114637616)));
        pageQuery.AddParameter(StringTable.ains(1114687450), dt_end.EditValue);
        pageQuery.AddParameter(StringTable.ains(1114683844), (object)searchEnd);
        if (days > 0)
        {
            pageQuery.AddParameter(StringTable.ains(1114637767), (object)since);
        }

        table = null;
        if (pageQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        // Adds a caption column filled from the document type. Any of the three Alt types gets the
        // second type-filter caption and every other value gets the first.
        // OnClick_myGridControl_user reads this column.
        table.Columns.Add(StringTable.ains(1114637910), typeof(string));
        string transType = string.Empty;
        foreach (DataRow row in table.Rows)
        {
            transType = ValueConverter.ToText(row[StringTable.ains(1114687429)]);
            if (transType.Equals(DocumentTypes.LedgerEntryFirstAlt) || transType.Equals(DocumentTypes.LedgerEntrySecondAlt) || transType.Equals(DocumentTypes.LedgerEntry4Alt))
            {
                row[StringTable.ains(1114637910)] = StringTable.ains(1114699976);
            }
            else
            {
                row[StringTable.ains(1114637910)] = StringTable.ains(1114699996);
            }
        }

        // Remembers the first selected row handle; with no selection the indexer throws and the
        // value stays -1. The same handle is reselected after rebinding, which can be a different
        // record if the rows changed.
        int selectedRow = -1;
        try
        {
            selectedRow = myGridView_user.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }
        // Turns multi-select back on, since OnEnter_myGridControl_user switches it off when the
        // grid takes focus.
        myGridView_user.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        myGridView_user.OptionsSelection.MultiSelect = true;
        myGridControl_user.DataSource = table;
        pageQuery = null;
        myGridView_user.ClearSelection();
        myGridView_user.SelectRow(selectedRow);
    }

    /// <summary>
    /// Stretches the search box to the form width less 120 and puts the two search buttons after
    /// it, 5 pixels apart. For example, with a width of 863 and the box at left 114, the box
    /// becomes 629 wide.
    /// </summary>
    private void PageListForm_Resize(object sender, EventArgs e)
    {
        try
        {
            textEdit_search_content.Width = Width - textEdit_search_content.Left - 120;
            but_search_up.Left = textEdit_search_content.Left + textEdit_search_content.Width + 5;
            but_search_down.Left = but_search_up.Left + but_search_up.Width + 5;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Runs the current search again with the text as typed.
    /// </summary>
    private void OnClick_but_search_up(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    /// <summary>
    /// No lower bound is checked here; RefreshGrid disables the button wired to this handler on the
    /// first page.
    /// </summary>
    private void onclick_btn_pre(object sender, EventArgs eventArgs)
    {
        pageIndex--;
        RefreshGrid();
    }

    /// <summary>
    /// RefreshGrid resets the index to 0 if this moves it past the last page.
    /// </summary>
    private void onclick_btn_next(object sender, EventArgs eventArgs)
    {
        pageIndex++;
        RefreshGrid();
    }

    private void onclick_btn_close(object sender, EventArgs eventArgs)
    {
        Close();
    }

    /// <summary>
    /// Clears the search text and queries again, so the pattern holds only its wrapping fragments.
    /// </summary>
    private void OnClick_but_search_down(object sender, EventArgs e)
    {
        textEdit_search_content.Text = string.Empty;
        RefreshGrid();
    }

    private void OnSelectedValueChanged_comboBoxEdit_search_type(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    /// <summary>
    /// Opens a blank entry form of the list's document type after an Add permission check, taking
    /// the permission note along. When ValueConverter.IsFormOpen returns true, the new form is not
    /// shown.
    /// </summary>
    private void O_simpleButton_record_view_Click(object sender, EventArgs e)
    {
        if (menuPath.Equals(ActionKeys.LedgerEntryFirstList))
        {
            string note;
            if (!permissionChecker.CheckPermission(StringTable.ains(1114645592), PermissionChecker.AccessLevel.Add, true, out note))
            {
                return;
            }
            LedgerEntryForm form = new LedgerEntryForm(DocumentTypes.LedgerEntryFirst);
            form.AuthorizationNote = note;
            if (ValueConverter.IsFormOpen(form, MdiParent, false, true))
            {
                return;
            }
            form.MdiParent = MdiParent;
            form.Show();
            return;
        }
        if (menuPath.Equals(ActionKeys.LedgerEntrySecondList))
        {
            string note;
            if (!permissionChecker.CheckPermission(StringTable.ains(1114645576), PermissionChecker.AccessLevel.Add, true, out note))
            {
                return;
            }
            LedgerEntryForm form = new LedgerEntryForm(DocumentTypes.LedgerEntrySecond);
            form.AuthorizationNote = note;
            if (ValueConverter.IsFormOpen(form, MdiParent, false, true))
            {
                return;
            }
            form.MdiParent = MdiParent;
            form.Show();
            return;
        }
        if (menuPath.Equals(ActionKeys.LedgerEntry4List))
        {
            string note;
            if (!permissionChecker.CheckPermission(StringTable.ains(1114648420), PermissionChecker.AccessLevel.Add, true, out note))
            {
                return;
            }
            // The fourth list uses LedgerEntryForm4, which takes the note through currentReference
            // instead of AuthorizationNote.
            LedgerEntryForm4 form = new LedgerEntryForm4(DocumentTypes.LedgerEntry4);
            form.currentReference = note;
            if (ValueConverter.IsFormOpen(form, MdiParent, false, true))
            {
                return;
            }
            form.MdiParent = MdiParent;
            form.Show();
        }
    }

    /// <summary>
    /// Despite its name this handler opens the selected record in its entry form. The Edit
    /// permission check is skipped when AppSettings.SkipEditPermissionCheck is set.
    /// </summary>
    private void onclick_btn_search(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string recordId = string.Empty;
        string recordType = string.Empty;
        // With no row selected, the indexer throws and the user gets a message instead of a form.
        try
        {
            rowHandle = myGridView_user.GetSelectedRows()[0];
            recordId = myGridView_user.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
            recordType = myGridView_user.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Stays empty when SkipEditPermissionCheck skips the check, so the form gets an empty
        // note.
        string note = string.Empty;
        if (menuPath.Equals(ActionKeys.LedgerEntryFirstList))
        {
            if (!AppSettings.SkipEditPermissionCheck && !permissionChecker.CheckPermission(StringTable.ains(1114645592), PermissionChecker.AccessLevel.Edit, true, out note))
            {
                return;
            }
            LedgerEntryForm form = new LedgerEntryForm(recordId, recordType);
            form.AuthorizationNote = note;
            // The recordId passed here lets IsFormOpen tell apart forms opened for different
            // records.
            if (ValueConverter.IsFormOpen(form, MdiParent, false, true, recordId))
            {
                return;
            }
            form.MdiParent = MdiParent;
            form.Show();
            return;
        }
        if (menuPath.Equals(ActionKeys.LedgerEntrySecondList))
        {
            if (!AppSettings.SkipEditPermissionCheck && !permissionChecker.CheckPermission(StringTable.ains(1114645576), PermissionChecker.AccessLevel.Edit, true, out note))
            {
                return;
            }
            LedgerEntryForm form = new LedgerEntryForm(recordId, recordType);
            form.AuthorizationNote = note;
            if (ValueConverter.IsFormOpen(form, MdiParent, false, true, recordId))
            {
                return;
            }
            form.MdiParent = MdiParent;
            form.Show();
            return;
        }
        if (menuPath.Equals(ActionKeys.LedgerEntry4List))
        {
            if (!AppSettings.SkipEditPermissionCheck && !permissionChecker.CheckPermission(StringTable.ains(1114648420), PermissionChecker.AccessLevel.Edit, true, out note))
            {
                return;
            }
            LedgerEntryForm4 form = new LedgerEntryForm4(recordId, recordType);
            form.currentReference = note;
            if (ValueConverter.IsFormOpen(form, MdiParent, false, true, recordId))
            {
                return;
            }
            form.MdiParent = MdiParent;
            form.Show();
        }
    }

    /// <summary>
    /// Deletes the first selected record after a Delete permission check, a confirmation, and a
    /// journal header written into the same batch. The detail rows are removed before the main row.
    /// </summary>
    private void O_simpleButton_record_edit_Click(object sender, EventArgs e)
    {
        string note = string.Empty;
        if (menuPath.Equals(ActionKeys.LedgerEntryFirstList))
        {
            if (!permissionChecker.CheckPermission(StringTable.ains(1114645592), PermissionChecker.AccessLevel.Delete, true, out note))
            {
                return;
            }
        }
        else if (menuPath.Equals(ActionKeys.LedgerEntrySecondList))
        {
            if (!permissionChecker.CheckPermission(StringTable.ains(1114645576), PermissionChecker.AccessLevel.Delete, true, out note))
            {
                return;
            }
        }
        else if (menuPath.Equals(ActionKeys.LedgerEntry4List) && !permissionChecker.CheckPermission(StringTable.ains(1114648420), PermissionChecker.AccessLevel.Delete, true, out note))
        {
            return;
        }

        int rowHandle = -1;
        string recordId = string.Empty;
        string recordNo = string.Empty;
        // A missing selection or a null cell lands in the catch and shows the same message as the
        // open handler.
        try
        {
            rowHandle = myGridView_user.GetSelectedRows()[0];
            recordId = myGridView_user.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
            recordNo = myGridView_user.GetRowCellValue(rowHandle, StringTable.ains(1114681232)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Only an explicit Yes continues.
        if (MessageBox.Show(string.Format(StringTable.ains(1114636859), recordId), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        RecordWriter3 writer = new RecordWriter3();
        string error = string.Empty;
        // The journal header and both deletes share one writer, so a single Execute sends them
        // all. Detail rows come first so the main row is removed last.
        journalWriter.WriteHeader(recordId, ref writer);
        writer.Begin(RecordWriter3.BatchAction.Delete, detailTableName);
        writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)recordId, string.Empty);
        writer.EndCommand();
        writer.Begin(RecordWriter3.BatchAction.Delete, tableName);
        writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)recordId, string.Empty);
        writer.EndCommand();
        int result = writer.Execute(out error);

        // On success the audit entry gets labels chosen by menuPath and the note from the
        // permission check, and then the grid is refreshed.
        if (result == 0)
        {
            string logTitle = string.Empty;
            string logModule = string.Empty;
            if (menuPath.Equals(ActionKeys.LedgerEntryFirstList))
            {
                logTitle = StringTable.ains(1114645367);
                logModule = StringTable.ains(1114646186);
            }
            else if (menuPath.Equals(ActionKeys.LedgerEntrySecondList))
            {
                logTitle = StringTable.ains(1114645277);
                logModule = StringTable.ains(1114646336);
            }
            else if (menuPath.Equals(ActionKeys.LedgerEntry4List))
            {
                logTitle = StringTable.ains(1114648343);
                logModule = StringTable.ains(1114648368);
            }
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Delete, logModule, logTitle, string.Empty, recordId, recordNo, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, note);
            RefreshGrid();
            return;
        }
        MessageBox.Show(string.Format(StringTable.ains(1114689102), error), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// The two check buttons act as a pair: checking one unchecks the other. The partner's change
    /// runs its own handler, so one click can refresh the grid more than once.
    /// </summary>
    private void O_checkButton_ok_checkedChanged(object sender, EventArgs e)
    {
        checkButton_erro.Checked = !checkButton_ok.Checked;
        RefreshGrid();
    }

    private void O_checkButton_erro_checkedChanged(object sender, EventArgs e)
    {
        checkButton_ok.Checked = !checkButton_erro.Checked;
        RefreshGrid();
    }

    /// <summary>
    /// Return in the search box runs the search without leaving the box.
    /// </summary>
    private void OnKeyDown_InputSearch(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            RefreshGrid();
        }
    }

    /// <summary>
    /// A new report-time interval starts again at the first page.
    /// </summary>
    private void O_comboBoxEdit_transTime_Changed(object sender, EventArgs e)
    {
        pageIndex = 0L;
        RefreshGrid();
    }

    /// <summary>
    /// Ctrl key combinations in the grid are handled by ValueConverter.HandleShortcut with the
    /// report-time combo and the view button.
    /// </summary>
    private void OnKeyDown_myGridControl_user(object sender, KeyEventArgs e)
    {
        if (e.Control)
        {
            ValueConverter.HandleShortcut(e.KeyCode, comboBoxEdit_transTime, tool_btn_view);
        }
    }

    /// <summary>
    /// Switches to single selection while the grid has focus; RefreshGrid turns multi-select back
    /// on.
    /// </summary>
    private void OnEnter_myGridControl_user(object sender, EventArgs e)
    {
        myGridView_user.OptionsSelection.MultiSelect = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void OnEnter_InputSearch(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void OnEnter_ConditionSearch(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// Maps function keys to the toolbar actions, each acting only while its button is enabled, and
    /// Ctrl+End to closing. isKeyHandled stays false on every path, so the caller never marks a key
    /// as handled.
    /// </summary>
    private void OnKeyDown_UI_user_list(Keys keyCode, bool isCtrlDown, ref bool isKeyHandled)
    {
        isKeyHandled = false;
        switch (keyCode)
        {
            case Keys.F9:
                if (tool_btn_view.Enabled)
                {
                    O_simpleButton_record_view_Click(null, null);
                }
                break;
            case Keys.F11:
                if (tool_btn_test.Enabled)
                {
                    onclick_btn_search(null, null);
                }
                break;
            case Keys.F12:
                if (tool_btn_edit.Enabled)
                {
                    O_simpleButton_record_edit_Click(null, null);
                }
                break;
            case Keys.F5:
                textEdit_search_content.Focus();
                break;
            case Keys.F6:
                myGridControl_user.Focus();
                break;
            case Keys.End:
                if (isCtrlDown)
                {
                    onclick_btn_close(null, null);
                }
                break;
        }
    }

    /// <summary>
    /// KeyPreview is on, so this sees keys before the focused control does.
    /// </summary>
    private void UI_user_list_KeyDown(object sender, KeyEventArgs e)
    {
        bool isKeyHandled = false;
        OnKeyDown_UI_user_list(e.KeyCode, e.Control, ref isKeyHandled);
        if (isKeyHandled)
        {
            e.Handled = isKeyHandled;
        }
    }

    /// <summary>
    /// Clears the status text set by the Enter handlers.
    /// </summary>
    private void PageListForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// Stops the grid's built-in menu so that the right-click in OnGridView_MouseUp shows gridMenu
    /// alone.
    /// </summary>
    private void OnGridViewPopupMenu(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// pageIndex is not reset here; RefreshGrid pulls it back to 0 if it is now past the last page.
    /// </summary>
    private void O_comboBoxEdit_transType_Changed(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    /// <summary>
    /// Enables the status button only for rows whose computed type column holds the first type
    /// caption, and disables it for the second. With no selection or a null cell, the exception is
    /// swallowed and nothing changes.
    /// </summary>
    private void OnClick_myGridControl_user(object sender, EventArgs e)
    {
        string status = string.Empty;
        try
        {
            selectedRowIndex = myGridView_user.GetSelectedRows()[0];
            status = myGridView_user.GetRowCellValue(selectedRowIndex, StringTable.ains(1114637910)).ToString();
            if (status.Equals(StringTable.ains(1114699976)))
            {
                simpleButton_status.Enabled = false;
            }
            else if (status.Equals(StringTable.ains(1114699996)))
            {
                simpleButton_status.Enabled = true;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// A new date bound starts again at the first page.
    /// </summary>
    private void O_searchTimeEndChanged(object sender, EventArgs e)
    {
        pageIndex = 0L;
        RefreshGrid();
    }

    private void O_searchTimeStartChanged(object sender, EventArgs e)
    {
        pageIndex = 0L;
        RefreshGrid();
    }

    /// <summary>
    /// Shows gridMenu at the click point on a right mouse release.
    /// </summary>
    private void OnGridView_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            gridMenu.ShowGridMenu(myGridControl_user, e.Location, Control.MousePosition);
        }
    }

    /// <summary>
    /// Does nothing on click; the status actions are the popupMenu items set as DropDownControl in
    /// InitializeRightKeyMenu.
    /// </summary>
    private void simpleButton_status_Click(object sender, EventArgs e)
    {
    }
}
