/*
 * Shows a paged, filterable grid of documents of one list kind, chosen by the constructor
 * argument, and launches create, edit, delete, bulk flag updates and pick-and-return selection for
 * them. RefreshGrid is the hub: filters, sort and page controls all feed it, and it runs a count
 * query first to size the pages and then a row query whose offset comes from the current page
 * index. Load fills columns and combo boxes while lv_bFormLoaded is still false, so the change
 * events fired there do not query; Shown sets the flag and loads the first page. Deleting a
 * document goes through _doValidasi, which queues stock, journal and cost reversals plus the
 * record deletes into one RecordWriter3 batch and executes it once. lv_sKodeTipe is shared state:
 * _doValidasi sets it from the row being deleted before _doUpdateCost reads it.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

public sealed class DocumentListForm : XtraForm
{
    /// <summary>
    /// Rebuilt on every RefreshGrid call, then set to null once its query is done.
    /// </summary>
    QueryRunner svr_temp = null;
    QueryRunner countQuery = null;
    /// <summary>
    /// Page count and zero-based current page index; RefreshGrid recomputes the count and pulls the
    /// index back to 0 when it runs past the last page.
    /// </summary>
    long lv_lTotPage, lv_lCrPage;
    /// <summary>
    /// Stays false until Shown, so RefreshGrid ignores the change events raised while Load sets up
    /// controls.
    /// </summary>
    bool lv_bFormLoaded;
    JournalWriter3 lv_clsDocFlow;
    /// <summary>
    /// Shared runner for helper lookups; each use calls SetSql, then AddParameter, then Query, in
    /// that order.
    /// </summary>
    QueryRunner svr_util;
    PriceCalculator3 lv_clsStok;
    PermissionChecker formHelper;
    AppDataService lv_clsKeuangan;
    GridContextMenu barMngToolsHdr;
    GridContextMenu barMngToolsPopup;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// List kind picked by the constructor; it decides columns, filter clause, permission keys and
    /// which controls show.
    /// </summary>
    string lv_sJenisTransaksi = ActionKeys.KeyGroupAList;
    /// <summary>
    /// Document type code; LoadFormComponent sets it from the list kind, and _doValidasi overwrites
    /// it with the type code of each row it deletes.
    /// </summary>
    string lv_sKodeTipe = string.Empty;
    /// <summary>
    /// Table names handed to RecordWriter3 for the update and delete batches.
    /// </summary>
    string _Module = StringTable.ains(1114747804);
    string _Objek = StringTable.ains(1114747788);
    /// <summary>
    /// Result of ShowModal: -1 unless btnSelect_Click set it to 1.
    /// </summary>
    int lv_intReturn = -1;
    /// <summary>
    /// Key of the record picked in selection mode, read back through GetSelectedKey.
    /// </summary>
    string lv_sReturn = string.Empty;
    FilterState EncDec = new FilterState();
    FieldValidator msgTitle = new FieldValidator(ConfigValues.Session);
    BarManager barManager1 = new BarManager();
    PopupMenu popupMenu1 = new PopupMenu();

    /// <summary>
    /// as001 must match one of the ActionKeys list values, or LoadFormComponent leaves lv_sKodeTipe
    /// empty and RefreshGrid adds no type clause; the Select button stays hidden until ShowModal
    /// shows it.
    /// </summary>
    public DocumentListForm(string as001)
    {
        InitializeComponent();
        this.lv_sJenisTransaksi = as001;
        lv_bFormLoaded = false;
        svr_util = new QueryRunner(ConfigValues.Session);
        lv_clsStok = new PriceCalculator3(ConfigValues.Session);
        formHelper = new PermissionChecker();
        lv_clsKeuangan = new AppDataService(ConfigValues.Session);
        btnSelect.Visible = false;
        lv_clsDocFlow = new JournalWriter3();
    }

    private void TransaksiPenyesuaian_Shown(object sender, EventArgs e)
    {
        // The flag must be set before RefreshGrid, or that call returns at once and the grid stays
        // empty.
        lv_bFormLoaded = true;
        RefreshGrid();
    }

    private void TransaksiPenyesuaian_Load(object sender, EventArgs e)
    {
        #region Combobox Setting
        // Columns and filter defaults go in first; the change events this raises run RefreshGrid,
        // which returns early because the form is not loaded yet.
        selecting_history();
        LoadFormFirst();
        // Setting this raises the sort-toggle handler, which sets chkSortASC to false; its
        // RefreshGrid call is a no-op at this point.
        chkSortDESC.Checked = true;
        cmbStatus.Properties.Items.Clear();
        cmbStatus.Properties.Items.Add(string.Empty);
        cmbStatus.Properties.Items.Add(StringTable.ains(1115531902));
        cmbStatus.Properties.Items.Add(StringTable.ains(1114699976));
        lv_clsKeuangan.FillWithBlank(cmbParameter, true);
        // Viewers skip LoadFormComponent, so lv_sKodeTipe stays empty and cmbParameter is not
        // preset to the office code.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Viewer)
        {
            btnCheckMulti.Visible = false;
            btnNew.Visible = false;
            btnEdit.Visible = false;
            // Moves Delete into the slot left by the hidden New button.
            btnDelete.Left = btnNew.Left;
        }
        else
        {
            LoadFormComponent();
        }

        ValueConverter.ApplyButtonLook(pnlButtonBuild);
        ValueConverter.ApplyButtonLook(btnNew);
        ValueConverter.ApplyButtonLook(btnEdit);
        ValueConverter.ApplyButtonLook(btnDelete);
        ValueConverter.ApplyButtonLook(btnClose);
        ValueConverter.ApplyButtonLook(btnNextPage);
        ValueConverter.ApplyButtonLook(btnPrevPage);
        ValueConverter.ApplyButtonLook(btnSelect);
        ValueConverter.ApplyButtonLook(btnCheckMulti);
        #endregion
    }

    /// <summary>
    /// Builds the drop-down of btnCheckMulti: two items share one click handler, which tells them
    /// apart only by their Hint text.
    /// </summary>
    private void LoadFormFirst()
    {
        barMngToolsPopup = new GridContextMenu(this);
        barMngToolsPopup.AddStandardButtons(true, true, true, false, false);

        barManager1.Form = this;
        popupMenu1.Manager = barManager1;

        DevExpress.XtraBars.BarButtonItem mnCheckYes = new DevExpress.XtraBars.BarButtonItem();
        mnCheckYes.Caption = StringTable.ains(1114699908);
        mnCheckYes.Id = 0;
        // This Hint is compared in PopupMenu_ItemClick to choose the value true; changing it here
        // without changing it there makes the item write nothing.
        mnCheckYes.Hint = StringTable.ains(1114680445);
        mnCheckYes.Glyph = iResLib.Properties.Resources.checkbox_yes;
        mnCheckYes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PopupMenu_ItemClick);
        popupMenu1.ItemLinks.Add(mnCheckYes);
        barManager1.Items.Add(mnCheckYes);

        // The variable is reused for the second item; the first one is already held by the menu
        // and the bar manager.
        mnCheckYes = new DevExpress.XtraBars.BarButtonItem();
        mnCheckYes.Caption = StringTable.ains(1114699943);
        mnCheckYes.Id = 1;
        mnCheckYes.Hint = StringTable.ains(1114674242);
        mnCheckYes.Glyph = iResLib.Properties.Resources.checkbox_no;
        mnCheckYes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PopupMenu_ItemClick);
        popupMenu1.ItemLinks.Add(mnCheckYes);
        barManager1.Items.Add(mnCheckYes);

        btnCheckMulti.DropDownControl = popupMenu1;
    }

    /// <summary>
    /// For each selected row, builds and executes a separate update on the _Module table that sets
    /// one flag column by the row's key, true for the first menu item and false for the second,
    /// then reloads the grid.
    /// </summary>
    private void PopupMenu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        RecordWriter3 cp = new RecordWriter3();
        int row = 0;
        int[] rows = dgvList.GetSelectedRows();
        // Sized from the selection count, so the loop visits each selected row once, in the order
        // GetSelectedRows returns them.
        string[] billing = new string[dgvList.GetSelectedRows().Length];
        string ls_Message = string.Empty;

        for (row = 0; row < billing.Length; row++)
        {
            billing[row] = dgvList.GetRowCellValue(rows[row], StringTable.ains(1114684745)).ToString();

            // A fresh writer per row, so each row's update is executed on its own.
            cp = new RecordWriter3();
            cp.Begin(RecordWriter3.BatchAction.Update, _Module);
            if (e.Item.Hint == StringTable.ains(1114680445))
                cp.SetValue(StringTable.ains(1114700156), true);
            else if (e.Item.Hint == StringTable.ains(1114674242))
                cp.SetValue(StringTable.ains(1114700156), false);
            cp.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), billing[row], string.Empty);
            cp.EndCommand();
            int result = cp.Execute(out ls_Message);
            cp = null;
        }
        RefreshGrid();
    }

    /// <summary>
    /// Chooses lv_sKodeTipe and the visibility of the multi-check button and status filter from the
    /// list kind, then presets the parameter filter to the office code. The four site-scope
    /// branches match except that Client starts btnCheckMulti hidden, which only matters when the
    /// list kind matches no branch.
    /// </summary>
    private void LoadFormComponent()
    {
        if (AppSettings.SiteScope == AppSettings.ReportScope.Headquarters)
        {
            btnCheckMulti.Visible = true;
            if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupA;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupB;
                btnCheckMulti.Visible = true;
                cmbStatus.Visible = true;
                lblStatus.Visible = true;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
            {
                lv_sKodeTipe = DocumentTypes.PartnerAdjustment;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            // Setting SelectedItem raises SelectedIndexChanged; during Load its RefreshGrid call
            // returns early.
            this.cmbParameter.SelectedItem = AppSettings.OfficeCode;
        }
        else if (AppSettings.SiteScope == AppSettings.ReportScope.Branch)
        {
            btnCheckMulti.Visible = true;
            if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupA;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupB;
                btnCheckMulti.Visible = true;
                cmbStatus.Visible = true;
                lblStatus.Visible = true;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
            {
                lv_sKodeTipe = DocumentTypes.PartnerAdjustment;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            this.cmbParameter.SelectedItem = AppSettings.OfficeCode;
        }
        else if (AppSettings.SiteScope == AppSettings.ReportScope.Server)
        {
            btnCheckMulti.Visible = true;
            if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupA;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupB;
                btnCheckMulti.Visible = true;
                cmbStatus.Visible = true;
                lblStatus.Visible = true;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
            {
                lv_sKodeTipe = DocumentTypes.PartnerAdjustment;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            this.cmbParameter.SelectedItem = AppSettings.OfficeCode;
        }
        else if (AppSettings.SiteScope == AppSettings.ReportScope.Client)
        {
            btnCheckMulti.Visible = false;
            if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupA;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
            {
                lv_sKodeTipe = DocumentTypes.KeyGroupB;
                btnCheckMulti.Visible = true;
                cmbStatus.Visible = true;
                lblStatus.Visible = true;
            }
            else if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
            {
                lv_sKodeTipe = DocumentTypes.PartnerAdjustment;
                btnCheckMulti.Visible = false;
                cmbStatus.Visible = false;
                lblStatus.Visible = false;
            }
            this.cmbParameter.SelectedItem = AppSettings.OfficeCode;
        }
    }

    /// <summary>
    /// Maps the text of the date-criteria combo to the column used in the ORDER BY of RefreshGrid;
    /// any text that matches no case falls back to the same column as the first case.
    /// </summary>
    private string getColTransTgl(string lp_a)
    {
        string result = string.Empty;
        if (lp_a == StringTable.ains(1114686184))
        {
            result = StringTable.ains(1114684745);
        }
        else if (lp_a == StringTable.ains(1114686090))
        {
            result = StringTable.ains(1114679850);
        }
        else if (lp_a == StringTable.ains(1114686122))
        {
            result = StringTable.ains(1115531883);
        }
        else if (lp_a == StringTable.ains(1114637804))
        {
            result = StringTable.ains(1114982423);
        }
        else
        {
            result = StringTable.ains(1114684745);
        }

        return result;
    }

    /// <summary>
    /// Adds the grid columns, fills the date-criteria and day-criteria combos, and sets the date
    /// range to the current month.
    /// </summary>
    private void selecting_history()
    {
        barMngToolsHdr = new GridContextMenu(this);
        barMngToolsHdr.SetMenuFlags(true, true);
        barMngToolsHdr.AddStandardButtons(true, true, true, false, false);

        // Items picked from the right-click menu are routed to _doAction.
        barMngToolsHdr.AddHandler(new GridContextMenu.ItemInvokedHandler(_doAction));

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114686184)
            , StringTable.ains(1114684745)
            , StringTable.ains(1114684745)
            , 120
            , false
            , string.Empty
            , true
            , 0);

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114686090)
            , StringTable.ains(1114679850)
            , StringTable.ains(1114679850)
            , 120
            , false
            , StringTable.ains(1114675090)
            , true
            , 1);

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1115362044)
            , StringTable.ains(1115362039)
            , StringTable.ains(1115362039)
            , 80
            , false
            , string.Empty
            , true
            , 1);

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1115361944)
            , StringTable.ains(1115361941)
            , StringTable.ains(1115361941)
            , 80
            , false
            , string.Empty
            , true
            , 1);

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114686122)
            , StringTable.ains(1114680024)
            , StringTable.ains(1114680024)
            , 150
            , false
            , string.Empty
            , true
            , 1);

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114700271)
            , StringTable.ains(1114698696)
            , StringTable.ains(1114698696)
            , 80
            , false
            , string.Empty
            , true
            , 1);

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114700171)
            , StringTable.ains(1114698111)
            , StringTable.ains(1114698111)
            , 80
            , false
            , string.Empty
            , true
            , 1);

        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114700215)
            , StringTable.ains(1114698643)
            , StringTable.ains(1114698643)
            , 80
            , false
            , string.Empty
            , true
            , 1);

        // Only the KeyGroupB list gets these two columns; the second one is filled in by
        // RefreshGrid after the query.
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
        {
            ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114636389)
                , StringTable.ains(1114700156)
                , StringTable.ains(1114700156)
                , 120
                , false
                , string.Empty
                , true
                , 1);

            ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114637915)
                , StringTable.ains(1114637910)
                , StringTable.ains(1114637910)
                , 80
                , false
                , string.Empty
                , true
                , 1);
        }

        if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
        {
            ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114636389)
                , StringTable.ains(1115531241)
                , StringTable.ains(1115531241)
                , 120
                , false
                , string.Empty
                , true
                , 1);

            ValueConverter.AddGridColumn(dgvList, StringTable.ains(1115531798)
                , StringTable.ains(1115531206)
                , StringTable.ains(1115531206)
                , 80
                , false
                , string.Empty
                , true
                , 1);
        }

        // This column holds the row's type code; btnEdit_Click, btnDelete_Click and RefreshGrid
        // read it, so it has to stay in the grid even if it is not shown.
        ValueConverter.AddGridColumn(dgvList, StringTable.ains(1114637888)
            , StringTable.ains(1114687429)
            , StringTable.ains(1114687429)
            , 80
            , false
            , string.Empty
            , false
            , -1);

        cmbTglCriteria.Properties.Items.Add(StringTable.ains(1114686184));
        cmbTglCriteria.Properties.Items.Add(StringTable.ains(1114686090));
        cmbTglCriteria.Properties.Items.Add(StringTable.ains(1114686122));

        // The second item is the default, so getColTransTgl starts out ordering by its column.
        cmbTglCriteria.EditValue = StringTable.ains(1114686090);

        cmbCriteria.Properties.Items.Add(string.Empty);
        cmbCriteria.Properties.Items.Add(StringTable.ains(1114674298));
        cmbCriteria.Properties.Items.Add(StringTable.ains(1114674266));
        cmbCriteria.Properties.Items.Add(StringTable.ains(1114637936));
        cmbCriteria.Properties.Items.Add(StringTable.ains(1114637929));
        cmbCriteria.Properties.Items.Add(StringTable.ains(1114637922));

        // An empty value keeps the day filter out of RefreshGrid, and the combo and its labels are
        // hidden below, so that filter stays off unless code changes it.
        cmbCriteria.EditValue = string.Empty;

        lblCriteria.Visible = false;
        cmbCriteria.Visible = false;
        lblCriteriaUnit.Visible = false;

        DateTime Tanggal_Starts = new DateTime(
            DateTime.Today.Year,
            DateTime.Today.Month, 1);

        DateTime Tanggal_Ends = new DateTime(
            DateTime.Today.Year,
            DateTime.Today.Month, 1);

        // One month later minus one second is the last second of the current month; for a 30-day
        // month it is day 30 at 23:59:59.
        Tanggal_Ends = Tanggal_Ends.AddMonths(1).AddSeconds(-1);

        this.dtpStartDate.EditValue = Tanggal_Starts;
        this.dtpEndDate.EditValue = Tanggal_Ends;
    }

    private void dgvList_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            // dgvList_PopupMenuShowing turns off the grid's own menu, so this one is the only menu
            // shown.
            barMngToolsHdr.ShowGridMenu(gridControl1, e.Location, Control.MousePosition);
        }
    }

    /// <summary>
    /// Runs the New, Edit or Delete handlers for the matching menu item key; any other key does
    /// nothing.
    /// </summary>
    private void _doAction(object sender, object e)
    {
        if (e.ToString().Equals(StringTable.ains(1114686247)))
        {
            btnNew_Click(null, null);
        }
        else if (e.ToString().Equals(StringTable.ains(1114686417)))
        {
            btnEdit_Click(null, null);
        }
        else if (e.ToString().Equals(StringTable.ains(1114686412)))
        {
            btnDelete_Click(null, null);
        }
    }

    /// <summary>
    /// Shows the form as a dialog for picking one record: action buttons are hidden and Select is
    /// shown, and the result is -1 unless a record is chosen. Load runs inside ShowDialog after
    /// these lines, so LoadFormComponent can make btnCheckMulti visible again for some list kinds.
    /// </summary>
    public int ShowModal()
    {
        btnNew.Visible = false;
        btnSelect.Visible = true;
        btnEdit.Visible = false;
        btnDelete.Visible = false;
        btnCheckMulti.Visible = false;

        base.ShowDialog();
        return lv_intReturn;
    }

    public void SetSelectedKey(string av)
    {
        lv_sReturn = av;
    }

    public string GetSelectedKey()
    {
        return lv_sReturn;
    }

    /// <summary>
    /// Runs a count query and then a page query over the same filter, updates the paging buttons
    /// and labels, and binds the page to the grid. On any query failure it returns without changing
    /// the grid.
    /// </summary>
    public void RefreshGrid()
    {
        if (!lv_bFormLoaded) return;

        string filter;
        string source_sql = string.Empty;
        System.Data.DataTable result;
        long jml;
        string source_sql_1 = string.Empty;
        filter = string.Empty;
        long tot_rec;
        Int32 lp_n, lv_described;
        DateTime ls_endDate = DateTime.Now;
        lv_described = 0;
        tot_rec = 0;
        jml = 0;
        string tabel_transaksi = StringTable.ains(1114747804);
        DateTime tanggal_akhir = dtpEndDate.DateTime;

        countQuery = new QueryRunner(ConfigValues.Session);
        svr_temp = new QueryRunner(ConfigValues.Session);

        #region Query

        // The row query and the count query share the table and every filter piece and differ only
        // in their opening part, so both return the same set of records.
        source_sql = StringTable.ains(1114673202) + tabel_transaksi + StringTable.ains(1115531833);
        source_sql_1 = StringTable.ains(1115531820) + tabel_transaksi + StringTable.ains(1115531833);

        #endregion

        // A day value converts to an integer N and sets the cut-off to now minus N days; e.g. 7
        // gives the moment one week before now, and lv_described > 0 then adds that parameter to
        // both queries.
        if (!cmbCriteria.EditValue.ToString().Equals(string.Empty))
        {
            filter = StringTable.ains(1114637355);
            lv_described = System.Convert.ToInt32(cmbCriteria.EditValue);
            ls_endDate = ls_endDate.AddDays((lv_described) * -1);
            source_sql = source_sql + filter;
            source_sql_1 = source_sql_1 + filter;
        }
        // These two pieces are appended in every case, after the optional day clause.
        filter += StringTable.ains(1115531969);
        filter += StringTable.ains(1114637675);
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
        {
            filter = filter + StringTable.ains(1115531954) + DocumentTypes.KeyGroupA + StringTable.ains(1114670149);
        }
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
        {
            // The KeyGroupB list covers two type codes, KeyGroupC and KeyGroupB; RefreshGrid
            // labels each in the status column below.
            filter = filter + StringTable.ains(1115531941) + DocumentTypes.KeyGroupC + StringTable.ains(1114652745) + DocumentTypes.KeyGroupB + StringTable.ains(1114758938);
        }
        if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
        {
            filter = filter + StringTable.ains(1115531941) + DocumentTypes.PartnerAdjustment + StringTable.ains(1114758938);
        }
        source_sql += filter;
        source_sql_1 += filter;

        countQuery.SetSql(source_sql_1);
        // The search text is wrapped on both sides with the same piece and bound to two
        // parameters, so one box searches two fields.
        countQuery.AddParameter(StringTable.ains(1114698231), (object)(StringTable.ains(1114637616) + txtSearchBilling.Text + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114637608), (object)(StringTable.ains(1114637616) + txtSearchBilling.Text + StringTable.ains(1114637616)));
        countQuery.AddParameter(StringTable.ains(1114958484), cmbParameter.EditValue);
        countQuery.AddParameter(StringTable.ains(1114687450), dtpStartDate.EditValue);
        countQuery.AddParameter(StringTable.ains(1114683844), (object)tanggal_akhir);
        // Added only when the day clause was appended, keeping the parameter set matched to the
        // SQL text.
        if (lv_described > 0)
        {
            countQuery.AddParameter(StringTable.ains(1114637767), (object)ls_endDate);
        }
        result = null;

        // A non-zero return is treated as failure, and the grid keeps its previous page.
        if (countQuery.Query(StringTable.ains(1114678444), ref result, true) > 0)
        {
            return;
        }

        if (result.Rows.Count > 0)
        {
            // With no result row the total stays 0, so the page count is 0 and the empty-page
            // label is shown.
            tot_rec = System.Convert.ToInt64(result.Rows[0][StringTable.ains(1114637804)]);
        }
        countQuery = null;
        // Rounds the page count up; with a page size of 50, 120 records give 2 full pages plus 1,
        // so 3, and 100 records give exactly 2.
        if ((tot_rec % AppSettings.RecordPageSize) == 0)
        {
            jml = (tot_rec / AppSettings.RecordPageSize);
        }
        else
        {
            jml = (tot_rec / AppSettings.RecordPageSize) + 1;
        }
        lv_lTotPage = jml;
        // If filters shrank the result, e.g. index 4 with only 3 pages, the index goes back to 0
        // before the offset is built.
        if ((lv_lCrPage + 1) > jml)
        {
            lv_lCrPage = 0;
        }
        // With 0 or 1 page both arrows are off; otherwise the first page disables Previous and the
        // last page disables Next, which keeps the index within 0 to page count - 1.
        if ((jml == 1) || (jml == 0))
        {
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = false;
        }
        else if ((lv_lCrPage + 1) == 1)
        {
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = true;
        }
        else if ((lv_lCrPage + 1) == (lv_lTotPage))
        {
            btnPrevPage.Enabled = true;
            btnNextPage.Enabled = false;
        }
        else
        {
            btnPrevPage.Enabled = true;
            btnNextPage.Enabled = true;
        }

        if (jml == 0)
        {
            lblStsPage.Text = StringTable.ains(1114678098);
        }
        else
        {
            lblStsPage.Text = StringTable.ains(1114637720) + (lv_lCrPage + 1).ToString() + StringTable.ains(1114637715)
                            + jml.ToString();
        }
        if (tot_rec > 0)
        {
            lblTotRecord.Text = StringTable.ains(1114637709) + tot_rec.ToString() + StringTable.ains(1114670870);
        }
        else
        {
            lblTotRecord.Text = StringTable.ains(1114637728);
        }

        // Orders by the column picked through the date-criteria combo, ascending or descending by
        // the sort toggles.
        if (chkSortASC.Checked)
        {
            source_sql += StringTable.ains(1114636869) + getColTransTgl(cmbTglCriteria.Text)
                        + StringTable.ains(1114636918);
        }
        else
        {
            source_sql += StringTable.ains(1114636869) + getColTransTgl(cmbTglCriteria.Text)
                        + StringTable.ains(1114636898);
        }
        source_sql += StringTable.ains(1114636831);

        // Appends the page size and the offset; with a page size of 50 and index 2, the query
        // skips 100 records and returns the next 50.
        source_sql += AppSettings.RecordPageSize.ToString()
                    + StringTable.ains(1114636812)
                    + (lv_lCrPage * AppSettings.RecordPageSize).ToString()
                    + StringTable.ains(1114674021);

        svr_temp.SetSql(source_sql);
        svr_temp.AddParameter(StringTable.ains(1114698231), (object)(StringTable.ains(1114637616) + txtSearchBilling.Text + StringTable.ains(1114637616)));
        svr_temp.AddParameter(StringTable.ains(1114637608), (object)(StringTable.ains(1114637616) + txtSearchBilling.Text + StringTable.ains(1114637616)));
        svr_temp.AddParameter(StringTable.ains(1114958484), cmbParameter.EditValue);
        svr_temp.AddParameter(StringTable.ains(1114687450), dtpStartDate.EditValue);
        svr_temp.AddParameter(StringTable.ains(1114683844), (object)tanggal_akhir);
        if (lv_described > 0)
        {
            svr_temp.AddParameter(StringTable.ains(1114637767), (object)ls_endDate);
        }

        result = null;
        if (svr_temp.Query(StringTable.ains(1114678444), ref result, true) > 0)
        {
            return;
        }

        // Adds a status text column: KeyGroupB rows get one label, and KeyGroupC rows get the
        // other and have their flag column cleared to DBNull, so the grid does not show that flag
        // for them.
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
        {
            result.Columns.Add(StringTable.ains(1114637910), typeof(string));
            lp_n = 0;
            foreach (System.Data.DataRow dr in result.Rows)
            {
                string pickup_st = ValueConverter.ToText(dr[StringTable.ains(1114687429)]);
                if (pickup_st.Equals(DocumentTypes.KeyGroupB))
                {
                    result.Rows[lp_n][StringTable.ains(1114637910)] = StringTable.ains(1115531902);
                }
                if (pickup_st.Equals(DocumentTypes.KeyGroupC))
                {
                    result.Rows[lp_n][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
                    result.Rows[lp_n][StringTable.ains(1114700156)] = System.DBNull.Value;
                }
                lp_n++;
            }
        }
        {
            int lv_intSelectedRow = -1;
            try
            {
                // Remembers the position of the first selected row; with no selection the indexer
                // throws, the catch swallows it, and the value stays -1.
                lv_intSelectedRow = dgvList.GetSelectedRows()[0];
            }
            catch (Exception)
            { }

            this.dgvList.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            this.dgvList.OptionsSelection.MultiSelect = true;
            this.gridControl1.DataSource = result;

            svr_temp = null;
            this.dgvList.ClearSelection();
            // Reselects by position, not by key, so after a reload the row at that position is
            // highlighted, whatever record it now holds.
            this.dgvList.SelectRow(lv_intSelectedRow);
            svr_temp = null;
        }
    }

    /// <summary>
    /// Stretches the search box to 120 px short of the form's right edge and lines the two buttons
    /// after it; e.g. width 863 and left 114 give a box 629 px wide and the search button at 748.
    /// </summary>
    private void TransaksiPenyesuaian_Resize(object sender, EventArgs e)
    {
        try
        {
            txtSearchBilling.Width = this.Width - txtSearchBilling.Left - 120;
            btnShowSearch.Left = (txtSearchBilling.Left + txtSearchBilling.Width) + 5;
            btnResetSearch.Left = (btnShowSearch.Left + btnShowSearch.Width) + 5;
        }
        catch (Exception) { }
    }

    private void btnShowSearch_Click(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    /// <summary>
    /// Only valid while Previous is enabled, which RefreshGrid allows only when the index is above
    /// 0.
    /// </summary>
    private void btnPrevPage_Click(object sender, EventArgs e)
    {
        lv_lCrPage -= 1;
        RefreshGrid();
    }

    private void btnNextPage_Click(object sender, EventArgs e)
    {
        lv_lCrPage += 1;
        RefreshGrid();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Clears the search text; only the KeyGroupA list also puts the parameter filter back to the
    /// office code. The page index is kept, and RefreshGrid resets it only if it now runs past the
    /// last page.
    /// </summary>
    private void _doResetFilter(object sender, EventArgs e)
    {
        txtSearchBilling.Text = string.Empty;
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
        {
            cmbParameter.EditValue = AppSettings.OfficeCode;
        }
        RefreshGrid();
    }

    private void _doRefresh(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    private void cmbTglCriteria_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    /// <summary>
    /// For the current list kind, checks create permission, opens an entry editor for the matching
    /// type with the approval reference from that check, and shows it as an MDI child unless
    /// IsFormOpen reports it is already open.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        EntryEditorForm2 form_trans, form_issue, form_adj;
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
        {
            string approval_trans;
            if (!formHelper.CheckPermission(StringTable.ains(1115527567), PermissionChecker.AccessLevel.Create, true, out approval_trans)) return;
            form_trans = new EntryEditorForm2(DocumentTypes.KeyGroupA);
            form_trans.approvalReference = approval_trans;
            if (ValueConverter.IsFormOpen(form_trans, this.MdiParent, false, true))
            {
                form_trans = null;
                return;
            }
            form_trans.MdiParent = this.MdiParent;
            form_trans.Show();
        }
        else if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
        {
            string approval_issue;
            if (!formHelper.CheckPermission(StringTable.ains(1115527603), PermissionChecker.AccessLevel.Create, true, out approval_issue)) return;
            form_issue = new EntryEditorForm2(DocumentTypes.KeyGroupB);
            form_issue.approvalReference = approval_issue;
            if (ValueConverter.IsFormOpen(form_issue, this.MdiParent, false, true))
            {
                form_issue = null;
                return;
            }
            form_issue.MdiParent = this.MdiParent;
            form_issue.Show();
        }
        else if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
        {
            string approval_adj;
            if (!formHelper.CheckPermission(StringTable.ains(1115532106), PermissionChecker.AccessLevel.Create, true, out approval_adj)) return;
            form_adj = new EntryEditorForm2(DocumentTypes.PartnerAdjustment);
            form_adj.approvalReference = approval_adj;
            if (ValueConverter.IsFormOpen(form_adj, this.MdiParent, false, true))
            {
                form_adj = null;
                return;
            }
            form_adj.MdiParent = this.MdiParent;
            form_adj.Show();
        }
    }

    /// <summary>
    /// Opens the editor for the first selected row. Any failure reading the row, such as no
    /// selection or a null cell, shows the information message instead.
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
        string ls_msg;
        int index_row_selected = -1;
        string BILL_NO = string.Empty;
        EntryEditorForm2 form_trans;
        string pickup_st = string.Empty;

        ls_msg = string.Empty;
        string status = string.Empty;

        try
        {
            index_row_selected = dgvList.GetSelectedRows()[0];
            BILL_NO = dgvList.GetRowCellValue(index_row_selected, StringTable.ains(1114684745)).ToString();
            pickup_st = dgvList.GetRowCellValue(index_row_selected, StringTable.ains(1114687429)).ToString();
            if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
            {
                status = dgvList.GetRowCellValue(index_row_selected, StringTable.ains(1114637910)).ToString();
            }
        }
        catch (Exception)
        {
            ls_msg = StringTable.ains(1114685906);
            MessageBox.Show(ls_msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // Client-scope users cannot edit rows that RefreshGrid labelled as KeyGroupC, which share
        // the KeyGroupB list.
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList) && status.Equals(StringTable.ains(1114699976))
        && AppSettings.SiteScope == AppSettings.ReportScope.Client)
        {
            ls_msg = StringTable.ains(1115532144);
            MessageBox.Show(ls_msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // Any non-empty message from this check blocks the edit and is shown as is.
        ls_msg = lv_clsKeuangan.GetDuplicateMessage(BILL_NO, _Module, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        if (ls_msg != string.Empty)
        {
            MessageBox.Show(ls_msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
        }

        // The editor gets the row's key and type code, and IsFormOpen is also given the key, so
        // the check is made per record.
        form_trans = new EntryEditorForm2(BILL_NO, pickup_st);
        if (ValueConverter.IsFormOpen(form_trans, this.MdiParent, false, true, BILL_NO))
        {
            form_trans = null;
            return;
        }
        form_trans.MdiParent = this.MdiParent;
        form_trans.Show();
    }

    /// <summary>
    /// Checks delete permission for the list kind, asks once for confirmation, then deletes each
    /// selected row through _doValidasi and reloads the grid.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        string msg;
        string BILL_NO = string.Empty;

        string trans_Start = string.Empty;
        // trans_Start gets the reference from the permission check and is passed on to
        // _doValidasi, which records it in the audit entry.
        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupAList))
        {
            if (!formHelper.CheckPermission(StringTable.ains(1115527567), PermissionChecker.AccessLevel.Delete, true, out trans_Start)) return;
        }
        else if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
        {
            if (!formHelper.CheckPermission(StringTable.ains(1115527603), PermissionChecker.AccessLevel.Delete, true, out trans_Start)) return;
        }
        else if (lv_sJenisTransaksi.Equals(ActionKeys.PartnerAdjustmentList))
        {
            if (!formHelper.CheckPermission(StringTable.ains(1115532106), PermissionChecker.AccessLevel.Delete, true, out trans_Start)) return;
        }

        msg = string.Empty;
        string pickup_st = string.Empty;
        string docrefno = string.Empty;
        string doc_dt = string.Empty;

        int status_valid = 0;
        if (dgvList.GetSelectedRows().Length == 0)
        {
            pickup_st = StringTable.ains(1114794714);
            MessageBox.Show(pickup_st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        pickup_st = string.Format(StringTable.ains(1115532033), msg);
        if (MessageBox.Show(pickup_st, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }
        // Each row runs its own batch inside _doValidasi, so rows already deleted before a stop
        // stay deleted.
        foreach (int lv_intSelectedRow in dgvList.GetSelectedRows())
        {
            status_valid += 1;
            msg = dgvList.GetRowCellValue(lv_intSelectedRow, StringTable.ains(1114684745)).ToString();
            docrefno = dgvList.GetRowCellValue(lv_intSelectedRow, StringTable.ains(1114687429)).ToString();
            // This column is passed to _doValidasi as the period value used by the Average-mode
            // posting check.
            doc_dt = dgvList.GetRowCellValue(lv_intSelectedRow, StringTable.ains(1115140411)).ToString();

            // A non-empty message stops the whole loop at this row and returns without reloading
            // the grid.
            pickup_st = lv_clsKeuangan.GetDuplicateMessage(msg, _Module, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
            if (pickup_st != string.Empty)
            {
                MessageBox.Show(pickup_st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            _doValidasi(true, msg, docrefno, doc_dt, trans_Start);
        }

        if (status_valid == 0)
        {
            pickup_st = StringTable.ains(1114685906);
            MessageBox.Show(pickup_st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        RefreshGrid();
        return;
    }

    /// <summary>
    /// Queues a stock state update for both codes of each row the lookup returns. This only happens
    /// in Standard posting mode; in other modes nothing is queued. A lookup error sets lp_query to
    /// null, so the caller drops the whole batch.
    /// </summary>
    private void _updateState(string av, ref RecordWriter3 lp_query)
    {
        string ls_msg = string.Empty;

        svr_util.SetSql(StringTable.ains(1115386109));
        svr_util.AddParameter(StringTable.ains(1115458209), (object)av);
        System.Data.DataTable result = null;
        if (svr_util.Query(StringTable.ains(1114678444), ref result, true) > 0)
        {
            lp_query = null;
            return;
        }

        foreach (System.Data.DataRow grc in result.Rows)
        {
            ls_msg = ValueConverter.ToText(grc[StringTable.ains(1115342924)]);
            string pickup_cd = ValueConverter.ToText(grc[StringTable.ains(1114679833)]);
            string model = ValueConverter.ToText(grc[StringTable.ains(1115393228)]);
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
            {
                lv_clsStok.UpdateStockState(ls_msg + StringTable.ains(1114678098) + pickup_cd, ValueConverter.ToText(grc[StringTable.ains(1114679816)]), ValueConverter.ToText(grc[StringTable.ains(1114663675)]), ref lp_query);
                lv_clsStok.UpdateStockState(ls_msg + StringTable.ains(1114678098) + model, ValueConverter.ToText(grc[StringTable.ains(1114679816)]), ValueConverter.ToText(grc[StringTable.ains(1114663675)]), ref lp_query);
            }
        }
    }

    /// <summary>
    /// Deletes one document: checks its posting state, queues journal, stock and cost reversals,
    /// deletes its rows from _Objek and then _Module, and runs all of it in one batch. An audit
    /// entry is written on success; failure or a null writer from a helper shows an error.
    /// </summary>
    private void _doValidasi(bool _is_valid, string Bill_no, string Pickup_cd, string transdate, string av)
    {
        string par = Bill_no;
        // Must be set before _doUpdateCost, which reads lv_sKodeTipe to choose its cost query.
        lv_sKodeTipe = Pickup_cd;
        string period_yyyymm = transdate;
        ValueConverter.SetProgress(0);

        // A non-zero result from the posting check ends the delete silently, before anything is
        // queued.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
        {
            if (lv_clsStok.CheckStockPostingState(string.Empty, Bill_no, lv_sKodeTipe, string.Empty) != 0)
            {
                return;
            }
        }
        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average && !AppSettings.aolh.Equals(StringTable.ains(1114669486)))
        {
            if (lv_clsStok.urd(string.Empty, Bill_no, lv_sKodeTipe, period_yyyymm, string.Empty) != 0)
            {
                return;
            }
        }

        RecordWriter3 lp_query = new RecordWriter3();
        string err_message = string.Empty;
        ValueConverter.SetProgress(15);

        // A journal header is queued for the partner and B/C types; for KeyGroupA only when
        // UseRelatedPostingAccount is on.
        if (lv_sKodeTipe.Equals(DocumentTypes.PartnerAdjustment) || lv_sKodeTipe.Equals(DocumentTypes.KeyGroupB) || lv_sKodeTipe.Equals(DocumentTypes.KeyGroupC))
        {
            lv_clsDocFlow.WriteHeader(Bill_no, ref lp_query);
        }
        else if (lv_sKodeTipe.Equals(DocumentTypes.KeyGroupA) && AppSettings.UseRelatedPostingAccount)
        {
            lv_clsDocFlow.WriteHeader(Bill_no, ref lp_query);
        }

        ValueConverter.SetProgress(30);
        lv_clsStok.QueueDocumentReversal(Bill_no, lv_sKodeTipe, ref lp_query);
        _updateState(Bill_no, ref lp_query);
        // _updateState sets the writer to null when its lookup fails; the whole delete is then
        // dropped and nothing is executed.
        if (lp_query == null)
        {
            ErrorReporter.Show(string.Format(StringTable.ains(1115244322), par), err_message);
            return;
        }
        lv_clsStok.urj(Bill_no, lv_sKodeTipe, StringTable.ains(1114675194), ref lp_query);

        ValueConverter.SetProgress(45);
        _doUpdateCost(Bill_no, ref lp_query);
        // Same rule for _doUpdateCost: a null writer means its query failed, so the batch is
        // dropped.
        if (lp_query == null)
        {
            ErrorReporter.Show(string.Format(StringTable.ains(1115244322), par), err_message);
            return;
        }

        ValueConverter.SetProgress(60);
        // Both deletes match the same key column to Bill_no, and they are queued after all
        // reversals, so they run last in the batch.
        lp_query.Begin(RecordWriter3.BatchAction.Delete, _Objek);
        lp_query.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), Bill_no, string.Empty);
        lp_query.EndCommand();

        ValueConverter.SetProgress(80);
        lp_query.Begin(RecordWriter3.BatchAction.Delete, _Module);
        lp_query.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), Bill_no, string.Empty);
        lp_query.EndCommand();

        ValueConverter.SetProgress(100);
        // Every queued step runs here in one Execute call; 0 counts as success.
        int result = lp_query.Execute(out err_message);
        lp_query = null;

        if (result == 0)
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DeleteAdjustment, lv_sKodeTipe, StringTable.ains(1115529367), string.Empty
                , Bill_no
                , NoOpHelper.AuditSource.Desktop
                , PermissionChecker.ChildSettings
                , AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion
                , av);
        }
        else
        {
            ErrorReporter.Show(string.Format(StringTable.ains(1115244322), par), err_message);
        }
    }

    /// <summary>
    /// Queues stock and cost reversals for each line that the lookup returns for document av. Each
    /// line's own type column chooses the branch, and the posting mode chooses the calls; lines of
    /// any other type queue nothing.
    /// </summary>
    private void _doUpdateCost(string av, ref RecordWriter3 lp_query)
    {
        string pickup_sl;
        decimal trans_qty;
        string trans_cd, model;
        decimal sell_price;
        string trans_st, doc_type, unit_cd;
        string source_sql = string.Empty;
        // The query is picked from lv_sKodeTipe, which _doValidasi sets before calling this
        // method.
        if (lv_sKodeTipe.Equals(DocumentTypes.KeyGroupC))
        {
            if (AppSettings.SiteScope == AppSettings.ReportScope.Client)
            {
                source_sql = StringTable.ains(1115532232);
            }
            else
            {
                source_sql = StringTable.ains(1115531502);
            }
        }
        else
        {
            source_sql = StringTable.ains(1115531682);
        }

        System.Data.DataTable result = null;
        svr_util.SetSql(source_sql);
        svr_util.AddParameter(StringTable.ains(1114698231), (object)av);
        result = null;
        // A runner error clears the writer so the caller stops the delete. A null table means
        // nothing is queued, and the delete batch goes on without the cost reversal.
        if (svr_util.Query(_Objek, ref result, true) > 0)
        {
            lp_query = null;
            return;
        }

        if (result == null)
        {
            return;
        }

        foreach (System.Data.DataRow drTipe in result.Rows)
        {
            trans_cd = ValueConverter.ToText(drTipe[StringTable.ains(1114663675)]);
            pickup_sl = ValueConverter.ToText(drTipe[StringTable.ains(1114663655)]);
            trans_qty = ValueConverter.ToDecimal(drTipe[StringTable.ains(1114698715)]);
            unit_cd = ValueConverter.ToText(drTipe[StringTable.ains(1114682231)]);

            trans_st = ValueConverter.ToText(drTipe[StringTable.ains(1115532413)]);
            doc_type = ValueConverter.ToText(drTipe[StringTable.ains(1115077813)]);
            model = ValueConverter.ToText(drTipe[StringTable.ains(1115140411)]);
            sell_price = ValueConverter.ToDecimal(drTipe[StringTable.ains(1114959212)]);

            if (trans_st.Equals(DocumentTypes.KeyGroupA))
            {
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    lv_clsStok.ure(ValueConverter.ToText(drTipe[StringTable.ains(1114644440)]), av, ValueConverter.ToText(drTipe[StringTable.ains(1114663214)]), ref lp_query);
                    lv_clsStok.QueuePostingByKind(string.Empty, av, trans_st, PriceCalculator3.PostingKind.Cancel, ref lp_query);
                    // The same quantity is passed positive and then negated; for a quantity of 5
                    // the call gets 5 and -5.
                    lv_clsStok.ReverseAndPostMovement(trans_cd, doc_type, pickup_sl, trans_qty, sell_price, model, pickup_sl, decimal.MinusOne * trans_qty, sell_price, unit_cd, false, ref lp_query);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average)
                {
                    // In Average mode a single ure call is queued with the quantity negated, e.g.
                    // -5 for 5.
                    lv_clsStok.ure(ValueConverter.ToText(drTipe[StringTable.ains(1114644440)]), av, doc_type, model, trans_cd, trans_qty * decimal.MinusOne, pickup_sl, ref lp_query);
                }
            }
            else if (trans_st.Equals(DocumentTypes.KeyGroupC))
            {
                // KeyGroupC lines in Standard mode skip the three-argument ure call that starts
                // the other branches.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    lv_clsStok.QueuePostingByKind(string.Empty, av, trans_st, PriceCalculator3.PostingKind.Cancel, ref lp_query);
                    // Cashier users get only a negated quantity post; everyone else gets the
                    // reversal plus a ure call keyed by the line's branch column.
                    if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Cashier)
                    {
                        lv_clsStok.PostStockQuantity(trans_cd, model, pickup_sl, decimal.MinusOne * trans_qty, sell_price, unit_cd, false, ref lp_query);
                    }
                    else
                    {
                        lv_clsStok.ReverseAndPostMovement(trans_cd, doc_type, pickup_sl, trans_qty, sell_price, model, pickup_sl, decimal.MinusOne * trans_qty, sell_price, unit_cd, false, ref lp_query);
                        string branch_cd = ValueConverter.ToText(drTipe[StringTable.ains(1115532385)]);
                        lv_clsStok.ure(branch_cd, av, ValueConverter.ToText(drTipe[StringTable.ains(1114663214)]), ref lp_query);
                    }
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average)
                {
                    lv_clsStok.ure(ValueConverter.ToText(drTipe[StringTable.ains(1114644440)]), av, doc_type, model, trans_cd, trans_qty * decimal.MinusOne, pickup_sl, ref lp_query);
                }
            }
            else if (trans_st.Equals(DocumentTypes.KeyGroupB))
            {
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    lv_clsStok.ure(ValueConverter.ToText(drTipe[StringTable.ains(1114644440)]), av, ValueConverter.ToText(drTipe[StringTable.ains(1114663214)]), ref lp_query);
                    lv_clsStok.QueuePostingByKind(string.Empty, av, trans_st, PriceCalculator3.PostingKind.Cancel, ref lp_query);
                    lv_clsStok.ReverseAndPostMovement(trans_cd, doc_type, pickup_sl, trans_qty, sell_price, model, pickup_sl, decimal.MinusOne * trans_qty, sell_price, unit_cd, false, ref lp_query);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average)
                {
                    lv_clsStok.ure(ValueConverter.ToText(drTipe[StringTable.ains(1114644440)]), av, doc_type, model, trans_cd, trans_qty * decimal.MinusOne, pickup_sl, ref lp_query);
                }
            }
            else if (trans_st.Equals(DocumentTypes.PartnerAdjustment))
            {
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    lv_clsStok.ure(ValueConverter.ToText(drTipe[StringTable.ains(1114644440)]), av, ValueConverter.ToText(drTipe[StringTable.ains(1114663214)]), ref lp_query);
                    lv_clsStok.QueuePostingByKind(string.Empty, av, trans_st, PriceCalculator3.PostingKind.Cancel, ref lp_query);
                    lv_clsStok.ReverseAndPostMovement(trans_cd, doc_type, pickup_sl, trans_qty, sell_price, model, pickup_sl, decimal.MinusOne * trans_qty, sell_price, unit_cd, false, ref lp_query);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average)
                {
                    lv_clsStok.ure(ValueConverter.ToText(drTipe[StringTable.ains(1114644440)]), av, doc_type, model, trans_cd, trans_qty * decimal.MinusOne, pickup_sl, ref lp_query);
                }
            }
        }
        result = null;
    }

    /// <summary>
    /// Only queues a delete by key on the writer; it runs when the caller executes the batch.
    /// </summary>
    private void _doCancelStock(string ls_filnama, ref RecordWriter3 lp_query)
    {
        lp_query.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115389337));
        lp_query.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), ls_filnama, string.Empty);
        lp_query.EndCommand();
    }

    /// <summary>
    /// Handler of chkSortASC: keeps the two toggles opposite. Changing chkSortDESC raises its own
    /// handler, which reloads as well, so a single click can refresh twice.
    /// </summary>
    private void chkDescSort_CheckedChanged(object sender, EventArgs e)
    {
        if (chkSortASC.Checked)
        {
            chkSortDESC.Checked = false;
        }
        else
        {
            chkSortDESC.Checked = true;
        }
        RefreshGrid();
    }

    /// <summary>
    /// Handler of chkSortDESC, the mirror of the ASC handler; with neither toggle checked it turns
    /// ASC back on.
    /// </summary>
    private void chkNormalSort_CheckedChanged(object sender, EventArgs e)
    {
        if (chkSortDESC.Checked)
        {
            chkSortASC.Checked = false;
        }
        else
        {
            chkSortASC.Checked = true;
        }
        RefreshGrid();
    }

    private void txtSearchBilling_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            RefreshGrid();
        }
    }

    /// <summary>
    /// A new day criterion starts again at the first page.
    /// </summary>
    private void _cbbCriteria(object sender, EventArgs e)
    {
        lv_lCrPage = 0;
        RefreshGrid();
    }

    private void _SetBill(object sender, KeyEventArgs e)
    {
    }

    private void _setSortState(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Ctrl key combinations in the grid go to the shared shortcut helper together with the
    /// criteria combo and the New button.
    /// </summary>
    private void _SetCriteria(object sender, KeyEventArgs e)
    {
        if (e.Control == true)
        {
            ValueConverter.HandleShortcut(e.KeyCode, cmbCriteria, btnNew);
        }
    }

    private void gridControl1_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// Takes the key of the first selected row, stores it with a result of 1 for ShowModal, and
    /// closes; with nothing selected it shows a message and stays open.
    /// </summary>
    private void btnSelect_Click(object sender, EventArgs e)
    {
        int lv_intSelectedRow = -1;
        string lv_sBILL_NO = string.Empty;
        try
        {
            lv_intSelectedRow = dgvList.GetSelectedRows()[0];
            lv_sBILL_NO = dgvList.GetRowCellValue(lv_intSelectedRow, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        lv_intReturn = 1;
        lv_sReturn = lv_sBILL_NO;
        this.Close();
    }

    private void btnSelect_DoubleClick(object sender, EventArgs e)
    {
        // Double-clicking the grid acts as Select only while the Select button is visible, which
        // is after ShowModal.
        if (btnSelect.Visible == false)
        {
            return;
        }

        btnSelect_Click(null, null);
    }

    private void gridControl1_Click(object sender, EventArgs e)
    {
    }

    private void _setBrowseState(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void _SetBrowseBillNoState(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// Form shortcuts: F9, F11 and F12 run New, Edit and Delete when those buttons are enabled, F5
    /// focuses the search box, F6 focuses the grid and selects its focused row, and Ctrl+End closes
    /// the form.
    /// </summary>
    private void ctrl_keyDown(Keys keyCode, bool isCtrl, ref bool eCancel)
    {
        eCancel = true;

        switch (keyCode)
        {
            case Keys.F9:
                if (btnNew.Enabled)
                {
                    btnNew_Click(null, null);
                    return;
                }
                break;
            case Keys.F10:
                break;
            case Keys.F11:
                if (btnEdit.Enabled)
                {
                    btnEdit_Click(null, null);
                    return;
                }
                break;
            case Keys.F12:
                if (btnDelete.Enabled)
                {
                    btnDelete_Click(null, null);
                    return;
                }
                break;
            case Keys.F5:
                txtSearchBilling.Focus();
                return;
            case Keys.F6:
                gridControl1.Focus();
                int baris;
                // The data-source index of the focused row is used directly as the row handle for
                // selecting and focusing.
                baris = dgvList.GetFocusedDataSourceRowIndex();
                dgvList.SelectRow(baris);
                dgvList.FocusedRowHandle = baris;
                return;
            case Keys.End:
                if (isCtrl)
                {
                    btnClose_Click(null, null);
                    return;
                }
                break;
            case Keys.F7:
                break;
            case Keys.F8:
                break;
            default:
                eCancel = true;
                break;
        }
    }

    private void TransaksiPenyesuaian_KeyDown(object sender, KeyEventArgs e)
    {
        // Starts as true, and ctrl_keyDown also sets it to true in every case.
        bool ctrl = true;
        ctrl_keyDown(e.KeyCode, e.Control, ref ctrl);
        if (!ctrl)
        {
            e.Handled = ctrl;
        }
    }

    private void mmb_filter_cbb_parameter_bill_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    private void dgvList_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Runs a fixed query and returns the non-empty values of one column as a list; a null result
    /// gives an empty list, and the query's return code is not checked. avjf, avjh and avji follow
    /// the same pattern with other queries, avji reading a different column.
    /// </summary>
    private System.Collections.ArrayList avje()
    {
        System.Data.DataTable result = null;
        svr_util.SetSql(StringTable.ains(1115535193));
        svr_util.Query(StringTable.ains(1114678444), ref result, true);
        System.Collections.ArrayList ar_dlist = new System.Collections.ArrayList();
        if (result != null)
        {
            for (int lp_i = 0; lp_i < result.Rows.Count; lp_i++)
            {
                if (!ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114749296)]).Equals(string.Empty))
                {
                    string dlist = ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114749296)]);
                    ar_dlist.Add(dlist);
                }
            }
        }
        result = null;
        return ar_dlist;
    }

    private System.Collections.ArrayList avjf()
    {
        System.Data.DataTable result = null;
        svr_util.SetSql(StringTable.ains(1114836566));
        svr_util.Query(StringTable.ains(1114678444), ref result, true);
        System.Collections.ArrayList ar_dlist = new System.Collections.ArrayList();
        if (result != null)
        {
            for (int lp_i = 0; lp_i < result.Rows.Count; lp_i++)
            {
                if (!ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114749296)]).Equals(string.Empty))
                {
                    string dlist = ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114749296)]);
                    ar_dlist.Add(dlist);
                }
            }
        }
        result = null;
        return ar_dlist;
    }

    private System.Collections.ArrayList avjh()
    {
        System.Data.DataTable result = null;
        svr_util.SetSql(StringTable.ains(1115535108));
        svr_util.Query(StringTable.ains(1114678444), ref result, true);
        System.Collections.ArrayList ar_dlist = new System.Collections.ArrayList();
        if (result != null)
        {
            for (int lp_i = 0; lp_i < result.Rows.Count; lp_i++)
            {
                if (!ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114749296)]).Equals(string.Empty))
                {
                    string dlist = ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114749296)]);
                    ar_dlist.Add(dlist);
                }
            }
        }
        result = null;
        return ar_dlist;
    }

    private System.Collections.ArrayList avji()
    {
        System.Data.DataTable result = null;
        svr_util.SetSql(StringTable.ains(1115535355));
        svr_util.Query(StringTable.ains(1114678444), ref result, true);
        System.Collections.ArrayList ar_dlist = new System.Collections.ArrayList();
        if (result != null)
        {
            for (int lp_i = 0; lp_i < result.Rows.Count; lp_i++)
            {
                if (!ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114646133)]).Equals(string.Empty))
                {
                    string dlist = ValueConverter.ToText(result.Rows[lp_i][StringTable.ains(1114646133)]);
                    ar_dlist.Add(dlist);
                }
            }
        }
        result = null;
        return ar_dlist;
    }

    private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    /// <summary>
    /// Looks up rows for document av and returns the type-code column of the last row, or an empty
    /// string when there are no rows.
    /// </summary>
    private string getInventoryType(string av)
    {
        svr_util.SetSql(StringTable.ains(1115532306));
        svr_util.AddParameter(StringTable.ains(1114698231), (object)av);
        System.Data.DataTable result = null;
        string whto = string.Empty;
        svr_util.Query(StringTable.ains(1114678444), ref result, true);
        foreach (System.Data.DataRow drr in result.Rows)
        {
            whto = ValueConverter.ToText(drr[StringTable.ains(1114687429)]);
        }
        return whto;
    }

    /// <summary>
    /// A changed date range starts again at the first page; the end-date handler below does the
    /// same.
    /// </summary>
    private void dtpStartDate_EditValueChanged(object sender, EventArgs e)
    {
        lv_lCrPage = 0;
        RefreshGrid();
    }

    private void dtpEndDate_EditValueChanged(object sender, EventArgs e)
    {
        lv_lCrPage = 0;
        RefreshGrid();
    }

    private void btnCheckMulti_Click(object sender, EventArgs e)
    {
        btnCheckMulti.ShowDropDown();
    }

    /// <summary>
    /// Enables Edit and the multi-check button for the new selection, except for rows labelled as
    /// KeyGroupC in the KeyGroupB list under Client scope, matching the check in btnEdit_Click.
    /// When the row cannot be read, the buttons keep their previous state.
    /// </summary>
    private void dgvList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int lv_intSelectedRow = -1;
        string lv_sBILL_NO = string.Empty;
        string pickup_st = string.Empty;
        try
        {
            lv_intSelectedRow = dgvList.GetSelectedRows()[0];
            lv_sBILL_NO = dgvList.GetRowCellValue(lv_intSelectedRow, StringTable.ains(1114684745)).ToString();
            if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList))
            {
                pickup_st = dgvList.GetRowCellValue(lv_intSelectedRow, StringTable.ains(1114637910)).ToString();
            }
        }
        catch (Exception)
        { return; }

        btnEdit.Enabled = true;
        btnCheckMulti.Enabled = true;

        if (lv_sJenisTransaksi.Equals(ActionKeys.KeyGroupBList) && pickup_st.Equals(StringTable.ains(1114699976))
        && AppSettings.SiteScope == AppSettings.ReportScope.Client)
        {
            btnEdit.Enabled = false;
            btnCheckMulti.Enabled = false;
        }
    }

    /// <summary>
    /// Disposes the designer component container when there is one, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a filter panel docked at the top, the grid filling the middle, and a button
    /// bar at the bottom; it also wires each control event to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentListForm));
        btnEdit = new DevExpress.XtraEditors.SimpleButton();
        pnlFilterBill = new DevExpress.XtraEditors.PanelControl();
        dtpStartDate = new DevExpress.XtraEditors.DateEdit();
        dtpEndDate = new DevExpress.XtraEditors.DateEdit();
        lblDtpEnd = new System.Windows.Forms.Label();
        lblDtpStart = new System.Windows.Forms.Label();
        cmbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
        lblStatus = new System.Windows.Forms.Label();
        lblParameter = new System.Windows.Forms.Label();
        cmbParameter = new DevExpress.XtraEditors.ComboBoxEdit();
        lblCriteriaUnit = new System.Windows.Forms.Label();
        cmbCriteria = new DevExpress.XtraEditors.ComboBoxEdit();
        lblCriteria = new System.Windows.Forms.Label();
        chkSortDESC = new DevExpress.XtraEditors.CheckButton();
        chkSortASC = new DevExpress.XtraEditors.CheckButton();
        cmbTglCriteria = new DevExpress.XtraEditors.ComboBoxEdit();
        lblTglCriteria = new System.Windows.Forms.Label();
        btnResetSearch = new DevExpress.XtraEditors.SimpleButton();
        btnShowSearch = new DevExpress.XtraEditors.SimpleButton();
        lblTotRecord = new System.Windows.Forms.Label();
        txtSearchBilling = new DevExpress.XtraEditors.TextEdit();
        lblSearchBilling = new System.Windows.Forms.Label();
        lblStsPage = new System.Windows.Forms.Label();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        dgvList = new DevExpress.XtraGrid.Views.Grid.GridView();
        pnlButtonBuild = new DevExpress.XtraEditors.PanelControl();
        btnCheckMulti = new DevExpress.XtraEditors.DropDownButton();
        pnlButton = new System.Windows.Forms.Panel();
        btnSelect = new DevExpress.XtraEditors.SimpleButton();
        btnClose = new DevExpress.XtraEditors.SimpleButton();
        btnDelete = new DevExpress.XtraEditors.SimpleButton();
        btnNew = new DevExpress.XtraEditors.SimpleButton();
        btnNextPage = new DevExpress.XtraEditors.SimpleButton();
        btnPrevPage = new DevExpress.XtraEditors.SimpleButton();
        pnlTable = new DevExpress.XtraEditors.PanelControl();
        pnlMainForm = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)pnlFilterBill).BeginInit();
        pnlFilterBill.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dtpStartDate.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtpStartDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtpEndDate.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtpEndDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbStatus.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbParameter.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbCriteria.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbTglCriteria.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtSearchBilling.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dgvList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pnlButtonBuild).BeginInit();
        pnlButtonBuild.SuspendLayout();
        pnlButton.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pnlTable).BeginInit();
        pnlTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pnlMainForm).BeginInit();
        pnlMainForm.SuspendLayout();
        SuspendLayout();
        // 
        // btnEdit
        // 
        btnEdit.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114689039));
        btnEdit.Location = new System.Drawing.Point(258, 6);
        btnEdit.Name = StringTable.ains(1114689075);
        btnEdit.Size = new System.Drawing.Size(84, 24);
        btnEdit.TabIndex = 3;
        btnEdit.Text = StringTable.ains(1114637010);
        btnEdit.Click += new System.EventHandler(btnEdit_Click);
        // 
        // pnlFilterBill
        // 
        pnlFilterBill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pnlFilterBill.Controls.Add(dtpStartDate);
        pnlFilterBill.Controls.Add(dtpEndDate);
        pnlFilterBill.Controls.Add(lblDtpEnd);
        pnlFilterBill.Controls.Add(lblDtpStart);
        pnlFilterBill.Controls.Add(cmbStatus);
        pnlFilterBill.Controls.Add(lblStatus);
        pnlFilterBill.Controls.Add(lblParameter);
        pnlFilterBill.Controls.Add(cmbParameter);
        pnlFilterBill.Controls.Add(lblCriteriaUnit);
        pnlFilterBill.Controls.Add(cmbCriteria);
        pnlFilterBill.Controls.Add(lblCriteria);
        pnlFilterBill.Controls.Add(chkSortDESC);
        pnlFilterBill.Controls.Add(chkSortASC);
        pnlFilterBill.Controls.Add(cmbTglCriteria);
        pnlFilterBill.Controls.Add(lblTglCriteria);
        pnlFilterBill.Controls.Add(btnResetSearch);
        pnlFilterBill.Controls.Add(btnShowSearch);
        pnlFilterBill.Controls.Add(lblTotRecord);
        pnlFilterBill.Controls.Add(txtSearchBilling);
        pnlFilterBill.Controls.Add(lblSearchBilling);
        pnlFilterBill.Dock = System.Windows.Forms.DockStyle.Top;
        pnlFilterBill.Location = new System.Drawing.Point(0, 0);
        pnlFilterBill.Name = StringTable.ains(1114685133);
        pnlFilterBill.Size = new System.Drawing.Size(863, 93);
        pnlFilterBill.TabIndex = 0;
        // 
        // dtpStartDate
        // 
        dtpStartDate.EditValue = null;
        dtpStartDate.Location = new System.Drawing.Point(458, 40);
        dtpStartDate.Name = StringTable.ains(1114686740);
        dtpStartDate.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        dtpStartDate.Properties.Appearance.Options.UseFont = true;
        dtpStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtpStartDate.Properties.ValidateOnEnterKey = true;
        dtpStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        dtpStartDate.Size = new System.Drawing.Size(118, 20);
        dtpStartDate.TabIndex = 69;
        dtpStartDate.EditValueChanged += new System.EventHandler(dtpStartDate_EditValueChanged);
        // 
        // dtpEndDate
        // 
        dtpEndDate.EditValue = null;
        dtpEndDate.Location = new System.Drawing.Point(612, 40);
        dtpEndDate.Name = StringTable.ains(1114686818);
        dtpEndDate.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        dtpEndDate.Properties.Appearance.Options.UseFont = true;
        dtpEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtpEndDate.Properties.ValidateOnEnterKey = true;
        dtpEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        dtpEndDate.Size = new System.Drawing.Size(118, 20);
        dtpEndDate.TabIndex = 72;
        dtpEndDate.EditValueChanged += new System.EventHandler(dtpEndDate_EditValueChanged);
        // 
        // lblDtpEnd
        // 
        lblDtpEnd.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        lblDtpEnd.Location = new System.Drawing.Point(582, 40);
        lblDtpEnd.Name = StringTable.ains(1114693549);
        lblDtpEnd.Size = new System.Drawing.Size(26, 18);
        lblDtpEnd.TabIndex = 71;
        lblDtpEnd.Text = StringTable.ains(1114686796);
        lblDtpEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lblDtpStart
        // 
        lblDtpStart.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        lblDtpStart.Location = new System.Drawing.Point(330, 40);
        lblDtpStart.Name = StringTable.ains(1114692412);
        lblDtpStart.Size = new System.Drawing.Size(121, 18);
        lblDtpStart.TabIndex = 70;
        lblDtpStart.Text = StringTable.ains(1114686639);
        lblDtpStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmbStatus
        // 
        cmbStatus.Location = new System.Drawing.Point(268, 283);
        cmbStatus.Name = StringTable.ains(1114637006);
        cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cmbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cmbStatus.Size = new System.Drawing.Size(84, 20);
        cmbStatus.TabIndex = 15;
        cmbStatus.SelectedIndexChanged += new System.EventHandler(cmbStatus_SelectedIndexChanged);
        // 
        // lblStatus
        // 
        lblStatus.Location = new System.Drawing.Point(138, 283);
        lblStatus.Name = StringTable.ains(1114637052);
        lblStatus.Size = new System.Drawing.Size(133, 18);
        lblStatus.TabIndex = 14;
        lblStatus.Text = StringTable.ains(1114637038);
        lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblParameter
        // 
        lblParameter.Location = new System.Drawing.Point(12, 37);
        lblParameter.Name = StringTable.ains(1114692580);
        lblParameter.Size = new System.Drawing.Size(96, 18);
        lblParameter.TabIndex = 4;
        lblParameter.Text = StringTable.ains(1114882656);
        lblParameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmbParameter
        // 
        cmbParameter.Location = new System.Drawing.Point(114, 37);
        cmbParameter.Name = StringTable.ains(1114696488);
        cmbParameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cmbParameter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cmbParameter.Properties.ValidateOnEnterKey = true;
        cmbParameter.Size = new System.Drawing.Size(150, 20);
        cmbParameter.TabIndex = 5;
        cmbParameter.SelectedIndexChanged += new System.EventHandler(mmb_filter_cbb_parameter_bill_SelectedIndexChanged);
        // 
        // lblCriteriaUnit
        // 
        lblCriteriaUnit.Location = new System.Drawing.Point(318, 260);
        lblCriteriaUnit.Name = StringTable.ains(1114692529);
        lblCriteriaUnit.Size = new System.Drawing.Size(133, 18);
        lblCriteriaUnit.TabIndex = 8;
        lblCriteriaUnit.Text = StringTable.ains(1114636941);
        lblCriteriaUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cmbCriteria
        // 
        cmbCriteria.Location = new System.Drawing.Point(268, 260);
        cmbCriteria.Name = StringTable.ains(1114636977);
        cmbCriteria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cmbCriteria.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cmbCriteria.Size = new System.Drawing.Size(44, 20);
        cmbCriteria.TabIndex = 7;
        cmbCriteria.SelectedIndexChanged += new System.EventHandler(_cbbCriteria);
        cmbCriteria.KeyDown += new System.Windows.Forms.KeyEventHandler(_setSortState);
        // 
        // lblCriteria
        // 
        lblCriteria.Location = new System.Drawing.Point(135, 260);
        lblCriteria.Name = StringTable.ains(1114692497);
        lblCriteria.Size = new System.Drawing.Size(136, 18);
        lblCriteria.TabIndex = 6;
        lblCriteria.Text = StringTable.ains(1114636973);
        lblCriteria.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkSortDESC
        // 
        chkSortDESC.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114637131));
        chkSortDESC.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        chkSortDESC.Location = new System.Drawing.Point(295, 59);
        chkSortDESC.Name = StringTable.ains(1114637170);
        chkSortDESC.Size = new System.Drawing.Size(27, 25);
        chkSortDESC.TabIndex = 12;
        chkSortDESC.CheckedChanged += new System.EventHandler(chkNormalSort_CheckedChanged);
        // 
        // chkSortASC
        // 
        chkSortASC.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114637155));
        chkSortASC.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        chkSortASC.Location = new System.Drawing.Point(268, 59);
        chkSortASC.Name = StringTable.ains(1114637065);
        chkSortASC.Size = new System.Drawing.Size(27, 25);
        chkSortASC.TabIndex = 11;
        chkSortASC.CheckedChanged += new System.EventHandler(chkDescSort_CheckedChanged);
        // 
        // cmbTglCriteria
        // 
        cmbTglCriteria.Location = new System.Drawing.Point(114, 62);
        cmbTglCriteria.Name = StringTable.ains(1114637113);
        cmbTglCriteria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cmbTglCriteria.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cmbTglCriteria.Size = new System.Drawing.Size(150, 20);
        cmbTglCriteria.TabIndex = 10;
        cmbTglCriteria.SelectedIndexChanged += new System.EventHandler(cmbTglCriteria_SelectedIndexChanged);
        cmbTglCriteria.Enter += new System.EventHandler(_SetBrowseBillNoState);
        cmbTglCriteria.KeyDown += new System.Windows.Forms.KeyEventHandler(_SetBill);
        // 
        // lblTglCriteria
        // 
        lblTglCriteria.Location = new System.Drawing.Point(12, 62);
        lblTglCriteria.Name = StringTable.ains(1114693770);
        lblTglCriteria.Size = new System.Drawing.Size(96, 18);
        lblTglCriteria.TabIndex = 9;
        lblTglCriteria.Text = StringTable.ains(1114637109);
        lblTglCriteria.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnResetSearch
        // 
        btnResetSearch.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114637275));
        btnResetSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        btnResetSearch.Location = new System.Drawing.Point(693, 10);
        btnResetSearch.Name = StringTable.ains(1114637250);
        btnResetSearch.Size = new System.Drawing.Size(42, 24);
        btnResetSearch.TabIndex = 3;
        btnResetSearch.Click += new System.EventHandler(_doResetFilter);
        // 
        // btnShowSearch
        // 
        btnShowSearch.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114637299));
        btnShowSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        btnShowSearch.Location = new System.Drawing.Point(648, 10);
        btnShowSearch.Name = StringTable.ains(1114637287);
        btnShowSearch.Size = new System.Drawing.Size(42, 24);
        btnShowSearch.TabIndex = 2;
        btnShowSearch.Click += new System.EventHandler(btnShowSearch_Click);
        // 
        // lblTotRecord
        // 
        lblTotRecord.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        lblTotRecord.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        lblTotRecord.Location = new System.Drawing.Point(586, 66);
        lblTotRecord.Name = StringTable.ains(1114637205);
        lblTotRecord.Size = new System.Drawing.Size(265, 18);
        lblTotRecord.TabIndex = 13;
        lblTotRecord.Text = StringTable.ains(1114637728);
        lblTotRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtSearchBilling
        // 
        txtSearchBilling.Location = new System.Drawing.Point(114, 12);
        txtSearchBilling.Name = StringTable.ains(1114637185);
        txtSearchBilling.Size = new System.Drawing.Size(530, 20);
        txtSearchBilling.TabIndex = 1;
        txtSearchBilling.Enter += new System.EventHandler(_setBrowseState);
        txtSearchBilling.KeyDown += new System.Windows.Forms.KeyEventHandler(txtSearchBilling_KeyDown);
        // 
        // lblSearchBilling
        // 
        lblSearchBilling.Location = new System.Drawing.Point(12, 12);
        lblSearchBilling.Name = StringTable.ains(1114692573);
        lblSearchBilling.Size = new System.Drawing.Size(96, 18);
        lblSearchBilling.TabIndex = 0;
        lblSearchBilling.Text = StringTable.ains(1114637234);
        lblSearchBilling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblStsPage
        // 
        lblStsPage.Location = new System.Drawing.Point(39, 10);
        lblStsPage.Name = StringTable.ains(1114637221);
        lblStsPage.Size = new System.Drawing.Size(72, 18);
        lblStsPage.TabIndex = 1;
        lblStsPage.Text = StringTable.ains(1114636373);
        lblStsPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // gridControl1
        // 
        gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        gridControl1.Location = new System.Drawing.Point(0, 0);
        gridControl1.MainView = dgvList;
        gridControl1.Name = StringTable.ains(1114686157);
        gridControl1.Size = new System.Drawing.Size(863, 344);
        gridControl1.TabIndex = 1;
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvList });
        gridControl1.Click += new System.EventHandler(gridControl1_Click);
        gridControl1.DoubleClick += new System.EventHandler(btnSelect_DoubleClick);
        gridControl1.Enter += new System.EventHandler(gridControl1_Enter);
        gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(_SetCriteria);
        // 
        // dgvList
        // 
        dgvList.GridControl = gridControl1;
        dgvList.Name = StringTable.ains(1114686202);
        dgvList.OptionsView.ColumnAutoWidth = false;
        dgvList.OptionsView.ShowGroupPanel = false;
        dgvList.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(dgvList_PopupMenuShowing);
        dgvList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(dgvList_SelectionChanged);
        dgvList.MouseUp += new System.Windows.Forms.MouseEventHandler(dgvList_MouseUp);
        // 
        // pnlButtonBuild
        // 
        pnlButtonBuild.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pnlButtonBuild.Controls.Add(btnCheckMulti);
        pnlButtonBuild.Controls.Add(lblStsPage);
        pnlButtonBuild.Controls.Add(btnEdit);
        pnlButtonBuild.Controls.Add(pnlButton);
        pnlButtonBuild.Controls.Add(btnDelete);
        pnlButtonBuild.Controls.Add(btnNew);
        pnlButtonBuild.Controls.Add(btnNextPage);
        pnlButtonBuild.Controls.Add(btnPrevPage);
        pnlButtonBuild.Dock = System.Windows.Forms.DockStyle.Bottom;
        pnlButtonBuild.Location = new System.Drawing.Point(0, 344);
        pnlButtonBuild.Name = StringTable.ains(1114686880);
        pnlButtonBuild.Size = new System.Drawing.Size(863, 36);
        pnlButtonBuild.TabIndex = 0;
        // 
        // btnCheckMulti
        // 
        btnCheckMulti.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114636357));
        btnCheckMulti.Location = new System.Drawing.Point(438, 6);
        btnCheckMulti.Name = StringTable.ains(1114636392);
        btnCheckMulti.Size = new System.Drawing.Size(136, 24);
        btnCheckMulti.TabIndex = 12;
        btnCheckMulti.Text = StringTable.ains(1114636389);
        btnCheckMulti.Click += new System.EventHandler(btnCheckMulti_Click);
        // 
        // pnlButton
        // 
        pnlButton.Controls.Add(btnSelect);
        pnlButton.Controls.Add(btnClose);
        pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
        pnlButton.Location = new System.Drawing.Point(677, 0);
        pnlButton.Name = StringTable.ains(1114696445);
        pnlButton.Size = new System.Drawing.Size(186, 36);
        pnlButton.TabIndex = 5;
        // 
        // btnSelect
        // 
        btnSelect.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114636299));
        btnSelect.Location = new System.Drawing.Point(6, 6);
        btnSelect.Name = StringTable.ains(1114636336);
        btnSelect.Size = new System.Drawing.Size(84, 24);
        btnSelect.TabIndex = 0;
        btnSelect.Text = StringTable.ains(1114636335);
        btnSelect.Click += new System.EventHandler(btnSelect_Click);
        // 
        // btnClose
        // 
        btnClose.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114686932));
        btnClose.Location = new System.Drawing.Point(96, 6);
        btnClose.Name = StringTable.ains(1114686969);
        btnClose.Size = new System.Drawing.Size(84, 24);
        btnClose.TabIndex = 1;
        btnClose.Text = StringTable.ains(1114686952);
        btnClose.Click += new System.EventHandler(btnClose_Click);
        // 
        // btnDelete
        // 
        btnDelete.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114676797));
        btnDelete.Location = new System.Drawing.Point(348, 6);
        btnDelete.Name = StringTable.ains(1114676770);
        btnDelete.Size = new System.Drawing.Size(84, 24);
        btnDelete.TabIndex = 4;
        btnDelete.Text = StringTable.ains(1114636507);
        btnDelete.Click += new System.EventHandler(btnDelete_Click);
        // 
        // btnNew
        // 
        btnNew.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114689233));
        btnNew.Location = new System.Drawing.Point(168, 6);
        btnNew.Name = StringTable.ains(1114689221);
        btnNew.Size = new System.Drawing.Size(84, 24);
        btnNew.TabIndex = 2;
        btnNew.Text = StringTable.ains(1114636488);
        btnNew.Click += new System.EventHandler(btnNew_Click);
        // 
        // btnNextPage
        // 
        btnNextPage.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114636486));
        btnNextPage.Location = new System.Drawing.Point(114, 6);
        btnNextPage.Name = StringTable.ains(1114636525);
        btnNextPage.Size = new System.Drawing.Size(30, 23);
        btnNextPage.TabIndex = 1;
        btnNextPage.Click += new System.EventHandler(btnNextPage_Click);
        // 
        // btnPrevPage
        // 
        btnPrevPage.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114636446));
        btnPrevPage.Location = new System.Drawing.Point(6, 6);
        btnPrevPage.Name = StringTable.ains(1114636421);
        btnPrevPage.Size = new System.Drawing.Size(30, 23);
        btnPrevPage.TabIndex = 0;
        btnPrevPage.Click += new System.EventHandler(btnPrevPage_Click);
        // 
        // pnlTable
        // 
        pnlTable.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pnlTable.Controls.Add(gridControl1);
        pnlTable.Controls.Add(pnlButtonBuild);
        pnlTable.Dock = System.Windows.Forms.DockStyle.Fill;
        pnlTable.Location = new System.Drawing.Point(0, 93);
        pnlTable.Name = StringTable.ains(1114636470);
        pnlTable.Size = new System.Drawing.Size(863, 380);
        pnlTable.TabIndex = 1;
        // 
        // pnlMainForm
        // 
        pnlMainForm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pnlMainForm.Controls.Add(pnlTable);
        pnlMainForm.Controls.Add(pnlFilterBill);
        pnlMainForm.Dock = System.Windows.Forms.DockStyle.Fill;
        pnlMainForm.Location = new System.Drawing.Point(0, 0);
        pnlMainForm.Name = StringTable.ains(1114636634);
        pnlMainForm.Size = new System.Drawing.Size(863, 473);
        pnlMainForm.TabIndex = 0;
        // 
        // TransaksiPenyesuaian
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(863, 473);
        Controls.Add(pnlMainForm);
        Icon = (System.Drawing.Icon)resources.GetObject(StringTable.ains(1114676726));
        KeyPreview = true;
        Name = StringTable.ains(1115530845);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.ains(1115535237);
        Load += new System.EventHandler(TransaksiPenyesuaian_Load);
        Shown += new System.EventHandler(TransaksiPenyesuaian_Shown);
        KeyDown += new System.Windows.Forms.KeyEventHandler(TransaksiPenyesuaian_KeyDown);
        Resize += new System.EventHandler(TransaksiPenyesuaian_Resize);
        ((System.ComponentModel.ISupportInitialize)pnlFilterBill).EndInit();
        pnlFilterBill.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dtpStartDate.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtpStartDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtpEndDate.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtpEndDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbStatus.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbParameter.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbCriteria.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbTglCriteria.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtSearchBilling.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)dgvList).EndInit();
        ((System.ComponentModel.ISupportInitialize)pnlButtonBuild).EndInit();
        pnlButtonBuild.ResumeLayout(false);
        pnlButton.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pnlTable).EndInit();
        pnlTable.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pnlMainForm).EndInit();
        pnlMainForm.ResumeLayout(false);
        ResumeLayout(false);
    }


    /// <summary>
    /// Designer-created controls; InitializeComponent assigns all of them, so they are non-null
    /// once the constructor has returned.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton btnEdit;
    private DevExpress.XtraEditors.PanelControl pnlFilterBill;
    private DevExpress.XtraEditors.ComboBoxEdit cmbTglCriteria;
    private System.Windows.Forms.Label lblTglCriteria;
    private DevExpress.XtraEditors.SimpleButton btnResetSearch;
    private DevExpress.XtraEditors.SimpleButton btnShowSearch;
    private System.Windows.Forms.Label lblTotRecord;
    private DevExpress.XtraEditors.TextEdit txtSearchBilling;
    private System.Windows.Forms.Label lblSearchBilling;
    private System.Windows.Forms.Label lblStsPage;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView dgvList;
    private DevExpress.XtraEditors.PanelControl pnlButtonBuild;
    private System.Windows.Forms.Panel pnlButton;
    private DevExpress.XtraEditors.SimpleButton btnSelect;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnNew;
    private DevExpress.XtraEditors.SimpleButton btnNextPage;
    private DevExpress.XtraEditors.SimpleButton btnPrevPage;
    private DevExpress.XtraEditors.PanelControl pnlTable;
    private DevExpress.XtraEditors.PanelControl pnlMainForm;
    private DevExpress.XtraEditors.CheckButton chkSortASC;
    private DevExpress.XtraEditors.CheckButton chkSortDESC;
    private DevExpress.XtraEditors.ComboBoxEdit cmbCriteria;
    private System.Windows.Forms.Label lblCriteria;
    private System.Windows.Forms.Label lblCriteriaUnit;
    private System.Windows.Forms.Label lblParameter;
    private DevExpress.XtraEditors.ComboBoxEdit cmbParameter;
    private DevExpress.XtraEditors.ComboBoxEdit cmbStatus;
    private System.Windows.Forms.Label lblStatus;
    private DevExpress.XtraEditors.DateEdit dtpStartDate;
    private DevExpress.XtraEditors.DateEdit dtpEndDate;
    private System.Windows.Forms.Label lblDtpEnd;
    private System.Windows.Forms.Label lblDtpStart;
    private DevExpress.XtraEditors.DropDownButton btnCheckMulti;
}
