/*
 * Imports rows from one sheet of an Excel workbook into database tables, in a mode chosen by the
 * constructor string: "sim", "pim" or "advance". Browsing opens the file with WorkbookReader and
 * fills the sheet combo with its sheet names. The import button checks the inputs, locks the
 * controls and starts a background thread. That thread reads each row by fixed cell positions,
 * inserts through the shared QueryRunner, collects problems in errorLog and reports progress
 * through Invoke. It ends by invoking ImportCompleted or ImportFailed on the UI thread, which
 * unlock the controls and close the reader; isImporting keeps the form open while the thread runs.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

/// <summary>
/// Work runs on one background thread at a time, and UI changes go back through Invoke, so controls
/// are touched on the UI thread.
/// </summary>
public sealed class ImportForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Parameterless callback passed to Invoke so that completion, failure and sheet-list code run
    /// on the UI thread.
    /// </summary>
    private delegate void UiCallback();
    private UiCallback completedCallback;
    private UiCallback failedCallback;

    /// <summary>
    /// Lets ProgressBarPosition pass its int argument when it re-invokes itself on the UI thread.
    /// </summary>
    private delegate void ProgressCallback(int position);
    /// <summary>
    /// Shared by getMaxSeq and both worker methods. Each statement is built with
    /// BeginCommand/SetField or SetSql/AddParameter and then executed, so building one statement
    /// must not interleave with building another.
    /// </summary>
    private QueryRunner queryRunner;
    private JournalWriter3 journalWriter;
    private AppDataService appDataService;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Empty means no file is chosen. Program_cmdProc refuses to start while it is empty, and a
    /// failed open clears it.
    /// </summary>
    private string excelFilePath = string.Empty;
    /// <summary>
    /// Set when a file is opened, then closed and set to null by ImportCompleted/ImportFailed, so
    /// the next run reopens the file from excelFilePath.
    /// </summary>
    private WorkbookReader workbookReader;
    /// <summary>
    /// Counts rows inserted by the advance worker and is reset to zero at the start of each advance
    /// run.
    /// </summary>
    private int importedCount;
    /// <summary>
    /// One of "sim", "pim" or "advance". It selects the title, prompts, tables, worker method and
    /// help file; any other value matches none of those branches.
    /// </summary>
    private string importType = string.Empty;
    /// <summary>
    /// Gathers one line per problem during a run and is shown by btnErrorLog. It is cleared when a
    /// run starts and replaced by a summary message when the run recorded nothing.
    /// </summary>
    private string errorLog = string.Empty;
    /// <summary>
    /// Passed as the last argument of the audit record written at the end of each run.
    /// </summary>
    public string auditUser = string.Empty;
    private Thread importThread;
    /// <summary>
    /// True while a worker thread runs. The worker sets it back to false before invoking the
    /// completion callback, and ImportFailed also clears it.
    /// </summary>
    private bool isImporting;
    private double rowTotal;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnBrowse;
    private DevExpress.XtraEditors.TextEdit txtFilePath;
    private DevExpress.XtraEditors.LabelControl lblFilePath;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private DevExpress.XtraEditors.ComboBoxEdit cboSheet;
    private DevExpress.XtraEditors.LabelControl lblSheet;
    private DevExpress.XtraEditors.CheckEdit chkFromFirstRow;
    private DevExpress.XtraEditors.LabelControl lblFromFirstRow;
    private DevExpress.XtraEditors.SimpleButton btnImport;
    private DevExpress.XtraEditors.ProgressBarControl progressBar;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnErrorLog;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.LabelControl lblNotice;
    private DevExpress.XtraEditors.LabelControl lblTitle;
    private DevExpress.XtraEditors.LabelControl lblWarning;
    private DevExpress.XtraEditors.LookUpEdit lookupSource;
    private DevExpress.XtraEditors.LabelControl lblSource;

    #region 建構子 - Constructor
    /// <summary>
    /// importType is assigned only after setCombo runs here, so this first call fills the lookup
    /// without matching any mode branch. ImportForm_Load calls setCombo again once the mode is
    /// known.
    /// </summary>
    public ImportForm(String payin)
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        appDataService = new AppDataService(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);

        setCombo();
        // Bound to the UI-thread completion and failure handlers.
        completedCallback = new UiCallback(ImportCompleted);
        failedCallback = new UiCallback(ImportFailed);
        isImporting = false;
        importType = payin;
    }
    #endregion

    #region 設定combo - setCombo()
    /// <summary>
    /// Fills lookupSource, then sets the title, notice text and initial source for the current
    /// mode.
    /// </summary>
    private void setCombo()
    {
        string text = string.Empty;
        
        // Trial or unknown license levels pass false as the last flag to PopulateLookUpWithFlags;
        // every other level passes true.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Trial || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.unknown)
        {
            journalWriter.PopulateLookUpWithFlags(lookupSource, string.Empty, true, false);
        }
        else
        {
            journalWriter.PopulateLookUpWithFlags(lookupSource, string.Empty, true, true);
        }
                    
        if (importType.Equals("sim"))
        {
            lblTitle.Text = "銷售移貨單";
            lookupSource.EditValue = string.Empty;
            text = "【重要提醒】請先確認匯入檔案已經完成擋庫及並更新簽收動作!";
        }
        else if (importType.Equals("pim"))
        {
            lblTitle.Text = "進貨單";
            lookupSource.EditValue = string.Empty;
            text = "";
        }
        else if (importType.Equals("advance"))
        {
            lblTitle.Text = "預收訂金";
            // In advance mode the source is preset from FindIisValue("stsmain") and the lookup is
            // disabled, so the user cannot choose another source before the run.
            lookupSource.EditValue = journalWriter.FindIisValue("stsmain");
            lookupSource.Enabled = false;
            text = "";
        }
        lblNotice.Text = text;
       
    }
    #endregion

    #region 尋找檔案路徑 - btnBrowse_Click(object sender, System.EventArgs e)
    private void btnBrowse_Click(object sender, System.EventArgs e)
    {
        // FileName is cleared first, so a cancelled dialog leaves it blank, and the check below
        // keeps the previous path and reader.
        openFileDialog.FileName = string.Empty;
        openFileDialog.Title = "請選擇要匯入的Excel檔案";
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = "Excel (*.xls,*.xlsx)|*.xls;*.xlsx";
        openFileDialog.FilterIndex = 0;
        openFileDialog.ShowDialog();
        if (!openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            excelFilePath = openFileDialog.FileName.Trim();
            txtFilePath.Text = excelFilePath;
            // Opens the chosen file at once so that its sheet names can fill the sheet combo.
            Program_loadExcelData();
        }
    }
    #endregion

    #region 讀取excel檔案 - Program_loadExcelData()
    /// <summary>
    /// Opens excelFilePath and lists its sheets in cboSheet.
    /// </summary>
    private void Program_loadExcelData()
    {
        workbookReader = new WorkbookReader(excelFilePath);

        // A non-zero return from Open means failure. The path and reader are then cleared, so
        // Program_cmdProc will ask for a file again.
        if (workbookReader.Open() != 0)
        {
            MessageBox.Show(workbookReader.GetErrorMessage(), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtFilePath.Text = string.Empty;
            excelFilePath = string.Empty;
            workbookReader = null;
            return;
        }

        // When called off the UI thread, the sheet list is filled by fillSheetList through Invoke,
        // and the lines below are not run.
        if (InvokeRequired)
        {
            Invoke(new UiCallback(fillSheetList));
            return;
        }

        // Replaces any earlier sheet names, resets the progress bar and hides the error-log
        // button, because a new file starts a fresh run.
        cboSheet.Properties.Items.Clear();
        foreach (string worksheetname in workbookReader.GetSheetNames())
        {
            cboSheet.Properties.Items.Add(worksheetname);
        }
        progressBar.Position = 0;
        btnErrorLog.Visible = false;
    }
    #endregion

    #region 執行指令 - Program_cmdProc()
    /// <summary>
    /// Serves both as start and as stop. While a run is active, the import button's caption is the
    /// stop label, and a click asks whether to abort.
    /// </summary>
    private void Program_cmdProc()
    {
        string sheetName = cboSheet.Text.Trim();
        string sourceCode = lookupSource.EditValue.ToString();
        // When the user confirms, the thread is aborted and ImportCompleted runs directly on the
        // UI thread to unlock the controls and close the reader. Rows inserted before the abort
        // stay in the database.
        if (btnImport.Text.Equals("中斷") && MessageBox.Show("正在中斷作業，中斷可能導致資料異常!!是否要中斷?", AppInfo.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
        {
            importThread.Abort();
            importThread = null;
            isImporting = false;
            ImportCompleted();
            return;
        }
        // A declined stop request returns with the run still going.
        if (btnImport.Text.Equals("中斷"))
        {
            return;
        }
        
        if (excelFilePath.Equals(string.Empty))
        {
            MessageBox.Show("尚未選擇要匯入的Excel檔!!", AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (!System.IO.File.Exists(excelFilePath))
        {
            MessageBox.Show("選擇的Excel檔案已不存在!!", AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (sheetName.Equals(string.Empty))
        {
            MessageBox.Show("選擇的Excel工作頁為空白!!", AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The message names the kind of source expected in each mode; lookupSource gets focus so
        // the user can pick one.
        if (sourceCode.Equals(string.Empty))
        {
            string text = string.Empty;
            if (importType.Equals("sim"))
            {
                text = "請選擇要依據的來源分公司代號";
            }else if (importType.Equals("pim"))
            {
                text = "請選擇要依據的進貨公司代號";
            }else if (importType.Equals("advance"))
            {
                text = "請選擇要依據的預收訂金代號";
            }
            MessageBox.Show(text, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            lookupSource.Focus();
            return;
        }

        errorLog = string.Empty;

        // The controls are locked for the run. Changing the caption to the stop label is what
        // turns the next click into a stop request.
        btnImport.Enabled = Enabled;
        btnClose.Enabled = false;
        btnBrowse.Enabled = false;
        btnImport.Text = "中斷";
        chkFromFirstRow.Enabled = false;
        cboSheet.Enabled = false;
        lookupSource.Enabled = false;

        // The reader is null after an earlier run closed it, so the file is reopened from the
        // stored path before the thread reads it.
        if (workbookReader == null)
        {
            Program_loadExcelData();
        }

        isImporting = true;
        
        // Advance mode runs Program_cmdProcadvance; sim and pim run Program_cmdProcImport.
        if (importType.Equals("advance"))
        {
            importThread = new Thread(new ThreadStart(Program_cmdProcadvance));
        }
        else
        {
            importThread = new Thread(new ThreadStart(Program_cmdProcImport));
        }
        importThread.Start();
    }
    #endregion

    #region 期間日期 - getPeriodDate()
    /// <summary>
    /// First day of the configured period month; for example, period month 3 of year Y gives day 1
    /// of month 3 in year Y.
    /// </summary>
    private DateTime getPeriodDate()
    {
        return new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
    }
    #endregion

    #region 取得最大序號 - getMaxSeq()
    /// <summary>
    /// Returns the iseq of the last row that the query returns, or 0 when the query returns a
    /// positive result code or no rows. The caller adds 1 so that numbering continues after it.
    /// </summary>
    private int getMaxSeq()
    {
        DataTable dataTable;
        int iseq = 0;
        queryRunner.SetSql(StringTable.Get(1114929635));
        dataTable = null;
        if (queryRunner.Query(StringTable.Get(1114959180), ref dataTable, true) > 0)
        {
            return iseq;
        }
        foreach (DataRow row in dataTable.Rows)
        {
            iseq = ValueConverter.ToInt(row["iseq"]);
        }
        return iseq;
    }
    #endregion

    #region 執行預收轉換 - Program_cmdProcadvance()
    /// <summary>
    /// Runs on the worker thread. It reads product code, name, cost, spec and quantity from columns
    /// 0 to 4 of each row and inserts one record per valid row, starting from the next sequence
    /// number.
    /// </summary>
    private void Program_cmdProcadvance()
    {
        decimal negative = decimal.Zero;
        decimal num = decimal.Zero;
        decimal num2 = decimal.Zero;
        int iseq = getMaxSeq() + 1;
        string tableName = string.Empty;
        string stype = string.Empty;
        string dates = StringTable.Get(1114945754);
        DateTime now = getPeriodDate();
        DateTime cretime = DateTime.Now;

        if (importType.Equals("advance"))
        {
            tableName = StringTable.Get(1114959180);
            stype = "advance";
            importedCount = 0;
        }

        string sheetName = cboSheet.Text.Trim();
        ISheet sheet = workbookReader.GetSheet(sheetName);
        // LastRowNum is a zero-based index, so adding 1 gives the row count used as the loop bound
        // and as the progress divisor.
        decimal position = sheet.LastRowNum + 1;
        int start = 0;
        // When unchecked, row 0 is treated as a header and skipped.
        if (!chkFromFirstRow.Checked)
        {
            start = 1;
        }

        for (int i = start; i < position; i++)
        {
            num += decimal.One;
            try
            {
                // num counts the rows visited, and the divisor includes a skipped header. With
                // LastRowNum 9 and the header skipped, there are 9 iterations and the bar ends at
                // 9/10×100 = 90. If the division throws, the value falls back to 1.
                num2 = num / position * 100;
            }
            catch (Exception)
            {
                num2 = decimal.One;
            }
            ProgressBarPosition(Convert.ToInt32(num2));

            string sproduct = string.Empty;
            string sname = string.Empty;
            decimal dcostprice = decimal.Zero;
            string sspec = string.Empty;
            decimal iqty = decimal.Zero;
            string ptype = string.Empty;
            try
            {
                // A missing row or cell, or a cell of the wrong type, throws here. The handler
                // logs the zero-based row index and ends the whole run through OnConvertFailed;
                // rows already inserted stay.
                sproduct = sheet.GetRow(i).GetCell(0).StringCellValue;
                sname = sheet.GetRow(i).GetCell(1).StringCellValue;
                dcostprice = Convert.ToDecimal(sheet.GetRow(i).GetCell(2).NumericCellValue);
                sspec = sheet.GetRow(i).GetCell(3).StringCellValue;
                iqty = Convert.ToDecimal(sheet.GetRow(i).GetCell(4).NumericCellValue);
                sproduct = sproduct.Trim();
                sname = sname.Trim();
                sspec = sspec.Trim();
            }
            catch (Exception er)
            {
                errorLog = errorLog + "第" + i.ToString() + "行，條碼：" + sproduct + "，品號：" + sname + "，資料轉換發生錯誤：" + er.Message + "\r\n";
                if (InvokeRequired)
                {
                    Invoke(new UiCallback(OnConvertFailed));
                }
                return;
            }
            if (!sproduct.Equals(string.Empty))
            {
                ptype = priceCalculator.GetProductType(sproduct);
            }
            // Only rows with a code, a name and a positive cost go on, and of those only product
            // types "20" and "21" are inserted. Other rows are skipped without a log entry.
            if (!sproduct.Equals(string.Empty) && !sname.Equals(string.Empty) && dcostprice > decimal.Zero)
            {
                if (ptype.Equals("20") || ptype.Equals("21"))
                {
                    // Values are rounded to the configured decimals before the check below. For
                    // example, quantity 0.4 with QtyDecimals 0 becomes 0 and is logged as a
                    // zero-quantity skip.
                    dcostprice = Math.Round(dcostprice, AppSettings.PriceDecimals);
                    iqty = Math.Round(iqty, AppSettings.QtyDecimals);

                    if (iqty > decimal.Zero)
                    {
                        // Unit cost for a quantity of one. It is stored in the row and passed to
                        // the Standard-mode cost update and posting.
                        decimal dnetamount = priceCalculator.GetUnitCost(sproduct, sspec, decimal.One);
                        importedCount++;
                        // The fno key joins the date string, company code, current tick count,
                        // host name and sequence number with commas.
                        string datetime = dates + "," + AppSettings.CompanyCode + "," + System.DateTime.Now.Ticks.ToString() + "," + ValueConverter.GetHostName() + "," + iseq.ToString();
                        queryRunner.BeginCommand(QueryRunner.CommandKind.Insert, tableName);
                        queryRunner.SetField("fno", datetime);
                        queryRunner.SetField("iseq", iseq);
                        queryRunner.SetField("stype", stype);
                        queryRunner.SetField("dates", dates);
                        queryRunner.SetField("sproduct", sproduct);
                        queryRunner.SetField("sname", sname);
                        queryRunner.SetField("dcostprice", dcostprice);
                        queryRunner.SetField("sspec", sspec);
                        queryRunner.SetField("iqty", iqty);
                        // Amount before is cost times quantity; for example, 12.5 × 4 gives 50.
                        queryRunner.SetField("namountbefore", dcostprice * iqty);
                        queryRunner.SetField("cardnumber", now);
                        queryRunner.SetField("cretime", cretime);
                        queryRunner.SetField("modifytime", dnetamount);
                        // The sequence advances before the insert runs, so a failed insert still
                        // uses up its number.
                        iseq++;
                        try
                        {
                            // A return of 0 counts as success and triggers posting. Standard mode
                            // updates cost and posts with the unit cost, Simple mode posts without
                            // it, and any other mode does not post.
                            if (queryRunner.ExecuteCommand() == 0)
                            {
                                decimal qty = iqty;
                                decimal amount1 = decimal.Zero;
                                decimal amount2 = decimal.Zero;
                                string docNo = datetime;
                                if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                                {
                                    priceCalculator.UpdateCost(sproduct, sname, sspec, dcostprice, dnetamount, ptype);
                                    priceCalculator.PostEntry(docNo, dates, now, stype, sname, sproduct, dcostprice, sspec, qty, amount1, amount2, dnetamount);
                                }else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simple)
                                {
                                    priceCalculator.PostEntry(docNo, dates, now, stype, sname, sproduct, dcostprice, sspec, qty, amount1, amount2);
                                }
                            }
                        }
                        catch (DatabaseException er)
                        {
                            errorLog = errorLog + "品號：" + sproduct + ":" + er.Message + "\r\n";
                            negative += decimal.One;
                        }
                    }else{
                        errorLog = errorLog + "品號：" + sproduct + "，匯入數量為0，略過。\r\n";
                        negative += decimal.One;
                    }
                }
            }
        }
        // num counts rows visited, not rows inserted, so the "nothing imported" message appears
        // only when the loop never ran.
        if (errorLog.Trim().Equals(string.Empty))
        {
            errorLog = "匯入過程正常，並無發現異常情形!";
            if (num <= decimal.Zero)
            {
                errorLog = "無任何資料可被匯入!";
            }
        }
        // An audit record of the import is written whether or not rows failed.
        NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Import, string.Empty, StringTable.Get(1114998330), string.Empty, string.Empty, NoOpHelper.AuditSource.Default, PermissionChecker.UserNo, AppSettings.UserName, ValueConverter.GetHostName(), AppSettings.CompanyCode, System.DateTime.Now, AppInfo.ProgramName, Application.ProductVersion, auditUser);
        // Cleared before the completion callback, so the form can be closed once the controls are
        // unlocked.
        isImporting = false;
        if (InvokeRequired)
        {
            Invoke(new UiCallback(OnConvertCompleted));
        }
    }
    #endregion

    #region 執行匯入轉換資料 - Program_cmdProcImport()
    /// <summary>
    /// Runs on the worker thread for sim and pim. It reads columns 0 to 5 of each row, inserts one
    /// record per valid row into one of two tables, then rebuilds summary rows for the period.
    /// </summary>
    private void Program_cmdProcImport()
    {
        string tableName = "", f_no = "", f_ref = "", f_ref2 = "";
        double num2 = rowTotal, num3 = 0.0, percent = 0.0, failed = 0.0;
        
        // tableName receives rows with any other reference, and f_no receives shipment and return
        // rows. f_ref is the fixed reference label written to tableName rows.
        if (importType.Equals("sim"))
        {
            tableName = StringTable.Get(1114743747);
            f_no = StringTable.Get(1114956883);
            f_ref = "自訂號碼1";
            f_ref2 = "自訂號碼2";
        }else if (importType.Equals("pim"))
        {
            tableName = StringTable.Get(1114951764);
            f_no = StringTable.Get(1114955708);
            f_ref = "備註";
            f_ref2 = "備註1";
        }
         
        DateTime now = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);

        string sheetName = cboSheet.Text.Trim();
        
        ISheet worksheet = workbookReader.GetSheet(sheetName);
        
        // The same row count and progress arithmetic as the advance worker. num2 replaces the
        // value copied from rowTotal.
        num2 = ((double)worksheet.LastRowNum) + 1.0;
        int i = 0;
        if (!chkFromFirstRow.Checked)
        {
            i = 1;
        }

        for (int j = i; j < num2; j++)
        {
            num3 += 1.0;
            
            try
            {
                percent = num3 / num2 * 100.0;
            }
            catch (Exception)
            {
                percent = 1.0;
            }
            ProgressBarPosition(Convert.ToInt32(percent));
            string fno = string.Empty,
                fproduct = string.Empty,
                fref2 = string.Empty;
            object fdate = null,
                   fdate1 = null;
            decimal fqty = decimal.Zero;
            try
            {
                // Column 0 is later stored as f_product and column 1 as f_name. Columns 2 and 3
                // must be date cells and column 4 a numeric cell, or the run ends through
                // OnImportFailed.
                fno = worksheet.GetRow(j).GetCell(0).StringCellValue;
                fproduct = worksheet.GetRow(j).GetCell(1).StringCellValue;
                fdate = worksheet.GetRow(j).GetCell(2).DateCellValue;
                fdate1 = worksheet.GetRow(j).GetCell(3).DateCellValue;
                fqty = Convert.ToDecimal(worksheet.GetRow(j).GetCell(4).NumericCellValue);
                fref2 = worksheet.GetRow(j).GetCell(5).StringCellValue;

                fno = fno.Trim();
                fproduct = fproduct.Trim();
                fref2 = fref2.Trim();
            }
            catch (Exception er)
            {
                errorLog = errorLog + "品號：" + fno + "，條碼：" + fproduct + "，資料轉換發生錯誤：" + er.Message + "\r\n";
                if (InvokeRequired)
                {
                    Invoke(new UiCallback(OnImportFailed));
                }
                return;
            }
            // A blank column 5 defaults by mode. Sim rows then go to the f_no table, and pim rows
            // go to tableName, because the pim default is not one of the two labels checked below.
            if (fref2.Equals(string.Empty))
            {
                if (importType.Equals("sim"))
                {
                    fref2 = "出貨";
                }
                else if (importType.Equals("pim"))
                {
                    fref2 = "進貨";
                }
            }
            
            if (!fno.Equals(string.Empty) && !fproduct.Equals(string.Empty) && fdate != DBNull.Value && fqty > decimal.Zero)
            {
                // Rows labelled as shipment or return keep that label as f_ref. All other rows get
                // the mode's fixed f_ref label instead.
                if (fref2.Equals("出貨") || fref2.Equals("銷退"))
                {
                    queryRunner.BeginCommand(QueryRunner.CommandKind.Insert, f_no);
                    queryRunner.SetField("f_name", fproduct);
                    queryRunner.SetField("f_product", fno);
                    queryRunner.SetField("sc", AppSettings.CompanyCode);
                    queryRunner.SetField("f_ref", fref2);
                    queryRunner.SetField("f_date", fdate);
                    queryRunner.SetField("f_datef", fdate1);
                    queryRunner.SetField("f_unit", lookupSource.EditValue);
                    queryRunner.SetField("f_store", AppSettings.WarehouseCode);
                    queryRunner.SetField("f_count", 1);
                    queryRunner.SetField("f_qty", fqty);
                    queryRunner.SetField("f_update", DateTime.Now);
                    // Both branches also store the period date and the current user number, under
                    // column names taken from StringTable.
                    queryRunner.SetField(StringTable.Get(1114955520), now);
                    queryRunner.SetField(StringTable.Get(1114698696), PermissionChecker.UserNo);
                }
                else
                {
                    queryRunner.BeginCommand(QueryRunner.CommandKind.Insert, tableName);
                    queryRunner.SetField("f_name", fproduct);
                    queryRunner.SetField("f_product", fno);
                    queryRunner.SetField("sc", AppSettings.CompanyCode);
                    queryRunner.SetField("f_ref", f_ref);
                    queryRunner.SetField("f_date", fdate);
                    queryRunner.SetField("f_datef", fdate1);
                    queryRunner.SetField("f_unit", lookupSource.EditValue);
                    queryRunner.SetField("f_store", AppSettings.WarehouseCode);
                    queryRunner.SetField("f_count", 1);
                    queryRunner.SetField("f_qty", fqty);
                    queryRunner.SetField("f_update", DateTime.Now);
                    queryRunner.SetField(StringTable.Get(1114955520), now);
                    queryRunner.SetField(StringTable.Get(1114698696), PermissionChecker.UserNo);
                }
                try
                {
                    // The return value is not checked. Only DatabaseException is logged, counted,
                    // and lets the loop continue.
                    queryRunner.ExecuteCommand();
                }
                catch (DatabaseException ex)
                {
                    errorLog = errorLog + "品號：" + fno + "，" + ex.Message + "\r\n";
                    failed += 1.0;
                }
            }
        }
        // Summary rows are rebuilt after every sheet row is inserted, so they include this run's
        // rows for the period.
        if (importType.Equals("sim"))
        {
            Program_UpSim(now, ref failed);
        }else if (importType.Equals("pim"))
        {
            Program_UpPim(now, ref failed);
        }

        if (errorLog.Trim().Equals(string.Empty))
        {
            errorLog = "匯入過程正常，並無發現異常情形!";
            if (num3 <= 0.0)
            {
                errorLog = "無任何資料可被匯入!";
            }
        }
        NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Import, string.Empty, StringTable.Get(1114998482), string.Empty, string.Empty, NoOpHelper.AuditSource.Default, PermissionChecker.UserNo, AppSettings.UserName, ValueConverter.GetHostName(), AppSettings.CompanyCode, System.DateTime.Now, AppInfo.ProgramName, Application.ProductVersion, auditUser);
        isImporting = false;
        if (InvokeRequired)
        {
            Invoke(new UiCallback(OnImportCompleted));
        }
    }
    #endregion
   
    #region 銷售移貨單 - Program_UpSim(System.DateTime datetime, ref double faileds)
    /// <summary>
    /// Lists the products recorded for the period date. A non-zero Query result returns without
    /// logging anything.
    /// </summary>
    private void Program_UpSim(System.DateTime datetime, ref double faileds)
    {
        string stateWhere = string.Empty;
        string fproduct;
        DataTable dataTable = null;
        stateWhere = StringTable.Get(1114998500);
        queryRunner.SetSql(stateWhere);
        queryRunner.AddParameter("F_date", datetime);
        if (queryRunner.Query(StringTable.Get(1114743022), ref dataTable, true) != 0)
        {
            return;
        }
        foreach (DataRow row in dataTable.Rows)
        {
            fproduct = ValueConverter.ToStr(row["F_product"]);
            // The delete clears existing pimpa01 rows for this product and date, and its errors
            // are ignored. The statement that follows then starts from no rows for that pair, so a
            // repeated run does not stack old summary rows.
            stateWhere = "delete from pimpa01 where f_product = :f_product and f_date = :f_date";
            queryRunner.SetSql(stateWhere);
            queryRunner.AddParameter("f_product", fproduct);
            queryRunner.AddParameter("f_date", datetime);
            try
            {
                queryRunner.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            // Errors from this statement are logged per product and added to the caller's failure
            // count.
            stateWhere = StringTable.Get(1114997844);
            queryRunner.SetSql(stateWhere);
            queryRunner.AddParameter("F_product", fproduct);
            queryRunner.AddParameter("f_date", datetime);
            try
            {
                queryRunner.ExecuteNonQuery();
            }
            catch (Exception er)
            {
                errorLog = errorLog + "品號：" + fproduct + "，" + er.Message + "\r\n";
                faileds += 1.0;
            }
        }
    }
    #endregion

    #region 進貨單 - Program_UpPim(System.DateTime datetime, ref double faileds)
    /// <summary>
    /// Same delete-then-rebuild pattern as Program_UpSim, with the insert statement written inline.
    /// </summary>
    private void Program_UpPim(System.DateTime datetime, ref double faileds)
    {
        string stateWhere = string.Empty;
        DataTable dataTable = null;

        stateWhere = StringTable.Get(1114998231);
        queryRunner.SetSql(stateWhere);
        queryRunner.AddParameter("f_date", datetime);
        if (queryRunner.Query(StringTable.Get(1114743022), ref dataTable, true) != 0)
        {
            return;
        }
        foreach (DataRow row in dataTable.Rows)
        {
            string fproduct = ValueConverter.ToStr(row["F_product"]);
            stateWhere = "delete from pimpa01 where f_product = :f_product and f_date = :f_date";
            queryRunner.SetSql(stateWhere);
            queryRunner.AddParameter("f_product", fproduct);
            queryRunner.AddParameter("f_date", datetime);
            try
            {
                queryRunner.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            // Sums F_QTY over pimpa rows that share the other grouped columns. For example, three
            // rows with the same product, date, reference, name, unit and store and quantities 2,
            // 3 and 5 give one pimpa01 row with quantity 10. f_store is written into the sc
            // column.
            stateWhere = "insert into pimpa01(datatype,f_lock,f_ref,f_product,f_name,f_date,f_unit,f_qty,f_custom,f_yes,sc) select 'pim',0,F_ref,F_product,F_name,F_date,F_unit,sum(F_QTY) as f_qty,0,0,f_store from pimpa where F_product = :F_product and f_date= :f_date group by 1,2,3,4,5,6,7,9,10,11";
            queryRunner.SetSql(stateWhere);
            queryRunner.AddParameter("F_product", fproduct);
            queryRunner.AddParameter("f_date", datetime);
            try
            {
                queryRunner.ExecuteNonQuery();
            }
            catch (Exception er)
            {
                errorLog = errorLog + "品號：" + fproduct + ":" + er.Message + "\r\n";
                faileds += 1.0;
            }
        }
    }
    #endregion

    #region 進度條 - ProgressBarPosition(int position)
    /// <summary>
    /// When called from the worker, it re-invokes itself on the UI thread. Invoke blocks, so the
    /// worker waits for each update, and Refresh repaints the bar immediately.
    /// </summary>
    private void ProgressBarPosition(int position)
    {
        if (progressBar.InvokeRequired)
        {
            ProgressCallback callback = new ProgressCallback(ProgressBarPosition);
            Invoke(callback, new object[]
            {
                position
            });
            return;
        }
        progressBar.Position = position;
        this.Refresh();
    }
    #endregion

    #region 匯入完成 - ImportCompleted()
    /// <summary>
    /// Unlocks the controls, shows the error-log button and closes the reader. It runs on the UI
    /// thread, either through Invoke from the worker or directly after a confirmed abort.
    /// </summary>
    private void ImportCompleted()
    {
        btnImport.Enabled = true;
        btnClose.Enabled = true;
        btnBrowse.Enabled = true;
        btnErrorLog.Visible = true;
        btnImport.Text = "匯入";
        progressBar.Position = 0;
        chkFromFirstRow.Enabled = true;
        cboSheet.Enabled = true;
        lookupSource.Enabled = true;

        // Any exception from closing, including one from a null reader, is swallowed; in that case
        // workbookReader keeps its value.
        try
        {
            workbookReader.Close3();
            workbookReader = null;
        }
        catch (Exception)
        {
        }
        MessageBox.Show(this, "匯入作業完畢", AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    #endregion

    #region 匯入失敗 - ImportFailed()
    /// <summary>
    /// Like ImportCompleted, but it also clears isImporting, because the worker's failure paths
    /// return before resetting it.
    /// </summary>
    private void ImportFailed()
    {

        btnImport.Enabled = true;
        btnClose.Enabled = true;
        btnBrowse.Enabled = true;
        btnErrorLog.Visible = true;
        btnImport.Text = "匯入";
        progressBar.Position = 0;
        chkFromFirstRow.Enabled = true;
        cboSheet.Enabled = true;
        lookupSource.Enabled = true;
        isImporting = false;
        try
        {
            workbookReader.Close3();
            workbookReader = null;
        }
        catch (Exception)
        {
        }
        MessageBox.Show(this, "匯入作業意中斷或是發生錯誤，請重新操作..", AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
        Program_cmdProc();
    }

    /// <summary>
    /// Cancels closing while a run is active, which covers the title-bar close button as well as
    /// btnClose.
    /// </summary>
    private void ImportForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (isImporting)
        {
            e.Cancel = true;
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    private void btnErrorLog_Click(object sender, EventArgs e)
    {
        InfoDialog frm = new InfoDialog("錯誤訊息", errorLog);
        frm.ShowDialog();
    }

    /// <summary>
    /// importType is set by now, so this call applies the mode title, notice and preset source.
    /// </summary>
    private void ImportForm_Load(object sender, EventArgs e)
    {
        setCombo();
    }

    //相關資訊
    private void btnHelp_Click(object sender, EventArgs e)
    {
        // Opens a help file under the startup folder; the path suffix depends on the mode.
        if (importType.Equals("sim"))
        {
            ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(1114997677));
        }else if (importType.Equals("pim"))
        {
            ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(1114996856));
        }else if (importType.Equals("advance"))
        {
            ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(1114996754));
        }
    }
    #endregion

    #region 資源回收 - Dispose()
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region 元件設定 - InitializeComponent()
    /// <summary>
    /// Builds the layout. The path box is read-only, so the path changes only through the browse
    /// button. Typing is disabled in the sheet combo, so a sheet must come from the list. The
    /// error-log button stays hidden until a run ends.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
        this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
        this.lblFilePath = new DevExpress.XtraEditors.LabelControl();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.cboSheet = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblSheet = new DevExpress.XtraEditors.LabelControl();
        this.chkFromFirstRow = new DevExpress.XtraEditors.CheckEdit();
        this.lblFromFirstRow = new DevExpress.XtraEditors.LabelControl();
        this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
        this.lblNotice = new DevExpress.XtraEditors.LabelControl();
        this.lblTitle = new DevExpress.XtraEditors.LabelControl();
        this.lblWarning = new DevExpress.XtraEditors.LabelControl();
        this.lookupSource = new DevExpress.XtraEditors.LookUpEdit();
        this.lblSource = new DevExpress.XtraEditors.LabelControl();
        this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
        this.btnErrorLog = new DevExpress.XtraEditors.SimpleButton();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnImport = new DevExpress.XtraEditors.SimpleButton();
        this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboSheet.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkFromFirstRow.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupSource.Properties)).BeginInit();
        this.SuspendLayout();
        this.txtFilePath.Location = new System.Drawing.Point(102, 232);
        this.txtFilePath.Name = StringTable.Get(1114740248);
        this.txtFilePath.Properties.ReadOnly = true;
        this.txtFilePath.Size = new System.Drawing.Size(244, 20);
        this.txtFilePath.TabIndex = 4;
        this.lblFilePath.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFilePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblFilePath.Location = new System.Drawing.Point(14, 235);
        this.lblFilePath.Name = StringTable.Get(1114685097);
        this.lblFilePath.Size = new System.Drawing.Size(85, 13);
        this.lblFilePath.TabIndex = 3;
        this.lblFilePath.Text = StringTable.Get(1114740232);
        this.cboSheet.Location = new System.Drawing.Point(102, 258);
        this.cboSheet.Name = StringTable.Get(1114918191);
        this.cboSheet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboSheet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboSheet.Size = new System.Drawing.Size(156, 20);
        this.cboSheet.TabIndex = 7;
        this.lblSheet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSheet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSheet.Location = new System.Drawing.Point(14, 261);
        this.lblSheet.Name = StringTable.Get(1114676483);
        this.lblSheet.Size = new System.Drawing.Size(85, 13);
        this.lblSheet.TabIndex = 6;
        this.lblSheet.Text = StringTable.Get(1114918361);
        this.chkFromFirstRow.Location = new System.Drawing.Point(100, 286);
        this.chkFromFirstRow.Name = StringTable.Get(1114909028);
        this.chkFromFirstRow.Properties.Caption = string.Empty;
        this.chkFromFirstRow.Size = new System.Drawing.Size(56, 19);
        this.chkFromFirstRow.TabIndex = 9;
        this.lblFromFirstRow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFromFirstRow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblFromFirstRow.Location = new System.Drawing.Point(14, 289);
        this.lblFromFirstRow.Name = StringTable.Get(1114676699);
        this.lblFromFirstRow.Size = new System.Drawing.Size(85, 13);
        this.lblFromFirstRow.TabIndex = 8;
        this.lblFromFirstRow.Text = StringTable.Get(1114918347);
        this.progressBar.Location = new System.Drawing.Point(46, 347);
        this.progressBar.Name = StringTable.Get(1114851870);
        this.progressBar.Size = new System.Drawing.Size(381, 18);
        this.progressBar.TabIndex = 12;
        this.lblNotice.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNotice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblNotice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblNotice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblNotice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblNotice.Location = new System.Drawing.Point(12, 34);
        this.lblNotice.Name = StringTable.Get(1114637205);
        this.lblNotice.Size = new System.Drawing.Size(453, 151);
        this.lblNotice.TabIndex = 1;
        this.lblNotice.Text = StringTable.Get(1114663959);
        this.lblTitle.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTitle.Location = new System.Drawing.Point(12, 9);
        this.lblTitle.Name = StringTable.Get(1114996778);
        this.lblTitle.Size = new System.Drawing.Size(372, 19);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = StringTable.Get(1114930990);
        this.lblWarning.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblWarning.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblWarning.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblWarning.Location = new System.Drawing.Point(12, 191);
        this.lblWarning.Name = StringTable.Get(1114909630);
        this.lblWarning.Size = new System.Drawing.Size(453, 31);
        this.lblWarning.TabIndex = 2;
        this.lblWarning.Text = StringTable.Get(1114909612);
        this.lblWarning.Visible = false;
        this.lookupSource.Location = new System.Drawing.Point(102, 311);
        this.lookupSource.Name = StringTable.Get(1114686837);
        this.lookupSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupSource.Properties.NullText = string.Empty;
        this.lookupSource.Size = new System.Drawing.Size(156, 20);
        this.lookupSource.TabIndex = 11;
        this.lblSource.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSource.Location = new System.Drawing.Point(11, 314);
        this.lblSource.Name = StringTable.Get(1114684504);
        this.lblSource.Size = new System.Drawing.Size(85, 13);
        this.lblSource.TabIndex = 10;
        this.lblSource.Text = StringTable.Get(1114644676);
        this.btnHelp.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnHelp.Appearance.Options.UseFont = true;
        this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114908841))));
        this.btnHelp.Location = new System.Drawing.Point(12, 433);
        this.btnHelp.Name = StringTable.Get(1114909023);
        this.btnHelp.Size = new System.Drawing.Size(127, 30);
        this.btnHelp.TabIndex = 14;
        this.btnHelp.Text = StringTable.Get(1114917470);
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        this.btnErrorLog.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114795151))));
        this.btnErrorLog.Location = new System.Drawing.Point(246, 433);
        this.btnErrorLog.Name = StringTable.Get(1114795187);
        this.btnErrorLog.Size = new System.Drawing.Size(127, 30);
        this.btnErrorLog.TabIndex = 15;
        this.btnErrorLog.Text = StringTable.Get(1114795169);
        this.btnErrorLog.Visible = false;
        this.btnErrorLog.Click += new System.EventHandler(this.btnErrorLog_Click);
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(379, 433);
        this.btnClose.Name = StringTable.Get(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 30);
        this.btnClose.TabIndex = 16;
        this.btnClose.Text = StringTable.Get(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        this.btnImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnImport.Appearance.Options.UseFont = true;
        this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114663999))));
        this.btnImport.Location = new System.Drawing.Point(189, 383);
        this.btnImport.Name = StringTable.Get(1114642899);
        this.btnImport.Size = new System.Drawing.Size(95, 32);
        this.btnImport.TabIndex = 13;
        this.btnImport.Text = "匯入";
        this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
        this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114664146))));
        this.btnBrowse.Location = new System.Drawing.Point(352, 230);
        this.btnBrowse.Name = StringTable.Get(1114664188);
        this.btnBrowse.Size = new System.Drawing.Size(78, 24);
        this.btnBrowse.TabIndex = 5;
        this.btnBrowse.Text = StringTable.Get(1114664160);
        this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 468);
        this.Controls.Add(this.lblSource);
        this.Controls.Add(this.lookupSource);
        this.Controls.Add(this.lblWarning);
        this.Controls.Add(this.btnHelp);
        this.Controls.Add(this.lblNotice);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.btnErrorLog);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.btnImport);
        this.Controls.Add(this.lblFromFirstRow);
        this.Controls.Add(this.chkFromFirstRow);
        this.Controls.Add(this.lblSheet);
        this.Controls.Add(this.cboSheet);
        this.Controls.Add(this.lblFilePath);
        this.Controls.Add(this.btnBrowse);
        this.Controls.Add(this.txtFilePath);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1114996957);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114996984);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportForm_FormClosing);
        this.Load += new System.EventHandler(this.ImportForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboSheet.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkFromFirstRow.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupSource.Properties)).EndInit();
        this.ResumeLayout(false);
    }
	#endregion

    #region fillSheetList() OnConvertFailed() OnConvertCompleted() OnImportFailed() OnImportCompleted()
    /// <summary>
    /// UI-thread copy of the sheet-list step in Program_loadExcelData, used when that method runs
    /// off the UI thread.
    /// </summary>
    private void fillSheetList()
    {
        cboSheet.Properties.Items.Clear();
        foreach (string worksheetname in workbookReader.GetSheetNames())
        {
            cboSheet.Properties.Items.Add(worksheetname);
        }
        progressBar.Position = 0;
        btnErrorLog.Visible = false;
    }
    /// <summary>
    /// The workers pass these wrappers to Invoke, so the shared completion and failure handlers run
    /// on the UI thread.
    /// </summary>
    private void OnConvertFailed()
    {
        ImportFailed();
    }
    private void OnConvertCompleted()
    {
        ImportCompleted();
    }
    private void OnImportFailed()
    {
        ImportFailed();
    }
    private void OnImportCompleted()
    {
        ImportCompleted();
    }
    #endregion
}
