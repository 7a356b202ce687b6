/*
 * Shows records in a paged, filterable DevExpress grid inside an MDI parent, and opens editor,
 * copy, detail and delete actions for the selected rows. Filter, sort and paging controls all call
 * StartLoading, which runs LoadRecordsWorker on a new thread. The worker counts matching rows,
 * derives the page count, fetches one page with its sort and offset, and adds computed columns. A
 * LoadContext then applies the results on the UI thread through Invoke. currentPage, totalPages
 * and isShown are shared between the UI handlers and the worker, and any load requested before the
 * first Shown event returns without querying. Hidden grid columns are kept in AppSettings and
 * saved through userSettings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

public sealed partial class RecordListForm2 : XtraForm
{
    /// <summary>
    /// Form-level runner on the session connection, used only by CheckItemUsage. The worker builds
    /// its own runners on a separate connection.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Page count written by the worker after each count query.
    /// </summary>
    private long totalPages;
    /// <summary>
    /// Zero-based page index. The paging buttons change it, and the worker puts it back to 0 when
    /// it is past the last page.
    /// </summary>
    private long currentPage;
    /// <summary>
    /// Stays false until the first Shown event, and LoadRecordsWorker returns at once while it is
    /// false. This means the loads set off by control changes during Load do nothing.
    /// </summary>
    private bool isShown;
    private PermissionChecker permissionChecker;
    private AppDataService appDataService;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Set in Load before InitializeGridColumns runs, because they decide whether the cost and
    /// price columns are added at all.
    /// </summary>
    private bool canViewCostColumn;
    private bool canViewPriceColumn;
    private GridContextMenu gridMenu;
    /// <summary>
    /// Holds only the thread from the latest StartLoading call. Each call starts a new thread.
    /// </summary>
    private System.Threading.Thread loadThread;
    private System.ComponentModel.IContainer components;
    private SimpleButton editButton;
    private PanelControl topPanel;
    private ComboBoxEdit sortFieldCombo;
    private LabelControl sortFieldLabel;
    private SimpleButton clearButton;
    private SimpleButton searchButton;
    private LabelControl hintLabel;
    private RadioGroup searchByRadio;
    private LabelControl searchByLabel;
    private TextEdit searchText;
    private LabelControl searchLabel;
    private LabelControl totalLabel;
    private DevExpress.XtraGrid.GridControl grid;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private PanelControl bottomPanel;
    private SimpleButton closeButton;
    private SimpleButton detailButton;
    private SimpleButton deleteButton;
    private SimpleButton nextPageButton;
    private SimpleButton previousPageButton;
    private PanelControl gridPanel;
    private PanelControl mainPanel;
    private CheckButton descendingButton;
    private CheckButton ascendingButton;
    private LabelControl categoryLabel;
    private ComboBoxEdit categoryCombo;
    private SimpleButton copyButton;
    private SimpleButton customizeButton;
    private DropDownButton newButton;
    private ComboBoxEdit itemTypeCombo;
    private LabelControl itemTypeLabel;
    private CheckEdit excludeCheck;
    private LabelControl groupLabel;
    private ComboBoxEdit groupCombo;
    private LabelControl lfnLabel;
    private ComboBoxEdit lfnCombo;
    private LabelControl lfrLabel;
    private ComboBoxEdit lfrCombo;
    private MRG.Controls.UI.LoadingCircle loadingCircle;
    private SimpleButton columnChooserButton;
    /// <summary>
    /// Settings store that the constructor loads; hidden-column changes are saved back to it.
    /// </summary>
    private UserSettings2 userSettings = new UserSettings2();
    /// <summary>
    /// Owns the drop-down menu of the new button. InitializeMenus binds it to this form and fills
    /// it.
    /// </summary>
    private DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();
    private DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu();
    /// <summary>
    /// Field names of hidden grid columns. It is filled from AppSettings when the form loads and
    /// kept in step by gridView_DragObjectDrop.
    /// </summary>
    private List<string> hiddenColumns = new List<string>();

    public RecordListForm2()
    {
        InitializeComponent();
        // The runner and the data and price services all share ConfigValues.Session, so the
        // session must be ready before the form is built.
        queryRunner = new QueryRunner(ConfigValues.Session);
        isShown = false;
        permissionChecker = new PermissionChecker();
        appDataService = new AppDataService(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        userSettings.Load();
    }

    private void RecordListForm2_Load(object sender, System.EventArgs e)
    {
        // These two View checks pass false as the third argument, unlike the interactive checks in
        // the button handlers.
        canViewCostColumn = permissionChecker.HasAccess(StringTable.ains(1114879394), PermissionChecker.AccessLevel.View, false);
        canViewPriceColumn = permissionChecker.HasAccess(StringTable.ains(1114878536), PermissionChecker.AccessLevel.View, false);

        // Must run after the two permission flags are set, or the cost and price columns would
        // never be added.
        InitializeGridColumns();

        // This raises ascendingButton_CheckedChanged and therefore StartLoading. isShown is still
        // false, so the worker returns at once and the loading circle stays on until the load
        // started from Shown ends.
        ascendingButton.Checked = true;
        appDataService.FillAndSetEnabled(categoryCombo, true);
        // The category combo starts on the office code. It is disabled further down for Branch
        // users, so they stay on it.
        categoryCombo.EditValue = AppSettings.OfficeCode;

        appDataService.FillCodesCombo(groupCombo);
        groupCombo.EditValue = string.Empty;

        appDataService.FillLfnCombo(lfnCombo);
        lfnCombo.EditValue = string.Empty;

        appDataService.FillLfrCombo(lfrCombo);
        lfrCombo.EditValue = string.Empty;

        // Item type choices. The third choice is offered only to administrators, and the worker
        // adds a filter fragment for the second or third choice.
        itemTypeCombo.Properties.Items.Add(StringTable.ains(1114878590));
        itemTypeCombo.Properties.Items.Add(StringTable.ains(1114769599));

        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
        {
            itemTypeCombo.Properties.Items.Add(StringTable.ains(1114777200));
        }

        // The first item type adds no filter fragment in the worker.
        itemTypeCombo.EditValue = StringTable.ains(1114878590);

        excludeCheck.Checked = false;
        // Runs after InitializeGridColumns so the stored sort field replaces the default that
        // method set.
        ApplySettings();

        // Read-only users keep the edit button, retitled and given the view image so it opens the
        // read-only entry form. Detail and customize are placed after it.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.ReadOnly)
        {
            newButton.Visible = false;
            deleteButton.Visible = false;
            copyButton.Visible = false;
            customizeButton.Visible = false;
            detailButton.Left = newButton.Left;

            newButton.Visible = false;
            deleteButton.Visible = false;
            copyButton.Visible = false;
            editButton.Visible = true;
            customizeButton.Visible = true;

            editButton.Text = StringTable.ains(1114795290);

            editButton.Image = iResLib.Properties.Resources.view_16;

            // The buttons are laid out left to right with 7-pixel gaps. With the designer sizes,
            // next-page at 114 + 30 puts edit at 151, detail at 151 + 84 + 7 = 242 and customize
            // at 333.
            editButton.Left = nextPageButton.Left + nextPageButton.Width + 7;
            detailButton.Left = editButton.Left + editButton.Width + 7;
            customizeButton.Left = detailButton.Left + detailButton.Width + 7;
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Branch)
        {
            newButton.Visible = false;
            editButton.Visible = true;
            deleteButton.Visible = true;
            copyButton.Visible = false;
            customizeButton.Visible = true;

            // Branch users cannot switch category, so their list stays on the office code set
            // above.
            categoryCombo.Enabled = false;

            editButton.Left = nextPageButton.Left + nextPageButton.Width + 7;
            detailButton.Left = editButton.Left + editButton.Width + 7;
            customizeButton.Left = detailButton.Left + detailButton.Width + 7;
        }
        else
        {
            newButton.Visible = true;
            editButton.Visible = true;
            deleteButton.Visible = true;
            copyButton.Visible = true;
            customizeButton.Visible = true;
        }

        // Fills the search-by radio group for the current mode. The worker compares its EditValue
        // with the "all" value given as the designer default.
        UiHelper.FillRadioGroupForMode(searchByRadio);
    }

    private void RecordListForm2_Shown(object sender, System.EventArgs e)
    {
        // Shown can fire more than once, so this guard builds the menus and starts the first real
        // load only once.
        if (isShown == false)
        {
            InitializeMenus();
            isShown = true;
            StartLoading();
            ValueConverter.ShowStatus(UiHelper.LocalizedText61);
        }
    }

    /// <summary>
    /// Turns the display text of the sort combo into the column used in the ORDER clause. A text
    /// that matches no case, including an empty one, falls back to the same column as the first
    /// case.
    /// </summary>
    private string GetSortColumn(string sortField)
    {
        string sortColumn = string.Empty;

        if (sortField == StringTable.ains(1114737465))
        {
            sortColumn = StringTable.ains(1114878575);
        }
        else if (sortField == StringTable.ains(1114786458))
        {
            sortColumn = StringTable.ains(1114663625);
        }
        else if (sortField == StringTable.ains(1114741786))
        {
            sortColumn = StringTable.ains(1114663420);
        }
        else if (sortField == StringTable.ains(1114700248))
        {
            sortColumn = StringTable.ains(1114676363);
        }
        else if (sortField == StringTable.ains(1114663572))
        {
            sortColumn = StringTable.ains(1114663320);
        }
        else if (sortField == StringTable.ains(1114689368))
        {
            sortColumn = StringTable.ains(1114681173);
        }
        else if (sortField == StringTable.ains(1114686122))
        {
            sortColumn = StringTable.ains(1114680024);
        }
        else if (sortField == StringTable.ains(1114642658))
        {
            sortColumn = StringTable.ains(1114735428);
        }
        else
        {
            sortColumn = StringTable.ains(1114878575);
        }

        return sortColumn;
    }

    private void InitializeGridColumns()
    {
        // Columns show in the order of these calls. The first argument is the field name, which
        // matches the names used by hiddenColumns, GetRowCellValue and the sort mapping.
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114737465), StringTable.ains(1114663214), StringTable.ains(1114663214), 80, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114735976), StringTable.ains(1114663370), StringTable.ains(1114663370), 110, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114741786), StringTable.ains(1114663420), StringTable.ains(1114663420), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114796831), StringTable.ains(1114796810), StringTable.ains(1114796810), 60, false,
            StringTable.ains(1114674954) + AppSettings.AmountRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114663655), StringTable.ains(1114663403), StringTable.ains(1114663403), 60, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114663552), StringTable.ains(1114663316), StringTable.ains(1114663316), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700248), StringTable.ains(1114676363), StringTable.ains(1114676363), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114663572), StringTable.ains(1114663320), StringTable.ains(1114663320), 70, false, string.Empty, true, 1);

        // The cost and price columns exist only when the user may view them. The worker still
        // fills both computed values on every row.
        if (canViewCostColumn == true)
        {
            ValueConverter.AddGridColumn(gridView, StringTable.ains(1114736413), StringTable.ains(1114666534), StringTable.ains(1114666534), 100, false,
                StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
        }

        if (canViewPriceColumn == true)
        {
            ValueConverter.AddGridColumn(gridView, StringTable.ains(1114736399), StringTable.ains(1114737381), StringTable.ains(1114737381), 100, false,
                StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
        }

        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114792657), StringTable.ains(1114687429), StringTable.ains(1114794539), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114878487), StringTable.ains(1114878520), StringTable.ains(1114878520), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114878505), StringTable.ains(1114772240), StringTable.ains(1114772240), 70, false,
            StringTable.ains(1114674954) + AppSettings.AmountRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114878681), StringTable.ains(1114878667), StringTable.ains(1114878667), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, StringTable.ains(1114642658), StringTable.ains(1114735428), StringTable.ains(1114735428), 80, false, string.Empty, true, 1);

        // Entries are comma-separated. An empty setting or a trailing comma gives empty entries,
        // which are skipped.
        foreach (string field in AppSettings.RecordList2HiddenColumns.Split(','))
        {
            if (field.Equals(string.Empty)) continue;
            // The name is recorded even when no such column exists, for example the cost column
            // without permission. It is therefore kept when the list is saved again.
            hiddenColumns.Add(field);
            var col = gridView.Columns.ColumnByFieldName(field);
            if (col != null)
            {
                col.Visible = false;
            }
        }

        // The sort choices are the same texts handled by GetSortColumn.
        sortFieldCombo.Properties.Items.Add(StringTable.ains(1114737465));
        sortFieldCombo.Properties.Items.Add(StringTable.ains(1114741786));
        sortFieldCombo.Properties.Items.Add(StringTable.ains(1114700248));
        sortFieldCombo.Properties.Items.Add(StringTable.ains(1114663572));
        sortFieldCombo.Properties.Items.Add(StringTable.ains(1114686122));
        sortFieldCombo.Properties.Items.Add(StringTable.ains(1114642658));

        // Temporary default. ApplySettings replaces it with the stored sort field right after Load
        // calls this method.
        sortFieldCombo.EditValue = StringTable.ains(1114737465);
    }

    /// <summary>
    /// Builds the right-click grid menu and the drop-down under the new button. Shown calls this
    /// once, before the first load.
    /// </summary>
    private void InitializeMenus()
    {
        gridMenu = new GridContextMenu(this);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Branch)
        {
            // Branch users get false as the first flag. This matches their hidden new button.
            gridMenu.AddStandardButtons(false, true, true, false, false);
        }
        else
        {
            gridMenu.AddStandardButtons(true, true, true, false, false);
        }
        gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(GridMenu_ItemInvoked));

        // The popup menu needs a BarManager bound to this form before it can show.
        barManager.Form = this;
        popupMenu.Manager = barManager;

        DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();

        // The Hint on each of the three new-record items holds the form type that
        // NewMenuItem_ItemClick passes to OpenNewForm. Their Ids are 0, 2 and 3.
        item.Caption = StringTable.ains(1114878716);
        item.Id = 0;
        item.Hint = StringTable.ains(1114674298);
        item.ItemClick += new ItemClickEventHandler(NewMenuItem_ItemClick);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        item = new DevExpress.XtraBars.BarButtonItem();

        item.Caption = StringTable.ains(1114878616);
        item.Id = 2;
        item.Hint = StringTable.ains(1114674242);
        item.ItemClick += new ItemClickEventHandler(NewMenuItem_ItemClick);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        item = new DevExpress.XtraBars.BarButtonItem();

        item.Caption = StringTable.ains(1114878597);
        item.Id = 3;
        item.Hint = StringTable.ains(1114680445);
        item.ItemClick += new ItemClickEventHandler(NewMenuItem_ItemClick);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        item = new DevExpress.XtraBars.BarButtonItem();

        item.Caption = StringTable.ains(1114878625);
        item.Id = 4;
        item.Hint = StringTable.ains(1114655345);
        item.Glyph = iResLib.Properties.Resources.setting;
        item.ItemClick += new ItemClickEventHandler(SettingsMenuItem_ItemClick);
        // The settings item has its own handler and starts a new group at the end of the menu.
        popupMenu.ItemLinks.Add(item).BeginGroup = true;
        barManager.Items.Add(item);

        newButton.DropDownControl = popupMenu;
    }

    /// <summary>
    /// Runs on the thread started by StartLoading. It reads the filter controls directly and sends
    /// every UI update through Invoke into a LoadContext, whose fields hold the results.
    /// </summary>
    public void LoadRecordsWorker()
    {
        LoadContext context = new LoadContext();
        context.Owner = this;

        // Before the first Shown this returns right away, without hiding the loading circle.
        if (isShown == false) return;

        string filter;
        QueryRunner listQuery, countQuery;
        string searchValue, listSql;

        // Uses its own connection rather than the form's queryRunner. It is opened here and closed
        // at the end.
        var connection = new DatabaseConnection();

        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        connection.Open3(true);

        listSql = string.Empty;
        string countSql = string.Empty;
        context.RecordCount = 0;
        context.PageCount = 0;

        searchValue = searchText.Text;

        listQuery = new QueryRunner(connection);
        countQuery = new QueryRunner(connection);

        // The query mode chooses the pair of SQL templates. If neither value matches, both
        // templates stay empty.
        if (AppSettings.RecordListQueryMode.Equals(StringTable.ains(1114669486)) == true)
        {
            listSql = StringTable.ains(1114878802);
            countSql = StringTable.ains(1114800031);
        }
        else if (AppSettings.RecordListQueryMode.Equals(StringTable.ains(1114680445)) == true)
        {
            listSql = StringTable.ains(1114881753);
            countSql = StringTable.ains(1114880596);
        }

        decimal promotionPrice;
        // This concatenated select list goes into placeholder {0} of the list template.
        var priceColumns = StringTable.ains(1114799140) + StringTable.ains(1114680445) + StringTable.ains(1114880759) +
                           StringTable.ains(1114680445) + StringTable.ains(1114798665);

        // The filter starts from a fixed fragment, and each active control below appends its own
        // fragment. Every conditional fragment has a matching conditional parameter further down,
        // and the two must stay in step.
        filter = StringTable.ains(1114880816);

        // The search-by fragment is added only when the radio group is not on its "all" value.
        if (searchByRadio.EditValue.ToString().Equals(StringTable.ains(1114669486)) == false)
        {
            filter += StringTable.ains(1114880118);
        }

        // When this option is set, its fragment is always added and ApplySettings disables the
        // exclude check box.
        if (AppSettings.RecordListExcludeOption.Equals(StringTable.ains(1114680445)) == true)
        {
            filter += StringTable.ains(1114880010);
        }

        if (excludeCheck.Checked == true)
        {
            filter += StringTable.ains(1114880034);
        }

        if (itemTypeCombo.EditValue.ToString().Equals(StringTable.ains(1114769599)))
        {
            filter += StringTable.ains(1114880250);
        }
        else if (itemTypeCombo.EditValue.ToString().Equals(StringTable.ains(1114777200)))
        {
            filter += StringTable.ains(1114880158);
        }

        // An empty combo value means no filter on that field. The same empty test guards its
        // parameter below.
        if (groupCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            filter += StringTable.ains(1114880182);
        }

        if (lfnCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            filter += StringTable.ains(1114880328);
        }

        if (lfrCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            filter += StringTable.ains(1114880367);
        }

        // The count template takes the filter at {0}. The list template takes the price columns at
        // {0}, the category combo text at {1} and the filter at {2}.
        countSql = string.Format(countSql, filter);

        listSql = string.Format(listSql, priceColumns, categoryCombo.Text, filter);

        countQuery.SetSql(countSql);
        // The same search text, wrapped on both sides by the same string, is bound to seven
        // parameters. The templates choose which of them they use.
        countQuery.AddParameter(StringTable.ains(1114667153), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114667137), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114790509), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114880262), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114880310), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114880472), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114667359), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));

        // These conditional parameters mirror the conditional filter fragments above.
        if (searchByRadio.EditValue.ToString().Equals(StringTable.ains(1114669486)) == false)
        {
            countQuery.AddParameter(StringTable.ains(1114880457), searchByRadio.EditValue);
        }

        if (groupCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            countQuery.AddParameter(StringTable.ains(1114790410), groupCombo.EditValue);
        }

        if (lfnCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            countQuery.AddParameter(StringTable.ains(1114880453), lfnCombo.EditValue);
        }

        if (lfrCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            countQuery.AddParameter(StringTable.ains(1114880499), lfrCombo.EditValue);
        }

        // Query fills the table through the ref argument.
        context.Table = null;
        // A result above zero means the count query failed. The loading circle is hidden and the
        // load ends.
        if (countQuery.Query(StringTable.ains(1114880481), ref context.Table, true) > 0)
        {
            if (InvokeRequired) Invoke(new UiUpdateDelegate(context.EndAfterCountFailure));
            return;
        }

        if (context.Table.Rows.Count > 0)
        {
            // The total is read from the first row of the count result. With no rows it stays 0.
            context.RecordCount = Convert.ToInt64(context.Table.Rows[0][StringTable.ains(1114637804)]);
        }

        countQuery = null;

        // Ceiling division: 40 records with a page size of 20 give 2 pages, 45 give 45 / 20 + 1 =
        // 3, and 0 give 0.
        if (context.RecordCount % AppSettings.RecordPageSize == 0)
        {
            context.PageCount = context.RecordCount / AppSettings.RecordPageSize;
        }
        else
        {
            context.PageCount = context.RecordCount / AppSettings.RecordPageSize + 1;
        }

        totalPages = context.PageCount;

        // Moves back to the first page when the index is past the end. With 3 pages an index of 3
        // gives 4 > 3 and resets to 0, and with 0 pages the index always resets.
        if (currentPage + 1 > context.PageCount)
        {
            currentPage = 0;
        }

        // The paging buttons and labels are updated before the page query runs.
        if (InvokeRequired) Invoke(new UiUpdateDelegate(context.UpdatePaging));

        // The ORDER clause is built from the sort combo and the ascending button. Only the
        // direction suffix differs between the two branches.
        if (ascendingButton.Checked == true)
        {
            listSql += StringTable.ains(1114636869) + GetSortColumn(sortFieldCombo.Text) + StringTable.ains(1114636918);
        }
        else
        {
            listSql += StringTable.ains(1114636869) + GetSortColumn(sortFieldCombo.Text) + StringTable.ains(1114636898);
        }

        // Appends the page size and the row offset currentPage × page size. Page index 2 with size
        // 20 gives offset 40.
        listSql += StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) +
                   (currentPage * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);

        listQuery.SetSql(listSql);
        // The list query gets the same seven search parameters as the count query.
        listQuery.AddParameter(StringTable.ains(1114667153), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        listQuery.AddParameter(StringTable.ains(1114667137), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        listQuery.AddParameter(StringTable.ains(1114790509), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        listQuery.AddParameter(StringTable.ains(1114880262), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        listQuery.AddParameter(StringTable.ains(1114880310), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        listQuery.AddParameter(StringTable.ains(1114880472), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));
        listQuery.AddParameter(StringTable.ains(1114667359), (StringTable.ains(1114637616) + searchValue + StringTable.ains(1114637616)));

        // The same conditional parameters as for the count query, so both queries see the same
        // filter.
        if (searchByRadio.EditValue.ToString().Equals(StringTable.ains(1114669486)) == false)
        {
            listQuery.AddParameter(StringTable.ains(1114880457), searchByRadio.EditValue);
        }

        if (groupCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            listQuery.AddParameter(StringTable.ains(1114790410), groupCombo.EditValue);
        }

        if (lfnCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            listQuery.AddParameter(StringTable.ains(1114880453), lfnCombo.EditValue);
        }

        if (lfrCombo.EditValue.ToString().Equals(string.Empty) == false)
        {
            listQuery.AddParameter(StringTable.ains(1114880499), lfrCombo.EditValue);
        }

        // A failure here also hides the circle, and it closes the connection before returning.
        if (listQuery.Query(StringTable.ains(1114880393), ref context.Table, true) > 0)
        {
            if (InvokeRequired) Invoke(new UiUpdateDelegate(context.EndAfterPageFailure));
            connection.Close5(true);
            return;
        }

        // The selected row handle from before the reload. GetSelectedRows()[0] throws when nothing
        // is selected, which leaves -1.
        context.SelectedRow = -1;
        try
        {
            context.SelectedRow = gridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        // Three computed columns are added to the result. Their names are the field names of three
        // grid columns set up in InitializeGridColumns.
        context.Table.Columns.Add(StringTable.ains(1114878520), typeof (string));
        context.Table.Columns.Add(StringTable.ains(1114666534), typeof (decimal));
        context.Table.Columns.Add(StringTable.ains(1114737381), typeof (decimal));

        promotionPrice = 0;
        foreach (DataRow row in context.Table.Rows)
        {
            // The first computed column maps a code column to its display choice.
            row[StringTable.ains(1114878520)] = UiHelper.MapCodeToChoice(ValueConverter.ToText(row[StringTable.ains(1114791119)]));

            // When both fields match the given values, cost and price come straight from one pair
            // of columns. Otherwise cost comes from another column and price follows the flag
            // below.
            if (ValueConverter.ToText(row[StringTable.ains(1114791129)]) == StringTable.ains(1114666542) &&
                ValueConverter.ToText(row[StringTable.ains(1114799101)]) == StringTable.ains(1114675178))
            {
                row[StringTable.ains(1114666534)] = ValueConverter.ToDecimal(row[StringTable.ains(1114799086)]);
                row[StringTable.ains(1114737381)] = ValueConverter.ToDecimal(row[StringTable.ains(1114798993)]);
            }
            else
            {
                row[StringTable.ains(1114666534)] = ValueConverter.ToDecimal(row[StringTable.ains(1114798979)]);
                // With the flag set, the price comes from the promotion column and falls back to
                // the base column when that value is DBNull. Without the flag, the promotion
                // column is converted directly.
                if (ValueConverter.ToBool(row[StringTable.ains(1114799026)]))
                {
                    promotionPrice = row[StringTable.ains(1114798170)] == DBNull.Value
                        ? ValueConverter.ToDecimal(row[StringTable.ains(1114798979)])
                        : ValueConverter.ToDecimal(row[StringTable.ains(1114798170)]);
                }
                else
                {
                    promotionPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114798170)]);
                }

                row[StringTable.ains(1114737381)] = promotionPrice;
            }
        }

        // Adds the translated column that the edit and copy handlers read as the row's table name.
        UiHelper.AddTranslatedColumnDefault(context.Table, StringTable.ains(1114687429));
        // Binds the page and restores the selection on the UI thread.
        if (InvokeRequired) Invoke(new UiUpdateDelegate(context.BindPage));

        listQuery = null;

        if (InvokeRequired) Invoke(new UiUpdateDelegate(context.EndLoading));

        // The connection is closed here on the success path and before the list-query early
        // return. The count-query early return above leaves it open.
        connection.Close5(true);
    }

    /// <summary>
    /// Called only from LoadContext, on the UI thread.
    /// </summary>
    private void HideLoading()
    {
        loadingCircle.Visible = false;
        loadingCircle.Active = false;
    }

    /// <summary>
    /// Shows the loading circle and starts a new load thread. An earlier thread still running is
    /// not stopped, and the field keeps only the newest one.
    /// </summary>
    public void StartLoading()
    {
        loadingCircle.Visible = true;
        loadingCircle.Active = true;

        loadThread = new System.Threading.Thread(LoadRecordsWorker);
        loadThread.Start();
    }

    /// <summary>
    /// Appends one time-stamped line to a log file in a subfolder of the application directory, and
    /// creates the folder first when it is missing.
    /// </summary>
    public static void AppendLogLine(string type, string description)
    {
        string sourcePathFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.ains(1114880433));
        string sourcePathFile = StringTable.ains(1114880427);

        if (!Directory.Exists(sourcePathFolder))
        {
            Directory.CreateDirectory(sourcePathFolder);
        }

        string sourcePath = sourcePathFolder + StringTable.ains(1114687462) + sourcePathFile;

        string time = DateTime.Now.ToString(StringTable.ains(1114653076));

        // Line layout is the time, the separator, the type, the separator, the description and a
        // newline.
        string dataWrite = time + StringTable.ains(1114883677) + type + StringTable.ains(1114883677) + description + Environment.NewLine;

        // The first write creates the file, and later writes append to it.
        if (!File.Exists(sourcePath))
        {
            File.WriteAllText(sourcePath, dataWrite);
        }
        else
        {
            File.AppendAllText(sourcePath, dataWrite);
        }
    }

    /// <summary>
    /// Stretches the search box with the form and moves the two buttons after it with 5-pixel gaps.
    /// With a width of 950 and the box at 114, the box is 716 wide, search sits at 835 and clear at
    /// 835 + 42 + 5 = 882. Layout errors are swallowed.
    /// </summary>
    private void RecordListForm2_Resize(object sender, System.EventArgs e)
    {
        try
        {
            searchText.Width = Width - searchText.Left - 120;
            searchButton.Left = searchText.Left + searchText.Width + 5;
            clearButton.Left = searchButton.Left + searchButton.Width + 5;
        }
        catch (Exception)
        {

        }
    }

    private void searchButton_Click(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    private void previousPageButton_Click(object sender, System.EventArgs e)
    {
        // The page index stops at 0 here. The worker only resets it when it goes past the last
        // page.
        if (currentPage > 0) currentPage--;
        StartLoading();
    }

    private void nextPageButton_Click(object sender, System.EventArgs e)
    {
        // There is no upper bound here. UpdatePaging disables this button on the last page, and
        // the worker resets an index that runs past the end.
        currentPage++;
        StartLoading();
    }

    private void closeButton_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    private void clearButton_Click(object sender, System.EventArgs e)
    {
        // Empties the search text and puts the search-by radio back on its "all" value, so neither
        // adds a filter.
        searchText.Text = string.Empty;
        searchByRadio.EditValue = StringTable.ains(1114669486);
        StartLoading();
    }

    /// <summary>
    /// The two direction buttons act as a pair. Setting the other button's Checked raises its
    /// CheckedChanged when the value changes, and that handler also calls StartLoading.
    /// </summary>
    private void ascendingButton_CheckedChanged(object sender, System.EventArgs e)
    {
        if (ascendingButton.Checked == true)
        {
            descendingButton.Checked = false;
        }
        else
        {
            descendingButton.Checked = true;
        }
        StartLoading();
    }

    private void descendingButton_CheckedChanged(object sender, System.EventArgs e)
    {
        if (descendingButton.Checked == true)
        {
            ascendingButton.Checked = false;
        }
        else
        {
            ascendingButton.Checked = true;
        }
        StartLoading();
    }

    private void OnReloadRequested(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    private void sortFieldCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    private void newButton_Click(object sender, System.EventArgs e)
    {
        // The button itself opens the editor kind set in AppSettings. The drop-down items pass
        // their own kind.
        OpenNewForm(AppSettings.RecordListEditorKind);
    }

    private void NewMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The item's Hint holds the form type, as set in InitializeMenus.
        OpenNewForm(e.Item.Hint);
    }

    private void SettingsMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        RecordListSettingsDialog settingsForm = new RecordListSettingsDialog();
        settingsForm.ShowDialog();

        // Settings may have changed in the dialog, so they are applied again and the list reloads.
        ApplySettings();
        StartLoading();
    }

    /// <summary>
    /// Copies the stored sort field into the sort combo, which goes through GetSortColumn. When the
    /// exclude option matches the given value, the worker always adds its fragment, so the check
    /// box is disabled and cleared.
    /// </summary>
    private void ApplySettings()
    {
        sortFieldCombo.EditValue = AppSettings.RecordListSortField;
        if (AppSettings.RecordListExcludeOption.Equals(StringTable.ains(1114680445)) == true)
        {
            excludeCheck.Enabled = false;
            excludeCheck.Checked = false;
        }
        else
        {
            excludeCheck.Enabled = true;
        }
    }

    /// <summary>
    /// Checks Add permission first; the token it returns is passed to the new form. formType is
    /// matched against the three kinds used as Hints in InitializeMenus, and an unmatched kind
    /// opens nothing.
    /// </summary>
    private void OpenNewForm(string formType)
    {
        string token;
        if (permissionChecker.CheckPermission(StringTable.ains(1114772830), PermissionChecker.AccessLevel.Add, true, out token) == false)
        {
            return;
        }

        if (formType.Equals(StringTable.ains(1114680445)))
        {
            RecordEditorForm te = new RecordEditorForm { operatorName = token };

            // When IsFormOpen reports a matching form already open, the new instance is dropped
            // and no second form is shown.
            if (ValueConverter.IsFormOpen(te, MdiParent, false, true) == true)
            {
                te = null;
                return;
            }

            te.MdiParent = MdiParent;
            te.Show();
            return;
        }

        if (formType.Equals(StringTable.ains(1114674242)))
        {
            RecordEditForm4 td = new RecordEditForm4 { AuthorizationToken = token };

            if (ValueConverter.IsFormOpen(td, MdiParent, false, true) == true)
            {
                td = null;
                return;
            }

            td.MdiParent = MdiParent;
            td.Show();
            return;
        }

        if (formType.Equals(StringTable.ains(1114674298)))
        {
            RecordEditForm tf = new RecordEditForm { StatusText = token };

            if (ValueConverter.IsFormOpen(tf, MdiParent, false, true) == true)
            {
                tf = null;
                return;
            }

            tf.MdiParent = MdiParent;
            tf.Show();
        }
    }

    /// <summary>
    /// Opens the first selected row for editing, or for viewing when the user is read-only.
    /// </summary>
    private void editButton_Click(object sender, System.EventArgs e)
    {
        string code;
        int index = -1;
        code = string.Empty;
        string tableName = string.Empty;
        string token = string.Empty;

        try
        {
            // No selection makes the index access throw, and a null cell makes ToString throw.
            // Both cases show the message box and return.
            index = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(index, StringTable.ains(1114663214)).ToString();
            tableName = gridView.GetRowCellValue(index, StringTable.ains(1114687429)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Read-only users get a view-only entry form whatever editor kind is set. This needs View
        // permission instead of Edit.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.ReadOnly)
        {
            if (permissionChecker.HasAccess(StringTable.ains(1114772830), PermissionChecker.AccessLevel.View, true) == false)
            {
                return;
            }

            var entryForm = new ItemEntryForm3(code);

            if (ValueConverter.IsFormOpen(entryForm, MdiParent, false, true, code) == true)
            {
                entryForm = null;
                return;
            }

            entryForm.MdiParent = MdiParent;
            entryForm.Show();
            return;
        }

        // When the setting skips this check, token stays empty and the editor gets an empty token.
        if (AppSettings.SkipListEditPermissionCheck == false &&
            permissionChecker.CheckPermission(StringTable.ains(1114772830), PermissionChecker.AccessLevel.Edit, true, out token) == false)
        {
            return;
        }

        // Supervisor and Staff users may not edit rows whose table name is one of these three
        // values. They get a warning.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Staff)
        {
            if (tableName.Equals(StringTable.ains(1114674298)) || tableName.Equals(StringTable.ains(1114674290)) || tableName.Equals(StringTable.ains(1114675114)))
            {
                MessageBox.Show(StringTable.ains(1114883671), AppInfo.Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
        }

        // This branch has no return. The next two checks still run, but each compares the same
        // setting with a different kind.
        if (AppSettings.RecordListEditorKind.Equals(StringTable.ains(1114680445)) == true)
        {
            RecordEditorForm td = new RecordEditorForm(code) { operatorName = token };

            if (ValueConverter.IsFormOpen(td, MdiParent, false, true, code) == true)
            {
                td = null;
            }
            else
            {
                td.MdiParent = MdiParent;
                td.Show();
            }
        }

        if (AppSettings.RecordListEditorKind.Equals(StringTable.ains(1114674242)) == true)
        {
            RecordEditForm4 te = new RecordEditForm4(code) { AuthorizationToken = token };

            if (ValueConverter.IsFormOpen(te, MdiParent, false, true, code) == true)
            {
                te = null;
                return;
            }

            te.MdiParent = MdiParent;
            te.Show();

            return;
        }

        if (AppSettings.RecordListEditorKind.Equals(StringTable.ains(1114674298)) == true)
        {
            RecordEditForm tf = new RecordEditForm(code) { StatusText = token };

            if (ValueConverter.IsFormOpen(tf, MdiParent, false, true, code) == true)
            {
                tf = null;
                return;
            }

            tf.MdiParent = MdiParent;
            tf.Show();
        }
    }

    /// <summary>
    /// Opens the first selected row in the editor chosen by the setting, with true as the second
    /// constructor argument. It needs Add permission and its token.
    /// </summary>
    private void copyButton_Click(object sender, System.EventArgs e)
    {
        string code;

        string token;
        var allowed = permissionChecker.CheckPermission(StringTable.ains(1114772830), PermissionChecker.AccessLevel.Add, true, out token);
        if (allowed == false)
        {
            return;
        }

        // In trial mode, copying is refused once the default rate from appDataService reaches
        // AppState.aihe.
        if (AppState.CurrentMode == AppState.LicenseLevel.Trial && appDataService.GetDefaultRate() >= AppState.aihe)
        {
            MessageBox.Show(StringTable.ains(1114883624), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        int index = -1;
        code = string.Empty;
        string tableName = string.Empty;

        try
        {
            index = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(index, StringTable.ains(1114663214)).ToString();
            tableName = gridView.GetRowCellValue(index, StringTable.ains(1114687429)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The same role and table-name restriction applies as for editing.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Staff)
        {
            if (tableName.Equals(StringTable.ains(1114674298)) || tableName.Equals(StringTable.ains(1114674290)) || tableName.Equals(StringTable.ains(1114675114)))
            {
                MessageBox.Show(StringTable.ains(1114883671), AppInfo.Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
        }
        if (AppSettings.RecordListEditorKind.Equals(StringTable.ains(1114680445)) == true)
        {
            RecordEditorForm td = new RecordEditorForm(code, true) { operatorName = token };

            if (ValueConverter.IsFormOpen(td, MdiParent, false, true, code) == true)
            {
                td = null;
            }
            else
            {
                td.MdiParent = MdiParent;
                td.Show();
            }
        }

        if (AppSettings.RecordListEditorKind.Equals(StringTable.ains(1114674242)) == true)
        {
            RecordEditForm4 te = new RecordEditForm4(code, true) { AuthorizationToken = token };

            if (ValueConverter.IsFormOpen(te, MdiParent, false, true, code) == true)
            {
                te = null;
                return;
            }

            te.MdiParent = MdiParent;
            te.Show();
            return;
        }

        if (AppSettings.RecordListEditorKind.Equals(StringTable.ains(1114674298)) == true)
        {
            RecordEditForm tf = new RecordEditForm(code, true) { StatusText = token };

            if (ValueConverter.IsFormOpen(tf, MdiParent, false, true, code) == true)
            {
                tf = null;
                return;
            }

            tf.MdiParent = MdiParent;
            tf.Show();
        }
    }

    /// <summary>
    /// Deletes every selected row after Delete permission and one confirmation, then reloads the
    /// list. The grid allows multiple selection through the designer setting.
    /// </summary>
    private void deleteButton_Click(object sender, System.EventArgs e)
    {
        string code, token;
        var allowed = permissionChecker.CheckPermission(StringTable.ains(1114772830), PermissionChecker.AccessLevel.Delete, true, out token);
        if (allowed == false)
        {
            return;
        }

        code = string.Empty;
        int count = 0;
        // Nothing selected shows a message and deletes nothing.
        if (gridView.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.ains(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }

        if (MessageBox.Show(string.Format(StringTable.ains(1114883811)), AppInfo.Title, MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        int[] selection = gridView.GetSelectedRows();

        // Each row is deleted on its own through DeleteRecord, which may skip a row whose code is
        // still in use. The list reloads afterwards either way.
        foreach (int index in selection)
        {
            count++;
            code = gridView.GetRowCellValue(index, StringTable.ains(1114663214)).ToString();
            DeleteRecord(code, token);
        }

        if (count == 0)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }

        StartLoading();
    }

    /// <summary>
    /// Deletes one record by code through a stored procedure and writes an audit entry when Execute
    /// returns 0. A DatabaseException is shown to the user; other exceptions reach the caller.
    /// </summary>
    private void DeleteRecord(string code, string token)
    {
        string message = string.Empty;
        // Any non-zero usage result skips the delete: 1 means the code is in use and the user has
        // already been told, 2 means the usage query failed.
        if (CheckItemUsage(code) != 0)
        {
            return;
        }

        try
        {
            QueryRunner query = new QueryRunner(ConfigValues.Session);
            query.Begin(QueryRunner.CommandKind.StoredProcedure, StringTable.ains(1114665182));
            query.AddWhere(StringTable.ains(1114663675), StringTable.ains(1114673589), code, string.Empty);
            if (query.Execute() == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Delete, code, StringTable.ains(1114779261), NoOpHelper.AuditSource.Catalog,
                    PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now,
                    AppInfo.Title, Application.ProductVersion, token);
            }
        }
        catch (DatabaseException ex)
        {
            message = string.Format(StringTable.ains(1114832616), ex.GetErrorCode(), ex.Message);
            ErrorReporter.Show(StringTable.ains(1114832524), message);
        }
    }

    /// <summary>
    /// Returns 0 when no usages are found, 1 after showing a dialog that lists them, and 2 when the
    /// usage query fails. It uses the form-level queryRunner.
    /// </summary>
    private int CheckItemUsage(string code)
    {
        int result = -1;

        var dt = new DataTable(StringTable.ains(1114883761));
        queryRunner.SetSql(StringTable.ains(1114883750));
        queryRunner.AddParameter(StringTable.ains(1114794049), code);
        if (queryRunner.Query(StringTable.ains(1114883761), ref dt, true) > 0)
        {
            return 2;
        }

        if (dt.Rows.Count > 0)
        {
            // Adds a name column, mapped from a code column, so the dialog can show readable
            // names.
            dt.Columns.Add(StringTable.ains(1114866632));
            foreach (DataRow row in dt.Rows)
            {
                row[StringTable.ains(1114866632)] = UiHelper.MapCodeToName(ValueConverter.ToText(row[StringTable.ains(1114682231)]));
            }

            var frm = new SelectionForm2(StringTable.ains(1114883411));
            frm.SetData(dt);
            frm.SetMessage(string.Format(StringTable.ains(1114883395), code));
            frm.ShowDialog();
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    private void grid_Enter(object sender, System.EventArgs e)
    {

    }

    private void searchText_KeyDown(object sender, KeyEventArgs e)
    {
        // The Enter key runs the same search as the search button.
        if (e.KeyCode == Keys.Return)
        {
            searchButton_Click(null, null);
        }
    }

    private void searchByRadio_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Changing the search-by choice reloads at once.
        searchButton_Click(null, null);
    }

    /// <summary>
    /// Opens a ledger form for the first selected row and the current category. It uses its own
    /// permission key, separate from the record key used by the other actions.
    /// </summary>
    private void detailButton_Click(object sender, System.EventArgs e)
    {
        if (permissionChecker.HasAccess(StringTable.ains(1114883541), PermissionChecker.AccessLevel.View, true) == false) return;

        int index = -1;
        string code = string.Empty;

        try
        {
            index = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(index, StringTable.ains(1114663214)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        var te = new LedgerForm3(code, categoryCombo.EditValue.ToString());

        // This IsFormOpen call passes no code, unlike the edit and copy calls.
        if (ValueConverter.IsFormOpen(te, MdiParent, false, true) == true)
        {
            te = null;
            return;
        }

        te.MdiParent = MdiParent;
        te.Show();
    }

    private void OnCheckPermission(object sender, System.EventArgs e)
    {
        permissionChecker.HasAccess(StringTable.ains(1114772830), PermissionChecker.AccessLevel.View, true);
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
    /// control does.
    /// </summary>
    private void RecordListForm2_KeyDown(object sender, KeyEventArgs e)
    {
        bool cancel = true;
        HandleShortcut(e.KeyCode, e.Control, ref cancel);
        if (cancel == false)
        {
            e.Handled = cancel;
        }
    }

    /// <summary>
    /// F9, F11 and F12 run new, edit and delete only while their buttons are enabled. F5 focuses
    /// the search box, F6 focuses the grid and selects the focused row, and Ctrl+End closes the
    /// form.
    /// </summary>
    private void HandleShortcut(Keys key, bool control, ref bool cancel)
    {
        cancel = true;
        switch (key)
        {
            case Keys.F9:
                if (newButton.Enabled == true)
                {
                    newButton_Click(null, null);
                    return;
                }
                break;
            case Keys.F11:
                if (editButton.Enabled == true)
                {
                    editButton_Click(null, null);
                    return;
                }
                break;
            case Keys.F12:
                if (deleteButton.Enabled == true)
                {
                    deleteButton_Click(null, null);
                    return;
                }
                break;
            case Keys.F5:
                searchText.Focus();
                return;
            case Keys.F6:
                grid.Focus();
                // The focused data-source row index is used both to select the row and as the
                // focused row handle.
                int index = gridView.GetFocusedDataSourceRowIndex();
                gridView.SelectRow(index);
                gridView.FocusedRowHandle = index;
                return;
            case Keys.End:
                if (control == true)
                {
                    closeButton_Click(null, null);
                    return;
                }
                break;
        }
        cancel = true;
    }

    private void RecordListForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Clears the status text that Shown set.
        ValueConverter.ShowStatus(string.Empty);
    }

    private void categoryCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Turns off the grid's built-in menu; gridView_MouseUp shows the form's own menu instead.
        e.Allow = false;
    }

    private void customizeButton_Click(object sender, System.EventArgs e)
    {
        RecordListLayoutDialog customizeForm = new RecordListLayoutDialog(string.Empty);
        customizeForm.ShowDialog();
    }

    private void gridView_MouseUp(object sender, MouseEventArgs e)
    {
        // Read-only users get no right-click menu.
        if (AppSettings.CurrentLicenseLevel != AppSettings.UserRole.ReadOnly && e.Button == MouseButtons.Right)
        {
            gridMenu.ShowGridMenu(grid, e.Location, Control.MousePosition);
        }
    }

    /// <summary>
    /// Maps the context-menu item's text to a button handler. Two different items both open the
    /// edit handler.
    /// </summary>
    private void GridMenu_ItemInvoked(object sender, object item)
    {
        if (item.ToString().Equals(StringTable.ains(1114686247)))
        {
            newButton_Click(null, null);
            return;
        }

        if (item.ToString().Equals(StringTable.ains(1114686417)))
        {
            editButton_Click(null, null);
            return;
        }

        if (item.ToString().Equals(StringTable.ains(1114686412)))
        {
            deleteButton_Click(null, null);
            return;
        }

        if (item.ToString().Equals(StringTable.ains(1114795287)))
        {
            editButton_Click(null, null);
        }
    }

    private void excludeCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        // The exclude check and the filter combos below each reload the list on change.
        StartLoading();
    }

    private void groupCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    private void lfnCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    private void lfrCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    private void itemTypeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        StartLoading();
    }

    /// <summary>
    /// A column dragged out of view is added to the hidden list once, a column dragged back is
    /// removed from it, and the list is saved again.
    /// </summary>
    private void gridView_DragObjectDrop(object sender, DevExpress.XtraGrid.Views.Base.DragObjectDropEventArgs e)
    {
        string field = ((GridColumn) e.DragObject).FieldName;
        var value = ((GridColumn) e.DragObject).Visible;

        // Removing before adding keeps at most one entry for each field.
        hiddenColumns.RemoveAll(f => f == field);
        if (value == false)
        {
            hiddenColumns.Add(field);
        }

        string[] fields = hiddenColumns.ToArray();
        // Stores the joined list in AppSettings and in user settings. InitializeGridColumns reads
        // it back when the form next loads.
        AppSettings.RecordList2HiddenColumns = string.Join(StringTable.ains(1114675228), fields);
        userSettings.SaveValue(StringTable.ains(1114754504), AppSettings.RecordList2HiddenColumns);
    }

    /// <summary>
    /// Edits the hidden-column setting through a dialog and saves it only when confirmed. The open
    /// grid and hiddenColumns are not changed here.
    /// </summary>
    private void columnChooserButton_Click(object sender, System.EventArgs e)
    {
        ColumnChooserForm frm = new ColumnChooserForm(AppSettings.RecordList2HiddenColumns);
        frm.ShowDialog();

        if (frm.IsConfirmed() == true)
        {
            AppSettings.RecordList2HiddenColumns = frm.GetColumnList();

            userSettings.SaveValue(StringTable.ains(1114754504), AppSettings.RecordList2HiddenColumns);
        }
    }

    #region Painting
    /// <summary>
    /// Disposes designer components together with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the filter panel is docked on top and the grid fills the rest, with the
    /// button bar docked below it. KeyPreview lets HandleShortcut see keys first, CancelButton lets
    /// Escape close the form, and the search-by radio group starts on the "all" value the worker
    /// checks.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = 
            new System.ComponentModel.ComponentResourceManager(typeof(RecordListForm2));
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.topPanel = new DevExpress.XtraEditors.PanelControl();
        this.columnChooserButton = new DevExpress.XtraEditors.SimpleButton();
        this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
        this.lfrLabel = new DevExpress.XtraEditors.LabelControl();
        this.lfrCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lfnLabel = new DevExpress.XtraEditors.LabelControl();
        this.lfnCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.groupLabel = new DevExpress.XtraEditors.LabelControl();
        this.groupCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.excludeCheck = new DevExpress.XtraEditors.CheckEdit();
        this.itemTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.itemTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.categoryLabel = new DevExpress.XtraEditors.LabelControl();
        this.categoryCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.descendingButton = new DevExpress.XtraEditors.CheckButton();
        this.ascendingButton = new DevExpress.XtraEditors.CheckButton();
        this.sortFieldCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.sortFieldLabel = new DevExpress.XtraEditors.LabelControl();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.hintLabel = new DevExpress.XtraEditors.LabelControl();
        this.searchByRadio = new DevExpress.XtraEditors.RadioGroup();
        this.searchByLabel = new DevExpress.XtraEditors.LabelControl();
        this.searchText = new DevExpress.XtraEditors.TextEdit();
        this.searchLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalLabel = new DevExpress.XtraEditors.LabelControl();
        this.grid = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
        this.newButton = new DevExpress.XtraEditors.DropDownButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.copyButton = new DevExpress.XtraEditors.SimpleButton();
        this.detailButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.nextPageButton = new DevExpress.XtraEditors.SimpleButton();
        this.previousPageButton = new DevExpress.XtraEditors.SimpleButton();
        this.customizeButton = new DevExpress.XtraEditors.SimpleButton();
        this.gridPanel = new DevExpress.XtraEditors.PanelControl();
        this.mainPanel = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lfrCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lfnCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.excludeCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemTypeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sortFieldCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchByRadio.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchText.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).BeginInit();
        this.gridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // editButton
        // 
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689039))));
        this.editButton.Location = new System.Drawing.Point(260, 6);
        this.editButton.Name = StringTable.ains(1114689075);
        this.editButton.Size = new System.Drawing.Size(84, 30);
        this.editButton.TabIndex = 4;
        this.editButton.Text = StringTable.ains(1114688675);
        this.editButton.Click += new System.EventHandler(this.editButton_Click);
        // 
        // topPanel
        // 
        this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.topPanel.Controls.Add(this.columnChooserButton);
        this.topPanel.Controls.Add(this.loadingCircle);
        this.topPanel.Controls.Add(this.lfrLabel);
        this.topPanel.Controls.Add(this.lfrCombo);
        this.topPanel.Controls.Add(this.lfnLabel);
        this.topPanel.Controls.Add(this.lfnCombo);
        this.topPanel.Controls.Add(this.groupLabel);
        this.topPanel.Controls.Add(this.groupCombo);
        this.topPanel.Controls.Add(this.excludeCheck);
        this.topPanel.Controls.Add(this.itemTypeCombo);
        this.topPanel.Controls.Add(this.itemTypeLabel);
        this.topPanel.Controls.Add(this.categoryLabel);
        this.topPanel.Controls.Add(this.categoryCombo);
        this.topPanel.Controls.Add(this.descendingButton);
        this.topPanel.Controls.Add(this.ascendingButton);
        this.topPanel.Controls.Add(this.sortFieldCombo);
        this.topPanel.Controls.Add(this.sortFieldLabel);
        this.topPanel.Controls.Add(this.clearButton);
        this.topPanel.Controls.Add(this.searchButton);
        this.topPanel.Controls.Add(this.hintLabel);
        this.topPanel.Controls.Add(this.searchByRadio);
        this.topPanel.Controls.Add(this.searchByLabel);
        this.topPanel.Controls.Add(this.searchText);
        this.topPanel.Controls.Add(this.searchLabel);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringTable.ains(1114685133);
        this.topPanel.Size = new System.Drawing.Size(934, 149);
        this.topPanel.TabIndex = 0;
        // 
        // columnChooserButton
        // 
        this.columnChooserButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.columnChooserButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114883526))));
        this.columnChooserButton.Location = new System.Drawing.Point(900, 120);
        this.columnChooserButton.Name = StringTable.ains(1114883566);
        this.columnChooserButton.Size = new System.Drawing.Size(27, 22);
        this.columnChooserButton.TabIndex = 75;
        this.columnChooserButton.TabStop = false;
        this.columnChooserButton.Click += new System.EventHandler(this.columnChooserButton_Click);
        // 
        // loadingCircle
        // 
        this.loadingCircle.Active = false;
        this.loadingCircle.Color = System.Drawing.Color.CornflowerBlue;
        this.loadingCircle.InnerCircleRadius = 8;
        this.loadingCircle.Location = new System.Drawing.Point(332, 111);
        this.loadingCircle.Name = StringTable.ains(1114798186);
        this.loadingCircle.NumberSpoke = 24;
        this.loadingCircle.OuterCircleRadius = 9;
        this.loadingCircle.RotationSpeed = 100;
        this.loadingCircle.Size = new System.Drawing.Size(25, 25);
        this.loadingCircle.SpokeThickness = 4;
        this.loadingCircle.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.IE7;
        this.loadingCircle.TabIndex = 24;
        this.loadingCircle.Visible = false;
        // 
        // lfrLabel
        // 
        this.lfrLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lfrLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lfrLabel.Location = new System.Drawing.Point(229, 90);
        this.lfrLabel.Name = StringTable.ains(1114676699);
        this.lfrLabel.Size = new System.Drawing.Size(51, 13);
        this.lfrLabel.TabIndex = 16;
        this.lfrLabel.Text = StringTable.ains(1114735704);
        // 
        // lfrCombo
        // 
        this.lfrCombo.Location = new System.Drawing.Point(285, 87);
        this.lfrCombo.Name = StringTable.ains(1114735702);
        this.lfrCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lfrCombo.Size = new System.Drawing.Size(109, 20);
        this.lfrCombo.TabIndex = 17;
        this.lfrCombo.SelectedIndexChanged += new System.EventHandler(this.lfrCombo_SelectedIndexChanged);
        // 
        // lfnLabel
        // 
        this.lfnLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lfnLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lfnLabel.Location = new System.Drawing.Point(228, 64);
        this.lfnLabel.Name = StringTable.ains(1114676483);
        this.lfnLabel.Size = new System.Drawing.Size(51, 13);
        this.lfnLabel.TabIndex = 14;
        this.lfnLabel.Text = StringTable.ains(1114641871);
        // 
        // lfnCombo
        // 
        this.lfnCombo.Location = new System.Drawing.Point(285, 61);
        this.lfnCombo.Name = StringTable.ains(1114700666);
        this.lfnCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lfnCombo.Size = new System.Drawing.Size(109, 20);
        this.lfnCombo.TabIndex = 15;
        this.lfnCombo.SelectedIndexChanged += new System.EventHandler(this.lfnCombo_SelectedIndexChanged);
        // 
        // groupLabel
        // 
        this.groupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.groupLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.groupLabel.Location = new System.Drawing.Point(15, 90);
        this.groupLabel.Name = StringTable.ains(1114685228);
        this.groupLabel.Size = new System.Drawing.Size(90, 13);
        this.groupLabel.TabIndex = 12;
        this.groupLabel.Text = StringTable.ains(1114776606);
        // 
        // groupCombo
        // 
        this.groupCombo.Location = new System.Drawing.Point(114, 87);
        this.groupCombo.Name = StringTable.ains(1114883472);
        this.groupCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.groupCombo.Size = new System.Drawing.Size(109, 20);
        this.groupCombo.TabIndex = 13;
        this.groupCombo.SelectedIndexChanged += new System.EventHandler(this.groupCombo_SelectedIndexChanged);
        // 
        // excludeCheck
        // 
        this.excludeCheck.Location = new System.Drawing.Point(470, 88);
        this.excludeCheck.Name = StringTable.ains(1114883467);
        this.excludeCheck.Properties.Caption = StringTable.ains(1114883504);
        this.excludeCheck.Size = new System.Drawing.Size(158, 19);
        this.excludeCheck.TabIndex = 11;
        this.excludeCheck.CheckedChanged += new System.EventHandler(this.excludeCheck_CheckedChanged);
        // 
        // itemTypeCombo
        // 
        this.itemTypeCombo.EditValue = string.Empty;
        this.itemTypeCombo.Location = new System.Drawing.Point(472, 61);
        this.itemTypeCombo.Name = StringTable.ains(1114882642);
        this.itemTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.itemTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.itemTypeCombo.Size = new System.Drawing.Size(108, 20);
        this.itemTypeCombo.TabIndex = 10;
        this.itemTypeCombo.SelectedIndexChanged += new System.EventHandler(this.itemTypeCombo_SelectedIndexChanged);
        // 
        // itemTypeLabel
        // 
        this.itemTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.itemTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.itemTypeLabel.Location = new System.Drawing.Point(397, 64);
        this.itemTypeLabel.Name = StringTable.ains(1114685154);
        this.itemTypeLabel.Size = new System.Drawing.Size(69, 13);
        this.itemTypeLabel.TabIndex = 8;
        this.itemTypeLabel.Text = StringTable.ains(1114882683);
        // 
        // categoryLabel
        // 
        this.categoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.categoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.categoryLabel.Location = new System.Drawing.Point(24, 64);
        this.categoryLabel.Name = StringTable.ains(1114692580);
        this.categoryLabel.Size = new System.Drawing.Size(81, 13);
        this.categoryLabel.TabIndex = 6;
        this.categoryLabel.Text = StringTable.ains(1114882656);
        // 
        // categoryCombo
        // 
        this.categoryCombo.Location = new System.Drawing.Point(114, 61);
        this.categoryCombo.Name = StringTable.ains(1114696488);
        this.categoryCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.categoryCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.categoryCombo.Properties.ValidateOnEnterKey = true;
        this.categoryCombo.Size = new System.Drawing.Size(109, 20);
        this.categoryCombo.TabIndex = 7;
        this.categoryCombo.SelectedIndexChanged += new System.EventHandler(this.categoryCombo_SelectedIndexChanged);
        // 
        // descendingButton
        // 
        this.descendingButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637131))));
        this.descendingButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.descendingButton.Location = new System.Drawing.Point(297, 111);
        this.descendingButton.Name = StringTable.ains(1114637170);
        this.descendingButton.Size = new System.Drawing.Size(27, 25);
        this.descendingButton.TabIndex = 21;
        this.descendingButton.CheckedChanged += new System.EventHandler(this.descendingButton_CheckedChanged);
        // 
        // ascendingButton
        // 
        this.ascendingButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637155))));
        this.ascendingButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.ascendingButton.Location = new System.Drawing.Point(270, 111);
        this.ascendingButton.Name = StringTable.ains(1114637065);
        this.ascendingButton.Size = new System.Drawing.Size(27, 25);
        this.ascendingButton.TabIndex = 20;
        this.ascendingButton.CheckedChanged += new System.EventHandler(this.ascendingButton_CheckedChanged);
        // 
        // sortFieldCombo
        // 
        this.sortFieldCombo.Location = new System.Drawing.Point(114, 113);
        this.sortFieldCombo.Name = StringTable.ains(1114637113);
        this.sortFieldCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.sortFieldCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.sortFieldCombo.Size = new System.Drawing.Size(150, 20);
        this.sortFieldCombo.TabIndex = 19;
        this.sortFieldCombo.SelectedIndexChanged += new System.EventHandler(this.sortFieldCombo_SelectedIndexChanged);
        // 
        // sortFieldLabel
        // 
        this.sortFieldLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sortFieldLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sortFieldLabel.Location = new System.Drawing.Point(31, 116);
        this.sortFieldLabel.Name = StringTable.ains(1114693770);
        this.sortFieldLabel.Size = new System.Drawing.Size(74, 13);
        this.sortFieldLabel.TabIndex = 18;
        this.sortFieldLabel.Text = StringTable.ains(1114637109);
        // 
        // clearButton
        // 
        this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637275))));
        this.clearButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.clearButton.Location = new System.Drawing.Point(693, 10);
        this.clearButton.Name = StringTable.ains(1114637250);
        this.clearButton.Size = new System.Drawing.Size(42, 24);
        this.clearButton.TabIndex = 3;
        this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
        // 
        // searchButton
        // 
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637299))));
        this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.searchButton.Location = new System.Drawing.Point(648, 10);
        this.searchButton.Name = StringTable.ains(1114637287);
        this.searchButton.Size = new System.Drawing.Size(42, 24);
        this.searchButton.TabIndex = 2;
        this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
        // 
        // hintLabel
        // 
        this.hintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.hintLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.hintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.hintLabel.Location = new System.Drawing.Point(645, 124);
        this.hintLabel.Name = StringTable.ains(1114637205);
        this.hintLabel.Size = new System.Drawing.Size(250, 13);
        this.hintLabel.TabIndex = 22;
        this.hintLabel.Text = StringTable.ains(1114637728);
        // 
        // searchByRadio
        // 
        this.searchByRadio.EditValue = StringTable.ains(1114669486);
        this.searchByRadio.Location = new System.Drawing.Point(114, 36);
        this.searchByRadio.Name = StringTable.ains(1114684516);
        this.searchByRadio.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.searchByRadio.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.searchByRadio.Properties.Appearance.Options.UseBackColor = true;
        this.searchByRadio.Properties.Appearance.Options.UseFont = true;
        this.searchByRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.searchByRadio.Properties.Columns = 6;
        this.searchByRadio.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114680445), StringTable.ains(1114776758)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674298), StringTable.ains(1114643462)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674290), StringTable.ains(1114882583)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674242), StringTable.ains(1114882619)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114675114), StringTable.ains(1114689285)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114669486), StringTable.ains(1114639145))});
        this.searchByRadio.Size = new System.Drawing.Size(731, 22);
        this.searchByRadio.TabIndex = 5;
        this.searchByRadio.SelectedIndexChanged += new System.EventHandler(this.searchByRadio_SelectedIndexChanged);
        // 
        // searchByLabel
        // 
        this.searchByLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.searchByLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.searchByLabel.Location = new System.Drawing.Point(12, 40);
        this.searchByLabel.Name = StringTable.ains(1114692497);
        this.searchByLabel.Size = new System.Drawing.Size(93, 13);
        this.searchByLabel.TabIndex = 4;
        this.searchByLabel.Text = StringTable.ains(1114776830);
        // 
        // searchText
        // 
        this.searchText.Location = new System.Drawing.Point(114, 12);
        this.searchText.Name = StringTable.ains(1114637185);
        this.searchText.Size = new System.Drawing.Size(530, 20);
        this.searchText.TabIndex = 1;
        this.searchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchText_KeyDown);
        // 
        // searchLabel
        // 
        this.searchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.searchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.searchLabel.Location = new System.Drawing.Point(15, 15);
        this.searchLabel.Name = StringTable.ains(1114692573);
        this.searchLabel.Size = new System.Drawing.Size(90, 13);
        this.searchLabel.TabIndex = 0;
        this.searchLabel.Text = StringTable.ains(1114637234);
        // 
        // totalLabel
        // 
        this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.totalLabel.Location = new System.Drawing.Point(40, 10);
        this.totalLabel.Name = StringTable.ains(1114637221);
        this.totalLabel.Size = new System.Drawing.Size(69, 22);
        this.totalLabel.TabIndex = 1;
        this.totalLabel.Text = StringTable.ains(1114636373);
        // 
        // grid
        // 
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.Location = new System.Drawing.Point(0, 0);
        this.grid.MainView = this.gridView;
        this.grid.Name = StringTable.ains(1114686157);
        this.grid.Size = new System.Drawing.Size(934, 248);
        this.grid.TabIndex = 0;
        this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        this.grid.Enter += new System.EventHandler(this.grid_Enter);
        // 
        // gridView
        // 
        this.gridView.GridControl = this.grid;
        this.gridView.Name = StringTable.ains(1114686202);
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.ColumnAutoWidth = false;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
        this.gridView.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gridView_DragObjectDrop);
        this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseUp);
        // 
        // bottomPanel
        // 
        this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.bottomPanel.Controls.Add(this.newButton);
        this.bottomPanel.Controls.Add(this.closeButton);
        this.bottomPanel.Controls.Add(this.copyButton);
        this.bottomPanel.Controls.Add(this.totalLabel);
        this.bottomPanel.Controls.Add(this.editButton);
        this.bottomPanel.Controls.Add(this.detailButton);
        this.bottomPanel.Controls.Add(this.deleteButton);
        this.bottomPanel.Controls.Add(this.nextPageButton);
        this.bottomPanel.Controls.Add(this.previousPageButton);
        this.bottomPanel.Controls.Add(this.customizeButton);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 248);
        this.bottomPanel.Name = StringTable.ains(1114642577);
        this.bottomPanel.Size = new System.Drawing.Size(934, 44);
        this.bottomPanel.TabIndex = 1;
        // 
        // newButton
        // 
        this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689233))));
        this.newButton.Location = new System.Drawing.Point(152, 6);
        this.newButton.Name = StringTable.ains(1114689221);
        this.newButton.Size = new System.Drawing.Size(102, 30);
        this.newButton.TabIndex = 3;
        this.newButton.Text = StringTable.ains(1114882614);
        this.newButton.Click += new System.EventHandler(this.newButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(841, 6);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 30);
        this.closeButton.TabIndex = 9;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // copyButton
        // 
        this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114882598))));
        this.copyButton.Location = new System.Drawing.Point(350, 6);
        this.copyButton.Name = StringTable.ains(1114882766);
        this.copyButton.Size = new System.Drawing.Size(84, 30);
        this.copyButton.TabIndex = 5;
        this.copyButton.Text = StringTable.ains(1114882800);
        this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
        // 
        // detailButton
        // 
        this.detailButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114882784))));
        this.detailButton.Location = new System.Drawing.Point(531, 6);
        this.detailButton.Name = StringTable.ains(1114882697);
        this.detailButton.Size = new System.Drawing.Size(84, 30);
        this.detailButton.TabIndex = 7;
        this.detailButton.Text = StringTable.ains(1114879409);
        this.detailButton.Click += new System.EventHandler(this.detailButton_Click);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.deleteButton.Location = new System.Drawing.Point(441, 6);
        this.deleteButton.Name = StringTable.ains(1114676770);
        this.deleteButton.Size = new System.Drawing.Size(84, 30);
        this.deleteButton.TabIndex = 6;
        this.deleteButton.Text = StringTable.ains(1114779261);
        this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
        // 
        // nextPageButton
        // 
        this.nextPageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636486))));
        this.nextPageButton.Location = new System.Drawing.Point(114, 6);
        this.nextPageButton.Name = StringTable.ains(1114636525);
        this.nextPageButton.Size = new System.Drawing.Size(30, 30);
        this.nextPageButton.TabIndex = 2;
        this.nextPageButton.Click += new System.EventHandler(this.nextPageButton_Click);
        // 
        // previousPageButton
        // 
        this.previousPageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636446))));
        this.previousPageButton.Location = new System.Drawing.Point(6, 6);
        this.previousPageButton.Name = StringTable.ains(1114636421);
        this.previousPageButton.Size = new System.Drawing.Size(30, 30);
        this.previousPageButton.TabIndex = 0;
        this.previousPageButton.Click += new System.EventHandler(this.previousPageButton_Click);
        // 
        // customizeButton
        // 
        this.customizeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114882748))));
        this.customizeButton.Location = new System.Drawing.Point(621, 6);
        this.customizeButton.Name = StringTable.ains(1114882727);
        this.customizeButton.Size = new System.Drawing.Size(99, 30);
        this.customizeButton.TabIndex = 8;
        this.customizeButton.Text = StringTable.ains(1114882892);
        this.customizeButton.Click += new System.EventHandler(this.customizeButton_Click);
        // 
        // gridPanel
        // 
        this.gridPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.gridPanel.Controls.Add(this.grid);
        this.gridPanel.Controls.Add(this.bottomPanel);
        this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridPanel.Location = new System.Drawing.Point(0, 149);
        this.gridPanel.Name = StringTable.ains(1114636470);
        this.gridPanel.Size = new System.Drawing.Size(934, 292);
        this.gridPanel.TabIndex = 6;
        // 
        // mainPanel
        // 
        this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.gridPanel);
        this.mainPanel.Controls.Add(this.topPanel);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 0);
        this.mainPanel.Name = StringTable.ains(1114636634);
        this.mainPanel.Size = new System.Drawing.Size(934, 441);
        this.mainPanel.TabIndex = 9;
        // 
        // RecordListForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(934, 441);
        this.Controls.Add(this.mainPanel);
        this.KeyPreview = true;
        this.Name = StringTable.ains(1114772652);
        this.Text = StringTable.ains(1114867268);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordListForm2_FormClosing);
        this.Load += new System.EventHandler(this.RecordListForm2_Load);
        this.Shown += new System.EventHandler(this.RecordListForm2_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordListForm2_KeyDown);
        this.Resize += new System.EventHandler(this.RecordListForm2_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.lfrCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lfnCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.excludeCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemTypeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sortFieldCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchByRadio.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchText.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).EndInit();
        this.gridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion

    private sealed partial class LoadContext
    {
        /// <summary>
        /// The form whose controls the Invoke callbacks update.
        /// </summary>
        public RecordListForm2 Owner;
        public long PageCount;
        public long RecordCount;
        /// <summary>
        /// Holds the count result first and then the page result, which BindPage binds to the grid.
        /// </summary>
        public DataTable Table;
        /// <summary>
        /// Row handle selected before the reload, or -1 if none.
        /// </summary>
        public int SelectedRow;

        // The count query failed: the load stops, so the loading circle goes away.
        public void EndAfterCountFailure()
        {
            Owner.HideLoading();
        }

        // Paging buttons, page label and record count follow the new page count.
        public void UpdatePaging()
        {
            // Zero or one page disables both buttons, the first page allows only next, and the
            // last page allows only previous. With 3 pages and index 2, 2 + 1 == 3 leaves only
            // previous enabled.
            if (PageCount == 0 || PageCount == 1)
            {
                Owner.previousPageButton.Enabled = false;
                Owner.nextPageButton.Enabled = false;
            }
            else if (Owner.currentPage + 1 == 1)
            {
                Owner.previousPageButton.Enabled = false;
                Owner.nextPageButton.Enabled = true;
            }
            else if (Owner.currentPage + 1 == PageCount)
            {
                Owner.previousPageButton.Enabled = true;
                Owner.nextPageButton.Enabled = false;
            }
            else
            {
                Owner.previousPageButton.Enabled = true;
                Owner.nextPageButton.Enabled = true;
            }

            // With no pages a fixed text is shown. Otherwise the page number is one-based, so
            // index 1 of 3 pages shows 2 and 3.
            if (PageCount == 0)
            {
                Owner.totalLabel.Text = StringTable.ains(1114678098);
            }
            else
            {
                Owner.totalLabel.Text = StringTable.ains(1114637720) + (Owner.currentPage + 1).ToString() + StringTable.ains(1114637715) + PageCount.ToString();
            }

            // The hint label shows the total record count, or its default text when there are
            // none.
            if (RecordCount > 0)
            {
                Owner.hintLabel.Text = StringTable.ains(1114637709) + RecordCount.ToString() + StringTable.ains(1114670870);
            }
            else
            {
                Owner.hintLabel.Text = StringTable.ains(1114637728);
            }
        }

        // The page query failed: the load stops, so the loading circle goes away.
        public void EndAfterPageFailure()
        {
            Owner.HideLoading();
        }

        // Binds the loaded page and selects again the row that was selected before.
        public void BindPage()
        {
            // The row handle from before the reload is selected again in the new page. A handle of
            // -1 is passed on as it is.
            Owner.grid.DataSource = Table;
            Owner.gridView.ClearSelection();
            Owner.gridView.SelectRow(SelectedRow);
        }

        /// <summary>
        /// Final step of a successful load: hides the circle once the page is bound.
        /// </summary>
        public void EndLoading()
        {
            Owner.HideLoading();
        }
    }

    /// <summary>
    /// Parameterless callback type used to run the LoadContext methods on the UI thread through
    /// Invoke.
    /// </summary>
    private delegate void UiUpdateDelegate();
}
