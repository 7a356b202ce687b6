/*
 * Shows documents from a database view in a paged, filterable grid, and lets the user add, edit,
 * delete or flag them, or pick one when the form is opened as a selection dialog. mo_Load builds
 * the grid columns and filter lists, builds the option popup and sets isLoaded. It then calls
 * ReloadGrid, which every filter change, search and paging button also calls. ReloadGrid runs a
 * count query and a page query built from the same filter text and parameters, works out the page
 * count, keeps pageIndex in range and binds the rows. Deletes go through a permission check and a
 * confirmation, then DeleteDocument for each selected row, which queues every reversal and delete
 * into one RecordWriter3 batch and executes it. Callers that need a chosen record must use
 * ShowSelectionDialog and then read the selected key, title and detail.
 */
#region *** using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using iResLib;
#endregion
public sealed class EntryBrowserForm : DevExpress.XtraEditors.XtraForm
{
    #region *** variables global
    //
    private string lydjHD = StringTable.ains(1114951764);
    private string lydjCT = StringTable.ains(1115372101);
    //
    private string documentKind = string.Empty;
    /// <summary>
    /// Spliced into both SQL texts in ReloadGrid, so mo_Load assigns it before its own ReloadGrid
    /// call.
    /// </summary>
    private string viewName = string.Empty;
    //
    private QueryRunner detailQuery;
    /// <summary>
    /// Both runners are created anew at the start of each ReloadGrid and set to null once their
    /// results are read.
    /// </summary>
    private QueryRunner listQuery;
    private QueryRunner countQuery;
    /// <summary>
    /// Total pages from the last successful count; pageIndex is zero-based and ReloadGrid resets it
    /// to 0 when it points past the last page.
    /// </summary>
    private long pageCount;
    private long pageIndex;
    /// <summary>
    /// ReloadGrid returns at once while this is false. That keeps the EditValue and Checked changes
    /// made during setup from starting queries before mo_Load has finished.
    /// </summary>
    private bool isLoaded = false;
    private PriceCalculator3 priceCalculator;
    private ReportService reportService;
    private AppDataService appData;
    private JournalWriter3 journalWriter;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Set only by ShowSelectionDialog. It blocks the right-click grid menu and hides the option
    /// dropdown.
    /// </summary>
    private bool selectionMode = false;
    //
    private int resultCode = -1;
    private string selectedKey = string.Empty;
    private string selectedTitle = string.Empty;
    private string selectedDetail = string.Empty;
    //
    private FilterState filterState = new FilterState();
    private FieldValidator fieldValidator = new FieldValidator(ConfigValues.Session);
    private GridContextMenu gridMenu;
    private GridContextMenu optionMenu;
    //
    private int selectedRow = -1;
    private string selectedNumber = string.Empty;
    private string message = string.Empty;
    //
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btEdit;
    private DevExpress.XtraEditors.PanelControl searchPanel;
    private DevExpress.XtraEditors.ComboBoxEdit cbHD;
    private Label label1;
    private DevExpress.XtraEditors.SimpleButton btClear;
    private DevExpress.XtraEditors.SimpleButton btSearch;
    private Label lbTotal;
    private DevExpress.XtraEditors.TextEdit teSearch;
    private Label label2;
    private Label lbCurrent;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraEditors.PanelControl pacFooter;
    private System.Windows.Forms.Panel panel1;
    private DevExpress.XtraEditors.SimpleButton btOK;
    private DevExpress.XtraEditors.SimpleButton btCancel;
    private DevExpress.XtraEditors.SimpleButton btDelete;
    private DevExpress.XtraEditors.SimpleButton btAdd;
    private DevExpress.XtraEditors.SimpleButton btNext;
    private DevExpress.XtraEditors.SimpleButton btPrev;
    private DevExpress.XtraEditors.PanelControl panel2;
    private DevExpress.XtraEditors.PanelControl panel3;
    private DevExpress.XtraBars.BarManager bar_manager = new DevExpress.XtraBars.BarManager();
    private DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu();
    private DevExpress.XtraEditors.CheckButton ckInput;
    private DevExpress.XtraEditors.CheckButton ckOutput;
    private DevExpress.XtraEditors.ComboBoxEdit cbLyDo;
    private Label label3;
    private Label label5;
    private DevExpress.XtraEditors.ComboBoxEdit cbWh;
    private Label label4;
    private DevExpress.XtraEditors.ComboBoxEdit cbLoai;
    private Label label6;
    private DevExpress.XtraEditors.DateEdit noNgayCt1;
    private DevExpress.XtraEditors.DateEdit noNgayCt2;
    private Label label7;
    private Label label8;
    private DevExpress.XtraEditors.DropDownButton ofOption;
    #endregion
    //
    #region *** new()/init()/load()
    public EntryBrowserForm(string ls)
    {
        // builder
        InitializeComponent();
        // variables
        this.documentKind = ls;
        // Kept false until mo_Load ends setup, so events raised by the designer code and InitGrid
        // do not call the database.
        this.isLoaded = false;
        this.detailQuery = new QueryRunner(ConfigValues.Session);
        this.reportService = new ReportService();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        // Hidden by default. ShowSelectionDialog shows it, and gridControl1_DoubleClick uses its
        // visibility to decide whether a double-click selects a row.
        this.btOK.Visible = false;
        this.permissionChecker = new PermissionChecker();
        this.appData = new AppDataService(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
    }
    /// <summary>
    /// Load handler. The order matters: grid and menu setup run while isLoaded is false, and
    /// viewName is set before the explicit ReloadGrid call.
    /// </summary>
    private void mo_Load(object sender, System.EventArgs ev)
    {
        #region *** init
        // Runs before isLoaded is set, so the date defaults it assigns fire EditValueChanged
        // without reaching the database.
        InitGrid();
        init_barManager();
        this.isLoaded = true;
        // Checking ckOutput fires onCheckedOutput, which unchecks ckInput and calls ReloadGrid.
        // ckInput therefore starts unchecked, which selects the second ordering suffix in
        // ReloadGrid.
        this.ckOutput.Checked = true;
        //
        this.appData.FillWithBlank(cbWh, true);
        //
        this.cbLoai.Properties.Items.Clear();
        // The empty first entry means no single type. ReloadGrid then takes its else branch, which
        // filters on both entry types together.
        this.cbLoai.Properties.Items.Add(string.Empty);
        this.cbLoai.Properties.Items.Add(StringTable.ains(1114699996));
        this.cbLoai.Properties.Items.Add(StringTable.ains(1114699976));
        //
        this.viewName = StringTable.ains(1114699693);
        //
        this.Text = StringTable.ains(1115475805);
        //
        this.cbLoai.Visible = false;
        this.label6.Visible = false;
        //
        ReloadGrid();
        //
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Viewer)
        {
            this.ofOption.Visible = false;
        }
        else
        {
            ApplyOptionVisibility();
            if (this.selectionMode)
            {
                this.ofOption.Visible = false;
            }
        }
        ValueConverter.ApplyButtonLook(pacFooter);
        ValueConverter.ApplyButtonLook(btAdd);
        ValueConverter.ApplyButtonLook(btEdit);
        ValueConverter.ApplyButtonLook(btDelete);
        ValueConverter.ApplyButtonLook(btCancel);
        ValueConverter.ApplyButtonLook(btNext);
        ValueConverter.ApplyButtonLook(btPrev);
        ValueConverter.ApplyButtonLook(btOK);
        ValueConverter.ApplyButtonLook(ofOption);
        #endregion
    }
    /// <summary>
    /// Builds the two-item popup shown by the ofOption dropdown. Both items share one click
    /// handler, which tells them apart by their Hint text.
    /// </summary>
    private void init_barManager()
    {
        #region *** init
        this.optionMenu = new GridContextMenu(this);
        this.optionMenu.AddStandardButtons(true, true, true, false, false);
        //
        this.bar_manager.Form = this;
        this.popupMenu.Manager = this.bar_manager;

        DevExpress.XtraBars.BarButtonItem barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem1.Caption = StringTable.ains(1114699908);
        // Each item gets its own Id within bar_manager; the handler does not use the Id.
        barButtonItem1.Id = 0; //ky hieu
        barButtonItem1.Hint = StringTable.ains(1114680445); // tag mo ta
        barButtonItem1.Glyph = iResLib.Properties.Resources.checkbox_yes;
        // Same handler as the second item: barButtonItem2_ItemClick2 sets the flag to true or
        // false by comparing the item's Hint with the two hint strings assigned here.
        barButtonItem1.ItemClick += barButtonItem2_ItemClick2;
        popupMenu.ItemLinks.Add(barButtonItem1);
        this.bar_manager.Items.Add(barButtonItem1);


        DevExpress.XtraBars.BarButtonItem buttonItem2 = new DevExpress.XtraBars.BarButtonItem();
        buttonItem2.Caption = StringTable.ains(1114699943);
        buttonItem2.Id = 1; //ky hieu
        buttonItem2.Hint = StringTable.ains(1114674242); // tag mo ta
        buttonItem2.Glyph = iResLib.Properties.Resources.checkbox_no;
        buttonItem2.ItemClick += barButtonItem2_ItemClick2;
        popupMenu.ItemLinks.Add(buttonItem2);
        this.bar_manager.Items.Add(buttonItem2);

        // Attaching the popup makes ofOption open it; ofOption_Click also opens it explicitly.
        this.ofOption.DropDownControl = popupMenu;
        #endregion
    }
    private void ApplyOptionVisibility()
    {
        UiHelper.SetDropDownVisibility(ofOption);
    }
    #endregion
    #region gridView
    /// <summary>
    /// Turns off the grid's built-in menu, so a right-click shows only gridMenu, opened from
    /// gridView1_MouseUp.
    /// </summary>
    private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    /// <summary>
    /// Maps the sort caption chosen in cbHD to the column name used in ReloadGrid's ORDER BY. Some
    /// captions map to themselves and others to a different column. Any unmatched text, including
    /// empty, falls back to the same column as the first caption.
    /// </summary>
    private string GetOrderColumn(string ls)
    {
        string s = string.Empty;
        if (ls == StringTable.ains(1114686184))
        {
            s = StringTable.ains(1114679816);
        }
        else if (ls == StringTable.ains(1114686090))
        {
            s = StringTable.ains(1114686090);
        }
        else if (ls == StringTable.ains(1115367547))
        {
            s = StringTable.ains(1115367531);
        }
        else if (ls == StringTable.ains(1114700141))
        {
            s = StringTable.ains(1114698741);
        }
        else if (ls == StringTable.ains(1114682340))
        {
            s = StringTable.ains(1114682340);
        }
        else if (ls == StringTable.ains(1114689368))
        {
            s = StringTable.ains(1114681173);
        }
        else if (ls == StringTable.ains(1114686122))
        {
            s = StringTable.ains(1115475782);
        }
        else if (ls == StringTable.ains(1114637804))
        {
            s = StringTable.ains(1115372470);
        }
        else
        {
            s = StringTable.ains(1114679816);
        }
        return s;
    }
    /// <summary>
    /// Sets up the right-click menu, the grid columns, the sort and age lists and the default date
    /// range. Everything here runs before isLoaded is true.
    /// </summary>
    private void InitGrid()
    {
        #region *** init
        this.gridMenu = new GridContextMenu(this);
        this.gridMenu.SetMenuFlags(true, true);
        this.gridMenu.AddStandardButtons(true, true, true, false, false);
        // GridMenu_ItemInvoked turns the chosen menu item into an add, edit or delete call.
        this.gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(GridMenu_ItemInvoked));
        //
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114686184), StringTable.ains(1114679816), StringTable.ains(1114679816), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114686090), StringTable.ains(1114686090), StringTable.ains(1114686090), 120, false, StringTable.ains(1114675090), true, 1);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1115361941), StringTable.ains(1115361941), StringTable.ains(1115361941), 120, false, string.Empty, false, 1);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114700226), StringTable.ains(1114698741), StringTable.ains(1114698741), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114682340), StringTable.ains(1114682340), StringTable.ains(1114682340), 150, false, string.Empty, true, 1);
        //
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1115526351), StringTable.ains(1115526351), StringTable.ains(1115140363), 90, false, StringTable.ains(1114674954) + AppSettings.AmountRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114686122), StringTable.ains(1114686122), StringTable.ains(1114686122), 150, false, string.Empty, true, 1);
        //
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114700271), StringTable.ains(1114698696), StringTable.ains(1114698696), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114700171), StringTable.ains(1114698111), StringTable.ains(1114698111), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, string.Empty, true, 1);
        //
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
        //
        ValueConverter.AddGridColumn(this.gridView1, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);
        //
        this.cbHD.Properties.Items.Add(StringTable.ains(1114686184));
        this.cbHD.Properties.Items.Add(StringTable.ains(1114686090));
        this.cbHD.Properties.Items.Add(StringTable.ains(1114700141));
        this.cbHD.Properties.Items.Add(StringTable.ains(1114682340));
        this.cbHD.Properties.Items.Add(StringTable.ains(1114689368));
        this.cbHD.Properties.Items.Add(StringTable.ains(1114686122));
        this.cbHD.EditValue = StringTable.ains(1114686090);
        //
        this.cbLyDo.Properties.Items.Add(string.Empty);
        this.cbLyDo.Properties.Items.Add(StringTable.ains(1114674298));
        this.cbLyDo.Properties.Items.Add(StringTable.ains(1114674266));
        this.cbLyDo.Properties.Items.Add(StringTable.ains(1114637936));
        this.cbLyDo.Properties.Items.Add(StringTable.ains(1114637929));
        this.cbLyDo.Properties.Items.Add(StringTable.ains(1114637922));
        //
        this.cbLyDo.EditValue = string.Empty;
        // The age filter controls are hidden, so cbLyDo keeps its empty value unless another code
        // path changes it.
        this.label3.Visible = false;
        this.cbLyDo.Visible = false;
        this.label5.Visible = false;
        //
        DateTime firstDay = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime lastDay = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddSeconds(-1);
        //
        this.noNgayCt1.EditValue = firstDay;
        this.noNgayCt2.EditValue = lastDay;
        #endregion
    }
    /// <summary>
    /// Opens gridMenu at the mouse position on a right-click, except in selection mode, where
    /// editing actions are not offered.
    /// </summary>
    private void gridView1_MouseUp(object sender, MouseEventArgs ev)
    {
        if (this.selectionMode) return;

        if (ev.Button == System.Windows.Forms.MouseButtons.Right)
        {
            this.gridMenu.ShowGridMenu(this.gridControl1, ev.Location, System.Windows.Forms.Control.MousePosition);
        }
    }
    #endregion
    //
    #region barManager1
    private void GridMenu_ItemInvoked(object Sender, object e)
    {
        // Matches the invoked item against three keys; other values do nothing. The handlers are
        // called with null arguments because none of them reads sender or ev.
        if (e.ToString().Equals(StringTable.ains(1114686247)))
        {
            add_Click(null, null);
        }
        else if (e.ToString().Equals(StringTable.ains(1114686417)))
        {
            edit_Click(null, null);
        }
        else if (e.ToString().Equals(StringTable.ains(1114686412)))
        {
            delete_Click(null, null);
        }
    }
    #endregion
    //
    #region *** public
    public int ShowSelectionDialog()
    {
        // Must be set before ShowDialog, because mo_Load reads it while the dialog is opening.
        this.selectionMode = true;
        this.btAdd.Visible = false;
        this.btOK.Visible = true;
        this.btEdit.Visible = false;
        this.btDelete.Visible = false;
        this.ofOption.Visible = false;
        //
        this.ShowDialog();
        // Returns 1 after a successful select_Click and -1 otherwise.
        return this.resultCode;
    }
    /// <summary>
    /// Presets the value; select_Click overwrites all three selection fields when a row is chosen.
    /// </summary>
    public void SetSelectedKey(string ls)
    {
        this.selectedKey = ls;
    }
    public string GetSelectedKey()
    {
        return this.selectedKey;
    }
    public void SetSelectedTitle(string ls)
    {
        this.selectedTitle = ls;
    }
    public string GetSelectedTitle()
    {
        return this.selectedTitle;
    }
    public void SetSelectedDetail(string ls)
    {
        this.selectedDetail = ls;
    }
    public string GetSelectedDetail()
    {
        return this.selectedDetail;
    }
    #endregion
    //
    #region *** events
    public void ReloadGrid()
    {
        // Every filter, paging and search handler calls this method, and it does nothing until
        // mo_Load has set isLoaded.
        if (!this.isLoaded)
        {
            return;
        }

        string s;

        // using variables
        string s1 = string.Empty;
        string s2 = string.Empty;
        s = string.Empty;
        DataTable dt;
        long ls1, ls2;
        int li, li1;
        // Starting point for the age filter. It is moved back by the number of days chosen in
        // cbLyDo.
        DateTime ldNgayLoc = System.DateTime.Now;

        li = 0;
        ls2 = 0;
        ls1 = 0;

        // Upper date bound; the date editors are set to the last second of the month at setup, so
        // the default covers the whole final day.
        DateTime ldNgayMax = this.noNgayCt2.DateTime;

        this.countQuery = new QueryRunner(ConfigValues.Session);
        this.listQuery = new QueryRunner(ConfigValues.Session);
        // s1 will fetch the page rows and s2 the row count. Both start from the same view and then
        // receive identical filter clauses, so the count matches the rows that can be paged
        // through.
        s1 = StringTable.ains(1115475732) + viewName + StringTable.ains(1115367880);
        s2 = StringTable.ains(1115475896) + viewName + StringTable.ains(1115367880);

        // A type filter is added only when the form was opened with a non-empty kind. cbLoai
        // chooses one of the two entry types, and anything else covers both.
        if (!this.documentKind.Equals(string.Empty))
        {
            if (this.cbLoai.Text.Equals(StringTable.ains(1114699996)))
            {
                s = StringTable.ains(1115474994) + DocumentTypes.EntryEditor4Second + StringTable.ains(1114638199);
            }
            else if (this.cbLoai.Text.Equals(StringTable.ains(1114699976)))
            {
                s = StringTable.ains(1115474994) + DocumentTypes.EntryEditor4SecondAlt + StringTable.ains(1114638199);
            }
            else
            {
                s = StringTable.ains(1115475152) + DocumentTypes.EntryEditor4Second + StringTable.ains(1114637422) + DocumentTypes.EntryEditor4SecondAlt + StringTable.ains(1114637338);
            }
        }
        s1 = s1 + s;
        s2 = s2 + s;

        // Age filter, e.g. an entry of 7 gives li = 7 and ldNgayLoc = now minus 7 days. The
        // matching parameter is bound only when li > 0.
        if (!this.cbLyDo.EditValue.ToString().Equals(string.Empty))
        {
            s = StringTable.ains(1115475184);
            li = Convert.ToInt32(this.cbLyDo.EditValue);
            ldNgayLoc = ldNgayLoc.AddDays(li * -1);
            s1 = s1 + s;
            s2 = s2 + s;

        }
        // These clauses are always appended; the warehouse clause is added only when cbWh shows
        // text.
        s = StringTable.ains(1115475082);
        s = s + StringTable.ains(1114637675);

        if (!this.cbWh.Text.Equals(string.Empty))
        {
            s = s + StringTable.ains(1115475260);
        }
        s1 = s1 + s;
        s2 = s2 + s;

        this.countQuery.SetSql(s2);
        // The search text is wrapped on both sides with the same affix and bound to five
        // parameters, so one box searches several fields at once.
        this.countQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.countQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.countQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.countQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.countQuery.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        // Bound even when the warehouse clause was not appended.
        this.countQuery.AddParameter(StringTable.ains(1114958484), this.cbWh.EditValue);
        this.countQuery.AddParameter(StringTable.ains(1114687450), this.noNgayCt1.EditValue);
        this.countQuery.AddParameter(StringTable.ains(1114683844), ldNgayMax);

        if (li > 0)
        {
            this.countQuery.AddParameter(StringTable.ains(1114637767), ldNgayLoc);
        }

        dt = null;

        // A non-zero result from Query means failure. The method returns here and leaves the grid,
        // labels and buttons as they were.
        if (this.countQuery.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }


        if (dt.Rows.Count > 0)
        {
            // The total comes from the first row's count column; with no row it stays 0.
            ls2 = Convert.ToInt64(dt.Rows[0][StringTable.ains(1114637804)]);
        }
        this.countQuery = null;
        // Ceiling division for the page count: 45 rows at a page size of 20 give 45 % 20 = 5, so 2
        // + 1 = 3 pages; 40 rows give exactly 2.
        if (ls2 % AppSettings.RecordPageSize == 0)
        {
            ls1 = ls2 / AppSettings.RecordPageSize;
        }
        else
        {
            ls1 = (ls2 / AppSettings.RecordPageSize) + 1;
        }
        this.pageCount = ls1;
        // If a filter change leaves fewer pages, e.g. pageIndex 4 with 3 pages, the index goes
        // back to the first page, not the last. With 0 pages it also becomes 0.
        if (this.pageIndex + 1 > ls1)
        {
            this.pageIndex = 0;
        }

        // The paging buttons are the only callers that move pageIndex, so disabling them here
        // keeps prev_Click and next_Click within 0 to pageCount - 1.
        if ((ls1 == 1) || (ls1 == 0))
        {
            this.btPrev.Enabled = false;
            this.btNext.Enabled = false;
        }
        else if (this.pageIndex + 1 == 1)
        {
            this.btPrev.Enabled = false;
            this.btNext.Enabled = true;
        }
        else if (this.pageIndex + 1 == this.pageCount)
        {
            this.btPrev.Enabled = true;
            this.btNext.Enabled = false;
        }
        else
        {
            this.btPrev.Enabled = true;
            this.btNext.Enabled = true;
        }

        if (ls1 == 0)
        {
            this.lbCurrent.Text = StringTable.ains(1114678098);
        }
        else
        {
            this.lbCurrent.Text = StringTable.ains(1114637720) + Convert.ToString(this.pageIndex + 1) + StringTable.ains(1114637715) + Convert.ToString(ls1);
        }
        if (ls2 > 0)
        {
            this.lbTotal.Text = StringTable.ains(1114637709) + Convert.ToString(ls2) + StringTable.ains(1114670870);
        }
        else
        {
            this.lbTotal.Text = StringTable.ains(1114637728);
        }

        // ckInput picks one of two ordering suffixes for the column chosen in cbHD; the two check
        // buttons are kept opposite by their handlers.
        if (this.ckInput.Checked)
        {
            s1 = s1 + StringTable.ains(1114636869) + GetOrderColumn(this.cbHD.Text) + StringTable.ains(1114636918);
        }
        else
        {
            s1 = s1 + StringTable.ains(1114636869) + GetOrderColumn(this.cbHD.Text) + StringTable.ains(1114636898);
        }
        // Page window: the page size is the row limit and pageIndex times page size is the offset.
        // For example, pageIndex 2 with size 20 skips 40 rows and returns rows 41 to 60.
        s1 = s1 + StringTable.ains(1114636831) + Convert.ToString(AppSettings.RecordPageSize) + StringTable.ains(1114636812) + Convert.ToString(this.pageIndex * AppSettings.RecordPageSize) + StringTable.ains(1114674021);

        // Binds the same parameters as the count query, so both queries see the same filter.
        this.listQuery.SetSql(s1);
        this.listQuery.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.listQuery.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.listQuery.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.listQuery.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.listQuery.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + this.teSearch.Text + StringTable.ains(1114637616));
        this.listQuery.AddParameter(StringTable.ains(1114958484), this.cbWh.EditValue);
        this.listQuery.AddParameter(StringTable.ains(1114687450), this.noNgayCt1.EditValue);
        this.listQuery.AddParameter(StringTable.ains(1114683844), ldNgayMax);
        if (li > 0)
        {
            this.listQuery.AddParameter(StringTable.ains(1114637767), ldNgayLoc);
        }
        dt = null;


        // On failure the count labels already show the new totals, but the grid keeps the old
        // rows.
        if (this.listQuery.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }
        // Adds a display column derived from each row's type field. Rows equal to EntryEditor4FirstAlt get one
        // label and all other rows get the other. Later clicks read this column.
        dt.Columns.Add(StringTable.ains(1114637910), typeof(string));
        // li1 follows the foreach position, so dt.Rows[li1] is the same row as dr.
        li1 = 0;
        foreach (DataRow dr in dt.Rows)
        {
            if (ValueConverter.ToText(dr[StringTable.ains(1114687429)]).Equals(DocumentTypes.EntryEditor4FirstAlt))
            {
                dt.Rows[li1][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
            }
            else
            {
                dt.Rows[li1][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
            }
            li1++;
        }
        {
            // Saves the first selected row handle before rebinding; with no selection, indexing
            // the empty array throws and the value stays -1. The same handle is selected again in
            // the new data, which is a row position, not the same record.
            int selectedRow = -1;
            try
            {
                selectedRow = this.gridView1.GetSelectedRows()[0];
            }
            catch (Exception)
            {
            }
            // Multi-row selection is what lets delete_Click and the flag menu act on several rows
            // in one go.
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridControl1.DataSource = dt;
            this.listQuery = null;
            this.gridView1.ClearSelection();
            this.gridView1.SelectRow(selectedRow);
            this.listQuery = null;
        }
    }
    /// <summary>
    /// Stretches the search box and moves the search and clear buttons after it. For example, at
    /// width 864 with the box at left 114, the box is 630 wide, btSearch sits at 749 and btClear at
    /// 749 + 42 + 5 = 796. Layout errors during resizing are ignored.
    /// </summary>
    private void mo_Resize(object sender, System.EventArgs ev)
    {
        #region *** init
        try
        {
            this.teSearch.Width = this.Width - this.teSearch.Left - 120;
            this.btSearch.Left = this.teSearch.Left + this.teSearch.Width + 5;
            this.btClear.Left = this.btSearch.Left + this.btSearch.Width + 5;
        }
        catch (Exception)
        {

        }
        #endregion
    }
    /// <summary>
    /// Search button: reloads with the current page index; ReloadGrid resets the index if the new
    /// result has fewer pages.
    /// </summary>
    private void new_Click(object sender, EventArgs ev)
    {
        this.ReloadGrid();
    }
    /// <summary>
    /// Relies on ReloadGrid disabling btPrev on the first page, so the index does not go below 0
    /// from the button.
    /// </summary>
    private void prev_Click(object sender, EventArgs ev)
    {
        this.pageIndex--;
        this.ReloadGrid();
    }
    /// <summary>
    /// Relies on ReloadGrid disabling btNext on the last page.
    /// </summary>
    private void next_Click(object sender, EventArgs ev)
    {
        this.pageIndex++;
        this.ReloadGrid();
    }
    private void of_close(object sender, EventArgs ev)
    {
        this.Close();

    }
    /// <summary>
    /// Resets the search text and sets the warehouse back to the office code. The date range and
    /// page index are left as they are.
    /// </summary>
    private void clear_Click(object sender, EventArgs ev)
    {
        this.teSearch.Text = string.Empty;
        this.cbWh.EditValue = AppSettings.OfficeCode;
        this.ReloadGrid();
    }
    private void of_change(object sender, EventArgs ev)
    {
        this.ReloadGrid();
    }
    /// <summary>
    /// Wired to cbHD, so changing the sort caption reloads with the new ORDER BY column.
    /// </summary>
    private void combobox2_change(object sender, EventArgs ev)
    {
        this.ReloadGrid();
    }
    /// <summary>
    /// Opens a new entry editor for the EntryEditor4Second type after an add-permission check. The
    /// authorisation code returned by the check is handed to the editor.
    /// </summary>
    private void add_Click(object sender, EventArgs ev)
    {
        #region *** init
        string s2;

        // check user rights
        if (!this.permissionChecker.CheckPermission(StringTable.ains(1115470293), PermissionChecker.AccessLevel.Add, true, out s2))
        {
            return;
        }
        EntryEditorForm4 cNhap = new EntryEditorForm4(DocumentTypes.EntryEditor4Second);
        cNhap.authorizationCode = s2;
        // When IsFormOpen reports an editor already open, the new instance is dropped and not
        // shown.
        if (ValueConverter.IsFormOpen(cNhap, this.MdiParent, false, true))
        {
            cNhap = null;
        }
        else
        {
            cNhap.MdiParent = this.MdiParent;
            cNhap.Show();
        }
        #endregion
    }
    /// <summary>
    /// Opens the editor for the first selected row, passing its key and type plus the code from the
    /// edit-permission check.
    /// </summary>
    private void edit_Click(object sender, EventArgs ev)
    {
        // init
        int ll = -1;
        string s1 = string.Empty;
        string s2 = string.Empty;
        string s4;

        // check user right
        if (!this.permissionChecker.CheckPermission(StringTable.ains(1115470293), PermissionChecker.AccessLevel.Edit, true, out s4))
        {
            return;
        }

        try
        {
            // Throws when nothing is selected or a cell is null, which leads to the message below
            // and no editor.
            ll = this.gridView1.GetSelectedRows()[0];

            s1 = this.gridView1.GetRowCellValue(ll, StringTable.ains(1114684745)).ToString();
            s2 = this.gridView1.GetRowCellValue(ll, StringTable.ains(1114687429)).ToString();

        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        EntryEditorForm4 n;

        n = new EntryEditorForm4(s1, s2);

        n.authorizationCode = s4;

        // The document key is passed too, so each document gets at most one open editor under the
        // MDI parent.
        if (ValueConverter.IsFormOpen(n, this.MdiParent, false, true, s1))
        {
            n = null;
        }
        else
        {
            n.MdiParent = this.MdiParent;
            n.Show();
        }
    }
    /// <summary>
    /// Deletes every selected row after a delete-permission check and one confirmation. It reloads
    /// the grid once, at the end.
    /// </summary>
    private void delete_Click(object sender, EventArgs ev)
    {
        //init
        int li;
        string s1, s2, s3, s4;

        if (!this.permissionChecker.CheckPermission(StringTable.ains(1115470293), PermissionChecker.AccessLevel.Delete, true, out s4))
        {
            return;
        }

        //
        s1 = string.Empty;
        s2 = string.Empty;
        s3 = string.Empty;
        li = 0;

        // check
        if (this.gridView1.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.ains(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (MessageBox.Show(String.Format(StringTable.ains(1115526386)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        // Row values are read straight from the grid. This is only reliable because nothing
        // reloads the grid until after the loop.
        foreach (int i in this.gridView1.GetSelectedRows())
        {
            li++;
            s1 = this.gridView1.GetRowCellValue(i, StringTable.ains(1114684745)).ToString();
            s2 = this.gridView1.GetRowCellValue(i, StringTable.ains(1114687429)).ToString();
            s3 = this.gridView1.GetRowCellValue(i, StringTable.ains(1115140411)).ToString();
            // true makes DeleteDocument show its blocked-document message; the permission code s4
            // ends up in the audit record.
            DeleteDocument(true, s1, s2, s3, s4);
        }

        if (li == 0)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        this.ReloadGrid();
    }
    /// <summary>
    /// Deletes one document and reverses its stock effects. The price checks run first, and any
    /// non-zero result aborts without a message. A result of 2 from GetDocumentState blocks the delete, and the
    /// message is shown only when the first argument is true.
    /// </summary>
    private void DeleteDocument(bool ls, string ls1, string ls2, string ls3, string ls4)
    {
        //
        RecordWriter3 maChinh;

        string s4, s5, s6;

        s4 = ls1;
        s5 = ls2;
        string s3 = ls3;

        // The posting mode decides which pre-check runs. The Periodic check is skipped when
        // AppSettings.aolh equals the string compared here.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
        {
            if (this.priceCalculator.CheckStockPostingState(string.Empty, ls1, s5, string.Empty) != 0)
            {
                return;
            }
        }
        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Periodic)
        {
            if (!AppSettings.aolh.Equals(StringTable.ains(1114669486)))
            {
                if (this.priceCalculator.urd(string.Empty, ls1, s5, s3, string.Empty) != 0)
                {
                    return;
                }
            }
        }

        if (this.priceCalculator.GetDocumentState(ls1, s5) == 2)
        {
            if (ls)
            {
                MessageBox.Show(String.Format(StringTable.ains(1115374499), s4), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }

        // start process.
        ValueConverter.SetProgress(0);
        ValueConverter.SetProgress(30);
        // variables
        s6 = string.Empty;
        //
        maChinh = new RecordWriter3();
        this.journalWriter.WriteHeader(ls1, ref maChinh);
        this.priceCalculator.ure(ls1, s5, ref maChinh);
        this.ReverseDetails(ls1, ref maChinh);
        // ReverseDetails sets the writer to null when the detail query fails. The delete stops
        // here, before anything is executed.
        if (maChinh == null)
        {
            ErrorReporter.Show(string.Format(StringTable.ains(1115244322), s4), s6);
            return;
        }
        ValueConverter.SetProgress(50);
        this.priceCalculator.QueuePostingByKind(string.Empty, ls1, s5, PriceCalculator3.PostingKind.Delete, ref maChinh);
        //
        maChinh.Begin(RecordWriter3.BatchAction.Delete, this.lydjCT);
        maChinh.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), ls1, string.Empty);
        maChinh.EndCommand();
        //
        ValueConverter.SetProgress(80);
        maChinh.Begin(RecordWriter3.BatchAction.Delete, this.lydjHD);
        maChinh.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), ls1, string.Empty);
        maChinh.EndCommand();

        // main
        int ll = maChinh.Execute(out s6);
        maChinh = null;


        if (ll == 0)
        {

            // The audit record is written only after a successful Execute.
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, s5, StringTable.ains(1115526789), string.Empty, ls1, NoOpHelper.AuditSource.Inventory, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, ls4);

            ValueConverter.SetProgress(100);
        }
        else
        {
            ErrorReporter.Show(string.Format(StringTable.ains(1115244322), s4), s6);
        }
    }
    /// <summary>
    /// Queues the stock reversal for each detail line of a document into the given writer. When the
    /// detail query returns no table, nothing is queued; when it fails, the writer is set to null.
    /// </summary>
    private void ReverseDetails(string ls, ref RecordWriter3 ms)
    {
        // using variables
        DataTable dt;
        string s2;
        decimal ldSum = 0;
        ldSum = 0;

        s2 = string.Empty;

        // Loads the detail lines of document ls.
        detailQuery.SetSql(StringTable.ains(1115526332));
        detailQuery.AddParameter(StringTable.ains(1114698231), ls);

        // return.
        dt = null;
        if (this.detailQuery.Query(this.lydjCT, ref dt, true) > 0)
        {
            ms = null;
            return;
        }

        if (dt == null)
        {
            return;
        }

        foreach (DataRow dr in dt.Rows)
        {
            // documentKind picks the extra calculator call for each line; other kinds skip it, but
            // PostStockQuantity still runs for every line.
            if (this.documentKind.Equals(ActionKeys.EntryEditor4FirstList))
            {
                this.priceCalculator.ChangeStockQuantity(ValueConverter.ToText(dr[StringTable.ains(1115374021)]), ValueConverter.ToText(dr[StringTable.ains(1115097335)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr[StringTable.ains(1115374067)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), decimal.Zero, ref ms);
            }
            else if (this.documentKind.Equals(ActionKeys.EntryEditor4SecondList))
            {
                this.priceCalculator.ure(ValueConverter.ToText(dr[StringTable.ains(1115374021)]), ValueConverter.ToText(dr[StringTable.ains(1115097335)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr[StringTable.ains(1115374067)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), decimal.Zero, ref ms);
            }
            // The line amount is multiplied by -1 so the posting reverses the original one, e.g. 5
            // becomes -5.
            this.priceCalculator.PostStockQuantity(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToText(dr[StringTable.ains(1115140411)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]), decimal.MinusOne * ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]), ValueConverter.ToText(dr[StringTable.ains(1114682231)]), false, ref ms);
            // Both values are overwritten on each row, so only the last row's partner and sum
            // reach the balance step below.
            s2 = ValueConverter.ToText(dr[StringTable.ains(1115097335)]);
            ldSum = ValueConverter.ToDecimal(dr[StringTable.ains(1115346981)]);
        }

        // A zero sum adds no balance change; a sum of 1200, for example, queues -1200 for that
        // partner.
        if (ldSum != decimal.Zero)
        {
            this.priceCalculator.AddPartnerBalance(s2, ldSum * decimal.MinusOne, ref ms);
        }

        // return.
        dt = null;
    }
    /// <summary>
    /// Keeps the two sort buttons opposite. Setting ckOutput raises onCheckedOutput, which calls
    /// ReloadGrid too, so one click can reload twice.
    /// </summary>
    private void oncheckInput_change(object sender, EventArgs ev)
    {
        if (this.ckInput.Checked)
        {
            this.ckOutput.Checked = false;
        }
        else
        {
            this.ckOutput.Checked = true;
        }
        this.ReloadGrid();
    }
    /// <summary>
    /// Mirror of oncheckInput_change; setting ckInput here can raise its handler and another
    /// reload.
    /// </summary>
    private void onCheckedOutput(object sender, EventArgs ev)
    {
        if (this.ckOutput.Checked)
        {
            this.ckInput.Checked = false;
        }
        else
        {
            this.ckInput.Checked = true;
        }
        this.ReloadGrid();
    }
    /// <summary>
    /// The search runs only on Enter; teSearch_EditValueChanged is empty, so typing alone does not
    /// query.
    /// </summary>
    private void teSearch_KeyDown(object sender, KeyEventArgs ev)
    {
        if (ev.KeyCode == Keys.Enter)
        {
            this.ReloadGrid();
        }
    }
    /// <summary>
    /// A new age filter starts again at the first page.
    /// </summary>
    private void cbLyDo_SelectedIndexChanged(object sender, EventArgs ev)
    {
        this.pageIndex = 0;
        this.ReloadGrid();
    }
    private void cbHD_KeyDown(object sender, KeyEventArgs ev)
    {
    }
    private void cbLyDo_KeyDown(object sender, KeyEventArgs ev)
    {
    }
    /// <summary>
    /// Ctrl key combinations on the grid are passed to ValueConverter.HandleShortcut along with
    /// cbLyDo and btAdd.
    /// </summary>
    private void gridControl1_KeyDown(object sender, KeyEventArgs ev)
    {
        if (ev.Control)
        {
            ValueConverter.HandleShortcut(ev.KeyCode, this.cbLyDo, this.btAdd);
        }
    }
    private void gridControl1_Enter(object sender, EventArgs ev)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }
    /// <summary>
    /// Reads the key, title and detail fields of the first selected row. On success it sets
    /// resultCode to 1 and closes, so ShowSelectionDialog returns 1.
    /// </summary>
    private void select_Click(object sender, EventArgs ev)
    {
        int ll = -1;
        string s1 = string.Empty;
        string s2 = string.Empty;
        string s3 = string.Empty;
        try
        {
            ll = this.gridView1.GetSelectedRows()[0];
            s1 = this.gridView1.GetRowCellValue(ll, StringTable.ains(1114684745)).ToString();
            s2 = this.gridView1.GetRowCellValue(ll, StringTable.ains(1114735476)).ToString();
            s3 = this.gridView1.GetRowCellValue(ll, StringTable.ains(1114887335)).ToString();
        }
        catch (Exception)
        {
            // No selection or a null cell shows the message, and the dialog stays open with
            // resultCode unchanged.
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        this.resultCode = 1;
        this.selectedKey = s1;
        this.selectedTitle = s2;
        this.selectedDetail = s3;
        this.Close();
    }
    private void gridControl1_DoubleClick(object sender, EventArgs ev)
    {
        // btOK is visible only in selection mode, so a double-click selects a row only there.
        if (!this.btOK.Visible)
        {
            return;
        }
        select_Click(null, null);
    }
    private void teSearch_Enter(object sender, EventArgs ev)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }
    private void cbHD_Enter(object sender, EventArgs ev)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// KeyPreview is on, so the form sees keys before the focused control. ProcessShortcut sets the
    /// flag to true, so the key still reaches that control.
    /// </summary>
    private void mo_KeyDown(object sender, KeyEventArgs ev)
    {
        bool b = true;
        ProcessShortcut(ev.KeyCode, ev.Control, ref b);

        if (b == false)
        {
            ev.Handled = b;
        }
    }
    /// <summary>
    /// Maps function keys to actions. F9, F11 and F12 act only when the matching button is enabled;
    /// Ctrl+End closes the form.
    /// </summary>
    private void ProcessShortcut(System.Windows.Forms.Keys ls, bool lb, ref bool lb1)
    {
        // init
        lb1 = true;
        //
        switch (ls)
        {
            case Keys.F9:
                if (this.btAdd.Enabled)
                {
                    add_Click(null, null);
                }
                break;
            case Keys.F11:
                if (this.btEdit.Enabled)
                {
                    edit_Click(null, null);
                }
                break;

            case Keys.F12:
                if (this.btDelete.Enabled)
                {
                    delete_Click(null, null);
                }
                break;

            case Keys.F5:
                this.teSearch.Focus();
                break;

            // Moves focus to the grid and selects the focused row, so keyboard users have a
            // selection for edit and delete.
            case Keys.F6:
                this.gridControl1.Focus();
                int selectedRow = this.gridView1.FocusedRowHandle;
                this.gridView1.SelectRow(selectedRow);
                this.gridView1.FocusedRowHandle = selectedRow;
                break;
            case Keys.End:
                if (lb)
                {
                    of_close(null, null);
                }
                break;

        }
        return;
    }
    /// <summary>
    /// Clears the status text that the Enter handlers of the grid, search box and sort list put up.
    /// </summary>
    private void mo_Closing(object sender, FormClosingEventArgs ev)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    /// <summary>
    /// Does not reset pageIndex; ReloadGrid moves it back to 0 if it is now past the last page.
    /// </summary>
    private void cbWh_SelectedIndexChanged(object sender, EventArgs ev)
    {
        this.ReloadGrid();
    }
    private void cbLoai_SelectedIndexChanged(object sender, EventArgs ev)
    {
        this.ReloadGrid();
    }
    /// <summary>
    /// Enables or disables the option dropdown from the type label that ReloadGrid added to the
    /// clicked row. Any other label leaves it as it is, and errors from having no selection are
    /// ignored.
    /// </summary>
    private void gridControl1_Click(object sender, EventArgs ev)
    {
        string s = string.Empty;
        try
        {
            this.selectedRow = this.gridView1.GetSelectedRows()[0];
            s = this.gridView1.GetRowCellValue(this.selectedRow, StringTable.ains(1114637910)).ToString();
            if (s.Equals(StringTable.ains(1114699976)))
            {
                this.ofOption.Enabled = false;
            }
            else if (s.Equals(StringTable.ains(1114699996)))
            {
                this.ofOption.Enabled = true;
            }
        }
        catch (Exception)
        {
        }
    }
    private void teSearch_EditValueChanged(object sender, EventArgs ev)
    {
    }
    /// <summary>
    /// Either date change starts again at the first page.
    /// </summary>
    private void noNgayCt1_EditValueChanged(object sender, EventArgs ev)
    {
        this.pageIndex = 0;
        this.ReloadGrid();
    }
    private void noNgayCt2_EditValueChanged(object sender, EventArgs ev)
    {
        this.pageIndex = 0;
        this.ReloadGrid();
    }
    /// <summary>
    /// Opens DetailForm3 for the first selected row's key and passes this form along; with no
    /// selection it shows the message instead.
    /// </summary>
    private void showDetail_Click(object sender, EventArgs ev)
    {
        try
        {
            this.selectedRow = this.gridView1.GetSelectedRows()[0];
            this.selectedNumber = this.gridView1.GetRowCellValue(this.selectedRow, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
            this.message = StringTable.ains(1114685906);
            MessageBox.Show(this.message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        DetailForm3 detail = new DetailForm3(this.documentKind, this.selectedNumber, this);
        detail.llp();
    }
    private void ofOption_Click(object sender, EventArgs ev)
    {
        this.ofOption.ShowDropDown();
    }

    #endregion
    /// <summary>
    /// Sets a flag column on the header row of every selected record, to true or false depending on
    /// which popup item was clicked. Each record gets its own writer and Execute.
    /// </summary>
    private void barButtonItem2_ItemClick2(object sender, DevExpress.XtraBars.ItemClickEventArgs eventArgs)
    {
        RecordWriter3 xQuat;
        int limax;
        string[] arrNo;
        int[] selectedRows;
        string ss = string.Empty;

        // Record keys are read for every selected row before any reload changes the grid.
        selectedRows = this.gridView1.GetSelectedRows();
        arrNo = new string[this.gridView1.GetSelectedRows().Length];
        for (limax = 0; limax < arrNo.Length; limax++)
        {
            arrNo[limax] = this.gridView1.GetRowCellValue(selectedRows[limax], StringTable.ains(1114684745)).ToString();
        }
        // When the Hint matches neither popup item, no value is set and only the where clause is
        // queued.
        for (limax = 0; limax < arrNo.Length; limax++)
        {
            xQuat = new RecordWriter3();
            xQuat.Begin(RecordWriter3.BatchAction.Update, this.lydjHD);

            if (eventArgs.Item.Hint == StringTable.ains(1114680445))
            {
                xQuat.SetValue(StringTable.ains(1114700156), true);
            }
            else if (eventArgs.Item.Hint == StringTable.ains(1114674242))
            {
                xQuat.SetValue(StringTable.ains(1114700156), false);
            }
            xQuat.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), arrNo[limax], string.Empty);
            xQuat.EndCommand();

            int i = xQuat.Execute(out ss);
            xQuat = null;
            // Each successful update reloads the grid; the keys were collected beforehand, so
            // these reloads do not change which records are processed.
            if (i == 0)
            {
                this.ReloadGrid();
            }
        }
    }
    /// <summary>
    /// Standard dispose: releases the designer components container, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region *** designer
    /// <summary>
    /// Creates, places and wires every control. KeyPreview is turned on here, which is what routes
    /// keys to mo_KeyDown, and the handlers attached here include the EditValueChanged and
    /// CheckedChanged events that isLoaded guards.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryBrowserForm));
        this.btEdit = new DevExpress.XtraEditors.SimpleButton();
        this.searchPanel = new DevExpress.XtraEditors.PanelControl();
        this.noNgayCt1 = new DevExpress.XtraEditors.DateEdit();
        this.noNgayCt2 = new DevExpress.XtraEditors.DateEdit();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.cbLoai = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label6 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.cbWh = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label5 = new System.Windows.Forms.Label();
        this.cbLyDo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label3 = new System.Windows.Forms.Label();
        this.ckOutput = new DevExpress.XtraEditors.CheckButton();
        this.ckInput = new DevExpress.XtraEditors.CheckButton();
        this.cbHD = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label1 = new System.Windows.Forms.Label();
        this.btClear = new DevExpress.XtraEditors.SimpleButton();
        this.btSearch = new DevExpress.XtraEditors.SimpleButton();
        this.lbTotal = new System.Windows.Forms.Label();
        this.teSearch = new DevExpress.XtraEditors.TextEdit();
        this.label2 = new System.Windows.Forms.Label();
        this.lbCurrent = new System.Windows.Forms.Label();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.pacFooter = new DevExpress.XtraEditors.PanelControl();
        this.ofOption = new DevExpress.XtraEditors.DropDownButton();
        this.panel1 = new System.Windows.Forms.Panel();
        this.btOK = new DevExpress.XtraEditors.SimpleButton();
        this.btCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btDelete = new DevExpress.XtraEditors.SimpleButton();
        this.btAdd = new DevExpress.XtraEditors.SimpleButton();
        this.btNext = new DevExpress.XtraEditors.SimpleButton();
        this.btPrev = new DevExpress.XtraEditors.SimpleButton();
        this.panel2 = new DevExpress.XtraEditors.PanelControl();
        this.panel3 = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
        this.searchPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt1.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt2.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbLoai.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbWh.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbLyDo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbHD.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.teSearch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pacFooter)).BeginInit();
        this.pacFooter.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
        this.panel3.SuspendLayout();
        this.SuspendLayout();
        //
        // btEdit
        //
        this.btEdit.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689039))));
        this.btEdit.Location = new System.Drawing.Point(258, 6);
        this.btEdit.Name = StringTable.ains(1114689075);
        this.btEdit.Size = new System.Drawing.Size(84, 24);
        this.btEdit.TabIndex = 3;
        this.btEdit.Text = StringTable.ains(1114637010);
        this.btEdit.Click += new System.EventHandler(this.edit_Click);
        //
        // pac
        //
        this.searchPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.searchPanel.Controls.Add(this.noNgayCt1);
        this.searchPanel.Controls.Add(this.noNgayCt2);
        this.searchPanel.Controls.Add(this.label7);
        this.searchPanel.Controls.Add(this.label8);
        this.searchPanel.Controls.Add(this.cbLoai);
        this.searchPanel.Controls.Add(this.label6);
        this.searchPanel.Controls.Add(this.label4);
        this.searchPanel.Controls.Add(this.cbWh);
        this.searchPanel.Controls.Add(this.label5);
        this.searchPanel.Controls.Add(this.cbLyDo);
        this.searchPanel.Controls.Add(this.label3);
        this.searchPanel.Controls.Add(this.ckOutput);
        this.searchPanel.Controls.Add(this.ckInput);
        this.searchPanel.Controls.Add(this.cbHD);
        this.searchPanel.Controls.Add(this.label1);
        this.searchPanel.Controls.Add(this.btClear);
        this.searchPanel.Controls.Add(this.btSearch);
        this.searchPanel.Controls.Add(this.lbTotal);
        this.searchPanel.Controls.Add(this.teSearch);
        this.searchPanel.Controls.Add(this.label2);
        this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.searchPanel.Location = new System.Drawing.Point(0, 0);
        this.searchPanel.Name = StringTable.ains(1114685133);
        this.searchPanel.Size = new System.Drawing.Size(864, 92);
        this.searchPanel.TabIndex = 0;
        //
        // noNgayCt1
        //
        this.noNgayCt1.EditValue = null;
        this.noNgayCt1.Location = new System.Drawing.Point(458, 39);
        this.noNgayCt1.Name = StringTable.ains(1114686740);
        this.noNgayCt1.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noNgayCt1.Properties.Appearance.Options.UseFont = true;
        this.noNgayCt1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.noNgayCt1.Properties.ValidateOnEnterKey = true;
        this.noNgayCt1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.noNgayCt1.Size = new System.Drawing.Size(118, 20);
        this.noNgayCt1.TabIndex = 65;
        this.noNgayCt1.EditValueChanged += new System.EventHandler(this.noNgayCt1_EditValueChanged);
        //
        // noNgayCt2
        //
        this.noNgayCt2.EditValue = null;
        this.noNgayCt2.Location = new System.Drawing.Point(612, 39);
        this.noNgayCt2.Name = StringTable.ains(1114686818);
        this.noNgayCt2.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noNgayCt2.Properties.Appearance.Options.UseFont = true;
        this.noNgayCt2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.noNgayCt2.Properties.ValidateOnEnterKey = true;
        this.noNgayCt2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.noNgayCt2.Size = new System.Drawing.Size(118, 20);
        this.noNgayCt2.TabIndex = 68;
        this.noNgayCt2.EditValueChanged += new System.EventHandler(this.noNgayCt2_EditValueChanged);
        //
        // label7
        //
        this.label7.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.Location = new System.Drawing.Point(582, 39);
        this.label7.Name = StringTable.ains(1114693549);
        this.label7.Size = new System.Drawing.Size(26, 18);
        this.label7.TabIndex = 67;
        this.label7.Text = StringTable.ains(1114686796);
        this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // label8
        //
        this.label8.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label8.Location = new System.Drawing.Point(331, 39);
        this.label8.Name = StringTable.ains(1114692412);
        this.label8.Size = new System.Drawing.Size(121, 18);
        this.label8.TabIndex = 66;
        this.label8.Text = StringTable.ains(1114686639);
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // cbLoai
        //
        this.cbLoai.Location = new System.Drawing.Point(211, 198);
        this.cbLoai.Name = StringTable.ains(1114637006);
        this.cbLoai.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbLoai.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cbLoai.Size = new System.Drawing.Size(84, 20);
        this.cbLoai.TabIndex = 19;
        this.cbLoai.SelectedIndexChanged += new System.EventHandler(this.cbLoai_SelectedIndexChanged);
        //
        // label6
        //
        this.label6.Location = new System.Drawing.Point(81, 198);
        this.label6.Name = StringTable.ains(1114637052);
        this.label6.Size = new System.Drawing.Size(133, 18);
        this.label6.TabIndex = 18;
        this.label6.Text = StringTable.ains(1114637038);
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // label4
        //
        this.label4.Location = new System.Drawing.Point(12, 37);
        this.label4.Name = StringTable.ains(1114692580);
        this.label4.Size = new System.Drawing.Size(96, 18);
        this.label4.TabIndex = 14;
        this.label4.Text = StringTable.ains(1114882656);
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // cbWh
        //
        this.cbWh.Location = new System.Drawing.Point(114, 37);
        this.cbWh.Name = StringTable.ains(1114696488);
        this.cbWh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbWh.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cbWh.Properties.ValidateOnEnterKey = true;
        this.cbWh.Size = new System.Drawing.Size(150, 20);
        this.cbWh.TabIndex = 5;
        this.cbWh.SelectedIndexChanged += new System.EventHandler(this.cbWh_SelectedIndexChanged);
        //
        // label5
        //
        this.label5.Location = new System.Drawing.Point(261, 175);
        this.label5.Name = StringTable.ains(1114692529);
        this.label5.Size = new System.Drawing.Size(133, 18);
        this.label5.TabIndex = 8;
        this.label5.Text = StringTable.ains(1114636941);
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // cbLyDo
        //
        this.cbLyDo.Location = new System.Drawing.Point(211, 175);
        this.cbLyDo.Name = StringTable.ains(1114636977);
        this.cbLyDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbLyDo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cbLyDo.Size = new System.Drawing.Size(44, 20);
        this.cbLyDo.TabIndex = 7;
        this.cbLyDo.SelectedIndexChanged += new System.EventHandler(this.cbLyDo_SelectedIndexChanged);
        this.cbLyDo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbLyDo_KeyDown);
        //
        // label3
        //
        this.label3.Location = new System.Drawing.Point(78, 175);
        this.label3.Name = StringTable.ains(1114692497);
        this.label3.Size = new System.Drawing.Size(136, 18);
        this.label3.TabIndex = 6;
        this.label3.Text = StringTable.ains(1114636973);
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // ckOutput
        //
        this.ckOutput.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637131))));
        this.ckOutput.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.ckOutput.Location = new System.Drawing.Point(295, 59);
        this.ckOutput.Name = StringTable.ains(1114637170);
        this.ckOutput.Size = new System.Drawing.Size(27, 25);
        this.ckOutput.TabIndex = 12;
        this.ckOutput.CheckedChanged += new System.EventHandler(this.onCheckedOutput);
        //
        // ckInput
        //
        this.ckInput.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637155))));
        this.ckInput.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.ckInput.Location = new System.Drawing.Point(268, 59);
        this.ckInput.Name = StringTable.ains(1114637065);
        this.ckInput.Size = new System.Drawing.Size(27, 25);
        this.ckInput.TabIndex = 11;
        this.ckInput.CheckedChanged += new System.EventHandler(this.oncheckInput_change);
        //
        // cbHD
        //
        this.cbHD.Location = new System.Drawing.Point(114, 62);
        this.cbHD.Name = StringTable.ains(1114637113);
        this.cbHD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbHD.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cbHD.Size = new System.Drawing.Size(150, 20);
        this.cbHD.TabIndex = 10;
        this.cbHD.SelectedIndexChanged += new System.EventHandler(this.combobox2_change);
        this.cbHD.Enter += new System.EventHandler(this.cbHD_Enter);
        this.cbHD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbHD_KeyDown);
        //
        // label1
        //
        this.label1.Location = new System.Drawing.Point(12, 62);
        this.label1.Name = StringTable.ains(1114693770);
        this.label1.Size = new System.Drawing.Size(96, 18);
        this.label1.TabIndex = 9;
        this.label1.Text = StringTable.ains(1114637109);
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // btClear
        //
        this.btClear.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637275))));
        this.btClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btClear.Location = new System.Drawing.Point(693, 10);
        this.btClear.Name = StringTable.ains(1114637250);
        this.btClear.Size = new System.Drawing.Size(42, 24);
        this.btClear.TabIndex = 3;
        this.btClear.Click += new System.EventHandler(this.clear_Click);
        //
        // btSearch
        //
        this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114637299))));
        this.btSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btSearch.Location = new System.Drawing.Point(648, 10);
        this.btSearch.Name = StringTable.ains(1114637287);
        this.btSearch.Size = new System.Drawing.Size(42, 24);
        this.btSearch.TabIndex = 2;
        this.btSearch.Click += new System.EventHandler(this.new_Click);
        //
        // lbTotal
        //
        this.lbTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lbTotal.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbTotal.Location = new System.Drawing.Point(653, 65);
        this.lbTotal.Name = StringTable.ains(1114637205);
        this.lbTotal.Size = new System.Drawing.Size(204, 18);
        this.lbTotal.TabIndex = 13;
        this.lbTotal.Text = StringTable.ains(1114637728);
        this.lbTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // teSearch
        //
        this.teSearch.Location = new System.Drawing.Point(114, 12);
        this.teSearch.Name = StringTable.ains(1114637185);
        this.teSearch.Size = new System.Drawing.Size(530, 20);
        this.teSearch.TabIndex = 1;
        this.teSearch.EditValueChanged += new System.EventHandler(this.teSearch_EditValueChanged);
        this.teSearch.Enter += new System.EventHandler(this.teSearch_Enter);
        this.teSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teSearch_KeyDown);
        //
        // label2
        //
        this.label2.Location = new System.Drawing.Point(12, 12);
        this.label2.Name = StringTable.ains(1114692573);
        this.label2.Size = new System.Drawing.Size(96, 18);
        this.label2.TabIndex = 0;
        this.label2.Text = StringTable.ains(1114637234);
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // lbCurrent
        //
        this.lbCurrent.Location = new System.Drawing.Point(39, 10);
        this.lbCurrent.Name = StringTable.ains(1114637221);
        this.lbCurrent.Size = new System.Drawing.Size(72, 18);
        this.lbCurrent.TabIndex = 1;
        this.lbCurrent.Text = StringTable.ains(1114636373);
        this.lbCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // gridControl1
        //
        this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl1.Location = new System.Drawing.Point(0, 0);
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = StringTable.ains(1114686157);
        this.gridControl1.Size = new System.Drawing.Size(864, 345);
        this.gridControl1.TabIndex = 1;
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView1});
        this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
        this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
        this.gridControl1.Enter += new System.EventHandler(this.gridControl1_Enter);
        this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
        //
        // gridView1
        //
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = StringTable.ains(1114686202);
        this.gridView1.OptionsView.ColumnAutoWidth = false;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
        this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
        //
        // pacFooter
        //
        this.pacFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pacFooter.Controls.Add(this.ofOption);
        this.pacFooter.Controls.Add(this.lbCurrent);
        this.pacFooter.Controls.Add(this.btEdit);
        this.pacFooter.Controls.Add(this.panel1);
        this.pacFooter.Controls.Add(this.btDelete);
        this.pacFooter.Controls.Add(this.btAdd);
        this.pacFooter.Controls.Add(this.btNext);
        this.pacFooter.Controls.Add(this.btPrev);
        this.pacFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pacFooter.Location = new System.Drawing.Point(0, 345);
        this.pacFooter.Name = StringTable.ains(1114686880);
        this.pacFooter.Size = new System.Drawing.Size(864, 36);
        this.pacFooter.TabIndex = 0;
        //
        // ofOption
        //
        this.ofOption.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636357))));
        this.ofOption.Location = new System.Drawing.Point(438, 6);
        this.ofOption.Name = StringTable.ains(1114636392);
        this.ofOption.Size = new System.Drawing.Size(136, 24);
        this.ofOption.TabIndex = 16;
        this.ofOption.Text = StringTable.ains(1114636389);
        this.ofOption.Click += new System.EventHandler(this.ofOption_Click);
        //
        // panel1
        //
        this.panel1.Controls.Add(this.btOK);
        this.panel1.Controls.Add(this.btCancel);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
        this.panel1.Location = new System.Drawing.Point(678, 0);
        this.panel1.Name = StringTable.ains(1114696445);
        this.panel1.Size = new System.Drawing.Size(186, 36);
        this.panel1.TabIndex = 5;
        //
        // btOK
        //
        this.btOK.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636299))));
        this.btOK.Location = new System.Drawing.Point(6, 6);
        this.btOK.Name = StringTable.ains(1114636336);
        this.btOK.Size = new System.Drawing.Size(84, 24);
        this.btOK.TabIndex = 0;
        this.btOK.Text = StringTable.ains(1114636335);
        this.btOK.Click += new System.EventHandler(this.select_Click);
        //
        // btCancel
        //
        this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btCancel.Location = new System.Drawing.Point(95, 6);
        this.btCancel.Name = StringTable.ains(1114686969);
        this.btCancel.Size = new System.Drawing.Size(84, 24);
        this.btCancel.TabIndex = 1;
        this.btCancel.Text = StringTable.ains(1114686952);
        this.btCancel.Click += new System.EventHandler(this.of_close);
        //
        // btDelete
        //
        this.btDelete.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.btDelete.Location = new System.Drawing.Point(348, 6);
        this.btDelete.Name = StringTable.ains(1114676770);
        this.btDelete.Size = new System.Drawing.Size(84, 24);
        this.btDelete.TabIndex = 4;
        this.btDelete.Text = StringTable.ains(1114636507);
        this.btDelete.Click += new System.EventHandler(this.delete_Click);
        //
        // btAdd
        //
        this.btAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689233))));
        this.btAdd.Location = new System.Drawing.Point(168, 6);
        this.btAdd.Name = StringTable.ains(1114689221);
        this.btAdd.Size = new System.Drawing.Size(84, 24);
        this.btAdd.TabIndex = 2;
        this.btAdd.Text = StringTable.ains(1114636488);
        this.btAdd.Click += new System.EventHandler(this.add_Click);
        //
        // btNext
        //
        this.btNext.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636486))));
        this.btNext.Location = new System.Drawing.Point(114, 6);
        this.btNext.Name = StringTable.ains(1114636525);
        this.btNext.Size = new System.Drawing.Size(30, 23);
        this.btNext.TabIndex = 1;
        this.btNext.Click += new System.EventHandler(this.next_Click);
        //
        // btPrev
        //
        this.btPrev.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636446))));
        this.btPrev.Location = new System.Drawing.Point(6, 6);
        this.btPrev.Name = StringTable.ains(1114636421);
        this.btPrev.Size = new System.Drawing.Size(30, 23);
        this.btPrev.TabIndex = 0;
        this.btPrev.Click += new System.EventHandler(this.prev_Click);
        //
        // panel2
        //
        this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel2.Controls.Add(this.gridControl1);
        this.panel2.Controls.Add(this.pacFooter);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(0, 92);
        this.panel2.Name = StringTable.ains(1114636470);
        this.panel2.Size = new System.Drawing.Size(864, 381);
        this.panel2.TabIndex = 1;
        //
        // panel3
        //
        this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel3.Controls.Add(this.panel2);
        this.panel3.Controls.Add(this.searchPanel);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel3.Location = new System.Drawing.Point(0, 0);
        this.panel3.Name = StringTable.ains(1114636634);
        this.panel3.Size = new System.Drawing.Size(864, 473);
        this.panel3.TabIndex = 0;
        //
        // EntryBrowserForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(864, 473);
        this.Controls.Add(this.panel3);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115524574);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1115475805);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mo_Closing);
        this.Load += new System.EventHandler(this.mo_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mo_KeyDown);
        this.Resize += new System.EventHandler(this.mo_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
        this.searchPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt1.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt2.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noNgayCt2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbLoai.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbWh.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbLyDo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbHD.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.teSearch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pacFooter)).EndInit();
        this.pacFooter.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
        this.panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
        this.panel3.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
