/*
 * Imports item master rows from a chosen Excel sheet into the database on a background thread,
 * while this DevExpress form shows progress and collects per-row errors. The browse button opens
 * the workbook through WorkbookReader and fills the sheet list. The import button starts RunImport
 * on a new thread, or aborts it when pressed again. RunImport reads up to 36 cells per row with
 * NPOI, normalises codes, caps and tax fields, then inserts or updates each row through the shared
 * QueryRunner, after the tz/category helpers add lookup rows. UI changes from the worker go
 * through Invoke, and isImporting blocks closing until the run ends.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

using NPOI;
using NPOI.SS;
using NPOI.SS.Util;
using NPOI.SS.UserModel;

public sealed class ImportForm8 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Path chosen in the browse dialog. StartImport refuses to run while it is empty and checks
    /// that the file still exists on disk.
    /// </summary>
    private string fileName = string.Empty;
    /// <summary>
    /// Text built up by RunImport, one line per failing code, and replaced by a summary message
    /// when nothing failed. btnReport shows it, and StartImport clears it before each run.
    /// </summary>
    private string errorLog = string.Empty;
    /// <summary>
    /// Passed as the last argument of the audit entry written at the end of each run. The form
    /// itself never sets it.
    /// </summary>
    public string operatorName = string.Empty;

    /// <summary>
    /// Shared command builder for the item writes and the existence check. RunImport builds one
    /// command at a time on it, so the helper lookups use their own QueryRunner instances instead.
    /// </summary>
    private QueryRunner queryRunner;
    private JournalWriter3 journalWriter;
    private AppDataService appDataService;
    /// <summary>
    /// The open workbook, or null when none is open. A failed open and both reset paths set it back
    /// to null, so the next run opens the file again.
    /// </summary>
    private WorkbookReader workbookReader;
    /// <summary>
    /// Worker running RunImport, kept so that the cancel path can abort it.
    /// </summary>
    private Thread importThread;

    /// <summary>
    /// True from StartImport until the run ends or is cancelled. Form_FormClosing refuses to close
    /// the form while it is set.
    /// </summary>
    private bool isImporting;
    private PriceCalculator3 priceCalculator;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnBrowse;
    private DevExpress.XtraEditors.TextEdit txtFilePath;
    private DevExpress.XtraEditors.LabelControl lblFilePath;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private DevExpress.XtraEditors.ComboBoxEdit cboSheet;
    private DevExpress.XtraEditors.LabelControl lblSheet;
    private DevExpress.XtraEditors.CheckEdit chkIncludeFirstRow;
    private DevExpress.XtraEditors.LabelControl lblIncludeFirstRow;
    private DevExpress.XtraEditors.SimpleButton btnImport;
    private DevExpress.XtraEditors.ProgressBarControl progressBar;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnReport;
    private DevExpress.XtraEditors.SimpleButton btnInstructions;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraEditors.LabelControl lblTitle;
    private DevExpress.XtraEditors.LabelControl lblWarning;
    private DevExpress.XtraEditors.LabelControl lblCheckExisting;
    private DevExpress.XtraEditors.CheckEdit chkCheckExisting;

    public ImportForm8()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        appDataService = new AppDataService(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);

        SetDescription();

        isImporting = false;
    }
    private void SetDescription()
    {
        lblDescription.Text = "กำหนดข้อมูลบาร์โคดสินค้า";
    }
    private void btnBrowse_Click(object sender, EventArgs e)
    {
        // Clearing the name first lets the empty-name test below detect that the dialog was
        // dismissed without a choice.
        openFileDialog.FileName = string.Empty;
        openFileDialog.Title = "โปรดเลือกไฟล์ CSV ที่ต้องการนำเข้า...";
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = "EXCEL files (*.12.1)|*.12.1|All files (*.*)|*.*";
        openFileDialog.ShowDialog();

        if (!openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            fileName = openFileDialog.FileName.Trim();
            txtFilePath.Text = fileName;
            LoadWorkbook();
        }
    }
    /// <summary>
    /// Opens fileName with a fresh WorkbookReader and lists its sheets in cboSheet. It runs on the
    /// UI thread after browsing, and on the worker when RunImport finds no open reader; in that
    /// case the error box and the list refill are marshalled through Invoke. A nonzero Open result
    /// counts as failure, and the reader is discarded so callers see null.
    /// </summary>
    private void LoadWorkbook()
    {
        workbookReader = new WorkbookReader(fileName);
        if (workbookReader.Open() != 0)
        {
            if (this.InvokeRequired) { this.Invoke(new UiAction(ShowOpenError)); }
            else { ShowOpenError(); }
            workbookReader = null;
            return;
        }
        // On the worker thread the list refill is handed to FillSheetList, which repeats the code
        // below on the UI thread, and this call returns.
        if (this.InvokeRequired)
        {
            this.Invoke(new UiAction(FillSheetList));
            return;
        }

        cboSheet.Properties.Items.Clear();
        foreach (string sheetName in workbookReader.GetSheetNames())
        {
            cboSheet.Properties.Items.Add(sheetName);
        }

        // Resets progress and hides the report button, since any earlier log belongs to a previous
        // file.
        progressBar.Position = 0;
        btnReport.Visible = false;
    }
    /// <summary>
    /// วิ่งคำสั่งนำเข้า
    /// </summary>
    private void StartImport()
    {
        // Acts as both start and cancel, and the button caption tells which. When idle, it
        // validates the file and sheet, locks the controls, switches the caption to the cancel
        // text and starts RunImport on a new thread. While a run is active, it asks for
        // confirmation and aborts the worker instead.
        string sheetName = cboSheet.Text.Trim();

        if (btnImport.Text.Equals("ยกเลิกนำเข้าข้อมูล"))
        {
            if (MessageBox.Show("ยกเลิกการนำเข้าข้อมูล ใช้หรือไม่ ?", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Rows already executed before the abort stay written. ResetAfterCancel then
                // re-enables the controls and closes the workbook.
                importThread.Abort();
                importThread = null;
                isImporting = false;
                ResetAfterCancel();
            }
            return;
        }
        if (fileName.Equals(string.Empty))
        {
            MessageBox.Show("กรุณาระบุแหล่งที่อยู่ของข้อมูลที่ต้องการนำเข้า.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The file may have been moved or deleted since it was browsed.
        if (!File.Exists(fileName))
        {
            MessageBox.Show("ไม่พบที่อยู่ของไฟล์ข้อมูล เลือกแหล่งข้อมูลใหม่.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (sheetName.Equals(string.Empty))
        {
            MessageBox.Show("กรุณาระบุรายการที่ต้องการนำเข้าข้อมูล.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        errorLog = string.Empty;

        // The import button stays enabled, unlike browse and close, because pressing it again is
        // how a run is cancelled.
        btnImport.Enabled = this.Enabled;
        btnClose.Enabled = false;
        btnBrowse.Enabled = false;
        btnImport.Text = "ยกเลิกนำเข้าข้อมูล";
        chkIncludeFirstRow.Enabled = false;
        cboSheet.Enabled = false;

        // Set before the thread starts, so closing the form is blocked from the first row.
        isImporting = true;
        importThread = new Thread(new ThreadStart(RunImport));
        importThread.Start();
    }
    /// <summary>
    /// Worker body. It opens the workbook if needed, walks the chosen sheet row by row, reads and
    /// normalises the cells, then writes each row that has a non-blank code. A read failure stops
    /// the whole run, while a database failure only logs the code and moves on. It ends by writing
    /// the audit entry and invoking OnImportDone.
    /// </summary>
    private void RunImport()
    {
        ICell cell;
        int row;
        ISheet sheet;
        double rowCounter, totalRows, progressrate;
        int existsResult;
        int startRow;

        string code, column1, column2, column3, column4, column5, column6, column7, column8, column9, column10, column11, column12, column13, column14;
        string column15, column16, column17, column18, column19, column20;
        decimal logo;
        string itemType, taxType, vatCode;
        decimal taxRate;
        string column26, column27, column28, column29, column30, column31, column32, column33, column34, column35;

        rowCounter = 0;
        progressrate = 0;
        existsResult = -1;

        // The reader is null after an earlier run or cancel closed it, so reopening here reuses
        // fileName. If the reopen still fails, the controls are reset and the run ends without
        // touching the database.
        if (workbookReader == null) { LoadWorkbook(); }
        if (workbookReader == null)
        {
            isImporting = false;
            if (this.InvokeRequired) { this.Invoke(new UiAction(ResetAfterCancel)); }
            return;
        }

        #region อ่านค่าจาก Excel ลงตัวแปร ก่อนส่งไปบันทึกลง table

        // Read from the worker thread. StartImport disabled the combo and the first-row checkbox,
        // so their values stay fixed during the run.
        string selectedSheet = cboSheet.Text.Trim();
        sheet = workbookReader.GetSheet(selectedSheet);
        // LastRowNum is zero-based, so adding one gives the row count; for example, LastRowNum 9
        // gives 10 rows.
        totalRows = sheet.LastRowNum + 1;
        startRow = 0;
        // When unchecked, row 0 is treated as headers and skipped.
        if (!chkIncludeFirstRow.Checked) { startRow = 1; }

        for (row = startRow; row < totalRows; row++)
        {
            rowCounter++;
            try
            {
                // Progress counts visited rows, including rows skipped for a blank code. For
                // example, 10 rows with the header skipped visit rows 1 to 9, so the bar ends at 9
                // / 10 * 100 = 90 before OnImportDone resets it.
                progressrate = (rowCounter / totalRows) * 100;
            }
            catch (Exception)
            {
                progressrate = 1;
            }
            UpdateProgress(Convert.ToInt32(progressrate));

            #region อ่านค่าจาก Excel

            // Every variable is reset for each row, so an absent cell leaves a default instead of
            // the previous row's value. The StringTable defaults are the fallbacks the validation
            // below compares against.
            code = string.Empty;
            column1 = string.Empty;
            column2 = string.Empty;
            column3 = string.Empty;
            column4 = string.Empty;
            column5 = string.Empty;
            column6 = string.Empty;
            column7 = string.Empty;
            column8 = string.Empty;
            column9 = string.Empty;
            column10 = string.Empty;
            column11 = string.Empty;
            column12 = string.Empty;
            column13 = string.Empty;
            column14 = string.Empty;
            column15 = string.Empty;
            column16 = string.Empty;
            column17 = string.Empty;
            column18 = string.Empty;
            column19 = string.Empty;
            column20 = string.Empty;
            logo = 0;
            taxType = StringTable.ains(1114669486);
            vatCode = null;
            taxRate = 0;
            column26 = StringTable.ains(1114840175);
            column27 = string.Empty;
            column29 = string.Empty;
            column30 = string.Empty;
            column31 = string.Empty;
            column32 = string.Empty;
            column33 = string.Empty;
            column34 = string.Empty;
            column35 = StringTable.ains(1114930825);
            column28 = string.Empty;
            itemType = StringTable.ains(1114840992);

            try
            {
                // Cells 0–20 are read as text, 21 and 25 as numbers, and 22 and 26–35 as trimmed
                // text. A missing cell keeps its default. A missing row makes GetRow return null,
                // and reading a cell of another type throws; both land in the catch below.
                cell = sheet.GetRow(row).GetCell(0);
                if (cell != null) { code = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(1);
                if (cell != null) { column1 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(2);
                if (cell != null) { column2 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(3);
                if (cell != null) { column3 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(4);
                if (cell != null) { column4 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(5);
                if (cell != null) { column5 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(6);
                if (cell != null) { column6 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(7);
                if (cell != null) { column7 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(8);
                if (cell != null) { column8 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(9);
                if (cell != null) { column9 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(10);
                if (cell != null) { column10 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(11);
                if (cell != null) { column11 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(12);
                if (cell != null) { column12 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(13);
                if (cell != null) { column13 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(14);
                if (cell != null) { column14 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(15);
                if (cell != null) { column15 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(16);
                if (cell != null) { column16 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(17);
                if (cell != null) { column17 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(18);
                if (cell != null) { column18 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(19);
                if (cell != null) { column19 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(20);
                if (cell != null) { column20 = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(21);
                if (cell != null) { logo = Convert.ToDecimal(cell.NumericCellValue); }

                cell = sheet.GetRow(row).GetCell(22);
                if (cell != null) { itemType = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(23);
                if (cell != null) { taxType = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(24);
                if (cell != null) { vatCode = cell.StringCellValue; }

                cell = sheet.GetRow(row).GetCell(25);
                if (cell != null) { taxRate = Convert.ToDecimal(cell.NumericCellValue); }

                cell = sheet.GetRow(row).GetCell(26);
                if (cell != null) { column26 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(27);
                if (cell != null) { column27 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(28);
                if (cell != null) { column28 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(29);
                if (cell != null) { column29 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(30);
                if (cell != null) { column30 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(31);
                if (cell != null) { column31 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(32);
                if (cell != null) { column32 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(33);
                if (cell != null) { column33 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(34);
                if (cell != null) { column34 = cell.StringCellValue.Trim(); }

                cell = sheet.GetRow(row).GetCell(35);
                if (cell != null) { column35 = cell.StringCellValue.Trim(); }
            }
            catch (Exception ex)
            {
                // One read failure ends the whole run. The error is logged with whatever code was
                // read so far, OnReadError resets the form, and the audit entry at the end is not
                // written. Rows saved before this one stay in the database.
                errorLog = errorLog + "รหัส [" + code + "] มีข้อผิดพลาด = " + ex.Message + "\n";
                if (this.InvokeRequired)
                {
                    // OnReadError clears isImporting so the form can close again.
                    this.Invoke(new UiAction(OnReadError));
                }
                return;
            }

            #endregion

            #region ตรวจสอบข้อมูลที่นำเข้าจาก Excel
            // Rows with a blank code are skipped with no write and no log line.
            code = code.Trim();
            if (!code.Equals(string.Empty))
            {
                existsResult = -1;
                // With the box unchecked, existsResult stays -1, so every row goes down the insert
                // branch.
                if (chkCheckExisting.Checked)
                {
                    existsResult = CheckItemExists(code);
                }

                // Caps this value at 300; for example, 450 becomes 300, while negative values pass
                // unchanged.
                if (logo > 300M)
                {
                    logo = 300M;
                }

                // Any non-empty value outside the four accepted ones falls back to the default
                // this field was reset to. An empty value is kept as empty.
                if (!string.IsNullOrEmpty(column26) && !(column26 == StringTable.ains(1114840175)) && !(column26 == StringTable.ains(1114841839)) && !(column26 == StringTable.ains(1114841753)) && !(column26 == StringTable.ains(1114841733)))
                {
                    column26 = StringTable.ains(1114840175);
                }

                // The type-based tax checks below run only when an item type is present. With an
                // empty type, taxType, vatCode and taxRate go on as read.
                if (!string.IsNullOrEmpty(itemType))
                {
                    itemType = itemType.ToUpper();

                    if (!string.IsNullOrEmpty(taxType))
                    {
                        int parsedTaxType;
                        // A tax type must be a whole number no greater than 3. Text such as "A" or
                        // a value such as "5" is replaced by the default.
                        if (!int.TryParse(taxType, out parsedTaxType))
                        {
                            taxType = StringTable.ains(1114669486);
                        }
                        else if (Convert.ToDecimal(taxType) > 3M)
                        {
                            taxType = StringTable.ains(1114669486);
                        }
                    }

                    // Each of the four known types clears vatCode and taxRate unless taxType is
                    // the one value that keeps a VAT code. Three of these types also map one other
                    // tax value to the default. An unknown type resets the type, tax type, VAT
                    // code and rate together.
                    if (itemType == StringTable.ains(1114930819))
                    {
                        if (taxType != StringTable.ains(1114674242))
                        {
                            vatCode = string.Empty;
                            taxRate = 0M;
                        }
                        if (taxType == StringTable.ains(1114680445))
                        {
                            taxType = StringTable.ains(1114669486);
                        }
                    }
                    else if (itemType == StringTable.ains(1114930865))
                    {
                        if (taxType != StringTable.ains(1114674242))
                        {
                            vatCode = string.Empty;
                            taxRate = 0M;
                        }
                    }
                    else if (itemType == StringTable.ains(1114930863))
                    {
                        if (taxType != StringTable.ains(1114674242))
                        {
                            vatCode = string.Empty;
                            taxRate = 0M;
                        }
                        if (taxType == StringTable.ains(1114680445))
                        {
                            taxType = StringTable.ains(1114669486);
                        }
                    }
                    else if (itemType == StringTable.ains(1114931037))
                    {
                        if (taxType != StringTable.ains(1114674242))
                        {
                            vatCode = string.Empty;
                            taxRate = 0M;
                        }
                        if (taxType == StringTable.ains(1114680445))
                        {
                            taxType = StringTable.ains(1114669486);
                        }
                    }
                    else
                    {
                        taxType = StringTable.ains(1114669486);
                        vatCode = string.Empty;
                        itemType = StringTable.ains(1114840992);
                        taxRate = 0M;
                    }

                    // Sets the case to an initial capital followed by lower case, for example
                    // "ABC" becomes "Abc". This runs after all comparisons on the upper-cased
                    // text.
                    itemType = itemType.Substring(0, 1).ToUpper() + itemType.Substring(1).ToLower();
                }

                // Applies only to that tax value when a VAT code is given. The code picks the rate
                // (0, 11 or 12). An unknown code is cleared, but the rate read from cell 25 is
                // kept and still written below.
                if (taxType == StringTable.ains(1114674242) && !string.IsNullOrEmpty(vatCode))
                {
                    vatCode = vatCode.Trim();

                    if (vatCode.Equals(StringTable.ains(1114669486)))
                    {
                        taxRate = 0M;
                    }
                    else if (vatCode.Equals(StringTable.ains(1114922730)))
                    {
                        taxRate = 11M;
                    }
                    else if (vatCode.Equals(StringTable.ains(1114752352)) || vatCode.Equals(StringTable.ains(1114922723)))
                    {
                        taxRate = 12M;
                    }
                    else
                    {
                        vatCode = string.Empty;
                    }
                }

                // Keeps at most 10 characters; for example, a 14-character value loses its last 4.
                if (column35.Length > 10)
                {
                    column35 = column35.Substring(0, 10);
                }

                // existsResult is 1 only when CheckItemExists found the code. The value -1 covers
                // both an unchecked box and a failed query, so those rows are inserted.
                if (existsResult > 0)
                {
                    ///////    UPDATE    ///////
                    queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.ains(1114743022));

                    queryRunner.SetValue(StringTable.ains(1114749281), code);
                    queryRunner.SetValue(StringTable.ains(1114687429), "A");
                    queryRunner.SetValue(StringTable.ains(1114646133), column1.Trim());
                    queryRunner.SetValue(StringTable.ains(1114768472), column2.Trim());
                    queryRunner.SetValue(StringTable.ains(1114768469), column3.Trim());
                    queryRunner.SetValue(StringTable.ains(1114845087), column4.Trim());
                    queryRunner.SetValue(StringTable.ains(1114845070), column6.Trim());
                    queryRunner.SetValue(StringTable.ains(1114835251), column5.Trim());
                    queryRunner.SetValue(StringTable.ains(1114769311), column7.Trim());
                    queryRunner.SetValue(StringTable.ains(1114834565), column8.Trim());
                    queryRunner.SetValue(StringTable.ains(1114769323), column12.Trim());
                    queryRunner.SetValue(StringTable.ains(1114681173), AppSettings.LocalCurrency);
                    queryRunner.SetValue(StringTable.ains(1114844212), column9.Trim());
                    queryRunner.SetValue(StringTable.ains(1114844263), column10.Trim());
                    queryRunner.SetValue(StringTable.ains(1114844165), column11.Trim());
                    queryRunner.SetValue(StringTable.ains(1114833832), column13.Trim());
                    queryRunner.SetValue(StringTable.ains(1114680024), column14.Trim());
                    queryRunner.SetValue(StringTable.ains(1114911170), column20.Trim());
                    queryRunner.SetValue(StringTable.ains(1114839554), logo);
                    queryRunner.SetValue(StringTable.ains(1114839682), itemType.Trim());
                    // An empty flag column is stored as "I". Otherwise tzFlag first adds the value
                    // to its lookup table, and the possibly truncated value is stored. The helpers
                    // use their own runners, so this command stays intact while they run.
                    if (!column17.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114749184), tzFlag(column17));
                    }
                    else
                    {
                        queryRunner.SetValue(StringTable.ains(1114749184), "I");
                    }

                    // Empty type or structure columns are not set at all, so an update leaves the
                    // stored values as they were.
                    if (!column15.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114839651), tzType(column15));
                    }

                    if (!column16.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114839571), tzStructure(column16));
                    }

                    if (!column18.Trim().Equals(string.Empty))
                    {
                        // The date text is parsed with Convert.ToDateTime in the current culture.
                        // An empty column stores a database null.
                        queryRunner.SetValue(StringTable.ains(1114839917), Convert.ToDateTime(column18.Trim()));
                    }
                    else
                    {
                        queryRunner.SetValue(StringTable.ains(1114839917), DBNull.Value);
                    }

                    if (!column19.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114839700), category(column19.Trim()));
                    }
                    else
                    {
                        queryRunner.SetValue(StringTable.ains(1114839700), DBNull.Value);
                    }
                    queryRunner.SetValue(StringTable.ains(1114839729), taxType);
                    // The rate is stored only with the tax value that keeps a VAT code; any other
                    // tax type writes zero, whatever was read.
                    queryRunner.SetValue(StringTable.ains(1114839714), taxType == StringTable.ains(1114674242) ? taxRate : decimal.Zero);
                    queryRunner.SetValue(StringTable.ains(1114773093), vatCode);
                    queryRunner.SetValue(StringTable.ains(1114839822), column26);
                    // Empty optional text columns are stored as null rather than as empty strings.
                    queryRunner.SetValue(StringTable.ains(1114839656), column27 == string.Empty ? null : column27);
                    queryRunner.SetValue(StringTable.ains(1114839889), column28 == string.Empty ? null : column28);
                    queryRunner.SetValue(StringTable.ains(1114839869), column29 == string.Empty ? null : column29);
                    queryRunner.SetValue(StringTable.ains(1114839850), column30 == string.Empty ? null : column30);
                    queryRunner.SetValue(StringTable.ains(1114840025), column31 == string.Empty ? null : column31);
                    queryRunner.SetValue(StringTable.ains(1114840011), column32 == string.Empty ? null : column32);
                    queryRunner.SetValue(StringTable.ains(1114839883), column33 == string.Empty ? null : column33);
                    queryRunner.SetValue(StringTable.ains(1114839931), column34 == string.Empty ? null : column34);
                    queryRunner.SetValue(StringTable.ains(1114840007), column35 == string.Empty ? null : column35);

                    // Limits the update to the row whose key equals this code.
                    queryRunner.AddWhere(StringTable.ains(1114749281), "=", code, string.Empty);
                }
                else
                {
                    ///////     INSERT     ///////
                    queryRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114743022));

                    queryRunner.SetValue(StringTable.ains(1114749281), code);
                    queryRunner.SetValue(StringTable.ains(1114687429), "A");
                    queryRunner.SetValue(StringTable.ains(1114646133), column1.Trim());
                    queryRunner.SetValue(StringTable.ains(1114768472), column2.Trim());
                    queryRunner.SetValue(StringTable.ains(1114768469), column3.Trim());
                    queryRunner.SetValue(StringTable.ains(1114845087), column4.Trim());
                    queryRunner.SetValue(StringTable.ains(1114845070), column6.Trim());
                    queryRunner.SetValue(StringTable.ains(1114835251), column5.Trim());
                    queryRunner.SetValue(StringTable.ains(1114769311), column7.Trim());
                    queryRunner.SetValue(StringTable.ains(1114834565), column8.Trim());
                    queryRunner.SetValue(StringTable.ains(1114769323), column12.Trim());
                    queryRunner.SetValue(StringTable.ains(1114681173), AppSettings.LocalCurrency);
                    queryRunner.SetValue(StringTable.ains(1114844212), column9.Trim());
                    queryRunner.SetValue(StringTable.ains(1114844263), column10.Trim());
                    queryRunner.SetValue(StringTable.ains(1114844165), column11.Trim());
                    queryRunner.SetValue(StringTable.ains(1114833832), column13.Trim());
                    queryRunner.SetValue(StringTable.ains(1114680024), column14.Trim());
                    queryRunner.SetValue(StringTable.ains(1114911170), column20.Trim());
                    queryRunner.SetValue(StringTable.ains(1114839682), itemType);
                    queryRunner.SetValue(StringTable.ains(1114839801), StringTable.ains(1114675194));
                    queryRunner.SetValue(StringTable.ains(1114839554), logo);
                    if (!column17.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114749184), tzFlag(column17));
                    }
                    else
                    {
                        queryRunner.SetValue(StringTable.ains(1114749184), "I");
                    }
                    if (!column15.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114839651), tzType(column15));
                    }
                    if (!column16.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114839571), tzStructure(column16));
                    }
                    if (!column18.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114839917), Convert.ToDateTime(column18.Trim()));
                    }
                    else
                    {
                        queryRunner.SetValue(StringTable.ains(1114839917), DBNull.Value);
                    }
                    if (!column19.Trim().Equals(string.Empty))
                    {
                        queryRunner.SetValue(StringTable.ains(1114839700), category(column19.Trim()));
                    }
                    else
                    {
                        queryRunner.SetValue(StringTable.ains(1114839700), DBNull.Value);
                    }
                    queryRunner.SetValue(StringTable.ains(1114839729), taxType);
                    queryRunner.SetValue(StringTable.ains(1114839714), taxType == StringTable.ains(1114674242) ? taxRate : decimal.Zero);
                    queryRunner.SetValue(StringTable.ains(1114773093), vatCode);
                    queryRunner.SetValue(StringTable.ains(1114839822), column26);
                    queryRunner.SetValue(StringTable.ains(1114839656), column27 == string.Empty ? null : column27);
                    queryRunner.SetValue(StringTable.ains(1114839889), column28 == string.Empty ? null : column28);
                    queryRunner.SetValue(StringTable.ains(1114839869), column29 == string.Empty ? null : column29);
                    queryRunner.SetValue(StringTable.ains(1114839850), column30 == string.Empty ? null : column30);
                    queryRunner.SetValue(StringTable.ains(1114840025), column31 == string.Empty ? null : column31);
                    queryRunner.SetValue(StringTable.ains(1114840011), column32 == string.Empty ? null : column32);
                    queryRunner.SetValue(StringTable.ains(1114839883), column33 == string.Empty ? null : column33);
                    queryRunner.SetValue(StringTable.ains(1114839931), column34 == string.Empty ? null : column34);
                    queryRunner.SetValue(StringTable.ains(1114840007), column35 == string.Empty ? null : column35);
                }

                try
                {
                    // Only DatabaseException is caught here. Its message is logged against the
                    // code and the loop continues with the next row.
                    queryRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    errorLog = errorLog + "รหัส [" + code + "] มีข้อผิดพลาด = " + ex.Message + "\n";
                }
            }
            #endregion
        }
        #endregion

        // An empty log means no row failed, and the message then reports completion. It reports
        // that no data was found when the loop visited no rows, for example a sheet with only a
        // header row and the box unchecked.
        if (errorLog.Trim().Equals(string.Empty))
        {
            errorLog = "พบข้อผิดพลาด: ดำเนินการเรียบร้อย";
            if (rowCounter <= 0)
            {
                errorLog = "พบข้อผิดพลาด: ไม่พบข้อมูลที่ต้องการนำเข้าสู่ฐานข้อมูล.";
            }
        }

        // The audit entry is written once per finished run, whether or not rows failed.
        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Item, string.Empty, StringTable.ains(1114931031), NoOpHelper.AuditSource.eRequestSucceeded, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, operatorName);

        // Cleared before the UI reset, so the form may close as soon as the completion message is
        // shown.
        isImporting = false;
        if (this.InvokeRequired)
        {
            this.Invoke(new UiAction(OnImportDone));
        }
    }
    /// <summary>
    /// ตรวจสอบความมีตัวตน
    /// -1: Not Init.
    /// 1 : ข้อมูลซ้ำ
    /// </summary>
    private int CheckItemExists(string itemCode)
    {
        // Returns 1 when a row with this code exists and -1 otherwise. A positive Query result
        // returns -1 before the table is read, so the caller then inserts. It sets the SQL and a
        // parameter on the shared runner, which is why RunImport calls it before Begin for the
        // row.
        int result = -1;
        DataTable table = null;
        queryRunner.SetSql(StringTable.ains(1114931049));
        queryRunner.AddParameter(StringTable.ains(1114749281), itemCode);

        if (queryRunner.Query(StringTable.ains(1114743022), ref table, true) > 0) { return result; }

        if (table.Rows.Count > 0) { result = 1; }

        return result;
    }


    #region Member Functions

    /// <summary>
    /// Adds the value as a row, with fixed second and third fields, to the same table the items are
    /// written to, and returns the value for the item's field. Values over 40 characters are cut to
    /// their first 39: a 45-character value becomes 39, while exactly 40 stays 40. Any insert
    /// failure is swallowed, so it never stops the row.
    /// </summary>
    private string category(string Type)
    {
        string result = Type;
        if (Type.Length > 40)
        {
            result = Type.Substring(0, 39);
        }

        QueryRunner cogeneral = new QueryRunner(ConfigValues.Session);
        cogeneral.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114743022));
        cogeneral.SetValue(StringTable.ains(1114749281), result);
        cogeneral.SetValue(StringTable.ains(1114687429), StringTable.ains(1114840329));
        cogeneral.SetValue(StringTable.ains(1114911077), 0);
        cogeneral.SetValue(StringTable.ains(1114646133), result);

        try { cogeneral.Execute(); }
        catch (Exception) { }

        cogeneral = null;
        return result;
    }
    /// <summary>
    /// Follows the same pattern for the type lookup table. It truncates as category does, inserts
    /// the value as both key and name, ignores failures and returns the value.
    /// </summary>
    private string tzType(string Type)
    {
        string result = Type;
        if (Type.Length > 40)
        {
            result = Type.Substring(0, 39);
        }

        QueryRunner cogeneral = new QueryRunner(ConfigValues.Session);
        cogeneral.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114749244));
        cogeneral.SetValue(StringTable.ains(1114749281), result);
        cogeneral.SetValue(StringTable.ains(1114844249), result);

        try { cogeneral.Execute(); }
        catch (Exception) { }

        cogeneral = null;
        return result;
    }
    /// <summary>
    /// Same as tzType, but for the structure lookup table.
    /// </summary>
    private string tzStructure(string Type)
    {
        string result = Type;
        if (Type.Length > 40)
        {
            result = Type.Substring(0, 39);
        }

        QueryRunner cogeneral = new QueryRunner(ConfigValues.Session);
        cogeneral.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114749216));
        cogeneral.SetValue(StringTable.ains(1114749281), result);
        cogeneral.SetValue(StringTable.ains(1114844281), result);

        try { cogeneral.Execute(); }
        catch (Exception) { }

        cogeneral = null;
        return result;
    }
    /// <summary>
    /// Uses the same truncation, but the second field receives the untruncated input. The key gets
    /// the truncated value, which is also what the caller stores.
    /// </summary>
    private string tzFlag(string Type)
    {
        string result = Type;
        if (Type.Length > 40)
        {
            result = Type.Substring(0, 39);
        }

        QueryRunner cItem = new QueryRunner(ConfigValues.Session);
        cItem.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114749212));
        cItem.SetValue(StringTable.ains(1114749184), result);
        cItem.SetValue(StringTable.ains(1114841435), Type);

        try { cItem.Execute(); }
        catch (Exception) { }

        cItem = null;
        return result;
    }
    #endregion


    #region delegates
    /// <summary>
    /// Parameterless delegate used with Invoke to run UI updates from the worker.
    /// </summary>
    private delegate void UiAction();
    /// <summary>
    /// UI-thread copy of the sheet-list refill in LoadWorkbook, reached when LoadWorkbook runs on
    /// the worker.
    /// </summary>
    private void FillSheetList()
    {
        cboSheet.Properties.Items.Clear();
        foreach (string sheetName in workbookReader.GetSheetNames())
        {
            cboSheet.Properties.Items.Add(sheetName);
        }

        progressBar.Position = 0;
        btnReport.Visible = false;
    }
    /// <summary>
    /// Shows the reader's own error text and clears the path box; fileName keeps the old path.
    /// </summary>
    private void ShowOpenError()
    {
        MessageBox.Show(workbookReader.GetErrorMessage(), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        txtFilePath.Text = string.Empty;
    }
    /// <summary>
    /// Clears the running flag before resetting, because the read-error path returns without
    /// reaching the end of RunImport.
    /// </summary>
    private void OnReadError()
    {
        isImporting = false;
        ResetAfterCancel();
    }
    private void OnImportDone()
    {
        ResetAfterImport();
    }
    // Update ProgressBar
    private delegate void ProgressCallback(int p0);
    /// <summary>
    /// Re-invokes itself on the UI thread when called from the worker. Refresh repaints at once, so
    /// the bar moves during long runs.
    /// </summary>
    private void UpdateProgress(int Percent)
    {
        if (this.progressBar.InvokeRequired)
        {
            ProgressCallback d = new ProgressCallback(UpdateProgress);
            // Perform the delegation :
            Invoke(d, new object[] { Percent });
        }
        else
        {
            progressBar.Position = Percent;
            this.Refresh();
        }
    }
    #endregion


    #region Events

    /// <summary>
    /// Restores the controls, closes and releases the reader, then reports the cancellation. It
    /// serves the cancel button, a read error and a failed reopen. A throwing Close3 or a null
    /// reader is swallowed, so the message still shows.
    /// </summary>
    private void ResetAfterCancel()
    {
        btnImport.Enabled = true;
        btnClose.Enabled = true;
        btnBrowse.Enabled = true;
        btnReport.Visible = true;
        btnImport.Text = StringTable.ains(1114660336);
        progressBar.Position = 0;

        chkIncludeFirstRow.Enabled = true;
        cboSheet.Enabled = true;
        try
        {
            workbookReader.Close3();
            workbookReader = null;
        }
        catch (Exception) { }

        MessageBox.Show(this, "ยกเลิกการนำเข้าข้อมูล.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    /// <summary>
    /// Does the same restore as ResetAfterCancel for a completed run, also clears isImporting, and
    /// shows the completion box. The summary text stays in errorLog for the report button.
    /// </summary>
    private void ResetAfterImport()
    {
        btnImport.Enabled = true;
        btnClose.Enabled = true;
        btnBrowse.Enabled = true;
        btnReport.Visible = true;
        btnImport.Text = StringTable.ains(1114660336);
        progressBar.Position = 0;

        chkIncludeFirstRow.Enabled = true;
        cboSheet.Enabled = true;

        isImporting = false;
        try
        {
            workbookReader.Close3();
            workbookReader = null;
        }
        catch (Exception) { }

        MessageBox.Show(this, "จัดทำและนำเข้าข้อมูลเรียบร้อย.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    private void btnImport_Click(object sender, EventArgs e)
    {
        StartImport();
    }
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Blocks every close while a run is active, including the one from the close button.
        if (isImporting) { e.Cancel = true; }
    }
    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }
    private void btnReport_Click(object sender, EventArgs e)
    {
        // Shows the log from the last run; both reset paths make this button visible.
        InfoDialog reportDialog = new InfoDialog("รายงานสรุปผลการจัดทำและนำเข้าข้อมูล.", errorLog);
        reportDialog.ShowDialog();
    }
    private void Form_Load(object sender, EventArgs e)
    {
        // Sets the description again on load, as the constructor does.
        SetDescription();
    }
    private void btnInstructions_Click(object sender, EventArgs e)
    {
        // Passes the path of a PDF in the application's startup folder to
        // ValueConverter.FormatAmount.
        ValueConverter.FormatAmount(Application.StartupPath + "\\velvatix_instruction_import_item.pdf");
    }
    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// Designer layout. The path box is read-only, so paths come only from the browse dialog. The
    /// sheet combo hides its text editor, so only listed sheets can be picked. The warning label
    /// and the report button start hidden. Handlers for the buttons, Load and FormClosing are wired
    /// here.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm8));
        this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
        this.lblFilePath = new DevExpress.XtraEditors.LabelControl();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.cboSheet = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblSheet = new DevExpress.XtraEditors.LabelControl();
        this.chkIncludeFirstRow = new DevExpress.XtraEditors.CheckEdit();
        this.lblIncludeFirstRow = new DevExpress.XtraEditors.LabelControl();
        this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
        this.lblDescription = new DevExpress.XtraEditors.LabelControl();
        this.lblTitle = new DevExpress.XtraEditors.LabelControl();
        this.lblWarning = new DevExpress.XtraEditors.LabelControl();
        this.btnInstructions = new DevExpress.XtraEditors.SimpleButton();
        this.btnReport = new DevExpress.XtraEditors.SimpleButton();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnImport = new DevExpress.XtraEditors.SimpleButton();
        this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
        this.lblCheckExisting = new DevExpress.XtraEditors.LabelControl();
        this.chkCheckExisting = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboSheet.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIncludeFirstRow.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCheckExisting.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // txtFilePath
        // 
        this.txtFilePath.Location = new System.Drawing.Point(99, 267);
        this.txtFilePath.Name = StringTable.ains(1114740248);
        this.txtFilePath.Properties.ReadOnly = true;
        this.txtFilePath.Size = new System.Drawing.Size(244, 20);
        this.txtFilePath.TabIndex = 9;
        // 
        // lblFilePath
        // 
        this.lblFilePath.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFilePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblFilePath.Location = new System.Drawing.Point(11, 270);
        this.lblFilePath.Name = StringTable.ains(1114685097);
        this.lblFilePath.Size = new System.Drawing.Size(85, 13);
        this.lblFilePath.TabIndex = 21;
        this.lblFilePath.Text = StringTable.ains(1114740232);
        // 
        // cboSheet
        // 
        this.cboSheet.Location = new System.Drawing.Point(99, 293);
        this.cboSheet.Name = StringTable.ains(1114918191);
        this.cboSheet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboSheet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.cboSheet.Size = new System.Drawing.Size(156, 20);
        this.cboSheet.TabIndex = 22;
        // 
        // lblSheet
        // 
        this.lblSheet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSheet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSheet.Location = new System.Drawing.Point(11, 296);
        this.lblSheet.Name = StringTable.ains(1114676483);
        this.lblSheet.Size = new System.Drawing.Size(85, 13);
        this.lblSheet.TabIndex = 23;
        this.lblSheet.Text = StringTable.ains(1114918361);
        // 
        // chkIncludeFirstRow
        // 
        this.chkIncludeFirstRow.Location = new System.Drawing.Point(97, 319);
        this.chkIncludeFirstRow.Name = StringTable.ains(1114909028);
        this.chkIncludeFirstRow.Properties.Caption = string.Empty;
        this.chkIncludeFirstRow.Size = new System.Drawing.Size(56, 19);
        this.chkIncludeFirstRow.TabIndex = 24;
        // 
        // lblIncludeFirstRow
        // 
        this.lblIncludeFirstRow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblIncludeFirstRow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblIncludeFirstRow.Location = new System.Drawing.Point(11, 322);
        this.lblIncludeFirstRow.Name = StringTable.ains(1114676699);
        this.lblIncludeFirstRow.Size = new System.Drawing.Size(85, 13);
        this.lblIncludeFirstRow.TabIndex = 25;
        this.lblIncludeFirstRow.Text = StringTable.ains(1114918347);
        // 
        // progressBar
        // 
        this.progressBar.Location = new System.Drawing.Point(46, 373);
        this.progressBar.Name = StringTable.ains(1114851870);
        this.progressBar.Size = new System.Drawing.Size(381, 18);
        this.progressBar.TabIndex = 28;
        // 
        // lblDescription
        // 
        this.lblDescription.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDescription.Location = new System.Drawing.Point(12, 34);
        this.lblDescription.Name = StringTable.ains(1114637205);
        this.lblDescription.Size = new System.Drawing.Size(453, 176);
        this.lblDescription.TabIndex = 35;
        this.lblDescription.Text = StringTable.ains(1114663959);
        // 
        // lblTitle
        // 
        this.lblTitle.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTitle.Location = new System.Drawing.Point(12, 9);
        this.lblTitle.Name = StringTable.ains(1114684504);
        this.lblTitle.Size = new System.Drawing.Size(226, 19);
        this.lblTitle.TabIndex = 34;
        this.lblTitle.Text = StringTable.ains(1114930990);
        // 
        // lblWarning
        // 
        this.lblWarning.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblWarning.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblWarning.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblWarning.Location = new System.Drawing.Point(12, 222);
        this.lblWarning.Name = StringTable.ains(1114909630);
        this.lblWarning.Size = new System.Drawing.Size(453, 31);
        this.lblWarning.TabIndex = 37;
        this.lblWarning.Text = StringTable.ains(1114909612);
        this.lblWarning.Visible = false;
        // 
        // btnInstructions
        // 
        this.btnInstructions.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnInstructions.Appearance.Options.UseFont = true;
        this.btnInstructions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114908841))));
        this.btnInstructions.Location = new System.Drawing.Point(12, 459);
        this.btnInstructions.Name = StringTable.ains(1114909023);
        this.btnInstructions.Size = new System.Drawing.Size(127, 30);
        this.btnInstructions.TabIndex = 36;
        this.btnInstructions.Text = StringTable.ains(1114917470);
        this.btnInstructions.Click += new System.EventHandler(this.btnInstructions_Click);
        // 
        // btnReport
        // 
        this.btnReport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114795151))));
        this.btnReport.Location = new System.Drawing.Point(246, 459);
        this.btnReport.Name = StringTable.ains(1114795187);
        this.btnReport.Size = new System.Drawing.Size(127, 30);
        this.btnReport.TabIndex = 30;
        this.btnReport.Text = StringTable.ains(1114795169);
        this.btnReport.Visible = false;
        this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
        // 
        // btnClose
        // 
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(379, 459);
        this.btnClose.Name = StringTable.ains(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 30);
        this.btnClose.TabIndex = 29;
        this.btnClose.Text = StringTable.ains(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // btnImport
        // 
        this.btnImport.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnImport.Appearance.Options.UseFont = true;
        this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114663999))));
        this.btnImport.Location = new System.Drawing.Point(189, 409);
        this.btnImport.Name = StringTable.ains(1114642899);
        this.btnImport.Size = new System.Drawing.Size(95, 32);
        this.btnImport.TabIndex = 26;
        this.btnImport.Text = StringTable.ains(1114660336);
        this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
        // 
        // btnBrowse
        // 
        this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114664146))));
        this.btnBrowse.Location = new System.Drawing.Point(349, 265);
        this.btnBrowse.Name = StringTable.ains(1114664188);
        this.btnBrowse.Size = new System.Drawing.Size(78, 24);
        this.btnBrowse.TabIndex = 10;
        this.btnBrowse.Text = StringTable.ains(1114664160);
        this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
        // 
        // lblCheckExisting
        // 
        this.lblCheckExisting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCheckExisting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCheckExisting.Location = new System.Drawing.Point(11, 346);
        this.lblCheckExisting.Name = StringTable.ains(1114685316);
        this.lblCheckExisting.Size = new System.Drawing.Size(85, 13);
        this.lblCheckExisting.TabIndex = 42;
        this.lblCheckExisting.Text = StringTable.ains(1114931146);
        // 
        // chkCheckExisting
        // 
        this.chkCheckExisting.Location = new System.Drawing.Point(97, 344);
        this.chkCheckExisting.Name = StringTable.ains(1114931196);
        this.chkCheckExisting.Properties.Caption = string.Empty;
        this.chkCheckExisting.Size = new System.Drawing.Size(56, 19);
        this.chkCheckExisting.TabIndex = 41;
        // 
        // ImportForm8
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 498);
        this.Controls.Add(this.lblCheckExisting);
        this.Controls.Add(this.chkCheckExisting);
        this.Controls.Add(this.lblWarning);
        this.Controls.Add(this.btnInstructions);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.btnReport);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.btnImport);
        this.Controls.Add(this.lblIncludeFirstRow);
        this.Controls.Add(this.chkIncludeFirstRow);
        this.Controls.Add(this.lblSheet);
        this.Controls.Add(this.cboSheet);
        this.Controls.Add(this.lblFilePath);
        this.Controls.Add(this.btnBrowse);
        this.Controls.Add(this.txtFilePath);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1114931182);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1114931072);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboSheet.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIncludeFirstRow.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCheckExisting.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
