/*
 * Shows a paged, filtered and sortable list of ledger-entry records in a grid. From it the user
 * can open related forms, set a payment flag on the selected rows, or run a batch transfer for one
 * record. LoadList is the hub that almost every filter, sort, date and paging handler calls. It
 * first runs a count query to size the pages, then runs a list query limited to one page, then
 * binds the result to the grid. The isLoaded flag, set in the Load handler, keeps LoadList inert
 * while setup code is still changing controls. In the transfer path several helpers receive one
 * RecordWriter3 by reference, the delete commands are added to it, and it is executed once at the
 * end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using iResLib.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

public sealed class TransactionListForm : DevExpress.XtraEditors.XtraForm
{
  /// <summary>
  /// Recreated at the start of each LoadList and set to null once its page has been bound.
  /// </summary>
  private QueryRunner listQuery;
  /// <summary>
  /// Recreated at the start of each LoadList and set to null after the record count is read. It
  /// gives the total that drives pageCount and the paging buttons.
  /// </summary>
  private QueryRunner countQuery;
  /// <summary>
  /// Total pages from the last successful LoadList. It decides whether the Next button stays
  /// enabled on the last page.
  /// </summary>
  private long pageCount;
  /// <summary>
  /// Zero-based page number. The Next and Previous handlers change it before calling LoadList, and
  /// LoadList resets it to 0 when it points past the last page.
  /// </summary>
  private long pageIndex;
  /// <summary>
  /// False until the Load handler has finished PrepareForm. While false, LoadList returns at once,
  /// so change events raised during setup run no query.
  /// </summary>
  private bool isLoaded;
  /// <summary>
  /// Concatenated into both the count SQL and the list SQL, so both read the same source.
  /// </summary>
  private string tableName = StringTable.ains(1114699693);
  /// <summary>
  /// Built once in the constructor and reused by WriteReversalTotals on every transfer.
  /// </summary>
  private QueryRunner transferQuery;
  private ReportService reportService;
  private JournalWriter3 journalWriter;
  private PermissionChecker permissionChecker;
  private PriceCalculator3 priceCalculator;
  private FilterState filterState = new FilterState();
  private FieldValidator fieldValidator = new FieldValidator(ConfigValues.Session);
  /// <summary>
  /// Hosts the two payment menu items. It must be tied to the form before the popup can show them.
  /// </summary>
  private BarManager barManager = new BarManager();
  private PopupMenu paymentPopupMenu = new PopupMenu();
  private GridContextMenu gridMenu;
  private GridContextMenu paymentMenu;
  /// <summary>
  /// Target table for the payment-flag updates and for the second delete in TransferPayments.
  /// </summary>
  private string paymentTable = StringTable.ains(1115371423);
  /// <summary>
  /// Read in WriteReversalTotals, and the target of the first delete in TransferPayments.
  /// </summary>
  private string totalsTable = StringTable.ains(1115371451);
  /// <summary>
  /// When true, the right-click grid menu is skipped and the payment dropdown is hidden at load.
  /// </summary>
  private bool isReadOnly = false;
  private System.ComponentModel.IContainer components;
  private SimpleButton btnAccountDetail;
  private PanelControl pnlSearch;
  private ComboBoxEdit cmbSortColumn;
  private Label lblSortColumn;
  private SimpleButton btnShowAll;
  private SimpleButton btnSearch;
  private Label lblRecordCount;
  private TextEdit txtSearch;
  private Label lblSearch;
  private Label lblPage;
  private DevExpress.XtraGrid.GridControl gridControl;
  private DevExpress.XtraGrid.Views.Grid.GridView gridView;
  private PanelControl pnlBottom;
  private Panel pnlRight;
  private SimpleButton btnSave;
  private SimpleButton btnExit;
  private SimpleButton btnTransfer;
  private SimpleButton btnAccountInfo;
  private SimpleButton btnNextPage;
  private SimpleButton btnPreviousPage;
  private PanelControl pnlGrid;
  private PanelControl pnlMain;
  private CheckButton chkDescending;
  private CheckButton chkAscending;
  private ComboBoxEdit cmbDueDays;
  private Label lblDueDays;
  private Label lblDueDaysSuffix;
  private ComboBoxEdit cmbEntryType;
  private Label lblEntryType;
  private DateEdit dateStart;
  private DateEdit dateEnd;
  private Label lblDateSeparator;
  private Label lblDateRange;
  private DropDownButton btnPaymentMenu;
  #region | Constructor |
  /// <summary>
  /// isLoaded is set to false only after InitializeComponent has wired the events, so any event
  /// those controls raise cannot reach the database yet.
  /// </summary>
  public TransactionListForm()
  {
    InitializeComponent();
    isLoaded = false;
    transferQuery = new QueryRunner(ConfigValues.Session);
    reportService = new ReportService();
    permissionChecker = new PermissionChecker();
    journalWriter = new JournalWriter3();
    priceCalculator = new PriceCalculator3(ConfigValues.Session);
  }
  /// <summary>
  /// The order of steps matters. PrepareForm fills the combos and dates while isLoaded is false, so
  /// their change events run no query. Setting chkAscending after isLoaded becomes true raises its
  /// CheckedChanged handler, which runs LoadList once before the explicit call below.
  /// </summary>
  private void TransactionListForm_Load(object sender, EventArgs e)
  {
    PrepareForm(); BuildPaymentMenu();
    isLoaded = true;
    chkAscending.Checked = true;
    cmbEntryType.Properties.Items.Clear();
    // The empty first item means no entry-type filter, and LoadList then matches both document
    // types.
    cmbEntryType.Properties.Items.Add(string.Empty);
    cmbEntryType.Properties.Items.Add(StringTable.ains(1114699996));
    cmbEntryType.Properties.Items.Add(StringTable.ains(1114699976));
    LoadList();
    btnSave.Visible = (false);
    #region | Ödeme Toplu Kaydet Menü Buttonu Gizle veya Aç |
    // One license level always hides the payment dropdown. For any other level, UiHelper sets its
    // visibility first and read-only mode can still hide it.
    if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.TaksitKartı)
      btnPaymentMenu.Visible = false;
    else
    {
      ApplyPaymentMenuVisibility();
      if (isReadOnly)
        btnPaymentMenu.Visible = false;
    }
    #endregion
    // Applies the shared button styling to the bottom panel and to each button individually.
    ValueConverter.ApplyButtonLook(pnlBottom); ValueConverter.ApplyButtonLook(btnAccountInfo); ValueConverter.ApplyButtonLook(btnAccountDetail); ValueConverter.ApplyButtonLook(btnTransfer);
    ValueConverter.ApplyButtonLook(btnExit); ValueConverter.ApplyButtonLook(btnNextPage); ValueConverter.ApplyButtonLook(btnPreviousPage); ValueConverter.ApplyButtonLook(btnSave);
    ValueConverter.ApplyButtonLook(btnPaymentMenu);
  }
  /// <summary>
  /// Both items route to one handler, which tells them apart only by Hint. Each hint must stay
  /// equal to the string that PaymentMenuItem_ItemClick compares against.
  /// </summary>
  private void BuildPaymentMenu()
  {
    #region | Grid Sağ Tık Menü Hazırla : Ödeme E/H |
    paymentMenu = new GridContextMenu(this);
    paymentMenu.AddStandardButtons(true, true, true, false, false);
    // The popup needs a manager bound to this form before items are linked to it, or the dropdown
    // cannot display them.
    barManager.Form = this; paymentPopupMenu.Manager = barManager;
    // Ödeme : E
    DevExpress.XtraBars.BarButtonItem menuItem = new BarButtonItem();
    menuItem.Caption = StringTable.ains(1114699908);
    menuItem.Id = 0;
    menuItem.Hint = StringTable.ains(1114680445);
    menuItem.Glyph = Resources.checkbox_yes;
    menuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PaymentMenuItem_ItemClick);
    paymentPopupMenu.ItemLinks.Add(menuItem);
    barManager.Items.Add(menuItem);
    // Ödeme : H
    menuItem = new BarButtonItem();
    menuItem.Caption = StringTable.ains(1114699943);
    menuItem.Id = 1;
    menuItem.Hint = StringTable.ains(1114674242);
    menuItem.Glyph = Resources.checkbox_no;
    menuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PaymentMenuItem_ItemClick);
    paymentPopupMenu.ItemLinks.Add(menuItem);
    barManager.Items.Add(menuItem);
    // Kaydet butonuna sağ menü ata.
    btnPaymentMenu.DropDownControl = paymentPopupMenu;
    #endregion
  }
  /// <summary>
  /// Collects the value of the column used in the where clause for every selected row, then writes
  /// one update per row, each in its own RecordWriter3 with its own Execute. A failure on one row
  /// therefore leaves earlier rows updated. For example, three selected rows give three updates,
  /// three executions and up to three reloads.
  /// </summary>
  private void PaymentMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    int[] selectedRows; string[] recordIds; RecordWriter3 writer = null; string errorText = string.Empty;
    // Toplu Ödeme
    selectedRows = gridView.GetSelectedRows();
    // The array is sized by a second GetSelectedRows call, so it relies on the selection staying
    // the same between the two calls.
    recordIds = new string[gridView.GetSelectedRows().Length];
    for (int i = 0; i < recordIds.Length; i++)
    {
      recordIds[i] = gridView.GetRowCellValue(selectedRows[i], StringTable.ains(1114684745)).ToString();
    }
    for (int i = 0; i < recordIds.Length; i++)
    {
      writer = new RecordWriter3();
      writer.Begin(RecordWriter3.BatchAction.Update, paymentTable);
      // The clicked item's Hint decides the flag value: the first hint sets true and the second
      // sets false.
      if (e.Item.Hint == StringTable.ains(1114680445))
        writer.SetValue(StringTable.ains(1114700156), true);
      else if (e.Item.Hint == StringTable.ains(1114674242))
        writer.SetValue(StringTable.ains(1114700156), false);
      writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), recordIds[i], string.Empty);
      writer.EndCommand();
      int result = writer.Execute(out errorText);
      writer = null;
      // A result of 0 means success, as in TransferPayments. The list is reloaded after each
      // successful row so the grid shows the new flag.
      if (result == 0)
        LoadList();
    }
  }
  private void ApplyPaymentMenuVisibility()
  {
    UiHelper.SetDropDownVisibility(btnPaymentMenu);
  }
  /// <summary>
  /// Maps the sort combo's display text to the column that LoadList puts into its sort clause. Any
  /// text not listed, including an empty string, falls back to the same column as the first branch.
  /// The default item set in PrepareForm selects the second branch.
  /// </summary>
  private string GetSortColumn(string sortText)
  {
    string column = string.Empty;
    if (sortText == StringTable.ains(1114686184)) column = StringTable.ains(1114684745);
    else if (sortText == StringTable.ains(1114686090)) column = StringTable.ains(1114679850);
    else if (sortText == StringTable.ains(1114700141)) column = StringTable.ains(1114735476);
    else if (sortText == StringTable.ains(1114682340)) column = StringTable.ains(1114646133);
    else if (sortText == StringTable.ains(1114689368)) column = StringTable.ains(1114681173);
    else if (sortText == StringTable.ains(1114686122)) column = StringTable.ains(1115373242);
    else if (sortText == StringTable.ains(1114637804)) column = StringTable.ains(1114915844);
    else column = StringTable.ains(1114684745);
    return column;
  }
  #endregion
  #region | Metodlar |
  /// <summary>
  /// Sets up the grid's custom context menu and columns, the sort and due-day choices, and the
  /// default date range. It runs before isLoaded is true, so none of these settings trigger a
  /// query.
  /// </summary>
  private void PrepareForm()
  {
    #region | Grid |
    gridMenu = new GridContextMenu(this);
    gridMenu.SetMenuFlags(true, true); gridMenu.AddStandardButtons(true, true, true, false, false);
    gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(GridMenu_ItemInvoked));
    // Each call adds one grid column to gridView.
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114686184), StringTable.ains(1114684745),
    StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114686090), StringTable.ains(1114679850),
    StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1115367476), StringTable.ains(1114915965),
    StringTable.ains(1114915965), 70, false, StringTable.ains(1114675090), true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1115373403), StringTable.ains(1114735476),
    StringTable.ains(1114735476), 70, false, string.Empty, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114682340), StringTable.ains(1114646133),
    StringTable.ains(1114646133), 150, false, string.Empty, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114689368), StringTable.ains(1114681173),
    StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1115367461), StringTable.ains(1115367626),
    StringTable.ains(1115367626), 100, false, string.Empty, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114686122), StringTable.ains(1114680024),
    StringTable.ains(1114680024), 150, false, string.Empty, true, 1);
    // The format string gets AppSettings.MoneyRoundingDecimals appended, so the number of decimals
    // shown follows that setting.
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114760780), StringTable.ains(1114915893),
    StringTable.ains(1114915893), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114637804), StringTable.ains(1114915844),
    StringTable.ains(1114915844), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700271), StringTable.ains(1114698696),
    StringTable.ains(1114698696), 80, false, string.Empty, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700171), StringTable.ains(1114698111),
    StringTable.ains(1114698111), 80, false, string.Empty, true, 1);
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114700215), StringTable.ains(1114698643),
    StringTable.ains(1114698643), 80, false, string.Empty, true, 1);
    // This column's field does not come from the query. LoadList adds it to the table after each
    // fetch, and gridControl_Click reads it.
    ValueConverter.AddGridColumn(gridView, StringTable.ains(1114637915), StringTable.ains(1114637910),
    StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
    #endregion
    #region | Sıralama Alanı |
    // Every text added here must match a branch in GetSortColumn, or that choice sorts by the
    // fallback column.
    cmbSortColumn.Properties.Items.Add(StringTable.ains(1114686184));
    cmbSortColumn.Properties.Items.Add(StringTable.ains(1114686090));
    cmbSortColumn.Properties.Items.Add(StringTable.ains(1114700141));
    cmbSortColumn.Properties.Items.Add(StringTable.ains(1114682340));
    cmbSortColumn.Properties.Items.Add(StringTable.ains(1114689368));
    cmbSortColumn.Properties.Items.Add(StringTable.ains(1114686122));
    // Any change event this raises reaches LoadList while isLoaded is still false, so it runs no
    // query.
    cmbSortColumn.EditValue = StringTable.ains(1114686090);
    #endregion
    #region | Vade Bitiş |
    // The empty item means no due-day filter. LoadList converts any other selected item with
    // Convert.ToInt32, so each non-empty item must be integer text.
    cmbDueDays.Properties.Items.Add(string.Empty);
    cmbDueDays.Properties.Items.Add(StringTable.ains(1114674298));
    cmbDueDays.Properties.Items.Add(StringTable.ains(1114674266));
    cmbDueDays.Properties.Items.Add(StringTable.ains(1114637936));
    cmbDueDays.Properties.Items.Add(StringTable.ains(1114637929));
    cmbDueDays.Properties.Items.Add(StringTable.ains(1114637922));
    cmbDueDays.EditValue = string.Empty;
    // The due-day controls are hidden, so their value stays at the empty default set above.
    lblDueDays.Visible = (false);
    cmbDueDays.Visible = (false);
    lblDueDaysSuffix.Visible = (false);
    #endregion
    #region | Başlangıç-Bitiş Tarihleri |
    // The start is the first day of the current month at midnight. The end is the first of the
    // next month minus one second, which is the last second of the current month; in December,
    // AddMonths rolls into January of the next year.
    System.DateTime startDate = new System.DateTime(
      System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
    System.DateTime endDate = new System.DateTime(
      System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
    endDate = endDate.AddMonths(1);
    endDate = endDate.AddSeconds(-1);
    dateStart.EditValue = startDate;
    dateEnd.EditValue = endDate;
    #endregion
  }
  /// <summary>
  /// Only a right button release opens the custom menu, and read-only mode suppresses it.
  /// </summary>
  private void gridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
  {
    if (isReadOnly)
      return;
    if (e.Button == System.Windows.Forms.MouseButtons.Right)
    {
      gridMenu.ShowGridMenu(gridControl, e.Location, Control.MousePosition);
    }
  }
  /// <summary>
  /// Matches the invoked item's text against three captions and runs the matching button handler
  /// with null arguments; those handlers do not use sender or e. Text that matches none of them
  /// does nothing.
  /// </summary>
  private void GridMenu_ItemInvoked(object sender, object item)
  {
    if (item.ToString().Equals(StringTable.ains(1114686247)))
    {
      btnAccountInfo_Click(null, null);
      return;
    }
    if (item.ToString().Equals(StringTable.ains(1114686417)))
    {
      btnAccountDetail_Click(null, null);
      return;
    }
    if (item.ToString().Equals(StringTable.ains(1114686412)))
      btnTransfer_Click(null, null);
  }

  /// <summary>
  /// Builds two SQL statements that share one tail. The filters are appended to both and the same
  /// parameters are bound to both, so the count and the page always match the same rows. A failed
  /// query returns early and leaves the grid, the labels and the paging state as they were.
  /// </summary>
  public void LoadList()
  {
    if (!isLoaded)
      return;
    #region | Değişkenler |
    string sqlPart, listSql = string.Empty;
    System.Data.DataTable table; long totalPages;
    string countSql = string.Empty; sqlPart = string.Empty;
    long recordCount; int dueDays, rowIndex;
    dueDays = 0; recordCount = 0L; totalPages = 0L;
    System.DateTime dueDate = System.DateTime.Now;
    System.DateTime endDate = dateEnd.DateTime;
    // New runners are created on each call, so no parameters carry over from the previous load.
    countQuery = new QueryRunner(ConfigValues.Session);
    listQuery = new QueryRunner(ConfigValues.Session);
    #endregion
    #region | SQL |
    listSql = StringTable.ains(1115373390) + tableName + StringTable.ains(1115367880);
    countSql = StringTable.ains(1115372639) + tableName + StringTable.ains(1115367880);
    #region | Vade Bitiş |
    // A non-empty due-day choice appends its fragment to both statements and sets dueDate to now
    // minus that many days. For example, 30 gives now minus 30 days. The matching parameter is
    // added below only when dueDays is greater than 0.
    if (!cmbDueDays.EditValue.ToString().Equals(string.Empty))
    {
      sqlPart = StringTable.ains(1114637355);
      dueDays = System.Convert.ToInt32(cmbDueDays.EditValue);
      dueDate = dueDate.AddDays((dueDays * -1));
      listSql = listSql + sqlPart;
      countSql = countSql + sqlPart;
    }
    #endregion
    // Entry-type filter: the first combo text keeps only LedgerEntry2, the second keeps only
    // LedgerEntry2Alt, and any other text, including empty, keeps both. The document-type values
    // are concatenated into the SQL, while the search text is bound as parameters.
    sqlPart = StringTable.ains(1115372690);
    sqlPart = sqlPart + StringTable.ains(1114637675);
    if (cmbEntryType.Text.Equals(StringTable.ains(1114699996)))
      sqlPart = sqlPart + StringTable.ains(1115373006) + DocumentTypes.LedgerEntry2 + StringTable.ains(1114638199);
    else if (cmbEntryType.Text.Equals(StringTable.ains(1114699976)))
      sqlPart = sqlPart + StringTable.ains(1115373006) + DocumentTypes.LedgerEntry2Alt + StringTable.ains(1114638199);
    else
      sqlPart = sqlPart + StringTable.ains(1115372953) + DocumentTypes.LedgerEntry2 + StringTable.ains(1114637422) + DocumentTypes.LedgerEntry2Alt + StringTable.ains(1114637338);
    listSql = listSql + sqlPart; countSql = countSql + sqlPart;
    countQuery.SetSql(countSql);
    // The same search text, wrapped on both sides by the same fragment, is bound under seven
    // parameter names. The list query below binds the same seven.
    countQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    countQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    countQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    countQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    countQuery.AddParameter(StringTable.ains(1114880310), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    countQuery.AddParameter(StringTable.ains(1115371300), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    countQuery.AddParameter(StringTable.ains(1115371476), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));

    // The start date is passed as the raw EditValue object, while the end is passed as the
    // editor's DateTime.
    countQuery.AddParameter(StringTable.ains(1114687450), dateStart.EditValue);
    countQuery.AddParameter(StringTable.ains(1114683844), endDate);
    if (dueDays > 0)
      countQuery.AddParameter(StringTable.ains(1114637767), dueDate);
    table = null;
    // A result greater than 0 means the query failed.
    if (countQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
      return;
    // An empty result keeps recordCount at 0, which gives zero pages and the "no records" texts.
    if (table.Rows.Count > 0)
      recordCount = System.Convert.ToInt64(table.Rows[0][StringTable.ains(1114637804)]);
    countQuery = null;
    #endregion
    // Ceiling division. With a page size of 50, 120 records give 120 / 50 + 1 = 3 pages, 100
    // records give exactly 2, and 0 records give 0.
    if (recordCount % AppSettings.RecordPageSize == 0)
      totalPages = recordCount / AppSettings.RecordPageSize;
    else
      totalPages = recordCount / AppSettings.RecordPageSize + 1;
    pageCount = totalPages;
    #region | Sayfa Artış |
    // Filters can shrink the result. If pageIndex is 4 but only 3 pages remain, it resets to 0 so
    // the offset stays inside the data.
    if (pageIndex + 1 > totalPages)
      pageIndex = 0;
    // Zero or one page disables both buttons. The first page allows only Next, the last page only
    // Previous, and any middle page allows both.
    if (totalPages == 1 || totalPages == 0)
    {
      btnPreviousPage.Enabled = false;
      btnNextPage.Enabled = false;
    }
    else if (pageIndex + 1 == 1)
    {
      btnPreviousPage.Enabled = false;
      btnNextPage.Enabled = true;
    }
    else if (pageIndex + 1 == pageCount)
    {
      btnPreviousPage.Enabled = true;
      btnNextPage.Enabled = false;
    }
    else
    {
      btnPreviousPage.Enabled = true;
      btnNextPage.Enabled = true;
    }
    // The label shows a one-based page number. For example, pageIndex 1 of 3 pages displays 2 and
    // 3 between the fixed fragments.
    if (totalPages == 0)
      lblPage.Text = (StringTable.ains(1114678098));
    else
      lblPage.Text = StringTable.ains(1114637720) + (pageIndex + 1).ToString()
      + StringTable.ains(1114637715) + totalPages.ToString();
    #endregion
    #region | Alt Bilgi Paneli |
    if (recordCount > 0)
      lblRecordCount.Text = (StringTable.ains(1114637709) + recordCount.ToString() + StringTable.ains(1114670870));
    else
      lblRecordCount.Text = (StringTable.ains(1114637728));
    #endregion
    #region | Tersten Sıralama SQL |
    // The direction comes from chkDescending alone. The two check handlers keep it opposite to
    // chkAscending.
    if (chkDescending.Checked)
      listSql = listSql + StringTable.ains(1114636869) + GetSortColumn(cmbSortColumn.Text) + StringTable.ains(1114636918);
    else
      listSql = listSql + StringTable.ains(1114636869) + GetSortColumn(cmbSortColumn.Text) + StringTable.ains(1114636898);
    #endregion
    #region | Limit |
    // The limit is the page size and the offset is pageIndex times the page size. For example,
    // pageIndex 2 with size 50 gives offset 100, which returns rows 101 to 150.
    listSql = listSql + StringTable.ains(1114636831) + AppSettings.RecordPageSize +
    StringTable.ains(1114636812) + (pageIndex * AppSettings.RecordPageSize) + StringTable.ains(1114674021);
    #endregion
    listQuery.SetSql(listSql);
    #region | Filtreleme |
    listQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    listQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    listQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    listQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    listQuery.AddParameter(StringTable.ains(1114880310), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    listQuery.AddParameter(StringTable.ains(1115371300), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));
    listQuery.AddParameter(StringTable.ains(1115371476), StringTable.ains(1114637616) + txtSearch.Text + StringTable.ains(1114637616));

    listQuery.AddParameter(StringTable.ains(1114687450), dateStart.EditValue);
    listQuery.AddParameter(StringTable.ains(1114683844), endDate);
    if (dueDays > 0)
      listQuery.AddParameter(StringTable.ains(1114637767), dueDate);
    #endregion
    table = null;
    if (listQuery.Query(StringTable.ains(1114678444), ref table, true) > 0)
      return;
    // Adds a display column after the fetch. Rows whose type field equals LedgerEntry2Alt get one
    // caption and all other rows get the other; the grid column bound to this field and
    // gridControl_Click both depend on it.
    table.Columns.Add(StringTable.ains(1114637910), typeof(string));
    rowIndex = 0;
    // rowIndex follows the foreach position, so table.Rows[rowIndex] is the current row.
    foreach (System.Data.DataRow row in table.Rows)
    {
      if (ValueConverter.ToText(row[StringTable.ains(1114687429)]).Equals(DocumentTypes.LedgerEntry2Alt))
        table.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
      else
        table.Rows[rowIndex][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
      rowIndex++;
    }
    #region | Grid |
    // Remembers the first selected row handle, or -1 when nothing is selected; the exception from
    // the empty array is swallowed. It is reselected after rebinding, so the selection stays at
    // the same position, not on the same record.
    int selectedRow = -1;
    try { selectedRow = gridView.GetSelectedRows()[0]; } catch (System.Exception) { }
    // Multi-select is switched back on at every load, because gridControl_Enter switches it off
    // whenever the grid gains focus.
    gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
    gridView.OptionsSelection.MultiSelect = true;
    gridControl.DataSource = table;
    listQuery = null;
    gridView.ClearSelection();
    gridView.SelectRow(selectedRow);
    #endregion
  }
  #endregion
  #region | Events |
  /// <summary>
  /// Stretches the search box and keeps the two buttons to its right with 5-pixel gaps, reserving
  /// 120 pixels of the form width. With Width 865 and the box at Left 114, the box becomes 631
  /// wide, btnSearch moves to 750 and btnShowAll to 797. Any exception is swallowed.
  /// </summary>
  private void TransactionListForm_Resize(object sender, System.EventArgs e)
  {
    try
    {
      txtSearch.Width = this.Width - txtSearch.Left - 120;
      btnSearch.Left = txtSearch.Left + txtSearch.Width + 5;
      btnShowAll.Left = btnSearch.Left + btnSearch.Width + 5;
    }
    catch (System.Exception) { }
  }
  private void btnSearch_Click(object sender, System.EventArgs e)
  { // Arama : Listele
    LoadList();
  }
  private void btnPreviousPage_Click(object sender, System.EventArgs e)
  { // Listede Geri Git
    // The Previous button is disabled on the first page, so going back through the button never
    // drops pageIndex below 0.
    pageIndex--; LoadList();
  }
  private void btnNextPage_Click(object sender, System.EventArgs e)
  { // Listede İleri Git
    pageIndex++; LoadList();
  }
  private void btnExit_Click(object sender, System.EventArgs e)
  { // İşlem : Çıkış
    this.Close();
  }
  private void btnShowAll_Click(object sender, System.EventArgs e)
  { // Arama : Tümünü Getir
    // After clearing, the parameters still wrap an empty string in the same fragments.
    txtSearch.Text = string.Empty;
    LoadList();
  }
  private void SearchDirection_Changed(object sender, System.EventArgs e)
  { // Arama Direction Değiştiğinde
    LoadList();
  }
  private void cmbSortColumn_SelectedIndexChanged(object sender, System.EventArgs e)
  { // Sıralama Alanı Değiştiğinde
    LoadList();
  }
  private void btnAccountInfo_Click(object sender, System.EventArgs e)
  { // Cari Bilgi Formunu Açar
    string note;
    // Needs Read access under the given permission key. The note returned by the check is passed
    // on to the opened form.
    if (!permissionChecker.CheckPermission(StringTable.ains(1115370511), PermissionChecker.AccessLevel.Read, true, out note))
      return;
    LedgerEntryForm2 form = new LedgerEntryForm2(DocumentTypes.LedgerEntry2);
    form.authorizationNote = note;
    // When IsFormOpen returns true, the new form is dropped and not shown.
    if (ValueConverter.IsFormOpen(form, this.MdiParent, false, true))
    {
      form = null;
      return;
    }
    form.MdiParent = this.MdiParent;
    form.Show();
  }
  /// <summary>
  /// Uses the first selected row only. Missing selection or a null cell raises an exception, which
  /// shows a message and stops.
  /// </summary>
  private void btnAccountDetail_Click(object sender, System.EventArgs e)
  { // Hesap Hareket Detay Formunu Açar
    LedgerEntryForm2 form; int rowHandle;
    string note = string.Empty; string recordId, entryType;
    // Under the enterprise license the Write check is skipped, and note stays empty.
    if (!AppSettings.EnterpriseLicense)
    {
      if (!permissionChecker.CheckPermission(StringTable.ains(1115370511), PermissionChecker.AccessLevel.Write, true, out note))
        return;
    }
    rowHandle = -1; recordId = string.Empty; entryType = string.Empty;
    try
    {
      rowHandle = gridView.GetSelectedRows()[0];
      recordId = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
      entryType = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
    }
    catch (System.Exception)
    {
      System.Windows.Forms.MessageBox.Show(StringTable.ains(1114685906),
      AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK,
      System.Windows.Forms.MessageBoxIcon.Asterisk);
      return;
    }
    form = new LedgerEntryForm2(recordId, entryType);
    form.authorizationNote = note;
    // The extra recordId argument lets IsFormOpen check against that record.
    if (ValueConverter.IsFormOpen(form, this.MdiParent, false, true, recordId))
    {
      form = null;
      return;
    }
    form.MdiParent = this.MdiParent;
    form.Show();
  }
  /// <summary>
  /// Needs Execute access, then transfers the record in the first selected row. A missing selection
  /// or a null cell shows the same message as the detail button.
  /// </summary>
  private void btnTransfer_Click(object sender, System.EventArgs e)
  { // Ödeme Listesi Toplu Aktar
    string note; int rowHandle;
    string recordId, entryType;
    if (!permissionChecker.CheckPermission(StringTable.ains(1115370511), PermissionChecker.AccessLevel.Execute, true, out note))
      return;
    rowHandle = -1;
    recordId = string.Empty;
    entryType = string.Empty;
    try
    {
      rowHandle = gridView.GetSelectedRows()[0];
      recordId = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
      entryType = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
    }
    catch (System.Exception)
    {
      System.Windows.Forms.MessageBox.Show(StringTable.ains(1114685906),
      AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK,
      System.Windows.Forms.MessageBoxIcon.Asterisk);
      return;
    }
    // The progress display is hidden before the transfer runs and SetActivity is called after it
    // returns, whatever the outcome.
    ValueConverter.HideProgress();
    TransferPayments(true, recordId, entryType, note);
    ValueConverter.SetActivity();
  }
  // Ödeme Listesi Toplu Aktar
  private void TransferPayments(bool askConfirmation, string recordId, string entryType, string note)
  {
    if (askConfirmation)
    {
      if (System.Windows.Forms.MessageBox.Show(
      string.Format(StringTable.ains(1114827241), recordId),
      AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo,
      System.Windows.Forms.MessageBoxIcon.Question) ==
      System.Windows.Forms.DialogResult.No)
        return;
    }
    ValueConverter.SetProgress(0);
    RecordWriter3 writer = new RecordWriter3();
    string errorText = string.Empty;
    journalWriter.WriteHeader(recordId, ref writer);
    priceCalculator.RemovePaymentEntries(recordId, entryType, ref writer);
    WriteReversalTotals(recordId, ref writer);
    // Any of the helpers may set the writer to null. Nothing has been executed at that point, and
    // errorText is still empty when shown.
    if (writer == null)
    {
      ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordId), errorText);
      return;
    }
    ValueConverter.SetProgress(30);
    // Ödeme Tablosuna : Bu kayıtta veri varsa önce onları sil.
    writer.Begin(RecordWriter3.BatchAction.Delete, totalsTable);
    writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), recordId, string.Empty);
    writer.EndCommand();
    ValueConverter.SetProgress(60);
    writer.Begin(RecordWriter3.BatchAction.Delete, paymentTable);
    writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), recordId, string.Empty);
    writer.EndCommand();
    ValueConverter.SetProgress(100);
    int result = writer.Execute(out errorText);
    writer = null;
    // The audit entry is written and the list reloaded only when Execute returns 0; any other
    // result shows errorText instead.
    if (result == 0)
    {
      NoOpHelper.WriteAudit(NoOpHelper.AuditAction.CariDevirHareketOdemeIslemiTopluSistemGirisi,
      string.Empty, StringTable.ains(1115373125),
      string.Empty, recordId, NoOpHelper.AuditSource.EklemeMaximum,
      PermissionChecker.ChildSettings,
      AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now,
      AppInfo.Title, System.Windows.Forms.Application.ProductVersion,
      note);
      LoadList();
    }
    else
    {
      ErrorReporter.Show(string.Format(StringTable.ains(1115244322), recordId), errorText);
    }
  }
  /// <summary>
  /// Reads the totals rows for recordId and passes each row to reportService with both amounts
  /// negated and in swapped order. For example, a row with first 150.00 and second 40.00 produces a
  /// call with -40.00 then -150.00. An empty table adds nothing and leaves the writer non-null.
  /// </summary>
  private void WriteReversalTotals(string recordId, ref RecordWriter3 writer)
  {
    System.Data.DataTable table;
    string sql = string.Empty;
    string reportKey, reportLabel;
    decimal firstAmount; decimal secondAmount; firstAmount = 0; secondAmount = 0;
    reportKey = string.Empty; reportLabel = string.Empty;
    table = null;
    sql = StringTable.ains(1114673202) + totalsTable + StringTable.ains(1114642255);
    transferQuery.SetSql(sql);
    transferQuery.AddParameter(StringTable.ains(1114698231), recordId);
    table = null;
    // If the totals query fails or yields no table, the writer is cleared so the transfer stops
    // without committing any of its steps.
    if (transferQuery.Query(totalsTable, ref table, true) > 0)
    {
      writer = null;
      return;
    }
    if (table == null)
    {
      writer = null;
      return;
    }
    foreach (System.Data.DataRow row in table.Rows)
    {
      firstAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
      secondAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
      reportKey = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
      reportLabel = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
      reportService.WriteTotalReport(reportKey, reportLabel, secondAmount * -1, firstAmount * -1, ref writer);
    }
  }

  /// <summary>
  /// Keeps the two sort buttons exclusive. Changing one raises the other's handler, so a single
  /// toggle runs LoadList twice, once in each handler.
  /// </summary>
  private void chkDescending_CheckedChanged(object sender, System.EventArgs e)
  {
    if (chkDescending.Checked)
      chkAscending.Checked = false;
    else
      chkAscending.Checked = true;
    LoadList();
  }
  /// <summary>
  /// Mirrors chkDescending_CheckedChanged; only one of the two changes actually raises the other's
  /// event, which stops the chain.
  /// </summary>
  private void chkAscending_CheckedChanged(object sender, System.EventArgs e)
  {
    if (chkAscending.Checked)
      chkDescending.Checked = false;
    else
      chkDescending.Checked = true;
    LoadList();
  }
  private void txtSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  { // Arama Kutucuğunda Enter e basınca Sorgulama Yapması için
    // Enter in the search box runs the search like the Search button.
    if (e.KeyCode == System.Windows.Forms.Keys.Return)
      LoadList();
  }
  private void cmbDueDays_SelectedIndexChanged(object sender, System.EventArgs e)
  {
    // Starts again from the first page. Sort and entry-type changes do not reset pageIndex and
    // rely on the clamp inside LoadList.
    pageIndex = 0;
    LoadList();
  }
  private void cmbSortColumn_KeyDown(object sender,
  System.Windows.Forms.KeyEventArgs e)
  {
  }
  private void cmbDueDays_KeyDown(object sender,
  System.Windows.Forms.KeyEventArgs e)
  {
  }
  private void gridControl_KeyDown(object sender,
  System.Windows.Forms.KeyEventArgs e)
  {
    // Only keys pressed with Control are forwarded, along with cmbDueDays and btnAccountInfo.
    if (e.Control)
      ValueConverter.HandleShortcut(e.KeyCode, cmbDueDays, btnAccountInfo);
  }
  private void gridControl_Enter(object sender, System.EventArgs e)
  {
    // Focusing the grid switches to single-row selection until the next LoadList turns
    // multi-select back on.
    gridView.OptionsSelection.MultiSelect = false;
    ValueConverter.ShowStatus(UiHelper.LocalizedText35);
  }
  private void txtSearch_Enter(object sender, System.EventArgs e)
  {
    ValueConverter.ShowStatus(UiHelper.LocalizedText35);
  }
  private void cmbSortColumn_Enter(object sender, System.EventArgs e)
  {
    ValueConverter.ShowStatus(UiHelper.LocalizedText35);
  }
  private void TransactionListForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
  {
    // Clears the shared status text that the Enter handlers set.
    ValueConverter.ShowStatus(string.Empty);
  }
  /// <summary>
  /// KeyPreview is on, so this handler sees keys before the focused control. e.Handled is written
  /// only when HandleShortcut reports handled as false.
  /// </summary>
  private void TransactionListForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
    bool handled = true;
    HandleShortcut(e.KeyCode, e.Control, ref handled);
    if (!handled)
      e.Handled = handled;
  }
  /// <summary>
  /// F9, F11 and F12 click the info, detail and transfer buttons only while those buttons are
  /// enabled, so disabling a button also disables its key. F5 focuses the search box, F6 the grid,
  /// and Control+End closes the form. F7, F8 and F10 do nothing.
  /// </summary>
  private void HandleShortcut(System.Windows.Forms.Keys key,
  bool control, ref bool handled)
  {
    handled = true;
    switch (key)
    {
      case System.Windows.Forms.Keys.F9: // Cari Bilgi
        {
          if (btnAccountInfo.Enabled)
            btnAccountInfo_Click(null, null);
        } break;
      case System.Windows.Forms.Keys.F7:
        { } break;
      case System.Windows.Forms.Keys.F11:  // Hesap Hareket Detay
        {
          if (btnAccountDetail.Enabled)
            btnAccountDetail_Click(null, null);
        } break;
      case System.Windows.Forms.Keys.F8:
        { } break;
      case System.Windows.Forms.Keys.F10:
        { } break;
      case System.Windows.Forms.Keys.F12:  // Toplu Aktar
        {
          if (btnTransfer.Enabled)
            btnTransfer_Click(null, null);
        } break;
      case System.Windows.Forms.Keys.F5:
        { txtSearch.Focus(); } break; // Arama Kriteri
      case System.Windows.Forms.Keys.F6:
        { gridControl.Focus(); } break; // Liste
      case System.Windows.Forms.Keys.End:
        {
          if (control)
            btnExit_Click(null, null);
        } break; // Çıkış
      default: { handled = true; } break;
    }
  }
  private void gridView_PopupMenuShowing(object sender,
  DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
  {
    // The grid's built-in menu is suppressed; the custom gridMenu is shown from gridView_MouseUp
    // instead.
    e.Allow = false;
  }

  /// <summary>
  /// Enables or disables the payment dropdown from the display text LoadList added to the first
  /// selected row. Any other text leaves it unchanged, and a missing selection is swallowed. It
  /// also updates the shared selectedRowHandle field.
  /// </summary>
  private void gridControl_Click(object sender, System.EventArgs e)
  {
    string entryText = string.Empty;
    try
    {
      selectedRowHandle = gridView.GetSelectedRows()[0];
      entryText = gridView.GetRowCellValue(selectedRowHandle, StringTable.ains(1114637910)).ToString();
      if (entryText.Equals(StringTable.ains(1114699976)))
        btnPaymentMenu.Enabled = false;
      else if (entryText.Equals(StringTable.ains(1114699996)))
        btnPaymentMenu.Enabled = true;
    }
    catch (System.Exception)
    {
    }
  }
  private void cmbEntryType_SelectedIndexChanged(object sender, System.EventArgs e)
  {
    LoadList();
  }
  private void dateStart_EditValueChanged(object sender, System.EventArgs e)
  {
    // Any date change starts again from the first page.
    pageIndex = 0;
    LoadList();
  }
  private void dateEnd_EditValueChanged(object sender, System.EventArgs e)
  {
    pageIndex = 0;
    LoadList();
  }
  #endregion
  #region | Popup |
  /// <summary>
  /// State shared by ShowDetail and gridControl_Click; it keeps the last handle and id they read.
  /// </summary>
  private int selectedRowHandle = -1; string selectedRecordId = string.Empty; string messageText = string.Empty;
  /// <summary>
  /// Reads the id from the first selected row, or shows the no-selection message and returns. It
  /// then builds a DetailForm3 for that id, with this form as the last argument, and calls llp on
  /// it.
  /// </summary>
  private void ShowDetail(object sender, System.EventArgs e)
  {
    try
    {
      selectedRowHandle = gridView.GetSelectedRows()[0];
      selectedRecordId = gridView.GetRowCellValue(selectedRowHandle, StringTable.ains(1114684745)).ToString();
    }
    catch (System.Exception)
    {
      messageText = StringTable.ains(1114685906);
      System.Windows.Forms.MessageBox.Show(messageText,
      AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK,
      System.Windows.Forms.MessageBoxIcon.Asterisk);
      return;
    }
    DetailForm3 detailForm = new DetailForm3(ActionKeys.LedgerEntry2Detail, selectedRecordId, this);
    detailForm.llp();
  }
  private void btnPaymentMenu_Click(object sender, System.EventArgs e)
  {
    // Clicking the button part opens the same dropdown as its arrow.
    btnPaymentMenu.ShowDropDown();
  }
  #endregion
  #region | Dispose |
  /// <summary>
  /// Releases the designer container's components before the base form disposes itself.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  #endregion
  #region | Kod Tarafından Üretilen Metotlar |
  /// <summary>
  /// Creates, places and wires every control. KeyPreview is set so form-level shortcuts work, and
  /// the Load, KeyDown, Resize and FormClosing handlers are attached near the end. The entry-type
  /// combo and its label start hidden.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionListForm));
    this.btnAccountDetail = new DevExpress.XtraEditors.SimpleButton();
    this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
    this.dateStart = new DevExpress.XtraEditors.DateEdit();
    this.dateEnd = new DevExpress.XtraEditors.DateEdit();
    this.cmbEntryType = new DevExpress.XtraEditors.ComboBoxEdit();
    this.lblDateSeparator = new System.Windows.Forms.Label();
    this.lblEntryType = new System.Windows.Forms.Label();
    this.lblDateRange = new System.Windows.Forms.Label();
    this.lblDueDaysSuffix = new System.Windows.Forms.Label();
    this.cmbDueDays = new DevExpress.XtraEditors.ComboBoxEdit();
    this.lblDueDays = new System.Windows.Forms.Label();
    this.chkAscending = new DevExpress.XtraEditors.CheckButton();
    this.chkDescending = new DevExpress.XtraEditors.CheckButton();
    this.cmbSortColumn = new DevExpress.XtraEditors.ComboBoxEdit();
    this.lblSortColumn = new System.Windows.Forms.Label();
    this.btnShowAll = new DevExpress.XtraEditors.SimpleButton();
    this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
    this.lblRecordCount = new System.Windows.Forms.Label();
    this.txtSearch = new DevExpress.XtraEditors.TextEdit();
    this.lblSearch = new System.Windows.Forms.Label();
    this.lblPage = new System.Windows.Forms.Label();
    this.gridControl = new DevExpress.XtraGrid.GridControl();
    this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
    this.btnPaymentMenu = new DevExpress.XtraEditors.DropDownButton();
    this.pnlRight = new System.Windows.Forms.Panel();
    this.btnSave = new DevExpress.XtraEditors.SimpleButton();
    this.btnExit = new DevExpress.XtraEditors.SimpleButton();
    this.btnTransfer = new DevExpress.XtraEditors.SimpleButton();
    this.btnAccountInfo = new DevExpress.XtraEditors.SimpleButton();
    this.btnNextPage = new DevExpress.XtraEditors.SimpleButton();
    this.btnPreviousPage = new DevExpress.XtraEditors.SimpleButton();
    this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
    this.pnlMain = new DevExpress.XtraEditors.PanelControl();
    ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
    this.pnlSearch.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.VistaTimeProperties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.cmbDueDays.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.cmbSortColumn.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
    this.pnlBottom.SuspendLayout();
    this.pnlRight.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
    this.pnlGrid.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
    this.pnlMain.SuspendLayout();
    this.SuspendLayout();
    // 
    // btnAccountDetail
    // 
    this.btnAccountDetail.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689039))));
    this.btnAccountDetail.Location = new System.Drawing.Point(258, 6);
    this.btnAccountDetail.Name = (StringTable.ains(1114689075));
    this.btnAccountDetail.Size = new System.Drawing.Size(84, 24);
    this.btnAccountDetail.TabIndex = 3;
    this.btnAccountDetail.Text = StringTable.ains(1114637010);
    this.btnAccountDetail.Click += new System.EventHandler(this.btnAccountDetail_Click);
    // 
    // pnlSearch
    // 
    this.pnlSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.pnlSearch.Controls.Add(this.dateStart);
    this.pnlSearch.Controls.Add(this.dateEnd);
    this.pnlSearch.Controls.Add(this.cmbEntryType);
    this.pnlSearch.Controls.Add(this.lblDateSeparator);
    this.pnlSearch.Controls.Add(this.lblEntryType);
    this.pnlSearch.Controls.Add(this.lblDateRange);
    this.pnlSearch.Controls.Add(this.lblDueDaysSuffix);
    this.pnlSearch.Controls.Add(this.cmbDueDays);
    this.pnlSearch.Controls.Add(this.lblDueDays);
    this.pnlSearch.Controls.Add(this.chkAscending);
    this.pnlSearch.Controls.Add(this.chkDescending);
    this.pnlSearch.Controls.Add(this.cmbSortColumn);
    this.pnlSearch.Controls.Add(this.lblSortColumn);
    this.pnlSearch.Controls.Add(this.btnShowAll);
    this.pnlSearch.Controls.Add(this.btnSearch);
    this.pnlSearch.Controls.Add(this.lblRecordCount);
    this.pnlSearch.Controls.Add(this.txtSearch);
    this.pnlSearch.Controls.Add(this.lblSearch);
    this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
    this.pnlSearch.Location = new System.Drawing.Point(0, 0);
    this.pnlSearch.Name = (StringTable.ains(1114685133));
    this.pnlSearch.Size = new System.Drawing.Size(865, 91);
    this.pnlSearch.TabIndex = 0;
    // 
    // dateStart
    // 
    this.dateStart.EditValue = null;
    this.dateStart.Location = new System.Drawing.Point(458, 40);
    this.dateStart.Name = (StringTable.ains(1114686740));
    this.dateStart.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.dateStart.Properties.Appearance.Options.UseFont = true;
    this.dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.dateStart.Properties.ValidateOnEnterKey = true;
    this.dateStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
    this.dateStart.Size = new System.Drawing.Size(118, 20);
    this.dateStart.TabIndex = 69;
    this.dateStart.EditValueChanged += new System.EventHandler(this.dateStart_EditValueChanged);
    // 
    // dateEnd
    // 
    this.dateEnd.EditValue = null;
    this.dateEnd.Location = new System.Drawing.Point(612, 40);
    this.dateEnd.Name = (StringTable.ains(1114686818));
    this.dateEnd.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.dateEnd.Properties.Appearance.Options.UseFont = true;
    this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.dateEnd.Properties.ValidateOnEnterKey = true;
    this.dateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
    this.dateEnd.Size = new System.Drawing.Size(118, 20);
    this.dateEnd.TabIndex = 72;
    this.dateEnd.EditValueChanged += new System.EventHandler(this.dateEnd_EditValueChanged);
    // 
    // cmbEntryType
    // 
    this.cmbEntryType.Location = new System.Drawing.Point(152, 108);
    this.cmbEntryType.Name = (StringTable.ains(1114637006));
    this.cmbEntryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.cmbEntryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    this.cmbEntryType.Size = new System.Drawing.Size(84, 20);
    this.cmbEntryType.TabIndex = 25;
    this.cmbEntryType.Visible = false;
    this.cmbEntryType.SelectedIndexChanged += new System.EventHandler(this.cmbEntryType_SelectedIndexChanged);
    // 
    // lblDateSeparator
    // 
    this.lblDateSeparator.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblDateSeparator.Location = new System.Drawing.Point(582, 40);
    this.lblDateSeparator.Name = (StringTable.ains(1114693549));
    this.lblDateSeparator.Size = new System.Drawing.Size(26, 18);
    this.lblDateSeparator.TabIndex = 71;
    this.lblDateSeparator.Text = (StringTable.ains(1114686796));
    this.lblDateSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // lblEntryType
    // 
    this.lblEntryType.Location = new System.Drawing.Point(22, 108);
    this.lblEntryType.Name = (StringTable.ains(1114637052));
    this.lblEntryType.Size = new System.Drawing.Size(133, 18);
    this.lblEntryType.TabIndex = 24;
    this.lblEntryType.Text = (StringTable.ains(1114637038));
    this.lblEntryType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.lblEntryType.Visible = false;
    // 
    // lblDateRange
    // 
    this.lblDateRange.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblDateRange.Location = new System.Drawing.Point(331, 40);
    this.lblDateRange.Name = (StringTable.ains(1114692412));
    this.lblDateRange.Size = new System.Drawing.Size(121, 18);
    this.lblDateRange.TabIndex = 70;
    this.lblDateRange.Text = (StringTable.ains(1114686639));
    this.lblDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // lblDueDaysSuffix
    // 
    this.lblDueDaysSuffix.Location = new System.Drawing.Point(270, 123);
    this.lblDueDaysSuffix.Name = (StringTable.ains(1114692529));
    this.lblDueDaysSuffix.Size = new System.Drawing.Size(133, 18);
    this.lblDueDaysSuffix.TabIndex = 8;
    this.lblDueDaysSuffix.Text = (StringTable.ains(1114636941));
    this.lblDueDaysSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // cmbDueDays
    // 
    this.cmbDueDays.Location = new System.Drawing.Point(220, 123);
    this.cmbDueDays.Name = (StringTable.ains(1114636977));
    this.cmbDueDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.cmbDueDays.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    this.cmbDueDays.Size = new System.Drawing.Size(44, 20);
    this.cmbDueDays.TabIndex = 6;
    this.cmbDueDays.SelectedIndexChanged += new System.EventHandler(this.cmbDueDays_SelectedIndexChanged);
    this.cmbDueDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDueDays_KeyDown);
    // 
    // lblDueDays
    // 
    this.lblDueDays.Location = new System.Drawing.Point(87, 123);
    this.lblDueDays.Name = (StringTable.ains(1114692497));
    this.lblDueDays.Size = new System.Drawing.Size(136, 18);
    this.lblDueDays.TabIndex = 6;
    this.lblDueDays.Text = (StringTable.ains(1114636973));
    this.lblDueDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // chkAscending
    // 
    this.chkAscending.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637131))));
    this.chkAscending.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    this.chkAscending.Location = new System.Drawing.Point(295, 35);
    this.chkAscending.Name = (StringTable.ains(1114637170));
    this.chkAscending.Size = new System.Drawing.Size(27, 25);
    this.chkAscending.TabIndex = 5;
    this.chkAscending.CheckedChanged += new System.EventHandler(this.chkAscending_CheckedChanged);
    // 
    // chkDescending
    // 
    this.chkDescending.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637155))));
    this.chkDescending.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    this.chkDescending.Location = new System.Drawing.Point(268, 35);
    this.chkDescending.Name = (StringTable.ains(1114637065));
    this.chkDescending.Size = new System.Drawing.Size(27, 25);
    this.chkDescending.TabIndex = 4;
    this.chkDescending.CheckedChanged += new System.EventHandler(this.chkDescending_CheckedChanged);
    // 
    // cmbSortColumn
    // 
    this.cmbSortColumn.Location = new System.Drawing.Point(114, 37);
    this.cmbSortColumn.Name = (StringTable.ains(1114637113));
    this.cmbSortColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.cmbSortColumn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    this.cmbSortColumn.Size = new System.Drawing.Size(150, 20);
    this.cmbSortColumn.TabIndex = 3;
    this.cmbSortColumn.SelectedIndexChanged += new System.EventHandler(this.cmbSortColumn_SelectedIndexChanged);
    this.cmbSortColumn.Enter += new System.EventHandler(this.cmbSortColumn_Enter);
    this.cmbSortColumn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSortColumn_KeyDown);
    // 
    // lblSortColumn
    // 
    this.lblSortColumn.Location = new System.Drawing.Point(12, 37);
    this.lblSortColumn.Name = (StringTable.ains(1114693770));
    this.lblSortColumn.Size = new System.Drawing.Size(96, 18);
    this.lblSortColumn.TabIndex = 9;
    this.lblSortColumn.Text = (StringTable.ains(1114637109));
    this.lblSortColumn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // btnShowAll
    // 
    this.btnShowAll.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637275))));
    this.btnShowAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    this.btnShowAll.Location = new System.Drawing.Point(693, 10);
    this.btnShowAll.Name = (StringTable.ains(1114637250));
    this.btnShowAll.Size = new System.Drawing.Size(42, 24);
    this.btnShowAll.TabIndex = 2;
    this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
    // 
    // btnSearch
    // 
    this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637299))));
    this.btnSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    this.btnSearch.Location = new System.Drawing.Point(648, 10);
    this.btnSearch.Name = (StringTable.ains(1114637287));
    this.btnSearch.Size = new System.Drawing.Size(42, 24);
    this.btnSearch.TabIndex = 1;
    this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
    // 
    // lblRecordCount
    // 
    this.lblRecordCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.lblRecordCount.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblRecordCount.Location = new System.Drawing.Point(588, 63);
    this.lblRecordCount.Name = (StringTable.ains(1114637205));
    this.lblRecordCount.Size = new System.Drawing.Size(265, 18);
    this.lblRecordCount.TabIndex = 13;
    this.lblRecordCount.Text = (StringTable.ains(1114637728));
    this.lblRecordCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // txtSearch
    // 
    this.txtSearch.Location = new System.Drawing.Point(114, 12);
    this.txtSearch.Name = (StringTable.ains(1114637185));
    this.txtSearch.Size = new System.Drawing.Size(530, 20);
    this.txtSearch.TabIndex = 0;
    this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
    this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
    // 
    // lblSearch
    // 
    this.lblSearch.Location = new System.Drawing.Point(12, 12);
    this.lblSearch.Name = (StringTable.ains(1114692573));
    this.lblSearch.Size = new System.Drawing.Size(96, 18);
    this.lblSearch.TabIndex = 0;
    this.lblSearch.Text = (StringTable.ains(1114637234));
    this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // lblPage
    // 
    this.lblPage.Location = new System.Drawing.Point(39, 10);
    this.lblPage.Name = (StringTable.ains(1114637221));
    this.lblPage.Size = new System.Drawing.Size(72, 18);
    this.lblPage.TabIndex = 1;
    this.lblPage.Text = (StringTable.ains(1114636373));
    this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // gridControl
    // 
    this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.gridControl.Location = new System.Drawing.Point(0, 0);
    this.gridControl.MainView = this.gridView;
    this.gridControl.Name = (StringTable.ains(1114686157));
    this.gridControl.Size = new System.Drawing.Size(865, 346);
    this.gridControl.TabIndex = 1;
    this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
    this.gridControl.Click += new System.EventHandler(this.gridControl_Click);
    this.gridControl.Enter += new System.EventHandler(this.gridControl_Enter);
    this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
    // 
    // gridView
    // 
    this.gridView.GridControl = this.gridControl;
    this.gridView.Name = (StringTable.ains(1114686202));
    this.gridView.OptionsView.ColumnAutoWidth = false;
    this.gridView.OptionsView.ShowGroupPanel = false;
    this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
    this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseUp);
    // 
    // pnlBottom
    // 
    this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.pnlBottom.Controls.Add(this.btnPaymentMenu);
    this.pnlBottom.Controls.Add(this.lblPage);
    this.pnlBottom.Controls.Add(this.btnAccountDetail);
    this.pnlBottom.Controls.Add(this.pnlRight);
    this.pnlBottom.Controls.Add(this.btnTransfer);
    this.pnlBottom.Controls.Add(this.btnAccountInfo);
    this.pnlBottom.Controls.Add(this.btnNextPage);
    this.pnlBottom.Controls.Add(this.btnPreviousPage);
    this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.pnlBottom.Location = new System.Drawing.Point(0, 346);
    this.pnlBottom.Name = (StringTable.ains(1114686880));
    this.pnlBottom.Size = new System.Drawing.Size(865, 36);
    this.pnlBottom.TabIndex = 0;
    // 
    // btnPaymentMenu
    // 
    this.btnPaymentMenu.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636357))));
    this.btnPaymentMenu.Location = new System.Drawing.Point(438, 6);
    this.btnPaymentMenu.Name = (StringTable.ains(1114636392));
    this.btnPaymentMenu.Size = new System.Drawing.Size(136, 24);
    this.btnPaymentMenu.TabIndex = 16;
    this.btnPaymentMenu.Text = (StringTable.ains(1114636389));
    this.btnPaymentMenu.Click += new System.EventHandler(this.btnPaymentMenu_Click);
    // 
    // pnlRight
    // 
    this.pnlRight.Controls.Add(this.btnSave);
    this.pnlRight.Controls.Add(this.btnExit);
    this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
    this.pnlRight.Location = new System.Drawing.Point(679, 0);
    this.pnlRight.Name = (StringTable.ains(1114696445));
    this.pnlRight.Size = new System.Drawing.Size(186, 36);
    this.pnlRight.TabIndex = 5;
    // 
    // btnSave
    // 
    this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636299))));
    this.btnSave.Location = new System.Drawing.Point(6, 6);
    this.btnSave.Name = (StringTable.ains(1114636336));
    this.btnSave.Size = new System.Drawing.Size(84, 24);
    this.btnSave.TabIndex = 0;
    this.btnSave.Text = (StringTable.ains(1114636335));
    // 
    // btnExit
    // 
    this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
    this.btnExit.Location = new System.Drawing.Point(96, 6);
    this.btnExit.Name = (StringTable.ains(1114686969));
    this.btnExit.Size = new System.Drawing.Size(84, 24);
    this.btnExit.TabIndex = 1;
    this.btnExit.Text = (StringTable.ains(1114686952));
    this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
    // 
    // btnTransfer
    // 
    this.btnTransfer.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676797))));
    this.btnTransfer.Location = new System.Drawing.Point(348, 6);
    this.btnTransfer.Name = (StringTable.ains(1114676770));
    this.btnTransfer.Size = new System.Drawing.Size(84, 24);
    this.btnTransfer.TabIndex = 4;
    this.btnTransfer.Text = (StringTable.ains(1114636507));
    this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
    // 
    // btnAccountInfo
    // 
    this.btnAccountInfo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689233))));
    this.btnAccountInfo.Location = new System.Drawing.Point(168, 6);
    this.btnAccountInfo.Name = (StringTable.ains(1114689221));
    this.btnAccountInfo.Size = new System.Drawing.Size(84, 24);
    this.btnAccountInfo.TabIndex = 2;
    this.btnAccountInfo.Text = (StringTable.ains(1114636488));
    this.btnAccountInfo.Click += new System.EventHandler(this.btnAccountInfo_Click);
    // 
    // btnNextPage
    // 
    this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636486))));
    this.btnNextPage.Location = new System.Drawing.Point(114, 6);
    this.btnNextPage.Name = (StringTable.ains(1114636525));
    this.btnNextPage.Size = new System.Drawing.Size(30, 23);
    this.btnNextPage.TabIndex = 1;
    this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
    // 
    // btnPreviousPage
    // 
    this.btnPreviousPage.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636446))));
    this.btnPreviousPage.Location = new System.Drawing.Point(6, 6);
    this.btnPreviousPage.Name = (StringTable.ains(1114636421));
    this.btnPreviousPage.Size = new System.Drawing.Size(30, 23);
    this.btnPreviousPage.TabIndex = 0;
    this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
    // 
    // pnlGrid
    // 
    this.pnlGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.pnlGrid.Controls.Add(this.gridControl);
    this.pnlGrid.Controls.Add(this.pnlBottom);
    this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.pnlGrid.Location = new System.Drawing.Point(0, 91);
    this.pnlGrid.Name = (StringTable.ains(1114636470));
    this.pnlGrid.Size = new System.Drawing.Size(865, 382);
    this.pnlGrid.TabIndex = 1;
    // 
    // pnlMain
    // 
    this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.pnlMain.Controls.Add(this.pnlGrid);
    this.pnlMain.Controls.Add(this.pnlSearch);
    this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.pnlMain.Location = new System.Drawing.Point(0, 0);
    this.pnlMain.Name = (StringTable.ains(1114636634));
    this.pnlMain.Size = new System.Drawing.Size(865, 473);
    this.pnlMain.TabIndex = 0;
    // 
    // TransactionListForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(865, 473);
    this.Controls.Add(this.pnlMain);
    this.Icon = (System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726)));
    this.KeyPreview = true;
    this.Name = StringTable.ains(1115370548);
    this.Text = StringTable.ains(1115372982);
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransactionListForm_FormClosing);
    this.Load += new System.EventHandler(this.TransactionListForm_Load);
    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransactionListForm_KeyDown);
    this.Resize += new System.EventHandler(this.TransactionListForm_Resize);
    ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
    this.pnlSearch.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.VistaTimeProperties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.cmbDueDays.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.cmbSortColumn.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
    this.pnlBottom.ResumeLayout(false);
    this.pnlRight.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
    this.pnlGrid.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
    this.pnlMain.ResumeLayout(false);
    this.ResumeLayout(false);

  }
  #endregion
}
