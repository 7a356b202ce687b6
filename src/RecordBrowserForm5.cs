/*
 * Lists rows from the client view one batch at a time. The rows are filtered by a modify-date
 * range and an approval state and sorted by a chosen column, and the user can open, approve or
 * flag the selected rows. Every filter, sort, paging and date control ends in ReloadRecords. It
 * first runs a count query to size the batches and set the navigation buttons, then runs the same
 * condition with ORDER BY, LIMIT and OFFSET to fill the grid. The isLoaded flag keeps these
 * handlers from doing anything until OnFormLoad has built the grid and its defaults. ApproveRecord
 * gathers journal, notice and delete operations into one RecordWriter3 batch and commits it, while
 * the view dropdown updates the approve flag one row at a time.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

public sealed class RecordBrowserForm5 : XtraForm
{
    /// <summary>
    /// Recreated at the start of every ReloadRecords call and set to null once the grid has been
    /// bound, so it holds nothing between reloads.
    /// </summary>
    private QueryRunner listQuery;
    /// <summary>
    /// Recreated on every reload and set to null once the record total has been read.
    /// </summary>
    private QueryRunner countQuery;
    /// <summary>
    /// Number of batches found by the last count query; ReloadRecords compares it with batchIndex
    /// to decide whether the Next button is enabled.
    /// </summary>
    private long batchCount;
    /// <summary>
    /// Zero-based batch number. The paging buttons move it, the day and date handlers reset it to
    /// 0, and ReloadRecords puts it back to 0 when it points past the last batch.
    /// </summary>
    private long batchIndex;
    /// <summary>
    /// Stays false until OnFormLoad has set up the grid, so that control events fired during setup
    /// return from ReloadRecords at once.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Session-bound query used only by WriteNotices to read the rows of the disapprove table.
    /// </summary>
    private QueryRunner detailQuery;
    private ReportService reportService;
    private JournalWriter3 journalWriter;
    private PriceCalculator3 priceCalculator;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// When set, OnGridMouseUp shows no context menu and OnFormLoad hides the view dropdown.
    /// </summary>
    private bool isReadOnly;
    /// <summary>
    /// Right-click menu of the grid; its commands are routed through OnGridMenuItemInvoked.
    /// </summary>
    private GridContextMenu gridMenu;
    private GridContextMenu viewMenu;
    private IContainer components;
    private SimpleButton browseButton;
    private PanelControl topPanel;
    private ComboBoxEdit sortColumnCombo;
    private Label sortByLabel;
    private SimpleButton clearKeywordButton;
    private SimpleButton filterButton;
    private Label recordCountLabel;
    private TextEdit keywordEdit;
    private Label keywordLabel;
    private Label batchLabel;
    private DevExpress.XtraGrid.GridControl grid;
    private GridView gridView;
    private PanelControl bottomPanel;
    private Panel exitPanel;
    private SimpleButton clearButton;
    private SimpleButton exitButton;
    private SimpleButton rejectButton;
    private SimpleButton inquireButton;
    private SimpleButton nextButton;
    private SimpleButton previousButton;
    private PanelControl gridPanel;
    private PanelControl mainPanel;
    private CheckButton ascendingCheck;
    private CheckButton descendingCheck;
    private ComboBoxEdit daysCombo;
    private Label recordsFromLabel;
    private Label daysAgoLabel;
    private ComboBoxEdit approvalFilterCombo;
    private Label filterLabel;
    private DateEdit modifyDateFrom;
    private DateEdit modifyDateTo;
    private Label toLabel;
    private Label fromLabel;
    private DevExpress.XtraEditors.DropDownButton viewDropDown;
    /// <summary>
    /// Prefixed to "_VIEW_CLIENTS_RCV" to give the view name that both queries in ReloadRecords
    /// select from.
    /// </summary>
    private string tablePrefix = "MyAppData";
    /// <summary>
    /// Table that OnViewMenuItemClick updates and ApproveRecord deletes from, both matched on ID.
    /// </summary>
    private string approveTable = "_approve";
    /// <summary>
    /// Table that WriteNotices reads and ApproveRecord deletes from for the record being approved.
    /// </summary>
    private string disapproveTable = "_disapprove";
    private FilterState filterState = new FilterState();
    private FieldValidator fieldValidator = new FieldValidator(ConfigValues.Session);
    /// <summary>
    /// Filled by OnShowDetail with the first selected row handle and its ID before the detail form
    /// opens.
    /// </summary>
    private int selectedRow = -1;
    private string selectedId = string.Empty;
    private string message = string.Empty;
    /// <summary>
    /// The manager and popup menu hold the Approve and Disapprove items that BuildViewMenu attaches
    /// to the view dropdown.
    /// </summary>
    private DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();
    private DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu();
    /// <summary>
    /// Builds the controls, then creates the helpers that last as long as the form. The list and
    /// count queries are not created here, because ReloadRecords makes new ones on each call.
    /// </summary>
    public RecordBrowserForm5()
    {
        this.InitializeComponent();
        this.isLoaded = false;
        this.detailQuery = new QueryRunner(ConfigValues.Session);
        this.reportService = new ReportService();
        this.journalWriter = new JournalWriter3();
        this.permissionChecker = new PermissionChecker();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }
    /// <summary>
    /// SetupGrid runs while isLoaded is still false, so the change events fired by its default
    /// combo and date values do not start reloads against half-built controls. Once the flag is
    /// true, checking descendingCheck can fire its handler, which unchecks ascendingCheck and
    /// reloads before the explicit ReloadRecords call below.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.SetupGrid();
        this.BuildViewMenu();
        this.isLoaded = true;
        this.descendingCheck.Checked = true;
        // The empty first item means no approval filter, and ReloadRecords then matches both
        // approved and disapproved rows.
        this.approvalFilterCombo.Properties.Items.Clear();
        this.approvalFilterCombo.Properties.Items.Add(string.Empty);
        this.approvalFilterCombo.Properties.Items.Add("Approved");
        this.approvalFilterCombo.Properties.Items.Add("Disapproved");
        this.ReloadRecords();
        this.clearButton.Visible = false;
        // The Lite license hides the view dropdown outright. Other levels let UiHelper decide its
        // visibility, and read-only mode hides it afterwards in any case.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite)
        {
            this.viewDropDown.Visible = false;
        }
        else
        {
            this.UpdateViewVisibility();
            if (this.isReadOnly)
            {
                this.viewDropDown.Visible = false;
            }
        }
        ValueConverter.ApplyTheme(this.bottomPanel);
        ValueConverter.ApplyTheme(this.inquireButton);
        ValueConverter.ApplyTheme(this.browseButton);
        ValueConverter.ApplyTheme(this.rejectButton);
        ValueConverter.ApplyTheme(this.exitButton);
        ValueConverter.ApplyTheme(this.nextButton);
        ValueConverter.ApplyTheme(this.previousButton);
        ValueConverter.ApplyTheme(this.clearButton);
        ValueConverter.ApplyTheme(this.viewDropDown);
    }
    /// <summary>
    /// Builds the Approve and Disapprove items of the view dropdown. Both items share
    /// OnViewMenuItemClick, which tells them apart by their Hint strings, so a changed hint must be
    /// changed in that handler too.
    /// </summary>
    private void BuildViewMenu()
    {
        this.viewMenu = new GridContextMenu(this);
        this.viewMenu.AddStandardButtons(true, true, true, false, false);
        // The manager is bound to this form and the popup menu. Each item is added both to the
        // menu's links, which display it, and to the manager's Items collection.
        this.barManager.Form = this;
        this.popupMenu.Manager = this.barManager;
        DevExpress.XtraBars.BarButtonItem doc = new DevExpress.XtraBars.BarButtonItem();
        doc.Caption = "Approve";
        doc.Id = 0;
        doc.Hint = "approve";
        doc.Glyph = iResLib.Properties.Resources.checkbox_yes;
        doc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnViewMenuItemClick);
        this.popupMenu.ItemLinks.Add(doc);
        this.barManager.Items.Add(doc);
        doc = new DevExpress.XtraBars.BarButtonItem();
        doc.Caption = "Disapprove";
        doc.Id = 1;
        doc.Hint = "disapprove";
        doc.Glyph = iResLib.Properties.Resources.checkbox_no;
        doc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnViewMenuItemClick);
        this.popupMenu.ItemLinks.Add(doc);
        this.barManager.Items.Add(doc);
        this.viewDropDown.DropDownControl = this.popupMenu;
    }
    /// <summary>
    /// Sets the approve column of the approve table for every selected row, true for the "approve"
    /// hint and false for "disapprove". Each row gets its own writer and commit, so one row failing
    /// does not stop the others.
    /// </summary>
    private void OnViewMenuItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        RecordWriter3 writer;
        int i;
        string[] ids;
        int[] selectedRows;
        string result = string.Empty;
        bool updated = false;
        // The row handles are read once and then indexed in step with ids, so the handles and IDs
        // stay paired.
        selectedRows = this.gridView.GetSelectedRows();
        ids = new string[this.gridView.GetSelectedRows().Length];
        for (i = 0; i < ids.Length; i++)
        {
            ids[i] = this.gridView.GetRowCellValue(selectedRows[i], "ID").ToString();
            writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.Update, this.approveTable);
            if (e.Item.Hint == "approve")
            {
                writer.SetValue("approve", true);
            }
            else
            {
                if (e.Item.Hint == "disapprove")
                {
                    writer.SetValue("approve", false);
                }
            }
            writer.Where("ID", "CLIENTS_RCV", ids[i], string.Empty);
            writer.Add();
            int status = writer.Commit(out result);
            writer = null;
            // A commit status of 0 counts as success. Any one successful row sets updated and
            // causes a single reload after the loop.
            if (status == 0)
            {
                updated = true;
            }
        }
        if (updated)
        {
            this.ReloadRecords();
        }
    }
    private void UpdateViewVisibility()
    {
        UiHelper.SetDropDownVisibility(this.viewDropDown);
    }
    /// <summary>
    /// Turns a caption from sortColumnCombo into the data field used in ORDER BY. The pairs mirror
    /// the caption-to-field bindings made in SetupGrid. VILLAGE has no case, so it falls to the
    /// default and sorts by ID; any unknown text does the same.
    /// </summary>
    private string MapSortColumn(string column)
    {
        string field = string.Empty;
        switch (column)
        {
            case "BRANCH":
                field = "ID";
                break;
            case "CLIENT_GROUP":
                field = "GROUP_NAME";
                break;
            case "CITY":
                field = "CITY_NAME";
                break;
            case "GROUP_NAME":
                field = "GROUP_NAME1";
                break;
            case "CLIENT_NAME":
                field = "CLIENT_NAME";
                break;
            case "NEXT_TASK":
                field = "NEXT_CLIENT_EVENT_LIST_NAME";
                break;
            case "COUNT(CLIENT_ID)":
                field = "REMARKS";
                break;
            default:
                field = "ID";
                break;
        }
        return field;
    }
    /// <summary>
    /// Sets up the context menu, the grid columns, the sort and day choices, and a default date
    /// range covering the whole current month. It must run before isLoaded becomes true, because
    /// the EditValue assignments here fire change handlers.
    /// </summary>
    private void SetupGrid()
    {
        this.gridMenu = new GridContextMenu(this);
        this.gridMenu.SetMenuFlags(true, true);
        this.gridMenu.AddStandardButtons(true, true, true, false, false);
        this.gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(this.OnGridMenuItemInvoked));
        // Each call passes a column caption and the data field it binds to. MapSortColumn keys off
        // these captions, so renaming one needs a matching change there.
        ValueConverter.AddGridColumn(this.gridView, "BRANCH", "ID", "ID", 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(this.gridView, "CLIENT_GROUP", "GROUP_NAME", "GROUP_NAME", 120, false, "R", true, 1);
        ValueConverter.AddGridColumn(this.gridView, "VILLAGE", "VILLAGE_NAME", "VILLAGE_NAME", 70, false, "R", true, 1);
        ValueConverter.AddGridColumn(this.gridView, "CITY", "CITY_NAME", "CITY_NAME", 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView, "GROUP_NAME", "GROUP_NAME1", "GROUP_NAME1", 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView, "CLIENT_NAME", "CLIENT_NAME", "CLIENT_NAME", 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView, "EVENT_NAME", "NEXT_EVENT_NAME", "NEXT_EVENT_NAME", 100, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView, "NEXT_TASK", "NEXT_CLIENT_EVENT_LIST_NAME", "NEXT_CLIENT_EVENT_LIST_NAME", 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView, "COUNT(CLIENT_ID)", "REMARKS", "REMARKS", 130, false, "General" + AppSettings.DecimalDigits.ToString(), true, 1);
        ValueConverter.AddGridColumn(this.gridView, "MODIFYDATE", "MODIFYDATE", "MODIFYDATE", 80, false, "General", true, 1);
        ValueConverter.AddGridColumn(this.gridView, "CREATEDATE", "CREATEDATE", "CREATEDATE", 80, false, "General", true, 1);
        ValueConverter.AddGridColumn(this.gridView, "MODIFY_BY", "MODIFY_BY", "MODIFY_BY", 80, false, "General", true, 1);
        // The APPROVE caption binds to NEXT_TASK. That column is not returned by the query;
        // ReloadRecords adds it to each fetched table.
        ValueConverter.AddGridColumn(this.gridView, "APPROVE", "NEXT_TASK", "NEXT_TASK", 80, false, string.Empty, true, 1);
        this.sortColumnCombo.Properties.Items.Add("BRANCH");
        this.sortColumnCombo.Properties.Items.Add("CLIENT_GROUP");
        this.sortColumnCombo.Properties.Items.Add("VILLAGE");
        this.sortColumnCombo.Properties.Items.Add("GROUP_NAME");
        this.sortColumnCombo.Properties.Items.Add("CLIENT_NAME");
        this.sortColumnCombo.Properties.Items.Add("NEXT_TASK");
        // The default sort caption CLIENT_GROUP maps to the GROUP_NAME field through
        // MapSortColumn.
        this.sortColumnCombo.EditValue = "CLIENT_GROUP";
        this.daysCombo.Properties.Items.Add(string.Empty);
        this.daysCombo.Properties.Items.Add("7");
        this.daysCombo.Properties.Items.Add("15");
        this.daysCombo.Properties.Items.Add("30");
        this.daysCombo.Properties.Items.Add("60");
        this.daysCombo.Properties.Items.Add("90");
        this.daysCombo.EditValue = string.Empty;
        // The day filter controls are hidden here, so daysCombo keeps its empty value and
        // ReloadRecords leaves days at 0.
        this.recordsFromLabel.Visible = false;
        this.daysCombo.Visible = false;
        this.daysAgoLabel.Visible = false;
        // d is midnight on the first of the month. dt is the first of the next month minus one
        // second, so a 30-day month gives day 1 00:00:00 through day 30 23:59:59.
        DateTime d = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime dt;
        dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dt = dt.AddMonths(1).AddSeconds(-1.0);
        this.modifyDateFrom.EditValue = d;
        this.modifyDateTo.EditValue = dt;
    }
    /// <summary>
    /// Shows the custom grid menu on a right-button release, unless the form is read-only. The
    /// grid's built-in menu is turned off by OnGridPopupMenuShowing, so this is the only context
    /// menu the grid shows.
    /// </summary>
    private void OnGridMouseUp(object sender, MouseEventArgs e)
    {
        if (this.isReadOnly)
        {
            return;
        }
        if (e.Button == MouseButtons.Right)
        {
            this.gridMenu.ShowGridMenu(this.grid, e.Location, Control.MousePosition);
        }
    }
    /// <summary>
    /// Maps the menu command strings to the same handlers as the buttons. INQUIRE_DATA opens a new
    /// entry form, APPROVE_DATA opens the selected record, and DISAPPROVE_DATA runs
    /// OnApproveSelectedClick.
    /// </summary>
    private void OnGridMenuItemInvoked(object sender, object command)
    {
        if (command.ToString().Equals("INQUIRE_DATA"))
        {
            this.OnInquireClick(null, null);
            return;
        }
        if (command.ToString().Equals("APPROVE_DATA"))
        {
            this.OnBrowseClick(null, null);
            return;
        }
        if (command.ToString().Equals("DISAPPROVE_DATA"))
        {
            this.OnApproveSelectedClick(null, null);
        }
    }
    /// <summary>
    /// Rebuilds the grid from two queries that share one WHERE condition, so the record total and
    /// the batch shown always come from the same filter. A positive result from either Fill call
    /// ends the method early and leaves the grid as it was.
    /// </summary>
    public void ReloadRecords()
    {
        if (!this.isLoaded)
        {
            return;
        }
        string condition;
        string listSql = string.Empty;
        DataTable dataTable;
        long batchTotal;
        string countSql = string.Empty;
        condition = string.Empty;
        long recordTotal;
        int days;
        int rowIndex;
        DateTime fromDate = DateTime.Now;
        days = 0;
        recordTotal = 0L;
        batchTotal = 0L;
        DateTime toDate = this.modifyDateTo.DateTime;
        this.countQuery = new QueryRunner(ConfigValues.Session);
        this.listQuery = new QueryRunner(ConfigValues.Session);
        listSql = string.Concat(new string[]
        {
            "SELECT * FROM ",
            this.tablePrefix,
            "_VIEW_CLIENTS_RCV "
        });
        countSql = string.Concat(new string[]
        {
            "SELECT COUNT(CLIENT_ID) FROM ",
            this.tablePrefix,
            "_VIEW_CLIENTS_RCV "
        });
        // An empty daysCombo, its initial value, skips this block, so days stays 0 and no
        // @modifydate3 parameter is added to either query.
        if (!this.daysCombo.EditValue.ToString().Equals(string.Empty))
        {
            condition = "WHERE DATE(MODIFYDATE) >= ";
            days = Convert.ToInt32(this.daysCombo.EditValue);
            fromDate = fromDate.AddDays((double)(days * -1));
            listSql += condition;
            countSql += condition;
        }
        // The date bounds are passed as parameters. The approval values come from DocumentTypes
        // constants written into the SQL text, and the combo text only chooses which of them is
        // used.
        condition = "WHERE DATE(MODIFYDATE) BETWEEN @modifydate1 ";
        condition += "AND @modifydate2 ";
        if (this.approvalFilterCombo.Text.Equals("Approved"))
        {
            condition = condition + "AND NEXT_APPROVED = '" + DocumentTypes.Approved + "' ";
        }
        else
        {
            if (this.approvalFilterCombo.Text.Equals("Disapproved"))
            {
                condition = condition + "AND NEXT_APPROVED = '" + DocumentTypes.Disapproved + "' ";
            }
            else
            {
                // With no approval filter, rows in either state are matched.
                condition = condition + "AND NEXT_APPROVED IN ('" + DocumentTypes.Approved + "', '" + DocumentTypes.Disapproved + "') ";
            }
        }
        listSql += condition;
        countSql += condition;
        this.countQuery.SetCommand(countSql);
        // The same parameter set is added to both queries so that their commands, which share one
        // condition, are bound the same way.
        this.countQuery.AddParameter("?id", "%" + this.keywordEdit.Text + "%");
        this.countQuery.AddParameter("?group_name1", "%" + this.keywordEdit.Text + "%");
        this.countQuery.AddParameter("?branch_name1", "%" + this.keywordEdit.Text + "%");
        this.countQuery.AddParameter("?client_name2", "%" + this.keywordEdit.Text + "%");
        this.countQuery.AddParameter("?group_name2", "%" + this.keywordEdit.Text + "%");
        this.countQuery.AddParameter("?branch_name2", "%" + this.keywordEdit.Text + "%");
        this.countQuery.AddParameter("?next_event_name1", "%" + this.keywordEdit.Text + "%");
        this.countQuery.AddParameter("@modifydate1", this.modifyDateFrom.EditValue);
        this.countQuery.AddParameter("@modifydate2", toDate);
        if (days > 0)
        {
            this.countQuery.AddParameter("@modifydate3", fromDate);
        }
        dataTable = null;
        if (this.countQuery.Fill("RECORDS", ref dataTable, true) > 0)
        {
            return;
        }
        // The total is read from the column named after the select expression "COUNT(CLIENT_ID)".
        // An empty table leaves recordTotal at 0.
        if (dataTable.Rows.Count > 0)
        {
            recordTotal = Convert.ToInt64(dataTable.Rows[0]["COUNT(CLIENT_ID)"]);
        }
        this.countQuery = null;
        // Rounds the batch count up. If PageSize were 20, a total of 45 gives 45 / 20 = 2 with
        // remainder 5, so 3 batches; a total of 40 gives exactly 2.
        if (recordTotal % AppSettings.PageSize == 0L)
        {
            batchTotal = recordTotal / AppSettings.PageSize;
        }
        else
        {
            batchTotal = recordTotal / AppSettings.PageSize + 1L;
        }
        this.batchCount = batchTotal;
        // Pulls batchIndex back to the first batch when a narrower filter leaves fewer batches.
        // For example, index 2 (batch 3) with a new total of 1 batch resets to 0. A total of 0
        // also resets it, since any index + 1 is greater than 0.
        if (this.batchIndex + 1L > batchTotal)
        {
            this.batchIndex = 0L;
        }
        // With 0 or 1 batch both arrows are disabled. On the first of several batches only Next is
        // enabled, on the last only Previous, and in between both.
        if (batchTotal == 1L || batchTotal == 0L)
        {
            this.previousButton.Enabled = false;
            this.nextButton.Enabled = false;
        }
        else
        {
            if (this.batchIndex + 1L == 1L)
            {
                this.previousButton.Enabled = false;
                this.nextButton.Enabled = true;
            }
            else
            {
                if (this.batchIndex + 1L == this.batchCount)
                {
                    this.previousButton.Enabled = true;
                    this.nextButton.Enabled = false;
                }
                else
                {
                    this.previousButton.Enabled = true;
                    this.nextButton.Enabled = true;
                }
            }
        }
        if (batchTotal == 0L)
        {
            this.batchLabel.Text = "of 0 Batch";
        }
        else
        {
            this.batchLabel.Text = "Batch " + (this.batchIndex + 1L).ToString() + " of " + batchTotal.ToString();
        }
        if (recordTotal > 0L)
        {
            this.recordCountLabel.Text = "Record " + recordTotal.ToString() + " Found";
        }
        else
        {
            this.recordCountLabel.Text = "No Record Found";
        }
        if (this.ascendingCheck.Checked)
        {
            listSql = listSql + " ORDER BY " + this.MapSortColumn(this.sortColumnCombo.Text) + " ASC";
        }
        else
        {
            listSql = listSql + " ORDER BY " + this.MapSortColumn(this.sortColumnCombo.Text) + " DESC";
        }
        // OFFSET is batchIndex × PageSize. If PageSize were 20, batch index 2 skips 40 rows and
        // shows rows 41 to 60 of the sorted result.
        listSql = listSql + " LIMIT " + AppSettings.PageSize.ToString() + " OFFSET " + (this.batchIndex * AppSettings.PageSize).ToString() + " ";
        this.listQuery.SetCommand(listSql);
        this.listQuery.AddParameter("?id", "%" + this.keywordEdit.Text + "%");
        this.listQuery.AddParameter("?group_name1", "%" + this.keywordEdit.Text + "%");
        this.listQuery.AddParameter("?branch_name1", "%" + this.keywordEdit.Text + "%");
        this.listQuery.AddParameter("?client_name2", "%" + this.keywordEdit.Text + "%");
        this.listQuery.AddParameter("?group_name2", "%" + this.keywordEdit.Text + "%");
        this.listQuery.AddParameter("?branch_name2", "%" + this.keywordEdit.Text + "%");
        this.listQuery.AddParameter("?next_event_name1", "%" + this.keywordEdit.Text + "%");
        this.listQuery.AddParameter("@modifydate1", this.modifyDateFrom.EditValue);
        this.listQuery.AddParameter("@modifydate2", toDate);
        if (days > 0)
        {
            this.listQuery.AddParameter("@modifydate3", fromDate);
        }
        dataTable = null;
        if (this.listQuery.Fill("RECORDS", ref dataTable, true) > 0)
        {
            return;
        }
        // Adds the NEXT_TASK column that the APPROVE grid column binds to. It is filled by
        // comparing CLIENT_GROUP with DocumentTypes.Disapproved: a match gives "Disapproved" and
        // anything else gives "Approved".
        dataTable.Columns.Add("NEXT_TASK", typeof(string));
        rowIndex = 0;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            if (ValueConverter.ToText(dataRow["CLIENT_GROUP"]).Equals(DocumentTypes.Disapproved))
            {
                dataTable.Rows[rowIndex]["NEXT_TASK"] = "Disapproved";
            }
            else
            {
                dataTable.Rows[rowIndex]["NEXT_TASK"] = "Approved";
            }
            rowIndex++;
        }
        // The first selected handle is saved before rebinding. An empty selection makes the
        // indexing throw, and that case is stored as -1.
        int id;
        try
        {
            id = this.gridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
            id = -1;
        }
        // Multi-row selection must be on, because OnViewMenuItemClick and OnApproveSelectedClick
        // act on every selected row.
        this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.grid.DataSource = dataTable;
        this.listQuery = null;
        this.gridView.ClearSelection();
        this.gridView.SelectRow(id);
    }
    /// <summary>
    /// Stretches the keyword box so that 120 pixels remain at the right edge, then places the
    /// filter and clear-keyword buttons 5 pixels apart after it. Any exception during layout is
    /// ignored.
    /// </summary>
    private void OnFormResize(object sender, EventArgs e)
    {
        try
        {
            this.keywordEdit.Width = base.Width - this.keywordEdit.Left - 120;
            this.filterButton.Left = this.keywordEdit.Left + this.keywordEdit.Width + 5;
            this.clearKeywordButton.Left = this.filterButton.Left + this.filterButton.Width + 5;
        }
        catch (Exception)
        {
        }
    }
    private void OnFilterClick(object sender, EventArgs e)
    {
        this.ReloadRecords();
    }
    /// <summary>
    /// Only steps the index; ReloadRecords disables the arrow at either end and resets an index
    /// that is out of range.
    /// </summary>
    private void OnPreviousClick(object sender, EventArgs e)
    {
        this.batchIndex -= 1L;
        this.ReloadRecords();
    }
    private void OnNextClick(object sender, EventArgs e)
    {
        this.batchIndex += 1L;
        this.ReloadRecords();
    }
    private void OnExitClick(object sender, EventArgs e)
    {
        base.Close();
    }
    /// <summary>
    /// Clearing the keyword keeps the current batch index; ReloadRecords moves it back to 0 if the
    /// new result has fewer batches.
    /// </summary>
    private void OnClearKeywordClick(object sender, EventArgs e)
    {
        this.keywordEdit.Text = string.Empty;
        this.ReloadRecords();
    }
    private void OnRefresh(object sender, EventArgs e)
    {
        this.ReloadRecords();
    }
    private void OnSortColumnChanged(object sender, EventArgs e)
    {
        this.ReloadRecords();
    }
    /// <summary>
    /// Needs View access on FORM_APPROVE_DATA. When ActivateOpenForm returns true, the new entry
    /// form is dropped and not shown; otherwise it opens as a child of this form's MDI parent.
    /// </summary>
    private void OnInquireClick(object sender, EventArgs e)
    {
        string note;
        if (!this.permissionChecker.CheckAccess("FORM_APPROVE_DATA", PermissionChecker.AccessLevel.View, true, out note))
        {
            return;
        }
        DocumentEntryForm entryForm = new DocumentEntryForm(DocumentTypes.Approved);
        entryForm.authorizationNote = note;
        if (ValueConverter.ActivateOpenForm(entryForm, base.MdiParent, false, true))
        {
            entryForm = null;
            return;
        }
        entryForm.MdiParent = base.MdiParent;
        entryForm.Show();
    }
    /// <summary>
    /// Opens the first selected row in an entry form, using its ID and CLIENT_GROUP. With a Pro
    /// license the Edit permission check is skipped and note stays empty.
    /// </summary>
    private void OnBrowseClick(object sender, EventArgs e)
    {
        DocumentEntryForm entryForm;
        int rowHandle;
        string text;
        string status;
        string note = string.Empty;
        if (!AppSettings.ProLicense && !this.permissionChecker.CheckAccess("FORM_APPROVE_DATA", PermissionChecker.AccessLevel.Edit, true, out note))
        {
            return;
        }
        rowHandle = -1;
        text = string.Empty;
        status = string.Empty;
        // Without a selection, the indexing throws; a missing cell value throws on ToString. Both
        // cases show "No Record Found." and open nothing.
        try
        {
            rowHandle = this.gridView.GetSelectedRows()[0];
            text = this.gridView.GetRowCellValue(rowHandle, "ID").ToString();
            status = this.gridView.GetRowCellValue(rowHandle, "CLIENT_GROUP").ToString();
        }
        catch (Exception)
        {
            MessageBox.Show("No Record Found.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        entryForm = new DocumentEntryForm(text, status);
        entryForm.authorizationNote = note;
        if (ValueConverter.ActivateOpenForm(entryForm, base.MdiParent, false, true, text))
        {
            entryForm = null;
            return;
        }
        entryForm.MdiParent = base.MdiParent;
        entryForm.Show();
    }
    /// <summary>
    /// Needs Approve access and at least one selected row. After a Yes/No prompt that shows the
    /// selection count, ApproveRecord runs once per selected row, and the grid is reloaded a single
    /// time afterwards.
    /// </summary>
    private void OnApproveSelectedClick(object sender, EventArgs e)
    {
        string text;
        int num;
        string status;
        string note;
        if (!this.permissionChecker.CheckAccess("FORM_APPROVE_DATA", PermissionChecker.AccessLevel.Approve, true, out note))
        {
            return;
        }
        text = string.Empty;
        status = string.Empty;
        num = 0;
        if (this.gridView.GetSelectedRows().Length == 0)
        {
            MessageBox.Show("No Record Found. Please select the records you wish to approve.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (MessageBox.Show(string.Format("Are you sure you want to approve the selected {0} client records?", this.gridView.GetSelectedRows().Length), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The selection is read once here, so a reload inside the loop cannot change which
            // rows are processed.
            int[] selectedRows = this.gridView.GetSelectedRows();
            for (int j = 0; j < selectedRows.Length; j++)
            {
                int i = selectedRows[j];
                num++;
                text = this.gridView.GetRowCellValue(i, "ID").ToString();
                status = this.gridView.GetRowCellValue(i, "CLIENT_GROUP").ToString();
                this.ApproveRecord(true, text, status, note);
            }
            if (num == 0)
            {
                MessageBox.Show("No Record Found.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.ReloadRecords();
        }
    }
    /// <summary>
    /// Every operation for one record goes into a single RecordWriter3 and is committed once. The
    /// batch holds the journal header, the notice reports from the disapprove rows, then deletes of
    /// the ID from the disapprove and the approve tables. If the user cancels the session prompt,
    /// nothing is written.
    /// </summary>
    private void ApproveRecord(bool confirm, string id, string status, string note)
    {
        string documentStatus = status;
        SessionStateHolder sessionState = new SessionStateHolder(ConfigValues.Session);
        if (sessionState.Confirm(this, documentStatus, ValueConverter.EditMode.Approve, id) == SessionStateHolder.ApprovalResult.Cancelled)
        {
            return;
        }
        ValueConverter.ShowProgress(0);
        string val = string.Empty;
        RecordWriter3 writer = new RecordWriter3();
        // The writer is passed by reference so that journalWriter and WriteNotices add their
        // operations to the same batch before the deletes are queued.
        this.journalWriter.WriteHeader(id, ref writer);
        this.WriteNotices(id, ref writer);
        ValueConverter.ShowProgress(30);
        writer.Begin(RecordWriter3.BatchAction.Delete, this.disapproveTable);
        writer.Where("ID", "CLIENTS_RCV", id, string.Empty);
        writer.Add();
        ValueConverter.ShowProgress(60);
        writer.Begin(RecordWriter3.BatchAction.Delete, this.approveTable);
        writer.Where("ID", "CLIENTS_RCV", id, string.Empty);
        writer.Add();
        ValueConverter.ShowProgress(100);
        // A status of 0 leads to the audit entry, and under a Lite license also to a session-state
        // record. Any other status shows the message returned in val, with the ID in the title
        // text.
        int num = writer.Commit(out val);
        writer = null;
        if (num == 0)
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Approve, documentStatus, "ADJUSTDATA", string.Empty, id, NoOpHelper.AuditSource.Desktop, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetMachineName(), AppSettings.UserName, DateTime.Now, AppInfo.ProductCode, Application.ProductVersion, note);
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite)
            {
                sessionState.Record(status, ValueConverter.EditMode.Approve, id, string.Empty);
                return;
            }
        }
        else
        {
            ErrorReporter.ShowError(string.Format("{0} NOT Successfully Approved!", id), val);
        }
    }
    /// <summary>
    /// Reads this record's rows from the disapprove table and adds one notice report per row to the
    /// caller's writer. It must run before ApproveRecord queues the delete of those rows. A
    /// positive Fill result or a null table adds nothing, and the approval still goes ahead.
    /// </summary>
    private void WriteNotices(string id, ref RecordWriter3 writer)
    {
        DataTable dataTable;
        string sql = string.Empty;
        string clientId = string.Empty;
        string nextEvent = string.Empty;
        string nextApproved = string.Empty;
        dataTable = null;
        sql = "SELECT * FROM " + this.disapproveTable + " WHERE ID = ?id";
        this.detailQuery.SetCommand(sql);
        this.detailQuery.AddParameter("?id", id);
        dataTable = null;
        int num = this.detailQuery.Fill(this.disapproveTable, ref dataTable, true);
        if (num > 0)
        {
            return;
        }
        if (dataTable == null)
        {
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            clientId = ValueConverter.ToText(dataRow["CLIENT_ID"]);
            nextEvent = ValueConverter.ToText(dataRow["NEXT_EVENT"]);
            nextApproved = ValueConverter.ToText(dataRow["NEXT_APPROVED"]);
            this.reportService.WriteNoticeReport(clientId, nextEvent, nextApproved, false, ref writer);
        }
    }
    /// <summary>
    /// Keeps the two sort buttons mutually exclusive. Changing one fires the other's handler, which
    /// finds the states already opposite and reloads too, so one click can trigger two reloads.
    /// </summary>
    private void OnAscendingCheckedChanged(object sender, EventArgs e)
    {
        if (this.ascendingCheck.Checked)
        {
            this.descendingCheck.Checked = false;
        }
        else
        {
            this.descendingCheck.Checked = true;
        }
        this.ReloadRecords();
    }
    private void OnDescendingCheckedChanged(object sender, EventArgs e)
    {
        if (this.descendingCheck.Checked)
        {
            this.ascendingCheck.Checked = false;
        }
        else
        {
            this.ascendingCheck.Checked = true;
        }
        this.ReloadRecords();
    }
    private void OnKeywordKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this.ReloadRecords();
        }
    }
    /// <summary>
    /// A new day window starts again from the first batch.
    /// </summary>
    private void OnDaysChanged(object sender, EventArgs e)
    {
        this.batchIndex = 0L;
        this.ReloadRecords();
    }
    private void OnSortColumnKeyDown(object sender, KeyEventArgs e)
    {
    }
    private void OnDaysKeyDown(object sender, KeyEventArgs e)
    {
    }
    /// <summary>
    /// Control-key combinations in the grid are handed to ValueConverter together with daysCombo
    /// and inquireButton.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control)
        {
            ValueConverter.HandleGridShortcut(e.KeyCode, this.daysCombo, this.inquireButton);
        }
    }
    private void OnGridEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText35);
    }
    /// <summary>
    /// Handles the form's function keys. F5 focuses the keyword box and F6 focuses the grid and
    /// selects the focused row. F9, F11 and F12 run the Inquire, Browse and Disapprove button
    /// actions only while those buttons are enabled, and Ctrl+End closes the form. Every path sets
    /// handled to true.
    /// </summary>
    private void HandleShortcut(Keys key, bool control, ref bool handled)
    {
        handled = true;
        switch (key)
        {
            case Keys.F5:
                {
                    this.keywordEdit.Focus();
                    return;
                }
            case Keys.F6:
                {
                    this.grid.Focus();
                    int rowIndex = this.gridView.GetFocusedDataSourceRowIndex();
                    this.gridView.SelectRow(rowIndex);
                    this.gridView.FocusedRowHandle = rowIndex;
                    return;
                }
            case Keys.F9:
                {
                    if (!this.inquireButton.Enabled)
                    {
                        return;
                    }
                    this.OnInquireClick(null, null);
                    return;
                }
            case Keys.F11:
                {
                    if (!this.browseButton.Enabled)
                    {
                        return;
                    }
                    this.OnBrowseClick(null, null);
                    return;
                }
            case Keys.F12:
                {
                    if (!this.rejectButton.Enabled)
                    {
                        return;
                    }
                    this.OnApproveSelectedClick(null, null);
                    return;
                }
            case Keys.End:
                {
                    if (!control)
                    {
                        return;
                    }
                    this.OnExitClick(null, null);
                    return;
                }
        }
    }
    /// <summary>
    /// KeyPreview is set in InitializeComponent, so this sees keys before the focused control does.
    /// </summary>
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        bool flag = true;
        this.HandleShortcut(e.KeyCode, e.Control, ref flag);
        if (!flag)
        {
            e.Handled = flag;
        }
    }
    private void OnKeywordEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText35);
    }
    private void OnSortColumnEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText35);
    }
    /// <summary>
    /// Clears the status hint that the Enter handlers of the grid, keyword box and sort combo set.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.SetStatusHint(string.Empty);
    }
    /// <summary>
    /// Turns off the grid's built-in popup menu so that only gridMenu, shown from OnGridMouseUp,
    /// appears.
    /// </summary>
    private void OnGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    private void OnApprovalFilterChanged(object sender, EventArgs e)
    {
        this.ReloadRecords();
    }
    /// <summary>
    /// Moving either date bound starts again from the first batch. During SetupGrid this handler
    /// runs while isLoaded is false, so it only resets the index.
    /// </summary>
    private void OnModifyDateFromChanged(object sender, EventArgs e)
    {
        this.batchIndex = 0L;
        this.ReloadRecords();
    }
    private void OnModifyDateToChanged(object sender, EventArgs e)
    {
        this.batchIndex = 0L;
        this.ReloadRecords();
    }
    /// <summary>
    /// Stores the first selected row handle and its ID in fields and opens the detail form for that
    /// ID. Without a selection it shows "No Record Found." instead.
    /// </summary>
    private void OnShowDetail(object sender, EventArgs e)
    {
        try
        {
            this.selectedRow = this.gridView.GetSelectedRows()[0];
            this.selectedId = this.gridView.GetRowCellValue(this.selectedRow, "ID").ToString();
        }
        catch (Exception)
        {
            this.message = "No Record Found.";
            MessageBox.Show(this.message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        DetailForm3 detailForm = new DetailForm3(ActionKeys.ApproveData, this.selectedId, this);
        detailForm.ShowDetail();
    }
    private void OnViewClick(object sender, EventArgs e)
    {
        this.viewDropDown.ShowDropDown();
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
    /// Creates and lays out the controls and hooks up every event handler, including the form's
    /// Load, KeyDown, Resize and FormClosing handlers. It also sets KeyPreview so that
    /// HandleShortcut receives keys first. It runs from the constructor, before OnFormLoad fills in
    /// the columns and defaults.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RecordBrowserForm5));
        this.browseButton = new SimpleButton();
        this.topPanel = new PanelControl();
        this.modifyDateFrom = new DateEdit();
        this.modifyDateTo = new DateEdit();
        this.approvalFilterCombo = new ComboBoxEdit();
        this.toLabel = new Label();
        this.filterLabel = new Label();
        this.fromLabel = new Label();
        this.daysAgoLabel = new Label();
        this.daysCombo = new ComboBoxEdit();
        this.recordsFromLabel = new Label();
        this.descendingCheck = new CheckButton();
        this.ascendingCheck = new CheckButton();
        this.sortColumnCombo = new ComboBoxEdit();
        this.sortByLabel = new Label();
        this.clearKeywordButton = new SimpleButton();
        this.filterButton = new SimpleButton();
        this.recordCountLabel = new Label();
        this.keywordEdit = new TextEdit();
        this.keywordLabel = new Label();
        this.batchLabel = new Label();
        this.grid = new DevExpress.XtraGrid.GridControl();
        this.gridView = new GridView();
        this.bottomPanel = new PanelControl();
        this.viewDropDown = new DevExpress.XtraEditors.DropDownButton();
        this.exitPanel = new Panel();
        this.clearButton = new SimpleButton();
        this.exitButton = new SimpleButton();
        this.rejectButton = new SimpleButton();
        this.inquireButton = new SimpleButton();
        this.nextButton = new SimpleButton();
        this.previousButton = new SimpleButton();
        this.gridPanel = new PanelControl();
        this.mainPanel = new PanelControl();
        ((ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        ((ISupportInitialize)(this.modifyDateFrom.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.modifyDateFrom.Properties)).BeginInit();
        ((ISupportInitialize)(this.modifyDateTo.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.modifyDateTo.Properties)).BeginInit();
        ((ISupportInitialize)(this.approvalFilterCombo.Properties)).BeginInit();
        ((ISupportInitialize)(this.daysCombo.Properties)).BeginInit();
        ((ISupportInitialize)(this.sortColumnCombo.Properties)).BeginInit();
        ((ISupportInitialize)(this.keywordEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.grid)).BeginInit();
        ((ISupportInitialize)(this.gridView)).BeginInit();
        ((ISupportInitialize)(this.bottomPanel)).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.exitPanel.SuspendLayout();
        ((ISupportInitialize)(this.gridPanel)).BeginInit();
        this.gridPanel.SuspendLayout();
        ((ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        base.SuspendLayout();
        this.browseButton.Image = ((Image)(componentResourceManager.GetObject("KVIEW_APPROVE.ViewIcon")));
        this.browseButton.Location = new Point(258, 6);
        this.browseButton.Name = "_browse";
        this.browseButton.Size = new Size(84, 24);
        this.browseButton.TabIndex = 3;
        this.browseButton.Text = "Browse";
        this.browseButton.Click += new EventHandler(this.OnBrowseClick);
        this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.topPanel.Controls.Add(this.modifyDateFrom);
        this.topPanel.Controls.Add(this.modifyDateTo);
        this.topPanel.Controls.Add(this.approvalFilterCombo);
        this.topPanel.Controls.Add(this.toLabel);
        this.topPanel.Controls.Add(this.filterLabel);
        this.topPanel.Controls.Add(this.fromLabel);
        this.topPanel.Controls.Add(this.daysAgoLabel);
        this.topPanel.Controls.Add(this.daysCombo);
        this.topPanel.Controls.Add(this.recordsFromLabel);
        this.topPanel.Controls.Add(this.descendingCheck);
        this.topPanel.Controls.Add(this.ascendingCheck);
        this.topPanel.Controls.Add(this.sortColumnCombo);
        this.topPanel.Controls.Add(this.sortByLabel);
        this.topPanel.Controls.Add(this.clearKeywordButton);
        this.topPanel.Controls.Add(this.filterButton);
        this.topPanel.Controls.Add(this.recordCountLabel);
        this.topPanel.Controls.Add(this.keywordEdit);
        this.topPanel.Controls.Add(this.keywordLabel);
        this.topPanel.Dock = DockStyle.Top;
        this.topPanel.Location = new Point(0, 0);
        this.topPanel.Name = "_paneltop";
        this.topPanel.Size = new Size(863, 98);
        this.topPanel.TabIndex = 0;
        this.modifyDateFrom.EditValue = null;
        this.modifyDateFrom.Location = new Point(458, 40);
        this.modifyDateFrom.Name = "_createdate1";
        this.modifyDateFrom.Properties.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.modifyDateFrom.Properties.Appearance.Options.UseFont = true;
        this.modifyDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.modifyDateFrom.Properties.ValidateOnEnterKey = true;
        this.modifyDateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton()
        });
        this.modifyDateFrom.Size = new Size(118, 20);
        this.modifyDateFrom.TabIndex = 69;
        this.modifyDateFrom.EditValueChanged += new EventHandler(this.OnModifyDateFromChanged);
        this.modifyDateTo.EditValue = null;
        this.modifyDateTo.Location = new Point(612, 40);
        this.modifyDateTo.Name = "_createdate2";
        this.modifyDateTo.Properties.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.modifyDateTo.Properties.Appearance.Options.UseFont = true;
        this.modifyDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.modifyDateTo.Properties.ValidateOnEnterKey = true;
        this.modifyDateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton()
        });
        this.modifyDateTo.Size = new Size(118, 20);
        this.modifyDateTo.TabIndex = 72;
        this.modifyDateTo.EditValueChanged += new EventHandler(this.OnModifyDateToChanged);
        this.approvalFilterCombo.Location = new Point(190, 227);
        this.approvalFilterCombo.Name = "_filterapprove";
        this.approvalFilterCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.approvalFilterCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.approvalFilterCombo.Size = new Size(84, 20);
        this.approvalFilterCombo.TabIndex = 27;
        this.approvalFilterCombo.SelectedIndexChanged += new EventHandler(this.OnApprovalFilterChanged);
        this.toLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.toLabel.Location = new Point(582, 40);
        this.toLabel.Name = "lblCreateTo";
        this.toLabel.Size = new Size(26, 18);
        this.toLabel.TabIndex = 71;
        this.toLabel.Text = "To";
        this.toLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.filterLabel.Location = new Point(60, 227);
        this.filterLabel.Name = "lblFilter";
        this.filterLabel.Size = new Size(133, 18);
        this.filterLabel.TabIndex = 26;
        this.filterLabel.Text = "Waiting to";
        this.filterLabel.TextAlign = ContentAlignment.MiddleRight;
        this.fromLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.fromLabel.Location = new Point(331, 40);
        this.fromLabel.Name = "lblCreateFrom";
        this.fromLabel.Size = new Size(121, 18);
        this.fromLabel.TabIndex = 70;
        this.fromLabel.Text = "Modify Date From";
        this.fromLabel.TextAlign = ContentAlignment.MiddleRight;
        this.daysAgoLabel.Location = new Point(237, 206);
        this.daysAgoLabel.Name = "lblDaysAgo";
        this.daysAgoLabel.Size = new Size(133, 18);
        this.daysAgoLabel.TabIndex = 8;
        this.daysAgoLabel.Text = "days ago";
        this.daysAgoLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.daysCombo.Location = new Point(187, 206);
        this.daysCombo.Name = "_filterdays";
        this.daysCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.daysCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.daysCombo.Size = new Size(44, 20);
        this.daysCombo.TabIndex = 7;
        this.daysCombo.SelectedIndexChanged += new EventHandler(this.OnDaysChanged);
        this.daysCombo.KeyDown += new KeyEventHandler(this.OnDaysKeyDown);
        this.recordsFromLabel.Location = new Point(54, 206);
        this.recordsFromLabel.Name = "lblRecordsFrom";
        this.recordsFromLabel.Size = new Size(136, 18);
        this.recordsFromLabel.TabIndex = 6;
        this.recordsFromLabel.Text = "with records from";
        this.recordsFromLabel.TextAlign = ContentAlignment.MiddleRight;
        this.descendingCheck.Image = (Image)componentResourceManager.GetObject("_checkdisapprove.Image");
        this.descendingCheck.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.descendingCheck.Location = new Point(295, 35);
        this.descendingCheck.Name = "_checkdisapprove";
        this.descendingCheck.Size = new Size(27, 25);
        this.descendingCheck.TabIndex = 12;
        this.descendingCheck.CheckedChanged += new EventHandler(this.OnDescendingCheckedChanged);
        this.ascendingCheck.Image = (Image)componentResourceManager.GetObject("_checkapprove.Image");
        this.ascendingCheck.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.ascendingCheck.Location = new Point(268, 35);
        this.ascendingCheck.Name = "_checkapprove";
        this.ascendingCheck.Size = new Size(27, 25);
        this.ascendingCheck.TabIndex = 11;
        this.ascendingCheck.CheckedChanged += new EventHandler(this.OnAscendingCheckedChanged);
        this.sortColumnCombo.Location = new Point(114, 37);
        this.sortColumnCombo.Name = "_sortcolumn";
        this.sortColumnCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.sortColumnCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.sortColumnCombo.Size = new Size(150, 20);
        this.sortColumnCombo.TabIndex = 10;
        this.sortColumnCombo.SelectedIndexChanged += new EventHandler(this.OnSortColumnChanged);
        this.sortColumnCombo.Enter += new EventHandler(this.OnSortColumnEnter);
        this.sortColumnCombo.KeyDown += new KeyEventHandler(this.OnSortColumnKeyDown);
        this.sortByLabel.Location = new Point(12, 37);
        this.sortByLabel.Name = "lblSortBy";
        this.sortByLabel.Size = new Size(96, 18);
        this.sortByLabel.TabIndex = 9;
        this.sortByLabel.Text = "Sort by Column";
        this.sortByLabel.TextAlign = ContentAlignment.MiddleRight;
        this.clearKeywordButton.Image = (Image)componentResourceManager.GetObject("KFIND_NEXT.findValue");
        this.clearKeywordButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.clearKeywordButton.Location = new Point(693, 10);
        this.clearKeywordButton.Name = "_clearkeyword";
        this.clearKeywordButton.Size = new Size(42, 24);
        this.clearKeywordButton.TabIndex = 3;
        this.clearKeywordButton.Click += new EventHandler(this.OnClearKeywordClick);
        this.filterButton.Image = (Image)componentResourceManager.GetObject("_filter.Image");
        this.filterButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.filterButton.Location = new Point(648, 10);
        this.filterButton.Name = "_filter";
        this.filterButton.Size = new Size(42, 24);
        this.filterButton.TabIndex = 2;
        this.filterButton.Click += new EventHandler(this.OnFilterClick);
        this.recordCountLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.recordCountLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.recordCountLabel.Location = new Point(586, 69);
        this.recordCountLabel.Name = "_label1";
        this.recordCountLabel.Size = new Size(265, 18);
        this.recordCountLabel.TabIndex = 13;
        this.recordCountLabel.Text = "No Record Found";
        this.recordCountLabel.TextAlign = ContentAlignment.MiddleRight;
        this.keywordEdit.Location = new Point(114, 12);
        this.keywordEdit.Name = "_keyword";
        this.keywordEdit.Size = new Size(530, 20);
        this.keywordEdit.TabIndex = 1;
        this.keywordEdit.Enter += new EventHandler(this.OnKeywordEnter);
        this.keywordEdit.KeyDown += new KeyEventHandler(this.OnKeywordKeyDown);
        this.keywordLabel.Location = new Point(12, 12);
        this.keywordLabel.Name = "lblKeyword";
        this.keywordLabel.Size = new Size(96, 18);
        this.keywordLabel.TabIndex = 0;
        this.keywordLabel.Text = "Keyword";
        this.keywordLabel.TextAlign = ContentAlignment.MiddleRight;
        this.batchLabel.Location = new Point(39, 10);
        this.batchLabel.Name = "_label2";
        this.batchLabel.Size = new Size(72, 18);
        this.batchLabel.TabIndex = 1;
        this.batchLabel.Text = "of NN";
        this.batchLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.grid.Dock = DockStyle.Fill;
        this.grid.Location = new Point(0, 0);
        this.grid.MainView = this.gridView;
        this.grid.Name = "_grid";
        this.grid.Size = new Size(863, 339);
        this.grid.TabIndex = 1;
        this.grid.ViewCollection.AddRange(new BaseView[]
        {
            this.gridView
        });
        this.grid.Enter += new EventHandler(this.OnGridEnter);
        this.grid.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
        this.gridView.GridControl = this.grid;
        this.gridView.Name = "_gridview";
        this.gridView.OptionsView.ColumnAutoWidth = false;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.PopupMenuShowing += new PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
        this.gridView.MouseUp += new MouseEventHandler(this.OnGridMouseUp);
        this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.bottomPanel.Controls.Add(this.viewDropDown);
        this.bottomPanel.Controls.Add(this.batchLabel);
        this.bottomPanel.Controls.Add(this.browseButton);
        this.bottomPanel.Controls.Add(this.exitPanel);
        this.bottomPanel.Controls.Add(this.rejectButton);
        this.bottomPanel.Controls.Add(this.inquireButton);
        this.bottomPanel.Controls.Add(this.nextButton);
        this.bottomPanel.Controls.Add(this.previousButton);
        this.bottomPanel.Dock = DockStyle.Bottom;
        this.bottomPanel.Location = new Point(0, 339);
        this.bottomPanel.Name = "_panelbuttons";
        this.bottomPanel.Size = new Size(863, 36);
        this.bottomPanel.TabIndex = 0;
        this.viewDropDown.Image = (Image)componentResourceManager.GetObject("KVIEW_APPROVE.Image");
        this.viewDropDown.Location = new Point(438, 6);
        this.viewDropDown.Name = "_view";
        this.viewDropDown.Size = new Size(136, 24);
        this.viewDropDown.TabIndex = 14;
        this.viewDropDown.Text = "&View";
        this.viewDropDown.Click += new EventHandler(this.OnViewClick);
        this.exitPanel.Controls.Add(this.clearButton);
        this.exitPanel.Controls.Add(this.exitButton);
        this.exitPanel.Dock = DockStyle.Right;
        this.exitPanel.Location = new Point(677, 0);
        this.exitPanel.Name = "_panel1";
        this.exitPanel.Size = new Size(186, 36);
        this.exitPanel.TabIndex = 5;
        this.clearButton.Image = (Image)componentResourceManager.GetObject("KCLEAR.Image");
        this.clearButton.Location = new Point(6, 6);
        this.clearButton.Name = "_clear";
        this.clearButton.Size = new Size(84, 24);
        this.clearButton.TabIndex = 0;
        this.clearButton.Text = "&Clear";
        this.exitButton.Image = (Image)componentResourceManager.GetObject("KCANCEL.Image");
        this.exitButton.Location = new Point(96, 6);
        this.exitButton.Name = "_exit";
        this.exitButton.Size = new Size(84, 24);
        this.exitButton.TabIndex = 1;
        this.exitButton.Text = "&Exit";
        this.exitButton.Click += new EventHandler(this.OnExitClick);
        this.rejectButton.Image = (Image)componentResourceManager.GetObject("KDELETE_WL.Image");
        this.rejectButton.Location = new Point(348, 6);
        this.rejectButton.Name = "_reject";
        this.rejectButton.Size = new Size(84, 24);
        this.rejectButton.TabIndex = 4;
        this.rejectButton.Text = "D&isapprove";
        this.rejectButton.Click += new EventHandler(this.OnApproveSelectedClick);
        this.inquireButton.Image = (Image)componentResourceManager.GetObject("_inquire.Image");
        this.inquireButton.Location = new Point(168, 6);
        this.inquireButton.Name = "_inquire";
        this.inquireButton.Size = new Size(84, 24);
        this.inquireButton.TabIndex = 2;
        this.inquireButton.Text = "&Inquire";
        this.inquireButton.Click += new EventHandler(this.OnInquireClick);
        this.nextButton.Image = (Image)componentResourceManager.GetObject("KLAST.Image");
        this.nextButton.Location = new Point(114, 6);
        this.nextButton.Name = "_previous";
        this.nextButton.Size = new Size(30, 23);
        this.nextButton.TabIndex = 1;
        this.nextButton.Click += new EventHandler(this.OnNextClick);
        this.previousButton.Image = (Image)componentResourceManager.GetObject("KFIRST.Image");
        this.previousButton.Location = new Point(6, 6);
        this.previousButton.Name = "_first";
        this.previousButton.Size = new Size(30, 23);
        this.previousButton.TabIndex = 0;
        this.previousButton.Click += new EventHandler(this.OnPreviousClick);
        this.gridPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.gridPanel.Controls.Add(this.grid);
        this.gridPanel.Controls.Add(this.bottomPanel);
        this.gridPanel.Dock = DockStyle.Fill;
        this.gridPanel.Location = new Point(0, 98);
        this.gridPanel.Name = "_panelgrid";
        this.gridPanel.Size = new Size(863, 375);
        this.gridPanel.TabIndex = 1;
        this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.gridPanel);
        this.mainPanel.Controls.Add(this.topPanel);
        this.mainPanel.Dock = DockStyle.Fill;
        this.mainPanel.Location = new Point(0, 0);
        this.mainPanel.Name = "_panelmain";
        this.mainPanel.Size = new Size(863, 473);
        this.mainPanel.TabIndex = 0;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(863, 473);
        base.Controls.Add(this.mainPanel);
        base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
        base.KeyPreview = true;
        base.Name = "_FormApproveData";
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Approve Data";
        this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        this.Load += new EventHandler(this.OnFormLoad);
        this.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
        this.Resize += new EventHandler(this.OnFormResize);
        ((ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        ((ISupportInitialize)(this.modifyDateFrom.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.modifyDateFrom.Properties)).EndInit();
        ((ISupportInitialize)(this.modifyDateTo.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.modifyDateTo.Properties)).EndInit();
        ((ISupportInitialize)(this.approvalFilterCombo.Properties)).EndInit();
        ((ISupportInitialize)(this.daysCombo.Properties)).EndInit();
        ((ISupportInitialize)(this.sortColumnCombo.Properties)).EndInit();
        ((ISupportInitialize)(this.keywordEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.grid)).EndInit();
        ((ISupportInitialize)(this.gridView)).EndInit();
        ((ISupportInitialize)(this.bottomPanel)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.exitPanel.ResumeLayout(false);
        ((ISupportInitialize)(this.gridPanel)).EndInit();
        this.gridPanel.ResumeLayout(false);
        ((ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
