/*
 * Two pieces of reporting code share QueryRunner and the AppSettings values. DateEditForm is a
 * dialog for changing the stored cash-closing date. The selected cash type picks a table in a
 * local SQLite file, and the dialog shows and rewrites that table's date. Every read caches the
 * table name in tabelKas, and both save buttons then update that table. ReportDataLoader5 builds a
 * DataSet with three tables for one transaction id, links them with two relations, and adds a
 * header table built from settings.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Data.SQLite;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

#endregion

/// <summary>
/// Dialog driven by the cash-type combo. Each selection change, and the Load event, reruns
/// CekTutupJumlahKas, which enables or clears the editors and buttons.
/// </summary>
public sealed class DateEditForm : DevExpress.XtraEditors.XtraForm
{
    private bool dataChanged;
    /// <summary>
    /// Table name set by ReadStartDate and ReadEndDate. Both update handlers write to it, so a read
    /// for the current selection must come first; CekTutupJumlahKas does this for any valid
    /// selection.
    /// </summary>
    private string tabelKas = string.Empty;
    private QueryRunner queryRunner;

    private IContainer components;
    private SimpleButton btUbah;
    private LabelControl lblTanggal;
    private LabelControl lblTerakhir;
    private SimpleButton btBatal;
    private LabelControl lTgl;
    private LabelControl lblKeterangan;
    private SimpleButton beTgl;
    private DateEdit eTgl;
    private TimeEdit eJam;
    private SimpleButton btHapus;
    private LabelControl lblJenisKas;
    private ComboBoxEdit cbJenisKas;

    public DateEditForm()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        // InitializeComponent sets CenterParent, and this later assignment replaces it, so the
        // dialog opens centred on the screen.
        this.StartPosition = FormStartPosition.CenterScreen;
    }

    private void DateEditForm_Load(object sender, EventArgs e)
    {
        // The designer starts the combo on its empty item, so the editors and buttons are cleared
        // and disabled when the form first opens.
        CekTutupJumlahKas();
    }

    /// <summary>
    ///     Method digunakan untuk mengecek apakah kas sudah ditutup/belum
    /// </summary>
    private void CekTutupJumlahKas()
    {
        // Scope-specific items are removed first, so a removed cash type can no longer pass the
        // Contains test below.
        DisableYangTidakDipakai();
        // Selecting "Penjualan" passes both tests, enables the buttons and loads the dates. The
        // empty first item passes Contains but fails the second test, so the fields are cleared.
        if (cbJenisKas.Properties.Items.Contains(cbJenisKas.SelectedText))
        {
            if (!cbJenisKas.SelectedText.Equals(string.Empty))
            {
                beTgl.Enabled = true;
                btUbah.Enabled = true;
                btHapus.Enabled = true;
                // Each read call opens its own connection. eTgl gets the whole DateTime, while
                // eJam gets only its long time string.
                eTgl.EditValue = ReadStartDate(cbJenisKas.SelectedText);
                eJam.EditValue = ReadStartDate(cbJenisKas.SelectedText).ToLongTimeString();
                // The button handlers parse this label text back with DateTime.Parse, so its
                // format has to stay parseable in the current culture.
                lTgl.Text = ReadEndDate(cbJenisKas.SelectedText).ToLongDateString() + " " +
                            ReadEndDate(cbJenisKas.SelectedText).ToLongTimeString();
            }
            else
            {
                beTgl.Enabled = false;
                btUbah.Enabled = false;
                btHapus.Enabled = false;
                eTgl.EditValue = null;
                eJam.EditValue = null;
                lTgl.Text = string.Empty;
            }
        }
        else
        {
            // Reached when the combo text is not one of the remaining items, for example an item
            // this scope has removed.
            beTgl.Enabled = false;
            btUbah.Enabled = false;
            btHapus.Enabled = false;
            eTgl.EditValue = null;
            eJam.EditValue = null;
            lTgl.Text = string.Empty;
        }
    }

    /// <summary>
    ///     Method digunakan untuk Disable jenis Kas u/ non aktif kelas yg tidak dipakai
    /// </summary>
    private void DisableYangTidakDipakai()
    {
        // Lpos, SuperPos and IPos5 keep only Penjualan. PharmaPos drops Penjualan and keeps the
        // other two. Any other scope keeps every item. The Contains guards let this run on every
        // refresh without error after the items are gone.
        if (AppSettings.ProductScope == AppSettings.ReportScope.Lpos)
        {
            if (cbJenisKas.Properties.Items.Contains("Purchasing")) cbJenisKas.Properties.Items.Remove("Purchasing");
            if (cbJenisKas.Properties.Items.Contains("Inventory")) cbJenisKas.Properties.Items.Remove("Inventory");
        }
        else if (AppSettings.ProductScope == AppSettings.ReportScope.SuperPos)
        {
            if (cbJenisKas.Properties.Items.Contains("Purchasing")) cbJenisKas.Properties.Items.Remove("Purchasing");
            if (cbJenisKas.Properties.Items.Contains("Inventory")) cbJenisKas.Properties.Items.Remove("Inventory");
        }
        else if (AppSettings.ProductScope == AppSettings.ReportScope.IPos5)
        {
            if (cbJenisKas.Properties.Items.Contains("Purchasing")) cbJenisKas.Properties.Items.Remove("Purchasing");
            if (cbJenisKas.Properties.Items.Contains("Inventory")) cbJenisKas.Properties.Items.Remove("Inventory");
        }
        else if (AppSettings.ProductScope == AppSettings.ReportScope.PharmaPos)
        {
            if (cbJenisKas.Properties.Items.Contains("Penjualan")) cbJenisKas.Properties.Items.Remove("Penjualan");
        }
    }

    public bool HasDataChanged()
    {
        return dataChanged;
    }

    /// <summary>
    /// Maps the combo text to a table name and stores it in tabelKas. Any other text is used as the
    /// table name unchanged. It then reads every row and parses the tgl value of the last row read.
    /// </summary>
    public DateTime ReadStartDate(string jenisTabel)
    {
        new QueryRunner(ConfigValues.Session);
        SQLiteConnection vConn;
        string val = string.Empty;
        vConn = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\cashdsnt.dll");
        vConn.Open();
        DataTable vDs = new DataTable("customer");
        switch (jenisTabel)
        {
            case "Penjualan":
                jenisTabel = "tutup_kasir_penjualan";
                break;
            case "Purchasing":
                jenisTabel = "tutup_kasir_p";
                break;
            case "Inventory":
                jenisTabel = "tutup_kasir_i";
                break;
        }
        tabelKas = jenisTabel;
        SQLiteCommand vComm;
        SQLiteDataReader reader;
        string query = "SELECT * FROM " + jenisTabel + " ";
        vComm = new SQLiteCommand(vConn);
        vComm.CommandText = query;
        try
        {
            reader = vComm.ExecuteReader();
            vDs.Load(reader);
            // Each row overwrites val, so the result comes from the last row the reader returns.
            foreach (DataRow s in vDs.Rows) val = ValueConverter.ToText(s["tgl"]);
            reader.Close();
        }
        catch (Exception E)
        {
            // The error is only shown, and execution goes on to the close and the parse below.
            MessageBox.Show(this, E.Message + Environment.NewLine + E.StackTrace, AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        // Because the catch block does not rethrow, this close runs after a failed read as well.
        if (vConn.State == ConnectionState.Open) vConn.Close();
        return DateTime.Parse(val);
    }

    /// <summary>
    /// Uses the same mapping and tabelKas side effect as ReadStartDate. It reads jam as
    /// julianday(jam) multiplied by 100000, then parses the last row's text with DateTime.Parse.
    /// </summary>
    public DateTime ReadEndDate(string jenisTabel)
    {
        new QueryRunner(ConfigValues.Session);
        SQLiteConnection vConn;
        string val = string.Empty;
        vConn = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\cashdsnt.dll");
        vConn.Open();
        DataTable vDs = new DataTable("customer");
        switch (jenisTabel)
        {
            case "Penjualan":
                jenisTabel = "tutup_kasir_penjualan";
                break;
            case "Purchasing":
                jenisTabel = "tutup_kasir_p";
                break;
            case "Inventory":
                jenisTabel = "tutup_kasir_i";
                break;
        }
        tabelKas = jenisTabel;
        SQLiteCommand vComm;
        SQLiteDataReader reader;
        string query = "SELECT julianday(jam)*100000 AS jam FROM " + jenisTabel + " ";
        vComm = new SQLiteCommand(vConn);
        vComm.CommandText = query;
        try
        {
            reader = vComm.ExecuteReader();
            vDs.Load(reader);
            foreach (DataRow s in vDs.Rows) val = ValueConverter.ToText(s["jam"]);
            reader.Close();
        }
        catch (Exception E)
        {
            MessageBox.Show(this, E.Message + Environment.NewLine + E.StackTrace, AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        if (vConn.State == ConnectionState.Open) vConn.Close();
        return DateTime.Parse(val);
    }

    /// <summary>
    ///     Tombol ubah
    /// </summary>
    private void btUbah_Click(object sender, EventArgs e)
    {
        // Same validity test as CekTutupJumlahKas, so an empty or removed cash type stops here
        // before any parse.
        if (!cbJenisKas.Properties.Items.Contains(cbJenisKas.SelectedText) ||
            cbJenisKas.SelectedText.Equals(string.Empty))
        {
            MessageBox.Show(this, "Silahkan pilih jenis kas yg ingin diubah...", AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // Only the date editor is used here; the time in eJam does not take part.
        var datetime1 = DateTime.Parse(eTgl.EditValue.ToString());
        var day = lTgl.Text;
        var datetime2 = DateTime.Parse(day);
        // A date later than the last closing time shown in lTgl is rejected, and an equal value is
        // accepted.
        if (datetime1 > datetime2)
        {
            MessageBox.Show("Silahkan input tanggal kurang atau sama dengan tanggal hari ini");
            return;
        }
        var vConn = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\cashdsnt.dll");
        vConn.Open();
        var vComm = new SQLiteCommand(vConn);
        // With no WHERE clause, tgl is set on every row of the table. The value is bound as a
        // parameter in DateTime.ToString current-culture form.
        var query = "UPDATE " + tabelKas + " SET tgl = @tgl";
        vComm = new SQLiteCommand(vConn);
        vComm.CommandText = query;
        vComm.Parameters.AddWithValue("@tgl", datetime1.ToString());
        try
        {
            vComm.ExecuteNonQuery();
        }
        catch (Exception E)
        {
            MessageBox.Show(this, E.Message + Environment.NewLine + E.StackTrace, AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        if (vConn.State == ConnectionState.Open) vConn.Close();
        // The dialog closes even after a failed update, because the catch block only reports the
        // error.
        Close();
    }

    /// <summary>
    ///     Tombol Batal
    /// </summary>
    private void btBatal_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Wired to beTgl. The date and time editors start disabled, so they can only be edited after
    /// this button is pressed.
    /// </summary>
    private void simpleButton2_Click(object sender, EventArgs e)
    {
        eTgl.Enabled = true;
        eJam.Enabled = true;
    }

    /// <summary>
    /// Wired to the button that carries the save image. After the same checks as btUbah_Click, it
    /// writes the date and time together, reloads the editors from the table, disables them again
    /// and keeps the form open.
    /// </summary>
    private void btHapus_Click(object sender, EventArgs e)
    {
        if (!cbJenisKas.Properties.Items.Contains(cbJenisKas.SelectedText) ||
            cbJenisKas.SelectedText.Equals(string.Empty))
        {
            MessageBox.Show(this, "Silahkan pilih jenis kas yg ingin diubah...", AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        var datetime1 = DateTime.Parse(eTgl.EditValue.ToString());
        var day = lTgl.Text;
        var datetime2 = DateTime.Parse(day);
        if (datetime1 > datetime2)
        {
            MessageBox.Show("Silahkan input tanggal kurang atau sama dengan tanggal hari ini");
            return;
        }
        SQLiteConnection vConn;

        vConn = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\cashdsnt.dll");
        vConn.Open();
        SQLiteCommand vComm = new SQLiteCommand(vConn);
        // The date part comes from eTgl and the time part from eJam. They are joined with a space
        // as current-culture short date plus long time.
        var setTgl = DateTime.Parse(eTgl.EditValue.ToString()).ToShortDateString();
        var ss = DateTime.Parse(eJam.EditValue.ToString()).ToLongTimeString();
        string strTime = setTgl + " " + ss;
        // Here the value is placed in quotes inside the SQL text instead of being bound as a
        // parameter.
        string query = "UPDATE " + tabelKas + " SET tgl = '" + strTime + "'";
        vComm = new SQLiteCommand(vConn);
        vComm.CommandText = query;
        try
        {
            vComm.ExecuteNonQuery();
        }
        catch (Exception E)
        {
            MessageBox.Show(this, E.Message + Environment.NewLine + E.StackTrace, AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        if (vConn.State == ConnectionState.Open) vConn.Close();
        // Reading back from the table shows what was actually stored, including the time, and also
        // resets tabelKas for the same selection.
        eTgl.EditValue = ReadStartDate(cbJenisKas.SelectedText);
        eJam.EditValue = ReadStartDate(cbJenisKas.SelectedText).ToLongTimeString();
        eTgl.Enabled = false;
        eJam.Enabled = false;
    }

    private void cbJenisKas_SelectedIndexChanged(object sender, EventArgs e)
    {
        CekTutupJumlahKas();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires every event handler. The combo starts with an empty item
    /// followed by Penjualan, Purchasing and Inventory, which DisableYangTidakDipakai later trims.
    /// eJam's designer value is replaced by the load refresh.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DateEditForm));
        btUbah = new SimpleButton();
        lblTanggal = new LabelControl();
        lblTerakhir = new LabelControl();
        btBatal = new SimpleButton();
        lTgl = new LabelControl();
        lblKeterangan = new LabelControl();
        eTgl = new DateEdit();
        eJam = new TimeEdit();
        lblJenisKas = new LabelControl();
        cbJenisKas = new ComboBoxEdit();
        btHapus = new SimpleButton();
        beTgl = new SimpleButton();
        ((ISupportInitialize)eTgl.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)eTgl.Properties).BeginInit();
        ((ISupportInitialize)eJam.Properties).BeginInit();
        ((ISupportInitialize)cbJenisKas.Properties).BeginInit();
        SuspendLayout();
        // btUbah
        btUbah.Image = iResLib.Properties.Resources.check_16;
        btUbah.Location = new Point(306, 100);
        btUbah.Name = "btUbah";
        btUbah.Size = new Size(64, 24);
        btUbah.TabIndex = 2;
        btUbah.Text = "Ubah";
        btUbah.Click += btUbah_Click;
        // lblTanggal
        lblTanggal.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblTanggal.AutoSizeMode = LabelAutoSizeMode.None;
        lblTanggal.Location = new Point(12, 43);
        lblTanggal.Name = "lblTanggal";
        lblTanggal.Size = new Size(140, 17);
        lblTanggal.TabIndex = 10;
        lblTanggal.Text = "Tanggal tutup kasir :";
        // lblTerakhir
        lblTerakhir.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblTerakhir.AutoSizeMode = LabelAutoSizeMode.None;
        lblTerakhir.Location = new Point(12, 68);
        lblTerakhir.Name = "lblTerakhir";
        lblTerakhir.Size = new Size(140, 21);
        lblTerakhir.TabIndex = 11;
        lblTerakhir.Text = "Terakhir tutup kasir :";
        // btBatal
        btBatal.Image = iResLib.Properties.Resources.Tutup_16;
        btBatal.Location = new Point(376, 100);
        btBatal.Name = "btBatal";
        btBatal.Size = new Size(65, 24);
        btBatal.TabIndex = 12;
        btBatal.Text = "Batal";
        btBatal.Click += btBatal_Click;
        // lTgl
        lTgl.Location = new Point(161, 72);
        lTgl.Name = "lTgl";
        lTgl.Size = new Size(171, 13);
        lTgl.TabIndex = 14;
        lTgl.Text = "-";
        // lblKeterangan
        lblKeterangan.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblKeterangan.AutoSizeMode = LabelAutoSizeMode.None;
        lblKeterangan.Location = new Point(13, 100);
        lblKeterangan.Name = "lblKeterangan";
        lblKeterangan.Size = new Size(287, 21);
        lblKeterangan.TabIndex = 15;
        lblKeterangan.Text = "Tanggal tidak boleh melebihi tutup kasir terakhir";
        // eTgl
        eTgl.EditValue = null;
        eTgl.Enabled = false;
        eTgl.Location = new Point(158, 40);
        eTgl.Name = "eTgl";
        eTgl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        eTgl.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
        eTgl.Properties.DisplayFormat.FormatType = FormatType.DateTime;
        eTgl.Properties.EditFormat.FormatString = "dd/MM/yyyy";
        eTgl.Properties.EditFormat.FormatType = FormatType.DateTime;
        eTgl.Properties.Mask.EditMask = "dd/MM/yyyy";
        eTgl.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        eTgl.Size = new Size(128, 20);
        eTgl.TabIndex = 17;
        // eJam
        eJam.EditValue = new DateTime(2014, 7, 22, 0, 0, 0, 0);
        eJam.Enabled = false;
        eJam.Location = new Point(292, 40);
        eJam.Name = "eJam";
        eJam.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        eJam.Size = new Size(65, 20);
        eJam.TabIndex = 18;
        // lblJenisKas
        lblJenisKas.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblJenisKas.AutoSizeMode = LabelAutoSizeMode.None;
        lblJenisKas.Location = new Point(13, 14);
        lblJenisKas.Name = "lblJenisKas";
        lblJenisKas.Size = new Size(140, 17);
        lblJenisKas.TabIndex = 20;
        lblJenisKas.Text = "Jenis kas :";
        // cbJenisKas
        cbJenisKas.EditValue = string.Empty;
        cbJenisKas.Location = new Point(158, 13);
        cbJenisKas.Name = "cbJenisKas";
        cbJenisKas.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cbJenisKas.Properties.Items.AddRange(new object[] { string.Empty, "Penjualan", "Purchasing", "Inventory" });
        cbJenisKas.Size = new Size(100, 20);
        cbJenisKas.TabIndex = 21;
        cbJenisKas.SelectedIndexChanged += cbJenisKas_SelectedIndexChanged;
        // btHapus
        btHapus.Image = iResLib.Properties.Resources.save;
        btHapus.Location = new Point(394, 38);
        btHapus.Name = "btHapus";
        btHapus.Size = new Size(28, 24);
        btHapus.TabIndex = 19;
        btHapus.Click += btHapus_Click;
        // beTgl
        beTgl.Image = iResLib.Properties.Resources.edit_16;
        beTgl.Location = new Point(363, 38);
        beTgl.Name = "beTgl";
        beTgl.Size = new Size(28, 24);
        beTgl.TabIndex = 16;
        beTgl.Click += simpleButton2_Click;
        // DateEditForm
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(459, 132);
        Controls.Add(cbJenisKas);
        Controls.Add(lblJenisKas);
        Controls.Add(btHapus);
        Controls.Add(eJam);
        Controls.Add(eTgl);
        Controls.Add(beTgl);
        Controls.Add(lblKeterangan);
        Controls.Add(lTgl);
        Controls.Add(btBatal);
        Controls.Add(lblTerakhir);
        Controls.Add(lblTanggal);
        Controls.Add(btUbah);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DateEditForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Ubah Tanggal Tutup Kasir";
        Load += DateEditForm_Load;
        ((ISupportInitialize)eTgl.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)eTgl.Properties).EndInit();
        ((ISupportInitialize)eJam.Properties).EndInit();
        ((ISupportInitialize)cbJenisKas.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}

internal sealed class ReportDataLoader5
{
    private QueryRunner queryRunner;
    private FeeCalculator feeCalculator;
    private string idTrans = string.Empty;
    /// <summary>
    /// One DataSet is reused and reset on every build, so each call returns the same object and
    /// clears what the previous call returned.
    /// </summary>
    private DataSet dataSet = new DataSet("coreLib");

    public ReportDataLoader5(string stringConn)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        idTrans = stringConn;
        feeCalculator = new FeeCalculator();
    }

    public DataSet GetDataSet()
    {
        return BuildDataSet(false);
    }

    /// <summary>
    /// Adds a column named by harga whenever the table is not null. Only the first row receives
    /// text, and that text is empty when FeePeriodMode is zero, when the table has no rows or when
    /// an error occurs.
    /// </summary>
    private void AddPeriodColumn(DataTable vTable, string harga)
    {
        if (vTable == null) return;
        DateTime tgl;
        decimal brg = 0;
        var lokasi = string.Empty;
        var harga1 = string.Empty;
        try
        {
            // Period text is filled only when FeeCalculator.FeePeriodMode is non-zero and there is at least
            // one row; any error is swallowed so the column is still added.
            if (FeeCalculator.FeePeriodMode != 0)
                if (vTable.Rows.Count > 0)
                {
                    var dr = vTable.Rows[0];
                    tgl = ValueConverter.ToDateTime(dr["tgl"]);
                    brg = ValueConverter.ToDecimal(dr["brg"]);
                    lokasi = ValueConverter.ToText(dr["idlokasi"]);
                    harga1 = feeCalculator.BuildPeriodText(tgl, brg, lokasi);
                }
        }
        catch (Exception)
        {
        }

        vTable.Columns.Add(harga);
        if (vTable.Rows.Count > 0) vTable.Rows[0][harga] = harga1;
    }

    public DataSet BuildDataSet(bool hargaNetto)
    {
        // Reset removes the earlier tables and relations, so the same table names can be added
        // again.
        dataSet.Reset();
        string query = string.Empty;
        query = "SELECT * FROM grp";
        queryRunner.SetCommand(query);
        queryRunner.AddParameter("idtrans", idTrans);
        DataTable vTable = null;
        // A FillTable result above zero ends the build with null, and tables added before that
        // point stay in dataSet.
        if (queryRunner.FillTable("grp", ref vTable, true) > 0) return null;
        AddPeriodColumn(vTable, "barang_hpp");
        NumberToWords.AddWordsColumn(vTable, "gidbrg");
        dataSet.Tables.Add(vTable);
        vTable = null;
        // buatKondisi appends its text right after the parameter. With hargaNetto true, the query
        // ends in "WHERE idtrans = @idtrans and harga = hpp ".
        query = "SELECT stok.id,stok.idbarang,stok.idbarcode,stok.idbarang_lot0,stok.sisa,stok.harga,stok.nourut FROM stok WHERE idtrans = @idtrans" +
                buatKondisi(hargaNetto);
        queryRunner.SetCommand(query);
        queryRunner.AddParameter("idtrans", idTrans);
        vTable = null;
        if (queryRunner.FillTable("stok", ref vTable, true) > 0) return null;
        dataSet.Tables.Add(vTable);
        vTable = null;
        query = "SELECT satuan_des.id,satuan_des.idbarang,satuan_des.idbarcode,satuan_des.nilai,satuan_des.satuan FROM satuan_des";
        queryRunner.SetCommand(query);
        queryRunner.AddParameter("idtrans", idTrans);
        vTable = null;
        if (queryRunner.FillTable("Satuan_des", ref vTable, true) > 0) return null;
        dataSet.Tables.Add(vTable);
        vTable = null;
        DataRelation vRel, vRel_1;
        // The relations run from grp.idbarang to stok.idbarang and from stok.idbarcode to
        // Satuan_des.idbarcode. They need all three tables to have loaded.
        DataColumn vGidBrg = dataSet.Tables["grp"].Columns["idbarang"];
        DataColumn vBrg = dataSet.Tables["stok"].Columns["idbarang"];
        DataColumn vNooutBrg = dataSet.Tables["Satuan_des"].Columns["idbarcode"];
        DataColumn vNooutBrg1 = dataSet.Tables["stok"].Columns["idbarcode"];
        vRel = new DataRelation("Barang_brgs", vGidBrg, vBrg);
        vRel_1 = new DataRelation("Brgs_des", vNooutBrg1, vNooutBrg, false);
        // Adding a relation puts a unique constraint on the parent column and a foreign key on the
        // child by default, so duplicate parent keys or child keys with no parent make Add throw
        // ArgumentException. Brgs_des is made without them, as the unit table is not filtered.
        dataSet.Relations.Add(vRel);
        dataSet.Relations.Add(vRel_1);
        vTable = null;
        var wx = new EntryTable();
        // The header fields come from AppSettings when a custom header is enabled, otherwise from
        // cached setting keys. In both cases the cashier and location come from the cache.
        if (AppSettings.UseCustomHeader)
        {
            wx.UpdateField("c0kode", AppSettings.HeaderCode);
            wx.UpdateField("c0merk", string.Empty);
            wx.UpdateField("c0title", AppSettings.HeaderTitle);
            wx.UpdateField("c0desc", AppSettings.HeaderDescription);
        }
        else
        {
            wx.UpdateField("c0kode", AppSettingsCache.GetValue2("PHARMAPOS"));
            wx.UpdateField("c0merk", AppSettingsCache.GetValue2("PENERBIT_SK"));
            wx.UpdateField("c0title", AppSettingsCache.GetValue2("NAMA_SK"));
            wx.UpdateField("c0desc", AppSettingsCache.GetValue2("ALAMAT_SK"));
        }

        wx.UpdateField("c2kasir", AppSettingsCache.GetValue2("USER"));
        wx.UpdateField("c3lokasi", AppSettingsCache.GetValue2("LOKASI"));
        vTable = wx.GetTable();
        dataSet.Tables.Add(vTable);
        return dataSet;
    }

    private string buatKondisi(bool hargaNetto)
    {
        var kondisi = string.Empty;
        if (hargaNetto) kondisi = " and harga = hpp ";
        return kondisi;
    }
}
