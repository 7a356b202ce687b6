/*
 * Shows sales records one page at a time in a DevExpress grid, filtered by sale type, member, a
 * date range and a search text, and sorted by a chosen column in either direction. ReloadRecords
 * builds a count query and a page query that share the same filter text and parameters, runs the
 * count first to size the pager, then fetches one page and adds a display column derived from each
 * row's type code. The buttons, the grid's right-click menu and function keys open, create, delete
 * or flag the selected records; each deletion queues its reversal and delete commands into one
 * RecordWriter3 and runs Execute once, unless a lookup along the way set pbGagalMuat. ShowPicker
 * turns the same form into a modal picker that returns plResult and leaves the chosen number in
 * psMember.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class RecordBrowserForm : XtraForm
{
    #region VARIABEL_OBJEK
    /// <summary>
    /// Shared runner for the per-record lookups made while deleting and in GetTipeTransaksi; each
    /// of them calls SetSql before adding parameters, so the lookups must run one after another.
    /// </summary>
    private QueryRunner oconDb;
    /// <summary>
    /// Recreated on every ReloadRecords call and set to null once the page query has run.
    /// </summary>
    private QueryRunner oconDbData;
    /// <summary>
    /// Recreated on every ReloadRecords call and set to null once the count query has run.
    /// </summary>
    private QueryRunner oconDbJumlah;
    /// <summary>
    /// Page count from the last count query; it is 0 when no row matched.
    /// </summary>
    private long plPageIndexMax;
    /// <summary>
    /// Zero-based page index, so the page label shows it plus one. ReloadRecords sets it back to 0
    /// when it is beyond the page count.
    /// </summary>
    private long plPageIndex;
    /// <summary>
    /// Guards ReloadRecords until Load has run SetupGrid. SetupGrid assigns the date editors, which
    /// fires their EditValueChanged handlers; while this is false those handlers reach
    /// ReloadRecords and it returns at once.
    /// </summary>
    private bool pbLoaded;

    private ReportService FormLog;
    private PriceCalculator3 FormTab;
    private AppDataService oTransaksiPelunasan;
    private JournalWriter3 oTransaksi;
    private PermissionChecker FormLogin;
    /// <summary>
    /// Set only by ShowPicker before the dialog opens. While it is set, Load hides the status
    /// button and the right-click menu is suppressed.
    /// </summary>
    private bool pbReadOnly;
    /// <summary>
    /// Reset by HapusTransaksi before it builds its batch and set by the lookups that queue
    /// reversals when their query fails; while it is set, the batch is not executed.
    /// </summary>
    private bool pbGagalMuat;

    private UserSettings2 FormSet = new UserSettings2();
    private string psFungsiHubungKredit = ActionKeys.InvoiceEntryDetail;
    private string psTransaksiPenjualan = StringTable.ains(1114699693);
    private string psTransaksiPelunasan = StringTable.ains(1114680130);
    /// <summary>
    /// Names the table used by the status update, the duplicate check and the last delete in
    /// HapusTransaksi.
    /// </summary>
    private string psScKredit = StringTable.ains(1114743747);
    /// <summary>
    /// Names the table whose rows HapusTransaksi deletes just before those of psScKredit.
    /// </summary>
    private string psScKreditDt = StringTable.ains(1114743729);

    /// <summary>
    /// Stays -1 unless btnPilih sets it to 1; ShowPicker returns it after the dialog closes.
    /// </summary>
    private int plResult = -1;
    /// <summary>
    /// Set by SetSelectedValue and overwritten by btnPilih with the picked record number;
    /// GetSelectedValue returns it.
    /// </summary>
    private string psMember = string.Empty;
    private int selectedRowIndex = -1;
    private string psNoTerpilih = string.Empty;
    private string psPesan = string.Empty;
    /// <summary>
    /// Field names of hidden grid columns. SetupGrid seeds it from
    /// AppSettings.RecordBrowserHiddenColumns and gridView1_DragObjectDrop keeps it current.
    /// </summary>
    private List<string> psCariTdkShow = new List<string>();

    /// <summary>
    /// Right-click menu of the grid; SetupGrid wires its item clicks to pComn_ItemInvoked.
    /// </summary>
    private GridContextMenu pComn;
    private GridContextMenu pComn1;
    /// <summary>
    /// Hosts popupMenuStatus, which SetupStatusMenu attaches to btnStatus as its drop-down.
    /// </summary>
    private BarManager barManager1 = new BarManager();
    private PopupMenu popupMenuStatus = new PopupMenu();
    #endregion

    #region KONTROL
    private System.ComponentModel.IContainer components = null;
    private SimpleButton btnPembayaranTerpilih;
    private PanelControl panelControlFilter;
    private ComboBoxEdit comboBoxCari;
    private Label labelUrut;
    private SimpleButton btnReset;
    private SimpleButton btnRefresh;
    private Label lblJmlCount;
    private TextEdit textEditCari;
    private Label labelCari;
    private Label lblHal;
    private GridControl gridControl1;
    private GridView gridView1;
    private PanelControl panel2;
    private Panel panelKanan;
    private SimpleButton btnPilih;
    private SimpleButton btnKeluar;
    private SimpleButton btnHapusTerpilih;
    private SimpleButton btnBaru;
    private SimpleButton btnNextPage;
    private SimpleButton btnLastPage;
    private PanelControl panelControlGrid;
    private PanelControl panelControlUtama;
    private CheckButton checkBox1;
    private CheckButton checkBox2;
    private ComboBoxEdit comboBoxPPJ;
    private Label label11;
    private Label label3;
    private Label labelMember;
    private ComboBoxEdit comboBoxMemberNoOrNama;
    private ComboBoxEdit comboBoxJual;
    private Label labelJual;
    private DateEdit dtpAwal;
    private DateEdit dtpAkhir;
    private Label labelSampai;
    private Label labelTanggal;
    private DropDownButton btnStatus;
    private SimpleButton btnManageColumn;
    #endregion

    #region INISIALISASI

    /// <summary>
    /// Builds the controls and the helper services, which share ConfigValues.Session. btnPilih
    /// starts hidden because the form opens in browse mode and only ShowPicker shows it.
    /// FormSet.Load runs here so that the later SaveValue calls for the column list write to
    /// settings that are already loaded.
    /// </summary>
    public RecordBrowserForm()
    {
        InitializeComponent();

        // Keeps change events raised during construction from starting a query.
        pbLoaded = false;

        oconDb = new QueryRunner(ConfigValues.Session);
        FormLog = new ReportService();
        FormTab = new PriceCalculator3(ConfigValues.Session);
        FormLogin = new PermissionChecker();
        oTransaksiPelunasan = new AppDataService(ConfigValues.Session);
        oTransaksi = new JournalWriter3();

        btnPilih.Visible = false;
        FormSet.Load();
    }

    /// <summary>
    /// The order of steps matters. SetupGrid runs while pbLoaded is still false, so its date
    /// assignments trigger no query. pbLoaded is then set, and setting checkBox2 fires its handler,
    /// which clears checkBox1 and reloads. Only after that are the sale-type and member combos
    /// filled and ReloadRecords called once more.
    /// </summary>
    private void RecordBrowserForm_Load(object sender, EventArgs e)
    {
        SetupGrid();
        SetupStatusMenu();
        pbLoaded = true;

        // Picks the default sort direction, the one ReloadRecords uses when checkBox1 is
        // unchecked.
        checkBox2.Checked = true;

        // ReloadRecords matches comboBoxJual.Text against these same strings. The blank item
        // selects the clause that covers both document types, and each of the other two items
        // selects the clause for one type.
        comboBoxJual.Properties.Items.Clear();
        comboBoxJual.Properties.Items.Add(string.Empty);
        comboBoxJual.Properties.Items.Add(StringTable.ains(1114699996));
        comboBoxJual.Properties.Items.Add(StringTable.ains(1114699976));

        // The blank entry leaves Text empty, and ReloadRecords then omits the member clause.
        oTransaksiPelunasan.FillWithBlank(comboBoxMemberNoOrNama, true);

        ReloadRecords();
        // A kiosk user gets no status button. A member user cannot change the member filter, and
        // any other role keeps it. In both of those cases the button's visibility then comes from
        // UiHelper, and picker mode hides it again.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Kiosk)
        {
            btnStatus.Visible = false;
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Member)
        {
            comboBoxMemberNoOrNama.Enabled = false;
            SetupStatusButton();
            if (pbReadOnly)
            {
                btnStatus.Visible = false;
            }
        }
        else
        {
            SetupStatusButton();
            if (pbReadOnly)
            {
                btnStatus.Visible = false;
            }
        }

        // Gives the bottom panel and each action button the shared look; the cast lets the
        // drop-down button go through the same overload.
        ValueConverter.ApplyButtonLook(panel2);
        ValueConverter.ApplyButtonLook(btnBaru);
        ValueConverter.ApplyButtonLook(btnPembayaranTerpilih);
        ValueConverter.ApplyButtonLook(btnHapusTerpilih);
        ValueConverter.ApplyButtonLook(btnKeluar);
        ValueConverter.ApplyButtonLook(btnNextPage);
        ValueConverter.ApplyButtonLook(btnLastPage);
        ValueConverter.ApplyButtonLook(btnPilih);
        ValueConverter.ApplyButtonLook((SimpleButton)btnStatus);
    }

    /// <summary>
    /// Builds the two items of the status drop-down. Both items use one handler, which tells them
    /// apart by Hint alone, so each Hint must stay equal to the string btnItemStatus_ItemClick
    /// compares it with; a Caption can change freely.
    /// </summary>
    private void SetupStatusMenu()
    {
        pComn1 = new GridContextMenu(this);
        pComn1.AddStandardButtons(true, true, true, false, false);

        // The popup can only be shown through a BarManager that is bound to this form.
        barManager1.Form = this;
        popupMenuStatus.Manager = barManager1;

        BarButtonItem itemStatus = new BarButtonItem();
        itemStatus.Caption = StringTable.ains(1114699908);
        itemStatus.Id = 0;
        itemStatus.Hint = StringTable.ains(1114680445);
        itemStatus.Glyph = iResLib.Properties.Resources.checkbox_yes;
        itemStatus.ItemClick += new ItemClickEventHandler(btnItemStatus_ItemClick);
        popupMenuStatus.ItemLinks.Add(itemStatus);
        barManager1.Items.Add(itemStatus);

        itemStatus = new BarButtonItem();
        itemStatus.Caption = StringTable.ains(1114699943);
        itemStatus.Id = 1;
        itemStatus.Hint = StringTable.ains(1114674242);
        itemStatus.Glyph = iResLib.Properties.Resources.checkbox_no;
        itemStatus.ItemClick += new ItemClickEventHandler(btnItemStatus_ItemClick);
        popupMenuStatus.ItemLinks.Add(itemStatus);
        barManager1.Items.Add(itemStatus);

        btnStatus.DropDownControl = popupMenuStatus;
    }

    /// <summary>
    /// Collects the number of every selected row before writing anything. ReloadRecords rebinds the
    /// grid after each successful update, which would make the remaining row handles point at other
    /// records. Each number then gets its own one-command batch that sets the flag column to true
    /// or false, depending on which menu item was clicked.
    /// </summary>
    private void btnItemStatus_ItemClick(object sender, ItemClickEventArgs e)
    {
        RecordWriter3 writer;
        int i;
        string[] noTransaksi;
        int[] selectedRows;
        string pesanError = string.Empty;

        selectedRows = gridView1.GetSelectedRows();
        noTransaksi = new string[gridView1.GetSelectedRows().Length];
        for (i = 0; i < noTransaksi.Length; i++)
        {
            noTransaksi[i] = gridView1.GetRowCellValue(selectedRows[i], StringTable.ains(1114684745)).ToString();
        }
        for (i = 0; i < noTransaksi.Length; i++)
        {
            writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.Update, psScKredit);
            // Chooses the flag value by the clicked item's Hint; the two strings are the Hints set
            // in SetupStatusMenu.
            if (e.Item.Hint == StringTable.ains(1114680445))
            {
                writer.SetValue(StringTable.ains(1114700156), true);
            }
            else if (e.Item.Hint == StringTable.ains(1114674242))
            {
                writer.SetValue(StringTable.ains(1114700156), false);
            }
            writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), noTransaksi[i], string.Empty);
            writer.EndCommand();

            // Execute returns 0 on success. The grid is reloaded after each success, so three
            // selected rows that all succeed cause three reloads; a nonzero result leaves the grid
            // as it was.
            int hasil = writer.Execute(out pesanError);
            writer = null;
            if (hasil == 0)
            {
                ReloadRecords();
            }
        }
    }

    private void SetupStatusButton()
    {
        UiHelper.SetDropDownVisibility(btnStatus);
    }

    /// <summary>
    /// Maps a caption from comboBoxCari to the column named in ReloadRecords' ORDER BY clause. A
    /// caption that matches no branch, the empty one included, falls back to the field that the
    /// rest of the form reads as the record number.
    /// </summary>
    private string GetSortField(string caption)
    {
        string kolom = string.Empty;

        if (caption == StringTable.ains(1114686184))
        {
            kolom = StringTable.ains(1114684745);
        }
        else if (caption == StringTable.ains(1114686090))
        {
            kolom = StringTable.ains(1114679850);
        }
        else if (caption == StringTable.ains(1115367547))
        {
            kolom = StringTable.ains(1115376563);
        }
        else if (caption == StringTable.ains(1114700141))
        {
            kolom = StringTable.ains(1114735476);
        }
        else if (caption == StringTable.ains(1114682340))
        {
            kolom = StringTable.ains(1114646133);
        }
        else if (caption == StringTable.ains(1114689368))
        {
            kolom = StringTable.ains(1114681173);
        }
        else if (caption == StringTable.ains(1114686122))
        {
            kolom = StringTable.ains(1115437501);
        }
        else if (caption == StringTable.ains(1114637804))
        {
            kolom = StringTable.ains(1114982423);
        }
        else if (caption == StringTable.ains(1114887341))
        {
            kolom = StringTable.ains(1114887335);
        }
        else
        {
            kolom = StringTable.ains(1114684745);
        }

        return kolom;
    }

    /// <summary>
    /// Sets up the right-click menu and the grid columns, then the search-column combo, the
    /// day-back combo and the default date range. The two columns added with false and -1 hold the
    /// type code and the payment status, which the open and delete handlers read by field name.
    /// </summary>
    private void SetupGrid()
    {
        pComn = new GridContextMenu(this);
        pComn.SetMenuFlags(true, true);
        pComn.AddStandardButtons(true, true, true, false, false);
        pComn.AddHandler(new GridContextMenu.ItemInvokedHandler(pComn_ItemInvoked));

        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1115373403), StringTable.ains(1114735476), StringTable.ains(1114735476), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114682340), StringTable.ains(1114646133), StringTable.ains(1114646133), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114686122), StringTable.ains(1114686122), StringTable.ains(1114686122), 150, false, string.Empty, true, 1);
        // The format string ends with the configured number of rounding decimals; with a setting
        // of 2, the prefix is followed by "2".
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114637804), StringTable.ains(1114982423), StringTable.ains(1114982423), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114887341), StringTable.ains(1114887335), StringTable.ains(1114887335), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1115479432), StringTable.ains(1115479481), StringTable.ains(1115479481), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView1, StringTable.ains(1115479468), StringTable.ains(1115303207), StringTable.ains(1115303207), 80, false, string.Empty, false, -1);

        // Hides each saved field name and remembers it in psCariTdkShow. Empty pieces are skipped,
        // so an empty setting or a value such as "a,,b" yields no blank entry.
        foreach (string ss in (AppSettings.RecordBrowserHiddenColumns).Split(','))
        {
            if (!ss.Equals(string.Empty))
            {
                psCariTdkShow.Add(ss);
                gridView1.Columns.ColumnByFieldName(ss).Visible = false;
            }
        }

        comboBoxCari.Properties.Items.Add(StringTable.ains(1114686184));
        comboBoxCari.Properties.Items.Add(StringTable.ains(1114686090));
        comboBoxCari.Properties.Items.Add(StringTable.ains(1114700141));
        comboBoxCari.Properties.Items.Add(StringTable.ains(1114682340));
        comboBoxCari.Properties.Items.Add(StringTable.ains(1114689368));
        comboBoxCari.Properties.Items.Add(StringTable.ains(1114686122));
        comboBoxCari.Properties.Items.Add(StringTable.ains(1114887341));

        // The second caption is the default sort column.
        comboBoxCari.EditValue = StringTable.ains(1114686090);

        // ReloadRecords turns any non-blank value of this combo into a day count with
        // Convert.ToInt32, so every item other than the blank one has to parse as an integer.
        comboBoxPPJ.Properties.Items.Add(string.Empty);
        comboBoxPPJ.Properties.Items.Add(StringTable.ains(1114674298));
        comboBoxPPJ.Properties.Items.Add(StringTable.ains(1114674266));
        comboBoxPPJ.Properties.Items.Add(StringTable.ains(1114637936));
        comboBoxPPJ.Properties.Items.Add(StringTable.ains(1114637929));
        comboBoxPPJ.Properties.Items.Add(StringTable.ains(1114637922));

        comboBoxPPJ.EditValue = string.Empty;

        // The day-back combo and its labels are hidden; while its value stays blank, ReloadRecords
        // adds no day clause.
        label11.Visible = false;
        comboBoxPPJ.Visible = false;
        label3.Visible = false;

        // The default range is the current month. The end is the first day of the next month minus
        // one second, so in a 30-day month it is day 30 at 23:59:59.
        DateTime tggl = System.DateTime.Today;
        dtpAwal.EditValue = new DateTime(tggl.Year, tggl.Month, 1);
        dtpAkhir.EditValue = new DateTime(tggl.Year, tggl.Month, 1).AddMonths(1).AddSeconds(-1);
    }

    /// <summary>
    /// The right-click menu appears only in browse mode; gridView1_PopupMenuShowing turns off the
    /// grid's built-in menu.
    /// </summary>
    private void gridView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (pbReadOnly) { return; }
        if (e.Button == MouseButtons.Right)
        {
            pComn.ShowGridMenu(gridControl1, e.Location, System.Windows.Forms.Control.MousePosition);
        }
    }

    /// <summary>
    /// Routes the menu items to the button handlers, so menu actions go through the same permission
    /// and selection checks as the buttons.
    /// </summary>
    private void pComn_ItemInvoked(object sender, object item)
    {
        if (item.ToString().Equals(StringTable.ains(1114686247)))
        {
            btnBaru_Click(null, null);
        }
        else if (item.ToString().Equals(StringTable.ains(1114686417)))
        {
            btnPembayaranTerpilih_Click(null, null);
        }
        else if (item.ToString().Equals(StringTable.ains(1114686412)))
        {
            btnHapusTerpilih_Click(null, null);
        }
    }

    /// <summary>
    /// pbReadOnly is set before ShowDialog so that Load already sees it and hides the status
    /// button. The result is -1 when the dialog is closed without a pick and 1 after btnPilih; the
    /// picked number is then read with GetSelectedValue.
    /// </summary>
    public int ShowPicker()
    {
        pbReadOnly = true;

        btnBaru.Visible = false;
        btnPilih.Visible = true;

        btnPembayaranTerpilih.Visible = false;
        btnHapusTerpilih.Visible = false;
        btnStatus.Visible = false;

        ShowDialog();

        return plResult;
    }

    public void SetSelectedValue(string psMbr)
    {
        psMember = psMbr;
    }

    public string GetSelectedValue()
    {
        return psMember;
    }

    #endregion

    #region LOAD DATA
    /// <summary>
    /// Runs two queries with identical filters and parameters. The count query sizes the pager and
    /// fills the labels; the page query then fetches a single page. If either query fails, the
    /// method returns and the grid keeps its previous data.
    /// </summary>
    public void ReloadRecords()
    {
        if (!pbLoaded) { return; }

        string cmdFilter;
        string cmdSelect = string.Empty;
        string cmdCount = string.Empty;
        cmdFilter = string.Empty;
        System.Data.DataTable userDataTable;
        long jmlData, jmlDt;
        int jmlHari, i;
        System.DateTime tglMundur = System.DateTime.Now;
        jmlHari = 0;
        jmlDt = 0;
        jmlData = 0;
        string tipe;

        // The end date is read once, so both queries get the same value.
        DateTime tglBulanTersimpan = dtpAkhir.DateTime;

        oconDbJumlah = new QueryRunner(ConfigValues.Session);
        oconDbData = new QueryRunner(ConfigValues.Session);

        // Both statements start differently but share every filter clause added below, which keeps
        // the page count consistent with the rows that are fetched.
        cmdSelect = StringTable.ains(1115437479) + psTransaksiPenjualan + StringTable.ains(1114638219);
        cmdCount = StringTable.ains(1115458700) + psTransaksiPenjualan + StringTable.ains(1114638219);

        #region FILTER UTAMA
        // Sale-type clause. If comboBoxJual.Text matches none of the three cases, no type clause
        // is added.
        if (comboBoxJual.Text.Equals(StringTable.ains(1114699996)))
        {
            cmdFilter = StringTable.ains(1115440816) + DocumentTypes.InvoiceEntry + StringTable.ains(1114638199);
        }
        else if (comboBoxJual.Text.Equals(StringTable.ains(1114699976)))
        {
            cmdFilter = StringTable.ains(1115440816) + DocumentTypes.InvoiceEntryAlt + StringTable.ains(1114637404);
        }
        else if (comboBoxJual.Text.Equals(string.Empty))
        {
            cmdFilter = StringTable.ains(1115458162) + DocumentTypes.InvoiceEntry + StringTable.ains(1114652745) + DocumentTypes.InvoiceEntryAlt + StringTable.ains(1115478709);
        }

        cmdSelect += cmdFilter;
        cmdCount += cmdFilter;

        // Day-back clause. A value of 30 gives tglMundur as now minus 30 days, and that date is
        // bound only when the day count is above zero.
        if (!comboBoxPPJ.EditValue.ToString().Equals(string.Empty))
        {
            cmdFilter = StringTable.ains(1114637355);
            jmlHari = System.Convert.ToInt32(comboBoxPPJ.EditValue);
            tglMundur = tglMundur.AddDays(jmlHari * -1);
            cmdSelect += cmdFilter;
            cmdCount += cmdFilter;
        }

        // These two clauses are always appended; the member clause is appended only when a member
        // is chosen.
        cmdFilter = StringTable.ains(1115458060);
        cmdFilter += StringTable.ains(1114637675);

        if (!comboBoxMemberNoOrNama.Text.Equals(string.Empty))
        {
            cmdFilter += StringTable.ains(1115457465);
        }

        cmdSelect += cmdFilter;
        cmdCount += cmdFilter;
        #endregion

        #region FILTER CARI

        oconDbJumlah.SetSql(cmdCount);
        // Every search parameter gets the search text placed between two copies of the same
        // string. The member and date parameters are bound whether or not their clauses are
        // present.
        oconDbJumlah.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbJumlah.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbJumlah.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbJumlah.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbJumlah.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbJumlah.AddParameter(StringTable.ains(1114958484), comboBoxMemberNoOrNama.EditValue);
        oconDbJumlah.AddParameter(StringTable.ains(1114687450), dtpAwal.EditValue);
        oconDbJumlah.AddParameter(StringTable.ains(1114683844), tglBulanTersimpan);
        if (jmlHari > 0) { oconDbJumlah.AddParameter(StringTable.ains(1114637767), tglMundur); }

        userDataTable = null;
        // A result above zero means the query failed. Otherwise the total comes from the first
        // row, and jmlDt stays 0 when no row is returned.
        if (oconDbJumlah.Query(StringTable.ains(1114678444), ref userDataTable, true) > 0) { return; }
        if (userDataTable.Rows.Count > 0) { jmlDt = System.Convert.ToInt64(userDataTable.Rows[0][StringTable.ains(1114637804)]); }
        oconDbJumlah = null;
        // The page count rounds up. With a page size of 20, a total of 45 gives 2 full pages plus
        // 1, so 3 pages; a total of 40 gives 2 pages and a total of 0 gives 0 pages.
        if (jmlDt % AppSettings.RecordPageSize == 0) { jmlData = jmlDt / AppSettings.RecordPageSize; } else { jmlData = (jmlDt / AppSettings.RecordPageSize) + 1; }
        plPageIndexMax = jmlData;
        // Clamps the page index when the filter shrank the result. Index 4 (page 5) with only 3
        // pages goes back to index 0.
        if ((plPageIndex + 1) > jmlData) { plPageIndex = 0; }

        // btnLastPage steps back and btnNextPage steps forward. Both are disabled when there are 0
        // or 1 pages. Only back is disabled on the first page and only forward on the last; with 3
        // pages on index 1, both stay enabled.
        if (jmlData == 1 || jmlData == 0)
        {
            btnLastPage.Enabled = false;
            btnNextPage.Enabled = false;
        }
        else if ((plPageIndex + 1) == 1)
        {
            btnLastPage.Enabled = false;
            btnNextPage.Enabled = true;
        }
        else if ((plPageIndex + 1) == plPageIndexMax)
        {
            btnLastPage.Enabled = true;
            btnNextPage.Enabled = false;
        }
        else
        {
            btnLastPage.Enabled = true;
            btnNextPage.Enabled = true;
        }

        if (jmlData == 0)
        {
            lblHal.Text = StringTable.ains(1114678098);
        }
        else
        {
            lblHal.Text = StringTable.ains(1114637720) + (plPageIndex + 1).ToString() + StringTable.ains(1114637715) + jmlData.ToString();
        }

        if (jmlDt > 0)
        {
            lblJmlCount.Text = StringTable.ains(1114637709) + jmlDt.ToString() + StringTable.ains(1114670870);
        }
        else
        {
            lblJmlCount.Text = StringTable.ains(1114637728);
        }

        #endregion

        // Sort column from GetSortField; checkBox1 picks one direction suffix and its absence
        // picks the other.
        if (checkBox1.Checked)
        {
            cmdSelect = cmdSelect + StringTable.ains(1114636869) + GetSortField(comboBoxCari.Text) + StringTable.ains(1114636918);
        }
        else
        {
            cmdSelect = cmdSelect + StringTable.ains(1114636869) + GetSortField(comboBoxCari.Text) + StringTable.ains(1114636898);
        }

        // Paging clause: the page size followed by an offset of page index times page size, so
        // index 2 with a size of 20 skips 40 rows and shows rows 41 to 60.
        cmdSelect = cmdSelect + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (plPageIndex * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);

        oconDbData.SetSql(cmdSelect);
        oconDbData.AddParameter(StringTable.ains(1114698231), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbData.AddParameter(StringTable.ains(1114637786), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbData.AddParameter(StringTable.ains(1114637771), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbData.AddParameter(StringTable.ains(1114880262), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbData.AddParameter(StringTable.ains(1114637608), StringTable.ains(1114637616) + textEditCari.Text + StringTable.ains(1114637616));
        oconDbData.AddParameter(StringTable.ains(1114958484), comboBoxMemberNoOrNama.EditValue);
        oconDbData.AddParameter(StringTable.ains(1114687450), dtpAwal.EditValue);
        oconDbData.AddParameter(StringTable.ains(1114683844), tglBulanTersimpan);
        if (jmlHari > 0) { oconDbData.AddParameter(StringTable.ains(1114637767), tglMundur); }

        userDataTable = null;
        if (oconDbData.Query(StringTable.ains(1114678444), ref userDataTable, true) > 0) { return; }

        // Adds a display column filled from each row's type code. Rows with any other code keep a
        // null value. The counter i runs in step with the foreach, so Rows[i] is p.
        userDataTable.Columns.Add(StringTable.ains(1114637910), typeof(string));
        tipe = string.Empty;
        i = 0;
        foreach (DataRow p in userDataTable.Rows)
        {
            tipe = ValueConverter.ToText(p[StringTable.ains(1114687429)]);
            if (tipe.Equals(DocumentTypes.InvoiceEntry))
            {
                userDataTable.Rows[i][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
            }
            else if (tipe.Equals(DocumentTypes.InvoiceEntryAlt))
            {
                userDataTable.Rows[i][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
            }
            i++;
        }

        // Remembers the first selected row handle; with no selection, indexing the empty array
        // throws and the value stays -1. After rebinding, the selection is restored by position,
        // not by record, so a different sort can leave another record selected.
        int selectedRow = -1;
        try
        {
            selectedRow = gridView1.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        // Multi-row selection is what lets the delete and status actions work on several rows at
        // once.
        gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        gridView1.OptionsSelection.MultiSelect = true;

        gridControl1.DataSource = userDataTable;

        oconDbData = null;

        gridView1.ClearSelection();
        gridView1.SelectRow(selectedRow);
    }

    /// <summary>
    /// Stretches the search box to the form width and lines up the two buttons after it, 5 px
    /// apart. At a width of 862 with the box at left 114, the box becomes 628 wide, btnRefresh
    /// moves to 747 and btnReset to 794.
    /// </summary>
    private void RecordBrowserForm_Resize(object sender, EventArgs e)
    {
        try
        {
            textEditCari.Width = this.Width - textEditCari.Left - 120;

            btnRefresh.Left = textEditCari.Left + textEditCari.Width + 5;
            btnReset.Left = btnRefresh.Left + btnRefresh.Width + 5;
        }
        catch (Exception)
        {
        }
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// Steps back one page. The back button is disabled on the first page, so it never takes the
    /// index below zero.
    /// </summary>
    private void btnLastPage_Click(object sender, EventArgs e)
    {
        plPageIndex--;
        ReloadRecords();
    }

    private void btnNextPage_Click(object sender, EventArgs e)
    {
        plPageIndex++;
        ReloadRecords();
    }

    private void btnKeluar_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Clears the search text and sets the member filter to AppSettings.OfficeCode before
    /// reloading.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
    {
        textEditCari.Text = string.Empty;
        comboBoxMemberNoOrNama.EditValue = AppSettings.OfficeCode;
        ReloadRecords();
    }
    #endregion

    #region FILTER_UTAMA
    private void comboBoxGrup_SelectedValueChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    private void comboBoxCari_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// checkBox1 and checkBox2 form a pair in which exactly one is checked. Changing one from its
    /// handler fires the other handler, which sets this box to the value it already holds, so the
    /// chain ends after one extra pass.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox1.Checked)
        {
            checkBox2.Checked = false;
        }
        else
        {
            checkBox2.Checked = true;
        }
        ReloadRecords();
    }

    private void checkBox2_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox2.Checked)
        {
            checkBox1.Checked = false;
        }
        else
        {
            checkBox1.Checked = true;
        }
        ReloadRecords();
    }

    /// <summary>
    /// The search runs only on Enter, not on each keystroke. The page index is kept, and
    /// ReloadRecords clamps it if the new result has fewer pages.
    /// </summary>
    private void textEditCari_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            ReloadRecords();
        }
    }

    /// <summary>
    /// A new day-back value starts again at the first page.
    /// </summary>
    private void comboBoxPPJ_SelectedIndexChanged(object sender, EventArgs e)
    {
        plPageIndex = 0;
        ReloadRecords();
    }

    private void comboBoxCari_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void comboBoxPPJ_KeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Ctrl shortcuts pressed in the grid go to ValueConverter.HandleShortcut together with the
    /// day-back combo and the new button.
    /// </summary>
    private void gridControl1_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control) { ValueConverter.HandleShortcut(e.KeyCode, comboBoxPPJ, btnBaru); }
    }

    /// <summary>
    /// Each of these focus handlers shows the same status text; FormClosing clears it.
    /// </summary>
    private void gridControl1_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void textEditCari_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void comboBoxCari_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void comboBoxMemberNoOrNama_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    private void comboBoxJual_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    private void comboBoxInterval_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    private void comboBoxTipe_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// A changed start or end date starts again at the first page.
    /// </summary>
    private void dtpAwal_EditValueChanged(object sender, EventArgs e)
    {
        plPageIndex = 0;
        ReloadRecords();
    }

    private void dtpAkhir_EditValueChanged(object sender, EventArgs e)
    {
        plPageIndex = 0;
        ReloadRecords();
    }
    #endregion

    #region TRANSAKSI
    /// <summary>
    /// The Add permission check also returns pengesah, which is handed to the new editor.
    /// NewDocumentEditorKind is compared with the same two strings used as status Hints. The first
    /// opens InvoiceForm and the second BillingForm; any other value opens nothing. When IsFormOpen
    /// reports an open instance, the new one is dropped.
    /// </summary>
    private void btnBaru_Click(object sender, EventArgs e)
    {
        string pengesah;
        if (!FormLogin.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Add, true, out pengesah)) { return; }

        if (AppSettings.NewDocumentEditorKind.Equals(StringTable.ains(1114680445)))
        {
            InvoiceForm formInvoice = new InvoiceForm(DocumentTypes.InvoiceEntry);
            formInvoice.ErrorDetail = pengesah;
            if (ValueConverter.IsFormOpen(formInvoice, base.MdiParent, false, true))
            {
                formInvoice = null;
                return;
            }

            formInvoice.MdiParent = base.MdiParent;
            formInvoice.Show();
            return;
        }

        if (AppSettings.NewDocumentEditorKind.Equals(StringTable.ains(1114674242)))
        {
            BillingForm formBilling = new BillingForm(DocumentTypes.InvoiceEntry);
            formBilling.ReportPath = pengesah;
            if (ValueConverter.IsFormOpen(formBilling, base.MdiParent, false, true))
            {
                formBilling = null;
                return;
            }

            formBilling.MdiParent = base.MdiParent;
            formBilling.Show();
        }
    }

    /// <summary>
    /// Opens the first selected record. When AppSettings.ProLicense is set, the permission check is
    /// skipped and pengesah stays empty.
    /// </summary>
    private void btnPembayaranTerpilih_Click(object sender, EventArgs e)
    {
        string noTransaksi, pesan;
        BillingForm formBilling;
        InvoiceForm formInvoice;
        int selectedRow;
        string tipeJual;
        string pengesah = string.Empty;

        if (!AppSettings.ProLicense && !FormLogin.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Edit, true, out pengesah)) { return; }

        selectedRow = -1;
        noTransaksi = string.Empty;
        tipeJual = string.Empty;
        pesan = string.Empty;
        string statusBayar = string.Empty;

        // Reads the number, type code and payment status of the first selected row. With no
        // selection, the indexing throws and a message is shown instead.
        try
        {
            selectedRow = gridView1.GetSelectedRows()[0];
            noTransaksi = gridView1.GetRowCellValue(selectedRow, StringTable.ains(1114684745)).ToString();
            tipeJual = gridView1.GetRowCellValue(selectedRow, StringTable.ains(1114687429)).ToString();
            statusBayar = gridView1.GetRowCellValue(selectedRow, StringTable.ains(1115303207)).ToString();
        }
        catch (Exception)
        {
            pesan = StringTable.ains(1114685906);
            MessageBox.Show(pesan, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // A non-empty message from GetDuplicateMessage blocks opening the record.
        pesan = oTransaksiPelunasan.GetDuplicateMessage(noTransaksi, psScKredit, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        if (pesan != string.Empty)
        {
            MessageBox.Show(pesan, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        // A payment status equal to the second status Hint opens BillingForm; any other status
        // opens InvoiceForm. The same comparison picks the detail reversal in HapusTransaksi.
        if (statusBayar.Equals(StringTable.ains(1114674242)))
        {
            formBilling = new BillingForm(noTransaksi, tipeJual);
            formBilling.ReportPath = pengesah;
            if (ValueConverter.IsFormOpen(formBilling, base.MdiParent, false, true, noTransaksi))
            {
                formBilling = null;
                return;
            }

            formBilling.MdiParent = base.MdiParent;
            formBilling.Show();
            return;
        }

        formInvoice = new InvoiceForm(noTransaksi, tipeJual);
        formInvoice.ErrorDetail = pengesah;
        if (ValueConverter.IsFormOpen(formInvoice, base.MdiParent, false, true, noTransaksi))
        {
            formInvoice = null;
            return;
        }

        formInvoice.MdiParent = base.MdiParent;
        formInvoice.Show();
    }

    /// <summary>
    /// Deletes every selected row after one confirmation, each row in its own batch through
    /// HapusTransaksi. Row handles are read once at the start of the loop, and HapusTransaksi does
    /// not rebind the grid, so they stay valid until ReloadRecords runs at the end.
    /// </summary>
    private void btnHapusTerpilih_Click(object sender, EventArgs e)
    {
        string pesan, noTransaksi;
        int jumlah;
        string tipeJual, statusBayar, pengesah;

        if (!FormLogin.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Delete, true, out pengesah)) { return; }

        noTransaksi = string.Empty;
        tipeJual = string.Empty;
        pesan = string.Empty;
        jumlah = 0;
        statusBayar = string.Empty;

        if (gridView1.GetSelectedRows().Length == 0)
        {
            pesan = StringTable.ains(1114794714);
            MessageBox.Show(pesan, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        pesan = string.Format(StringTable.ains(1115440975), noTransaksi);
        if (MessageBox.Show(pesan, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        foreach (int row in gridView1.GetSelectedRows())
        {
            jumlah++;
            noTransaksi = gridView1.GetRowCellValue(row, StringTable.ains(1114684745)).ToString();
            tipeJual = gridView1.GetRowCellValue(row, StringTable.ains(1114687429)).ToString();
            statusBayar = gridView1.GetRowCellValue(row, StringTable.ains(1115303207)).ToString();

            // A duplicate message for any row ends the loop there and shows it; rows earlier in
            // the selection have already gone through HapusTransaksi.
            pesan = oTransaksiPelunasan.GetDuplicateMessage(noTransaksi, psScKredit, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
            if (pesan != string.Empty)
            {
                MessageBox.Show(pesan, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            HapusTransaksi(true, noTransaksi, tipeJual, statusBayar, pengesah);
        }

        if (jumlah == 0)
        {
            pesan = StringTable.ains(1114685906);
            MessageBox.Show(pesan, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        ReloadRecords();
    }

    /// <summary>
    /// Reverses each receivable card row linked to the sale. If the query fails, the method marks
    /// the failure and returns, and the caller does not submit the deletion.
    /// </summary>
    private void HapusKartuPiutang(string noTransaksi, ref RecordWriter3 writer)
    {
        string kode = string.Empty;
        oconDb.SetSql(StringTable.ains(1115378221));
        oconDb.AddParameter(StringTable.ains(1115381665), noTransaksi);
        System.Data.DataTable dataKartu = null;
        if (oconDb.Query(StringTable.ains(1114678444), ref dataKartu, true) > 0) { pbGagalMuat = true; return; }

        foreach (DataRow p in dataKartu.Rows)
        {
            kode = ValueConverter.ToText(p[StringTable.ains(1115342924)]);
            string urut = ValueConverter.ToText(p[StringTable.ains(1114679833)]);
            // The first and third arguments each join kode, a shared separator string and another
            // field of the same row.
            FormTab.urd(kode + StringTable.ains(1114678098) + urut, ValueConverter.ToText(p[StringTable.ains(1114679816)]), kode + StringTable.ains(1114678098) + ValueConverter.ToText(p[StringTable.ains(1115346733)]), ValueConverter.ToText(p[StringTable.ains(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// Runs three checks, each of which can stop the deletion: the approval request,
    /// LoadRecordsSimple returning 2 and GetDocumentState returning 2. It then queues every
    /// reversal and delete into one writer and calls Execute once. Detail-table rows are queued for
    /// deletion before header rows. The reversal path depends on DocumentPostingMode and on the
    /// payment status, and the status also picks between the cash and credit detail methods.
    /// </summary>
    private void HapusTransaksi(bool tampilPesan, string noTransaksi, string tipeJual, string statusBayar, string pengesah)
    {
        string nomor = noTransaksi;
        string tipe = tipeJual;
        SessionStateHolder sesi = new SessionStateHolder(ConfigValues.Session);
        if (sesi.RequestApproval(this, tipe, ValueConverter.EditMode.Delete, noTransaksi) == SessionStateHolder.ApprovalResult.Cancelled) { return; }

        if (FormLog.LoadRecordsSimple(noTransaksi, tampilPesan) == 2) { return; }

        if (FormTab.GetDocumentState(noTransaksi, tipe) == 2)
        {
            if (tampilPesan)
            {
                MessageBox.Show(string.Format(StringTable.ains(1115374499), nomor), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }

        // SetProgress moves through 0, 30, 40, 60 and 80 while the batch is built, and reaches 100
        // only after a successful Execute.
        ValueConverter.SetProgress(0);
        RecordWriter3 writer = new RecordWriter3();
        pbGagalMuat = false;
        string pesanError = string.Empty;

        ValueConverter.SetProgress(30);
        oTransaksi.WriteHeader(noTransaksi, ref writer);
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
        {
            if (statusBayar.Equals(StringTable.ains(1114674242)))
            {
                FormTab.QueuePostingByKind(string.Empty, noTransaksi, tipe, PriceCalculator3.PostingKind.Reversal, ref writer);
            }
            else
            {
                HapusKartuPiutang(noTransaksi, ref writer);
            }
        }
        FormTab.RemovePaymentEntries(noTransaksi, tipe, ref writer);
        FormTab.ure(noTransaksi, tipe, ref writer);

        ValueConverter.SetProgress(40);
        HapusPelunasan(noTransaksi, ref writer);
        if (statusBayar.Equals(StringTable.ains(1114674242)))
        {
            HapusDetailTunai(noTransaksi, ref writer);
        }
        else
        {
            HapusDetailKredit(noTransaksi, ref writer);
        }

        ValueConverter.SetProgress(60);
        writer.Begin(RecordWriter3.BatchAction.Delete, psScKreditDt);
        writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), noTransaksi, string.Empty);
        writer.EndCommand();

        ValueConverter.SetProgress(80);
        writer.Begin(RecordWriter3.BatchAction.Delete, psScKredit);
        writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), noTransaksi, string.Empty);
        writer.EndCommand();

        // A failed lookup skips Execute and gives hasil 1. In that case pesanError stays empty
        // when ErrorReporter is shown.
        int hasil = pbGagalMuat ? 1 : writer.Execute(out pesanError);
        writer = null;
        if (hasil == 0)
        {
            // The audit entry is written only after a successful Execute, with pengesah as its
            // last argument. Kiosk users also have the change recorded through the session holder.
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, tipe, StringTable.ains(1115440909), string.Empty, noTransaksi, NoOpHelper.AuditSource.Desktop, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, pengesah);
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Kiosk)
            {
                sesi.RecordChange(tipeJual, ValueConverter.EditMode.Delete, noTransaksi, string.Empty);
            }
            ValueConverter.SetProgress(100);
            return;
        }

        ErrorReporter.Show(string.Format(StringTable.ains(1115244322), nomor), pesanError);
    }

    /// <summary>
    /// Queues the reversal of each detail row. In Standard mode a row gets the urd call plus
    /// warehouse and stock postings with its quantity negated, so a quantity of 5 posts -5. In
    /// Detailed mode it gets the other urd overload with a net value. Rows in any other mode are
    /// skipped, and a failed query sets pbGagalMuat.
    /// </summary>
    private void HapusDetailKredit(string noTransaksi, ref RecordWriter3 writer)
    {
        oconDb.SetSql(StringTable.ains(1115440942));
        oconDb.AddParameter(StringTable.ains(1114698231), noTransaksi);
        System.Data.DataTable dataDetail = null;
        if (oconDb.Query(StringTable.ains(1114678444), ref dataDetail, true) > 0) { pbGagalMuat = true; return; }
        if (dataDetail == null) { return; }

        foreach (DataRow p in dataDetail.Rows)
        {
            string kode = ValueConverter.ToText(p[StringTable.ains(1114644440)]);
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
            {
                FormTab.urd(kode, noTransaksi, ValueConverter.ToText(p[StringTable.ains(1115295113)]), ValueConverter.ToText(p[StringTable.ains(1114663214)]), ref writer);
                FormTab.PostWarehouseQuantity(ValueConverter.ToText(p[StringTable.ains(1115346733)]), ValueConverter.ToText(p[StringTable.ains(1115378684)]), ValueConverter.ToText(p[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(p[StringTable.ains(1114698715)]) * decimal.MinusOne, ValueConverter.ToText(p[StringTable.ains(1114663655)]), ValueConverter.ToDecimal(p[StringTable.ains(1114959212)]), ref writer);
                FormTab.PostStockQuantity(ValueConverter.ToText(p[StringTable.ains(1114663214)]), ValueConverter.ToText(p[StringTable.ains(1115077813)]), ValueConverter.ToText(p[StringTable.ains(1114663403)]), decimal.MinusOne * ValueConverter.ToDecimal(p[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(p[StringTable.ains(1114959212)]), ValueConverter.ToText(p[StringTable.ains(1114682231)]), false, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
            {
                // Net value is the row amount minus GetDeductionAmount on that amount; an amount
                // of 100 with a deduction of 10 gives 90.
                decimal nilaiBersih = ValueConverter.ToDecimal(p[StringTable.ains(1114666594)]) - FormTab.GetDeductionAmount(ValueConverter.ToDecimal(p[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(p[StringTable.ains(1114887345)]), ValueConverter.ToText(p[StringTable.ains(1114773093)]));
                decimal harga = ValueConverter.ToDecimal(p[StringTable.ains(1114887407)]);
                string gudang = ValueConverter.ToText(p[StringTable.ains(1114663403)]);
                string kodeItem = ValueConverter.ToText(p[StringTable.ains(1114663214)]);
                decimal jumlah = ValueConverter.ToDecimal(p[StringTable.ains(1114679962)]);
                string akun = ValueConverter.ToText(p[StringTable.ains(1115378684)]);
                FormTab.urd(akun, kode, noTransaksi, ValueConverter.ToText(p[StringTable.ains(1115077813)]), kodeItem, jumlah, gudang, nilaiBersih, harga, ref writer);
            }
        }
        dataDetail = null;
    }

    /// <summary>
    /// Same query pattern as HapusDetailKredit, with a different statement. In Standard mode only
    /// the stock posting is queued, with the quantity negated. Detailed mode computes the net value
    /// the same way.
    /// </summary>
    private void HapusDetailTunai(string noTransaksi, ref RecordWriter3 writer)
    {
        oconDb.SetSql(StringTable.ains(1115440272));
        oconDb.AddParameter(StringTable.ains(1114698231), noTransaksi);
        System.Data.DataTable dataDetail = null;
        if (oconDb.Query(StringTable.ains(1114678444), ref dataDetail, true) > 0) { return; }
        if (dataDetail == null) { return; }

        foreach (DataRow p in dataDetail.Rows)
        {
            string kode = ValueConverter.ToText(p[StringTable.ains(1114644440)]);
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
            {
                FormTab.PostStockQuantity(ValueConverter.ToText(p[StringTable.ains(1114663214)]), ValueConverter.ToText(p[StringTable.ains(1115077813)]), ValueConverter.ToText(p[StringTable.ains(1114663403)]), decimal.MinusOne * ValueConverter.ToDecimal(p[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(p[StringTable.ains(1114959212)]), ValueConverter.ToText(p[StringTable.ains(1114682231)]), false, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
            {
                decimal nilaiBersih = ValueConverter.ToDecimal(p[StringTable.ains(1114666594)]) - FormTab.GetDeductionAmount(ValueConverter.ToDecimal(p[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(p[StringTable.ains(1114887345)]), ValueConverter.ToText(p[StringTable.ains(1114773093)]));
                string akun = ValueConverter.ToText(p[StringTable.ains(1115378684)]);
                FormTab.urd(akun, kode, noTransaksi, ValueConverter.ToText(p[StringTable.ains(1115077813)]), ValueConverter.ToText(p[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(p[StringTable.ains(1114679962)]), ValueConverter.ToText(p[StringTable.ains(1114663403)]), nilaiBersih, ValueConverter.ToDecimal(p[StringTable.ains(1114887407)]), ref writer);
            }
        }
        dataDetail = null;
    }

    /// <summary>
    /// For each settlement row, queues a status entry and a balance entry with the amount negated,
    /// so 250 becomes -250. It then queues a delete of every settlement row for the record, even
    /// when there are none. A failed query sets pbGagalMuat and returns before the delete is
    /// queued.
    /// </summary>
    private void HapusPelunasan(string noTransaksi, ref RecordWriter3 writer)
    {
        string kode = string.Empty;
        decimal nilai;
        nilai = default(decimal);
        oconDb.SetSql(StringTable.ains(1115439681));
        oconDb.AddParameter(StringTable.ains(1115378653), noTransaksi);
        System.Data.DataTable dataPelunasan = null;
        if (oconDb.Query(StringTable.ains(1114678444), ref dataPelunasan, true) > 0) { pbGagalMuat = true; return; }

        foreach (DataRow p in dataPelunasan.Rows)
        {
            kode = ValueConverter.ToText(p[StringTable.ains(1115326819)]);
            nilai = ValueConverter.ToDecimal(p[StringTable.ains(1115378519)]);
            FormLog.WriteStatusReport(kode, psTransaksiPelunasan, nilai * decimal.MinusOne, decimal.Zero, ref writer);
            FormLog.WriteBalanceReport(kode, psTransaksiPelunasan, nilai * decimal.MinusOne, decimal.Zero, ref writer);
        }

        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115401695));
        writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), noTransaksi, string.Empty);
        writer.EndCommand();
    }
    #endregion

    #region GRID
    /// <summary>
    /// Takes the number of the first selected row as the picked value, sets plResult to 1 and
    /// closes the form. With no selection, a message is shown and the form stays open.
    /// </summary>
    private void btnPilih_Click(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string noTransaksi = string.Empty;
        try
        {
            selectedRow = gridView1.GetSelectedRows()[0];
            noTransaksi = gridView1.GetRowCellValue(selectedRow, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        plResult = 1;
        psMember = noTransaksi;
        this.Close();
    }

    private void gridControl1_DoubleClick(object sender, EventArgs e)
    {
        // A double-click picks a row only in picker mode, which is the only time btnPilih is
        // visible.
        if (!btnPilih.Visible) { return; }
        btnPilih_Click(null, null);
    }

    private void RecordBrowserForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// F9, F11 and F12 run the new, open and delete handlers, and each of them only while its
    /// button is enabled. F5 focuses the search box, F6 focuses the grid and selects a row, and
    /// Ctrl+End closes the form. PageUp and PageDown return before the switch.
    /// </summary>
    private void ProsesTombol(Keys key, bool control, ref bool handled)
    {
        handled = true;
        if (key == Keys.PageUp || key == Keys.PageDown) { return; }

        switch (key)
        {
            case Keys.F9:
                if (btnBaru.Enabled) { btnBaru_Click(null, null); }
                break;
            case Keys.F11:
                if (btnPembayaranTerpilih.Enabled) { btnPembayaranTerpilih_Click(null, null); }
                break;
            case Keys.F12:
                if (btnHapusTerpilih.Enabled) { btnHapusTerpilih_Click(null, null); }
                break;
            case Keys.F5:
                textEditCari.Focus();
                break;
            case Keys.F6:
                gridControl1.Focus();
                int baris = gridView1.GetFocusedDataSourceRowIndex();
                gridView1.SelectRow(baris);
                gridView1.FocusedRowHandle = baris;
                break;
            case Keys.End:
                if (control) { btnKeluar_Click(null, null); }
                break;
        }
    }

    /// <summary>
    /// KeyPreview is set in the designer, so keys pressed in child controls reach this handler
    /// first.
    /// </summary>
    private void RecordBrowserForm_KeyDown(object sender, KeyEventArgs e)
    {
        bool handled = true;
        ProsesTombol(e.KeyCode, e.Control, ref handled);
        if (!handled)
        {
            e.Handled = handled;
        }
    }

    private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Resets the caption of the open button and then sets btnStatus from the display type of the
    /// first selected row. One type disables the button and the other enables it. Any other value
    /// leaves it as it was, and an empty selection is ignored.
    /// </summary>
    private void gridControl1_Click(object sender, EventArgs e)
    {
        string status = string.Empty;
        btnPembayaranTerpilih.Text = StringTable.ains(1115306029);
        try
        {
            selectedRowIndex = gridView1.GetSelectedRows()[0];
            status = gridView1.GetRowCellValue(selectedRowIndex, StringTable.ains(1114637910)).ToString();
            if (status.Equals(StringTable.ains(1114699976)))
            {
                btnStatus.Enabled = false;
            }
            else if (status.Equals(StringTable.ains(1114699996)))
            {
                btnStatus.Enabled = true;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns the type code of the last row the lookup returns, or an empty string when it returns
    /// none.
    /// </summary>
    private string GetTipeTransaksi(string noTransaksi)
    {
        oconDb.SetSql(StringTable.ains(1115457592));
        oconDb.AddParameter(StringTable.ains(1114698231), noTransaksi);

        System.Data.DataTable userDataTable = null;

        string tipe = string.Empty;

        oconDb.Query(StringTable.ains(1114678444), ref userDataTable, true);

        foreach (DataRow p in userDataTable.Rows)
        {
            tipe = ValueConverter.ToText(p[StringTable.ains(1114687429)]);
        }

        return tipe;
    }

    /// <summary>
    /// Stores the first selected number in psNoTerpilih and opens DetailForm3 with
    /// psFungsiHubungKredit and this form; with no selection it shows a message instead.
    /// </summary>
    private void btnDetail_Click(object sender, EventArgs e)
    {
        try
        {
            selectedRowIndex = gridView1.GetSelectedRows()[0];
            psNoTerpilih = gridView1.GetRowCellValue(selectedRowIndex, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
            psPesan = StringTable.ains(1114685906);
            MessageBox.Show(psPesan, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        DetailForm3 formDetail = new DetailForm3(psFungsiHubungKredit, psNoTerpilih, this);
        formDetail.llp();
    }

    /// <summary>
    /// Clicking the main part of the drop-down button opens the status menu as well.
    /// </summary>
    private void btnStatus_Click(object sender, EventArgs e)
    {
        btnStatus.ShowDropDown();
    }

    private void gridView1_DragObjectDrop(object sender, DevExpress.XtraGrid.Views.Base.DragObjectDropEventArgs e)
    {
        // Dropping a column that ends up hidden adds it to the saved list once; a column dropped
        // back into view is removed from it.
        string namaKolom = ((DevExpress.XtraGrid.Columns.GridColumn)e.DragObject).FieldName;
        psCariTdkShow.RemoveAll(c => c == namaKolom);
        if (!((DevExpress.XtraGrid.Columns.GridColumn)e.DragObject).Visible)
            psCariTdkShow.Add(namaKolom);

        string[] kolomTersembunyi = psCariTdkShow.ToArray();
        // The joined list is saved under the same settings key that btnManageColumn_Click writes,
        // and SetupGrid reads it from AppSettings on the next load.
        AppSettings.RecordBrowserHiddenColumns = string.Join(StringTable.ains(1114675228), kolomTersembunyi);
        FormSet.SaveValue(StringTable.ains(1114754368), AppSettings.RecordBrowserHiddenColumns);
    }

    /// <summary>
    /// Saves the list only when the chooser is confirmed. This handler changes no grid column;
    /// SetupGrid applies the list the next time the form loads.
    /// </summary>
    private void btnManageColumn_Click(object sender, EventArgs e)
    {
        ColumnChooserForm FormKolomDisplay = new ColumnChooserForm(AppSettings.RecordBrowserHiddenColumns);
        FormKolomDisplay.ShowDialog();
        if (FormKolomDisplay.IsConfirmed())
        {
            AppSettings.RecordBrowserHiddenColumns = FormKolomDisplay.GetColumnList();
            FormSet.SaveValue(StringTable.ains(1114754368), AppSettings.RecordBrowserHiddenColumns);
        }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        // components is only disposed when it was created and the call comes from Dispose rather
        // than a finalizer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region DESIGNER
    /// <summary>
    /// Creates and lays out the controls and wires their events, including Load, KeyDown with
    /// KeyPreview on, Resize and FormClosing. The Load handler completes the setup that depends on
    /// services and settings.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordBrowserForm));
        this.btnPembayaranTerpilih = new SimpleButton();
        this.panelControlFilter = new PanelControl();
        this.btnManageColumn = new SimpleButton();
        this.dtpAwal = new DateEdit();
        this.dtpAkhir = new DateEdit();
        this.labelSampai = new Label();
        this.labelTanggal = new Label();
        this.comboBoxJual = new ComboBoxEdit();
        this.labelJual = new Label();
        this.labelMember = new Label();
        this.comboBoxMemberNoOrNama = new ComboBoxEdit();
        this.label3 = new Label();
        this.comboBoxPPJ = new ComboBoxEdit();
        this.label11 = new Label();
        this.checkBox2 = new CheckButton();
        this.checkBox1 = new CheckButton();
        this.comboBoxCari = new ComboBoxEdit();
        this.labelUrut = new Label();
        this.btnReset = new SimpleButton();
        this.btnRefresh = new SimpleButton();
        this.lblJmlCount = new Label();
        this.textEditCari = new TextEdit();
        this.labelCari = new Label();
        this.lblHal = new Label();
        this.gridControl1 = new GridControl();
        this.gridView1 = new GridView();
        this.panel2 = new PanelControl();
        this.btnStatus = new DropDownButton();
        this.panelKanan = new Panel();
        this.btnPilih = new SimpleButton();
        this.btnKeluar = new SimpleButton();
        this.btnHapusTerpilih = new SimpleButton();
        this.btnBaru = new SimpleButton();
        this.btnNextPage = new SimpleButton();
        this.btnLastPage = new SimpleButton();
        this.panelControlGrid = new PanelControl();
        this.panelControlUtama = new PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.panelControlFilter)).BeginInit();
        this.panelControlFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dtpAwal.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpAwal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpAkhir.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpAkhir.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxJual.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxMemberNoOrNama.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPPJ.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxCari.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditCari.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
        this.panel2.SuspendLayout();
        this.panelKanan.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelControlGrid)).BeginInit();
        this.panelControlGrid.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelControlUtama)).BeginInit();
        this.panelControlUtama.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnPembayaranTerpilih
        // 
        this.btnPembayaranTerpilih.Image = ((Image)(resources.GetObject(StringTable.ains(1114689039))));
        this.btnPembayaranTerpilih.Location = new Point(258, 6);
        this.btnPembayaranTerpilih.Name = StringTable.ains(1114689075);
        this.btnPembayaranTerpilih.Size = new Size(84, 24);
        this.btnPembayaranTerpilih.TabIndex = 3;
        this.btnPembayaranTerpilih.Text = StringTable.ains(1114637010);
        this.btnPembayaranTerpilih.Click += new EventHandler(this.btnPembayaranTerpilih_Click);
        // 
        // panelControlFilter
        // 
        this.panelControlFilter.BorderStyle = BorderStyles.NoBorder;
        this.panelControlFilter.Controls.Add(this.btnManageColumn);
        this.panelControlFilter.Controls.Add(this.dtpAwal);
        this.panelControlFilter.Controls.Add(this.dtpAkhir);
        this.panelControlFilter.Controls.Add(this.labelSampai);
        this.panelControlFilter.Controls.Add(this.labelTanggal);
        this.panelControlFilter.Controls.Add(this.comboBoxJual);
        this.panelControlFilter.Controls.Add(this.labelJual);
        this.panelControlFilter.Controls.Add(this.labelMember);
        this.panelControlFilter.Controls.Add(this.comboBoxMemberNoOrNama);
        this.panelControlFilter.Controls.Add(this.label3);
        this.panelControlFilter.Controls.Add(this.comboBoxPPJ);
        this.panelControlFilter.Controls.Add(this.label11);
        this.panelControlFilter.Controls.Add(this.checkBox2);
        this.panelControlFilter.Controls.Add(this.checkBox1);
        this.panelControlFilter.Controls.Add(this.comboBoxCari);
        this.panelControlFilter.Controls.Add(this.labelUrut);
        this.panelControlFilter.Controls.Add(this.btnReset);
        this.panelControlFilter.Controls.Add(this.btnRefresh);
        this.panelControlFilter.Controls.Add(this.lblJmlCount);
        this.panelControlFilter.Controls.Add(this.textEditCari);
        this.panelControlFilter.Controls.Add(this.labelCari);
        this.panelControlFilter.Dock = DockStyle.Top;
        this.panelControlFilter.Location = new Point(0, 0);
        this.panelControlFilter.Name = StringTable.ains(1114685133);
        this.panelControlFilter.Size = new Size(862, 97);
        this.panelControlFilter.TabIndex = 0;
        // 
        // btnManageColumn
        // 
        this.btnManageColumn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.btnManageColumn.Image = ((Image)(resources.GetObject(StringTable.ains(1114883526))));
        this.btnManageColumn.Location = new Point(829, 68);
        this.btnManageColumn.Name = StringTable.ains(1114883566);
        this.btnManageColumn.Size = new Size(27, 22);
        this.btnManageColumn.TabIndex = 74;
        this.btnManageColumn.TabStop = false;
        this.btnManageColumn.Click += new EventHandler(this.btnManageColumn_Click);
        // 
        // dtpAwal
        // 
        this.dtpAwal.EditValue = null;
        this.dtpAwal.Location = new Point(456, 38);
        this.dtpAwal.Name = StringTable.ains(1114686740);
        this.dtpAwal.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.dtpAwal.Properties.Appearance.Options.UseFont = true;
        this.dtpAwal.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dtpAwal.Properties.ValidateOnEnterKey = true;
        this.dtpAwal.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dtpAwal.Size = new Size(118, 20);
        this.dtpAwal.TabIndex = 69;
        this.dtpAwal.EditValueChanged += new EventHandler(this.dtpAwal_EditValueChanged);
        // 
        // dtpAkhir
        // 
        this.dtpAkhir.EditValue = null;
        this.dtpAkhir.Location = new Point(611, 38);
        this.dtpAkhir.Name = StringTable.ains(1114686818);
        this.dtpAkhir.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.dtpAkhir.Properties.Appearance.Options.UseFont = true;
        this.dtpAkhir.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dtpAkhir.Properties.ValidateOnEnterKey = true;
        this.dtpAkhir.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dtpAkhir.Size = new Size(118, 20);
        this.dtpAkhir.TabIndex = 72;
        this.dtpAkhir.EditValueChanged += new EventHandler(this.dtpAkhir_EditValueChanged);
        // 
        // labelSampai
        // 
        this.labelSampai.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.labelSampai.Location = new Point(581, 38);
        this.labelSampai.Name = StringTable.ains(1114693549);
        this.labelSampai.Size = new Size(26, 18);
        this.labelSampai.TabIndex = 71;
        this.labelSampai.Text = StringTable.ains(1114686796);
        this.labelSampai.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // labelTanggal
        // 
        this.labelTanggal.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.labelTanggal.Location = new Point(329, 38);
        this.labelTanggal.Name = StringTable.ains(1114692412);
        this.labelTanggal.Size = new Size(121, 18);
        this.labelTanggal.TabIndex = 70;
        this.labelTanggal.Text = StringTable.ains(1114686639);
        this.labelTanggal.TextAlign = ContentAlignment.MiddleRight;
        // 
        // comboBoxJual
        // 
        this.comboBoxJual.Location = new Point(154, 222);
        this.comboBoxJual.Name = StringTable.ains(1114637006);
        this.comboBoxJual.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.comboBoxJual.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.comboBoxJual.Size = new Size(84, 20);
        this.comboBoxJual.TabIndex = 17;
        this.comboBoxJual.SelectedIndexChanged += new EventHandler(this.comboBoxJual_SelectedIndexChanged);
        // 
        // labelJual
        // 
        this.labelJual.Location = new Point(24, 222);
        this.labelJual.Name = StringTable.ains(1114637052);
        this.labelJual.Size = new Size(133, 18);
        this.labelJual.TabIndex = 16;
        this.labelJual.Text = StringTable.ains(1114637038);
        this.labelJual.TextAlign = ContentAlignment.MiddleRight;
        // 
        // labelMember
        // 
        this.labelMember.Location = new Point(12, 37);
        this.labelMember.Name = StringTable.ains(1114692580);
        this.labelMember.Size = new Size(96, 18);
        this.labelMember.TabIndex = 4;
        this.labelMember.Text = StringTable.ains(1114882656);
        this.labelMember.TextAlign = ContentAlignment.MiddleRight;
        // 
        // comboBoxMemberNoOrNama
        // 
        this.comboBoxMemberNoOrNama.Location = new Point(114, 37);
        this.comboBoxMemberNoOrNama.Name = StringTable.ains(1114696488);
        this.comboBoxMemberNoOrNama.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.comboBoxMemberNoOrNama.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.comboBoxMemberNoOrNama.Properties.ValidateOnEnterKey = true;
        this.comboBoxMemberNoOrNama.Size = new Size(150, 20);
        this.comboBoxMemberNoOrNama.TabIndex = 5;
        this.comboBoxMemberNoOrNama.SelectedIndexChanged += new EventHandler(this.comboBoxMemberNoOrNama_SelectedIndexChanged);
        // 
        // label3
        // 
        this.label3.Location = new Point(204, 199);
        this.label3.Name = StringTable.ains(1114692529);
        this.label3.Size = new Size(133, 18);
        this.label3.TabIndex = 8;
        this.label3.Text = StringTable.ains(1114636941);
        this.label3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // comboBoxPPJ
        // 
        this.comboBoxPPJ.Location = new Point(154, 199);
        this.comboBoxPPJ.Name = StringTable.ains(1114636977);
        this.comboBoxPPJ.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.comboBoxPPJ.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.comboBoxPPJ.Size = new Size(44, 20);
        this.comboBoxPPJ.TabIndex = 7;
        this.comboBoxPPJ.SelectedIndexChanged += new EventHandler(this.comboBoxPPJ_SelectedIndexChanged);
        this.comboBoxPPJ.KeyDown += new KeyEventHandler(this.comboBoxPPJ_KeyDown);
        // 
        // label11
        // 
        this.label11.Location = new Point(21, 199);
        this.label11.Name = StringTable.ains(1114692497);
        this.label11.Size = new Size(136, 18);
        this.label11.TabIndex = 6;
        this.label11.Text = StringTable.ains(1114636973);
        this.label11.TextAlign = ContentAlignment.MiddleRight;
        // 
        // checkBox2
        // 
        this.checkBox2.Image = ((Image)(resources.GetObject(StringTable.ains(1114637131))));
        this.checkBox2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkBox2.Location = new Point(295, 60);
        this.checkBox2.Name = StringTable.ains(1114637170);
        this.checkBox2.Size = new Size(27, 25);
        this.checkBox2.TabIndex = 12;
        this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
        // 
        // checkBox1
        // 
        this.checkBox1.Image = ((Image)(resources.GetObject(StringTable.ains(1114637155))));
        this.checkBox1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkBox1.Location = new Point(268, 60);
        this.checkBox1.Name = StringTable.ains(1114637065);
        this.checkBox1.Size = new Size(27, 25);
        this.checkBox1.TabIndex = 11;
        this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
        // 
        // comboBoxCari
        // 
        this.comboBoxCari.Location = new Point(114, 62);
        this.comboBoxCari.Name = StringTable.ains(1114637113);
        this.comboBoxCari.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.comboBoxCari.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.comboBoxCari.Size = new Size(150, 20);
        this.comboBoxCari.TabIndex = 10;
        this.comboBoxCari.SelectedIndexChanged += new EventHandler(this.comboBoxCari_SelectedIndexChanged);
        this.comboBoxCari.Enter += new EventHandler(this.comboBoxCari_Enter);
        this.comboBoxCari.KeyDown += new KeyEventHandler(this.comboBoxCari_KeyDown);
        // 
        // labelUrut
        // 
        this.labelUrut.Location = new Point(12, 62);
        this.labelUrut.Name = StringTable.ains(1114693770);
        this.labelUrut.Size = new Size(96, 18);
        this.labelUrut.TabIndex = 9;
        this.labelUrut.Text = StringTable.ains(1114637109);
        this.labelUrut.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnReset
        // 
        this.btnReset.Image = ((Image)(resources.GetObject(StringTable.ains(1114637275))));
        this.btnReset.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnReset.Location = new Point(693, 10);
        this.btnReset.Name = StringTable.ains(1114637250);
        this.btnReset.Size = new Size(42, 24);
        this.btnReset.TabIndex = 3;
        this.btnReset.Click += new EventHandler(this.btnReset_Click);
        // 
        // btnRefresh
        // 
        this.btnRefresh.Image = ((Image)(resources.GetObject(StringTable.ains(1114637299))));
        this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnRefresh.Location = new Point(648, 10);
        this.btnRefresh.Name = StringTable.ains(1114637287);
        this.btnRefresh.Size = new Size(42, 24);
        this.btnRefresh.TabIndex = 2;
        this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
        // 
        // lblJmlCount
        // 
        this.lblJmlCount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.lblJmlCount.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblJmlCount.Location = new Point(560, 69);
        this.lblJmlCount.Name = StringTable.ains(1114637205);
        this.lblJmlCount.Size = new Size(265, 18);
        this.lblJmlCount.TabIndex = 13;
        this.lblJmlCount.Text = StringTable.ains(1114637728);
        this.lblJmlCount.TextAlign = ContentAlignment.MiddleRight;
        // 
        // textEditCari
        // 
        this.textEditCari.Location = new Point(114, 12);
        this.textEditCari.Name = StringTable.ains(1114637185);
        this.textEditCari.Size = new Size(530, 20);
        this.textEditCari.TabIndex = 1;
        this.textEditCari.Enter += new EventHandler(this.textEditCari_Enter);
        this.textEditCari.KeyDown += new KeyEventHandler(this.textEditCari_KeyDown);
        // 
        // labelCari
        // 
        this.labelCari.Location = new Point(12, 12);
        this.labelCari.Name = StringTable.ains(1114692573);
        this.labelCari.Size = new Size(96, 18);
        this.labelCari.TabIndex = 0;
        this.labelCari.Text = StringTable.ains(1114637234);
        this.labelCari.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblHal
        // 
        this.lblHal.Location = new Point(39, 10);
        this.lblHal.Name = StringTable.ains(1114637221);
        this.lblHal.Size = new Size(72, 18);
        this.lblHal.TabIndex = 1;
        this.lblHal.Text = StringTable.ains(1114636373);
        this.lblHal.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // gridControl1
        // 
        this.gridControl1.Dock = DockStyle.Fill;
        this.gridControl1.Location = new Point(0, 0);
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = StringTable.ains(1114686157);
        this.gridControl1.Size = new Size(862, 340);
        this.gridControl1.TabIndex = 1;
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
        this.gridControl1.Click += new EventHandler(this.gridControl1_Click);
        this.gridControl1.DoubleClick += new EventHandler(this.gridControl1_DoubleClick);
        this.gridControl1.Enter += new EventHandler(this.gridControl1_Enter);
        this.gridControl1.KeyDown += new KeyEventHandler(this.gridControl1_KeyDown);
        // 
        // gridView1
        // 
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = StringTable.ains(1114686202);
        this.gridView1.OptionsView.ColumnAutoWidth = false;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridView1.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gridView1_DragObjectDrop);
        this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
        this.gridView1.MouseUp += new MouseEventHandler(this.gridView1_MouseUp);
        // 
        // panel2
        // 
        this.panel2.BorderStyle = BorderStyles.NoBorder;
        this.panel2.Controls.Add(this.btnStatus);
        this.panel2.Controls.Add(this.lblHal);
        this.panel2.Controls.Add(this.btnPembayaranTerpilih);
        this.panel2.Controls.Add(this.panelKanan);
        this.panel2.Controls.Add(this.btnHapusTerpilih);
        this.panel2.Controls.Add(this.btnBaru);
        this.panel2.Controls.Add(this.btnNextPage);
        this.panel2.Controls.Add(this.btnLastPage);
        this.panel2.Dock = DockStyle.Bottom;
        this.panel2.Location = new Point(0, 340);
        this.panel2.Name = StringTable.ains(1114686880);
        this.panel2.Size = new Size(862, 36);
        this.panel2.TabIndex = 0;
        // 
        // btnStatus
        // 
        this.btnStatus.Image = ((Image)(resources.GetObject(StringTable.ains(1114636357))));
        this.btnStatus.Location = new Point(438, 6);
        this.btnStatus.Name = StringTable.ains(1114636392);
        this.btnStatus.Size = new Size(136, 24);
        this.btnStatus.TabIndex = 15;
        this.btnStatus.Text = StringTable.ains(1114636389);
        this.btnStatus.Click += new EventHandler(this.btnStatus_Click);
        // 
        // panelKanan
        // 
        this.panelKanan.Controls.Add(this.btnPilih);
        this.panelKanan.Controls.Add(this.btnKeluar);
        this.panelKanan.Dock = DockStyle.Right;
        this.panelKanan.Location = new Point(676, 0);
        this.panelKanan.Name = StringTable.ains(1114696445);
        this.panelKanan.Size = new Size(186, 36);
        this.panelKanan.TabIndex = 5;
        // 
        // btnPilih
        // 
        this.btnPilih.Image = ((Image)(resources.GetObject(StringTable.ains(1114636299))));
        this.btnPilih.Location = new Point(6, 6);
        this.btnPilih.Name = StringTable.ains(1114636336);
        this.btnPilih.Size = new Size(84, 24);
        this.btnPilih.TabIndex = 0;
        this.btnPilih.Text = StringTable.ains(1114636335);
        this.btnPilih.Click += new EventHandler(this.btnPilih_Click);
        // 
        // btnKeluar
        // 
        this.btnKeluar.Image = ((Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btnKeluar.Location = new Point(96, 6);
        this.btnKeluar.Name = StringTable.ains(1114686969);
        this.btnKeluar.Size = new Size(84, 24);
        this.btnKeluar.TabIndex = 1;
        this.btnKeluar.Text = StringTable.ains(1114686952);
        this.btnKeluar.Click += new EventHandler(this.btnKeluar_Click);
        // 
        // btnHapusTerpilih
        // 
        this.btnHapusTerpilih.Image = ((Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.btnHapusTerpilih.Location = new Point(348, 6);
        this.btnHapusTerpilih.Name = StringTable.ains(1114676770);
        this.btnHapusTerpilih.Size = new Size(84, 24);
        this.btnHapusTerpilih.TabIndex = 4;
        this.btnHapusTerpilih.Text = StringTable.ains(1114636507);
        this.btnHapusTerpilih.Click += new EventHandler(this.btnHapusTerpilih_Click);
        // 
        // btnBaru
        // 
        this.btnBaru.Image = ((Image)(resources.GetObject(StringTable.ains(1114689233))));
        this.btnBaru.Location = new Point(168, 6);
        this.btnBaru.Name = StringTable.ains(1114689221);
        this.btnBaru.Size = new Size(84, 24);
        this.btnBaru.TabIndex = 2;
        this.btnBaru.Text = StringTable.ains(1114636488);
        this.btnBaru.Click += new EventHandler(this.btnBaru_Click);
        // 
        // btnNextPage
        // 
        this.btnNextPage.Image = ((Image)(resources.GetObject(StringTable.ains(1114636486))));
        this.btnNextPage.Location = new Point(114, 6);
        this.btnNextPage.Name = StringTable.ains(1114636525);
        this.btnNextPage.Size = new Size(30, 23);
        this.btnNextPage.TabIndex = 1;
        this.btnNextPage.Click += new EventHandler(this.btnNextPage_Click);
        // 
        // btnLastPage
        // 
        this.btnLastPage.Image = ((Image)(resources.GetObject(StringTable.ains(1114636446))));
        this.btnLastPage.Location = new Point(6, 6);
        this.btnLastPage.Name = StringTable.ains(1114636421);
        this.btnLastPage.Size = new Size(30, 23);
        this.btnLastPage.TabIndex = 0;
        this.btnLastPage.Click += new EventHandler(this.btnLastPage_Click);
        // 
        // panelControlGrid
        // 
        this.panelControlGrid.BorderStyle = BorderStyles.NoBorder;
        this.panelControlGrid.Controls.Add(this.gridControl1);
        this.panelControlGrid.Controls.Add(this.panel2);
        this.panelControlGrid.Dock = DockStyle.Fill;
        this.panelControlGrid.Location = new Point(0, 97);
        this.panelControlGrid.Name = StringTable.ains(1114636470);
        this.panelControlGrid.Size = new Size(862, 376);
        this.panelControlGrid.TabIndex = 1;
        // 
        // panelControlUtama
        // 
        this.panelControlUtama.BorderStyle = BorderStyles.NoBorder;
        this.panelControlUtama.Controls.Add(this.panelControlGrid);
        this.panelControlUtama.Controls.Add(this.panelControlFilter);
        this.panelControlUtama.Dock = DockStyle.Fill;
        this.panelControlUtama.Location = new Point(0, 0);
        this.panelControlUtama.Name = StringTable.ains(1114636634);
        this.panelControlUtama.Size = new Size(862, 473);
        this.panelControlUtama.TabIndex = 0;
        // 
        // RecordBrowserForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(862, 473);
        this.Controls.Add(this.panelControlUtama);
        this.Icon = ((Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115439630);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1115439666);
        this.FormClosing += new FormClosingEventHandler(this.RecordBrowserForm_FormClosing);
        this.Load += new EventHandler(this.RecordBrowserForm_Load);
        this.KeyDown += new KeyEventHandler(this.RecordBrowserForm_KeyDown);
        this.Resize += new EventHandler(this.RecordBrowserForm_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.panelControlFilter)).EndInit();
        this.panelControlFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dtpAwal.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpAwal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpAkhir.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpAkhir.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxJual.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxMemberNoOrNama.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPPJ.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxCari.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditCari.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
        this.panel2.ResumeLayout(false);
        this.panelKanan.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelControlGrid)).EndInit();
        this.panelControlGrid.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelControlUtama)).EndInit();
        this.panelControlUtama.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
