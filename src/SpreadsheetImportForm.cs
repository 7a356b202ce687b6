/*
 * Reads rows from one sheet of a chosen Excel workbook into a temporary table, then groups them by
 * an item key and posts one header document per group, with detail lines capped at the available
 * quantity and with journal and report entries. The usage string "PH" or "PR" picks the tables,
 * document code, account and journal settings at every step. The user picks a file (btn1_Click,
 * then LoadFile, then FillSheetList), a sheet and a lookup value, and then Posting calls
 * proses_run, which checks the input, locks the controls, sets m_conn and starts ImportData on a
 * new thread. ImportData reports through DisplayProgress and ends through FinishImport or
 * OnImportError, which return to the form thread to unlock the controls and close the workbook.
 * m_log gathers messages for btn4, and the form will not close while m_conn is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;

/// <summary>
/// Description : Import Data dari Excel
/// Filename    : SpreadsheetImportForm.cs
/// Date/Time   : Thursday, April 14, 2016 02:44:58 PM
/// </summary>
public sealed class SpreadsheetImportForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Shared by the form thread and the import thread; each statement is built with Begin or
    /// SetSql, then SetValue or AddParameter calls, then Execute or Query, so those calls must not
    /// interleave.
    /// </summary>
    private QueryRunner m_db;
    private JournalWriter3 m_journal;
    private AppDataService m_appData;
    private PriceCalculator3 m_price;
    private ReportService m_report;
    private WorkbookReader m_workbook;
    /// <summary>
    /// Worker thread running ImportData; proses_run creates it and its cancel branch aborts it.
    /// </summary>
    private Thread m_thd;
    /// <summary>
    /// True while an import runs; proses_run sets it before starting the thread, and FinishImport,
    /// prosess_import and the cancel branch clear it.
    /// </summary>
    private bool m_conn;
    /// <summary>
    /// Temp-table rows for the current group key, reloaded for each group in ImportData.
    /// </summary>
    private System.Data.DataTable dt2;
    /// <summary>
    /// Incremented for every detail line and appended to the line id, so two lines built within the
    /// same clock tick still get different ids; it keeps counting across groups and runs.
    /// </summary>
    private int m_docnum_adjust;
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.SimpleButton btn1;
    private DevExpress.XtraEditors.TextEdit frmFileName;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private DevExpress.XtraEditors.ComboBoxEdit cboSheet;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.CheckEdit cekhapus;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SimpleButton postingButton;
    private DevExpress.XtraEditors.ProgressBarControl prog_test;
    private DevExpress.XtraEditors.SimpleButton btn3;
    private DevExpress.XtraEditors.SimpleButton btn4;
    private DevExpress.XtraEditors.SimpleButton btn2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.LookUpEdit ledtBranch;

    /// <summary>
    /// Path from the file dialog; an empty value makes proses_run refuse to start.
    /// </summary>
    private string m_filename = "";
    /// <summary>
    /// Either "PH" or "PR"; any other value leaves the usage-specific tables, SQL and captions
    /// unset.
    /// </summary>
    private string m_usage = "";
    /// <summary>
    /// Cleared at the start of each run, appended to by every failing step, and shown by
    /// btn4_Click.
    /// </summary>
    private string m_log = "";
    private string m_proccode = "";
    private string m_chkproccode = "";
    /// <summary>
    /// Key of the group being posted; MakeDocId reads it, so it must be set before a document id is
    /// made.
    /// </summary>
    private string m_itemKey = "";

    /// <summary>
    /// Passed unchanged as the last argument of the audit write at the end of ImportData.
    /// </summary>
    public string AuditDetail = "";

    public SpreadsheetImportForm(string usage)
    {
        InitializeComponent();
        m_db = new QueryRunner( ConfigValues.Session );
        m_journal = new JournalWriter3();
        m_appData = new AppDataService(ConfigValues.Session);
        m_price = new PriceCalculator3(ConfigValues.Session);
        m_report = new ReportService();
        m_usage = usage;//ph, tr

        // frm_Load calls InitTampilan again when the form is shown, so everything in it runs twice
        // and must stand being repeated.
        InitTampilan();

        m_conn = false;
    }

    /// <summary>
    /// InitTampilan()
    /// </summary>
    private void InitTampilan()
    {
        string productcaption = "";
        // SPV and Waiter license levels fill the lookup with the last flag false; every other
        // level passes true.
        if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SPV) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Waiter))
        {
            m_journal.PopulateLookUpWithFlags(ledtBranch, "", true, false);
        }
        else
        {
            m_journal.PopulateLookUpWithFlags(ledtBranch, "", true, true);
        }

        if (m_usage.Equals("PH"))
        {
            this.Text = "Nilai Pajak Penjualan Import Excel";
            labelControl4.Text = StringTable.ains(1114914501);
            ledtBranch.EditValue = "";
            productcaption = StringTable.ains(1114914533);
        }
        else if (m_usage.Equals("PR"))
        {
            this.Text = "Nilai Pajak Pembelian Import Excel";
            labelControl4.Text = StringTable.ains(1114914010);
            ledtBranch.EditValue = "";
            productcaption = StringTable.ains(1114914041);
        }

        // For a usage other than "PH" or "PR", productcaption is still empty here and this blanks
        // the designer text of the instructions label.
        labelControl3.Text = productcaption;

        m_proccode = m_journal.FindIisValue(StringTable.ains(1114688491));
        m_chkproccode = m_journal.FindIisValue(StringTable.ains(1114688346));
    }

    /// <summary>
    /// btn1_Click()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void btn1_Click(object s, EventArgs e)
    {
        // Clearing the name first means a cancelled dialog leaves it empty, so the check below
        // returns and keeps the earlier m_filename.
        openFileDialog.FileName = "";
        openFileDialog.Title = StringTable.ains(1114913377);
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = StringTable.ains(1114913291);
        openFileDialog.FilterIndex = 0;
        openFileDialog.ShowDialog();

        if (openFileDialog.FileName.Trim().Equals(string.Empty)) { return; }

        m_filename = openFileDialog.FileName.Trim();
        frmFileName.Text = m_filename;
        LoadFile();
    }

    /// <summary>
    /// LoadFile()
    /// </summary>
    private void LoadFile()
    {
        m_workbook = new WorkbookReader( m_filename );
        // A nonzero result from Open means failure; the text box is cleared but m_filename keeps
        // the path.
        if (m_workbook.Open() != 0) 
        {
            MessageBox.Show(m_workbook.GetErrorMessage(), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            frmFileName.Text = string.Empty;
            return;
        }

        // ImportData can call LoadFile from the worker thread, so the combo box is filled through
        // Invoke in that case.
        if (this.InvokeRequired)
        {
            this.Invoke(new WorkerCallback(FillSheetList));
        }
        else
        {
            FillSheetList();
        }
    }

    /// <summary>
    /// FillSheetList()
    /// </summary>
    private void FillSheetList()
    {
        cboSheet.Properties.Items.Clear();
        foreach (string sheetName in m_workbook.GetSheetNames())
        {
            cboSheet.Properties.Items.Add(sheetName);
        }
        // A new file resets the progress bar and hides the info button, because m_log belongs to
        // the earlier run.
        prog_test.Position = 0;
        btn4.Visible = false;
    }

    /// <summary>
    /// frm_Load()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void frm_Load(object s, EventArgs e)
    {
        InitTampilan();
    }

    /// <summary>
    /// btn3_Click()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void btn3_Click(object s, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// btn4_Click()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void btn4_Click(object s, EventArgs e)
    {
        InfoDialog frm = new InfoDialog("Informasi proses.", m_log);
        frm.ShowDialog();
    }

    /// <summary>
    /// ledtBranch_EditValueChanged()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void ledtBranch_EditValueChanged(object s, EventArgs e)
    {
    }

    /// <summary>
    /// btn2_Click()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void btn2_Click(object s, EventArgs e)
    {
        // The template path depends on usage and stays empty for any other usage before it goes to
        // ValueConverter.FormatAmount.
        string forder = "";
        if (m_usage.Equals("PR"))
        {
            forder = Application.StartupPath + @"/reporting/format/FMT_NilaiPjk_Pembelian.xls";
        }
        else if (m_usage.Equals("PH"))
        {
            forder = Application.StartupPath + @"/reporting/format/FMT_NilaiPjk_Penjualan.xls";
        }

        ValueConverter.FormatAmount(forder);
    }

    /// <summary>
    /// Dispose()
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// InitializeComponent()
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadsheetImportForm));
        frmFileName = new DevExpress.XtraEditors.TextEdit();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        openFileDialog = new System.Windows.Forms.OpenFileDialog();
        cboSheet = new DevExpress.XtraEditors.ComboBoxEdit();
        labelControl5 = new DevExpress.XtraEditors.LabelControl();
        cekhapus = new DevExpress.XtraEditors.CheckEdit();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        prog_test = new DevExpress.XtraEditors.ProgressBarControl();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        labelControl4 = new DevExpress.XtraEditors.LabelControl();
        labelControl7 = new DevExpress.XtraEditors.LabelControl();
        btn2 = new DevExpress.XtraEditors.SimpleButton();
        btn4 = new DevExpress.XtraEditors.SimpleButton();
        btn3 = new DevExpress.XtraEditors.SimpleButton();
        postingButton = new DevExpress.XtraEditors.SimpleButton();
        btn1 = new DevExpress.XtraEditors.SimpleButton();
        labelControl8 = new DevExpress.XtraEditors.LabelControl();
        ledtBranch = new DevExpress.XtraEditors.LookUpEdit();
        ((System.ComponentModel.ISupportInitialize)(frmFileName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cboSheet.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cekhapus.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(prog_test.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ledtBranch.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // frmFileName
        // 
        frmFileName.Location = new System.Drawing.Point(99, 226);
        frmFileName.Name = "frmFileName";
        frmFileName.Properties.ReadOnly = true;
        frmFileName.Size = new System.Drawing.Size(244, 20);
        frmFileName.TabIndex = 9;
        // 
        // labelControl1
        // 
        labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl1.Location = new System.Drawing.Point(11, 229);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(85, 13);
        labelControl1.TabIndex = 21;
        labelControl1.Text = "File Excel Data :";
        // 
        // cboSheet
        // 
        cboSheet.Location = new System.Drawing.Point(99, 252);
        cboSheet.Name = "cboSheet";
        cboSheet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        cboSheet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        cboSheet.Size = new System.Drawing.Size(156, 20);
        cboSheet.TabIndex = 22;
        // 
        // labelControl5
        // 
        labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl5.Location = new System.Drawing.Point(11, 255);
        labelControl5.Name = "labelControl5";
        labelControl5.Size = new System.Drawing.Size(85, 13);
        labelControl5.TabIndex = 23;
        labelControl5.Text = "Nama Barang :";
        // 
        // cekhapus
        // 
        cekhapus.Location = new System.Drawing.Point(97, 278);
        cekhapus.Name = "cekhapus";
        cekhapus.Properties.Caption = "";
        cekhapus.Size = new System.Drawing.Size(56, 19);
        cekhapus.TabIndex = 24;
        // 
        // labelControl2
        // 
        labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl2.Location = new System.Drawing.Point(11, 281);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new System.Drawing.Size(85, 13);
        labelControl2.TabIndex = 25;
        labelControl2.Text = "Hapus Data :";
        // 
        // prog_test
        // 
        prog_test.Location = new System.Drawing.Point(48, 349);
        prog_test.Name = "prog_test";
        prog_test.Size = new System.Drawing.Size(381, 18);
        prog_test.TabIndex = 28;
        // 
        // labelControl3
        // 
        labelControl3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl3.Location = new System.Drawing.Point(12, 34);
        labelControl3.Name = "labelControl3";
        labelControl3.Size = new System.Drawing.Size(453, 133);
        labelControl3.TabIndex = 35;
        labelControl3.Text = StringTable.ains(1114663959);
        // 
        // labelControl4
        // 
        labelControl4.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl4.Location = new System.Drawing.Point(12, 9);
        labelControl4.Name = "labelControl4";
        labelControl4.Size = new System.Drawing.Size(226, 19);
        labelControl4.TabIndex = 34;
        labelControl4.Text = "PETUNJUK";
        // 
        // labelControl7
        // 
        labelControl7.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        labelControl7.Appearance.ForeColor = System.Drawing.Color.Red;
        labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl7.Location = new System.Drawing.Point(12, 173);
        labelControl7.Name = "labelControl7";
        labelControl7.Size = new System.Drawing.Size(453, 41);
        labelControl7.TabIndex = 40;
        labelControl7.Text = "Pastikan format yang di-input sesuai dengan\r\nformat TEMPLATE, upayakan kolom yang" +
" tidak terpakai \r\n dan tidak perlu di-input dikosongkan.";
        // 
        // btn2
        // 
        btn2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btn2.Appearance.Options.UseFont = true;
        btn2.Image = ((System.Drawing.Image)(resources.GetObject("btn2.Image")));
        btn2.Location = new System.Drawing.Point(14, 435);
        btn2.Name = "btn2";
        btn2.Size = new System.Drawing.Size(127, 30);
        btn2.TabIndex = 36;
        btn2.Text = "Format Excel";
        btn2.Click += new System.EventHandler(btn2_Click);
        // 
        // btn4
        // 
        btn4.Image = ((System.Drawing.Image)(resources.GetObject("btn4.Image")));
        btn4.Location = new System.Drawing.Point(248, 435);
        btn4.Name = "btn4";
        btn4.Size = new System.Drawing.Size(127, 30);
        btn4.TabIndex = 30;
        btn4.Text = "Informasi";
        btn4.Visible = false;
        btn4.Click += new System.EventHandler(btn4_Click);
        // 
        // btn3
        // 
        btn3.Image = ((System.Drawing.Image)(resources.GetObject("btn3.Image")));
        btn3.Location = new System.Drawing.Point(381, 435);
        btn3.Name = "btn3";
        btn3.Size = new System.Drawing.Size(84, 30);
        btn3.TabIndex = 29;
        btn3.Text = "&Tutup";
        btn3.Click += new System.EventHandler(btn3_Click);
        // 
        // btn
        // 
        postingButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        postingButton.Appearance.Options.UseFont = true;
        postingButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114663999))));
        postingButton.Location = new System.Drawing.Point(191, 385);
        postingButton.Name = "btn";
        postingButton.Size = new System.Drawing.Size(95, 32);
        postingButton.TabIndex = 26;
        postingButton.Text = "&Posting";
        postingButton.Click += new System.EventHandler(btn_Click);
        // 
        // btn1
        // 
        btn1.Image = ((System.Drawing.Image)(resources.GetObject("btn1.Image")));
        btn1.Location = new System.Drawing.Point(349, 224);
        btn1.Name = "btn1";
        btn1.Size = new System.Drawing.Size(78, 24);
        btn1.TabIndex = 10;
        btn1.Text = "L&ihat";
        btn1.Click += new System.EventHandler(btn1_Click);
        // 
        // labelControl8
        // 
        labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl8.Location = new System.Drawing.Point(11, 307);
        labelControl8.Name = "labelControl8";
        labelControl8.Size = new System.Drawing.Size(85, 13);
        labelControl8.TabIndex = 42;
        labelControl8.Text = "Bulan Pengajuan :";
        // 
        // ledtBranch
        // 
        ledtBranch.Location = new System.Drawing.Point(99, 304);
        ledtBranch.Name = "ledtBranch";
        ledtBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        ledtBranch.Properties.NullText = "";
        ledtBranch.Size = new System.Drawing.Size(156, 20);
        ledtBranch.TabIndex = 43;
        ledtBranch.EditValueChanged += new System.EventHandler(ledtBranch_EditValueChanged);
        // 
        // SpreadsheetImportForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(477, 481);
        Controls.Add(ledtBranch);
        Controls.Add(labelControl8);
        Controls.Add(labelControl7);
        Controls.Add(btn2);
        Controls.Add(labelControl3);
        Controls.Add(labelControl4);
        Controls.Add(btn4);
        Controls.Add(btn3);
        Controls.Add(prog_test);
        Controls.Add(postingButton);
        Controls.Add(labelControl2);
        Controls.Add(cekhapus);
        Controls.Add(labelControl5);
        Controls.Add(cboSheet);
        Controls.Add(labelControl1);
        Controls.Add(btn1);
        Controls.Add(frmFileName);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SpreadsheetImportForm";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "..: Import Excel";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm_FormClosing);
        Load += new System.EventHandler(frm_Load);
        ((System.ComponentModel.ISupportInitialize)(frmFileName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cboSheet.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cekhapus.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(prog_test.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ledtBranch.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// btn_Click()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void btn_Click(object s, EventArgs e)
    {
        proses_run();
    }

    /// <summary>
    /// frm_FormClosing()
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void frm_FormClosing(object s, FormClosingEventArgs e)
    {
        // Cancelling the close while an import runs keeps the worker thread from using controls
        // that have been disposed.
        if (m_conn)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// ImportData()
    /// </summary>
    private void ImportData()
    {
        // Separator added after each log message; BuildLimitNote and the write helpers use the
        // same string.
        string lineEnd = StringTable.ains(1114675397);
        double rowCount;
        double processed = 0d;
        double percent = 0d;
        string sql = "";
        decimal totalB = 0;
        decimal totalA = 0;
        string headerTable = "";
        string detailTable = "";
        string docCode = "";
        string sourceTables = "";
        string extraTable = "";
        string accountCode = "";
        string tempTable = StringTable.ains(1114913758);
        // Collects journal lines from every WriteAccrualLinesA and WriteAccrualLinesB call through
        // ref, and runs them all in one Execute after every group is posted.
        RecordWriter3 writer = new RecordWriter3();
        string writeError = "";

        if (m_usage.Equals("PH"))
        {
            headerTable = StringTable.ains(1114744044);
            detailTable = StringTable.ains(1114744138);
            docCode = StringTable.ains(1114913729);
            sourceTables = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114954376);
            // extraTable is set only for "PH" and appears only in the "PH" queries.
            extraTable = DocumentTypes.GetCode(StringTable.ains(1114870323));
            accountCode = m_journal.FindIisValue(StringTable.ains(1114690867));
        }
        else if (m_usage.Equals("PR"))
        {
            headerTable = StringTable.ains(1114913786);
            detailTable = StringTable.ains(1114913760);
            docCode = StringTable.ains(1114913686);
            sourceTables = DocumentTypes.GetCode(StringTable.ains(1114677674)) + StringTable.ains(1114951705);
            accountCode = m_journal.FindIisValue(StringTable.ains(1114690818));
        }

        // The workbook is null after a finished run, because proses_stop and prosess_import close
        // it, so a second Posting reopens the file from m_filename.
        if (m_workbook == null)
        {
            LoadFile();
        }

        string sheetName = cboSheet.Text.Trim();
        ISheet sheet = m_workbook.GetSheet(sheetName);
        // LastRowNum is zero-based: a sheet whose last used row has index 10 gives rowCount 11.
        rowCount = sheet.LastRowNum + 1;

        // With the check box cleared, row 0 is skipped; with it checked, reading starts at row 0.
        int startRow = 0;
        if (!cekhapus.Checked)
        {
            startRow = 1;
        }

        // The statement on the temp table runs only when TableExists returns a positive value;
        // writedata follows either way, and its result is not checked, a failure only adding to
        // m_log.
        if (m_db.TableExists(tempTable) > 0)
        {
            m_db.SetSql(StringTable.ains(1114951799) + tempTable);
            m_db.Execute();
        }

        writedata();

        for (int i = startRow; i < rowCount; i++)
        {
            processed++;
            try
            {
                // Double division: processed 5 of rowCount 11 gives 45.45, which Convert.ToInt32
                // rounds to 45. The same counter keeps growing in the posting phase below.
                percent = processed / rowCount * 100d;
            }
            catch (Exception)
            {
                percent = 1d;
            }
            DisplayProgress(Convert.ToInt32(percent));

            string colA = "";
            string colB = "";
            string colC = "";
            object cellDate = null;
            double cellValue4 = 0d;
            double cellValue5 = 0d;
            double cellValue6 = 0d;

            try
            {
                // Cells are read by fixed position 0 to 6; a missing row or cell, or a cell of the
                // wrong type, throws and the outer catch logs it and moves to the next row.
                colA = sheet.GetRow(i).GetCell(0).StringCellValue;
                colB = sheet.GetRow(i).GetCell(1).StringCellValue;
                colC = sheet.GetRow(i).GetCell(2).StringCellValue;
                cellDate = sheet.GetRow(i).GetCell(3).DateCellValue;
                cellValue4 = sheet.GetRow(i).GetCell(4).NumericCellValue;
                cellValue5 = sheet.GetRow(i).GetCell(5).NumericCellValue;
                cellValue6 = sheet.GetRow(i).GetCell(6).NumericCellValue;

                // Only rows with a positive value in column 5 or column 6 are stored; note that
                // column 6 and column 5 go to different fields in the order shown below.
                if (cellValue6 > 0d || cellValue5 > 0d)
                {
                    colA = colA.Trim();
                    colB = colB.Trim();
                    colC = colC.Trim();

                    m_db.Begin(QueryRunner.CommandKind.Insert, tempTable);
                    m_db.SetValue(StringTable.ains(1114698741), colA);
                    m_db.SetValue(StringTable.ains(1114682340), colB);
                    m_db.SetValue(StringTable.ains(1114913679), colC);
                    m_db.SetValue(StringTable.ains(1114686090), cellDate);
                    m_db.SetValue(StringTable.ains(1114913713), cellValue4);
                    m_db.SetValue(StringTable.ains(1114913708), cellValue6);
                    m_db.SetValue(StringTable.ains(1114760780), cellValue5);
                    try
                    {
                        m_db.Execute();
                    }
                    catch (DatabaseException exc)
                    {
                        // An insert failure logs the first column's text and continues with the
                        // next sheet row.
                        m_log = m_log + StringTable.ains(1114912856) + colA + StringTable.ains(1114912844) + exc.Message + lineEnd;
                    }
                }
            }
            catch (Exception exc)
            {
                m_log = m_log + StringTable.ains(1114912799) + exc.Message + lineEnd;
            }
        }

        sql = StringTable.ains(1114912976);
        m_db.SetSql(sql);
        m_db.AddParameter(StringTable.ains(1114839342), (object)m_usage);
        DataTable groups = null;
        // Query returns a value above zero on failure; the run then ends at once, skipping
        // writedetail, the journal writer and the audit entry.
        if (m_db.Query(StringTable.ains(1114912994), ref groups, true) > 0)
        {
            FinishImport();
            return;
        }

        if (groups != null)
        {
            for (int g = 0; g < groups.Rows.Count; g++)
            {
                // Sets the shared key that the queries, MakeDocId and the header insert read for
                // this group.
                m_itemKey = ValueConverter.ToText(groups.Rows[g][StringTable.ains(1114749281)]);
                sql = StringTable.ains(1114673202) + tempTable + StringTable.ains(1114912927);
                m_db.SetSql(sql);
                m_db.AddParameter(StringTable.ains(1114912946), (object)m_itemKey);
                dt2 = null;
                m_db.Query(StringTable.ains(1114912929), ref dt2, true);

                // A group with no temp-table rows is skipped without a log entry.
                if (dt2 == null || dt2.Rows.Count <= 0)
                {
                    continue;
                }

                if (m_usage.Equals("PH"))
                {
                    sql = StringTable.ains(1114913106) + sourceTables + StringTable.ains(1114913204) + extraTable + StringTable.ains(1114916485);
                }
                else if (m_usage.Equals("PR"))
                {
                    sql = StringTable.ains(1114916513) + sourceTables + StringTable.ains(1114916485);
                }
                m_db.SetSql(sql);
                m_db.AddParameter(StringTable.ains(1114637786), (object)m_itemKey);
                DataTable found = null;
                if (m_db.Query(StringTable.ains(1114916739), ref found, true) > 0)
                {
                    FinishImport();
                    return;
                }

                // A null result skips the group silently, while an empty result logs the key and
                // skips it.
                if (found == null)
                {
                    continue;
                }

                if (found.Rows.Count <= 0)
                {
                    m_log = m_log + StringTable.ains(1114916787) + m_itemKey + StringTable.ains(1114916769);
                    continue;
                }

                // Starting at -1 means a header insert that throws also leads to the skip below,
                // so no detail lines go under an unsaved header.
                int headerResult = -1;
                totalB = 0;
                totalA = 0;
                // The id is built from the date, usage and key, so the same key posted twice on
                // one day gets the same id.
                string docId = MakeDocId();
                DateTime docDate = Today();

                m_db.Begin(QueryRunner.CommandKind.Insert, headerTable);
                m_db.SetValue(StringTable.ains(1114684745), docId);
                m_db.SetValue(StringTable.ains(1114698741), m_itemKey);
                m_db.SetValue(StringTable.ains(1114698511), AppSettings.OfficeCode);
                m_db.SetValue(StringTable.ains(1114687429), docCode);
                m_db.SetValue(StringTable.ains(1114679850), docDate);
                m_db.SetValue(StringTable.ains(1114915965), StringTable.ains(1114915949));
                m_db.SetValue(StringTable.ains(1114915942), ledtBranch.EditValue);
                m_db.SetValue(StringTable.ains(1114915862), accountCode);
                m_db.SetValue(StringTable.ains(1114681173), AppSettings.LocalCurrency);
                m_db.SetValue(StringTable.ains(1114680047), 1);
                // Both totals start at 0 and are overwritten by the update after the detail loop.
                m_db.SetValue(StringTable.ains(1114915844), 0);
                m_db.SetValue(StringTable.ains(1114915893), 0);
                m_db.SetValue(StringTable.ains(1114681700), DateTime.Now);
                m_db.SetValue(StringTable.ains(1114698696), PermissionChecker.ChildSettings);
                m_db.SetValue(StringTable.ains(1114916057), true);
                try
                {
                    headerResult = m_db.Execute();
                }
                catch (DatabaseException exc)
                {
                    m_log = m_log + StringTable.ains(1114916040) + docId + StringTable.ains(1114916093) + exc.Message + lineEnd;
                }

                if (headerResult != 0)
                {
                    continue;
                }

                int journalCount = 0;

                foreach (DataRow detail in dt2.Rows)
                {
                    processed++;
                    try
                    {
                        percent = processed / rowCount * 100d;
                    }
                    catch (Exception)
                    {
                        percent = 1d;
                    }
                    DisplayProgress(Convert.ToInt32(percent));

                    string code = "";
                    string itemId = "";
                    object dateValue = null;
                    decimal amountC = 0;
                    decimal amountB = 0;
                    decimal amountA = 0;
                    decimal available = 0;
                    string location = "";
                    string account = "";

                    try
                    {
                        code = ValueConverter.ToText(detail[StringTable.ains(1114698741)]);
                        itemId = ValueConverter.ToText(detail[StringTable.ains(1114679816)]);
                        dateValue = ValueConverter.FromDbNull(detail[StringTable.ains(1114686090)]);
                        amountA = ValueConverter.ToDecimal(detail[StringTable.ains(1114760780)]);
                        amountC = ValueConverter.ToDecimal(detail[StringTable.ains(1114913713)]);
                        amountB = ValueConverter.ToDecimal(detail[StringTable.ains(1114913708)]);
                        code = code.Trim();
                        itemId = itemId.Trim();
                    }
                    catch (Exception exc)
                    {
                        // A conversion failure stops the whole import: OnImportError restores the
                        // form, and the return skips writedetail, the journal writer and the audit
                        // entry.
                        m_log = m_log + StringTable.ains(1114916787) + code + StringTable.ains(1114915995) + itemId + StringTable.ains(1114916093) + exc.Message + lineEnd;
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new WorkerCallback(OnImportError));
                        }
                        return;
                    }

                    // Rows without a code, an item id or a date are skipped without a log entry.
                    if (code.Equals("") || itemId.Equals("") || dateValue == (object)DBNull.Value)
                    {
                        continue;
                    }

                    // A negative amount is posted as its absolute value: -5 becomes 5.
                    if (amountB < 0)
                    {
                        amountB = Math.Abs(amountB);
                    }

                    // A row with neither amount positive after that has nothing to post.
                    if (amountB <= 0 && amountA <= 0)
                    {
                        continue;
                    }

                    if (m_usage.Equals("PH"))
                    {
                        sql = StringTable.ains(1114915971) + sourceTables + StringTable.ains(1114916274) + extraTable + StringTable.ains(1114916485);
                    }
                    else if (m_usage.Equals("PR"))
                    {
                        sql = StringTable.ains(1114915664) + sourceTables + StringTable.ains(1114916485);
                    }
                    m_db.SetSql(sql);
                    m_db.AddParameter(StringTable.ains(1114698231), (object)itemId);
                    m_db.AddParameter(StringTable.ains(1114637786), (object)m_itemKey);
                    DataTable stock = null;
                    if (m_db.Query(StringTable.ains(1114914895), ref stock, true) > 0)
                    {
                        FinishImport();
                        return;
                    }

                    if (stock != null)
                    {
                        // Each row overwrites available, account and location, so the values from
                        // the last returned row are the ones used below.
                        for (int r = 0; r < stock.Rows.Count; r++)
                        {
                            decimal total = ValueConverter.ToDecimal(stock.Rows[r][StringTable.ains(1114914940)]);
                            decimal used1 = ValueConverter.ToDecimal(stock.Rows[r][StringTable.ains(1114914924)]);
                            decimal used2 = ValueConverter.ToDecimal(stock.Rows[r][StringTable.ains(1114914846)]);
                            // Example: total 100, used 30 and 20 leave 50 available.
                            available = total - used1 - used2;
                            account = ValueConverter.ToText(stock.Rows[r][StringTable.ains(1114914816)]);
                            location = ValueConverter.ToText(stock.Rows[r][StringTable.ains(1114682231)]);
                        }
                    }

                    // available stays 0 when the query returns null or no rows, so such items are
                    // logged and skipped here too.
                    if (available <= 0)
                    {
                        m_log = m_log + StringTable.ains(1114916787) + code + StringTable.ains(1114915995) + itemId + StringTable.ains(1114790712) + StringTable.ains(1114914865) + lineEnd;
                        continue;
                    }

                    string note;
                    // With available 50: A=60, B=10 fails the first test; A=30, B=30 (sum 60)
                    // fails the second; A=0, B=70 fails the third. Each failure logs a note and
                    // posts B=50, A=0, while A=20, B=20 passes unchanged.
                    if (amountA > available)
                    {
                        note = BuildLimitNote(StringTable.ains(1114914853), available, amountA, amountB);
                        m_log = m_log + StringTable.ains(1114916787) + code + StringTable.ains(1114915995) + itemId + StringTable.ains(1114790712) + note + lineEnd;
                        amountB = available;
                        amountA = 0;
                    }
                    if (amountA > 0 && amountB + amountA > available)
                    {
                        note = BuildLimitNote(StringTable.ains(1114915270), available, amountA, amountB);
                        m_log = m_log + StringTable.ains(1114916787) + code + StringTable.ains(1114915995) + itemId + StringTable.ains(1114790712) + note + lineEnd;
                        amountB = available;
                        amountA = 0;
                    }
                    if (amountB > available)
                    {
                        note = BuildLimitNote(StringTable.ains(1114915270), available, amountA, amountB);
                        m_log = m_log + StringTable.ains(1114916787) + code + StringTable.ains(1114915995) + itemId + StringTable.ains(1114790712) + note + lineEnd;
                        amountB = available;
                        amountA = 0;
                    }

                    m_docnum_adjust++;
                    string separator = StringTable.ains(1114678098);
                    // The line id joins docId, office code, clock ticks and the running counter
                    // with the same separator.
                    string lineId = docId + separator + AppSettings.OfficeCode + separator + DateTime.Now.Ticks.ToString() + separator + m_docnum_adjust.ToString();

                    m_db.Begin(QueryRunner.CommandKind.Insert, detailTable);
                    m_db.SetValue(StringTable.ains(1114679833), lineId);
                    m_db.SetValue(StringTable.ains(1114684745), docId);
                    m_db.SetValue(StringTable.ains(1114915258), itemId);
                    m_db.SetValue(StringTable.ains(1114687429), location);
                    m_db.SetValue(StringTable.ains(1114681173), AppSettings.LocalCurrency);
                    m_db.SetValue(StringTable.ains(1114915243), 1);
                    m_db.SetValue(StringTable.ains(1114955536), available);
                    m_db.SetValue(StringTable.ains(1114955644), amountA);
                    m_db.SetValue(StringTable.ains(1114918489), available);
                    m_db.SetValue(StringTable.ains(1114955630), amountB);
                    m_db.SetValue(StringTable.ains(1114681700), DateTime.Now);

                    string description = StringTable.ains(1114918473) + itemId;
                    // Journal lines go into writer before the detail insert runs and do not depend
                    // on its outcome; only the report entries and the totals wait for a successful
                    // insert.
                    if (m_usage.Equals("PH"))
                    {
                        m_journal.WriteAccrualLinesA(docId, docDate, account, amountA, amountB, description, AppSettings.OfficeCode, JournalWriter3.SettingKeyTwo, StringTable.ains(1114674946), StringTable.ains(1114915949), ref writer, ref journalCount);
                    }
                    else if (m_usage.Equals("PR"))
                    {
                        m_journal.WriteAccrualLinesA(docId, docDate, account, amountA, amountB, description, AppSettings.OfficeCode, JournalWriter3.SettingKeyOne, StringTable.ains(1114675082), StringTable.ains(1114915949), ref writer, ref journalCount);
                    }

                    try
                    {
                        m_db.Execute();
                        if (m_usage.Equals("PH"))
                        {
                            m_report.InsertConditionalEntry(itemId, location, amountA, amountB);
                            m_report.InsertBranchEntry(itemId, location, amountA, amountB);
                        }
                        else if (m_usage.Equals("PR"))
                        {
                            m_report.InsertEntry(itemId, location, amountA, amountB);
                        }
                        // Totals grow only from lines whose insert succeeded, so the header update
                        // below matches the stored details.
                        totalB += amountB;
                        totalA += amountA;
                    }
                    catch (DatabaseException exc)
                    {
                        m_log = m_log + StringTable.ains(1114916787) + code + StringTable.ains(1114915995) + itemId + StringTable.ains(1114916093) + exc.Message + lineEnd;
                    }
                }

                // Writes the summed amounts back to the header row found by docId, replacing the
                // zeros from the insert.
                m_db.Begin(QueryRunner.CommandKind.Update, headerTable);
                m_db.SetValue(StringTable.ains(1114915844), (object)totalB);
                m_db.SetValue(StringTable.ains(1114915893), (object)totalA);
                m_db.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)docId, "");
                try
                {
                    m_db.Execute();
                }
                catch (DatabaseException exc)
                {
                    m_log = m_log + StringTable.ains(1114918469) + docId + StringTable.ains(1114916093) + exc.Message + lineEnd;
                }

                // Adds the document-level journal lines from the lookup value and the two totals,
                // after all of the group's detail lines.
                if (m_usage.Equals("PH"))
                {
                    m_journal.WriteAccrualLinesB(docId, docDate, ledtBranch.EditValue.ToString(), accountCode, Convert.ToDecimal(totalB), Convert.ToDecimal(totalA), "", AppSettings.OfficeCode, JournalWriter3.SettingKeyTwo, StringTable.ains(1114674946), StringTable.ains(1114915949), ref writer, ref journalCount);
                }
                else if (m_usage.Equals("PR"))
                {
                    m_journal.WriteAccrualLinesB(docId, docDate, ledtBranch.EditValue.ToString(), accountCode, Convert.ToDecimal(totalB), Convert.ToDecimal(totalA), "", AppSettings.OfficeCode, JournalWriter3.SettingKeyOne, StringTable.ains(1114675082), StringTable.ains(1114915949), ref writer, ref journalCount);
                }
            }
        }

        // Runs once after all groups; its result is not checked, a failure only adding to m_log.
        writedetail();

        // All gathered journal lines run here; a nonzero result logs the returned error text.
        int writeResult = writer.Execute(out writeError);
        writer = null;
        if (writeResult != 0)
        {
            m_log = m_log + StringTable.ains(1114918497) + writeError + lineEnd;
        }

        // An empty log becomes a completion message, or a different one when no row was counted at
        // all.
        if (m_log.Trim().Equals(""))
        {
            m_log = StringTable.ains(1114918457);
            if (processed <= 0d)
            {
                m_log = StringTable.ains(1114918600);
            }
        }

        // One audit entry per run, with an action chosen by usage.
        if (m_usage.Equals("PH"))
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.ImportTaxSales, "", StringTable.ains(1114918637), "", "", NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, AuditDetail);
        }
        else if (m_usage.Equals("PR"))
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.ImportTaxPurchase, "", StringTable.ains(1114918531), "", "", NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, AuditDetail);
        }

        FinishImport();
    }

    /// <summary>
    /// Clears the running flag and hands the end of the run to OnImportDone on the form's thread.
    /// </summary>
    private void FinishImport()
    {
        m_conn = false;
        if (this.InvokeRequired)
        {
            this.Invoke(new WorkerCallback(OnImportDone));
        }
    }

    /// <summary>
    /// BuildLimitNote()
    /// </summary>
    /// <returns></returns>
    private string BuildLimitNote(string header, decimal available, decimal amountA, decimal amountB)
    {
        // The format is a fixed prefix plus the rounding digits, so a setting of 2 appends "2" and
        // every amount shows with that precision.
        string lineEnd = StringTable.ains(1114675397);
        string format = StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString();
        string note = header;
        note = note + StringTable.ains(1114915047) + available.ToString(format) + lineEnd;
        note = note + StringTable.ains(1114914956) + amountA.ToString(format) + lineEnd;
        note = note + StringTable.ains(1114914997) + amountB.ToString(format) + lineEnd;
        // The last amount is the sum of both inputs: A=20 and B=40 show as 60.
        note = note + StringTable.ains(1114915152) + (amountB + amountA).ToString(format) + lineEnd;
        note += StringTable.ains(1114915176);
        return note;
    }

    /// <summary>
    /// DisplayProgress()
    /// </summary>
    /// <param name="piMax"></param>
    private void DisplayProgress(int piMax)
    {
        // Called from the worker thread, it calls itself again through Invoke so that the bar is
        // set on the form thread; Invoke blocks the worker until the update is done.
        if (prog_test.InvokeRequired)
        {
            ProgressCallback dlgt = new ProgressCallback(DisplayProgress); // delegate
            this.Invoke(dlgt, new object[] { piMax });
        }
        else
        {
            prog_test.Position = piMax;
            this.Refresh();
        }
    }

    /// <summary>
    /// proses_stop()
    /// </summary>
    private void proses_stop()
    {
        // Runs on the form thread after a run ends or is cancelled and unlocks every control that
        // proses_run disabled.
        postingButton.Enabled = true;
        btn3.Enabled = true;
        btn1.Enabled = true;
        btn4.Visible = true;
        postingButton.Text = "&Posting";

        prog_test.Position = 0;
        cekhapus.Enabled = true;
        cboSheet.Enabled = true;
        btn2.Enabled = true;
        ledtBranch.Enabled = true;
        // The try lets a workbook that is already null or closed pass without stopping the message
        // below.
        try
        {
            m_workbook.Close3();
            m_workbook = null;
        }
        catch { }

        MessageBox.Show(this, StringTable.ains(1114793044), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// prosess_import()
    /// </summary>
    private void prosess_import()
    {
        postingButton.Enabled = true;
        btn3.Enabled = true;
        btn1.Enabled = true;
        btn4.Visible = true;
        postingButton.Text = "&Posting";

        prog_test.Position = 0;
        cekhapus.Enabled = true;
        cboSheet.Enabled = true;
        // The error path returns without FinishImport, so the running flag is cleared here
        // instead.
        m_conn = false;
        try
        {
            m_workbook.Close3();
            m_workbook = null;
        }
        catch { }

        MessageBox.Show(this, StringTable.ains(1114917902), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// OnImportError()
    /// </summary>
    private void OnImportError()
    {
        prosess_import();
    }

    /// <summary>
    /// OnImportDone()
    /// </summary>
    private void OnImportDone()
    {
        proses_stop();
    }

    /// <summary>
    /// writedata()
    /// </summary>
    private int writedata()
    {
        // Returns -1 when Execute throws, or Execute's own result otherwise; ImportData ignores
        // the value.
        int _val_ = -1;
        m_db.SetSql(StringTable.ains(1114918744));
        try
        {
            _val_ = m_db.Execute();
        }
        catch (DatabaseException exc)
        {
            m_log = m_log + StringTable.ains(1114918785) + exc.Message + StringTable.ains(1114675397);
        }
        return _val_;
    }

    /// <summary>
    /// writedetail()
    /// </summary>
    /// <returns></returns>
    private int writedetail()
    {
        // Same pattern as writedata: -1 on an exception, with the message added to m_log.
        int _val_ = -1;
        m_db.SetSql(StringTable.ains(1114917983));
        try
        {
            _val_ = m_db.Execute();
        }
        catch (DatabaseException exc)
        {
            m_log = m_log + StringTable.ains(1114918014) + exc.Message + StringTable.ains(1114675397);
        }
        return _val_;
    }

    /// <summary>
    /// proses_run()
    /// </summary>
    private void proses_run()
    {
        string sheetName = cboSheet.Text.Trim();
        string branch = ledtBranch.EditValue.ToString();

        // When the button caption matches that string and the user answers Yes, the running worker
        // is aborted and the controls restored instead of starting a new run.
        if (postingButton.Text.Equals(StringTable.ains(1114849736)) && MessageBox.Show(StringTable.ains(1114849732), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
        {
            m_thd.Abort();
            m_thd = null;
            m_conn = false;
            proses_stop();
            return;
        }

        // Checks run in order: a chosen file, a file that still exists, a sheet name, then a
        // lookup value, whose message depends on usage.
        if (m_filename.Equals(string.Empty)) { MessageBox.Show(StringTable.ains(1114913518), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
        if (!File.Exists(m_filename)) { MessageBox.Show(StringTable.ains(1114913454), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
        if (sheetName.Equals(string.Empty)) { MessageBox.Show(StringTable.ains(1114913605), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
        if (branch.Equals(string.Empty))
        {
            string text = "";
            if (m_usage.Equals("PH"))
            {
                text = StringTable.ains(1114913637);
            }
            else if (m_usage.Equals("PR"))
            {
                text = StringTable.ains(1114913594);
            }
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ledtBranch.Focus();
            return;
        }

        // Each run starts with an empty log, so btn4 shows only this run's messages.
        m_log = "";
        postingButton.Enabled = false;
        btn3.Enabled = false;
        btn1.Enabled = false;
        postingButton.Text = "&Posting";

        cekhapus.Enabled = false;
        cboSheet.Enabled = false;
        btn2.Enabled = false;
        ledtBranch.Enabled = false;
        // Set before the thread starts, so the form cannot close from the first moment of the
        // import.
        m_conn = true;

        m_thd = new Thread(new ThreadStart(ImportData));
        m_thd.Start();
    }

    /// <summary>
    /// MakeDocId()
    /// </summary>
    /// <returns></returns>
    private string MakeDocId()
    {
        // Uses m_usage and m_itemKey, so two keys posted on the same day still get different ids.
        return DatePrefix() + StringTable.ains(1114918031) + m_usage + StringTable.ains(1114678098) + m_itemKey;
    }

    /// <summary>
    /// DatePrefix()
    /// </summary>
    /// <returns></returns>
    private string DatePrefix()
    {
        // Parts are not zero-padded: month 3 and day 7 appear as 3 and 7, not 03 and 07.
        return DateTime.Now.Year.ToString() + StringTable.ains(1114678098) + DateTime.Now.Month.ToString() + StringTable.ains(1114678098) + DateTime.Now.Day.ToString();
    }

    /// <summary>
    /// Today()
    /// </summary>
    /// <returns></returns>
    private DateTime Today()
    {
        // Today's date at midnight, so every header from one run carries the same time-free date.
        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
    }

    /// <summary>
    /// Parameterless callback used with Invoke to run FillSheetList, OnImportDone and OnImportError
    /// on the form thread.
    /// </summary>
    private delegate void WorkerCallback();
    /// <summary>
    /// Callback matching DisplayProgress so that it can Invoke itself with the percent value.
    /// </summary>
    private delegate void ProgressCallback(int value);
}
