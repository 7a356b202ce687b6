/*
 * Shows a paged list of trades in the upper grid and, for the selected trade, its bills in the
 * lower grid with per-bill balances and totals. RefreshData builds one filter from the position
 * lookup and the pay-type combo. It runs a count query to size the pager, then the same filter
 * with a page size and offset to fill gvSale. Selecting a gvSale row calls initialGrid, which
 * rebuilds dtOrder and the total boxes, and btnPayment_Click reads dtOrder to decide whether
 * anything is still owed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class TransactionsForm : XtraForm
{
    /// <summary>
    /// Created fresh at the start of each RefreshData or initialGrid call and set to null once its
    /// rows are bound.
    /// </summary>
    private QueryRunner queryRunner;
    private QueryRunner countQuery;
    /// <summary>
    /// Rows of the bills for the trade last loaded by initialGrid; btnPayment_Click counts its open
    /// balances and RefreshData empties it.
    /// </summary>
    private DataTable dtOrder;
    private AppDataService dacTB;
    private QueryRunner orderCmd;
    /// <summary>
    /// Gate for RefreshData: false until TransactionsForm_Shown, so change events raised while
    /// editors get their first values do not query.
    /// </summary>
    private bool flag;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Page count from the last count query; compared with currentPage to decide which pager
    /// buttons are enabled.
    /// </summary>
    private long allPages;
    /// <summary>
    /// Zero-based page index; the query offset is currentPage times AppSettings.RecordPageSize and
    /// the label shows currentPage + 1.
    /// </summary>
    private long currentPage;
    private GridContextMenu gridMenu;
    private bool menuDisabled;
    /// <summary>
    /// Passed to ReportDialog together with the selected trade id when printing.
    /// </summary>
    private string reportFile = StringTable.ains(1115385739);

    private IContainer components = null;
    private PanelControl panelTop;
    private LabelControl lblStatus;
    private RadioGroup rgStatus;
    private LabelControl lblPos;
    private LookUpEdit posEdit;
    private SimpleButton btnSelectPos;
    private SimpleButton btnReset;
    private SimpleButton btnRefresh;
    private TextEdit teOrderNums;
    private Label lblOrderNums;
    private PanelControl panelMain;
    private SplitContainerControl splitContainer;
    private GridControl gridControl1;
    private GridView gvSale;
    private GridColumn colSale1;
    private GridColumn colSale2;
    private GridColumn colSale3;
    private GridColumn colSale4;
    private GridColumn colSale5;
    private GridColumn colSale6;
    private GridColumn colSale7;
    private GridColumn colSale8;
    private Panel panelPager;
    private Label lblPage;
    private SimpleButton cmdNext;
    private SimpleButton cmdPrev;
    private Panel panelSaleTotals;
    private TextEdit txtSaleTotal2;
    private TextEdit txtSaleTotal;
    private GridControl gridControl2;
    private GridView gvOrder;
    private GridColumn colOrder1;
    private GridColumn colOrder2;
    private GridColumn colOrder3;
    private GridColumn colOrder4;
    private GridColumn colOrder5;
    private RepositoryItemTextEdit repoText1;
    private GridColumn colOrder6;
    private GridColumn colOrder7;
    private RepositoryItemTextEdit repoAmount1;
    private GridColumn colOrder8;
    private RepositoryItemComboBox repoCombo;
    private GridColumn colOrder9;
    private RepositoryItemTextEdit repoAmount2;
    private GridColumn colOrder10;
    private RepositoryItemTextEdit repoAmount3;
    private GridColumn colOrder11;
    private GridColumn colOrder12;
    private RepositoryItemTextEdit repoAmount4;
    private GridColumn colOrder13;
    private GridColumn colOrder14;
    private GridColumn colOrder16;
    private GridColumn colOrder17;
    private GridColumn colOrder18;
    private GridColumn colOrder19;
    private RepositoryItemTextEdit repoAmount5;
    private Panel panelOrderTotals;
    private Label lblOrderSum1;
    private TextEdit txtOrderSum1;
    private Label lblOrderSum2;
    private TextEdit txtOrderSum2;
    private Label lblOrderSum3;
    private TextEdit txtOrderSum3;
    private PanelControl panelBottom;
    private SimpleButton btnPayment;
    private SimpleButton btnPrint;
    private Panel panelRight;
    private SimpleButton btnSpare;
    private SimpleButton btnClose;
    private GridView gvOrderAlt;
    private GridView gvSaleAlt;
    private PanelControl panelRoot;
    private TextEdit txtOrderSum4;
    private Label lblOrderSum4;
    private SimpleButton btnOrderDetail;
    private ComboBoxEdit cboPayType;
    private GridColumn colOrder15;
    private TextEdit txtOrderSum5;
    private Label lblOrderSum5;

    /// <summary>
    /// InitializeComponent must run first so the controls exist; data loading waits for
    /// TransactionsForm_Shown.
    /// </summary>
    public TransactionsForm()
    {
        InitializeComponent();
        // 初始不查询数据
        flag = false;
        orderCmd = new QueryRunner(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        dacTB = new AppDataService(ConfigValues.Session);
    }

    /// <summary>
    /// Called from form_Load before initUI: sets number formats on grid columns and total boxes and
    /// fills the posEdit lookup. It also fills the pay-type combo, whose text RefreshData later
    /// compares against the first two items.
    /// </summary>
    private void InitControls() //gridview column init
    {
        ValueConverter.FormatQuantity(colSale8);
        ValueConverter.FormatAmount(colSale6);
        ValueConverter.FormatQuantity(colOrder7);
        ValueConverter.FormatQuantity(colOrder16);
        ValueConverter.FormatQuantity(colOrder15);
        ValueConverter.FormatQuantity(colOrder14);
        ValueConverter.FormatQuantity(colOrder19);
        ValueConverter.FormatQuantity(colOrder18);
        ValueConverter.FormatQuantity(colSale7);
        ValueConverter.FormatQuantity(colOrder13);
        ValueConverter.FormatQuantity(colOrder17);
        ValueConverter.FormatAmount(txtSaleTotal2, true);
        ValueConverter.FormatAmount(txtSaleTotal, true);
        ValueConverter.FormatAmount(txtOrderSum2, true);
        ValueConverter.FormatAmount(txtOrderSum3, true);
        ValueConverter.FormatAmount(txtOrderSum1, true);
        ValueConverter.FormatAmount(txtOrderSum4, true);
        ValueConverter.FormatAmount(txtOrderSum5, true);
        dacTB.SetupLookUpFiltered(posEdit, StringTable.ains(1114698946));
        // Three pay-type items; RefreshData adds a filter fragment for the first or second, and
        // none for the third.
        cboPayType.Properties.Items.Add(StringTable.ains(1114991858));
        cboPayType.Properties.Items.Add(StringTable.ains(1114991786));
        cboPayType.Properties.Items.Add(StringTable.ains(1114639145));
        // Setting EditValue can raise SelectedIndexChanged, but RefreshData returns at once while
        // flag is still false.
        cboPayType.EditValue = StringTable.ains(1114991858);
        ValueConverter.ApplyEditorLook(gvSale);
        ValueConverter.ApplyStyle(colOrder4);
        ValueConverter.ApplyStyle(colOrder5);
        ValueConverter.ApplyStyle(colSale4);
        ValueConverter.ApplyStyle(colSale3);
        ValueConverter.ApplyStyle(colSale5);
        ValueConverter.ApplyStyle(colSale6);
        ValueConverter.ApplyEditorLook(gvOrder);
        ValueConverter.ApplyStyle(colOrder4);
        ValueConverter.ApplyStyle(colOrder5);
        ValueConverter.ApplyStyle(colOrder6);
        ValueConverter.ApplyStyle(colOrder7);
        ValueConverter.ApplyStyle(colOrder13);
        ValueConverter.ApplyStyle(colOrder14);
        ValueConverter.ApplyStyle(colOrder15);
        ValueConverter.ApplyStyle(colOrder16);
        ValueConverter.ApplyStyle(colOrder17);
        ValueConverter.ApplyStyle(colOrder18);
        ValueConverter.ApplyStyle(colOrder19);
    }

    /// <summary>
    /// Rebuilds dtOrder from scratch on each call, so the lower grid is rebound to a new table for
    /// every selected trade. Columns given typeof(decimal) hold amounts that are summed; the rest
    /// default to string.
    /// </summary>
    private void initDtTB() //dataTable init
    {
        dtOrder = null;
        dtOrder = new DataTable(StringTable.ains(1114638785));
        dtOrder.Columns.Add(StringTable.ains(1114679833));
        dtOrder.Columns.Add(StringTable.ains(1114698683));
        dtOrder.Columns.Add(StringTable.ains(1114663675));
        dtOrder.Columns.Add(StringTable.ains(1114645252));
        dtOrder.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1114663655));
        dtOrder.Columns.Add(StringTable.ains(1115383015), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1114642862), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1115385785), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1114991924), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1114913713), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1115382920), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1115383019), typeof(decimal));
        dtOrder.Columns.Add(StringTable.ains(1115333669), typeof(decimal));
    }

    /// <summary>
    /// Adds two entries to the right-click menu of the upper grid and hides btnSpare. The second
    /// argument of each AddButton is the key that pagnButtonClick later compares against.
    /// </summary>
    private void initUI()
    {
        btnSpare.Visible = false;
        gridMenu = new GridContextMenu(this);
        gridMenu.SetMenuFlags(true, true);
        gridMenu.BindMenu();
        gridMenu.AddButton(StringTable.ains(1115385768), StringTable.ains(1115384923), iResLib.Properties.Resources.coin_16, false);
        gridMenu.AddButton(StringTable.ains(1114686936), StringTable.ains(1115384918), iResLib.Properties.Resources.printer, true);
        gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(pagnButtonClick));
        ValueConverter.ApplyButtonLook(panelBottom);
        ValueConverter.ApplyButtonLook(panelPager);
        ValueConverter.ApplyButtonLook(cmdNext);
        ValueConverter.ApplyButtonLook(cmdPrev);
        ValueConverter.ApplyButtonLook(btnPayment);
        ValueConverter.ApplyButtonLook(btnSpare);
        ValueConverter.ApplyButtonLook(btnPrint);
        ValueConverter.ApplyButtonLook(btnClose);
    }

    /// <summary>
    /// gvSale_PopupMenuShowing blocks the grid's built-in menu, so this custom menu is the only one
    /// a right-click shows.
    /// </summary>
    private void gvSale_MouseUp(object sender, MouseEventArgs e)
    {
        if (menuDisabled) return;
        if (e.Button == MouseButtons.Right)
            gridMenu.ShowGridMenu(gridControl1, e.Location, MousePosition);
    }

    /// <summary>
    /// Routes the two gridMenu entries to the same handlers as the bottom buttons; those handlers
    /// ignore sender and arguments, so passing null is enough.
    /// </summary>
    private void pagnButtonClick(object sender, object e)
    {
        if (e.ToString().Equals(StringTable.ains(1115384923))) { btnPayment_Click(null, null); return; }
        if (e.ToString().Equals(StringTable.ains(1115384918))) { btnPrint_Click(null, null); }
    }

    /// <summary>
    /// Two queries share one filter string: the count sets allPages and the pager buttons, and the
    /// data query fetches only the rows of currentPage. A positive result from either Query call
    /// leaves the method early and keeps the old grid contents.
    /// </summary>
    public void RefreshData()
    {
        if (flag == false) return;
        string FilterSqlStr = string.Empty;
        string sql = string.Empty;
        string sql_count = string.Empty;
        long allrecord = 0;
        long allpages = 0;
        DataTable inv;

        // Both runners are new on every call, so parameters added on an earlier refresh never
        // carry over.
        queryRunner = new QueryRunner(ConfigValues.Session);
        countQuery = new QueryRunner(ConfigValues.Session);

        sql = StringTable.ains(1115384898);
        sql_count = StringTable.ains(1115385171);
        // This base fragment is always part of the filter; the position fragment below is added
        // only when posEdit holds a value.
        FilterSqlStr += StringTable.ains(1115385294);

        if (!posEdit.EditValue.ToString().Trim().Equals(string.Empty))
        {
            FilterSqlStr += StringTable.ains(1114991401);
        }

        if (cboPayType.Text.Equals(StringTable.ains(1114991858)))
        {
            FilterSqlStr += StringTable.ains(1115385260);
        }
        else if (cboPayType.Text.Equals(StringTable.ains(1114991786)))
        {
            FilterSqlStr += StringTable.ains(1115384349);
        }

        // The count and data queries get the same filter, so the page count matches the rows that
        // can be paged through.
        sql += FilterSqlStr;
        sql_count += FilterSqlStr;

        countQuery.SetSql(sql_count);
        // Each query gets the same three parameters, whether or not the position fragment was
        // appended. The search text is wrapped on both sides by the same fragment before it is
        // bound.
        countQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + teOrderNums.Text + StringTable.ains(1114637616));
        countQuery.AddParameter(StringTable.ains(1115384525), StringTable.ains(1114637616) + teOrderNums.Text + StringTable.ains(1114637616));
        countQuery.AddParameter(StringTable.ains(1114639657), posEdit.EditValue);
        inv = null;

        // inv is filled through ref; a positive return stops the refresh before the pager is
        // touched.
        if (countQuery.Query(StringTable.ains(1114678444), ref inv, true) > 0) return;

        if (inv.Rows.Count > 0)
        {
            // With no rows back, allrecord stays 0, which gives 0 pages and the fixed label text
            // below.
            allrecord = Convert.ToInt64(inv.Rows[0][StringTable.ains(1114637804)]);
        }
        countQuery = null;

        // Ceiling division: 45 records at page size 20 gives 45 % 20 = 5, so 45 / 20 + 1 = 3
        // pages, while 40 records gives exactly 2.
        if (allrecord % AppSettings.RecordPageSize == 0)
            allpages = allrecord / AppSettings.RecordPageSize;
        else
            allpages = allrecord / AppSettings.RecordPageSize + 1;//向上进1
        // The current-page check just below and the last-page branch of the pager test both use
        // this stored count.
        allPages = allpages;
        // A new filter can leave fewer pages than the current one; start again at the first page.
        if (currentPage + 1 > allpages) currentPage = 0;

        //跳转设置
        if (allpages == 1 || allpages == 0)
        {
            // With 0 or 1 page there is nowhere to move, so both buttons are off. On the first
            // page only Next works, on the last only Prev, and in between both.
            cmdPrev.Enabled = false;
            cmdNext.Enabled = false;
        }
        else if (currentPage + 1 == 1)
        {
            cmdPrev.Enabled = false;
            cmdNext.Enabled = true;
        }
        else if (currentPage + 1 == allPages)
        {
            cmdPrev.Enabled = true;
            cmdNext.Enabled = false;
        }
        else
        {
            cmdPrev.Enabled = true;
            cmdNext.Enabled = true;
        }
        // Pages are shown one-based: currentPage 0 of 3 reads as page 1 and 3.
        if (allpages == 0) lblPage.Text = StringTable.ains(1114678098);
        else lblPage.Text = StringTable.ains(1114637720) + (currentPage + 1).ToString() + StringTable.ains(1114637715) + allpages.ToString();

        /******************************页脚更新完成***********************************/
        //更新数据
        sql += StringTable.ains(1115384574);
        // The page size and the offset are spliced into the SQL text. With page size 20 and
        // currentPage 2 the offset is 40, which selects records 41 to 60.
        sql = sql + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (currentPage * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + teOrderNums.Text + StringTable.ains(1114637616));
        queryRunner.AddParameter(StringTable.ains(1115384525), StringTable.ains(1114637616) + teOrderNums.Text + StringTable.ains(1114637616));
        queryRunner.AddParameter(StringTable.ains(1114639657), posEdit.EditValue);
        inv = null;

        if (queryRunner.Query(StringTable.ains(1114678444), ref inv, true) > 0) return;

        gvSale.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        gvSale.OptionsSelection.MultiSelect = true;
        // Binding the new table and then clearing the selection leaves no trade row selected after
        // a refresh.
        gridControl1.DataSource = inv;
        queryRunner = null;
        gvSale.ClearSelection();

        decimal lapi = 0;
        decimal otherTotal = 0;
        foreach (DataRow rw in inv.Rows)
        {
            // The sum covers only the rows of the current page, not every record the count query
            // found.
            lapi += ValueConverter.ToDecimal(rw[StringTable.ains(1114982423)]);
        }
        txtSaleTotal.EditValue = lapi;
        // otherTotal is never added to, so this box always gets 0.
        txtSaleTotal2.EditValue = otherTotal;

        // Bills shown below belong to a trade of the old result, so they are dropped.
        // btnPayment_Click finds no open balance until a trade row is selected again.
        if (dtOrder != null)
        {
            dtOrder.Rows.Clear();
        }
    }

    /// <summary>
    /// Loads the bills of one trade into a new dtOrder, derives each bill's balance and sums five
    /// columns into the total boxes. If Query returns a positive value, the method stops and the
    /// lower grid keeps its old table.
    /// </summary>
    private void initialGrid(string pTradeId)
    {
        DataRow dr;
        string sql = string.Empty;
        decimal total1 = 0, total2 = 0, total3 = 0, total4 = 0, total5 = 0;
        queryRunner = new QueryRunner(ConfigValues.Session);
        // Must run before the loop, because NewRow and the column names come from the table it
        // creates.
        initDtTB();
        //查询该交易的账单
        sql = StringTable.ains(1115384479) + AppSettings.TotalRoundingDecimals.ToString() + StringTable.ains(1115384775) + AppSettings.TotalRoundingDecimals.ToString() + StringTable.ains(1115384765) + AppSettings.TotalRoundingDecimals.ToString() + StringTable.ains(1114988939) + AppSettings.TotalRoundingDecimals.ToString() + StringTable.ains(1114992198) + AppSettings.TotalRoundingDecimals.ToString() + StringTable.ains(1114992187) + AppSettings.TotalRoundingDecimals.ToString() + StringTable.ains(1115383927);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114744429), pTradeId);
        DataTable inv = null;

        if (queryRunner.Query(StringTable.ains(1114678444), ref inv, true) > 0) return;

        foreach (DataRow rw in inv.Rows)
        {
            dr = dtOrder.NewRow();
            dr[StringTable.ains(1114679833)] = ValueConverter.ToText(rw[StringTable.ains(1114679833)]);
            dr[StringTable.ains(1114698683)] = ValueConverter.ToInt(rw[StringTable.ains(1114698683)]);
            dr[StringTable.ains(1114663675)] = ValueConverter.ToText(rw[StringTable.ains(1114663675)]);
            dr[StringTable.ains(1114645252)] = ValueConverter.ToText(rw[StringTable.ains(1114645252)]);
            dr[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(rw[StringTable.ains(1114698715)]);
            dr[StringTable.ains(1114663655)] = ValueConverter.ToText(rw[StringTable.ains(1114663655)]);
            dr[StringTable.ains(1115383015)] = ValueConverter.ToDecimal(rw[StringTable.ains(1115383015)]);
            dr[StringTable.ains(1114642862)] = ValueConverter.ToDecimal(rw[StringTable.ains(1114642862)]);
            dr[StringTable.ains(1115385785)] = ValueConverter.ToDecimal(rw[StringTable.ains(1115385785)]);
            dr[StringTable.ains(1115382920)] = ValueConverter.ToDecimal(rw[StringTable.ains(1115382920)]);
            dr[StringTable.ains(1114913713)] = ValueConverter.ToDecimal(rw[StringTable.ains(1114913713)]);
            dr[StringTable.ains(1115383019)] = ValueConverter.ToDecimal(rw[StringTable.ains(1115383019)]);

            decimal balance = 0;
            decimal amount = ValueConverter.ToDecimal(rw[StringTable.ains(1114642862)]);
            decimal paid = ValueConverter.ToDecimal(rw[StringTable.ains(1115383019)]);
            decimal deducted = ValueConverter.ToDecimal(rw[StringTable.ains(1115382920)]);
            // The balance is derived here rather than read from the query: amount 100, paid 30 and
            // deducted 20 give 50.
            balance = amount - paid - deducted;
            dr[StringTable.ains(1114991924)] = balance;

            dtOrder.Rows.Add(dr);
            // Totals are read back from the new row, so they sum the converted values that the
            // grid shows.
            total1 += ValueConverter.ToDecimal(dr[StringTable.ains(1114642862)]);
            total2 += ValueConverter.ToDecimal(dr[StringTable.ains(1115382920)]);
            total3 += ValueConverter.ToDecimal(dr[StringTable.ains(1114913713)]);
            total4 += ValueConverter.ToDecimal(dr[StringTable.ains(1114991924)]);
            // total5 reads a column that initDtTB adds to dtOrder but this loop never fills.
            total5 += ValueConverter.ToDecimal(dr[StringTable.ains(1115333669)]);
        }

        gridControl2.DataSource = dtOrder;
        queryRunner = null;
        // The boxes are not filled in running order: total1 goes to txtOrderSum3 and total3 to
        // txtOrderSum1.
        txtOrderSum2.EditValue = total2;
        txtOrderSum3.EditValue = total1;
        txtOrderSum1.EditValue = total3;
        txtOrderSum4.EditValue = total4;
        txtOrderSum5.EditValue = total5;
    }

    /// <summary>
    /// Keeps the splitter at 65 percent of the container height. For a height of 395 that is
    /// 256.75, which Convert.ToInt32 rounds to 257. Any exception is swallowed.
    /// </summary>
    private void form_Resize(object sender, EventArgs e)
    {
        try
        {
            decimal percent = 65;
            decimal hundred = 100;
            decimal position = percent / hundred * splitContainer.Height;
            splitContainer.SplitterPosition = Convert.ToInt32(position);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// InitControls must run before initUI and before TransactionsForm_Shown triggers the first
    /// RefreshData.
    /// </summary>
    private void form_Load(object sender, EventArgs e) { InitControls(); initUI(); }

    private void btnRefresh_Click(object sender, EventArgs e) { RefreshData(); }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Clearing posEdit and resetting rgStatus can each fire a handler that calls RefreshData, so
    /// the refresh may run more than once here.
    /// </summary>
    private void chongzhi_Click(object sender, EventArgs e)
    {
        teOrderNums.Text = string.Empty;
        posEdit.EditValue = string.Empty;
        rgStatus.EditValue = StringTable.ains(1114677674);
        RefreshData();//清空
    }

    /// <summary>
    /// Enter in the search box starts a refresh; other keys only edit the text.
    /// </summary>
    private void teOrderNums_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            RefreshData();
        }
    }

    private void teOrderNums_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText37);
    }

    /// <summary>
    /// Clears the status text that teOrderNums_Enter set.
    /// </summary>
    private void TransactionsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// KeyPreview is on, so the form sees keys before the focused control. The key is marked
    /// handled only when KeyDownHandler says so.
    /// </summary>
    private void TransactionsForm_KeyDown(object sender, KeyEventArgs e)
    {
        bool handled = false;
        KeyDownHandler(e.KeyCode, e.Control, out handled);
        if (handled)
        {
            e.Handled = handled;
        }
    }

    /// <summary>
    /// F5 and F6 only move focus and leave handled false; only Ctrl+End sets handled, and then
    /// closes the form. The ctrlShift argument gets only e.Control from its caller.
    /// </summary>
    private void KeyDownHandler(Keys keyType, bool ctrlShift, out bool handled)
    {
        handled = false;
        switch (keyType)
        {
            case Keys.F5:
                teOrderNums.Focus();
                break;
            case Keys.F6:
                gridControl1.Focus();
                break;
            case Keys.End:
                if (ctrlShift)
                {
                    handled = true;
                    btnClose_Click(null, null);
                }
                break;
        }
    }

    /// <summary>
    /// Takes the first selected row's trade id and loads its bills. With no selection the indexer
    /// throws, a stays -1 and nothing is loaded.
    /// </summary>
    private void gvSale_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        //当前行ID
        int a = -1;
        string TmpTr = string.Empty;
        try
        {
            a = gvSale.GetSelectedRows()[0];
            TmpTr = gvSale.GetRowCellValue(a, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
        }
        if (a < 0) return;//如果没选择到行,不进行交易订单查看
        initialGrid(TmpTr);
    }

    /// <summary>
    /// A Run result of 1 reloads the lookup and selects the picked code; any other result clears
    /// posEdit. A change of EditValue fires posEdit_EditValueChanged, which refreshes.
    /// </summary>
    private void btnSelectPos_Click(object sender, EventArgs e)
    {
        ItemPicker pos = new ItemPicker();
        if (pos.Run() == 1)
        {
            dacTB.SetupLookUpFiltered(posEdit, StringTable.ains(1114698946));
            posEdit.EditValue = pos.GetSelectedCode();
            return;
        }
        posEdit.EditValue = string.Empty;
    }

    private void rgStatus_EditValueChanged(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Needs a selected trade row and a non-empty posEdit. The trade id and reportFile go to
    /// ReportDialog, posEdit's value becomes the report title and the pay-type text becomes its
    /// filter value.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string ttradeid = string.Empty;
        try
        {
            rowHandle = gvSale.GetSelectedRows()[0];
            ttradeid = gvSale.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1115387462), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (posEdit.EditValue.ToString().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115387422), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            posEdit.Focus();
            return;
        }
        ReportDialog report = new ReportDialog(ttradeid, reportFile);
        report.SetReportTitle(posEdit.EditValue.ToString());
        report.SetFilterValue(cboPayType.Text);
        report.SetFileName(StringTable.ains(1115368714));
        report.ShowDialog();
    }

    /// <summary>
    /// Opens the settlement entry for the selected trade only if the user passes the edit
    /// permission check and at least one loaded bill still has a positive balance.
    /// </summary>
    private void btnPayment_Click(object sender, EventArgs e)
    {
        int rowHandle;
        string ttradeid;
        decimal openCount;
        string message;
        // On a failed check the method returns at once; message is filled by the checker and not
        // shown here.
        if (!permissionChecker.CheckPermission(StringTable.ains(1115380303), PermissionChecker.AccessLevel.Edit, true, out message)) return;

        rowHandle = -1;
        ttradeid = string.Empty;
        openCount = 0;
        try
        {
            rowHandle = gvSale.GetSelectedRows()[0];
            ttradeid = gvSale.GetRowCellValue(rowHandle, StringTable.ains(1114684745)).ToString();
            // The value read here is not kept; if the cell is null, ToString throws and the catch
            // shows the message and stops.
            gvSale.GetRowCellValue(rowHandle, StringTable.ains(1114687429)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        openCount = 0;
        // dtOrder holds the bills of the trade that initialGrid last loaded, which is the selected
        // row's trade unless a refresh has emptied it.
        foreach (DataRow row in dtOrder.Rows)
        {
            // Balances are rounded to AppSettings.AmountRoundingDecimals places before testing, so a leftover
            // fraction smaller than that precision does not count as owing.
            if (Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114991924)]), AppSettings.AmountRoundingDecimals) > decimal.Zero)
            {
                openCount++;
            }
        }
        // openCount counts rows, so zero means every balance rounded to zero or below.
        if (openCount <= decimal.Zero)
        {
            MessageBox.Show(StringTable.ains(1115387444), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        EntryEditForm4 entryForm = new EntryEditForm4(ttradeid, StringTable.ains(1115381037), ActionKeys.SettlementEntry);
        entryForm.ShowDialog();
    }

    /// <summary>
    /// Suppresses the grid's built-in menu so that gvSale_MouseUp can show gridMenu instead.
    /// </summary>
    private void gvSale_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void gvOrder_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void posEdit_EditValueChanged(object sender, EventArgs e)
    {
        RefreshData();
    }

    private void cboPayType_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Opens the detail list for the first selected bill, keyed by the same field as the first
    /// column of dtOrder; with no bill selected it shows a message instead.
    /// </summary>
    private void btnOrderDetail_Click(object sender, EventArgs e)
    {
        int rows = -1;
        string tmpOrder = string.Empty;
        try
        {
            rows = gvOrder.GetSelectedRows()[0];
            tmpOrder = gvOrder.GetRowCellValue(rows, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        RecordListForm3 detailForm = new RecordListForm3(tmpOrder);
        detailForm.ShowDialog();
    }

    /// <summary>
    /// First point at which querying is allowed: flag is set before the call so that RefreshData
    /// does not return early.
    /// </summary>
    private void TransactionsForm_Shown(object sender, EventArgs e)
    {
        flag = true;
        RefreshData();
    }

    /// <summary>
    /// Only the pager buttons change currentPage. RefreshData disables Next on the last page and
    /// Prev on the first, which keeps the index in range.
    /// </summary>
    private void cmdNext_Click(object sender, EventArgs e)
    {
        currentPage++;
        RefreshData();
    }

    private void cmdPrev_Click(object sender, EventArgs e)
    {
        currentPage--;
        RefreshData();
    }

    /// <summary>
    /// Disposes the designer-created components along with the form.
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
    /// Creates and lays out every control, column and repository item, then wires the form's
    /// handlers, including Shown, Load, Resize, KeyDown and the grid and editor events. Several
    /// columns (colSale7, colSale8, colOrder1 to 3 and 9 to 12) get no visible index and start
    /// hidden, as do rgStatus, lblStatus, txtSaleTotal2 and txtOrderSum5 with its label.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(TransactionsForm));
        panelTop = new PanelControl();
        cboPayType = new ComboBoxEdit();
        lblStatus = new LabelControl();
        rgStatus = new RadioGroup();
        lblPos = new LabelControl();
        posEdit = new LookUpEdit();
        btnSelectPos = new SimpleButton();
        btnReset = new SimpleButton();
        btnRefresh = new SimpleButton();
        teOrderNums = new TextEdit();
        lblOrderNums = new Label();
        panelMain = new PanelControl();
        splitContainer = new SplitContainerControl();
        gridControl1 = new GridControl();
        gvSale = new GridView();
        colSale1 = new GridColumn();
        colSale2 = new GridColumn();
        colSale3 = new GridColumn();
        colSale4 = new GridColumn();
        colSale5 = new GridColumn();
        colSale6 = new GridColumn();
        colSale7 = new GridColumn();
        colSale8 = new GridColumn();
        gvSaleAlt = new GridView();
        panelPager = new Panel();
        lblPage = new Label();
        cmdNext = new SimpleButton();
        cmdPrev = new SimpleButton();
        panelSaleTotals = new Panel();
        txtSaleTotal2 = new TextEdit();
        txtSaleTotal = new TextEdit();
        gridControl2 = new GridControl();
        gvOrder = new GridView();
        colOrder1 = new GridColumn();
        colOrder2 = new GridColumn();
        colOrder3 = new GridColumn();
        colOrder4 = new GridColumn();
        colOrder5 = new GridColumn();
        repoText1 = new RepositoryItemTextEdit();
        colOrder6 = new GridColumn();
        colOrder7 = new GridColumn();
        repoAmount1 = new RepositoryItemTextEdit();
        colOrder8 = new GridColumn();
        repoCombo = new RepositoryItemComboBox();
        colOrder9 = new GridColumn();
        repoAmount2 = new RepositoryItemTextEdit();
        colOrder10 = new GridColumn();
        repoAmount3 = new RepositoryItemTextEdit();
        colOrder11 = new GridColumn();
        colOrder12 = new GridColumn();
        repoAmount4 = new RepositoryItemTextEdit();
        colOrder13 = new GridColumn();
        colOrder14 = new GridColumn();
        colOrder15 = new GridColumn();
        colOrder16 = new GridColumn();
        colOrder17 = new GridColumn();
        colOrder18 = new GridColumn();
        colOrder19 = new GridColumn();
        repoAmount5 = new RepositoryItemTextEdit();
        gvOrderAlt = new GridView();
        panelOrderTotals = new Panel();
        txtOrderSum5 = new TextEdit();
        lblOrderSum5 = new Label();
        btnOrderDetail = new SimpleButton();
        txtOrderSum4 = new TextEdit();
        lblOrderSum4 = new Label();
        lblOrderSum1 = new Label();
        txtOrderSum1 = new TextEdit();
        lblOrderSum2 = new Label();
        txtOrderSum3 = new TextEdit();
        txtOrderSum2 = new TextEdit();
        lblOrderSum3 = new Label();
        panelBottom = new PanelControl();
        btnPayment = new SimpleButton();
        btnPrint = new SimpleButton();
        panelRight = new Panel();
        btnSpare = new SimpleButton();
        btnClose = new SimpleButton();
        panelRoot = new PanelControl();
        ((ISupportInitialize)panelTop).BeginInit();
        panelTop.SuspendLayout();
        ((ISupportInitialize)cboPayType.Properties).BeginInit();
        ((ISupportInitialize)rgStatus.Properties).BeginInit();
        ((ISupportInitialize)posEdit.Properties).BeginInit();
        ((ISupportInitialize)teOrderNums.Properties).BeginInit();
        ((ISupportInitialize)panelMain).BeginInit();
        panelMain.SuspendLayout();
        ((ISupportInitialize)splitContainer).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize)gridControl1).BeginInit();
        ((ISupportInitialize)gvSale).BeginInit();
        ((ISupportInitialize)gvSaleAlt).BeginInit();
        panelPager.SuspendLayout();
        panelSaleTotals.SuspendLayout();
        ((ISupportInitialize)txtSaleTotal2.Properties).BeginInit();
        ((ISupportInitialize)txtSaleTotal.Properties).BeginInit();
        ((ISupportInitialize)gridControl2).BeginInit();
        ((ISupportInitialize)gvOrder).BeginInit();
        ((ISupportInitialize)repoText1).BeginInit();
        ((ISupportInitialize)repoAmount1).BeginInit();
        ((ISupportInitialize)repoCombo).BeginInit();
        ((ISupportInitialize)repoAmount2).BeginInit();
        ((ISupportInitialize)repoAmount3).BeginInit();
        ((ISupportInitialize)repoAmount4).BeginInit();
        ((ISupportInitialize)repoAmount5).BeginInit();
        ((ISupportInitialize)gvOrderAlt).BeginInit();
        panelOrderTotals.SuspendLayout();
        ((ISupportInitialize)txtOrderSum5.Properties).BeginInit();
        ((ISupportInitialize)txtOrderSum4.Properties).BeginInit();
        ((ISupportInitialize)txtOrderSum1.Properties).BeginInit();
        ((ISupportInitialize)txtOrderSum3.Properties).BeginInit();
        ((ISupportInitialize)txtOrderSum2.Properties).BeginInit();
        ((ISupportInitialize)panelBottom).BeginInit();
        panelBottom.SuspendLayout();
        panelRight.SuspendLayout();
        ((ISupportInitialize)panelRoot).BeginInit();
        panelRoot.SuspendLayout();
        SuspendLayout();
        // 
        // panelTop
        // 
        panelTop.BorderStyle = BorderStyles.NoBorder;
        panelTop.Controls.Add(cboPayType);
        panelTop.Controls.Add(lblStatus);
        panelTop.Controls.Add(rgStatus);
        panelTop.Controls.Add(lblPos);
        panelTop.Controls.Add(posEdit);
        panelTop.Controls.Add(btnSelectPos);
        panelTop.Controls.Add(btnReset);
        panelTop.Controls.Add(btnRefresh);
        panelTop.Controls.Add(teOrderNums);
        panelTop.Controls.Add(lblOrderNums);
        panelTop.Dock = DockStyle.Top;
        panelTop.Location = new Point(0, 0);
        panelTop.Name = StringTable.ains(1114761006);
        panelTop.Size = new Size(892, 42);
        panelTop.TabIndex = 0;
        // 
        // cboPayType
        // 
        cboPayType.Location = new Point(273, 13);
        cboPayType.Name = StringTable.ains(1115137062);
        cboPayType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboPayType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cboPayType.Size = new Size(123, 20);
        cboPayType.TabIndex = 3;
        cboPayType.SelectedIndexChanged += new EventHandler(cboPayType_SelectedIndexChanged);
        // 
        // lblStatus
        // 
        lblStatus.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblStatus.AutoSizeMode = LabelAutoSizeMode.None;
        lblStatus.Location = new Point(11, 46);
        lblStatus.Name = StringTable.ains(1114676483);
        lblStatus.Size = new Size(76, 13);
        lblStatus.TabIndex = 62;
        lblStatus.Text = StringTable.ains(1114836795);
        lblStatus.Visible = false;
        // 
        // rgStatus
        // 
        rgStatus.EditValue = StringTable.ains(1114677674);
        rgStatus.Location = new Point(89, 39);
        rgStatus.Name = StringTable.ains(1115387598);
        rgStatus.Properties.Appearance.BackColor = Color.Transparent;
        rgStatus.Properties.Appearance.Options.UseBackColor = true;
        rgStatus.Properties.BorderStyle = BorderStyles.NoBorder;
        rgStatus.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(StringTable.ains(1114677674), StringTable.ains(1115387641)),
            new RadioGroupItem(StringTable.ains(1114675122), StringTable.ains(1115387629)),
            new RadioGroupItem(StringTable.ains(1114674986), StringTable.ains(1114639145))});
        rgStatus.Size = new Size(288, 29);
        rgStatus.TabIndex = 61;
        rgStatus.Visible = false;
        rgStatus.EditValueChanged += new EventHandler(rgStatus_EditValueChanged);
        // 
        // lblPos
        // 
        lblPos.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblPos.AutoSizeMode = LabelAutoSizeMode.None;
        lblPos.Location = new Point(11, 16);
        lblPos.Name = StringTable.ains(1114757481);
        lblPos.Size = new Size(76, 13);
        lblPos.TabIndex = 0;
        lblPos.Text = StringTable.ains(1114698961);
        // 
        // posEdit
        // 
        posEdit.Location = new Point(89, 13);
        posEdit.Name = StringTable.ains(1114700555);
        posEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        posEdit.Properties.NullText = string.Empty;
        posEdit.Size = new Size(129, 20);
        posEdit.TabIndex = 1;
        posEdit.EditValueChanged += new EventHandler(posEdit_EditValueChanged);
        // 
        // btnSelectPos
        // 
        btnSelectPos.Image = (Image)resources.GetObject(StringTable.ains(1114700601));
        btnSelectPos.ImageLocation = ImageLocation.MiddleCenter;
        btnSelectPos.Location = new Point(222, 11);
        btnSelectPos.Name = StringTable.ains(1114700591);
        btnSelectPos.Size = new Size(28, 24);
        btnSelectPos.TabIndex = 2;
        btnSelectPos.TabStop = false;
        btnSelectPos.Click += new EventHandler(btnSelectPos_Click);
        // 
        // btnReset
        // 
        btnReset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnReset.Image = (Image)resources.GetObject(StringTable.ains(1114637275));
        btnReset.ImageLocation = ImageLocation.MiddleCenter;
        btnReset.Location = new Point(838, 11);
        btnReset.Name = StringTable.ains(1114637250);
        btnReset.Size = new Size(42, 24);
        btnReset.TabIndex = 7;
        btnReset.Click += new EventHandler(chongzhi_Click);
        // 
        // btnRefresh
        // 
        btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnRefresh.Image = (Image)resources.GetObject(StringTable.ains(1114637299));
        btnRefresh.ImageLocation = ImageLocation.MiddleCenter;
        btnRefresh.Location = new Point(793, 11);
        btnRefresh.Name = StringTable.ains(1114637287);
        btnRefresh.Size = new Size(42, 24);
        btnRefresh.TabIndex = 6;
        btnRefresh.Click += new EventHandler(btnRefresh_Click);
        // 
        // teOrderNums
        // 
        teOrderNums.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        teOrderNums.Location = new Point(516, 13);
        teOrderNums.Name = StringTable.ains(1114637185);
        teOrderNums.Size = new Size(271, 20);
        teOrderNums.TabIndex = 5;
        teOrderNums.Enter += new EventHandler(teOrderNums_Enter);
        teOrderNums.KeyDown += new KeyEventHandler(teOrderNums_KeyDown);
        // 
        // lblOrderNums
        // 
        lblOrderNums.Location = new Point(431, 14);
        lblOrderNums.Name = StringTable.ains(1114692573);
        lblOrderNums.Size = new Size(79, 18);
        lblOrderNums.TabIndex = 4;
        lblOrderNums.Text = StringTable.ains(1114700705);
        lblOrderNums.TextAlign = ContentAlignment.MiddleRight;
        // 
        // panelMain
        // 
        panelMain.BorderStyle = BorderStyles.NoBorder;
        panelMain.Controls.Add(splitContainer);
        panelMain.Controls.Add(panelBottom);
        panelMain.Dock = DockStyle.Fill;
        panelMain.Location = new Point(0, 42);
        panelMain.Name = StringTable.ains(1114636470);
        panelMain.Size = new Size(892, 431);
        panelMain.TabIndex = 1;
        // 
        // splitContainer
        // 
        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Horizontal = false;
        splitContainer.Location = new Point(0, 0);
        splitContainer.Name = StringTable.ains(1114653236);
        splitContainer.Panel1.Controls.Add(gridControl1);
        splitContainer.Panel1.Controls.Add(panelPager);
        splitContainer.Panel1.Text = StringTable.ains(1114653220);
        splitContainer.Panel2.Controls.Add(gridControl2);
        splitContainer.Panel2.Controls.Add(panelOrderTotals);
        splitContainer.Panel2.Text = StringTable.ains(1114653393);
        splitContainer.Size = new Size(892, 395);
        splitContainer.SplitterPosition = 225;
        splitContainer.TabIndex = 2;
        // 
        // gridControl1
        // 
        gridControl1.Dock = DockStyle.Fill;
        gridControl1.Location = new Point(0, 0);
        gridControl1.MainView = gvSale;
        gridControl1.Name = StringTable.ains(1114654059);
        gridControl1.Size = new Size(892, 195);
        gridControl1.TabIndex = 9;
        gridControl1.ViewCollection.AddRange(new BaseView[] { gvSale, gvSaleAlt });
        // 
        // gvSale
        // 
        gvSale.Columns.AddRange(new GridColumn[] { colSale1, colSale2, colSale3, colSale4, colSale5, colSale6, colSale7, colSale8 });
        gvSale.GridControl = gridControl1;
        gvSale.Name = StringTable.ains(1114653977);
        gvSale.OptionsNavigation.AutoMoveRowFocus = false;
        gvSale.OptionsNavigation.UseTabKey = false;
        gvSale.OptionsPrint.AutoWidth = false;
        gvSale.OptionsSelection.MultiSelect = true;
        gvSale.OptionsView.ShowGroupPanel = false;
        gvSale.PopupMenuShowing += new PopupMenuShowingEventHandler(gvSale_PopupMenuShowing);
        gvSale.SelectionChanged += new SelectionChangedEventHandler(gvSale_SelectionChanged);
        gvSale.MouseUp += new MouseEventHandler(gvSale_MouseUp);
        // 
        // colSale1
        // 
        colSale1.AppearanceHeader.Options.UseTextOptions = true;
        colSale1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale1.Caption = StringTable.ains(1114686184);
        colSale1.FieldName = StringTable.ains(1114684745);
        colSale1.Name = StringTable.ains(1115387547);
        colSale1.OptionsColumn.AllowEdit = false;
        colSale1.OptionsFilter.AllowAutoFilter = false;
        colSale1.OptionsFilter.AllowFilter = false;
        colSale1.Visible = true;
        colSale1.VisibleIndex = 0;
        colSale1.Width = 88;
        // 
        // colSale2
        // 
        colSale2.AppearanceHeader.Options.UseTextOptions = true;
        colSale2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale2.Caption = StringTable.ains(1114686090);
        colSale2.FieldName = StringTable.ains(1114679850);
        colSale2.Name = StringTable.ains(1114644374);
        colSale2.OptionsColumn.AllowEdit = false;
        colSale2.OptionsFilter.AllowAutoFilter = false;
        colSale2.OptionsFilter.AllowFilter = false;
        colSale2.Visible = true;
        colSale2.VisibleIndex = 1;
        colSale2.Width = 72;
        // 
        // colSale3
        // 
        colSale3.AppearanceHeader.Options.UseTextOptions = true;
        colSale3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale3.Caption = StringTable.ains(1114834493);
        colSale3.FieldName = StringTable.ains(1115140411);
        colSale3.Name = StringTable.ains(1115387520);
        colSale3.OptionsColumn.AllowEdit = false;
        colSale3.OptionsFilter.AllowAutoFilter = false;
        colSale3.OptionsFilter.AllowFilter = false;
        colSale3.Visible = true;
        colSale3.VisibleIndex = 2;
        colSale3.Width = 38;
        // 
        // colSale4
        // 
        colSale4.AppearanceHeader.Options.UseTextOptions = true;
        colSale4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale4.Caption = StringTable.ains(1115387571);
        colSale4.FieldName = StringTable.ains(1114735476);
        colSale4.Name = StringTable.ains(1115387555);
        colSale4.OptionsColumn.AllowEdit = false;
        colSale4.OptionsFilter.AllowAutoFilter = false;
        colSale4.OptionsFilter.AllowFilter = false;
        colSale4.Visible = true;
        colSale4.VisibleIndex = 3;
        colSale4.Width = 77;
        // 
        // colSale5
        // 
        colSale5.AppearanceHeader.Options.UseTextOptions = true;
        colSale5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale5.Caption = StringTable.ains(1114682340);
        colSale5.FieldName = StringTable.ains(1114646133);
        colSale5.Name = StringTable.ains(1115387720);
        colSale5.OptionsColumn.AllowEdit = false;
        colSale5.OptionsFilter.AllowAutoFilter = false;
        colSale5.OptionsFilter.AllowFilter = false;
        colSale5.Visible = true;
        colSale5.VisibleIndex = 4;
        colSale5.Width = 190;
        // 
        // colSale6
        // 
        colSale6.AppearanceCell.Options.UseTextOptions = true;
        colSale6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colSale6.AppearanceHeader.Options.UseTextOptions = true;
        colSale6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale6.Caption = StringTable.ains(1114637804);
        colSale6.FieldName = StringTable.ains(1114982423);
        colSale6.Name = StringTable.ains(1115387774);
        colSale6.OptionsColumn.AllowEdit = false;
        colSale6.OptionsFilter.AllowAutoFilter = false;
        colSale6.OptionsFilter.AllowFilter = false;
        colSale6.Visible = true;
        colSale6.VisibleIndex = 5;
        colSale6.Width = 100;
        // 
        // colSale7
        // 
        colSale7.AppearanceCell.Options.UseTextOptions = true;
        colSale7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colSale7.AppearanceHeader.Options.UseTextOptions = true;
        colSale7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale7.Caption = StringTable.ains(1115387749);
        colSale7.FieldName = StringTable.ains(1114955644);
        colSale7.Name = StringTable.ains(1115387658);
        colSale7.OptionsColumn.AllowEdit = false;
        colSale7.OptionsColumn.AllowSort = DefaultBoolean.False;
        colSale7.OptionsColumn.ReadOnly = true;
        colSale7.OptionsFilter.AllowAutoFilter = false;
        colSale7.OptionsFilter.AllowFilter = false;
        colSale7.Width = 100;
        // 
        // colSale8
        // 
        colSale8.AppearanceCell.Options.UseTextOptions = true;
        colSale8.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colSale8.AppearanceHeader.Options.UseTextOptions = true;
        colSale8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSale8.Caption = StringTable.ains(1115368083);
        colSale8.FieldName = StringTable.ains(1114955630);
        colSale8.Name = StringTable.ains(1115387711);
        colSale8.OptionsColumn.AllowEdit = false;
        colSale8.OptionsFilter.AllowAutoFilter = false;
        colSale8.OptionsFilter.AllowFilter = false;
        colSale8.Width = 100;
        // 
        // gvSaleAlt
        // 
        gvSaleAlt.GridControl = gridControl1;
        gvSaleAlt.Name = StringTable.ains(1114641404);
        // 
        // panelPager
        // 
        panelPager.Controls.Add(lblPage);
        panelPager.Controls.Add(cmdNext);
        panelPager.Controls.Add(cmdPrev);
        panelPager.Controls.Add(panelSaleTotals);
        panelPager.Dock = DockStyle.Bottom;
        panelPager.Location = new Point(0, 195);
        panelPager.Name = StringTable.ains(1114686948);
        panelPager.Size = new Size(892, 30);
        panelPager.TabIndex = 6;
        // 
        // lblPage
        // 
        lblPage.Location = new Point(42, 6);
        lblPage.Name = StringTable.ains(1114637221);
        lblPage.Size = new Size(72, 18);
        lblPage.TabIndex = 3;
        lblPage.Text = StringTable.ains(1114636373);
        lblPage.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // cmdNext
        // 
        cmdNext.Image = (Image)resources.GetObject(StringTable.ains(1114636486));
        cmdNext.Location = new Point(117, 4);
        cmdNext.Name = StringTable.ains(1114636525);
        cmdNext.Size = new Size(30, 23);
        cmdNext.TabIndex = 4;
        cmdNext.Click += new EventHandler(cmdNext_Click);
        // 
        // cmdPrev
        // 
        cmdPrev.Image = (Image)resources.GetObject(StringTable.ains(1114636446));
        cmdPrev.Location = new Point(9, 4);
        cmdPrev.Name = StringTable.ains(1114636421);
        cmdPrev.Size = new Size(30, 23);
        cmdPrev.TabIndex = 2;
        cmdPrev.Click += new EventHandler(cmdPrev_Click);
        // 
        // panelSaleTotals
        // 
        panelSaleTotals.Controls.Add(txtSaleTotal2);
        panelSaleTotals.Controls.Add(txtSaleTotal);
        panelSaleTotals.Dock = DockStyle.Right;
        panelSaleTotals.Location = new Point(615, 0);
        panelSaleTotals.Name = StringTable.ains(1115387684);
        panelSaleTotals.Size = new Size(277, 30);
        panelSaleTotals.TabIndex = 0;
        // 
        // txtSaleTotal2
        // 
        txtSaleTotal2.Enabled = false;
        txtSaleTotal2.Location = new Point(144, 5);
        txtSaleTotal2.Name = StringTable.ains(1115387871);
        txtSaleTotal2.Properties.Appearance.Options.UseTextOptions = true;
        txtSaleTotal2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtSaleTotal2.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtSaleTotal2.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtSaleTotal2.Size = new Size(126, 20);
        txtSaleTotal2.TabIndex = 1;
        txtSaleTotal2.Visible = false;
        // 
        // txtSaleTotal
        // 
        txtSaleTotal.Enabled = false;
        txtSaleTotal.Location = new Point(144, 5);
        txtSaleTotal.Name = StringTable.ains(1115387854);
        txtSaleTotal.Properties.Appearance.Options.UseTextOptions = true;
        txtSaleTotal.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtSaleTotal.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtSaleTotal.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtSaleTotal.Size = new Size(126, 20);
        txtSaleTotal.TabIndex = 0;
        // 
        // gridControl2
        // 
        gridControl2.Dock = DockStyle.Fill;
        gridControl2.Location = new Point(0, 0);
        gridControl2.MainView = gvOrder;
        gridControl2.Name = StringTable.ains(1114654092);
        gridControl2.RepositoryItems.AddRange(new RepositoryItem[] { repoAmount1, repoAmount2, repoAmount3, repoAmount5, repoAmount4, repoCombo, repoText1 });
        gridControl2.Size = new Size(892, 117);
        gridControl2.TabIndex = 8;
        gridControl2.ViewCollection.AddRange(new BaseView[] { gvOrder, gvOrderAlt });
        // 
        // gvOrder
        // 
        gvOrder.Columns.AddRange(new GridColumn[] {
            colOrder1, colOrder2, colOrder3, colOrder4, colOrder5, colOrder6, colOrder7, colOrder8, colOrder9, colOrder10,
            colOrder11, colOrder12, colOrder13, colOrder14, colOrder15, colOrder16, colOrder17, colOrder18, colOrder19});
        gvOrder.GridControl = gridControl2;
        gvOrder.Name = StringTable.ains(1114654138);
        gvOrder.OptionsNavigation.AutoMoveRowFocus = false;
        gvOrder.OptionsNavigation.UseTabKey = false;
        gvOrder.OptionsPrint.AutoWidth = false;
        gvOrder.OptionsSelection.MultiSelect = true;
        gvOrder.OptionsView.ShowGroupPanel = false;
        gvOrder.PopupMenuShowing += new PopupMenuShowingEventHandler(gvOrder_PopupMenuShowing);
        // 
        // colOrder1
        // 
        colOrder1.Caption = StringTable.ains(1114641807);
        colOrder1.FieldName = StringTable.ains(1114679833);
        colOrder1.Name = StringTable.ains(1114641855);
        colOrder1.Width = 32;
        // 
        // colOrder2
        // 
        colOrder2.Caption = StringTable.ains(1114769599);
        colOrder2.FieldName = StringTable.ains(1114769599);
        colOrder2.Name = StringTable.ains(1115377011);
        // 
        // colOrder3
        // 
        colOrder3.Caption = StringTable.ains(1114682231);
        colOrder3.FieldName = StringTable.ains(1114682231);
        colOrder3.Name = StringTable.ains(1115376995);
        // 
        // colOrder4
        // 
        colOrder4.AppearanceHeader.Options.UseTextOptions = true;
        colOrder4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder4.Caption = StringTable.ains(1114640960);
        colOrder4.FieldName = StringTable.ains(1114698683);
        colOrder4.Name = StringTable.ains(1114641017);
        colOrder4.OptionsColumn.AllowEdit = false;
        colOrder4.OptionsColumn.AllowFocus = false;
        colOrder4.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder4.OptionsColumn.ReadOnly = true;
        colOrder4.OptionsFilter.AllowAutoFilter = false;
        colOrder4.OptionsFilter.AllowFilter = false;
        colOrder4.Visible = true;
        colOrder4.VisibleIndex = 0;
        colOrder4.Width = 23;
        // 
        // colOrder5
        // 
        colOrder5.AppearanceHeader.Options.UseTextOptions = true;
        colOrder5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder5.Caption = StringTable.ains(1114737465);
        colOrder5.ColumnEdit = repoText1;
        colOrder5.FieldName = StringTable.ains(1114663675);
        colOrder5.Name = StringTable.ains(1114737449);
        colOrder5.OptionsColumn.AllowEdit = false;
        colOrder5.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder5.OptionsFilter.AllowAutoFilter = false;
        colOrder5.OptionsFilter.AllowFilter = false;
        colOrder5.Visible = true;
        colOrder5.VisibleIndex = 1;
        colOrder5.Width = 63;
        // 
        // repoText1
        // 
        repoText1.AutoHeight = false;
        repoText1.Name = StringTable.ains(1114757604);
        // 
        // colOrder6
        // 
        colOrder6.AppearanceHeader.Options.UseTextOptions = true;
        colOrder6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder6.Caption = StringTable.ains(1114686122);
        colOrder6.FieldName = StringTable.ains(1114645252);
        colOrder6.Name = StringTable.ains(1114643526);
        colOrder6.OptionsColumn.AllowEdit = false;
        colOrder6.OptionsColumn.AllowFocus = false;
        colOrder6.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder6.OptionsColumn.ReadOnly = true;
        colOrder6.OptionsFilter.AllowAutoFilter = false;
        colOrder6.OptionsFilter.AllowFilter = false;
        colOrder6.Visible = true;
        colOrder6.VisibleIndex = 2;
        colOrder6.Width = 146;
        // 
        // colOrder7
        // 
        colOrder7.AppearanceHeader.Options.UseTextOptions = true;
        colOrder7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder7.Caption = StringTable.ains(1115382345);
        colOrder7.ColumnEdit = repoAmount1;
        colOrder7.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colOrder7.DisplayFormat.FormatType = FormatType.Numeric;
        colOrder7.FieldName = StringTable.ains(1114698715);
        colOrder7.Name = StringTable.ains(1114737652);
        colOrder7.OptionsColumn.AllowEdit = false;
        colOrder7.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder7.OptionsFilter.AllowAutoFilter = false;
        colOrder7.OptionsFilter.AllowFilter = false;
        colOrder7.Visible = true;
        colOrder7.VisibleIndex = 3;
        colOrder7.Width = 80;
        // 
        // repoAmount1
        // 
        repoAmount1.AutoHeight = false;
        repoAmount1.Mask.EditMask = StringTable.ains(1114674954);
        repoAmount1.Mask.MaskType = MaskType.Numeric;
        repoAmount1.Name = StringTable.ains(1114757526);
        // 
        // colOrder8
        // 
        colOrder8.AppearanceHeader.Options.UseTextOptions = true;
        colOrder8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder8.Caption = StringTable.ains(1114663655);
        colOrder8.ColumnEdit = repoCombo;
        colOrder8.FieldName = StringTable.ains(1114663655);
        colOrder8.Name = StringTable.ains(1114737553);
        colOrder8.OptionsColumn.AllowEdit = false;
        colOrder8.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder8.OptionsFilter.AllowAutoFilter = false;
        colOrder8.OptionsFilter.AllowFilter = false;
        colOrder8.Visible = true;
        colOrder8.VisibleIndex = 4;
        colOrder8.Width = 64;
        // 
        // repoCombo
        // 
        repoCombo.AutoHeight = false;
        repoCombo.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repoCombo.Name = StringTable.ains(1114757561);
        // 
        // colOrder9
        // 
        colOrder9.AppearanceHeader.Options.UseTextOptions = true;
        colOrder9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder9.Caption = StringTable.ains(1114663786);
        colOrder9.ColumnEdit = repoAmount2;
        colOrder9.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colOrder9.DisplayFormat.FormatType = FormatType.Numeric;
        colOrder9.FieldName = StringTable.ains(1114663786);
        colOrder9.Name = StringTable.ains(1114737540);
        colOrder9.OptionsColumn.AllowEdit = false;
        colOrder9.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder9.OptionsFilter.AllowAutoFilter = false;
        colOrder9.OptionsFilter.AllowFilter = false;
        colOrder9.Width = 70;
        // 
        // repoAmount2
        // 
        repoAmount2.AutoHeight = false;
        repoAmount2.Mask.EditMask = StringTable.ains(1114674954);
        repoAmount2.Mask.MaskType = MaskType.Numeric;
        repoAmount2.Name = StringTable.ains(1114757545);
        // 
        // colOrder10
        // 
        colOrder10.AppearanceHeader.Options.UseTextOptions = true;
        colOrder10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder10.Caption = StringTable.ains(1114760798);
        colOrder10.ColumnEdit = repoAmount3;
        colOrder10.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colOrder10.DisplayFormat.FormatType = FormatType.Numeric;
        colOrder10.FieldName = StringTable.ains(1114760780);
        colOrder10.Name = StringTable.ains(1114760827);
        colOrder10.OptionsColumn.AllowEdit = false;
        colOrder10.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder10.OptionsFilter.AllowAutoFilter = false;
        colOrder10.OptionsFilter.AllowFilter = false;
        colOrder10.Width = 34;
        // 
        // repoAmount3
        // 
        repoAmount3.AutoHeight = false;
        repoAmount3.Mask.EditMask = StringTable.ains(1114674954);
        repoAmount3.Mask.MaskType = MaskType.Numeric;
        repoAmount3.Name = StringTable.ains(1114760811);
        // 
        // colOrder11
        // 
        colOrder11.AppearanceHeader.Options.UseTextOptions = true;
        colOrder11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder11.Caption = StringTable.ains(1114637804);
        colOrder11.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colOrder11.DisplayFormat.FormatType = FormatType.Numeric;
        colOrder11.FieldName = StringTable.ains(1114637804);
        colOrder11.Name = StringTable.ains(1114760734);
        colOrder11.OptionsColumn.AllowEdit = false;
        colOrder11.OptionsColumn.AllowFocus = false;
        colOrder11.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder11.OptionsColumn.ReadOnly = true;
        colOrder11.OptionsFilter.AllowAutoFilter = false;
        colOrder11.OptionsFilter.AllowFilter = false;
        colOrder11.Width = 90;
        // 
        // colOrder12
        // 
        colOrder12.Caption = StringTable.ains(1115376947);
        colOrder12.ColumnEdit = repoAmount4;
        colOrder12.DisplayFormat.FormatString = StringTable.ains(1114760766);
        colOrder12.DisplayFormat.FormatType = FormatType.Numeric;
        colOrder12.FieldName = StringTable.ains(1114760759);
        colOrder12.Name = StringTable.ains(1114760739);
        colOrder12.OptionsColumn.AllowEdit = false;
        colOrder12.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder12.OptionsFilter.AllowAutoFilter = false;
        colOrder12.OptionsFilter.AllowFilter = false;
        colOrder12.OptionsFilter.ImmediateUpdateAutoFilter = false;
        colOrder12.Width = 25;
        // 
        // repoAmount4
        // 
        repoAmount4.AutoHeight = false;
        repoAmount4.Mask.EditMask = StringTable.ains(1114674954);
        repoAmount4.Mask.MaskType = MaskType.Numeric;
        repoAmount4.Name = StringTable.ains(1114760915);
        // 
        // colOrder13
        // 
        colOrder13.AppearanceCell.Options.UseTextOptions = true;
        colOrder13.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colOrder13.AppearanceHeader.Options.UseTextOptions = true;
        colOrder13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder13.Caption = StringTable.ains(1115387901);
        colOrder13.FieldName = StringTable.ains(1115383019);
        colOrder13.Name = StringTable.ains(1115387887);
        colOrder13.OptionsColumn.AllowEdit = false;
        colOrder13.OptionsFilter.AllowAutoFilter = false;
        colOrder13.OptionsFilter.AllowFilter = false;
        colOrder13.Visible = true;
        colOrder13.VisibleIndex = 5;
        // 
        // colOrder14
        // 
        colOrder14.AppearanceCell.BackColor = Color.FromArgb(255, 192, 192);
        colOrder14.AppearanceCell.Options.UseBackColor = true;
        colOrder14.AppearanceCell.Options.UseTextOptions = true;
        colOrder14.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colOrder14.AppearanceHeader.Options.UseTextOptions = true;
        colOrder14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder14.Caption = StringTable.ains(1115387793);
        colOrder14.FieldName = StringTable.ains(1115383015);
        colOrder14.Name = StringTable.ains(1115387779);
        colOrder14.OptionsColumn.AllowEdit = false;
        colOrder14.OptionsFilter.AllowAutoFilter = false;
        colOrder14.OptionsFilter.AllowFilter = false;
        colOrder14.Visible = true;
        colOrder14.VisibleIndex = 6;
        colOrder14.Width = 80;
        // 
        // colOrder15
        // 
        colOrder15.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
        colOrder15.AppearanceCell.Options.UseBackColor = true;
        colOrder15.AppearanceCell.Options.UseTextOptions = true;
        colOrder15.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colOrder15.AppearanceHeader.Options.UseTextOptions = true;
        colOrder15.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder15.Caption = StringTable.ains(1115385785);
        colOrder15.FieldName = StringTable.ains(1115385785);
        colOrder15.Name = StringTable.ains(1115387818);
        colOrder15.OptionsColumn.AllowEdit = false;
        colOrder15.OptionsFilter.AllowAutoFilter = false;
        colOrder15.OptionsFilter.AllowFilter = false;
        colOrder15.Visible = true;
        colOrder15.VisibleIndex = 7;
        // 
        // colOrder16
        // 
        colOrder16.AppearanceCell.BackColor = Color.FromArgb(128, 255, 128);
        colOrder16.AppearanceCell.Options.UseBackColor = true;
        colOrder16.AppearanceCell.Options.UseTextOptions = true;
        colOrder16.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colOrder16.AppearanceHeader.Options.UseTextOptions = true;
        colOrder16.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder16.Caption = StringTable.ains(1115386975);
        colOrder16.FieldName = StringTable.ains(1114642862);
        colOrder16.Name = StringTable.ains(1115386946);
        colOrder16.OptionsColumn.AllowEdit = false;
        colOrder16.OptionsFilter.AllowAutoFilter = false;
        colOrder16.OptionsFilter.AllowFilter = false;
        colOrder16.Visible = true;
        colOrder16.VisibleIndex = 8;
        colOrder16.Width = 80;
        // 
        // colOrder17
        // 
        colOrder17.AppearanceCell.BackColor = Color.FromArgb(128, 128, 255);
        colOrder17.AppearanceCell.Options.UseBackColor = true;
        colOrder17.AppearanceHeader.Options.UseTextOptions = true;
        colOrder17.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder17.Caption = StringTable.ains(1115386997);
        colOrder17.FieldName = StringTable.ains(1114991924);
        colOrder17.Name = StringTable.ains(1115386976);
        colOrder17.OptionsColumn.AllowEdit = false;
        colOrder17.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrder17.OptionsFilter.AllowAutoFilter = false;
        colOrder17.OptionsFilter.AllowFilter = false;
        colOrder17.Visible = true;
        colOrder17.VisibleIndex = 9;
        // 
        // colOrder18
        // 
        colOrder18.AppearanceCell.BackColor = Color.FromArgb(255, 128, 255);
        colOrder18.AppearanceCell.Options.UseBackColor = true;
        colOrder18.AppearanceCell.Options.UseTextOptions = true;
        colOrder18.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colOrder18.AppearanceHeader.Options.UseTextOptions = true;
        colOrder18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder18.Caption = StringTable.ains(1115018339);
        colOrder18.FieldName = StringTable.ains(1115382920);
        colOrder18.Name = StringTable.ains(1115382500);
        colOrder18.OptionsColumn.AllowEdit = false;
        colOrder18.OptionsColumn.ReadOnly = true;
        colOrder18.OptionsFilter.AllowAutoFilter = false;
        colOrder18.OptionsFilter.AllowFilter = false;
        colOrder18.Visible = true;
        colOrder18.VisibleIndex = 10;
        colOrder18.Width = 80;
        // 
        // colOrder19
        // 
        colOrder19.AppearanceCell.BackColor = Color.FromArgb(255, 192, 128);
        colOrder19.AppearanceCell.Options.UseBackColor = true;
        colOrder19.AppearanceCell.Options.UseTextOptions = true;
        colOrder19.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        colOrder19.AppearanceHeader.Options.UseTextOptions = true;
        colOrder19.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrder19.Caption = StringTable.ains(1114913713);
        colOrder19.FieldName = StringTable.ains(1114913713);
        colOrder19.Name = StringTable.ains(1115129545);
        colOrder19.OptionsColumn.AllowEdit = false;
        colOrder19.OptionsFilter.AllowAutoFilter = false;
        colOrder19.OptionsFilter.AllowFilter = false;
        colOrder19.Visible = true;
        colOrder19.VisibleIndex = 11;
        colOrder19.Width = 80;
        // 
        // repoAmount5
        // 
        repoAmount5.Appearance.Options.UseTextOptions = true;
        repoAmount5.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        repoAmount5.AutoHeight = false;
        repoAmount5.DisplayFormat.FormatString = StringTable.ains(1114674954);
        repoAmount5.DisplayFormat.FormatType = FormatType.Numeric;
        repoAmount5.Mask.EditMask = StringTable.ains(1114674954);
        repoAmount5.Mask.MaskType = MaskType.Numeric;
        repoAmount5.Name = StringTable.ains(1114761017);
        // 
        // gvOrderAlt
        // 
        gvOrderAlt.GridControl = gridControl2;
        gvOrderAlt.Name = StringTable.ains(1114701215);
        // 
        // panelOrderTotals
        // 
        panelOrderTotals.Controls.Add(txtOrderSum5);
        panelOrderTotals.Controls.Add(lblOrderSum5);
        panelOrderTotals.Controls.Add(btnOrderDetail);
        panelOrderTotals.Controls.Add(txtOrderSum4);
        panelOrderTotals.Controls.Add(lblOrderSum4);
        panelOrderTotals.Controls.Add(lblOrderSum1);
        panelOrderTotals.Controls.Add(txtOrderSum1);
        panelOrderTotals.Controls.Add(lblOrderSum2);
        panelOrderTotals.Controls.Add(txtOrderSum3);
        panelOrderTotals.Controls.Add(txtOrderSum2);
        panelOrderTotals.Controls.Add(lblOrderSum3);
        panelOrderTotals.Dock = DockStyle.Bottom;
        panelOrderTotals.Location = new Point(0, 117);
        panelOrderTotals.Name = StringTable.ains(1114686880);
        panelOrderTotals.Size = new Size(892, 41);
        panelOrderTotals.TabIndex = 7;
        // 
        // txtOrderSum5
        // 
        txtOrderSum5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        txtOrderSum5.Enabled = false;
        txtOrderSum5.Location = new Point(271, 5);
        txtOrderSum5.Name = StringTable.ains(1115386897);
        txtOrderSum5.Properties.Appearance.Options.UseTextOptions = true;
        txtOrderSum5.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtOrderSum5.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtOrderSum5.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtOrderSum5.Size = new Size(70, 20);
        txtOrderSum5.TabIndex = 65;
        txtOrderSum5.Visible = false;
        // 
        // lblOrderSum5
        // 
        lblOrderSum5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblOrderSum5.Location = new Point(206, 5);
        lblOrderSum5.Name = StringTable.ains(1114693549);
        lblOrderSum5.Size = new Size(59, 18);
        lblOrderSum5.TabIndex = 66;
        lblOrderSum5.Text = StringTable.ains(1115386883);
        lblOrderSum5.TextAlign = ContentAlignment.MiddleRight;
        lblOrderSum5.Visible = false;
        // 
        // btnOrderDetail
        // 
        btnOrderDetail.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        btnOrderDetail.Appearance.ForeColor = Color.Black;
        btnOrderDetail.Appearance.Options.UseFont = true;
        btnOrderDetail.Appearance.Options.UseForeColor = true;
        btnOrderDetail.Image = (Image)resources.GetObject(StringTable.ains(1115386932));
        btnOrderDetail.Location = new Point(9, 5);
        btnOrderDetail.Name = StringTable.ains(1115387098);
        btnOrderDetail.Size = new Size(105, 30);
        btnOrderDetail.TabIndex = 64;
        btnOrderDetail.Text = StringTable.ains(1115387082);
        btnOrderDetail.Click += new EventHandler(btnOrderDetail_Click);
        // 
        // txtOrderSum4
        // 
        txtOrderSum4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        txtOrderSum4.Enabled = false;
        txtOrderSum4.Location = new Point(533, 5);
        txtOrderSum4.Name = StringTable.ains(1115387134);
        txtOrderSum4.Properties.Appearance.Options.UseTextOptions = true;
        txtOrderSum4.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtOrderSum4.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtOrderSum4.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtOrderSum4.Size = new Size(70, 20);
        txtOrderSum4.TabIndex = 62;
        // 
        // lblOrderSum4
        // 
        lblOrderSum4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblOrderSum4.Location = new Point(478, 5);
        lblOrderSum4.Name = StringTable.ains(1114692529);
        lblOrderSum4.Size = new Size(53, 18);
        lblOrderSum4.TabIndex = 63;
        lblOrderSum4.Text = StringTable.ains(1115387116);
        lblOrderSum4.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblOrderSum1
        // 
        lblOrderSum1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblOrderSum1.Location = new Point(761, 5);
        lblOrderSum1.Name = StringTable.ains(1114693770);
        lblOrderSum1.Size = new Size(48, 18);
        lblOrderSum1.TabIndex = 6;
        lblOrderSum1.Text = StringTable.ains(1115387033);
        lblOrderSum1.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtOrderSum1
        // 
        txtOrderSum1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        txtOrderSum1.Enabled = false;
        txtOrderSum1.Location = new Point(815, 5);
        txtOrderSum1.Name = StringTable.ains(1115387030);
        txtOrderSum1.Properties.Appearance.Options.UseTextOptions = true;
        txtOrderSum1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtOrderSum1.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtOrderSum1.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtOrderSum1.Size = new Size(70, 20);
        txtOrderSum1.TabIndex = 5;
        // 
        // lblOrderSum2
        // 
        lblOrderSum2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblOrderSum2.Location = new Point(615, 5);
        lblOrderSum2.Name = StringTable.ains(1114692497);
        lblOrderSum2.Size = new Size(69, 18);
        lblOrderSum2.TabIndex = 4;
        lblOrderSum2.Text = StringTable.ains(1114862587);
        lblOrderSum2.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtOrderSum3
        // 
        txtOrderSum3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        txtOrderSum3.Enabled = false;
        txtOrderSum3.Location = new Point(402, 5);
        txtOrderSum3.Name = StringTable.ains(1115387064);
        txtOrderSum3.Properties.Appearance.Options.UseTextOptions = true;
        txtOrderSum3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtOrderSum3.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtOrderSum3.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtOrderSum3.Size = new Size(70, 20);
        txtOrderSum3.TabIndex = 1;
        // 
        // txtOrderSum2
        // 
        txtOrderSum2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        txtOrderSum2.Enabled = false;
        txtOrderSum2.Location = new Point(690, 5);
        txtOrderSum2.Name = StringTable.ains(1115387052);
        txtOrderSum2.Properties.Appearance.Options.UseTextOptions = true;
        txtOrderSum2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtOrderSum2.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtOrderSum2.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtOrderSum2.Size = new Size(70, 20);
        txtOrderSum2.TabIndex = 3;
        // 
        // lblOrderSum3
        // 
        lblOrderSum3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblOrderSum3.Location = new Point(347, 5);
        lblOrderSum3.Name = StringTable.ains(1114692580);
        lblOrderSum3.Size = new Size(53, 18);
        lblOrderSum3.TabIndex = 2;
        lblOrderSum3.Text = StringTable.ains(1115387219);
        lblOrderSum3.TextAlign = ContentAlignment.MiddleRight;
        // 
        // panelBottom
        // 
        panelBottom.BorderStyle = BorderStyles.NoBorder;
        panelBottom.Controls.Add(btnPayment);
        panelBottom.Controls.Add(btnPrint);
        panelBottom.Controls.Add(panelRight);
        panelBottom.Dock = DockStyle.Bottom;
        panelBottom.Location = new Point(0, 395);
        panelBottom.Name = StringTable.ains(1114780122);
        panelBottom.Size = new Size(892, 36);
        panelBottom.TabIndex = 0;
        // 
        // btnPayment
        // 
        btnPayment.Appearance.Font = new Font(StringTable.ains(1114677807), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        btnPayment.Appearance.ForeColor = Color.DarkRed;
        btnPayment.Appearance.Options.UseFont = true;
        btnPayment.Appearance.Options.UseForeColor = true;
        btnPayment.Image = (Image)resources.GetObject(StringTable.ains(1115368309));
        btnPayment.Location = new Point(144, 6);
        btnPayment.Name = StringTable.ains(1115368218);
        btnPayment.Size = new Size(124, 24);
        btnPayment.TabIndex = 3;
        btnPayment.Text = StringTable.ains(1115385768);
        btnPayment.Click += new EventHandler(btnPayment_Click);
        // 
        // btnPrint
        // 
        btnPrint.Image = (Image)resources.GetObject(StringTable.ains(1114686724));
        btnPrint.Location = new Point(12, 6);
        btnPrint.Name = StringTable.ains(1114686761);
        btnPrint.Size = new Size(102, 24);
        btnPrint.TabIndex = 33;
        btnPrint.Text = StringTable.ains(1114686936);
        btnPrint.Click += new EventHandler(btnPrint_Click);
        // 
        // panelRight
        // 
        panelRight.Controls.Add(btnSpare);
        panelRight.Controls.Add(btnClose);
        panelRight.Dock = DockStyle.Right;
        panelRight.Location = new Point(706, 0);
        panelRight.Name = StringTable.ains(1114701199);
        panelRight.Size = new Size(186, 36);
        panelRight.TabIndex = 5;
        // 
        // btnSpare
        // 
        btnSpare.Image = (Image)resources.GetObject(StringTable.ains(1114636299));
        btnSpare.Location = new Point(6, 6);
        btnSpare.Name = StringTable.ains(1114636336);
        btnSpare.Size = new Size(84, 24);
        btnSpare.TabIndex = 0;
        btnSpare.Text = StringTable.ains(1114636335);
        // 
        // btnClose
        // 
        btnClose.Image = (Image)resources.GetObject(StringTable.ains(1114686932));
        btnClose.Location = new Point(95, 6);
        btnClose.Name = StringTable.ains(1114686969);
        btnClose.Size = new Size(84, 24);
        btnClose.TabIndex = 1;
        btnClose.Text = StringTable.ains(1114686952);
        btnClose.Click += new EventHandler(btnClose_Click);
        // 
        // panelRoot
        // 
        panelRoot.BorderStyle = BorderStyles.NoBorder;
        panelRoot.Controls.Add(panelMain);
        panelRoot.Controls.Add(panelTop);
        panelRoot.Dock = DockStyle.Fill;
        panelRoot.Location = new Point(0, 0);
        panelRoot.Name = StringTable.ains(1114636634);
        panelRoot.Size = new Size(892, 473);
        panelRoot.TabIndex = 0;
        // 
        // TransactionsForm
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(892, 473);
        Controls.Add(panelRoot);
        Icon = (Icon)resources.GetObject(StringTable.ains(1114676726));
        KeyPreview = true;
        Name = StringTable.ains(1115387202);
        Text = StringTable.ains(1115387253);
        FormClosing += new FormClosingEventHandler(TransactionsForm_FormClosing);
        Load += new EventHandler(form_Load);
        Shown += new EventHandler(TransactionsForm_Shown);
        KeyDown += new KeyEventHandler(TransactionsForm_KeyDown);
        Resize += new EventHandler(form_Resize);
        ((ISupportInitialize)panelTop).EndInit();
        panelTop.ResumeLayout(false);
        ((ISupportInitialize)cboPayType.Properties).EndInit();
        ((ISupportInitialize)rgStatus.Properties).EndInit();
        ((ISupportInitialize)posEdit.Properties).EndInit();
        ((ISupportInitialize)teOrderNums.Properties).EndInit();
        ((ISupportInitialize)panelMain).EndInit();
        panelMain.ResumeLayout(false);
        ((ISupportInitialize)splitContainer).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize)gridControl1).EndInit();
        ((ISupportInitialize)gvSale).EndInit();
        ((ISupportInitialize)gvSaleAlt).EndInit();
        panelPager.ResumeLayout(false);
        panelSaleTotals.ResumeLayout(false);
        ((ISupportInitialize)txtSaleTotal2.Properties).EndInit();
        ((ISupportInitialize)txtSaleTotal.Properties).EndInit();
        ((ISupportInitialize)gridControl2).EndInit();
        ((ISupportInitialize)gvOrder).EndInit();
        ((ISupportInitialize)repoText1).EndInit();
        ((ISupportInitialize)repoAmount1).EndInit();
        ((ISupportInitialize)repoCombo).EndInit();
        ((ISupportInitialize)repoAmount2).EndInit();
        ((ISupportInitialize)repoAmount3).EndInit();
        ((ISupportInitialize)repoAmount4).EndInit();
        ((ISupportInitialize)repoAmount5).EndInit();
        ((ISupportInitialize)gvOrderAlt).EndInit();
        panelOrderTotals.ResumeLayout(false);
        ((ISupportInitialize)txtOrderSum5.Properties).EndInit();
        ((ISupportInitialize)txtOrderSum4.Properties).EndInit();
        ((ISupportInitialize)txtOrderSum1.Properties).EndInit();
        ((ISupportInitialize)txtOrderSum3.Properties).EndInit();
        ((ISupportInitialize)txtOrderSum2.Properties).EndInit();
        ((ISupportInitialize)panelBottom).EndInit();
        panelBottom.ResumeLayout(false);
        panelRight.ResumeLayout(false);
        ((ISupportInitialize)panelRoot).EndInit();
        panelRoot.ResumeLayout(false);
        ResumeLayout(false);
    }
}
