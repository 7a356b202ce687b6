/*
 * Shows accrual-type records in a paged DevExpress grid. The user can filter by keyword, unit,
 * status and date range and sort by a chosen column. From there records can be added, edited,
 * voided or marked, or one record can be picked and handed back to the caller. Load builds the
 * columns, menus and filter lists and then calls ReloadRecords. Every filter change, paging click
 * and sort toggle calls it again; it runs a count query to work out the page count and then a
 * query for the current page. Add and Edit open an editor window as an MDI child. Void reverses
 * the cash, journal, payment and stock effects of each selected record. All of those changes are
 * queued on one RecordWriter3 batch and executed once, together with deleting the record rows.
 * SelectRecord turns the form into a modal picker whose chosen key is read back with
 * GetSelectedKey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed class RecordBrowserForm2 : DevExpress.XtraEditors.XtraForm
{
    #region "Variabel-variabel"

    /// <summary>
    /// Runs the page query in ReloadRecords. A new runner is created on each reload and set to null
    /// once the grid is bound.
    /// </summary>
    private QueryRunner _objDc;
    /// <summary>
    /// Runs the count query in ReloadRecords. A new runner is created on each reload and set to
    /// null once the total has been read.
    /// </summary>
    private QueryRunner _objDcKosongi;
    /// <summary>
    /// ReloadRecords sets this to the number of pages and compares it with _currentPage + 1 to
    /// decide which paging buttons to enable.
    /// </summary>
    private long _totalPage; // 0, When it's 0 then there's no data
    /// <summary>
    /// Zero-based page index; the label shows _currentPage + 1. The date and days filters reset it
    /// to 0, and ReloadRecords resets it when it points past the last page.
    /// </summary>
    private long _currentPage;
    /// <summary>
    /// Until Load sets this flag, ReloadRecords returns at once. Events raised while the designer
    /// code and SetupGrid fill the controls (sort combo, default dates) therefore do not run
    /// queries against half-set filters.
    /// </summary>
    private bool _isSudahLoad;
    /// <summary>
    /// Shared by the reversal helpers used by VoidRecord. Each helper calls SetSql on it before
    /// adding its own parameter.
    /// </summary>
    private QueryRunner _objDcDeteks;
    private ReportService _objAgd;
    private PriceCalculator3 _objDcDetil;
    private AppDataService _objAap;
    private JournalWriter3 _objAey;
    private PermissionChecker _objLog;
    /// <summary>
    /// Only SelectRecord sets this flag. It stops the right-click grid menu and keeps the more-info
    /// dropdown hidden.
    /// </summary>
    private bool _isSelectMode;
    /// <summary>
    /// Right-click grid menu built in SetupGrid; its items are routed to OnMenuItemInvoked.
    /// </summary>
    private GridContextMenu _objBwPopMenu;
    private GridContextMenu _objBw;

    private System.ComponentModel.IContainer components;
    private SimpleButton btnEdit;
    private PanelControl pnlHeader;
    private ComboBoxEdit acbBrow;
    private Label lblBrow;
    private SimpleButton btnBrowCancel;
    private SimpleButton btnBrowBrowse;
    private Label lblBrowDataCount;
    private TextEdit teKeycode;
    private Label lblKeycode;
    private Label lblBrowPage;
    private GridControl grdBrowse;
    private GridView grvBrowse;
    private PanelControl pnlFooter;
    private Panel pnlFooterRight;
    private SimpleButton btnSelect;
    private SimpleButton btnClose;
    private SimpleButton btnVoid;
    private SimpleButton btnAdd;
    private SimpleButton btnBrowNext;
    private SimpleButton btnBrowPrev;
    private PanelControl pnlGrid;
    private PanelControl pnlMain;
    private CheckButton acbBrowAsc;
    private CheckButton acbBrowDesc;
    private ComboBoxEdit acbBrowDays;
    private Label lblBrowDays;
    private Label lblBrowDaysUnit;
    private Label lblBrowUnit;
    private ComboBoxEdit acbBrowUnit;
    private ComboBoxEdit acbBrowStat;
    private Label lblBrowStat;
    private DateEdit dteStartDate;
    private DateEdit dteEndDate;
    private Label lblDateTo;
    private Label lblDateFrom;
    private DropDownButton btnMoreInfo;
    private SimpleButton btnColumnChooser;

    /// <summary>
    /// Loaded in the constructor; SaveValue on it stores the hidden-column list whenever that list
    /// changes.
    /// </summary>
    private UserSettings2 _objAksesLap = new UserSettings2();
    /// <summary>
    /// These keys pick what the form reads and writes. _akses_form_tambah is spliced into both
    /// query texts in ReloadRecords. _akses_form_lihat_tabel is the target of the mark update, the
    /// duplicate check and the final delete. _akses_form_proses is the target of the other delete
    /// and the query key for stock details.
    /// </summary>
    private string _akses_form_lihat = ActionKeys.AccrualEntryList;
    private string _akses_form_tambah = StringTable.ains(1114698946);
    private string _akses_form_lihat_tabel = StringTable.ains(1114951764);
    private string _akses_form_proses = StringTable.ains(1115372101);
    /// <summary>
    /// Stays -1 unless btnSelect_Click sets it to 1. SelectRecord returns it, so closing the picker
    /// any other way returns -1.
    /// </summary>
    private int _dialogResult = -1;
    private string _selectedKey = string.Empty;
    private FieldValidator _objAlm = new FieldValidator(ConfigValues.Session);
    /// <summary>
    /// Row handle of the first selected row, recorded by grdBrowse_Click.
    /// </summary>
    private int _rowVoid = -1;
    /// <summary>
    /// Field names of the columns the user has hidden, kept in step with
    /// AppSettings.RecordBrowser2HiddenColumns.
    /// </summary>
    private List<string> _hiddenCol = new List<string>();
    /// <summary>
    /// This bar manager and popup menu host the two mark items that SetupPopupMenu attaches to
    /// btnMoreInfo.
    /// </summary>
    private DevExpress.XtraBars.BarManager _barMngr = new DevExpress.XtraBars.BarManager();
    private DevExpress.XtraBars.PopupMenu _popMnu = new DevExpress.XtraBars.PopupMenu();

    #endregion

    #region "Konstruktor - konstruktor"

    /// <summary>
    /// The helper objects are built over the shared ConfigValues.Session. The select button starts
    /// hidden and appears only through SelectRecord. Stored user settings are loaded before the
    /// form is shown.
    /// </summary>
    public RecordBrowserForm2()
    {
        InitializeComponent();
        _isSudahLoad = false;
        _objDcDeteks = new QueryRunner(ConfigValues.Session);
        _objAgd = new ReportService();
        _objDcDetil = new PriceCalculator3(ConfigValues.Session);
        _objLog = new PermissionChecker();
        _objAap = new AppDataService(ConfigValues.Session);
        _objAey = new JournalWriter3();
        btnSelect.Visible = false;
        _objAksesLap.Load();
    }

    #endregion

    #region "KEJADIAN-KEJADIAN"

    /// <summary>
    /// Order matters here. SetupGrid fills columns and default filters while _isSudahLoad is still
    /// false, so no query runs yet. After the flag is set, setting acbBrowDesc.Checked can raise
    /// its CheckedChanged handler and reload. The unit and status lists are filled next, and the
    /// explicit ReloadRecords then queries with every filter in place.
    /// </summary>
    private void RecordBrowserForm2_Load(object sender, EventArgs e)
    {
        //*-- Setelan Grid
        SetupGrid();
        SetupPopupMenu();

        _isSudahLoad = true;
        acbBrowDesc.Checked = true;
        _objAap.FillWithBlank(acbBrowUnit, true);

        // The blank first entry means no status filter. The other two texts are the same ones
        // ReloadRecords and grdBrowse_Click compare the status against.
        acbBrowStat.Properties.Items.Clear();
        acbBrowStat.Properties.Items.Add(string.Empty);
        acbBrowStat.Properties.Items.Add(StringTable.ains(1114699996));
        acbBrowStat.Properties.Items.Add(StringTable.ains(1114699976));

        ReloadRecords();

        // The viewer licence level hides the dropdown. Otherwise it is configured and still hidden
        // in select mode.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Viewer)
            btnMoreInfo.Visible = false;
        else
        {
            SetupMoreInfoButton();
            if (_isSelectMode) btnMoreInfo.Visible = false;
        }

        //*-- Pengaturan Bahasa
        ValueConverter.ApplyButtonLook(pnlFooter);
        ValueConverter.ApplyButtonLook(btnAdd);
        ValueConverter.ApplyButtonLook(btnEdit);
        ValueConverter.ApplyButtonLook(btnVoid);
        ValueConverter.ApplyButtonLook(btnClose);
        ValueConverter.ApplyButtonLook(btnBrowNext);
        ValueConverter.ApplyButtonLook(btnBrowPrev);
        ValueConverter.ApplyButtonLook(btnSelect);
        ValueConverter.ApplyButtonLook(btnMoreInfo);
    }

    /// <summary>
    /// Builds the two items of the more-info dropdown with Id 0 and 1. Both go to
    /// barUnpostVoid_ItemClick, which tells them apart only by Hint. Each Hint must therefore stay
    /// equal to the string compared there.
    /// </summary>
    private void SetupPopupMenu()
    {
        _objBw = new GridContextMenu(this);
        _objBw.AddStandardButtons(true, true, true, false, false);

        //*-- Setelan PopUp Menu
        _barMngr.Form = this;
        _popMnu.Manager = _barMngr;

        DevExpress.XtraBars.BarButtonItem barButtonUnpost = new DevExpress.XtraBars.BarButtonItem();
        barButtonUnpost.Caption = StringTable.ains(1114699908);
        barButtonUnpost.Id = 0;
        barButtonUnpost.Hint = StringTable.ains(1114680445);
        barButtonUnpost.Glyph = iResLib.Properties.Resources.checkbox_yes;
        barButtonUnpost.ItemClick += barUnpostVoid_ItemClick;
        _popMnu.ItemLinks.Add(barButtonUnpost);
        _barMngr.Items.Add(barButtonUnpost);

        barButtonUnpost = new DevExpress.XtraBars.BarButtonItem();
        barButtonUnpost.Caption = StringTable.ains(1114699943);
        barButtonUnpost.Id = 1;
        barButtonUnpost.Hint = StringTable.ains(1114674242);
        barButtonUnpost.Glyph = iResLib.Properties.Resources.checkbox_no;
        barButtonUnpost.ItemClick += barUnpostVoid_ItemClick;
        _popMnu.ItemLinks.Add(barButtonUnpost);
        _barMngr.Items.Add(barButtonUnpost);

        btnMoreInfo.DropDownControl = _popMnu;
    }

    /// <summary>
    /// Marks every selected row. The key column of each selected row is copied into an array first,
    /// because a successful update calls ReloadRecords, which rebinds the grid and resets the
    /// selection. Each key then gets its own update batch, matched on the key column.
    /// </summary>
    private void barUnpostVoid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        string strError = string.Empty;
        int[] selectedRowHandles = grvBrowse.GetSelectedRows();
        string[] decpt = new string[grvBrowse.GetSelectedRows().Length];
        for (int i = 0; i < decpt.Length; i++)
        {
            decpt[i] = grvBrowse.GetRowCellValue(selectedRowHandles[i], StringTable.ains(1114684745)).ToString();
        }
        for (int i = 0; i < decpt.Length; i++)
        {
            RecordWriter3 objDcUnpostVoid = new RecordWriter3();
            objDcUnpostVoid.Begin(RecordWriter3.BatchAction.Update, _akses_form_lihat_tabel);

            // The first item's hint sets the flag column to true and the second item's hint sets
            // it to false.
            if (e.Item.Hint == StringTable.ains(1114680445))
            {
                objDcUnpostVoid.SetValue(StringTable.ains(1114700156), true);
            }
            else if (e.Item.Hint == StringTable.ains(1114674242))
            {
                objDcUnpostVoid.SetValue(StringTable.ains(1114700156), false);
            }

            objDcUnpostVoid.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), decpt[i], string.Empty);
            objDcUnpostVoid.EndCommand();
            int resultNonQ = objDcUnpostVoid.Execute(out strError);
            objDcUnpostVoid = null;
            // An Execute result of 0 counts as success and refreshes the grid. Any other value
            // shows strError for that row, and the loop goes on to the next key.
            if (resultNonQ == 0)
            {
                ReloadRecords(); //*Ambil grid ulang
            }
            else
            {
                MessageBox.Show(strError, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// A right-click shows the custom grid menu at the pointer, except in select mode.
    /// </summary>
    private void grvBrowse_MouseUp(object sender, MouseEventArgs e)
    {
        if (_isSelectMode) return;
        if (e.Button == MouseButtons.Right)
            _objBwPopMenu.ShowGridMenu(grdBrowse, e.Location, Control.MousePosition);
    }

    /// <summary>
    /// Matches the chosen menu item's text against three strings and calls the Add, Edit or Void
    /// handler with null arguments. Each of those handlers still runs its own permission check.
    /// </summary>
    private void OnMenuItemInvoked(object sender, object item)
    {
        if (item.ToString().Equals(StringTable.ains(1114686247)))
        {
            btnAdd_Click(null, null);
            return;
        }
        if (item.ToString().Equals(StringTable.ains(1114686417)))
        {
            btnEdit_Click(null, null);
            return;
        }
        if (item.ToString().Equals(StringTable.ains(1114686412)))
        {
            btnVoid_Click(null, null);
        }
    }

    /// <summary>
    /// Stretches the keyword box to the form width minus 120 and places the two buttons after it
    /// with 5-pixel gaps. For example, a width of 828 with the box at left 114 gives a box 594
    /// wide, Browse at 713 and Cancel at 713 + 42 + 5 = 760. Exceptions are ignored.
    /// </summary>
    private void RecordBrowserForm2_Resize(object sender, EventArgs e)
    {
        try
        {
            teKeycode.Width = this.Width - teKeycode.Left - 120;
            btnBrowBrowse.Left = teKeycode.Left + teKeycode.Width + 5;
            btnBrowCancel.Left = btnBrowBrowse.Left + btnBrowBrowse.Width + 5;
        }
        catch (Exception) { }
    }

    private void btnBrowBrowse_Click(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// Moves one page back. It relies on ReloadRecords having disabled this button on the first
    /// page; ReloadRecords also resets an out-of-range index to 0.
    /// </summary>
    private void btnBrowPrev_Click(object sender, EventArgs e)
    {
        _currentPage--;
        ReloadRecords();
    }

    /// <summary>
    /// Moves one page forward. It relies on ReloadRecords having disabled this button on the last
    /// page.
    /// </summary>
    private void btnBrowNext_Click(object sender, EventArgs e)
    {
        _currentPage++;
        ReloadRecords();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Clears the keyword and puts the unit filter back to the office code before querying again.
    /// </summary>
    private void btnBrowCancel_Click(object sender, EventArgs e)
    {
        teKeycode.Text = string.Empty;
        acbBrowUnit.EditValue = AppSettings.OfficeCode;
        ReloadRecords();
    }

    private void acbBrow_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// The Add permission check returns an access key, which is handed to the new editor.
    /// AppSettings.NewDocumentEditorKind picks one of two editor forms; if it matches neither
    /// string, nothing opens. When IsFormOpen reports a matching window already open, the new
    /// instance is dropped.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        string accessKey;
        if (!_objLog.CheckPermission(StringTable.ains(1115474719), PermissionChecker.AccessLevel.Add, true, out accessKey))
        {
            return;
        }
        if (AppSettings.NewDocumentEditorKind.Equals(StringTable.ains(1114680445)))
        {
            DocumentEditorForm frmAJ = new DocumentEditorForm(DocumentTypes.AccrualEntry);
            frmAJ.licenseToken = accessKey;
            if (ValueConverter.IsFormOpen(frmAJ, this.MdiParent, false, true))
            {
                frmAJ = null;
                return;
            }
            frmAJ.MdiParent = this.MdiParent;
            frmAJ.Show();
        }
        else if (AppSettings.NewDocumentEditorKind.Equals(StringTable.ains(1114674242)))
        {
            AccrualForm2 frmPC = new AccrualForm2(DocumentTypes.AccrualEntry);
            frmPC.StatusMessage = accessKey;
            if (ValueConverter.IsFormOpen(frmPC, this.MdiParent, false, true))
            {
                frmPC = null;
                return;
            }
            frmPC.MdiParent = this.MdiParent;
            frmPC.Show();
        }
    }

    /// <summary>
    /// Opens the first selected record in an editor. Under the standard licence the permission
    /// check is skipped by short-circuit evaluation, so kunciTemplate stays empty. A missing
    /// selection or a null cell throws inside the try and shows the no-selection message. A
    /// non-empty duplicate message aborts. The row's flag column decides which editor opens, and
    /// IsFormOpen is keyed on txnNo, so one window per record is kept.
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
        AccrualForm2 frmPC;
        DocumentEditorForm frmAJ;
        int selectedRow;
        string txnNo;
        string strResult;
        string docType;
        string kunciTemplate = string.Empty;
        if (!AppSettings.StandardLicense && !_objLog.CheckPermission(StringTable.ains(1115474719), PermissionChecker.AccessLevel.Edit, true, out kunciTemplate))
        {
            return;
        }
        selectedRow = -1;
        txnNo = string.Empty;
        docType = string.Empty;
        strResult = string.Empty;
        string strFlag = string.Empty;
        try
        {
            selectedRow = grvBrowse.GetSelectedRows()[0];
            txnNo = grvBrowse.GetRowCellValue(selectedRow, StringTable.ains(1114684745)).ToString();
            docType = grvBrowse.GetRowCellValue(selectedRow, StringTable.ains(1114687429)).ToString();
            strFlag = grvBrowse.GetRowCellValue(selectedRow, StringTable.ains(1115303207)).ToString();
        }
        catch (Exception)
        {
            strResult = StringTable.ains(1114685906);
            MessageBox.Show(strResult, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        strResult = _objAap.GetDuplicateMessage(txnNo, _akses_form_lihat_tabel, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        if (strResult != string.Empty)
        {
            MessageBox.Show(strResult, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        if (strFlag.Equals(StringTable.ains(1114674242)))
        {
            frmPC = new AccrualForm2(txnNo, docType);
            frmPC.StatusMessage = kunciTemplate;
            if (ValueConverter.IsFormOpen(frmPC, this.MdiParent, false, true, txnNo))
            {
                frmPC = null;
                return;
            }
            frmPC.MdiParent = this.MdiParent;
            frmPC.Show();
            return;
        }

        frmAJ = new DocumentEditorForm(txnNo, docType);
        frmAJ.licenseToken = kunciTemplate;
        if (ValueConverter.IsFormOpen(frmAJ, this.MdiParent, false, true, txnNo))
        {
            frmAJ = null;
            return;
        }
        frmAJ.MdiParent = this.MdiParent;
        frmAJ.Show();
    }

    /// <summary>
    /// Voids every selected row after a Delete permission check, an empty-selection check and a
    /// yes/no confirmation. Rows are handled in order. A non-empty duplicate message stops the loop
    /// at that row; rows already voided stay voided, and the grid is not reloaded.
    /// </summary>
    private void btnVoid_Click(object sender, EventArgs e) //*Void
    {
        string strResult, Keycode;
        int barisTerpilih;
        string docType, entryMode, accessKey;

        if (!_objLog.CheckPermission(StringTable.ains(1115474719), PermissionChecker.AccessLevel.Delete, true, out accessKey))
        {
            return;
        }

        Keycode = string.Empty;
        docType = string.Empty;
        strResult = string.Empty;
        barisTerpilih = 0;
        entryMode = string.Empty;

        if (grvBrowse.GetSelectedRows().Length == 0)
        {
            strResult = StringTable.ains(1114794714);
            MessageBox.Show(strResult, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        strResult = string.Format(StringTable.ains(1114797865));
        if (MessageBox.Show(strResult, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        foreach (int a in grvBrowse.GetSelectedRows())
        {
            barisTerpilih++;
            Keycode = grvBrowse.GetRowCellValue(a, StringTable.ains(1114684745)).ToString();
            docType = grvBrowse.GetRowCellValue(a, StringTable.ains(1114687429)).ToString();
            entryMode = grvBrowse.GetRowCellValue(a, StringTable.ains(1115303207)).ToString();

            strResult = _objAap.GetDuplicateMessage(Keycode, _akses_form_lihat_tabel, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);

            if (strResult != string.Empty)
            {
                MessageBox.Show(strResult, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Each row is reversed and deleted in its own VoidRecord batch.
            VoidRecord(true, Keycode, docType, entryMode, accessKey);
        }

        if (barisTerpilih == 0)
        {
            strResult = StringTable.ains(1114685906);
            MessageBox.Show(strResult, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The grid is refreshed once, after all rows have been voided.
        ReloadRecords(); //*Ambil grid ulang
    }

    /// <summary>
    /// Keeps the two sort buttons mutually exclusive: checking one unchecks the other, and
    /// unchecking one checks the other. The change to the other button raises its own handler, so
    /// one click can reload more than once.
    /// </summary>
    private void acbBrowAsc_CheckedChanged(object sender, EventArgs e)
    {
        if (acbBrowAsc.Checked)
            acbBrowDesc.Checked = false;
        else
            acbBrowDesc.Checked = true;
        ReloadRecords();
    }

    /// <summary>
    /// Mirror of the ascending handler; ReloadRecords reads only acbBrowAsc.Checked to pick the
    /// order.
    /// </summary>
    private void acbBrowDesc_CheckedChanged(object sender, EventArgs e)
    {
        if (acbBrowDesc.Checked)
            acbBrowAsc.Checked = false;
        else
            acbBrowAsc.Checked = true;
        ReloadRecords();
    }

    /// <summary>
    /// Enter in the keyword box reloads without resetting the page. ReloadRecords moves back to
    /// page 0 if the new result has fewer pages.
    /// </summary>
    private void teKeycode_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            ReloadRecords();
        }
    }

    /// <summary>
    /// SetupGrid hides the days filter, but its value is still read; a change restarts at the first
    /// page.
    /// </summary>
    private void acbBrowDays_SelectedIndexChanged(object sender, EventArgs e)
    {
        _currentPage = 0;
        ReloadRecords();
    }

    /// <summary>
    /// Ctrl combinations in the grid are passed to the shared shortcut helper, together with the
    /// days combo and the add button.
    /// </summary>
    private void grdBrowse_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control)
        {
            ValueConverter.HandleShortcut(e.KeyCode, acbBrowDays, btnAdd);
        }
    }

    private void grdBrowse_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// Takes the key column of the first selected row, records it with result 1, and closes the
    /// form, which ends the ShowDialog call in SelectRecord. With no usable row it shows a message
    /// and stays open.
    /// </summary>
    private void btnSelect_Click(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string key = string.Empty;
        try
        {
            selectedRow = grvBrowse.GetSelectedRows()[0];
            key = grvBrowse.GetRowCellValue(selectedRow, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        _dialogResult = 1;
        _selectedKey = key;
        this.Close();
    }

    /// <summary>
    /// Double-click picks a row only while the select button is visible, which happens only in
    /// select mode.
    /// </summary>
    private void grdBrowse_DoubleClick(object sender, EventArgs e)
    {
        if (!btnSelect.Visible) return;
        btnSelect_Click(null, null);
    }

    private void teKeycode_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    private void acbBrow_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText35);
    }

    /// <summary>
    /// Clears the status text set when the grid, sort combo or keyword box took focus.
    /// </summary>
    private void RecordBrowserForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// Function keys invoke the matching button only while it is enabled, so shortcuts obey the
    /// same state as the buttons. F5 jumps to the keyword box, F6 to the grid, and Ctrl+End closes
    /// the form.
    /// </summary>
    private void ProcessShortcutKey(Keys keyCode, bool isControl, ref bool handled)
    {
        handled = true;
        switch (keyCode)
        {
            case Keys.F9:
                if (btnAdd.Enabled) btnAdd_Click(null, null);
                break;
            case Keys.F11:
                if (btnEdit.Enabled) btnEdit_Click(null, null);
                break;
            case Keys.F12:
                if (btnVoid.Enabled) btnVoid_Click(null, null);
                break;
            case Keys.F5:
                teKeycode.Focus();
                break;
            case Keys.F6:
                grdBrowse.Focus();
                // F6 puts the focused row into the selection, so Edit and Void have a row to act
                // on.
                int rowIndex = grvBrowse.GetFocusedDataSourceRowIndex();
                grvBrowse.SelectRow(rowIndex);
                grvBrowse.FocusedRowHandle = rowIndex;
                break;
            case Keys.End:
                if (isControl) btnClose_Click(null, null);
                break;
        }
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so this handler sees keys before the focused
    /// control does.
    /// </summary>
    private void RecordBrowserForm2_KeyDown(object sender, KeyEventArgs e)
    {
        bool handled = true;
        ProcessShortcutKey(e.KeyCode, e.Control, ref handled);
        if (!handled)
        {
            e.Handled = handled;
        }
    }

    private void acbBrowUnit_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// Turns off the grid's built-in menus so that only the custom menu from grvBrowse_MouseUp
    /// appears.
    /// </summary>
    private void grvBrowse_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void acbBrowStat_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReloadRecords();
    }

    /// <summary>
    /// Reads the status column of the first selected row, which ReloadRecords computes, and enables
    /// the more-info dropdown only for the matching status text. Any other value leaves it as it
    /// was. A click with no selection throws and is ignored.
    /// </summary>
    private void grdBrowse_Click(object sender, EventArgs e)
    {
        string status = string.Empty;
        try
        {
            _rowVoid = grvBrowse.GetSelectedRows()[0];
            status = grvBrowse.GetRowCellValue(_rowVoid, StringTable.ains(1114637910)).ToString();
            if (status.Equals(StringTable.ains(1114699976)))
            {
                btnMoreInfo.Enabled = false;
            }
            else if (status.Equals(StringTable.ains(1114699996)))
            {
                btnMoreInfo.Enabled = true;
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// A new start date restarts at the first page, because the old page index may no longer exist.
    /// </summary>
    private void dteStartDate_EditValueChanged(object sender, EventArgs e)
    {
        _currentPage = 0;
        ReloadRecords();
    }

    /// <summary>
    /// A new end date also restarts at the first page before querying.
    /// </summary>
    private void dteEndDate_EditValueChanged(object sender, EventArgs e)
    {
        _currentPage = 0;
        ReloadRecords();
    }

    private void btnMoreInfo_Click(object sender, EventArgs e)
    {
        btnMoreInfo.ShowDropDown();
    }

    /// <summary>
    /// Columns hidden by dragging are added once to the saved hidden list, and a column shown again
    /// by dragging is removed from it.
    /// </summary>
    private void grvBrowse_DragObjectDrop(object sender, DevExpress.XtraGrid.Views.Base.DragObjectDropEventArgs e)
    {
        // Any earlier entry for this field is removed first, so the list holds each name at most
        // once.
        GridColumn column = (GridColumn)e.DragObject;
        string fieldName = column.FieldName;
        _hiddenCol.RemoveAll(c => c == fieldName);
        if (!column.Visible)
        {
            _hiddenCol.Add(fieldName);
        }
        string[] hiddenColumns = _hiddenCol.ToArray();
        // The list is saved both in AppSettings and through UserSettings2. SetupGrid splits the
        // stored value on commas the next time the form is built.
        AppSettings.RecordBrowser2HiddenColumns = string.Join(StringTable.ains(1114675228), hiddenColumns);
        _objAksesLap.SaveValue(StringTable.ains(1114754360), AppSettings.RecordBrowser2HiddenColumns);
    }

    /// <summary>
    /// Only the stored hidden-column setting changes here; SetupGrid applies it to the grid columns
    /// when the form is next built.
    /// </summary>
    private void btnColumnChooser_Click(object sender, EventArgs e)
    {
        ColumnChooserForm frmColumns = new ColumnChooserForm(AppSettings.RecordBrowser2HiddenColumns);
        frmColumns.ShowDialog();
        if (frmColumns.IsConfirmed())
        {
            AppSettings.RecordBrowser2HiddenColumns = frmColumns.GetColumnList();
            _objAksesLap.SaveValue(StringTable.ains(1114754360), AppSettings.RecordBrowser2HiddenColumns);
        }
    }

    #endregion

    #region "FUNGSI/PROSEDUR KHUSUS"

    private void SetupMoreInfoButton()
    {
        UiHelper.SetDropDownVisibility(btnMoreInfo);
    }

    /// <summary>
    /// Maps the sort combo's text to the column name used in the ordering clause. Any text that
    /// matches no branch falls back to the key column.
    /// </summary>
    private string GetSortColumn(string sortBy)
    {
        string result = StringTable.ains(1114684745);
        if (sortBy == StringTable.ains(1114686184))
        {
            result = StringTable.ains(1114684745);
        }
        else if (sortBy == StringTable.ains(1114686090))
        {
            result = StringTable.ains(1114686090);
        }
        else if (sortBy == StringTable.ains(1115367547))
        {
            result = StringTable.ains(1115376563);
        }
        else if (sortBy == StringTable.ains(1114700084))
        {
            result = StringTable.ains(1114735476);
        }
        else if (sortBy == StringTable.ains(1114682340))
        {
            result = StringTable.ains(1114646133);
        }
        else if (sortBy == StringTable.ains(1114689368))
        {
            result = StringTable.ains(1114681173);
        }
        else if (sortBy == StringTable.ains(1114686122))
        {
            result = StringTable.ains(1115376550);
        }
        else if (sortBy == StringTable.ains(1114637804))
        {
            result = StringTable.ains(1114982423);
        }
        else if (sortBy == StringTable.ains(1114887341))
        {
            result = StringTable.ains(1114887335);
        }
        return result;
    }

    /// <summary>
    /// Builds the right-click menu and adds 15 grid columns through the shared helper. The key,
    /// document-type, flag and status field names read by the event handlers must be among these
    /// columns. The status column is the one ReloadRecords adds to each result table.
    /// </summary>
    private void SetupGrid()
    {
        _objBwPopMenu = new GridContextMenu(this);
        _objBwPopMenu.SetMenuFlags(true, true);
        _objBwPopMenu.AddStandardButtons(true, true, true, false, false);
        _objBwPopMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(OnMenuItemInvoked));

        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114700272), StringTable.ains(1114735476), StringTable.ains(1114735476), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114682340), StringTable.ains(1114646133), StringTable.ains(1114646133), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 150, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114637804), StringTable.ains(1114982423), StringTable.ains(1114982423), 100, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114887341), StringTable.ains(1114887335), StringTable.ains(1114887335), 70, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1115479432), StringTable.ains(1115479481), StringTable.ains(1115479481), 80, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1115479468), StringTable.ains(1115303207), StringTable.ains(1115303207), 80, false, string.Empty, false, -1);
        ValueConverter.AddGridColumn(grvBrowse, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, StringTable.ains(1114674954), true, 1);

        // Applies the saved hidden-column list. Blank pieces are skipped. Each other piece must be
        // a field name added above, because the result of ColumnByFieldName is used without a
        // check.
        foreach (string colName in AppSettings.RecordBrowser2HiddenColumns.Split(','))
        {
            if (!colName.Equals(string.Empty))
            {
                _hiddenCol.Add(colName);
                grvBrowse.Columns.ColumnByFieldName(colName).Visible = false;
            }
        }

        acbBrow.Properties.Items.Add(StringTable.ains(1114686184));
        acbBrow.Properties.Items.Add(StringTable.ains(1114686090));
        acbBrow.Properties.Items.Add(StringTable.ains(1114700084));
        acbBrow.Properties.Items.Add(StringTable.ains(1114682340));
        acbBrow.Properties.Items.Add(StringTable.ains(1114689368));
        acbBrow.Properties.Items.Add(StringTable.ains(1114686122));
        acbBrow.Properties.Items.Add(StringTable.ains(1114887341));
        // Sets the default sort column; _isSudahLoad is still false, so no query runs.
        acbBrow.EditValue = StringTable.ains(1114686090);

        acbBrowDays.Properties.Items.Add(string.Empty);
        acbBrowDays.Properties.Items.Add(StringTable.ains(1114674298));
        acbBrowDays.Properties.Items.Add(StringTable.ains(1114674266));
        acbBrowDays.Properties.Items.Add(StringTable.ains(1114637936));
        acbBrowDays.Properties.Items.Add(StringTable.ains(1114637929));
        acbBrowDays.Properties.Items.Add(StringTable.ains(1114637922));
        // The blank days value makes ReloadRecords skip the days clause.
        acbBrowDays.EditValue = string.Empty;

        lblBrowDays.Visible = false;
        acbBrowDays.Visible = false;
        lblBrowDaysUnit.Visible = false;

        // The date range defaults to the current month, from the first day at midnight to one
        // second before the next month starts. In a 30-day month, the end is day 30 at 23:59:59.
        DateTime firstDay = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime lastDay = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddSeconds(-1);
        dteStartDate.EditValue = firstDay;
        dteEndDate.EditValue = lastDay;
    }

    /// <summary>
    /// Hides Add, Edit, Void and the dropdown, shows Select, and opens the form modally. It returns
    /// 1 if a row was picked and -1 otherwise; the key is then read with GetSelectedKey. Load runs
    /// after _isSelectMode is set here, so it also keeps the dropdown hidden.
    /// </summary>
    public int SelectRecord()
    {
        _isSelectMode = true;
        btnAdd.Visible = false;
        btnAdd.Enabled = false;
        btnSelect.Visible = true;
        btnEdit.Visible = false;
        btnEdit.Enabled = false;
        btnVoid.Visible = false;
        btnVoid.Enabled = false;
        btnMoreInfo.Visible = false;

        this.ShowDialog();
        return _dialogResult;
    }

    public void SetSelectedKey(string key)
    {
        _selectedKey = key;
    }

    public string GetSelectedKey()
    {
        return (_selectedKey);
    }

    /// <summary>
    /// Builds a count query and a page query from the same filter fragments and binds the same
    /// parameters to both. The total from the count query drives the page number, the paging
    /// buttons and the labels. The page query adds ordering, page size and offset. The result gains
    /// a computed status column before it is bound. A failing query ends the method and leaves the
    /// grid as it was.
    /// </summary>
    public void ReloadRecords()
    {
        if (_isSudahLoad == false) return;
        string strOutput;
        string strQ = string.Empty;
        string strCount = string.Empty;
        strOutput = string.Empty;
        DataTable dtOutput;
        long resultAll;
        long resultCount;
        int days;
        int u;
        DateTime dtInvDate = DateTime.Now;
        days = 0;
        resultCount = 0;
        resultAll = 0;

        DateTime endDate = dteEndDate.DateTime;

        _objDcKosongi = new QueryRunner(ConfigValues.Session);
        _objDc = new QueryRunner(ConfigValues.Session);

        // Each filter fragment added below goes into both texts, so the total always matches the
        // rows that can be paged through.
        strQ = StringTable.ains(1115478621) + _akses_form_tambah + StringTable.ains(1115375767);
        strCount = StringTable.ains(1115475896) + _akses_form_tambah + StringTable.ains(1115375767);

        // With the accrual list key, the clause naming both accrual document types limits both
        // queries to those types.
        if (_akses_form_lihat.Equals(ActionKeys.AccrualEntryList))
        {
            strOutput = StringTable.ains(1115475152) + DocumentTypes.AccrualEntry + StringTable.ains(1114652745) + DocumentTypes.AccrualEntryAlt + StringTable.ains(1115478709);
        }
        strQ += strOutput;
        strCount += strOutput;

        // A non-blank days value adds a date clause. The cutoff is now minus that many days (for
        // example, 7 gives a point one week back), and it is bound only when days > 0.
        if (!acbBrowDays.EditValue.ToString().Equals(string.Empty))
        {
            strOutput = StringTable.ains(1114637355);
            days = Convert.ToInt32(acbBrowDays.EditValue);
            dtInvDate = dtInvDate.AddDays(days * -1);
            strQ += strOutput;
            strCount += strOutput;
        }

        // The unit clause is added only for a non-blank unit, while the unit parameter is bound in
        // every case.
        strOutput = StringTable.ains(1115375920);
        strOutput += StringTable.ains(1114637675);
        if (!acbBrowUnit.Text.Equals(string.Empty))
        {
            strOutput += StringTable.ains(1115475260);
        }
        strQ += strOutput;
        strCount += strOutput;

        // A status choice adds a clause limited to one of the two accrual document types.
        if (acbBrowStat.Text.Equals(StringTable.ains(1114699996)))
        {
            strOutput = strOutput + StringTable.ains(1115474994) + DocumentTypes.AccrualEntry + StringTable.ains(1114758938);
        }
        if (acbBrowStat.Text.Equals(StringTable.ains(1114699976)))
        {
            strOutput = strOutput + StringTable.ains(1115474994) + DocumentTypes.AccrualEntryAlt + StringTable.ains(1114638199);
        }
        strQ += strOutput;
        strCount += strOutput;

        // The keyword is wrapped in the same fragment on both sides and bound to five parameters,
        // so one text is matched against several fields.
        string keyword = StringTable.ains(1114637616) + teKeycode.Text + StringTable.ains(1114637616);

        _objDcKosongi.SetSql(strCount);
        _objDcKosongi.AddParameter(StringTable.ains(1114698231), keyword);
        _objDcKosongi.AddParameter(StringTable.ains(1114637786), keyword);
        _objDcKosongi.AddParameter(StringTable.ains(1114637771), keyword);
        _objDcKosongi.AddParameter(StringTable.ains(1114880262), keyword);
        _objDcKosongi.AddParameter(StringTable.ains(1114637608), keyword);
        _objDcKosongi.AddParameter(StringTable.ains(1114958484), acbBrowUnit.EditValue);
        _objDcKosongi.AddParameter(StringTable.ains(1114687450), dteStartDate.EditValue);
        _objDcKosongi.AddParameter(StringTable.ains(1114683844), endDate);
        if (days > 0)
        {
            _objDcKosongi.AddParameter(StringTable.ains(1114637767), dtInvDate);
        }

        dtOutput = null;
        // Query returns a value greater than 0 on failure, which ends the reload with labels and
        // grid unchanged.
        if (_objDcKosongi.Query(StringTable.ains(1114678444), ref dtOutput, true) > 0)
            return;

        // The total comes from the first row of the count result; an empty result leaves it at 0.
        if (dtOutput.Rows.Count > 0)
        {
            resultAll = Convert.ToInt64(dtOutput.Rows[0][StringTable.ains(1114637804)]);
        }

        _objDcKosongi = null;

        // Ceiling division. For example, 45 rows with a page size of 20 give 45 % 20 = 5, so the
        // page count is 2 + 1 = 3; 40 rows give exactly 2.
        if (resultAll % AppSettings.RecordPageSize == 0)
        {
            resultCount = resultAll / AppSettings.RecordPageSize;
        }
        else
        {
            resultCount = (resultAll / AppSettings.RecordPageSize) + 1;
        }

        _totalPage = resultCount;

        // Moves back to the first page when the index runs past the last page. This includes a
        // total of 0, because 0 + 1 > 0.
        if ((_currentPage + 1) > resultCount)
        {
            _currentPage = 0; //*Reset
        }

        // Both buttons are off for zero or one page. Only Next is on for the first page, only Prev
        // for the last page, and both are on in between.
        if (resultCount == 1 || resultCount == 0)
        {
            btnBrowPrev.Enabled = false;
            btnBrowNext.Enabled = false;
        }
        else if ((_currentPage + 1) == 1)
        {
            btnBrowPrev.Enabled = false;
            btnBrowNext.Enabled = true;
        }
        else if ((_currentPage + 1) == _totalPage)
        {
            btnBrowPrev.Enabled = true;
            btnBrowNext.Enabled = false;
        }
        else
        {
            btnBrowPrev.Enabled = true;
            btnBrowNext.Enabled = true;
        }

        if (resultCount == 0)
        {
            lblBrowPage.Text = StringTable.ains(1114678098);
        }
        else
        {
            lblBrowPage.Text = StringTable.ains(1114637720) + (_currentPage + 1).ToString() + StringTable.ains(1114637715) + resultCount.ToString();
        }

        if (resultAll > 0)
        {
            lblBrowDataCount.Text = StringTable.ains(1114637709) + resultAll.ToString() + StringTable.ains(1114670870);
        }
        else
        {
            lblBrowDataCount.Text = StringTable.ains(1114637728);
        }

        // The sort column comes from GetSortColumn; the direction fragment depends only on the
        // ascending button.
        if (acbBrowAsc.Checked)
        {
            strQ = strQ + StringTable.ains(1114636869) + GetSortColumn(acbBrow.Text) + StringTable.ains(1114636918);
        }
        else
        {
            strQ = strQ + StringTable.ains(1114636869) + GetSortColumn(acbBrow.Text) + StringTable.ains(1114636898);
        }

        // Appends the page size and the offset. For example, page index 2 with a page size of 20
        // gives an offset of 40, which shows rows 41 to 60.
        strQ = strQ + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (_currentPage * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);
        _objDc.SetSql(strQ);
        _objDc.AddParameter(StringTable.ains(1114698231), keyword);
        _objDc.AddParameter(StringTable.ains(1114637786), keyword);
        _objDc.AddParameter(StringTable.ains(1114637771), keyword);
        _objDc.AddParameter(StringTable.ains(1114880262), keyword);
        _objDc.AddParameter(StringTable.ains(1114637608), keyword);
        _objDc.AddParameter(StringTable.ains(1114958484), acbBrowUnit.EditValue);
        _objDc.AddParameter(StringTable.ains(1114687450), dteStartDate.EditValue);
        _objDc.AddParameter(StringTable.ains(1114683844), endDate);
        if (days > 0)
        {
            _objDc.AddParameter(StringTable.ains(1114637767), dtInvDate);
        }

        dtOutput = null;
        if (_objDc.Query(StringTable.ains(1114678444), ref dtOutput, true) > 0)
            return;

        // Fills the computed status column: rows of the alternate accrual type get one text and
        // all other rows the other. grdBrowse_Click compares against the same texts, and they
        // match the status filter entries.
        dtOutput.Columns.Add(StringTable.ains(1114637910), typeof(string));
        u = 0;
        foreach (DataRow dr in dtOutput.Rows)
        {
            if (ValueConverter.ToText(dr[StringTable.ains(1114687429)]).Equals(DocumentTypes.AccrualEntryAlt))
            {
                dtOutput.Rows[u][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
            }
            else
            {
                dtOutput.Rows[u][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
            }
            u++;
        }
        // The first selected row handle (or -1 when none) is saved before rebinding. After the new
        // data is bound, the selection is cleared and that handle is selected again, which keeps
        // the position across reloads.
        int selectedRow = -1;
        try
        {
            selectedRow = grvBrowse.GetSelectedRows()[0];
        }
        catch (Exception) { }
        // Multi-row selection is set on each reload so that Void and the mark items can act on
        // several rows.
        grvBrowse.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        grvBrowse.OptionsSelection.MultiSelect = true;
        grdBrowse.DataSource = dtOutput;
        _objDc = null;
        grvBrowse.ClearSelection();
        grvBrowse.SelectRow(selectedRow);
        _objDc = null;
    }

    /// <summary>
    /// Reverses one record and deletes it. Every step queues commands on the same RecordWriter3,
    /// and nothing is written until Execute near the end. The order is: header, cash reversal,
    /// journal reversal (direct posting only), payment removal, a further detail step, stock
    /// reversal, then deletes from two tables by key. entryMode picks the accrual or standard
    /// variant of the journal and stock steps. Progress goes 0, 30, 60, 80, 100.
    /// </summary>
    private void VoidRecord(bool deleteMode, string txnNo, string docType, string entryMode, string accessKey)
    {
        string kunciTxn = txnNo;
        ValueConverter.SetProgress(0);
        string outError = string.Empty;

        RecordWriter3 logObjDCUpdFin = new RecordWriter3();

        _objAey.WriteHeader(txnNo, ref logObjDCUpdFin);
        ReverseCashEntries(txnNo, docType, ref logObjDCUpdFin);
        ValueConverter.SetProgress(30);

        // The journal is reversed only in direct posting mode.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Direct)
        {
            if (entryMode.Equals(StringTable.ains(1114674242)))
                ReverseAccrualJournal(txnNo, ref logObjDCUpdFin);
            else
                ReverseJournal(txnNo, ref logObjDCUpdFin);
        }

        _objDcDetil.RemovePaymentEntries(txnNo, docType, ref logObjDCUpdFin);
        _objDcDetil.uri(txnNo, docType, StringTable.ains(1114675194), ref logObjDCUpdFin);

        if (entryMode.Equals(StringTable.ains(1114674242)))
            ReverseAccrualStockDetails(txnNo, ref logObjDCUpdFin);
        else
            ReverseStockDetails(txnNo, ref logObjDCUpdFin);

        ValueConverter.SetProgress(60);
        // Both deletes are queued after the reversal commands, so within the batch the reversals
        // come first.
        logObjDCUpdFin.Begin(RecordWriter3.BatchAction.Delete, _akses_form_proses);
        logObjDCUpdFin.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), txnNo, string.Empty);
        logObjDCUpdFin.EndCommand();

        ValueConverter.SetProgress(80);
        logObjDCUpdFin.Begin(RecordWriter3.BatchAction.Delete, _akses_form_lihat_tabel);
        logObjDCUpdFin.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), txnNo, string.Empty);
        logObjDCUpdFin.EndCommand();

        int resultNonQ = logObjDCUpdFin.Execute(out outError);

        logObjDCUpdFin = null;

        ValueConverter.SetProgress(100);

        // On success an audit entry records the user, machine, office, time and access key.
        // Otherwise the error for this key is shown.
        if (resultNonQ == 0)
        {
            //* Log
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, docType, StringTable.ains(1115476688), string.Empty, txnNo, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId,
                   ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, accessKey);
            return;
        }
        ErrorReporter.Show(string.Format(StringTable.ains(1115244322), kunciTxn), outError);
    }

    /// <summary>
    /// Reads the record's header rows with the shared runner. For each row, two columns joined by a
    /// fragment form a code, which is passed to the reversal call with three other columns. A
    /// failing query returns before anything is queued.
    /// </summary>
    private void ReverseJournal(string txnNo, ref RecordWriter3 logObjDCUpd)
    {
        string p_CashBankCodes = string.Empty;
        _objDcDeteks.SetSql(StringTable.ains(1115378221));
        _objDcDeteks.AddParameter(StringTable.ains(1115381665), txnNo);
        DataTable dtOutputHeader = null;
        if (_objDcDeteks.Query(StringTable.ains(1114678444), ref dtOutputHeader, true) > 0) return;
        foreach (DataRow dr in dtOutputHeader.Rows)
        {
            p_CashBankCodes = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);
            string p_TRANS_TYPE = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
            _objDcDetil.ure(p_CashBankCodes + StringTable.ains(1114678098) + p_TRANS_TYPE,
                ValueConverter.ToText(dr[StringTable.ains(1114679816)]),
                ValueConverter.ToText(dr[StringTable.ains(1115346733)]),
                ValueConverter.ToText(dr[StringTable.ains(1114663675)]),
                ref logObjDCUpd);
        }
    }

    /// <summary>
    /// Same header query as ReverseJournal, but each row goes to ReverseLineEntry, which takes one
    /// column fewer.
    /// </summary>
    private void ReverseAccrualJournal(string txnNo, ref RecordWriter3 logObjDCUpd)
    {
        string p_CashBankCodes = string.Empty;
        _objDcDeteks.SetSql(StringTable.ains(1115378221));
        _objDcDeteks.AddParameter(StringTable.ains(1115381665), txnNo);
        DataTable dtOutputHeader = null;
        if (_objDcDeteks.Query(StringTable.ains(1114678444), ref dtOutputHeader, true) > 0) return;
        foreach (DataRow dr in dtOutputHeader.Rows)
        {
            p_CashBankCodes = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);
            string p_TRANS_TYPE = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
            _objDcDetil.ReverseLineEntry(p_CashBankCodes + StringTable.ains(1114678098) + p_TRANS_TYPE,
                ValueConverter.ToText(dr[StringTable.ains(1114679816)]),
                ValueConverter.ToText(dr[StringTable.ains(1114663675)]),
                ref logObjDCUpd);
        }
    }

    /// <summary>
    /// For each cash row, a report entry with the negated amount is written into the batch (150.00
    /// becomes -150.00), and then a delete of the source rows for this key is queued. A failing
    /// query returns before anything is queued.
    /// </summary>
    private void ReverseCashEntries(string txnNo, string docType, ref RecordWriter3 logObjDCUpd)
    {
        string accountCode = string.Empty;
        decimal amount = 0;
        _objDcDeteks.SetSql(StringTable.ains(1115378333));
        _objDcDeteks.AddParameter(StringTable.ains(1115378653), txnNo);
        DataTable dtOutput = null;
        if (_objDcDeteks.Query(StringTable.ains(1114678444), ref dtOutput, true) > 0) return;
        foreach (DataRow dr in dtOutput.Rows)
        {
            accountCode = ValueConverter.ToText(dr[StringTable.ains(1115326819)]);
            amount = ValueConverter.ToDecimal(dr[StringTable.ains(1115378519)]);
            _objAgd.WriteEntryReport(accountCode, docType, amount * -1, 0, ref logObjDCUpd);
        }
        logObjDCUpd.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
        logObjDCUpd.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), txnNo, string.Empty);
        logObjDCUpd.EndCommand();
    }

    /// <summary>
    /// Reads the record's detail rows. Direct posting reverses each line and posts the quantity
    /// back with flag true; batch posting uses a single call per line. In any other posting mode no
    /// per-line command is queued.
    /// </summary>
    private void ReverseStockDetails(string txnNo, ref RecordWriter3 logObjDCUpd)
    {
        _objDcDeteks.SetSql(StringTable.ains(1115476721));
        _objDcDeteks.AddParameter(StringTable.ains(1114698231), txnNo);
        DataTable dtOutput = null;
        if (_objDcDeteks.Query(_akses_form_proses, ref dtOutput, true) > 0) return;
        if (dtOutput == null) return;
        foreach (DataRow dr in dtOutput.Rows)
        {
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Direct)
            {
                string itemCode = ValueConverter.ToText(dr[StringTable.ains(1114644440)]);
                _objDcDetil.ure(itemCode, txnNo, ValueConverter.ToText(dr[StringTable.ains(1115295113)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ref logObjDCUpd);
                _objDcDetil.PostStockQuantity(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToText(dr[StringTable.ains(1115140411)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]),
                    ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]), ValueConverter.ToText(dr[StringTable.ains(1114682231)]), true, ref logObjDCUpd);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
            {
                _objDcDetil.urg(ValueConverter.ToText(dr[StringTable.ains(1114644440)]), ValueConverter.ToText(dr[StringTable.ains(1114684745)]), ValueConverter.ToText(dr[StringTable.ains(1115378684)]),
                    ValueConverter.ToText(dr[StringTable.ains(1115140411)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]),
                    ValueConverter.ToText(dr[StringTable.ains(1114663403)]), ref logObjDCUpd);
            }
        }
        dtOutput = null;
    }

    /// <summary>
    /// Same detail query and mode split as ReverseStockDetails. In direct mode the accrual variant
    /// uses urd instead of ure and posts the quantity with flag false.
    /// </summary>
    private void ReverseAccrualStockDetails(string txnNo, ref RecordWriter3 logObjDCUpd)
    {
        _objDcDeteks.SetSql(StringTable.ains(1115476721));
        _objDcDeteks.AddParameter(StringTable.ains(1114698231), txnNo);
        DataTable dtOutput = null;
        if (_objDcDeteks.Query(_akses_form_proses, ref dtOutput, true) > 0) return;
        if (dtOutput == null) return;
        foreach (DataRow dr in dtOutput.Rows)
        {
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Direct)
            {
                string itemCode = ValueConverter.ToText(dr[StringTable.ains(1114644440)]);
                _objDcDetil.urd(itemCode, txnNo, ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ref logObjDCUpd);
                _objDcDetil.PostStockQuantity(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToText(dr[StringTable.ains(1115140411)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]),
                    ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]), ValueConverter.ToText(dr[StringTable.ains(1114682231)]), false, ref logObjDCUpd);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
            {
                _objDcDetil.urg(ValueConverter.ToText(dr[StringTable.ains(1114644440)]), ValueConverter.ToText(dr[StringTable.ains(1114684745)]), ValueConverter.ToText(dr[StringTable.ains(1115378684)]),
                    ValueConverter.ToText(dr[StringTable.ains(1115140411)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]),
                    ValueConverter.ToText(dr[StringTable.ains(1114663403)]), ref logObjDCUpd);
            }
        }
        dtOutput = null;
    }

    #endregion

    /// <summary>
    /// Disposes the designer's component container before the base form.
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
    /// Designer layout: the header is docked at the top, the grid fills the middle and the footer
    /// is docked at the bottom, with the select and close buttons in a right-docked panel. It wires
    /// every event handler used above, sets KeyPreview for the shortcut handler, and starts the
    /// status combo and its label hidden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordBrowserForm2));
        this.btnEdit = new SimpleButton();
        this.pnlHeader = new PanelControl();
        this.btnColumnChooser = new SimpleButton();
        this.dteStartDate = new DateEdit();
        this.dteEndDate = new DateEdit();
        this.lblDateTo = new Label();
        this.lblDateFrom = new Label();
        this.acbBrowStat = new ComboBoxEdit();
        this.lblBrowStat = new Label();
        this.lblBrowUnit = new Label();
        this.acbBrowUnit = new ComboBoxEdit();
        this.lblBrowDaysUnit = new Label();
        this.acbBrowDays = new ComboBoxEdit();
        this.lblBrowDays = new Label();
        this.acbBrowDesc = new CheckButton();
        this.acbBrowAsc = new CheckButton();
        this.acbBrow = new ComboBoxEdit();
        this.lblBrow = new Label();
        this.btnBrowCancel = new SimpleButton();
        this.btnBrowBrowse = new SimpleButton();
        this.lblBrowDataCount = new Label();
        this.teKeycode = new TextEdit();
        this.lblKeycode = new Label();
        this.lblBrowPage = new Label();
        this.grdBrowse = new GridControl();
        this.grvBrowse = new GridView();
        this.pnlFooter = new PanelControl();
        this.btnMoreInfo = new DropDownButton();
        this.pnlFooterRight = new Panel();
        this.btnSelect = new SimpleButton();
        this.btnClose = new SimpleButton();
        this.btnVoid = new SimpleButton();
        this.btnAdd = new SimpleButton();
        this.btnBrowNext = new SimpleButton();
        this.btnBrowPrev = new SimpleButton();
        this.pnlGrid = new PanelControl();
        this.pnlMain = new PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
        this.pnlHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrowStat.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrowUnit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrowDays.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrow.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.teKeycode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdBrowse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvBrowse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlFooter)).BeginInit();
        this.pnlFooter.SuspendLayout();
        this.pnlFooterRight.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
        this.pnlGrid.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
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
        this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
        // 
        // pnlHeader
        // 
        this.pnlHeader.BorderStyle = BorderStyles.NoBorder;
        this.pnlHeader.Controls.Add(this.btnColumnChooser);
        this.pnlHeader.Controls.Add(this.dteStartDate);
        this.pnlHeader.Controls.Add(this.dteEndDate);
        this.pnlHeader.Controls.Add(this.lblDateTo);
        this.pnlHeader.Controls.Add(this.lblDateFrom);
        this.pnlHeader.Controls.Add(this.acbBrowStat);
        this.pnlHeader.Controls.Add(this.lblBrowStat);
        this.pnlHeader.Controls.Add(this.lblBrowUnit);
        this.pnlHeader.Controls.Add(this.acbBrowUnit);
        this.pnlHeader.Controls.Add(this.lblBrowDaysUnit);
        this.pnlHeader.Controls.Add(this.acbBrowDays);
        this.pnlHeader.Controls.Add(this.lblBrowDays);
        this.pnlHeader.Controls.Add(this.acbBrowDesc);
        this.pnlHeader.Controls.Add(this.acbBrowAsc);
        this.pnlHeader.Controls.Add(this.acbBrow);
        this.pnlHeader.Controls.Add(this.lblBrow);
        this.pnlHeader.Controls.Add(this.btnBrowCancel);
        this.pnlHeader.Controls.Add(this.btnBrowBrowse);
        this.pnlHeader.Controls.Add(this.lblBrowDataCount);
        this.pnlHeader.Controls.Add(this.teKeycode);
        this.pnlHeader.Controls.Add(this.lblKeycode);
        this.pnlHeader.Dock = DockStyle.Top;
        this.pnlHeader.Location = new Point(0, 0);
        this.pnlHeader.Name = StringTable.ains(1114685133);
        this.pnlHeader.Size = new Size(828, 98);
        this.pnlHeader.TabIndex = 0;
        // 
        // btnColumnChooser
        // 
        this.btnColumnChooser.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnColumnChooser.Image = ((Image)(resources.GetObject(StringTable.ains(1114883526))));
        this.btnColumnChooser.Location = new Point(795, 72);
        this.btnColumnChooser.Name = StringTable.ains(1114883566);
        this.btnColumnChooser.Size = new Size(27, 22);
        this.btnColumnChooser.TabIndex = 76;
        this.btnColumnChooser.TabStop = false;
        this.btnColumnChooser.Click += new EventHandler(this.btnColumnChooser_Click);
        // 
        // dteStartDate
        // 
        this.dteStartDate.EditValue = null;
        this.dteStartDate.Location = new Point(458, 39);
        this.dteStartDate.Name = StringTable.ains(1114686740);
        this.dteStartDate.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.dteStartDate.Properties.Appearance.Options.UseFont = true;
        this.dteStartDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dteStartDate.Properties.ValidateOnEnterKey = true;
        this.dteStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dteStartDate.Size = new Size(118, 20);
        this.dteStartDate.TabIndex = 69;
        this.dteStartDate.EditValueChanged += new EventHandler(this.dteStartDate_EditValueChanged);
        // 
        // dteEndDate
        // 
        this.dteEndDate.EditValue = null;
        this.dteEndDate.Location = new Point(612, 39);
        this.dteEndDate.Name = StringTable.ains(1114686818);
        this.dteEndDate.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.dteEndDate.Properties.Appearance.Options.UseFont = true;
        this.dteEndDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dteEndDate.Properties.ValidateOnEnterKey = true;
        this.dteEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dteEndDate.Size = new Size(118, 20);
        this.dteEndDate.TabIndex = 72;
        this.dteEndDate.EditValueChanged += new EventHandler(this.dteEndDate_EditValueChanged);
        // 
        // lblDateTo
        // 
        this.lblDateTo.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblDateTo.Location = new Point(582, 39);
        this.lblDateTo.Name = StringTable.ains(1114693549);
        this.lblDateTo.Size = new Size(26, 18);
        this.lblDateTo.TabIndex = 71;
        this.lblDateTo.Text = StringTable.ains(1114686796);
        this.lblDateTo.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblDateFrom
        // 
        this.lblDateFrom.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblDateFrom.Location = new Point(331, 39);
        this.lblDateFrom.Name = StringTable.ains(1114692412);
        this.lblDateFrom.Size = new Size(121, 18);
        this.lblDateFrom.TabIndex = 70;
        this.lblDateFrom.Text = StringTable.ains(1114686639);
        this.lblDateFrom.TextAlign = ContentAlignment.MiddleRight;
        // 
        // acbBrowStat
        // 
        this.acbBrowStat.Location = new Point(168, 174);
        this.acbBrowStat.Name = StringTable.ains(1114637006);
        this.acbBrowStat.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.acbBrowStat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.acbBrowStat.Size = new Size(84, 20);
        this.acbBrowStat.TabIndex = 21;
        this.acbBrowStat.Visible = false;
        this.acbBrowStat.SelectedIndexChanged += new EventHandler(this.acbBrowStat_SelectedIndexChanged);
        // 
        // lblBrowStat
        // 
        this.lblBrowStat.Location = new Point(38, 174);
        this.lblBrowStat.Name = StringTable.ains(1114637052);
        this.lblBrowStat.Size = new Size(133, 18);
        this.lblBrowStat.TabIndex = 20;
        this.lblBrowStat.Text = StringTable.ains(1114637038);
        this.lblBrowStat.TextAlign = ContentAlignment.MiddleRight;
        this.lblBrowStat.Visible = false;
        // 
        // lblBrowUnit
        // 
        this.lblBrowUnit.Location = new Point(12, 38);
        this.lblBrowUnit.Name = StringTable.ains(1114692580);
        this.lblBrowUnit.Size = new Size(96, 18);
        this.lblBrowUnit.TabIndex = 4;
        this.lblBrowUnit.Text = StringTable.ains(1114882656);
        this.lblBrowUnit.TextAlign = ContentAlignment.MiddleRight;
        // 
        // acbBrowUnit
        // 
        this.acbBrowUnit.Location = new Point(114, 37);
        this.acbBrowUnit.Name = StringTable.ains(1114696488);
        this.acbBrowUnit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.acbBrowUnit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.acbBrowUnit.Properties.ValidateOnEnterKey = true;
        this.acbBrowUnit.Size = new Size(150, 20);
        this.acbBrowUnit.TabIndex = 5;
        this.acbBrowUnit.SelectedIndexChanged += new EventHandler(this.acbBrowUnit_SelectedIndexChanged);
        // 
        // lblBrowDaysUnit
        // 
        this.lblBrowDaysUnit.Location = new Point(218, 148);
        this.lblBrowDaysUnit.Name = StringTable.ains(1114692529);
        this.lblBrowDaysUnit.Size = new Size(133, 18);
        this.lblBrowDaysUnit.TabIndex = 8;
        this.lblBrowDaysUnit.Text = StringTable.ains(1114636941);
        this.lblBrowDaysUnit.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // acbBrowDays
        // 
        this.acbBrowDays.Location = new Point(168, 148);
        this.acbBrowDays.Name = StringTable.ains(1114636977);
        this.acbBrowDays.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.acbBrowDays.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.acbBrowDays.Size = new Size(44, 20);
        this.acbBrowDays.TabIndex = 7;
        this.acbBrowDays.SelectedIndexChanged += new EventHandler(this.acbBrowDays_SelectedIndexChanged);
        // 
        // lblBrowDays
        // 
        this.lblBrowDays.Location = new Point(35, 148);
        this.lblBrowDays.Name = StringTable.ains(1114692497);
        this.lblBrowDays.Size = new Size(136, 18);
        this.lblBrowDays.TabIndex = 6;
        this.lblBrowDays.Text = StringTable.ains(1114636973);
        this.lblBrowDays.TextAlign = ContentAlignment.MiddleRight;
        // 
        // acbBrowDesc
        // 
        this.acbBrowDesc.Image = ((Image)(resources.GetObject(StringTable.ains(1114637131))));
        this.acbBrowDesc.ImageLocation = ImageLocation.MiddleCenter;
        this.acbBrowDesc.Location = new Point(295, 59);
        this.acbBrowDesc.Name = StringTable.ains(1114637170);
        this.acbBrowDesc.Size = new Size(27, 25);
        this.acbBrowDesc.TabIndex = 12;
        this.acbBrowDesc.CheckedChanged += new EventHandler(this.acbBrowDesc_CheckedChanged);
        // 
        // acbBrowAsc
        // 
        this.acbBrowAsc.Image = ((Image)(resources.GetObject(StringTable.ains(1114637155))));
        this.acbBrowAsc.ImageLocation = ImageLocation.MiddleCenter;
        this.acbBrowAsc.Location = new Point(268, 59);
        this.acbBrowAsc.Name = StringTable.ains(1114637065);
        this.acbBrowAsc.Size = new Size(27, 25);
        this.acbBrowAsc.TabIndex = 11;
        this.acbBrowAsc.CheckedChanged += new EventHandler(this.acbBrowAsc_CheckedChanged);
        // 
        // acbBrow
        // 
        this.acbBrow.Location = new Point(114, 62);
        this.acbBrow.Name = StringTable.ains(1114637113);
        this.acbBrow.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.acbBrow.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.acbBrow.Size = new Size(150, 20);
        this.acbBrow.TabIndex = 10;
        this.acbBrow.SelectedIndexChanged += new EventHandler(this.acbBrow_SelectedIndexChanged);
        this.acbBrow.Enter += new EventHandler(this.acbBrow_Enter);
        // 
        // lblBrow
        // 
        this.lblBrow.Location = new Point(12, 62);
        this.lblBrow.Name = StringTable.ains(1114693770);
        this.lblBrow.Size = new Size(96, 18);
        this.lblBrow.TabIndex = 9;
        this.lblBrow.Text = StringTable.ains(1114637109);
        this.lblBrow.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnBrowCancel
        // 
        this.btnBrowCancel.Image = ((Image)(resources.GetObject(StringTable.ains(1114637275))));
        this.btnBrowCancel.ImageLocation = ImageLocation.MiddleCenter;
        this.btnBrowCancel.Location = new Point(693, 10);
        this.btnBrowCancel.Name = StringTable.ains(1114637250);
        this.btnBrowCancel.Size = new Size(42, 24);
        this.btnBrowCancel.TabIndex = 3;
        this.btnBrowCancel.Click += new EventHandler(this.btnBrowCancel_Click);
        // 
        // btnBrowBrowse
        // 
        this.btnBrowBrowse.Image = ((Image)(resources.GetObject(StringTable.ains(1114637299))));
        this.btnBrowBrowse.ImageLocation = ImageLocation.MiddleCenter;
        this.btnBrowBrowse.Location = new Point(648, 10);
        this.btnBrowBrowse.Name = StringTable.ains(1114637287);
        this.btnBrowBrowse.Size = new Size(42, 24);
        this.btnBrowBrowse.TabIndex = 2;
        this.btnBrowBrowse.Click += new EventHandler(this.btnBrowBrowse_Click);
        // 
        // lblBrowDataCount
        // 
        this.lblBrowDataCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.lblBrowDataCount.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblBrowDataCount.Location = new Point(524, 73);
        this.lblBrowDataCount.Name = StringTable.ains(1114637205);
        this.lblBrowDataCount.Size = new Size(265, 18);
        this.lblBrowDataCount.TabIndex = 13;
        this.lblBrowDataCount.Text = StringTable.ains(1114637728);
        this.lblBrowDataCount.TextAlign = ContentAlignment.MiddleRight;
        // 
        // teKeycode
        // 
        this.teKeycode.Location = new Point(114, 12);
        this.teKeycode.Name = StringTable.ains(1114637185);
        this.teKeycode.Size = new Size(530, 20);
        this.teKeycode.TabIndex = 1;
        this.teKeycode.Enter += new EventHandler(this.teKeycode_Enter);
        this.teKeycode.KeyDown += new KeyEventHandler(this.teKeycode_KeyDown);
        // 
        // lblKeycode
        // 
        this.lblKeycode.Location = new Point(12, 12);
        this.lblKeycode.Name = StringTable.ains(1114692573);
        this.lblKeycode.Size = new Size(96, 18);
        this.lblKeycode.TabIndex = 0;
        this.lblKeycode.Text = StringTable.ains(1114637234);
        this.lblKeycode.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblBrowPage
        // 
        this.lblBrowPage.Location = new Point(39, 10);
        this.lblBrowPage.Name = StringTable.ains(1114637221);
        this.lblBrowPage.Size = new Size(72, 18);
        this.lblBrowPage.TabIndex = 1;
        this.lblBrowPage.Text = StringTable.ains(1114636373);
        this.lblBrowPage.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // grdBrowse
        // 
        this.grdBrowse.Dock = DockStyle.Fill;
        this.grdBrowse.Location = new Point(0, 0);
        this.grdBrowse.MainView = this.grvBrowse;
        this.grdBrowse.Name = StringTable.ains(1114686157);
        this.grdBrowse.Size = new Size(828, 339);
        this.grdBrowse.TabIndex = 1;
        this.grdBrowse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvBrowse });
        this.grdBrowse.Click += new EventHandler(this.grdBrowse_Click);
        this.grdBrowse.DoubleClick += new EventHandler(this.grdBrowse_DoubleClick);
        this.grdBrowse.Enter += new EventHandler(this.grdBrowse_Enter);
        this.grdBrowse.KeyDown += new KeyEventHandler(this.grdBrowse_KeyDown);
        // 
        // grvBrowse
        // 
        this.grvBrowse.GridControl = this.grdBrowse;
        this.grvBrowse.Name = StringTable.ains(1114686202);
        this.grvBrowse.OptionsView.ColumnAutoWidth = false;
        this.grvBrowse.OptionsView.ShowGroupPanel = false;
        this.grvBrowse.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.grvBrowse_DragObjectDrop);
        this.grvBrowse.PopupMenuShowing += new PopupMenuShowingEventHandler(this.grvBrowse_PopupMenuShowing);
        this.grvBrowse.MouseUp += new MouseEventHandler(this.grvBrowse_MouseUp);
        // 
        // pnlFooter
        // 
        this.pnlFooter.BorderStyle = BorderStyles.NoBorder;
        this.pnlFooter.Controls.Add(this.btnMoreInfo);
        this.pnlFooter.Controls.Add(this.lblBrowPage);
        this.pnlFooter.Controls.Add(this.btnEdit);
        this.pnlFooter.Controls.Add(this.pnlFooterRight);
        this.pnlFooter.Controls.Add(this.btnVoid);
        this.pnlFooter.Controls.Add(this.btnAdd);
        this.pnlFooter.Controls.Add(this.btnBrowNext);
        this.pnlFooter.Controls.Add(this.btnBrowPrev);
        this.pnlFooter.Dock = DockStyle.Bottom;
        this.pnlFooter.Location = new Point(0, 339);
        this.pnlFooter.Name = StringTable.ains(1114686880);
        this.pnlFooter.Size = new Size(828, 36);
        this.pnlFooter.TabIndex = 0;
        // 
        // btnMoreInfo
        // 
        this.btnMoreInfo.Image = ((Image)(resources.GetObject(StringTable.ains(1114636357))));
        this.btnMoreInfo.Location = new Point(438, 6);
        this.btnMoreInfo.Name = StringTable.ains(1114636392);
        this.btnMoreInfo.Size = new Size(136, 24);
        this.btnMoreInfo.TabIndex = 15;
        this.btnMoreInfo.Text = StringTable.ains(1114636389);
        this.btnMoreInfo.Click += new EventHandler(this.btnMoreInfo_Click);
        // 
        // pnlFooterRight
        // 
        this.pnlFooterRight.Controls.Add(this.btnSelect);
        this.pnlFooterRight.Controls.Add(this.btnClose);
        this.pnlFooterRight.Dock = DockStyle.Right;
        this.pnlFooterRight.Location = new Point(642, 0);
        this.pnlFooterRight.Name = StringTable.ains(1114696445);
        this.pnlFooterRight.Size = new Size(186, 36);
        this.pnlFooterRight.TabIndex = 5;
        // 
        // btnSelect
        // 
        this.btnSelect.Image = ((Image)(resources.GetObject(StringTable.ains(1114636299))));
        this.btnSelect.Location = new Point(6, 6);
        this.btnSelect.Name = StringTable.ains(1114636336);
        this.btnSelect.Size = new Size(84, 24);
        this.btnSelect.TabIndex = 0;
        this.btnSelect.Text = StringTable.ains(1114636335);
        this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
        // 
        // btnClose
        // 
        this.btnClose.Image = ((Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btnClose.Location = new Point(96, 6);
        this.btnClose.Name = StringTable.ains(1114686969);
        this.btnClose.Size = new Size(84, 24);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = StringTable.ains(1114686952);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        // 
        // btnVoid
        // 
        this.btnVoid.Image = ((Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.btnVoid.Location = new Point(348, 6);
        this.btnVoid.Name = StringTable.ains(1114676770);
        this.btnVoid.Size = new Size(84, 24);
        this.btnVoid.TabIndex = 4;
        this.btnVoid.Text = StringTable.ains(1114636507);
        this.btnVoid.Click += new EventHandler(this.btnVoid_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.Image = ((Image)(resources.GetObject(StringTable.ains(1114689233))));
        this.btnAdd.Location = new Point(168, 6);
        this.btnAdd.Name = StringTable.ains(1114689221);
        this.btnAdd.Size = new Size(84, 24);
        this.btnAdd.TabIndex = 2;
        this.btnAdd.Text = StringTable.ains(1114636488);
        this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
        // 
        // btnBrowNext
        // 
        this.btnBrowNext.Image = ((Image)(resources.GetObject(StringTable.ains(1114636486))));
        this.btnBrowNext.Location = new Point(114, 6);
        this.btnBrowNext.Name = StringTable.ains(1114636525);
        this.btnBrowNext.Size = new Size(30, 23);
        this.btnBrowNext.TabIndex = 1;
        this.btnBrowNext.Click += new EventHandler(this.btnBrowNext_Click);
        // 
        // btnBrowPrev
        // 
        this.btnBrowPrev.Image = ((Image)(resources.GetObject(StringTable.ains(1114636446))));
        this.btnBrowPrev.Location = new Point(6, 6);
        this.btnBrowPrev.Name = StringTable.ains(1114636421);
        this.btnBrowPrev.Size = new Size(30, 23);
        this.btnBrowPrev.TabIndex = 0;
        this.btnBrowPrev.Click += new EventHandler(this.btnBrowPrev_Click);
        // 
        // pnlGrid
        // 
        this.pnlGrid.BorderStyle = BorderStyles.NoBorder;
        this.pnlGrid.Controls.Add(this.grdBrowse);
        this.pnlGrid.Controls.Add(this.pnlFooter);
        this.pnlGrid.Dock = DockStyle.Fill;
        this.pnlGrid.Location = new Point(0, 98);
        this.pnlGrid.Name = StringTable.ains(1114636470);
        this.pnlGrid.Size = new Size(828, 375);
        this.pnlGrid.TabIndex = 1;
        // 
        // pnlMain
        // 
        this.pnlMain.BorderStyle = BorderStyles.NoBorder;
        this.pnlMain.Controls.Add(this.pnlGrid);
        this.pnlMain.Controls.Add(this.pnlHeader);
        this.pnlMain.Dock = DockStyle.Fill;
        this.pnlMain.Location = new Point(0, 0);
        this.pnlMain.Name = StringTable.ains(1114636634);
        this.pnlMain.Size = new Size(828, 473);
        this.pnlMain.TabIndex = 0;
        // 
        // RecordBrowserForm2
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(828, 473);
        this.Controls.Add(this.pnlMain);
        this.Icon = ((Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115474688);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1115478688);
        this.FormClosing += new FormClosingEventHandler(this.RecordBrowserForm2_FormClosing);
        this.Load += new EventHandler(this.RecordBrowserForm2_Load);
        this.KeyDown += new KeyEventHandler(this.RecordBrowserForm2_KeyDown);
        this.Resize += new EventHandler(this.RecordBrowserForm2_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
        this.pnlHeader.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrowStat.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrowUnit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrowDays.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.acbBrow.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.teKeycode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdBrowse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvBrowse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlFooter)).EndInit();
        this.pnlFooter.ResumeLayout(false);
        this.pnlFooterRight.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
        this.pnlGrid.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
        this.pnlMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
