/*
 * Shows a grid of records for one of two transaction kinds, chosen by the string passed to the
 * constructor, lets the user tick a status and edit a date on each row, and posts the whole grid
 * as one batch of journal and update commands. On Load, InitializeTransaction sets up the lookup,
 * the captions and the per-kind names, then LoadData runs a query filtered by cmbKasBank and
 * txtTanggal, binds the result to gridControl1 and totals one column into txtKas. Editing either
 * filter raises _sedangPencarianBarang, which blocks preview and design until a successful load
 * clears it. _frmStatus tracks unsaved grid edits and drives the save, cancel and closing prompts.
 * PrepareReportData packs the loaded table and a parameter table into _dataset for ReportDialog or
 * the report designer window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

public sealed class RecordListForm6 :
    XtraForm
{
    /// <summary>
    /// Runs both the list query in LoadData and the per-row detail query in SaveData. Each use
    /// follows the same order: SetSql, then AddParameter, then Query, where a nonzero result from
    /// Query means failure.
    /// </summary>
    QueryRunner _objDariFileCSVUpload;
    AppDataService _obyPerkiraan;
    /// <summary>
    /// Writes the journal lines through WriteAccrualLinesA and WriteAccrualLinesB into the shared
    /// RecordWriter3 batch, and also supplies the two reference values read in
    /// InitializeTransaction.
    /// </summary>
    JournalWriter3 _modDasar;
    PriceCalculator3 _defDataBarang;
    PermissionChecker _modKeamanan;
    /// <summary>
    /// Starts as Lihat. MarkChanged moves it to Baru after a status or date cell edit, and a
    /// successful save sets it back to Lihat. The cancel, close and permission checks read it.
    /// </summary>
    ValueConverter.EditMode _frmStatus;
    /// <summary>
    /// Set by any change to the cmbKasBank or txtTanggal filter and cleared only when LoadData
    /// binds a new table, so preview and design never run on rows that no longer match the filters
    /// on screen.
    /// </summary>
    bool _sedangPencarianBarang;
    /// <summary>
    /// The last table LoadData fetched. It is both the grid's data source and the report's main
    /// table. It stays null after a failed query, and the preview and design paths check for that.
    /// </summary>
    DataTable _tabelBarang;
    /// <summary>
    /// Compared against two fixed strings throughout the form to choose queries, permissions and
    /// journal arguments. A value matching neither leaves the query empty and skips every per-kind
    /// branch.
    /// </summary>
    string _jenisTransaksi = string.Empty;
    string _transaksi = string.Empty;
    string _objectName = string.Empty;
    string _cetakan = string.Empty;
    /// <summary>
    /// Reused on every report request. PrepareReportData clears its tables before refilling them.
    /// </summary>
    DataSet _dataset = new DataSet(StringTable.ains(1114684547));
    string _pesanCetak = string.Empty;
    string _kodeReferensi = string.Empty;
    /// <summary>
    /// Set from the reference lookup at startup, but SaveData overwrites it with each row's own
    /// value before writing that row's journal lines.
    /// </summary>
    string _notaReferensi = string.Empty;
    /// <summary>
    /// Passed only to the audit record written after a successful save.
    /// </summary>
    public string CurrentUserName = string.Empty;
    #region "GUI"

    private System.ComponentModel.IContainer components;
    private Panel panel2;
    private Panel panel1;
    private SimpleButton btnTutup;
    private SimpleButton btnSimpan;
    private LabelControl lblTanggal;
    private TextEdit txtTanggal;
    private GridControl gridControl1;
    private GridView gridView1;
    private GridColumn colKodeBarang;
    private GridColumn colTanggal;
    private GridColumn colQty;
    private GridColumn colHarga;
    private GridColumn colNama;
    private GridColumn colStatus;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private LabelControl lblKasBank;
    private LookUpEdit cmbKasBank;
    private LabelControl lblKas;
    private TextEdit txtKas;
    private Panel panel4;
    private SimpleButton btnBatal;
    private SimpleButton btnReset;
    private SimpleButton btnAmbil;
    private GridColumn colTotHarga;
    private SimpleButton btnDesain;
    private SimpleButton btnPreview;
    private GridColumn colGrandTotal;
    private GridColumn colKeterangan;
    #endregion "GUI"
    /// <summary>
    /// Creates only the helpers that do not depend on the transaction kind. Everything that does
    /// depend on it is deferred to InitializeTransaction at Load, after the designer controls
    /// exist.
    /// </summary>
    public RecordListForm6(string jenisTransaksi)
    {
        InitializeComponent();
        _objDariFileCSVUpload = new QueryRunner(ConfigValues.Session);
        _jenisTransaksi = jenisTransaksi;
        _obyPerkiraan = new AppDataService(ConfigValues.Session);
        _modDasar = new JournalWriter3();
        _frmStatus = ValueConverter.EditMode.Lihat;
        _modKeamanan = new PermissionChecker();
        _defDataBarang = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Configures the form for the transaction kind. It applies amount formatting, fills cmbKasBank
    /// through a filtered lookup, sets the captions and the form title, and records the table name,
    /// object name, print message and reference values used later by save and report. Clearing
    /// cmbKasBank at the end fires its EditValueChanged handler, so the search flag is raised until
    /// the first LoadData clears it.
    /// </summary>
    private void InitializeTransaction()
    {
        ValueConverter.FormatAmount(colHarga);
        ValueConverter.FormatAmount(txtKas, true);
        if (_jenisTransaksi.Equals(StringTable.ains(1115017981)))
        {
            _obyPerkiraan.SetupLookUpFiltered(cmbKasBank, StringTable.ains(1114698946));
            this.lblKasBank.Text = StringTable.ains(1114698961);
            colNama.Caption = StringTable.ains(1115604911);
            this.Text = StringTable.ains(1115605305);
            _transaksi = StringTable.ains(1115367389);
            _objectName = StringTable.ains(1114642658);
            _pesanCetak = StringTable.ains(1115605450);
            _kodeReferensi = _modDasar.FindIisValue(StringTable.ains(1114687816));
            _notaReferensi = _modDasar.FindIisValue(StringTable.ains(1115605446));
        }
        else if (_jenisTransaksi.Equals(StringTable.ains(1115017954)))
        {
            _obyPerkiraan.SetupLookUpFiltered(cmbKasBank, StringTable.ains(1114699693));
            lblKasBank.Text = StringTable.ains(1114699707);
            colNama.Caption = StringTable.ains(1115604069);
            this.Text = StringTable.ains(1115605481);
            _transaksi = StringTable.ains(1115371423);
            _objectName = StringTable.ains(1114643803);
            _pesanCetak = StringTable.ains(1115605435);
            _kodeReferensi = _modDasar.FindIisValue(StringTable.ains(1114687901));
            _notaReferensi = _modDasar.FindIisValue(StringTable.ains(1115605431));
        }
        cmbKasBank.EditValue = string.Empty;
        _cetakan = StringTable.ains(1115608666);
        // The design button is hidden for every transaction kind, so btnDesain_Click is reachable
        // only if something shows the button again.
        btnDesain.Visible = false;
    }

    /// <summary>
    /// Builds the list query from a base text, adds an extra clause only when cmbKasBank has a
    /// value, and then appends a closing text. The account parameter is added even when its clause
    /// is left out. The date parameter is the raw txtTanggal text with the same string placed on
    /// both sides of it.
    /// </summary>
    private void LoadData()
    {
        string query;

        query = string.Empty;
        if (_jenisTransaksi.Equals(StringTable.ains(1115017981)))
        {
            query = StringTable.ains(1115608653);
            // EditValue is empty after InitializeTransaction and after btnReset, so the filter
            // clause is left out and the query runs unfiltered by account.
            if (!cmbKasBank.EditValue.ToString().Equals(string.Empty))
            {
                query += StringTable.ains(1115608881);
            }
            query += StringTable.ains(1115609031);
        }
        else if (_jenisTransaksi.Equals(StringTable.ains(1115017954)))
        {
            query = StringTable.ains(1115608146);
            if (!cmbKasBank.EditValue.ToString().Equals(string.Empty))
            {
                query += StringTable.ains(1115608335);
            }
            query += StringTable.ains(1115608534);
        }
        _objDariFileCSVUpload.SetSql(query);
        _objDariFileCSVUpload.AddParameter(StringTable.ains(1115048078), cmbKasBank.EditValue);
        _objDariFileCSVUpload.AddParameter(StringTable.ains(1115606691), StringTable.ains(1114637616) + txtTanggal.Text + StringTable.ains(1114637616));
        // Reset to null before the query, so a failed query leaves _tabelBarang null and the
        // preview and design checks then refuse to run.
        _tabelBarang = null;
        if (_objDariFileCSVUpload.Query(StringTable.ains(1115606864), ref _tabelBarang, true) > 0)
        {
            // On failure the grid keeps its previous rows, and the search flag stays raised.
            return;
        }
        gridControl1.DataSource = _tabelBarang;
        _sedangPencarianBarang = false;
        CalculateTotal();
    }

    /// <summary>
    /// Sums the column bound to colHarga over every row in the grid's table into the read-only
    /// txtKas. For example, rows holding 150000 and 25000 give 175000. It is called only after
    /// LoadData has bound a table, so the data source is not null at that point.
    /// </summary>
    private void CalculateTotal()
    {
        DataTable tabel = (DataTable)gridControl1.DataSource;
        decimal total;

        total = 0;
        foreach (DataRow baris in tabel.Rows)
        {
            total += ValueConverter.ToDecimal(baris[StringTable.ains(1114915844)]);
        }
        txtKas.EditValue = total;
    }

    /// <summary>
    /// Posts every grid row, changed or not, through one RecordWriter3 batch that runs only once at
    /// the end, so either the whole batch is executed or none of it is.
    /// </summary>
    private void SaveData()
    {
        // The add-permission check applies in new mode, which MarkChanged sets once a status or
        // date cell is edited, and in view mode, where the save re-posts the rows as they are.
        if (_jenisTransaksi.Equals(StringTable.ains(1115017981)))
        {
            if (_frmStatus == ValueConverter.EditMode.Baru || _frmStatus == ValueConverter.EditMode.Lihat)
            {
                if (!_modKeamanan.HasAccess(StringTable.ains(1115366502), PermissionChecker.AccessLevel.Tambah, true))
                {
                    return;
                }
            }
        }
        else if (_jenisTransaksi.Equals(StringTable.ains(1115017954)))
        {
            if (_frmStatus == ValueConverter.EditMode.Baru || _frmStatus == ValueConverter.EditMode.Lihat)
            {
                if (!_modKeamanan.HasAccess(StringTable.ains(1115370511), PermissionChecker.AccessLevel.Tambah, true))
                {
                    return;
                }
            }
        }
        string kodeTransaksi;
        RecordWriter3 writer;
        string keterangan;
        DateTime tanggal;
        string catatan;
        bool status;
        string query;
        decimal jumlah;
        string kodePerkiraan;
        string jenis;
        decimal nilai;
        string uraian;
        string pesanKesalahan = string.Empty;
        DataTable tabel;
        kodeTransaksi = string.Empty;
        catatan = string.Empty;
        keterangan = string.Empty;
        // The grid's bound table is edited in place, so ticked statuses and edited dates are read
        // straight from its rows.
        tabel = (DataTable)gridControl1.DataSource;
        status = false;
        jumlah = 0;
        writer = new RecordWriter3();
        foreach (DataRow baris in tabel.Rows)
        {
            DataTable tabelDetail;
            string nomor;
            string keteranganDetail;
            // Restarts at 1 for each grid row and is passed by ref, so the journal lines of one
            // row share one running sequence across both the A and the B calls.
            int urutan = 1;
            status = false;
            kodeTransaksi = ValueConverter.ToText(baris[StringTable.ains(1114684745)]);
            keterangan = ValueConverter.ToText(baris[StringTable.ains(1114749296)]);
            status = ValueConverter.ToBool(baris[StringTable.ains(1114916057)]);
            jumlah = ValueConverter.ToDecimal(baris[StringTable.ains(1114915844)]);
            _notaReferensi = ValueConverter.ToText(baris[StringTable.ains(1114915942)]);
            catatan = ValueConverter.ToText(baris[StringTable.ains(1114680024)]);
            tanggal = ValueConverter.ToDateTime(baris[StringTable.ains(1114679850)]);
            query = string.Empty;
            if (_jenisTransaksi.Equals(StringTable.ains(1115017981)))
            {
                query = StringTable.ains(1115365941);
            }
            else if (_jenisTransaksi.Equals(StringTable.ains(1115017954)))
            {
                query = StringTable.ains(1115608483);
            }
            tabelDetail = null;
            _objDariFileCSVUpload.SetSql(query);
            _objDariFileCSVUpload.AddParameter(StringTable.ains(1114735336), kodeTransaksi);
            // A failed detail query returns before writer.Execute, so nothing from any row is
            // saved and no message is shown here.
            if (_objDariFileCSVUpload.Query(StringTable.ains(1115605990), ref tabelDetail, true) > 0)
            {
                return;
            }
            foreach (DataRow detail in tabelDetail.Rows)
            {
                nomor = ValueConverter.ToText(detail[StringTable.ains(1114915258)]);
                keteranganDetail = ValueConverter.ToText(detail[StringTable.ains(1114680024)]);
                kodePerkiraan = ValueConverter.ToText(detail[StringTable.ains(1114654508)]);
                jenis = ValueConverter.ToText(detail[StringTable.ains(1114915965)]);
                nilai = ValueConverter.ToDecimal(detail[StringTable.ains(1114955630)]);
                // Each journal description joins a fixed prefix, the detail row number, a
                // separator and the detail row's own note.
                uraian = StringTable.ains(1114918473) + nomor + StringTable.ains(1114670877) + keteranganDetail;
                if (_jenisTransaksi.Equals(StringTable.ains(1115017981)))
                {
                    _modDasar.WriteAccrualLinesA(kodeTransaksi, tanggal, kodePerkiraan, decimal.Zero, nilai, uraian, keterangan, JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), jenis, ref writer, ref urutan);
                }
                else if (_jenisTransaksi.Equals(StringTable.ains(1115017954)))
                {
                    _modDasar.WriteAccrualLinesA(kodeTransaksi, tanggal, kodePerkiraan, decimal.Zero, nilai, uraian, keterangan, JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), jenis, ref writer, ref urutan);
                }
            }
            // Queues an update to the _transaksi table for this row only, matched on its code
            // through AddWhere. The date column is written only when the status is ticked, so
            // unticking a row leaves its stored date as it was.
            writer.Begin(RecordWriter3.BatchAction.Tambah, _transaksi);
            writer.SetValue(StringTable.ains(1114916057), status);
            if (status.Equals(true))
            {
                writer.SetValue(StringTable.ains(1115365459), tanggal);
            }
            writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), kodeTransaksi, string.Empty);
            writer.EndCommand();
            // The B lines, which carry the row total as the first amount and zero as the second,
            // are queued only for ticked rows, while the A lines from the detail rows are queued
            // for every row.
            if (status.Equals(true))
            {
                if (_jenisTransaksi.Equals(StringTable.ains(1115017981)))
                {
                    _modDasar.WriteAccrualLinesB(kodeTransaksi, tanggal, _notaReferensi, string.Empty, jumlah, decimal.Zero, catatan, keterangan, JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), string.Empty, ref writer, ref urutan);
                }
                else if (_jenisTransaksi.Equals(StringTable.ains(1115017954)))
                {
                    _modDasar.WriteAccrualLinesB(kodeTransaksi, tanggal, _notaReferensi, string.Empty, jumlah, decimal.Zero, catatan, keterangan, JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), string.Empty, ref writer, ref urutan);
                }
            }
        }
        // A return of 0 means success. Any other value leaves pesanKesalahan to be shown by
        // ErrorReporter.
        int hasil = writer.Execute(out pesanKesalahan);
        writer = null;
        if (hasil == 0)
        {
            // Only one audit entry is written per save, carrying the code of the last row
            // processed, not one entry per row.
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Diubah, string.Empty, StringTable.ains(1115607855), string.Empty, kodeTransaksi, NoOpHelper.AuditSource.Invoice, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, CurrentUserName);
            MessageBox.Show(string.Format(StringTable.ains(1114839215)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            _frmStatus = ValueConverter.EditMode.Lihat;
            // Reloading rebinds the grid from the database and recomputes the total, so the user
            // sees the stored state after the save.
            LoadData();
            return;
        }
        ErrorReporter.Show(string.Format(StringTable.ains(1115605941)), pesanKesalahan);
    }

    /// <summary>
    /// Builds _dataset with the loaded table plus a one-row parameter table made by EntryTable. The
    /// store and merchant fields come either from AppSettings or from AppSettingsCache, depending
    /// on two settings flags. The form title, the lookup text, the date text and _objectName are
    /// added every time.
    /// </summary>
    private void PrepareReportData()
    {
        // A DataTable can belong to only one DataSet at a time, so clearing first removes
        // _tabelBarang from the previous request and lets it be added again.
        _dataset.Tables.Clear();
        if (_tabelBarang == null)
        {
            // Reached when the last load failed or never produced a table. The callers check
            // _tabelBarang again afterwards and stop.
            MessageBox.Show(StringTable.ains(1115605072), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        _dataset.Tables.Add(_tabelBarang);
        DataTable tabelParameter = null;
        EntryTable entri = new EntryTable();
        if (AppSettings.UseReportStoreName)
        {
            entri.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entri.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }
        if (AppSettings.UseReportMerchantFields)
        {
            entri.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entri.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entri.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entri.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entri.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entri.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entri.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        entri.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entri.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entri.UpdateField(StringTable.ains(1114686718), this.Text);
        entri.UpdateField(StringTable.ains(1114642558), cmbKasBank.Text);
        entri.UpdateField(StringTable.ains(1114642528), txtTanggal.Text);
        entri.UpdateField(StringTable.ains(1115077020), _objectName);
        tabelParameter = entri.GetTable();
        _dataset.Tables.Add(tabelParameter);
    }

    /// <summary>
    /// The order matters here: LoadData reads cmbKasBank and the per-kind queries, which only
    /// InitializeTransaction sets up.
    /// </summary>
    private void RecordListForm6_Load(object sender, EventArgs e)
    {
        ValueConverter.ApplyEditorLook(gridView1);
        InitializeTransaction();
        LoadData();
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
        // Clearing both filters raises the search flag through their change handlers, so a fetch
        // is needed before preview.
        txtTanggal.EditValue = string.Empty;
        cmbKasBank.EditValue = string.Empty;
    }

    private void btnAmbil_Click(object sender, EventArgs e)
    {
        LoadData();
    }

    /// <summary>
    /// Handles the form's keyboard shortcuts. F11 saves and F12 cancels, each only while its button
    /// is enabled. Ctrl+End closes the form. Page Down moves focus into the grid, or to the save
    /// button if the grid is already focused. Page Up returns focus to cmbKasBank. Return is turned
    /// into another keystroke by SendKeys.
    /// </summary>
    private void RecordListForm6_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }
        switch (e.KeyCode)
        {
            case Keys.F11:
                e.Handled = true;
                if (btnSimpan.Enabled)
                {
                    // The click handlers ignore their arguments, so passing null is enough to
                    // reuse them from the keyboard.
                    btnSimpan_Click(null, null);
                }
                break;
            case Keys.F12:
                e.Handled = true;
                if (btnBatal.Enabled)
                {
                    btnBatal_Click(null, null);
                }
                break;
            case Keys.End:
                if (e.Control)
                {
                    btnTutup_Click(null, null);
                }
                break;
            case Keys.Next:
                if (!gridControl1.Focused)
                {
                    gridControl1.Focus();
                }
                else
                {
                    btnSimpan.Focus();
                }
                break;
            case Keys.Prior:
                cmbKasBank.Focus();
                break;
        }
    }

    private void btnSimpan_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void btnBatal_Click(object sender, EventArgs e)
    {
        // Confirmation is asked only in Baru or Hapus. In any other mode the grid is reloaded at
        // once, and unsaved cell edits are discarded by the rebind.
        if (_frmStatus == ValueConverter.EditMode.Baru || _frmStatus == ValueConverter.EditMode.Hapus)
        {
            if (MessageBox.Show(string.Format(StringTable.ains(1115605110)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        LoadData();
    }

    private void btnTutup_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// While the grid has focus, form-level key preview is turned off, and gridControl1_KeyDown
    /// forwards the keys to the form handler instead. This keeps a single key press from being
    /// handled twice.
    /// </summary>
    private void gridControl1_Enter(object sender, EventArgs e)
    {
        KeyPreview = false;
    }

    private void gridControl1_Leave(object sender, EventArgs e)
    {
        KeyPreview = true;
    }

    private void RecordListForm6_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Prompts only while edits are pending. Both Yes and Cancel keep the form open, so only No
        // lets it close.
        if (_frmStatus == ValueConverter.EditMode.Baru || _frmStatus == ValueConverter.EditMode.Ubah)
        {
            DialogResult jawaban = MessageBox.Show(string.Format(StringTable.ains(1114793021)), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (jawaban == DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            else if (jawaban == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }
    }

    /// <summary>
    /// Only the status and date columns are editable, since every other column has AllowEdit set to
    /// false. These are therefore the only edits that mark the form as changed.
    /// </summary>
    private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        if (e.Column.FieldName.Equals(StringTable.ains(1114916057)))
        {
            MarkChanged();
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114679850)))
        {
            MarkChanged();
        }
    }

    private void MarkChanged()
    {
        _frmStatus = ValueConverter.EditMode.Baru;
    }

    private void gridControl1_KeyDown(object sender, KeyEventArgs e)
    {
        RecordListForm6_KeyDown(sender, e);
    }

    /// <summary>
    /// Any change of filter, including the clear done during initialisation, requires a new fetch
    /// before report output is allowed.
    /// </summary>
    private void cmbKasBank_EditValueChanged(object sender, EventArgs e)
    {
        _sedangPencarianBarang = true;
    }

    private void txtTanggal_EditValueChanged(object sender, EventArgs e)
    {
        _sedangPencarianBarang = true;
    }

    /// <summary>
    /// Refuses to run while the filters differ from the loaded data, and focuses btnAmbil so the
    /// user can fetch again. Otherwise it shows the report dialog over _dataset.
    /// </summary>
    private void btnPreview_Click(object sender, EventArgs e)
    {
        if (_sedangPencarianBarang)
        {
            MessageBox.Show(StringTable.ains(1115604996), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            btnAmbil.Focus();
            return;
        }
        PrepareReportData();
        if (_tabelBarang == null)
        {
            return;
        }
        ReportDialog dialog = new ReportDialog(string.Empty, _pesanCetak);
        dialog.SetReportData(_dataset);
        if (_jenisTransaksi.Equals(StringTable.ains(1115017981)))
        {
            dialog.SetFileName(StringTable.ains(1115368714));
        }
        else if (_jenisTransaksi.Equals(StringTable.ains(1115017954)))
        {
            dialog.SetFileName(StringTable.ains(1115368714));
        }
        dialog.ShowDialog();
    }

    /// <summary>
    /// Opens the report designer on a file path built from the application's start folder, the
    /// _cetakan name and the configured report suffix, using the same guards as the preview.
    /// </summary>
    private void btnDesain_Click(object sender, EventArgs e)
    {
        string namaCetakan = _cetakan;
        if (_sedangPencarianBarang)
        {
            MessageBox.Show(StringTable.ains(1115604996), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            btnAmbil.Focus();
            return;
        }
        PrepareReportData();
        if (_tabelBarang == null)
        {
            return;
        }
        ControlBinder.ShowReportWindow(System.Windows.Forms.Application.StartupPath + StringTable.ains(1114642675) + namaCetakan + AppSettings.ReportFileSuffix, _dataset);
    }

    private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        // Turns off the grid's context menu for every area of the view.
        e.Allow = false;
    }
    #region "Windows Form Designer generated code"
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components is created only when the designer adds components that need it, so it can be
        // null here.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel2 = new System.Windows.Forms.Panel();
        this.btnReset = new DevExpress.XtraEditors.SimpleButton();
        this.btnAmbil = new DevExpress.XtraEditors.SimpleButton();
        this.lblTanggal = new DevExpress.XtraEditors.LabelControl();
        this.txtTanggal = new DevExpress.XtraEditors.TextEdit();
        this.lblKasBank = new DevExpress.XtraEditors.LabelControl();
        this.cmbKasBank = new DevExpress.XtraEditors.LookUpEdit();
        this.panel1 = new System.Windows.Forms.Panel();
        this.btnDesain = new DevExpress.XtraEditors.SimpleButton();
        this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
        this.btnBatal = new DevExpress.XtraEditors.SimpleButton();
        this.panel4 = new System.Windows.Forms.Panel();
        this.btnTutup = new DevExpress.XtraEditors.SimpleButton();
        this.txtKas = new DevExpress.XtraEditors.TextEdit();
        this.lblKas = new DevExpress.XtraEditors.LabelControl();
        this.btnSimpan = new DevExpress.XtraEditors.SimpleButton();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colKodeBarang = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colGrandTotal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNama = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHarga = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTotHarga = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKeterangan = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.colTanggal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtTanggal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbKasBank.Properties)).BeginInit();
        this.panel1.SuspendLayout();
        this.panel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtKas.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        this.SuspendLayout();
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.btnReset);
        this.panel2.Controls.Add(this.btnAmbil);
        this.panel2.Controls.Add(this.lblTanggal);
        this.panel2.Controls.Add(this.txtTanggal);
        this.panel2.Controls.Add(this.lblKasBank);
        this.panel2.Controls.Add(this.cmbKasBank);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.Name = StringTable.ains(1114696445);
        this.panel2.Size = new System.Drawing.Size(757, 73);
        this.panel2.TabIndex = 0;
        // 
        // btnReset
        // 
        this.btnReset.Image = iResLib.Properties.Resources.refresh_16;
        this.btnReset.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
        this.btnReset.Location = new System.Drawing.Point(495, 36);
        this.btnReset.Name = StringTable.ains(1114637250);
        this.btnReset.Size = new System.Drawing.Size(42, 24);
        this.btnReset.TabIndex = 5;
        this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
        // 
        // btnAmbil
        // 
        this.btnAmbil.Image = iResLib.Properties.Resources.magnifier;
        this.btnAmbil.Location = new System.Drawing.Point(427, 36);
        this.btnAmbil.Name = StringTable.ains(1114637287);
        this.btnAmbil.Size = new System.Drawing.Size(62, 24);
        this.btnAmbil.TabIndex = 4;
        this.btnAmbil.Text = StringTable.ains(1115516044);
        this.btnAmbil.Click += new System.EventHandler(this.btnAmbil_Click);
        // 
        // lblTanggal
        // 
        this.lblTanggal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTanggal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTanggal.Location = new System.Drawing.Point(5, 41);
        this.lblTanggal.Name = StringTable.ains(1114684504);
        this.lblTanggal.Size = new System.Drawing.Size(76, 13);
        this.lblTanggal.TabIndex = 2;
        this.lblTanggal.Text = StringTable.ains(1115368420);
        // 
        // txtTanggal
        // 
        this.txtTanggal.Location = new System.Drawing.Point(87, 38);
        this.txtTanggal.Name = StringTable.ains(1115368338);
        this.txtTanggal.Size = new System.Drawing.Size(334, 20);
        this.txtTanggal.TabIndex = 3;
        this.txtTanggal.EditValueChanged += new System.EventHandler(this.txtTanggal_EditValueChanged);
        // 
        // lblKasBank
        // 
        this.lblKasBank.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblKasBank.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblKasBank.Location = new System.Drawing.Point(5, 15);
        this.lblKasBank.Name = StringTable.ains(1115605142);
        this.lblKasBank.Size = new System.Drawing.Size(76, 13);
        this.lblKasBank.TabIndex = 0;
        this.lblKasBank.Text = StringTable.ains(1114698961);
        // 
        // cmbKasBank
        // 
        this.cmbKasBank.Location = new System.Drawing.Point(87, 12);
        this.cmbKasBank.Name = StringTable.ains(1114700555);
        this.cmbKasBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbKasBank.Properties.NullText = "";
        this.cmbKasBank.Size = new System.Drawing.Size(129, 20);
        this.cmbKasBank.TabIndex = 1;
        this.cmbKasBank.EditValueChanged += new System.EventHandler(this.cmbKasBank_EditValueChanged);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.btnDesain);
        this.panel1.Controls.Add(this.btnPreview);
        this.panel1.Controls.Add(this.btnBatal);
        this.panel1.Controls.Add(this.panel4);
        this.panel1.Controls.Add(this.btnSimpan);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 335);
        this.panel1.Name = StringTable.ains(1114696552);
        this.panel1.Size = new System.Drawing.Size(757, 66);
        this.panel1.TabIndex = 2;
        // 
        // btnDesain
        // 
        this.btnDesain.Image = iResLib.Properties.Resources.design_16;
        this.btnDesain.Location = new System.Drawing.Point(299, 30);
        this.btnDesain.Name = StringTable.ains(1114677075);
        this.btnDesain.Size = new System.Drawing.Size(84, 30);
        this.btnDesain.TabIndex = 34;
        this.btnDesain.Text = StringTable.ains(1114677059);
        this.btnDesain.Click += new System.EventHandler(this.btnDesain_Click);
        // 
        // btnPreview
        // 
        this.btnPreview.Image = iResLib.Properties.Resources.printer;
        this.btnPreview.Location = new System.Drawing.Point(209, 30);
        this.btnPreview.Name = StringTable.ains(1114686761);
        this.btnPreview.Size = new System.Drawing.Size(84, 30);
        this.btnPreview.TabIndex = 33;
        this.btnPreview.Text = StringTable.ains(1114686936);
        this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
        // 
        // btnBatal
        // 
        this.btnBatal.Image = iResLib.Properties.Resources.refresh_16;
        this.btnBatal.Location = new System.Drawing.Point(99, 30);
        this.btnBatal.Name = StringTable.ains(1114677093);
        this.btnBatal.Size = new System.Drawing.Size(84, 30);
        this.btnBatal.TabIndex = 1;
        this.btnBatal.Text = StringTable.ains(1114684971);
        this.btnBatal.Click += new System.EventHandler(this.btnBatal_Click);
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.btnTutup);
        this.panel4.Controls.Add(this.txtKas);
        this.panel4.Controls.Add(this.lblKas);
        this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
        this.panel4.Location = new System.Drawing.Point(467, 0);
        this.panel4.Name = StringTable.ains(1114696549);
        this.panel4.Size = new System.Drawing.Size(290, 66);
        this.panel4.TabIndex = 2;
        // 
        // btnTutup
        // 
        this.btnTutup.Image = iResLib.Properties.Resources.Tutup_16;
        this.btnTutup.Location = new System.Drawing.Point(198, 30);
        this.btnTutup.Name = StringTable.ains(1114686969);
        this.btnTutup.Size = new System.Drawing.Size(84, 30);
        this.btnTutup.TabIndex = 2;
        this.btnTutup.Text = StringTable.ains(1114686952);
        this.btnTutup.Click += new System.EventHandler(this.btnTutup_Click);
        // 
        // txtKas
        // 
        this.txtKas.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.txtKas.Location = new System.Drawing.Point(157, 6);
        this.txtKas.Name = StringTable.ains(1114760243);
        this.txtKas.Properties.Appearance.Options.UseTextOptions = true;
        this.txtKas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtKas.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtKas.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtKas.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        this.txtKas.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtKas.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtKas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtKas.Properties.ReadOnly = true;
        this.txtKas.Size = new System.Drawing.Size(125, 20);
        this.txtKas.TabIndex = 1;
        this.txtKas.TabStop = false;
        // 
        // lblKas
        // 
        this.lblKas.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblKas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblKas.Location = new System.Drawing.Point(101, 9);
        this.lblKas.Name = StringTable.ains(1114676483);
        this.lblKas.Size = new System.Drawing.Size(50, 13);
        this.lblKas.TabIndex = 0;
        this.lblKas.Text = StringTable.ains(1114654046);
        // 
        // btnSimpan
        // 
        this.btnSimpan.Image = iResLib.Properties.Resources.save;
        this.btnSimpan.Location = new System.Drawing.Point(9, 30);
        this.btnSimpan.Name = StringTable.ains(1114676547);
        this.btnSimpan.Size = new System.Drawing.Size(84, 30);
        this.btnSimpan.TabIndex = 0;
        this.btnSimpan.Text = StringTable.ains(1114676595);
        this.btnSimpan.Click += new System.EventHandler(this.btnSimpan_Click);
        // 
        // gridControl1
        // 
        this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl1.Location = new System.Drawing.Point(0, 73);
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = StringTable.ains(1114686157);
        this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit1});
        this.gridControl1.Size = new System.Drawing.Size(757, 262);
        this.gridControl1.TabIndex = 1;
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView1});
        this.gridControl1.Enter += new System.EventHandler(this.gridControl1_Enter);
        this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
        this.gridControl1.Leave += new System.EventHandler(this.gridControl1_Leave);
        // 
        // gridView1
        // 
        this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colKodeBarang,
        this.colGrandTotal,
        this.colNama,
        this.colQty,
        this.colHarga,
        this.colTotHarga,
        this.colKeterangan,
        this.colStatus,
        this.colTanggal});
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = StringTable.ains(1114686202);
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
        this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
        // 
        // colKodeBarang
        // 
        this.colKodeBarang.AppearanceHeader.Options.UseTextOptions = true;
        this.colKodeBarang.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colKodeBarang.Caption = StringTable.ains(1114686184);
        this.colKodeBarang.FieldName = StringTable.ains(1114684745);
        this.colKodeBarang.Name = StringTable.ains(1115368041);
        this.colKodeBarang.OptionsColumn.AllowEdit = false;
        this.colKodeBarang.OptionsColumn.AllowFocus = false;
        this.colKodeBarang.OptionsColumn.ReadOnly = true;
        this.colKodeBarang.OptionsFilter.AllowAutoFilter = false;
        this.colKodeBarang.OptionsFilter.AllowFilter = false;
        this.colKodeBarang.Visible = true;
        this.colKodeBarang.VisibleIndex = 0;
        this.colKodeBarang.Width = 119;
        // 
        // colGrandTotal
        // 
        this.colGrandTotal.AppearanceHeader.Options.UseTextOptions = true;
        this.colGrandTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colGrandTotal.Caption = StringTable.ains(1115009938);
        this.colGrandTotal.FieldName = StringTable.ains(1114749296);
        this.colGrandTotal.Name = StringTable.ains(1115516321);
        this.colGrandTotal.OptionsColumn.AllowEdit = false;
        this.colGrandTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colGrandTotal.OptionsFilter.AllowAutoFilter = false;
        this.colGrandTotal.OptionsFilter.AllowFilter = false;
        this.colGrandTotal.Visible = true;
        this.colGrandTotal.VisibleIndex = 1;
        // 
        // colNama
        // 
        this.colNama.AppearanceHeader.Options.UseTextOptions = true;
        this.colNama.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colNama.Caption = StringTable.ains(1114646092);
        this.colNama.FieldName = StringTable.ains(1114981910);
        this.colNama.Name = StringTable.ains(1114646112);
        this.colNama.OptionsColumn.AllowEdit = false;
        this.colNama.OptionsFilter.AllowAutoFilter = false;
        this.colNama.OptionsFilter.AllowFilter = false;
        this.colNama.Visible = true;
        this.colNama.VisibleIndex = 2;
        this.colNama.Width = 178;
        // 
        // colQty
        // 
        this.colQty.AppearanceHeader.Options.UseTextOptions = true;
        this.colQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colQty.Caption = StringTable.ains(1114689368);
        this.colQty.FieldName = StringTable.ains(1114681173);
        this.colQty.Name = StringTable.ains(1114644567);
        this.colQty.OptionsColumn.AllowEdit = false;
        this.colQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colQty.OptionsFilter.AllowAutoFilter = false;
        this.colQty.OptionsFilter.AllowFilter = false;
        this.colQty.Visible = true;
        this.colQty.VisibleIndex = 3;
        this.colQty.Width = 67;
        // 
        // colHarga
        // 
        this.colHarga.AppearanceHeader.Options.UseTextOptions = true;
        this.colHarga.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colHarga.Caption = StringTable.ains(1115368083);
        this.colHarga.FieldName = StringTable.ains(1114915844);
        this.colHarga.Name = StringTable.ains(1114644604);
        this.colHarga.OptionsColumn.AllowEdit = false;
        this.colHarga.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colHarga.OptionsFilter.AllowAutoFilter = false;
        this.colHarga.OptionsFilter.AllowFilter = false;
        this.colHarga.Visible = true;
        this.colHarga.VisibleIndex = 4;
        this.colHarga.Width = 91;
        // 
        // colTotHarga
        // 
        this.colTotHarga.AppearanceHeader.Options.UseTextOptions = true;
        this.colTotHarga.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colTotHarga.Caption = StringTable.ains(1115608003);
        this.colTotHarga.FieldName = StringTable.ains(1114644214);
        this.colTotHarga.Name = StringTable.ains(1114644466);
        this.colTotHarga.OptionsColumn.AllowEdit = false;
        this.colTotHarga.OptionsColumn.ReadOnly = true;
        this.colTotHarga.OptionsFilter.AllowAutoFilter = false;
        this.colTotHarga.OptionsFilter.AllowFilter = false;
        this.colTotHarga.Visible = true;
        this.colTotHarga.VisibleIndex = 5;
        this.colTotHarga.Width = 123;
        // 
        // colKeterangan
        // 
        this.colKeterangan.AppearanceHeader.Options.UseTextOptions = true;
        this.colKeterangan.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colKeterangan.Caption = StringTable.ains(1114686122);
        this.colKeterangan.FieldName = StringTable.ains(1114680024);
        this.colKeterangan.Name = StringTable.ains(1115608055);
        this.colKeterangan.OptionsColumn.AllowEdit = false;
        this.colKeterangan.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colKeterangan.OptionsFilter.AllowAutoFilter = false;
        this.colKeterangan.OptionsFilter.AllowFilter = false;
        this.colKeterangan.Visible = true;
        this.colKeterangan.VisibleIndex = 6;
        // 
        // colStatus
        // 
        this.colStatus.AppearanceHeader.Options.UseTextOptions = true;
        this.colStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colStatus.Caption = StringTable.ains(1115605175);
        this.colStatus.ColumnEdit = this.repositoryItemCheckEdit1;
        this.colStatus.FieldName = StringTable.ains(1114916057);
        this.colStatus.Name = StringTable.ains(1114795523);
        this.colStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colStatus.OptionsFilter.AllowAutoFilter = false;
        this.colStatus.OptionsFilter.AllowFilter = false;
        this.colStatus.Visible = true;
        this.colStatus.VisibleIndex = 7;
        this.colStatus.Width = 72;
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = StringTable.ains(1115605338);
        // 
        // colTanggal
        // 
        this.colTanggal.AppearanceHeader.Options.UseTextOptions = true;
        this.colTanggal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colTanggal.Caption = StringTable.ains(1115605324);
        this.colTanggal.FieldName = StringTable.ains(1114679850);
        this.colTanggal.Name = StringTable.ains(1115129386);
        this.colTanggal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colTanggal.OptionsFilter.AllowAutoFilter = false;
        this.colTanggal.OptionsFilter.AllowFilter = false;
        this.colTanggal.Visible = true;
        this.colTanggal.VisibleIndex = 8;
        this.colTanggal.Width = 86;
        // 
        // RecordListForm6
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(757, 401);
        this.Controls.Add(this.gridControl1);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel2);
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115607966);
        this.Text = StringTable.ains(1115607937);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordListForm6_FormClosing);
        this.Load += new System.EventHandler(this.RecordListForm6_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordListForm6_KeyDown);
        this.panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtTanggal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbKasBank.Properties)).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtKas.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
