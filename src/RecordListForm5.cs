/*
 * Shows header records for one of two entry modes, chosen by the key passed to the constructor, as
 * a paged grid. The grid can be filtered by search text, location, status, days and date range,
 * and sorted by a chosen column. From it the user can add, edit or delete records, set a flag on
 * them, or pick one. ReloadRecords builds two SQL texts from the same filter pieces. One counts
 * the matching rows to set the page count, the page buttons and the labels; the other adds
 * ordering and a page window and fills the grid. Filter and sort handlers call ReloadRecords,
 * which does nothing until OnFormLoad has built the columns and set isLoaded. A delete queues the
 * reversal of the record's postings, then the detail and header deletes, into one RecordWriter3
 * batch that is executed once.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

/// <summary>
/// InitializeComponent wires the designer controls to the handlers in this class. The constructor
/// calls it before it creates the services that those handlers use later.
/// </summary>
public sealed class RecordListForm5 : XtraForm
{
    #region Variables

    /// <summary>
    /// User settings store.
    /// </summary>
    private readonly UserSettings2 userSettings = new UserSettings2();

    /// <summary>
    /// Query runner for the detail rows.
    /// </summary>
    private QueryRunner detailQuery;

    /// <summary>
    /// Query runner for the list.
    /// </summary>
    private QueryRunner bodyQuery;

    /// <summary>
    /// Query runner for the record count.
    /// </summary>
    private QueryRunner countQuery;

    /// <summary>
    /// Total number of pages.
    /// </summary>
    private long totalPages = 0;

    /// <summary>
    /// Log record the current Page Index.
    /// </summary>
    private long pageIndex = 0;

    /// <summary>
    /// True once the form has loaded; the list is not reloaded before that.
    /// </summary>
    private bool isLoaded = false;

    /// <summary>
    /// True when the form was opened for picking a record.
    /// </summary>
    private bool isSelectionMode = false;

    /// <summary>
    /// Created with the session in the constructor. DeleteRecord and ReverseDetailPostings use it
    /// to run state checks and to queue stock, payment and partner balance changes into the writer
    /// they pass by ref.
    /// </summary>
    private PriceCalculator3 priceCalculator;

    /// <summary>
    /// Used only by DeleteRecord. When LoadRecordsDetailed returns 2 for a document, the delete
    /// stops before any writer is created.
    /// </summary>
    private ReportService reportService;

    /// <summary>
    /// Table targeted by the flag update in OnStatusItemClick, by the checks in OnEditClick and
    /// OnDeleteClick, and by the final header delete in DeleteRecord.
    /// </summary>
    private readonly string headerTableName = StringTable.ains(1114951764);
    
    /// <summary>
    /// Table whose rows DeleteRecord deletes before the header. It is also the result table name
    /// passed to Query in ReverseDetailPostings.
    /// </summary>
    private readonly string detailTableName = StringTable.ains(1115372101);

    /// <summary>
    /// Fills the location list on load. It also returns the message checked before edit and delete,
    /// where an empty message lets the action go on and any other text stops it and is shown.
    /// </summary>
    private AppDataService dataService;

    /// <summary>
    /// Queues its header entry into the delete batch before every other step of DeleteRecord.
    /// </summary>
    private JournalWriter3 journalWriter;

    /// <summary>
    /// Gates add, edit and delete, and decides in InitializeControls whether the price column is
    /// added to the grid at all.
    /// </summary>
    private PermissionChecker permissionChecker;

    /// <summary>
    /// Right-click grid menu. Its handler maps the invoked item's text to the add, edit or delete
    /// handler.
    /// </summary>
    private GridContextMenu gridMenu;

    /// <summary>
    /// Created in BuildStatusMenu with the same standard button flags as gridMenu.
    /// </summary>
    private GridContextMenu statusMenu;

    /// <summary>
    /// Program remember which transaction opens.
    /// </summary>
    private string transactionKey = string.Empty;

    /// <summary>
    /// Set by mode in OnFormLoad and spliced between two fixed pieces in both SQL texts of
    /// ReloadRecords. If the key matches neither mode, it stays empty.
    /// </summary>
    private string tradeSide = string.Empty;

    /// <summary>
    /// Place return value.
    /// </summary>
    private int returnValue = -1;

    /// <summary>
    /// Selected record id.
    /// </summary>
    private string selectedId = string.Empty;

    /// <summary>
    /// Selected record name.
    /// </summary>
    private string selectedName = string.Empty;

    /// <summary>
    /// Selected record code.
    /// </summary>
    private string selectedCode = string.Empty;

    /// <summary>
    /// Remember where the cursor focused.
    /// </summary>
    private int focusedRow = -1;

    /// <summary>
    /// Transaction No.
    /// </summary>
    private string selectedNo = string.Empty;

    /// <summary>
    /// Error Message.
    /// </summary>
    private string errorMessage = string.Empty;

    /// <summary>
    /// Names of the hidden grid columns.
    /// </summary>
    private List<String> hiddenColumns = new List<string>();
    /// <summary>
    /// Hosts the two flag items. BuildStatusMenu sets its Form and adds the items before the popup
    /// is attached to btnStatus.
    /// </summary>
    private readonly BarManager barManager = new BarManager();
    /// <summary>
    /// Drop-down shown by btnStatus, holding the two items whose hints OnStatusItemClick compares.
    /// </summary>
    private readonly PopupMenu statusPopupMenu = new PopupMenu();

    /// <summary>
    /// Designer component container. Dispose disposes it only when it is not null.
    /// </summary>
    private IContainer components;
    private SimpleButton btnEdit;
    private PanelControl pnlFilter;
    private ComboBoxEdit cboSortBy;
    private Label lblSortBy;
    private SimpleButton btnClear;
    private SimpleButton btnSearch;
    private Label lblTotal;
    private TextEdit txtSearch;
    private Label lblSearch;
    private Label lblPage;
    private GridControl gridRecords;
    private GridView gridView;
    private PanelControl pnlButtons;
    private Panel pnlRight;
    private SimpleButton btnSelect;
    private SimpleButton btnClose;
    private SimpleButton btnDelete;
    private SimpleButton btnAdd;
    private SimpleButton btnNextPage;
    private SimpleButton btnPrevPage;
    private PanelControl pnlGrid;
    private PanelControl pnlMain;
    private CheckButton chkSortDescending;
    private CheckButton chkSortAscending;
    private ComboBoxEdit cboDays;
    private Label lblDays;
    private Label lblDaysUnit;
    private ComboBoxEdit cboLocation;
    private Label lblLocation;
    private ComboBoxEdit cboStatus;
    private Label lblStatus;
    private DateEdit dtFrom;
    private DateEdit dtTo;
    private Label lblTo;
    private Label lblDateRange;
    private DropDownButton btnStatus;
    private SimpleButton btnColumns;

    /// <summary>
    /// Function constructor this object.
    /// </summary>
    public RecordListForm5(string key)
    {
        // Must run first, because the following lines use designer controls such as btnSelect.
        InitializeComponent();

        // The key is compared against the two list keys throughout the form to pick titles,
        // columns, SQL clauses and stock-reversal calls.
        transactionKey = key;
        // Keeps ReloadRecords inert while OnFormLoad sets up controls whose change events would
        // otherwise query.
        isLoaded = false;
        // This runner is reused by ReverseDetailPostings on each delete. The count and page
        // runners are created fresh on every reload instead.
        detailQuery = new QueryRunner(ConfigValues.Session);
        reportService = new ReportService();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);

        // Hidden in normal use and shown only by ShowSelectionDialog. OnGridDoubleClick tests this
        // visibility to decide whether a double click picks a row.
        btnSelect.Visible = false;
        permissionChecker = new PermissionChecker();
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        
        // Loads the stored settings here, before OnColumnDragDrop or OnColumnsClick save a value
        // through the same object.
        userSettings.Load();
    }

    /// <summary>
    /// Function for load.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        // Columns, sort captions, days options and the default date range are set before isLoaded
        // becomes true. The value changes they raise on dtFrom, dtTo and cboSortBy therefore do
        // not reach the database.
        InitializeControls();
        BuildStatusMenu();
        // From here on, every filter or sort change reloads the grid.
        isLoaded = true;

        // Checking this raises OnSortAscendingChanged, which unchecks the descending button and
        // reloads. The reload with tradeSide and the status list set up is the explicit call
        // further down.
        chkSortAscending.Checked = true;

        // An empty location text leaves the location clause out of the SQL in ReloadRecords,
        // although the location parameter is still bound.
        dataService.FillWithBlank(cboLocation, true);

        // The blank first entry makes ReloadRecords choose the clause that covers both document
        // types of the mode. Either of the two captions narrows the list to one type.
        cboStatus.Properties.Items.Clear();
        cboStatus.Properties.Items.Add(string.Empty);
        cboStatus.Properties.Items.Add(StringTable.ains(1114699996));
        cboStatus.Properties.Items.Add(StringTable.ains(1114699976));

        // The mode picks both the text spliced into the SQL and the window title. Any other key
        // keeps the designer title and an empty tradeSide.
        if (transactionKey.Equals(ActionKeys.EntryEditor4FirstList))
        {
            tradeSide = StringTable.ains(1114698946);
            Text = StringTable.ains(1115475638);
        }
        else if (transactionKey.Equals(ActionKeys.EntryEditor4SecondList))
        {
            tradeSide = StringTable.ains(1114699693);
            Text = StringTable.ains(1115475805);
        }

        // First load, with every filter and the mode text in place.
        ReloadRecords();

        // At the enterprise level the flag button is hidden. Otherwise it is set up, but hidden
        // again in selection mode, because SetupStatusButton may change its visibility after
        // ShowSelectionDialog hid it.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.ENTERPRISE)
            btnStatus.Visible = false;
        else
        {
            SetupStatusButton();
            if (isSelectionMode)
                btnStatus.Visible = false;
        }

        // Styling is applied after the visibility decisions above. It does not affect which
        // buttons show.
        ValueConverter.ApplyButtonLook(pnlButtons);
        ValueConverter.ApplyButtonLook(btnAdd);
        ValueConverter.ApplyButtonLook(btnEdit);
        ValueConverter.ApplyButtonLook(btnDelete);
        ValueConverter.ApplyButtonLook(btnClose);
        ValueConverter.ApplyButtonLook(btnNextPage);
        ValueConverter.ApplyButtonLook(btnPrevPage);
        ValueConverter.ApplyButtonLook(btnStatus);
        ValueConverter.ApplyButtonLook(btnSelect);
    }

    private void BuildStatusMenu()
    {
        // This menu gets the same standard buttons as gridMenu but is not wired to a handler here.
        statusMenu = new GridContextMenu(this);
        statusMenu.AddStandardButtons(true, true, true, false, false);

        // The manager needs its form before the popup is bound to it and items are added.
        barManager.Form = this;
        statusPopupMenu.Manager = barManager;

        // The first item sets the flag to true. OnStatusItemClick tells the two items apart only
        // by Hint, so the hint text set here must match the text compared there.
        BarButtonItem item = new BarButtonItem();
        item.Caption = StringTable.ains(1114699908);
        item.Id = 0;
        item.Hint = StringTable.ains(1114680445);
        item.Glyph = iResLib.Properties.Resources.checkbox_yes;
        item.ItemClick += OnStatusItemClick;
        statusPopupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        // The second item sets the flag to false. It reuses the same click handler, and its hint
        // is the one checked in the else-if branch.
        item = new BarButtonItem();
        item.Caption = StringTable.ains(1114699943);
        item.Id = 1;
        item.Hint = StringTable.ains(1114674242);
        item.Glyph = iResLib.Properties.Resources.checkbox_no;
        item.ItemClick += OnStatusItemClick;
        statusPopupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        // Binds the popup to the drop-down button. OnStatusButtonClick opens it.
        btnStatus.DropDownControl = statusPopupMenu;
    }

    /// <summary>
    /// Sets a flag on every selected row. Each row is updated by its own writer, so a failure on
    /// one row does not undo rows already written.
    /// </summary>
    private void OnStatusItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        int nLanguageRow;
        string[] asStrs;
        int[] aarIntIndex;

        string strErrorMsg = string.Empty;

        // Row handles are read once, before any update. All key values are copied out first,
        // because ReloadRecords replaces the grid's data source and would change what the handles
        // point to.
        aarIntIndex = gridView.GetSelectedRows();
        asStrs = new string[gridView.GetSelectedRows().Length];

        for (nLanguageRow = 0; nLanguageRow < asStrs.Length; nLanguageRow++)
        {
            // Reads each selected row's key column into the array that the update loop uses.
            asStrs[nLanguageRow] = gridView.GetRowCellValue(aarIntIndex[nLanguageRow], StringTable.ains(1114684745)).ToString();
        }

        for (nLanguageRow = 0; nLanguageRow < asStrs.Length; nLanguageRow++)
        {
            // A fresh writer is made for each row, so each row is a separate UPDATE batch executed
            // on its own.
            RecordWriter3 writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.UPDATE, headerTableName);
            // The clicked item's hint chooses true or false for the flag column. A hint that
            // matches neither sets no value.
            if (e.Item.Hint == StringTable.ains(1114680445))
                writer.SetValue(StringTable.ains(1114700156), true);
            else if (e.Item.Hint == StringTable.ains(1114674242))
                writer.SetValue(StringTable.ains(1114700156), false);

            // The update is limited to the single row whose key matches the value copied above.
            writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), asStrs[nLanguageRow], string.Empty);
            writer.EndCommand();
            // A result of 0 means success. The error text goes into strErrorMsg.
            int nResult = writer.Execute(out strErrorMsg);

            writer = null;
            // Each successful row triggers a full reload. Three selected rows can therefore reload
            // three times, and the keys were already copied so later rows are unaffected.
            if (nResult == 0) ReloadRecords();
        }
    }

    /// <summary>
    /// Visibility of the drop-down is left to UiHelper. OnFormLoad calls this only when the license
    /// level is not enterprise.
    /// </summary>
    private void SetupStatusButton()
    {
        UiHelper.SetDropDownVisibility(btnStatus);
    }

    /// <summary>
    /// Maps the caption chosen in cboSortBy to the column expression placed after the ORDER BY
    /// piece in ReloadRecords. Unmatched captions fall back to the same expression as the first
    /// caption, so the query always gets a sort column.
    /// </summary>
    private string GetSortColumn(string caption)
    {
        string strTempValue = string.Empty;

        // The second-mode branch lacks one caption that the other branch handles. That caption is
        // added to the sort list only in the first mode.
        if (transactionKey.Equals(ActionKeys.EntryEditor4SecondList))
        {
            if (caption == StringTable.ains(1114686184))
                strTempValue = StringTable.ains(1114679816);
            else if (caption == StringTable.ains(1114686090))
                strTempValue = StringTable.ains(1114686090);
            else if (caption == StringTable.ains(1115367547))
                strTempValue = StringTable.ains(1115367531);
            else if (caption == StringTable.ains(1114700141))
                strTempValue = StringTable.ains(1114698741);
            else if (caption == StringTable.ains(1114682340))
                strTempValue = StringTable.ains(1114682340);
            else if (caption == StringTable.ains(1114689368))
                strTempValue = StringTable.ains(1114681173);
            else if (caption == StringTable.ains(1114686122))
                strTempValue = StringTable.ains(1115475782);
            else if (caption == StringTable.ains(1114637804))
                strTempValue = StringTable.ains(1115372470);
            else
                strTempValue = StringTable.ains(1114679816);
        }
        else
        {
            // The branch for the first mode, and for any other key, includes the extra caption
            // that InitializeControls adds only in the first mode.
            if (caption == StringTable.ains(1114686184))
                strTempValue = StringTable.ains(1114679816);
            else if (caption == StringTable.ains(1114686090))
                strTempValue = StringTable.ains(1114686090);
            else if (caption == StringTable.ains(1115367547))
                strTempValue = StringTable.ains(1115367531);
            else if (caption == StringTable.ains(1114700141))
                strTempValue = StringTable.ains(1114698741);
            else if (caption == StringTable.ains(1114682340))
                strTempValue = StringTable.ains(1114682340);
            else if (caption == StringTable.ains(1114887341))
                strTempValue = StringTable.ains(1114887341);
            else if (caption == StringTable.ains(1114689368))
                strTempValue = StringTable.ains(1114681173);
            else if (caption == StringTable.ains(1114686122))
                strTempValue = StringTable.ains(1115475782);
            else if (caption == StringTable.ains(1114637804))
                strTempValue = StringTable.ains(1115372470);
            else
                strTempValue = StringTable.ains(1114679816);
        }
        // Never empty, because every chain ends in the default assignment.
        return strTempValue;
    }

    /// <summary>
    /// Function for initialise all of controlers.
    /// </summary>
    private void InitializeControls()
    {
        // Builds the right-click menu shown by OnGridMouseUp. Invoked items are routed through
        // OnGridMenuItemInvoked.
        gridMenu = new GridContextMenu(this);
        gridMenu.SetMenuFlags(true, true);

        // Standard buttons are added before the handler is attached, so every item they create
        // reaches OnGridMenuItemInvoked.
        gridMenu.AddStandardButtons(true, true, true, false, false);
        gridMenu.AddHandler(OnGridMenuItemInvoked);

        // Columns are added in display order. Their field names must match the names used by
        // GetRowCellValue elsewhere in the form and the names stored in the hidden-columns
        // setting.
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114686184), StringTable.ains(1114679816), StringTable.ains(1114679816), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114686090), StringTable.ains(1114686090), StringTable.ains(1114686090), 120, false, StringTable.ains(1114675090),
                 true, 1);
        // Unlike most columns, this one passes false as the flag before the last argument.
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1115475808), StringTable.ains(1115361941), StringTable.ains(1115361941), 50, false, string.Empty, false, 1);
        // This column's caption differs by mode while its field stays the same. A key that matches
        // neither mode adds no column here.
        if (transactionKey.Equals(ActionKeys.EntryEditor4FirstList))
            ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700272), StringTable.ains(1114698741), StringTable.ains(1114698741), 70, false, string.Empty,
                     true, 1);
        else if (transactionKey.Equals(ActionKeys.EntryEditor4SecondList))
            ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700226), StringTable.ains(1114698741), StringTable.ains(1114698741), 70, false, string.Empty,
                     true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114682340), StringTable.ains(1114682340), StringTable.ains(1114682340), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1115458675), StringTable.ains(1115149279), StringTable.ains(1115149279), 100, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114686122), StringTable.ains(1114686122), StringTable.ains(1114686122), 150, false, string.Empty, true, 1);
        // The price column is added only with the price-modify permission. Its format string is a
        // fixed prefix followed by the configured money rounding decimals.
        if (permissionChecker.HasAccess(StringTable.ains(1115470239), PermissionChecker.AccessLevel.FRM5UCLKPRICE_ABLE_MODIFY, false))
        {
            ValueConverter.AddGridColumn(
                gridView, StringTable.ains(1114637804), StringTable.ains(1115372470), StringTable.ains(1115372470), 100, false,
                StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals, true, 1);
        }
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700271), StringTable.ains(1114698696), StringTable.ains(1114698696), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700171), StringTable.ains(1114698111), StringTable.ains(1114698111), 80, false, string.Empty, true, 1);
        // This column exists only in the first mode. Its field is the third value OnSelectClick
        // reads from the chosen row.
        if (transactionKey.Equals(ActionKeys.EntryEditor4FirstList))
            ValueConverter.AddGridColumn(
                gridView, StringTable.ains(1114887341), StringTable.ains(1114887335), StringTable.ains(1114887335), 70, false, string.Empty, true, 1);
        // Its field name is the text column that ReloadRecords appends to each loaded table after
        // the query. OnGridClick reads it to enable or disable btnStatus.
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
        // The type field, added with false and -1 as its last two arguments. ReloadRecords
        // compares it to choose each row's caption, and edit and delete read it as the second
        // value.
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);
        // The last column uses the same fixed format prefix as the price column, without the
        // decimals appended.
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, StringTable.ains(1114674954), true, 1);

        // Hidden columns come from a comma-separated setting, and empty entries from repeated or
        // trailing commas are skipped. Each name must match a column added above. A name whose
        // column is not in this mode's grid gives null from ColumnByFieldName, and is then
        // skipped.
        foreach (string column in AppSettings.RecordList5HiddenColumns.Split(new[] { ',' }))
        {
            if (column.Equals(string.Empty)) continue;
            hiddenColumns.Add(column);
            GridColumn hiddenColumn = gridView.Columns.ColumnByFieldName(column);
            if (hiddenColumn != null) hiddenColumn.Visible = false;
        }

        // The sort captions are the keys that GetSortColumn maps, and the third caption depends on
        // the mode.
        cboSortBy.Properties.Items.Add(StringTable.ains(1114686184));
        cboSortBy.Properties.Items.Add(StringTable.ains(1114686090));
        if (transactionKey.Equals(ActionKeys.EntryEditor4FirstList))
            cboSortBy.Properties.Items.Add(StringTable.ains(1114700084));
        else if (transactionKey.Equals(ActionKeys.EntryEditor4SecondList))
            cboSortBy.Properties.Items.Add(StringTable.ains(1114700141));
        cboSortBy.Properties.Items.Add(StringTable.ains(1114682340));
        cboSortBy.Properties.Items.Add(StringTable.ains(1114689368));
        cboSortBy.Properties.Items.Add(StringTable.ains(1114686122));
        if (transactionKey.Equals(ActionKeys.EntryEditor4FirstList))
            cboSortBy.Properties.Items.Add(StringTable.ains(1114887341));
        // The default sort caption is set while isLoaded is false, so this change does not reload.
        cboSortBy.EditValue = StringTable.ains(1114686090);

        // The blank first option means no days clause. Any other option is converted to an integer
        // day count in ReloadRecords.
        cboDays.Properties.Items.Add(string.Empty);
        cboDays.Properties.Items.Add(StringTable.ains(1114674298));
        cboDays.Properties.Items.Add(StringTable.ains(1114674266));
        cboDays.Properties.Items.Add(StringTable.ains(1114637936));
        cboDays.Properties.Items.Add(StringTable.ains(1114637929));
        cboDays.Properties.Items.Add(StringTable.ains(1114637922));
        cboDays.EditValue = string.Empty;

        // The days controls are hidden, so cboDays keeps its blank value unless it is changed in
        // code.
        lblDays.Visible = false;
        cboDays.Visible = false;
        lblDaysUnit.Visible = false;

        // The default range is the current month. For a 30-day month, From is day 1 at midnight.
        // To is day 1 of the next month minus one second, which is day 30 at 23:59:59.
        dtFrom.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dtTo.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddSeconds(-1);
    }

    /// <summary>
    /// The mode is set before ShowDialog, so OnFormLoad sees it and keeps btnStatus hidden. The
    /// call blocks until the form closes, and returns 1 when OnSelectClick picked a row or the
    /// stored value otherwise, initially -1.
    /// </summary>
    public int ShowSelectionDialog()
    {
        isSelectionMode = true;
        btnAdd.Visible = false;
        btnAdd.Enabled = false;
        btnSelect.Visible = true;
        btnEdit.Visible = false;
        btnEdit.Enabled = false;
        btnDelete.Visible = false;
        btnDelete.Enabled = false;
        btnStatus.Visible = false;

        ShowDialog();
        return returnValue;
    }

    /// <summary>
    /// OnSelectClick writes these three values before closing, so a caller reads them after
    /// ShowSelectionDialog returns.
    /// </summary>
    public void SetSelectedId(string value)
    {
        selectedId = value;
    }

    public string GetSelectedId()
    {
        return selectedId;
    }

    public void SetSelectedName(string value)
    {
        selectedName = value;
    }

    public string GetSelectedName()
    {
        return selectedName;
    }

    public void SetSelectedCode(string value)
    {
        selectedCode = value;
    }

    public string GetSelectedCode()
    {
        return selectedCode;
    }

    /// <summary>
    /// The custom menu is shown only on a right-button release and never in selection mode.
    /// OnGridPopupMenuShowing suppresses the grid's own menu.
    /// </summary>
    private void OnGridMouseUp(object sender, MouseEventArgs e)
    {
        if (isSelectionMode) return;
        if (e.Button == MouseButtons.Right)
            gridMenu.ShowGridMenu(gridRecords, e.Location, MousePosition);
    }

    /// <summary>
    /// Dispatches by comparing the item's text with three fixed captions. Other items do nothing,
    /// and the handlers do not use the null arguments.
    /// </summary>
    private void OnGridMenuItemInvoked(object sender, object item)
    {
        if (item.ToString().Equals(StringTable.ains(1114686247)))
            OnAddClick(null, null);
        else if (item.ToString().Equals(StringTable.ains(1114686417)))
            OnEditClick(null, null);
        else if (item.ToString().Equals(StringTable.ains(1114686412)))
            OnDeleteClick(null, null);
    }

    /// <summary>
    /// Function for display on grid.
    /// </summary>
    public void ReloadRecords()
    {
        // Calls made before OnFormLoad finishes set-up return here without querying.
        if (!isLoaded) return;

        string strSQL;
        string strSQLHead = string.Empty;
        string strSQLBody = string.Empty;
        strSQL = string.Empty;

        DataTable tblCount;
        long nTotalAmount, nTotalPage;
        nTotalAmount = 0;
        nTotalPage = 0;

        int nDays;
        DateTime dtDate = DateTime.Now;
        nDays = 0;

        // The to-date is read once and bound to both queries, so the count and the page use the
        // same end date.
        DateTime dtItemEdit1ToDateTime = dtTo.DateTime;
        
        //For count.
        countQuery = new QueryRunner(ConfigValues.Session);
        //For Body.
        bodyQuery = new QueryRunner(ConfigValues.Session);


        // The Head text becomes the page query run by bodyQuery, and the Body text becomes the
        // count query run by countQuery. They differ only in their first fixed piece, and both get
        // the mode text.
        strSQLHead = StringTable.ains(1115475732) + tradeSide + StringTable.ains(1115367880);
        strSQLBody = StringTable.ains(1115475896) + tradeSide + StringTable.ains(1115367880);

        // The status clause names one document type when cboStatus shows one of its two captions.
        // A blank status gives a clause naming both types of the mode.
        if (!transactionKey.Equals(string.Empty))
        {
            if (transactionKey.Equals(ActionKeys.EntryEditor4FirstList))
            {
                if (cboStatus.Text.Equals(StringTable.ains(1114699996)))
                    strSQL = StringTable.ains(1115474994) + DocumentTypes.EntryEditor4First + StringTable.ains(1114638199);
                else if (cboStatus.Text.Equals(StringTable.ains(1114699976)))
                    strSQL = StringTable.ains(1115474994) + DocumentTypes.EntryEditor4FirstAlt + StringTable.ains(1114638199);
                else
                    strSQL = StringTable.ains(1115475152) + DocumentTypes.EntryEditor4First + StringTable.ains(1114637422) + DocumentTypes.EntryEditor4FirstAlt +
                             StringTable.ains(1114637338);
            }
            else if (transactionKey.Equals(ActionKeys.EntryEditor4SecondList))
            {
                if (cboStatus.Text.Equals(StringTable.ains(1114699996)))
                    strSQL = StringTable.ains(1115474994) + DocumentTypes.EntryEditor4Second + StringTable.ains(1114638199);
                else if (cboStatus.Text.Equals(StringTable.ains(1114699976)))
                    strSQL = StringTable.ains(1115474994) + DocumentTypes.EntryEditor4SecondAlt + StringTable.ains(1114638199);
                else
                    strSQL = StringTable.ains(1115475152) + DocumentTypes.EntryEditor4Second + StringTable.ains(1114637422) + DocumentTypes.EntryEditor4SecondAlt +
                             StringTable.ains(1114637338);
            }
        }
        // From here on, both texts receive the same clauses in the same order. This keeps the
        // count in step with the rows paged.
        strSQLHead += strSQL;
        strSQLBody += strSQL;

        // For a days value of 7, dtDate becomes now minus 7 days, and the clause compares against
        // it through the parameter bound below.
        if (!cboDays.EditValue.ToString().Equals(string.Empty))
        {
            strSQL = StringTable.ains(1115475184);
            nDays = Convert.ToInt32(cboDays.EditValue);
            dtDate = dtDate.AddDays((nDays * -1));
            strSQLHead += strSQL;
            strSQLBody += strSQL;
        }

        // The location clause is appended only for a non-empty location. The two fixed clauses
        // before it are always present.
        strSQL = StringTable.ains(1115475082);
        strSQL += StringTable.ains(1114637675);
        if (!cboLocation.Text.Equals(string.Empty))
        {
            strSQL += StringTable.ains(1115475260);
        }

        strSQLHead += strSQL;
        strSQLBody += strSQL;

        // The count runs on the unordered, unpaged text, so it counts every matching row.
        countQuery.SetSql(strSQLBody);
        
        // The search text is wrapped on both sides by the same fixed piece and bound under five
        // parameter names. The same value is matched against five places in the SQL.
        countQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
        countQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
        countQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
        countQuery.AddParameter(
            StringTable.ains(1114880262),
            StringTable.ains(1114637616) +
            txtSearch.Text +
            StringTable.ains(1114637616));
        countQuery.AddParameter(
            StringTable.ains(1114637608),
            StringTable.ains(1114637616) +
            txtSearch.Text +
            StringTable.ains(1114637616));
        // The location, the two dates and the optional days cut-off are bound after the search
        // values, in the same order for both queries.
        countQuery.AddParameter(StringTable.ains(1114958484), cboLocation.EditValue);
        countQuery.AddParameter(StringTable.ains(1114687450), dtFrom.EditValue);
        countQuery.AddParameter(StringTable.ains(1114683844), dtItemEdit1ToDateTime);
        if (nDays > 0)
            countQuery.AddParameter(StringTable.ains(1114637767), dtDate);

        tblCount = null;
        // A positive result from Query means failure. The reload then stops, leaving the grid,
        // labels and page state as they were.
        if (countQuery.Query(StringTable.ains(1114678444), ref tblCount, true) > 0) return;

        // The total is read from the first result row. No rows leaves it at 0.
        if (tblCount.Rows.Count > 0)
            nTotalAmount = Convert.ToInt64(tblCount.Rows[0][StringTable.ains(1114637804)]);
        
        countQuery = null;
        
        // Ceiling division by the page size AppSettings.RecordPageSize. For example, 45 records at 20 per
        // page give 2 full pages plus a remainder of 5, so 3 pages; 40 records give exactly 2.
        // Zero records give 0 pages.
        if (nTotalAmount%AppSettings.RecordPageSize == 0)
            nTotalPage = nTotalAmount/AppSettings.RecordPageSize;
        else
            nTotalPage = (nTotalAmount/AppSettings.RecordPageSize) + 1;
        // Stored for the next-page bound check against the last page.
        totalPages = nTotalPage;
        
        // If a narrower filter leaves fewer pages than the current one, paging restarts at page 1.
        // For example, index 3 with 2 pages becomes index 0.
        if ((pageIndex + 1) > nTotalPage)
            pageIndex = 0;
        
        // Zero or one page disables both buttons. The first page enables only Next, the last only
        // Previous, and any middle page both. With 3 pages and index 1, both are enabled.
        if ((nTotalPage == 1) || (nTotalPage == 0))
        {
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = false;
        }
        else if ((pageIndex + 1) == 1)
        {
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = true;
        }
        else if ((pageIndex + 1) == totalPages)
        {
            btnPrevPage.Enabled = true;
            btnNextPage.Enabled = false;
        }
        else
        {
            btnPrevPage.Enabled = true;
            btnNextPage.Enabled = true;
        }


        // Zero pages gives fixed text. Otherwise the label shows the 1-based page and the total,
        // so index 1 of 3 shows page 2 of 3.
        if (nTotalPage == 0)
            lblPage.Text = StringTable.ains(1114678098);
        else
            lblPage.Text = StringTable.ains(1114637720) + (pageIndex + 1) + StringTable.ains(1114637715) + nTotalPage;

        // The total label shows the record count only when there are matches.
        if (nTotalAmount > 0)
            lblTotal.Text = StringTable.ains(1114637709) + nTotalAmount + StringTable.ains(1114670870);
        else
            lblTotal.Text = StringTable.ains(1114637728);


        // The direction comes from the descending button alone. The ascending button is kept as
        // its opposite by the two check handlers.
        if (chkSortDescending.Checked)
            strSQLHead = strSQLHead + StringTable.ains(1114636869) + GetSortColumn(cboSortBy.Text) + StringTable.ains(1114636918);
        else
            strSQLHead = strSQLHead + StringTable.ains(1114636869) + GetSortColumn(cboSortBy.Text) + StringTable.ains(1114636898);

        // The page window takes the page size as the row limit and pageIndex times the page size
        // as the offset. With size 20 and index 2, rows 41 to 60 are returned.
        strSQLHead = strSQLHead + StringTable.ains(1114636831) + AppSettings.RecordPageSize + StringTable.ains(1114636812) + pageIndex * AppSettings.RecordPageSize +
                     StringTable.ains(1114674021);
        bodyQuery.SetSql(strSQLHead);
        
        
        bodyQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
        bodyQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
        bodyQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
        bodyQuery.AddParameter(
            StringTable.ains(1114880262),
            StringTable.ains(1114637616) +
            txtSearch.Text +
            StringTable.ains(1114637616));
        bodyQuery.AddParameter(
            StringTable.ains(1114637608),
            StringTable.ains(1114637616) +
            txtSearch.Text +
            StringTable.ains(1114637616));
        bodyQuery.AddParameter(StringTable.ains(1114958484), cboLocation.EditValue);
        bodyQuery.AddParameter(StringTable.ains(1114687450), dtFrom.EditValue);
        bodyQuery.AddParameter(StringTable.ains(1114683844), dtItemEdit1ToDateTime);
        if (nDays > 0)
            bodyQuery.AddParameter(StringTable.ains(1114637767), dtDate);

        // The count table variable is reused to hold the page rows.
        tblCount = null;
        if (bodyQuery.Query(StringTable.ains(1114678444), ref tblCount, true) > 0) return;
        // A display column is added after loading. Each row gets one of two status captions,
        // chosen by comparing the row's type value with DocumentTypes.EntryEditor4FirstAlt; every other value gets
        // the other caption.
        tblCount.Columns.Add(StringTable.ains(1114637910), typeof (string));
        // Runs alongside the foreach, so row nIndex of the table is the row being examined.
        int nIndex = 0;
        foreach (object atcRows in tblCount.Rows)
        {
            if (ValueConverter.ToText(((DataRow) atcRows)[StringTable.ains(1114687429)]).Equals(DocumentTypes.EntryEditor4FirstAlt))
            {
                tblCount.Rows[nIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
            }
            else
            {
                tblCount.Rows[nIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
            }
            nIndex++;
        }

        // The first selected row handle is kept before the data source is replaced. With no
        // selection, indexing the empty array throws and the value stays -1.
        int nSelectedIndex = -1;
        try
        {
            nSelectedIndex = gridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        // Multi-row selection lets delete and the flag update act on several rows at once.
        gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        gridView.OptionsSelection.MultiSelect = true;
        // Replacing the data source drops the previous selection state.
        gridRecords.DataSource = tblCount;
        bodyQuery = null;

        // Reselects the same row position, not the same record. After a sort or page change, a
        // different record may be highlighted.
        gridView.ClearSelection();
        gridView.SelectRow(nSelectedIndex);
        bodyQuery = null;
    }

    /// <summary>
    /// Stretches the search box to the form width minus 120, then places the two buttons after it
    /// with 5-pixel gaps. With width 864 and left 114, the box is 630 wide.
    /// </summary>
    private void OnFormResize(object sender, EventArgs e)
    {
        try
        {
            txtSearch.Width = Width - txtSearch.Left - 120;
            btnSearch.Left = txtSearch.Left + txtSearch.Width + 5;
            btnClear.Left = btnSearch.Left + btnSearch.Width + 5;
        }
        catch (Exception)
        {
        }
    }

    private void OnSearchClick(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// ReloadRecords disables this button on the first page. It also resets an index past the last
    /// page to 0.
    /// </summary>
    private void OnPrevPageClick(object sender, EventArgs e)
    {
        pageIndex--;
        ReloadRecords();
    }

    /// <summary>
    /// ReloadRecords disables this button on the last page, so the index does not pass totalPages
    /// minus 1 through the button.
    /// </summary>
    private void OnNextPageClick(object sender, EventArgs e)
    {
        pageIndex++;
        ReloadRecords();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Clears the search text and sets the location to the office code before reloading.
    /// </summary>
    private void OnClearClick(object sender, EventArgs e)
    {
        txtSearch.Text = string.Empty;
        cboLocation.EditValue = AppSettings.OfficeCode;
        ReloadRecords();
    }

    private void OnFilterChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    private void OnSortByChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// Denied permission returns silently. Otherwise the message from the check is handed to the
    /// new form as its approval note.
    /// </summary>
    private void OnAddClick(object sender, EventArgs e)
    {
        string strErrMsg;
        if (!permissionChecker.CheckPermission(StringTable.ains(1115470297), PermissionChecker.AccessLevel.FRM5UPROD_ADD, true, out strErrMsg))
            return;
        
        DetailEditForm addForm = new DetailEditForm(DocumentTypes.EntryEditor4First);
        addForm.approvalNote = strErrMsg;
        // When IsFormOpen returns true, the new form is dropped and nothing is shown.
        if (ValueConverter.IsFormOpen(addForm, MdiParent, false, true))
        {
            addForm = null;
            return;
        }

        addForm.MdiParent = MdiParent;
        addForm.Show();
    }

    /// <summary>
    /// The permission check runs only without the standard license. The message it returns goes to
    /// the editor as its approval note.
    /// </summary>
    private void OnEditClick(object sender, EventArgs e)
    {
        string strErrMsg;
        DetailEditForm editForm;
        string strTheProdCode;
        int nSelectedIndex;
        string strTheProdName;

        string strPermissionMessage = string.Empty;
        if (!AppSettings.StandardLicense)
        {
            if (!permissionChecker.CheckPermission(StringTable.ains(1115470297), PermissionChecker.AccessLevel.FRM5UPROD_MODIFY, true, out strPermissionMessage))
            {
                return;
            }
        }

        nSelectedIndex = -1;

        strTheProdCode = string.Empty;
        strTheProdName = string.Empty;

        // Reads the key and type of the first selected row. With no selection the indexing throws,
        // and the user gets an information message.
        try
        {
            nSelectedIndex = gridView.GetSelectedRows()[0];
            strTheProdCode =
                gridView.GetRowCellValue(nSelectedIndex, StringTable.ains(1114684745)).ToString();
            strTheProdName =
                gridView.GetRowCellValue(nSelectedIndex, StringTable.ains(1114687429)).ToString();
        }
        catch (Exception)
        {
            strErrMsg = StringTable.ains(1114685906);
            MessageBox.Show(strErrMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // A non-empty message stops the edit before any form is created.
        strErrMsg = dataService.GetDuplicateMessage(strTheProdCode, headerTableName, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        if (strErrMsg != string.Empty)
        {
            MessageBox.Show(strErrMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        editForm = new DetailEditForm(strTheProdCode, strTheProdName);
        editForm.approvalNote = strPermissionMessage;
        // The open-form check is also given the record key, and a true result drops the new form.
        if (ValueConverter.IsFormOpen(editForm, MdiParent, false, true, strTheProdCode))
        {
            editForm = null;
            return;
        }

        editForm.MdiParent = MdiParent;
        editForm.Show();
    }

    /// <summary>
    /// Deletes every selected row after one confirmation. Rows deleted before a check stops the
    /// loop stay deleted.
    /// </summary>
    private void OnDeleteClick(object sender, EventArgs e)
    {
        string strErrMsg, strTheOrderNo, strTheCust;
        string strTheInvNo, strErrorMsg;
        int nTotalDeleted;
        if (!permissionChecker.CheckPermission(StringTable.ains(1115470297), PermissionChecker.AccessLevel.Delete, true, out strErrorMsg))
            return;

        strTheOrderNo = string.Empty;
        strTheCust = string.Empty;
        strTheInvNo = string.Empty;

        strErrMsg = string.Empty;
        nTotalDeleted = 0;

        // The no-selection case is handled before the confirmation prompt.
        if (gridView.GetSelectedRows().Length == 0)
        {
            strErrMsg = StringTable.ains(1114794714);
            MessageBox.Show(strErrMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        strErrMsg = string.Format(StringTable.ains(1114797865));
        if (MessageBox.Show(strErrMsg, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
            DialogResult.No) return;

        // Row handles stay valid inside the loop, because DeleteRecord does not reload the grid.
        foreach (int anInt in gridView.GetSelectedRows())
        {
            nTotalDeleted++;
            strTheOrderNo = gridView.GetRowCellValue(anInt, StringTable.ains(1114684745)).ToString();
            strTheCust = gridView.GetRowCellValue(anInt, StringTable.ains(1114687429)).ToString();
            strTheInvNo = gridView.GetRowCellValue(anInt, StringTable.ains(1115140411)).ToString();
            // A non-empty message stops the remaining rows. Rows already passed to DeleteRecord
            // are not rolled back.
            strErrMsg = dataService.GetDuplicateMessage(strTheOrderNo, headerTableName, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
            if (strErrMsg != string.Empty)
            {
                MessageBox.Show(strErrMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each row is deleted with messages on, using the permission message from the check
            // above.
            DeleteRecord(true, strTheOrderNo, strTheCust, strTheInvNo, strErrorMsg);
        }

        if (nTotalDeleted == 0)
        {
            strErrMsg = StringTable.ains(1114685906);
            MessageBox.Show(strErrMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Reloads once after all rows and refreshes open search dialogs so they drop deleted
        // records.
        ReloadRecords();
        RefreshSearchDialogs();
    }

    /// <summary>
    /// Function for update transaction of delivery order.
    /// </summary>
    /// <param name="showMessage">If true will show massage box.</param>
    private void DeleteRecord(bool showMessage, string docNo, string partyCode, string invoiceNo, string permissionMessage)
    {
        //Log The delivery order No.
        string strOrderNo = docNo;
        // The supplier and invoice values come from the selected row and are passed on to the
        // stock, posting and audit calls.
        string strErrMsg, strTheSupCode, strTheInvNo;
        strErrMsg = string.Empty;
        strTheSupCode = partyCode;
        strTheInvNo = invoiceNo;

        //-------------------Update stock level-------------------
        RecordWriter3 writer = null;

        // The posting mode picks which pre-check runs. A non-zero result stops the delete
        // silently, before anything is queued.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.RETAIL)
        {
            if (priceCalculator.CheckStockPostingState(string.Empty, docNo, strTheSupCode, string.Empty) != 0) return;
        }
        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.COSTING)
        {
            // In costing mode, the check is skipped when aolh equals a fixed value.
            if (AppSettings.aolh != StringTable.ains(1114669486))
                if (priceCalculator.urd(string.Empty, docNo, strTheSupCode, strTheInvNo, string.Empty) != 0) return;
        }

        // A document state of 2 blocks the delete, and the message is shown only when showMessage
        // is true.
        if (priceCalculator.GetDocumentState(docNo, strTheSupCode) == 2)
        {
            if (showMessage)
            {
                strErrMsg = string.Format(StringTable.ains(1115374499), docNo);
                MessageBox.Show(
                    strErrMsg,
                    AppInfo.Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            return;
        }



        // Progress moves through 0, 30, 50 and 80 as steps are queued, and reaches 100 only after
        // a successful execute.
        ValueConverter.SetProgress(0);
        // A result of 2 here ends the delete with nothing queued.
        if (reportService.LoadRecordsDetailed(docNo, showMessage) == 2) return;
        ValueConverter.SetProgress(30);

        strErrMsg = string.Empty;
        // One writer collects the journal, payment removal, stock reversal, posting and both
        // deletes. They all go through the single Execute below.
        writer = new RecordWriter3();

        journalWriter.WriteHeader(docNo, ref writer);
        priceCalculator.RemovePaymentEntries(docNo, strTheSupCode, ref writer);
        priceCalculator.ure(docNo, strTheSupCode, ref writer);
        ReverseDetailPostings(docNo, ref writer);
        ValueConverter.SetProgress(50);

        // Reversal postings are queued before the deletes, so the rows they reference are still
        // there when the batch runs in order.
        priceCalculator.QueuePostingByKind(string.Empty, docNo, strTheSupCode, PriceCalculator3.PostingKind.DFT_EDIT, ref writer);

        // Detail rows are deleted before the header row with the same document number.
        writer.Begin(RecordWriter3.BatchAction.DELETE, detailTableName);
        writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), docNo, string.Empty);
        writer.EndCommand();
        ValueConverter.SetProgress(80);


        writer.Begin(RecordWriter3.BatchAction.DELETE, headerTableName);
        writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), docNo, string.Empty);
        writer.EndCommand();

        // Only this call touches the database. A result of 0 means the whole batch succeeded.
        int nResult1 = writer.Execute(out strErrMsg);
        writer = null;

        if (nResult1 == 0)
        {
            // The audit entry records the action, party, document, user, machine, office, time and
            // the permission message, and is written only after success.
            NoOpHelper.WriteAudit(
                NoOpHelper.AuditAction.DFT_EDIT, strTheSupCode, StringTable.ains(1115472560), string.Empty, docNo,
                NoOpHelper.AuditSource.DFT_INV, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now,
                AppInfo.Title, Application.ProductVersion, permissionMessage);

            ValueConverter.SetProgress(100);
        }
        else
        {
            // On failure, the document number is formatted into the error text and the writer's
            // message is shown alongside.
            ErrorReporter.Show(
                string.Format(StringTable.ains(1115244322), strOrderNo), strErrMsg);
        }
    }

    /// <summary>
    /// Function for valid process.
    /// </summary>
    private void ReverseDetailPostings(string docNo, ref RecordWriter3 writer)
    {
        // Queues the stock and balance reversals for every detail line of the document into the
        // caller's writer.
        DataTable adtDelivery = null;
        string strSupCode = string.Empty;
        decimal nTotalReturn = 0;
        // Selects the document's detail lines through the reused detail runner, with the document
        // number as its only parameter.
        detailQuery.SetSql(StringTable.ains(1115475406));
        detailQuery.AddParameter(StringTable.ains(1114698231), docNo);
        adtDelivery = null;
        // A failed query or null table returns with nothing queued, and DeleteRecord still goes on
        // to the deletes.
        if (detailQuery.Query(detailTableName, ref adtDelivery, true) > 0) return;
        if (adtDelivery == null) return;

        foreach (DataRow adr in adtDelivery.Rows)
        {
            // The mode chooses between two calls with identical arguments per line: the same
            // codes, two decimal values, and zero.
            if (transactionKey.Equals(ActionKeys.EntryEditor4FirstList))
            {
                priceCalculator.ChangeStockQuantity(
                    ValueConverter.ToText(adr[StringTable.ains(1115374021)]), ValueConverter.ToText(adr[StringTable.ains(1115097335)]),
                    ValueConverter.ToText(adr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(adr[StringTable.ains(1115374067)]),
                    ValueConverter.ToDecimal(adr[StringTable.ains(1114679962)]),
                    decimal.Zero, ref writer);
            }
            else if (transactionKey.Equals(ActionKeys.EntryEditor4SecondList))
            {
                priceCalculator.ure(
                    ValueConverter.ToText(adr[StringTable.ains(1115374021)]), ValueConverter.ToText(adr[StringTable.ains(1115097335)]),
                    ValueConverter.ToText(adr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(adr[StringTable.ains(1115374067)]),
                    ValueConverter.ToDecimal(adr[StringTable.ains(1114679962)]),
                    decimal.Zero, ref writer);
            }

            // In retail mode, the line quantity is posted negated, so a quantity of 5 posts -5.
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.RETAIL)
            {
                priceCalculator.PostStockQuantity(
                    ValueConverter.ToText(adr[StringTable.ains(1114663214)]), ValueConverter.ToText(adr[StringTable.ains(1115140411)]),
                    ValueConverter.ToText(adr[StringTable.ains(1114663403)]), decimal.MinusOne * ValueConverter.ToDecimal(adr[StringTable.ains(1114679962)]),
                    ValueConverter.ToDecimal(adr[StringTable.ains(1114959212)]), ValueConverter.ToText(adr[StringTable.ains(1114682231)]), false, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.COSTING)
            {
                // The stock difference is the line amount minus the deduction derived from it. An
                // amount of 100 with a deduction of 15 gives 85.
                var nDiffStocks = ValueConverter.ToDecimal(adr[StringTable.ains(1114666594)]) -
                                  priceCalculator.GetDeductionAmount
                                      (ValueConverter.ToDecimal(adr[StringTable.ains(1114666594)]),
                                       ValueConverter.ToDecimal(adr[StringTable.ains(1114887345)]), ValueConverter.ToText(adr[StringTable.ains(1114773093)]));

                decimal nTotalCostOfWeightedAverage = ValueConverter.ToDecimal(adr[StringTable.ains(1114887407)]);
                string strCustCode = ValueConverter.ToText(adr[StringTable.ains(1114644440)]);
                string strDeliveryNo = ValueConverter.ToText(adr[StringTable.ains(1115140411)]);
                string strDeliveryLineNo = ValueConverter.ToText(adr[StringTable.ains(1114663403)]);
                string strProdCode = ValueConverter.ToText(adr[StringTable.ains(1114663214)]);
                decimal nQty = ValueConverter.ToDecimal(adr[StringTable.ains(1114679962)]);

                // Passes the line's customer, this document, the invoice and line numbers, the
                // product and quantity, the difference and the weighted-average cost.
                priceCalculator.urd(
                    strCustCode, // Customer.
                    docNo, // Document No.
                    strDeliveryNo, // Invoice No.
                    strProdCode, // Product code.
                    nQty, // Quantity.
                    strDeliveryLineNo, // Invoice line No.
                    nDiffStocks,
                    nTotalCostOfWeightedAverage,
                    ref writer);
            }


            // These are overwritten on each line, so after the loop they hold the last line's
            // values.
            strSupCode = ValueConverter.ToText(adr[StringTable.ains(1115097335)]);
            nTotalReturn = ValueConverter.ToDecimal(adr[StringTable.ains(1115346981)]);
        }

        // A non-zero return total is booked against the supplier negated, so 120 becomes -120.
        if (nTotalReturn != 0) priceCalculator.AddPartnerBalance(strSupCode, nTotalReturn*decimal.MinusOne, ref writer);
        adtDelivery = null;
    }

    /// <summary>
    /// Keeps the two sort buttons exclusive. Setting the other button raises its own handler, which
    /// also reloads.
    /// </summary>
    private void OnSortDescendingChanged(object sender, EventArgs e)
    {
        if (chkSortDescending.Checked)
        {
            chkSortAscending.Checked = false;
        }
        else
        {
            chkSortAscending.Checked = true;
        }
        ReloadRecords();
    }

    /// <summary>
    /// The mirror of the descending handler. Unchecking one button checks the other, so exactly one
    /// direction stays selected.
    /// </summary>
    private void OnSortAscendingChanged(object sender, EventArgs e)
    {
        if (chkSortAscending.Checked)
        {
            chkSortDescending.Checked = false;
        }
        else
        {
            chkSortDescending.Checked = true;
        }
        ReloadRecords();
    }

    /// <summary>
    /// Enter in the search box reloads. Typing alone does not, because the text-changed handler is
    /// empty.
    /// </summary>
    private void OnSearchKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return) ReloadRecords();
    }

    /// <summary>
    /// The page resets to the first page before reloading, since the result set changes.
    /// </summary>
    private void OnDaysChanged(object sender, EventArgs e)
    {
        pageIndex = 0;
        ReloadRecords();
    }

    private void OnSortByKeyDown(object sender, KeyEventArgs e)
    {
    }

    private void OnDaysKeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Control-key combinations in the grid are handed to ValueConverter with the days box and the
    /// add button.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control)
            ValueConverter.HandleShortcut(e.KeyCode, cboDays, btnAdd);
    }

    /// <summary>
    /// Grid, search box and sort list all show the same status text on entry.
    /// </summary>
    private void OnGridEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// Picks the first selected row. Failure to read any of the three fields shows a message,
    /// leaves returnValue unchanged and keeps the form open.
    /// </summary>
    private void OnSelectClick(object sender, EventArgs e)
    {
        int nSelectedIndex = -1;
        string strProdCode = string.Empty;

        string strProdDesBIG5 = string.Empty;
        string strIsCost = string.Empty;
        try
        {
            nSelectedIndex = gridView.GetSelectedRows()[0];
            strProdCode =
                gridView.GetRowCellValue(nSelectedIndex, StringTable.ains(1114684745)).ToString();
            strProdDesBIG5 =
                gridView.GetRowCellValue(nSelectedIndex, StringTable.ains(1114735476)).ToString();
            strIsCost =
                gridView.GetRowCellValue(nSelectedIndex, StringTable.ains(1114887335)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The fields are set before Close, so ShowSelectionDialog returns 1 and the getters return
        // the picked values.
        returnValue = 1;
        selectedId = strProdCode;
        selectedName = strProdDesBIG5;
        selectedCode = strIsCost;

        Close();
    }

    /// <summary>
    /// The select button's visibility serves as the selection-mode test, so a double click outside
    /// that mode does nothing.
    /// </summary>
    private void OnGridDoubleClick(object sender, EventArgs e)
    {
        if (!btnSelect.Visible) return;
        OnSelectClick(null, null);
    }

    private void OnSearchEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void OnSortByEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// KeyPreview is on, so the form sees keys before the focused control and can run shortcuts
    /// from anywhere.
    /// </summary>
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        bool allow = true;
        HandleShortcut(e.KeyCode, e.Control, ref allow);
        if (!allow)
        {
            e.Handled = allow;
        }
    }

    /// <summary>
    /// F9, F11 and F12 run add, edit and delete only while their buttons are enabled, which
    /// ShowSelectionDialog prevents. Ctrl+End closes the form.
    /// </summary>
    private void HandleShortcut(Keys key, bool control, ref bool allow)
    {
        allow = true;
        switch (key)
        {
            case Keys.F9:
                if (btnAdd.Enabled) OnAddClick(null, null);
                break;
            case Keys.F11:
                if (btnEdit.Enabled) OnEditClick(null, null);
                break;
            case Keys.F12:
                if (btnDelete.Enabled) OnDeleteClick(null, null);
                break;
            case Keys.F5:
                txtSearch.Focus();
                break;
            // F6 focuses the grid, then selects and focuses the row at the focused data-source
            // index.
            case Keys.F6:
                gridRecords.Focus();
                int nFocusRow = gridView.GetFocusedDataSourceRowIndex();
                gridView.SelectRow(nFocusRow);
                gridView.FocusedRowHandle = nFocusRow;
                break;
            case Keys.Down:
                break;
            case Keys.Up:
                break;
            case Keys.End:
                if (control) OnCloseClick(null, null);
                break;
            default:
                allow = true;
                break;
        }
    }

    /// <summary>
    /// Clears the shared status text that the enter handlers set.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnLocationChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// Suppressing the grid's built-in menu leaves the menu from OnGridMouseUp as the only
    /// right-click menu.
    /// </summary>
    private void OnGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void OnStatusFilterChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// Enables or disables btnStatus from the caption in the first selected row's appended text
    /// column. Other text leaves it unchanged, and a click with no selection is ignored.
    /// </summary>
    private void OnGridClick(object sender, EventArgs e)
    {
        string strReadOnly = string.Empty;
        try
        {
            focusedRow = gridView.GetSelectedRows()[0];
            strReadOnly =
                gridView.GetRowCellValue(focusedRow, StringTable.ains(1114637910)).ToString();

            if (strReadOnly.Equals(StringTable.ains(1114699976)))
            {
                btnStatus.Enabled = false;
            }
            else if (strReadOnly.Equals(StringTable.ains(1114699996)))
            {
                btnStatus.Enabled = true;
            }
        }
        catch (Exception)
        { }
    }

    private void OnSearchTextChanged(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Date changes reset the page to the first page before reloading, as the days and to-date
    /// handlers do.
    /// </summary>
    private void OnDateFromChanged(object sender, EventArgs e)
    {
        pageIndex = 0;
        ReloadRecords();
    }

    private void OnDateToChanged(object sender, EventArgs e)
    {
        pageIndex = 0;
        ReloadRecords();
    }

    /// <summary>
    /// Opens the detail form for the first selected row's key, passing the mode and this form. No
    /// selection gives a message instead.
    /// </summary>
    private void OnShowDetailClick(object sender, EventArgs e)
    {
        try
        {
            focusedRow = gridView.GetSelectedRows()[0];
            selectedNo =
                gridView.GetRowCellValue(focusedRow, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
            errorMessage = StringTable.ains(1114685906);
            MessageBox.Show(errorMessage, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        DetailForm3 detailForm = new DetailForm3(transactionKey, selectedNo, this);
        detailForm.llp();
    }

    private void OnStatusButtonClick(object sender, EventArgs e)
    {
        btnStatus.ShowDropDown();
    }

    /// <summary>
    /// Finds open forms by name and refreshes each matching search dialog, so a delete is reflected
    /// there without reopening.
    /// </summary>
    private void RefreshSearchDialogs()
    {
        for (int nFormIndex = 0; nFormIndex < Application.OpenForms.Count; nFormIndex++)
        {
            Form aboForm = Application.OpenForms[nFormIndex];
            if (aboForm.Name.Equals(StringTable.ains(1115472370)))
                ((CodeSearchDialog) aboForm).RefreshData();
        }
    }

    /// <summary>
    /// A column that is hidden by dragging it off the grid is added to the list once, and a column
    /// that is shown again is removed from it. The list is saved to the setting in memory and to
    /// user settings.
    /// </summary>
    private void OnColumnDragDrop(object sender, DragObjectDropEventArgs e)
    {
        string strBooleanName = ((GridColumn) e.DragObject).FieldName;
        // Removing every copy first keeps each name in the list at most once, whatever its
        // previous state.
        hiddenColumns.RemoveAll(c => c == strBooleanName);
        if (!((GridColumn) e.DragObject).Visible) hiddenColumns.Add(strBooleanName);

        string[] strArray = hiddenColumns.ToArray();
        // The list is joined with a fixed separator, which InitializeControls splits on the next
        // load. The result is saved under a fixed settings key.
        AppSettings.RecordList5HiddenColumns = string.Join(StringTable.ains(1114675228), strArray);
        userSettings.SaveValue(StringTable.ains(1114754320), AppSettings.RecordList5HiddenColumns);
    }

    /// <summary>
    /// The chooser starts from the stored setting. On confirm, the new list replaces it and is
    /// saved, and InitializeControls applies it to the grid at the next load.
    /// </summary>
    private void OnColumnsClick(object sender, EventArgs e)
    {
        ColumnChooserForm chooser = new ColumnChooserForm(AppSettings.RecordList5HiddenColumns);
        chooser.ShowDialog();
        if (chooser.IsConfirmed())
        {
            AppSettings.RecordList5HiddenColumns = chooser.GetColumnList();
            userSettings.SaveValue(StringTable.ains(1114754320), AppSettings.RecordList5HiddenColumns);
        }
    }

    /// <summary>
    /// The designer container is disposed only when disposing and present. The base form then
    /// releases the remaining controls.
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
    /// Builds the layout: a 98-pixel filter panel on top, and the grid above a 36-pixel button bar.
    /// Every control event is wired to a handler in this class. The status and days controls are
    /// placed below the filter panel's height, and cboStatus starts hidden.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordListForm5));
        btnEdit = new SimpleButton();
        pnlFilter = new PanelControl();
        btnColumns = new SimpleButton();
        dtFrom = new DateEdit();
        dtTo = new DateEdit();
        lblTo = new Label();
        lblDateRange = new Label();
        cboStatus = new ComboBoxEdit();
        lblStatus = new Label();
        lblLocation = new Label();
        cboLocation = new ComboBoxEdit();
        lblDaysUnit = new Label();
        cboDays = new ComboBoxEdit();
        lblDays = new Label();
        chkSortAscending = new CheckButton();
        chkSortDescending = new CheckButton();
        cboSortBy = new ComboBoxEdit();
        lblSortBy = new Label();
        btnClear = new SimpleButton();
        btnSearch = new SimpleButton();
        lblTotal = new Label();
        txtSearch = new TextEdit();
        lblSearch = new Label();
        lblPage = new Label();
        gridRecords = new GridControl();
        gridView = new GridView();
        pnlButtons = new PanelControl();
        btnStatus = new DropDownButton();
        pnlRight = new Panel();
        btnSelect = new SimpleButton();
        btnClose = new SimpleButton();
        btnDelete = new SimpleButton();
        btnAdd = new SimpleButton();
        btnNextPage = new SimpleButton();
        btnPrevPage = new SimpleButton();
        pnlGrid = new PanelControl();
        pnlMain = new PanelControl();
        ((ISupportInitialize) pnlFilter).BeginInit();
        pnlFilter.SuspendLayout();
        ((ISupportInitialize) dtFrom.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize) dtFrom.Properties).BeginInit();
        ((ISupportInitialize) dtTo.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize) dtTo.Properties).BeginInit();
        ((ISupportInitialize) cboStatus.Properties).BeginInit();
        ((ISupportInitialize) cboLocation.Properties).BeginInit();
        ((ISupportInitialize) cboDays.Properties).BeginInit();
        ((ISupportInitialize) cboSortBy.Properties).BeginInit();
        ((ISupportInitialize) txtSearch.Properties).BeginInit();
        ((ISupportInitialize) gridRecords).BeginInit();
        ((ISupportInitialize) gridView).BeginInit();
        ((ISupportInitialize) pnlButtons).BeginInit();
        pnlButtons.SuspendLayout();
        pnlRight.SuspendLayout();
        ((ISupportInitialize) pnlGrid).BeginInit();
        pnlGrid.SuspendLayout();
        ((ISupportInitialize) pnlMain).BeginInit();
        pnlMain.SuspendLayout();
        SuspendLayout();
        // btnEdit
        btnEdit.Image = (Image) resources.GetObject(StringTable.ains(1114689039));
        btnEdit.Location = new Point(258, 6);
        btnEdit.Name = StringTable.ains(1114689075);
        btnEdit.Size = new Size(84, 24);
        btnEdit.TabIndex = 4;
        btnEdit.Text = StringTable.ains(1114637010);
        btnEdit.Click += OnEditClick;
        // pnlFilter
        pnlFilter.BorderStyle = BorderStyles.NoBorder;
        pnlFilter.Controls.Add(btnColumns);
        pnlFilter.Controls.Add(dtFrom);
        pnlFilter.Controls.Add(dtTo);
        pnlFilter.Controls.Add(lblTo);
        pnlFilter.Controls.Add(lblDateRange);
        pnlFilter.Controls.Add(cboStatus);
        pnlFilter.Controls.Add(lblStatus);
        pnlFilter.Controls.Add(lblLocation);
        pnlFilter.Controls.Add(cboLocation);
        pnlFilter.Controls.Add(lblDaysUnit);
        pnlFilter.Controls.Add(cboDays);
        pnlFilter.Controls.Add(lblDays);
        pnlFilter.Controls.Add(chkSortAscending);
        pnlFilter.Controls.Add(chkSortDescending);
        pnlFilter.Controls.Add(cboSortBy);
        pnlFilter.Controls.Add(lblSortBy);
        pnlFilter.Controls.Add(btnClear);
        pnlFilter.Controls.Add(btnSearch);
        pnlFilter.Controls.Add(lblTotal);
        pnlFilter.Controls.Add(txtSearch);
        pnlFilter.Controls.Add(lblSearch);
        pnlFilter.Dock = DockStyle.Top;
        pnlFilter.Location = new Point(0, 0);
        pnlFilter.Name = StringTable.ains(1114685133);
        pnlFilter.Size = new Size(864, 98);
        pnlFilter.TabIndex = 0;
        // btnColumns
        btnColumns.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnColumns.Image = (Image) resources.GetObject(StringTable.ains(1114883526));
        btnColumns.Location = new Point(830, 70);
        btnColumns.Name = StringTable.ains(1114883566);
        btnColumns.Size = new Size(27, 22);
        btnColumns.TabIndex = 74;
        btnColumns.TabStop = false;
        btnColumns.Click += OnColumnsClick;
        // dtFrom
        dtFrom.EditValue = null;
        dtFrom.Location = new Point(458, 39);
        dtFrom.Name = StringTable.ains(1114686740);
        dtFrom.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
        dtFrom.Properties.Appearance.Options.UseFont = true;
        dtFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dtFrom.Properties.ValidateOnEnterKey = true;
        dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dtFrom.Size = new Size(118, 20);
        dtFrom.TabIndex = 14;
        dtFrom.EditValueChanged += OnDateFromChanged;
        // dtTo
        dtTo.EditValue = null;
        dtTo.Location = new Point(612, 39);
        dtTo.Name = StringTable.ains(1114686818);
        dtTo.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
        dtTo.Properties.Appearance.Options.UseFont = true;
        dtTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dtTo.Properties.ValidateOnEnterKey = true;
        dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dtTo.Size = new Size(118, 20);
        dtTo.TabIndex = 15;
        dtTo.EditValueChanged += OnDateToChanged;
        // lblTo
        lblTo.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
        lblTo.Location = new Point(582, 39);
        lblTo.Name = StringTable.ains(1114693549);
        lblTo.Size = new Size(26, 18);
        lblTo.TabIndex = 67;
        lblTo.Text = StringTable.ains(1114686796);
        lblTo.TextAlign = ContentAlignment.MiddleCenter;
        // lblDateRange
        lblDateRange.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
        lblDateRange.Location = new Point(331, 39);
        lblDateRange.Name = StringTable.ains(1114692412);
        lblDateRange.Size = new Size(121, 18);
        lblDateRange.TabIndex = 11;
        lblDateRange.Text = StringTable.ains(1114686639);
        lblDateRange.TextAlign = ContentAlignment.MiddleRight;
        // cboStatus
        cboStatus.Location = new Point(168, 179);
        cboStatus.Name = StringTable.ains(1114637006);
        cboStatus.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboStatus.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cboStatus.Size = new Size(84, 20);
        cboStatus.TabIndex = 17;
        cboStatus.Visible = false;
        cboStatus.SelectedIndexChanged += OnStatusFilterChanged;
        // lblStatus
        lblStatus.Location = new Point(38, 179);
        lblStatus.Name = StringTable.ains(1114637052);
        lblStatus.Size = new Size(133, 18);
        lblStatus.TabIndex = 10;
        lblStatus.Text = StringTable.ains(1114637038);
        lblStatus.TextAlign = ContentAlignment.MiddleRight;
        lblStatus.Visible = false;
        // lblLocation
        lblLocation.Location = new Point(12, 37);
        lblLocation.Name = StringTable.ains(1114692580);
        lblLocation.Size = new Size(96, 18);
        lblLocation.TabIndex = 4;
        lblLocation.Text = StringTable.ains(1114882656);
        lblLocation.TextAlign = ContentAlignment.MiddleRight;
        // cboLocation
        cboLocation.Location = new Point(114, 37);
        cboLocation.Name = StringTable.ains(1114696488);
        cboLocation.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboLocation.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cboLocation.Properties.ValidateOnEnterKey = true;
        cboLocation.Size = new Size(150, 20);
        cboLocation.TabIndex = 5;
        cboLocation.SelectedIndexChanged += OnLocationChanged;
        // lblDaysUnit
        lblDaysUnit.Location = new Point(438, 180);
        lblDaysUnit.Name = StringTable.ains(1114692529);
        lblDaysUnit.Size = new Size(133, 18);
        lblDaysUnit.TabIndex = 8;
        lblDaysUnit.Text = StringTable.ains(1114636941);
        lblDaysUnit.TextAlign = ContentAlignment.MiddleLeft;
        // cboDays
        cboDays.Location = new Point(388, 180);
        cboDays.Name = StringTable.ains(1114636977);
        cboDays.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboDays.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cboDays.Size = new Size(44, 20);
        cboDays.TabIndex = 7;
        cboDays.SelectedIndexChanged += OnDaysChanged;
        cboDays.KeyDown += OnDaysKeyDown;
        // lblDays
        lblDays.Location = new Point(255, 180);
        lblDays.Name = StringTable.ains(1114692497);
        lblDays.Size = new Size(136, 18);
        lblDays.TabIndex = 12;
        lblDays.Text = StringTable.ains(1114636973);
        lblDays.TextAlign = ContentAlignment.MiddleRight;
        // chkSortAscending
        chkSortAscending.Image = (Image) resources.GetObject(StringTable.ains(1114637131));
        chkSortAscending.ImageLocation = ImageLocation.MiddleCenter;
        chkSortAscending.Location = new Point(295, 59);
        chkSortAscending.Name = StringTable.ains(1114637170);
        chkSortAscending.Size = new Size(27, 25);
        chkSortAscending.TabIndex = 9;
        chkSortAscending.CheckedChanged += OnSortAscendingChanged;
        // chkSortDescending
        chkSortDescending.Image = (Image) resources.GetObject(StringTable.ains(1114637155));
        chkSortDescending.ImageLocation = ImageLocation.MiddleCenter;
        chkSortDescending.Location = new Point(268, 59);
        chkSortDescending.Name = StringTable.ains(1114637065);
        chkSortDescending.Size = new Size(27, 25);
        chkSortDescending.TabIndex = 8;
        chkSortDescending.CheckedChanged += OnSortDescendingChanged;
        // cboSortBy
        cboSortBy.Location = new Point(114, 62);
        cboSortBy.Name = StringTable.ains(1114637113);
        cboSortBy.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboSortBy.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cboSortBy.Size = new Size(150, 20);
        cboSortBy.TabIndex = 7;
        cboSortBy.SelectedIndexChanged += OnSortByChanged;
        cboSortBy.Enter += OnSortByEnter;
        cboSortBy.KeyDown += OnSortByKeyDown;
        // lblSortBy
        lblSortBy.Location = new Point(12, 62);
        lblSortBy.Name = StringTable.ains(1114693770);
        lblSortBy.Size = new Size(96, 18);
        lblSortBy.TabIndex = 6;
        lblSortBy.Text = StringTable.ains(1114637109);
        lblSortBy.TextAlign = ContentAlignment.MiddleRight;
        // btnClear
        btnClear.Image = (Image) resources.GetObject(StringTable.ains(1114637275));
        btnClear.ImageLocation = ImageLocation.MiddleCenter;
        btnClear.Location = new Point(693, 10);
        btnClear.Name = StringTable.ains(1114637250);
        btnClear.Size = new Size(42, 24);
        btnClear.TabIndex = 3;
        btnClear.Click += OnClearClick;
        // btnSearch
        btnSearch.Image = (Image) resources.GetObject(StringTable.ains(1114637299));
        btnSearch.ImageLocation = ImageLocation.MiddleCenter;
        btnSearch.Location = new Point(648, 10);
        btnSearch.Name = StringTable.ains(1114637287);
        btnSearch.Size = new Size(42, 24);
        btnSearch.TabIndex = 2;
        btnSearch.Click += OnSearchClick;
        // lblTotal
        lblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        lblTotal.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
        lblTotal.Location = new Point(555, 70);
        lblTotal.Name = StringTable.ains(1114637205);
        lblTotal.Size = new Size(265, 18);
        lblTotal.TabIndex = 13;
        lblTotal.Text = StringTable.ains(1114637728);
        lblTotal.TextAlign = ContentAlignment.MiddleRight;
        // txtSearch
        txtSearch.Location = new Point(114, 12);
        txtSearch.Name = StringTable.ains(1114637185);
        txtSearch.Size = new Size(530, 20);
        txtSearch.TabIndex = 1;
        txtSearch.EditValueChanged += OnSearchTextChanged;
        txtSearch.Enter += OnSearchEnter;
        txtSearch.KeyDown += OnSearchKeyDown;
        // lblSearch
        lblSearch.Location = new Point(12, 12);
        lblSearch.Name = StringTable.ains(1114692573);
        lblSearch.Size = new Size(96, 18);
        lblSearch.TabIndex = 0;
        lblSearch.Text = StringTable.ains(1114637234);
        lblSearch.TextAlign = ContentAlignment.MiddleRight;
        // lblPage
        lblPage.Location = new Point(39, 10);
        lblPage.Name = StringTable.ains(1114637221);
        lblPage.Size = new Size(72, 18);
        lblPage.TabIndex = 1;
        lblPage.Text = StringTable.ains(1114636373);
        lblPage.TextAlign = ContentAlignment.MiddleCenter;
        // gridRecords
        gridRecords.Dock = DockStyle.Fill;
        gridRecords.Location = new Point(0, 0);
        gridRecords.MainView = gridView;
        gridRecords.Name = StringTable.ains(1114686157);
        gridRecords.Size = new Size(864, 339);
        gridRecords.TabIndex = 0;
        gridRecords.ViewCollection.AddRange(new BaseView[] { gridView });
        gridRecords.Click += OnGridClick;
        gridRecords.DoubleClick += OnGridDoubleClick;
        gridRecords.Enter += OnGridEnter;
        gridRecords.KeyDown += OnGridKeyDown;
        // gridView
        gridView.GridControl = gridRecords;
        gridView.Name = StringTable.ains(1114686202);
        gridView.OptionsView.ColumnAutoWidth = false;
        gridView.OptionsView.ShowGroupPanel = false;
        gridView.DragObjectDrop += OnColumnDragDrop;
        gridView.PopupMenuShowing += OnGridPopupMenuShowing;
        gridView.MouseUp += OnGridMouseUp;
        // pnlButtons
        pnlButtons.BorderStyle = BorderStyles.NoBorder;
        pnlButtons.Controls.Add(btnStatus);
        pnlButtons.Controls.Add(lblPage);
        pnlButtons.Controls.Add(btnEdit);
        pnlButtons.Controls.Add(pnlRight);
        pnlButtons.Controls.Add(btnDelete);
        pnlButtons.Controls.Add(btnAdd);
        pnlButtons.Controls.Add(btnNextPage);
        pnlButtons.Controls.Add(btnPrevPage);
        pnlButtons.Dock = DockStyle.Bottom;
        pnlButtons.Location = new Point(0, 339);
        pnlButtons.Name = StringTable.ains(1114686880);
        pnlButtons.Size = new Size(864, 36);
        pnlButtons.TabIndex = 1;
        // btnStatus
        btnStatus.Image = (Image) resources.GetObject(StringTable.ains(1114636357));
        btnStatus.Location = new Point(438, 6);
        btnStatus.Name = StringTable.ains(1114636392);
        btnStatus.Size = new Size(136, 24);
        btnStatus.TabIndex = 6;
        btnStatus.Text = StringTable.ains(1114636389);
        btnStatus.Click += OnStatusButtonClick;
        // pnlRight
        pnlRight.Controls.Add(btnSelect);
        pnlRight.Controls.Add(btnClose);
        pnlRight.Dock = DockStyle.Right;
        pnlRight.Location = new Point(678, 0);
        pnlRight.Name = StringTable.ains(1114696445);
        pnlRight.Size = new Size(186, 36);
        pnlRight.TabIndex = 7;
        // btnSelect
        btnSelect.Image = (Image) resources.GetObject(StringTable.ains(1114636299));
        btnSelect.Location = new Point(6, 6);
        btnSelect.Name = StringTable.ains(1114636336);
        btnSelect.Size = new Size(84, 24);
        btnSelect.TabIndex = 0;
        btnSelect.Text = StringTable.ains(1114636335);
        btnSelect.Click += OnSelectClick;
        // btnClose
        btnClose.Image = (Image) resources.GetObject(StringTable.ains(1114686932));
        btnClose.Location = new Point(95, 6);
        btnClose.Name = StringTable.ains(1114686969);
        btnClose.Size = new Size(84, 24);
        btnClose.TabIndex = 1;
        btnClose.Text = StringTable.ains(1114686952);
        btnClose.Click += OnCloseClick;
        // btnDelete
        btnDelete.Image = (Image) resources.GetObject(StringTable.ains(1114676797));
        btnDelete.Location = new Point(348, 6);
        btnDelete.Name = StringTable.ains(1114676770);
        btnDelete.Size = new Size(84, 24);
        btnDelete.TabIndex = 5;
        btnDelete.Text = StringTable.ains(1114636507);
        btnDelete.Click += OnDeleteClick;
        // btnAdd
        btnAdd.Image = (Image) resources.GetObject(StringTable.ains(1114689233));
        btnAdd.Location = new Point(168, 6);
        btnAdd.Name = StringTable.ains(1114689221);
        btnAdd.Size = new Size(84, 24);
        btnAdd.TabIndex = 3;
        btnAdd.Text = StringTable.ains(1114636488);
        btnAdd.Click += OnAddClick;
        // btnNextPage
        btnNextPage.Image = (Image) resources.GetObject(StringTable.ains(1114636486));
        btnNextPage.Location = new Point(114, 6);
        btnNextPage.Name = StringTable.ains(1114636525);
        btnNextPage.Size = new Size(30, 23);
        btnNextPage.TabIndex = 2;
        btnNextPage.Click += OnNextPageClick;
        // btnPrevPage
        btnPrevPage.Image = (Image) resources.GetObject(StringTable.ains(1114636446));
        btnPrevPage.Location = new Point(6, 6);
        btnPrevPage.Name = StringTable.ains(1114636421);
        btnPrevPage.Size = new Size(30, 23);
        btnPrevPage.TabIndex = 0;
        btnPrevPage.Click += OnPrevPageClick;
        // pnlGrid
        pnlGrid.BorderStyle = BorderStyles.NoBorder;
        pnlGrid.Controls.Add(gridRecords);
        pnlGrid.Controls.Add(pnlButtons);
        pnlGrid.Dock = DockStyle.Fill;
        pnlGrid.Location = new Point(0, 98);
        pnlGrid.Name = StringTable.ains(1114636470);
        pnlGrid.Size = new Size(864, 375);
        pnlGrid.TabIndex = 1;
        // pnlMain
        pnlMain.BorderStyle = BorderStyles.NoBorder;
        pnlMain.Controls.Add(pnlGrid);
        pnlMain.Controls.Add(pnlFilter);
        pnlMain.Dock = DockStyle.Fill;
        pnlMain.Location = new Point(0, 0);
        pnlMain.Name = StringTable.ains(1114636634);
        pnlMain.Size = new Size(864, 473);
        pnlMain.TabIndex = 0;
        // RecordListForm5
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(864, 473);
        Controls.Add(pnlMain);
        Icon = (Icon) resources.GetObject(StringTable.ains(1114676726));
        KeyPreview = true;
        Name = StringTable.ains(1115470211);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.ains(1115475638);
        FormClosing += OnFormClosing;
        Load += OnFormLoad;
        KeyDown += OnFormKeyDown;
        Resize += OnFormResize;
        ((ISupportInitialize) pnlFilter).EndInit();
        pnlFilter.ResumeLayout(false);
        ((ISupportInitialize) dtFrom.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize) dtFrom.Properties).EndInit();
        ((ISupportInitialize) dtTo.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize) dtTo.Properties).EndInit();
        ((ISupportInitialize) cboStatus.Properties).EndInit();
        ((ISupportInitialize) cboLocation.Properties).EndInit();
        ((ISupportInitialize) cboDays.Properties).EndInit();
        ((ISupportInitialize) cboSortBy.Properties).EndInit();
        ((ISupportInitialize) txtSearch.Properties).EndInit();
        ((ISupportInitialize) gridRecords).EndInit();
        ((ISupportInitialize) gridView).EndInit();
        ((ISupportInitialize) pnlButtons).EndInit();
        pnlButtons.ResumeLayout(false);
        pnlRight.ResumeLayout(false);
        ((ISupportInitialize) pnlGrid).EndInit();
        pnlGrid.ResumeLayout(false);
        ((ISupportInitialize) pnlMain).EndInit();
        pnlMain.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion
}
