/*
 * Reads an Excel sheet whose rows hold an account code, name, amount and optional description, and
 * brings each account's stored balance to the amount on the sheet by posting the difference. The
 * user picks a file, and OpenWorkbook lists its sheets. Pressing _save starts ImportProc on a
 * worker thread. For each row, ImportProc reads columns A to D and resolves the code through
 * FindCoaCode. PostOpeningBalance then compares the sheet amount with GetCurrentBalance and queues
 * a header insert plus journal lines on one RecordWriter3, sent with a single Execute. Per-row
 * failures go into resultLog, and all UI changes from the worker go through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.POIFS.FileSystem;

/// <summary>
/// 期首残高データの取込みフォーム
/// </summary>
public sealed class ImportForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Shared by FindCoaCode and GetCurrentBalance; each call sets its SQL and parameters on it
    /// before querying.
    /// </summary>
    private QueryRunner queryRunner;
    private JournalWriter3 journalWriter;
    private AppDataService appDataService;
    private PriceCalculator3 priceCalculator;
    private WorkbookReader workbookReader;

    /// <summary>
    /// The thread running ImportProc; StartImport creates it per run and aborts it when the user
    /// confirms a cancel.
    /// </summary>
    private Thread workerThread;
    /// <summary>
    /// Bound to ShowFinished and ShowAborted in the constructor.
    /// </summary>
    private ImportForm2.VoidAction finishDisplay;
    private ImportForm2.VoidAction errorDisplay;
    /// <summary>
    /// Set by StartImport and cleared when a run ends or is cancelled; while true,
    /// ImportForm2_FormClosing refuses to close the form.
    /// </summary>
    private bool isRunning;

    private double rowCount;
    private string filePath = string.Empty;
    /// <summary>
    /// Passed as the slip type argument to the priceCalculator posting calls in PostOpeningBalance.
    /// </summary>
    private string slipType = "";
    /// <summary>
    /// Holds one "\r\n"-prefixed message per failed row or account. StartImport clears it,
    /// ImportProc puts a summary message in it when nothing failed, and buttonX2 displays it.
    /// </summary>
    private string resultLog = string.Empty;

    /// <summary>
    /// Starts as the AppVersion text, but PostOpeningBalance overwrites it with each row's account
    /// name. PostDetailLines passes it to every journal line and to QueryRelatedString.
    /// </summary>
    private string memoText = string.Empty;
    /// <summary>
    /// Counter account read by LoadSettings; stored on the header record and used for the balancing
    /// line in PostDetailLines.
    /// </summary>
    private string balanceAccountCode = string.Empty;
    private string balanceAccountCode2 = string.Empty;

    /// <summary>
    /// Reset to 0 before each account is posted and pre-incremented in PostDetailLines, so one
    /// account's journal lines are numbered 1, 2, 3 and so on.
    /// </summary>
    private int lineNumber;

    /// <summary>
    /// Written by GetCurrentBalance and checked by PostOpeningBalance immediately after that call.
    /// </summary>
    private bool balanceQueryFailed;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Recorded in the audit entry written at the end of a completed run.
    /// </summary>
    public string operatorName = string.Empty;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="AppVersion"></param>
    public ImportForm2(String AppVersion)
    {
        // Must run first, because LoadSettings writes to labelControl_Caption1, which
        // InitializeComponent creates.
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        appDataService = new AppDataService(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);

        // LoadSettings runs here and again in ImportForm2_Load, so the caption and both account
        // codes are read twice.
        memoText = AppVersion;
        LoadSettings();

        finishDisplay = new ImportForm2.VoidAction(ShowFinished);
        errorDisplay = new ImportForm2.VoidAction(ShowAborted);
        isRunning = false;
    }

    /// <summary>
    /// 説明文と相手科目の設定
    /// </summary>
    private void LoadSettings()
    {
        // Replaces the designer's caption text with a string-table text, then looks up the two
        // counter account codes through journalWriter.
        labelControl_Caption1.Text = StringTable.ains(1114925561);
        balanceAccountCode = journalWriter.FindIisValue(StringTable.ains(1114688506));
        balanceAccountCode2 = journalWriter.FindIisValue(StringTable.ains(1114688346));
    }

    /// <summary>
    /// ファイル選択
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonX3_Click(object sender, EventArgs e)
    {
        // Wired to the _delete button in InitializeComponent. FileName is cleared before the
        // dialog opens, so a cancelled dialog leaves it empty and the current file stays selected.
        openFileDialog.FileName = string.Empty;
        openFileDialog.Title = ImportTexts.glMsg10;
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = ImportTexts.glMsg11;
        openFileDialog.FilterIndex = 0;

        openFileDialog.ShowDialog();
        if (!openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            filePath = openFileDialog.FileName.Trim();
            textEdit_File.Text = filePath;
            OpenWorkbook();
        }
    }

    /// <summary>
    /// シート名の列挙
    /// </summary>
    private void OpenWorkbook()
    {
        // A new reader is created for each selected file. A nonzero Open result shows the reader's
        // message and clears the path box.
        workbookReader = new WorkbookReader(filePath);
        if (workbookReader.Open() != 0)
        {
            MessageBox.Show(workbookReader.GetErrorMessage(), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            textEdit_File.Text = string.Empty;
            return;
        }

        // ImportProc calls this from the worker thread when the reader was closed by a previous
        // run, so the list refill is marshalled to FillSheetList. On the UI thread the same steps
        // run inline.
        if (this.InvokeRequired)
        {
            this.Invoke(new ImportForm2.VoidAction(FillSheetList));
        }
        else
        {
            comboBoxEdit_Sheet.Properties.Items.Clear();
            foreach (string getItem in workbookReader.GetSheetNames())
            {
                comboBoxEdit_Sheet.Properties.Items.Add(getItem);
            }

            // Resets progress and hides the Results button, because the last run's log belongs to
            // another file.
            SAPposition.Position = 0;

            buttonX2.Visible = false;
        }
    }

    /// <summary>
    /// 開始タスク
    /// </summary>
    private void StartImport()
    {
        // _save serves as both start and cancel; while a run is active its caption is glMsg16, so
        // a click asks whether to stop.
        string ls_SheetName = comboBoxEdit_Sheet.Text.Trim();

        if (_save.Text.Equals(ImportTexts.glMsg16))
        {
            if (MessageBox.Show(ImportTexts.glMsg19, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // After the worker is aborted, ShowFinished restores the controls and closes the
                // reader. Rows already executed stay posted.
                workerThread.Abort();
                workerThread = null;

                isRunning = false;
                this.ShowFinished();
            }

            return;
        }

        // Checks in order: a file chosen, the file still on disk, and a sheet selected; the first
        // failure shows its message and nothing starts.
        if (filePath.Equals(string.Empty))
        {
            MessageBox.Show(ImportTexts.glMsg21, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (!File.Exists(filePath))
        {
            MessageBox.Show(ImportTexts.glMsg15, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (ls_SheetName.Equals(string.Empty))
        {
            MessageBox.Show(ImportTexts.glMsg20, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        resultLog = string.Empty;

        // _save stays enabled so it can act as the cancel button, and its caption switches to mark
        // that. File, sheet, header and exit controls are locked so the input cannot change
        // mid-run.
        _save.Enabled = base.Enabled;
        buttonX1.Enabled = false;
        _delete.Enabled = false;
        _save.Text = ImportTexts.glMsg16;

        simpleButton_Header.Enabled = false;
        comboBoxEdit_Sheet.Enabled = false;

        isRunning = true;

        // ImportProc runs off the UI thread; every control update it makes goes through Invoke.
        workerThread = new Thread(new ThreadStart(ImportProc));
        workerThread.Start();
    }

    /// <summary>
    /// ファイルを実行します。
    /// </summary>
    private void ImportProc()
    {
        int ln_c;
        string ls_DrCode;
        ISheet iSheet;
        string ls_DrName;
        String ls_DescText;

        double lnAa = rowCount;
        double lRecordCount = 0;
        double sendPer = 0;

        // ShowFinished and ShowAborted set workbookReader to null, so a second run on the same
        // form reopens the file here.
        if (workbookReader == null)
        {
            OpenWorkbook();
        }

        string ls_SheetName = comboBoxEdit_Sheet.Text.Trim();
        iSheet = workbookReader.GetSheet(ls_SheetName);
        // LastRowNum is zero-based, so a sheet with rows 0 to 9 gives lnAa = 10.
        lnAa = (iSheet.LastRowNum + 1);

        int lnBb = 0;
        if (simpleButton_Header.Checked == true)
        {
            lnBb = 1;
        }

        // With the header box checked the loop starts at row 1, so row 0 is skipped; the upper
        // bound is LastRowNum + 1, so the last row is included.
        for (ln_c = lnBb; ln_c < lnAa; ln_c++)
        {
            lRecordCount++;

            try
            {
                // The numerator counts processed rows from lnBb, while lnAa counts every row. With
                // the header checked and lnAa = 10, the last row gives 9 / 10 × 100 = 90.
                sendPer = (lRecordCount / lnAa) * 100.0;
            }
            catch (Exception)
            {
                sendPer = 1;
            }
            // Runs on every row, including rows later skipped for a blank code.
            UpdateProgress(Convert.ToInt32(sendPer));

            ls_DrCode = string.Empty;
            ls_DrName = string.Empty;
            decimal valueCur = 0L;
            ls_DescText = string.Empty;

            try
            {
                // An empty row, or an empty or wrong-type cell after column A, throws here. The catch
                // below then stops the whole run, and rows already posted stay posted.
                ICell codeCell = iSheet.GetRow(ln_c).GetCell(0);
                // DataFormatter renders column A as it is displayed, so a numeric cell holding
                // 1000 yields "1000" and not a double such as "1000.0". A blank code skips the row
                // but still counts toward progress.
                ls_DrCode = codeCell == null ? string.Empty : new DataFormatter().FormatCellValue(codeCell);
                if (ls_DrCode.Trim().Equals(string.Empty))
                {
                    continue;
                }
                // Column B must be a text cell and column C a numeric cell; NPOI's typed getters
                // do not convert other cell types.
                ls_DrName = iSheet.GetRow(ln_c).GetCell(1).StringCellValue;
                valueCur = Convert.ToDecimal(iSheet.GetRow(ln_c).GetCell(2).NumericCellValue);
                ICell iXSSFCell = iSheet.GetRow(ln_c).GetCell(3);
                // Column D is optional: a missing cell or a non-text cell leaves the description
                // empty.
                if (iXSSFCell != null)
                {
                    if (iXSSFCell.CellType == CellType.String)
                    {
                        ls_DescText = iXSSFCell.StringCellValue;
                    }
                    else
                    {
                        ls_DescText = string.Empty;
                    }
                }

                ls_DrCode = ls_DrCode.Trim();
                ls_DrName = ls_DrName.Trim();
                ls_DescText = ls_DescText.Trim();
            }
            catch (Exception ex)
            {
                // ShowAborted, reached through Invoke, resets isRunning and the controls. The
                // audit entry below is not written on this path.
                resultLog = resultLog + "\r\n";
                resultLog = resultLog + "コード[" + ls_DrCode + "]の異常終了" + "[" + ex.Message + "]";

                if (this.InvokeRequired)
                {
                    this.Invoke(new ImportForm2.VoidAction(ErrorDispRefresh));
                }

                return;
            }

            if (!ls_DrCode.Equals(string.Empty))
            {
                string ls_CoaCode = string.Empty;

                // Returns whether any matching row exists, and the account code taken from the
                // last row returned.
                bool lbStatus = FindCoaCode(ls_DrCode, out ls_CoaCode);

                //割り算の結果、小数点以下多めに出るので対応
                valueCur = Math.Round(valueCur, AppSettings.AmountRoundingDecimals);

                if (!lbStatus)
                {
                    resultLog = resultLog + "\r\n";
                    resultLog = resultLog + "コード[" + ls_DrCode + "]の異常終了" + "[科目データが未登録]";
                }
                else
                {
                    // Each account gets its own slip, so its journal line numbers restart from 1.
                    lineNumber = 0;
                    PostOpeningBalance(ls_CoaCode, ls_DrName, valueCur, ls_DescText);
                }
            }
        }

        // An empty log means no row failed, and glMsg18 is shown. If no row was counted at all,
        // for example a sheet holding only its header, glMsg26 is shown instead.
        if (resultLog.Trim().Equals(string.Empty))
        {
            resultLog = ImportTexts.glMsg18;
            if (lRecordCount <= 0)
            {
                resultLog = ImportTexts.glMsg26;
            }
        }

        //操作ログ
        NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Import, string.Empty,
                            "入力伝票の取り込み[ImportForm2]", string.Empty,
                                        string.Empty, NoOpHelper.AuditSource.Normal, PermissionChecker.ChildSettings,
                                   AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now,
                                   AppInfo.Title, Application.ProductVersion, operatorName);

        // isRunning is cleared before the UI refresh, so the form can be closed as soon as the
        // finish message appears.
        isRunning = false;

        if (this.InvokeRequired)
        {
            this.Invoke(new ImportForm2.VoidAction(DispRefresh));
        }
    }

    /// <summary>
    /// 表示処理
    /// </summary>
    /// <param name="sendPer"></param>
    private void UpdateProgress(int sendPer)
    {
        // Called from the worker, it re-invokes itself on the UI thread through ProgressCallback.
        // Invoke blocks the worker until the bar has been updated.
        if (SAPposition.InvokeRequired)
        {
            ImportForm2.ProgressCallback t = new ImportForm2.ProgressCallback(UpdateProgress);
            this.Invoke(t, new object[] { sendPer });
        }
        else
        {
            SAPposition.Position = sendPer;
            // Repaints immediately so the bar moves while the worker keeps the import going.
            this.Refresh();
        }
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    private void ShowFinished()
    {
        // Restores the idle state: controls unlocked, _save captioned glMsg17, Results shown. It
        // then closes the reader and sets it to null, so the next run reopens the file.
        _save.Enabled = true;
        buttonX1.Enabled = true;
        _delete.Enabled = true;
        buttonX2.Visible = true;

        _save.Text = ImportTexts.glMsg17;
        SAPposition.Position = 0;

        simpleButton_Header.Enabled = true;
        comboBoxEdit_Sheet.Enabled = true;

        try
        {
            // If workbookReader is already null, the call throws and the empty catch ignores it.
            workbookReader.Close3();
            workbookReader = null;
        }
        catch (Exception)
        {

        }

        MessageBox.Show(this, ImportTexts.glMsg24, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// エラー終了処理
    /// </summary>
    private void ShowAborted()
    {
        // Same reset as ShowFinished, but it also clears isRunning itself, because the error path
        // in ImportProc returns before doing so. It ends with the failure message glMsg25.
        _save.Enabled = true;
        buttonX1.Enabled = true;
        _delete.Enabled = true;
        buttonX2.Visible = true;

        _save.Text = ImportTexts.glMsg17;
        SAPposition.Position = 0;

        simpleButton_Header.Enabled = true;
        comboBoxEdit_Sheet.Enabled = true;

        isRunning = false;

        try
        {
            workbookReader.Close3();
            workbookReader = null;
        }
        catch (Exception)
        {

        }

        MessageBox.Show(this, ImportTexts.glMsg25, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// 勘定科目のチェック
    /// </summary>
    /// <param name="as_Code"></param>
    /// <param name="a_CoaCode"></param>
    /// <returns></returns>
    private bool FindCoaCode(string as_Code, out string a_CoaCode)
    {
        // Queries with the code upper-cased, so "ab00" and "AB00" match the same row. A nonzero
        // Query result returns false with an empty output.
        bool returnValue = false;
        int li_loopIndex;
        string ls_Name = string.Empty;

        a_CoaCode = string.Empty;

        queryRunner.SetSql(StringTable.ains(1114928949));
        queryRunner.AddParameter(StringTable.ains(1114928235), as_Code.ToUpper());

        DataTable getDataTable = null;
        if (queryRunner.Query(StringTable.ains(1114852991), ref getDataTable, true) != 0)
        {
            return returnValue;
        }

        li_loopIndex = 0;
        // Every row overwrites ls_Name, so with two matches the second row's value is returned;
        // li_loopIndex only records whether any row came back.
        foreach (DataRow dataInformation in getDataTable.Rows)
        {
            ls_Name = ValueConverter.ToText(dataInformation[StringTable.ains(1114663675)]);

            li_loopIndex++;
        }

        if (li_loopIndex > 0)
        {
            returnValue = true;
        }

        a_CoaCode = ls_Name;

        return returnValue;
    }

    /// <summary>
    /// 伝票番号の作成
    /// </summary>
    /// <returns></returns>
    private string CreateSlipNumber()
    {
        // The slip number is a string-table prefix followed by the current time in a string-table
        // format, so it depends only on the clock.
        return StringTable.ains(1114928156) + DateTime.Now.ToString(StringTable.ains(1114928138));
    }

    /// <summary>
    /// 該当の科目の期首残高と現在残高の差額を登録
    /// </summary>
    /// <param name="as_CoaCode"></param>
    /// <param name="as_GrName"></param>
    /// <param name="as_Amount"></param>
    /// <param name="as_DescText"></param>
    private void PostOpeningBalance(string as_CoaCode, string as_GrName, decimal as_Amount, string as_DescText)
    {
        RecordWriter3 trData;
        string ls_Unit;
        decimal ln_Round;
        string ls_Key = string.Empty;
        decimal ln_Diff;
        string ls_Kind, ls_Status, ls_SliNo, ls_Memo;
        DateTime as_Dt;
        decimal ln_Current, ln_Rate;
        string ls_ErrMsg = string.Empty;

        // The stored balance for this code and name; on a query failure the row is logged and
        // nothing is queued.
        ln_Current = GetCurrentBalance(as_CoaCode, as_GrName);
        if (balanceQueryFailed)
        {
            resultLog = resultLog + "期首番号[" + as_CoaCode + "]の異常終了";
            return;
        }
        // Worked example: a sheet amount of 1500 against a current balance of 1200 gives a diff of
        // +300 (positive branch). A sheet amount of 800 against 1200 gives -400 (negative branch).
        ln_Diff = as_Amount - ln_Current;

        // PostDetailLines reads memoText later, so it must be set to this row's name before the
        // detail lines are written.
        memoText = as_GrName;
        ls_Unit = priceCalculator.GetItemUnit(as_CoaCode);
        ln_Rate = priceCalculator.GetUnitPriceInCurrency(as_CoaCode, ls_Unit, AppSettings.LocalCurrency, decimal.One);
        ls_Kind = priceCalculator.GetItemKind(as_CoaCode);
        ls_Status = priceCalculator.GetItemStatus(as_CoaCode);
        ls_SliNo = CreateSlipNumber();
        as_Dt = DateTime.Now;

        // Equal amounts post nothing and are logged with the same text as a failure.
        if (as_Amount == ln_Current)
        {
            resultLog = resultLog + "期首番号[" + as_CoaCode + "]の異常終了";
            return;
        }

        if (ls_Status.Equals(StringTable.ains(1114675194)))
        {
            resultLog = resultLog + "期首番号[" + as_CoaCode + "]の異常終了";
            return;
        }

        // Only items of this string-table kind are posted; any other kind is logged with a
        // string-table suffix.
        if (ls_Kind.Equals(StringTable.ains(1114680445)))
        {
            if (as_Amount != ln_Current)
            {
                // The key joins code, clock ticks, name and machine name with a string-table
                // separator; the header, quantity postings and journal lines all carry it.
                ls_Key = as_CoaCode + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + as_GrName + StringTable.ains(1114678098) + ValueConverter.GetMachineName();

                // One writer collects the header insert, the priceCalculator postings and the
                // journal lines (all passed by ref), and Execute below sends them together.
                trData = new RecordWriter3();
                trData.Reset();
                trData.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114928306));
                trData.SetValue(StringTable.ains(1114679833), ls_Key);
                trData.SetValue(StringTable.ains(1114928295), ls_SliNo);
                trData.SetValue(StringTable.ains(1114686090), as_Dt);
                trData.SetValue(StringTable.ains(1114663675), as_CoaCode);
                trData.SetValue(StringTable.ains(1114749296), as_GrName);
                trData.SetValue(StringTable.ains(1114663403), ls_Unit);
                trData.SetValue(StringTable.ains(1114928469), ln_Current);
                trData.SetValue(StringTable.ains(1114928454), as_Amount);
                trData.SetValue(StringTable.ains(1114928501), ln_Diff);
                trData.SetValue(StringTable.ains(1114666594), ln_Rate);
                // Amount equals rate times the absolute diff, for example 2.5 × |-400| = 1000.
                trData.SetValue(StringTable.ains(1114745477), ln_Rate * Math.Abs(ln_Diff));
                trData.SetValue(StringTable.ains(1114681232), balanceAccountCode);
                trData.SetValue(StringTable.ains(1114928486), ValueConverter.GetMachineName());
                trData.SetValue(StringTable.ains(1114698696), PermissionChecker.ChildSettings);
                trData.SetValue(StringTable.ains(1114680024), as_DescText);
                trData.SetValue(StringTable.ains(1114959212), 1);
                trData.SetValue(StringTable.ains(1114681700), DateTime.Now);

                trData.EndCommand();

                // The memo is a prefix, the code, a second fragment and the slip number, with the
                // description appended only when one was given.
                ls_Memo = StringTable.ains(1114928405) + as_CoaCode + StringTable.ains(1114928388) + ls_SliNo;
                if (!as_DescText.Equals(string.Empty))
                {
                    ls_Memo = ls_Memo + StringTable.ains(1114680792) + as_DescText;
                }

                // Quantity postings use the diff rounded to 3 places, while the header keeps the
                // unrounded diff.
                ln_Round = Math.Round(ln_Diff, 3);

                // Standard mode posts a receipt and then the quantity with a false flag. Simple
                // mode posts only the receipt overload without the trailing decimal.One. Any other
                // mode skips both, but the journal lines are still written.
                if (ln_Diff > decimal.Zero)
                {
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                    {
                        priceCalculator.urd(ls_Key, ls_SliNo, as_Dt, slipType, as_GrName, as_CoaCode, ln_Round, ls_Unit, ln_Rate, decimal.Zero, decimal.Zero, decimal.One, ref trData);
                        priceCalculator.PostStockQuantity(as_CoaCode, as_GrName, ls_Unit, ln_Round, decimal.One, ls_Kind, false, ref trData);
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Simple)
                    {
                        priceCalculator.urd(ls_Key, ls_SliNo, as_Dt, slipType, as_GrName, as_CoaCode, ln_Round, ls_Unit, ln_Rate, decimal.Zero, decimal.Zero, ref trData);
                    }

                    PostDetailLines(ref trData, ls_Key, ls_Memo, StringTable.ains(1114680627), StringTable.ains(1114675178), StringTable.ains(1114928445), as_Dt);
                }
                else if (ln_Diff < decimal.Zero)
                {
                    // The negative diff posts the quantity first with a true flag, then an
                    // outgoing entry using the absolute rounded amount, so -400 is passed as 400.
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                    {
                        priceCalculator.PostStockQuantity(as_CoaCode, as_GrName, ls_Unit, ln_Round, decimal.One, ls_Kind, true, ref trData);
                        priceCalculator.PostStockOut(ls_Key, ls_SliNo, as_Dt, slipType, ls_Kind, as_GrName, as_CoaCode, Math.Abs(ln_Round), ls_Unit, decimal.One, ref trData);
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Simple)
                    {
                        priceCalculator.PostStockIssue(ls_Key, ls_SliNo, as_GrName, ls_Kind, as_CoaCode, Math.Abs(ln_Round), ls_Unit, ref trData);
                    }

                    PostDetailLines(ref trData, ls_Key, ls_Memo, StringTable.ains(1114680627), StringTable.ains(1114675130), StringTable.ains(1114666542), as_Dt);
                }

                // A nonzero result logs the writer's message for this account; the writer is
                // released either way.
                int ln_ret = trData.Execute(out ls_ErrMsg);
                trData = null;
                if (ln_ret != 0)
                {
                    resultLog = resultLog + "期首番号[" + as_CoaCode + "]の異常終了" + "[" + ls_ErrMsg + "]";
                    return;
                }
            }
        }
        else
        {
            resultLog = resultLog + "期首番号[" + as_CoaCode + StringTable.ains(1114928589);
            return;
        }
    }

    /// <summary>
    /// 仕訳明細の登録
    /// </summary>
    /// <param name="as_Writer"></param>
    /// <param name="as_Key"></param>
    /// <param name="as_Memo"></param>
    /// <param name="as_Type"></param>
    /// <param name="as_DrCr"></param>
    /// <param name="as_InOut"></param>
    /// <param name="as_Date"></param>
    private void PostDetailLines(ref RecordWriter3 as_Writer, string as_Key, string as_Memo, string as_Type, string as_DrCr, string as_InOut, DateTime as_Date)
    {
        string ls_Key = string.Empty;
        decimal ln_Total;
        string ls_AcCode, ls_Column, ls_Table;
        decimal ln_Amount;
        string ls_Sign;
        decimal ln_Cost;
        string ls_SQL = string.Empty;

        ln_Amount = 0m;
        ln_Total = 0m;
        ls_AcCode = string.Empty;
        ls_Sign = string.Empty;
        ls_Column = string.Empty;
        ls_Table = string.Empty;

        // The type string selects the column and table for the lookup query; an unmatched type
        // leaves both empty. Both callers in PostOpeningBalance pass the same type.
        if (as_Type.Equals(StringTable.ains(1114689329)))
        {
            ls_Column = StringTable.ains(1114928521);
            ls_Table = StringTable.ains(1114928560);
        }
        else if (as_Type.Equals(StringTable.ains(1114680627)))
        {
            ls_Column = StringTable.ains(1114928558);
            ls_Table = StringTable.ains(1114928560);
        }
        else if (as_Type.Equals(StringTable.ains(1114927692)))
        {
            ls_Column = StringTable.ains(1114927687);
            ls_Table = StringTable.ains(1114927717);
        }
        else if (as_Type.Equals(StringTable.ains(1114927639)))
        {
            ls_Column = StringTable.ains(1114927618);
            ls_Table = StringTable.ains(1114927658);
        }
        else if (as_Type.Equals(StringTable.ains(1114927652)))
        {
            ls_Column = StringTable.ains(1114927825);
            ls_Table = StringTable.ains(1114927857);
        }

        // The in/out string picks the sign fragment inserted into the query.
        if (as_InOut.Equals(StringTable.ains(1114928445)))
        {
            ls_Sign = StringTable.ains(1114927855);
        }
        else
        {
            ls_Sign = StringTable.ains(1114927770);
        }

        ls_Key = as_Key;
        // The SQL is built from string-table fragments plus the chosen column, table and sign; the
        // key is bound as a parameter, not concatenated.
        ls_SQL = StringTable.ains(1114927765) + ls_Column + StringTable.ains(1114927938) + ls_Table + StringTable.ains(1114928018) + ls_Sign + StringTable.ains(1114928042) + ls_Column;

        DataTable getDataTable = null;
        // The select is queued on the same writer as the pending inserts; a positive Run result
        // returns before any journal line is written.
        as_Writer.Begin(RecordWriter3.BatchAction.Select);
        as_Writer.SetSql(ls_SQL);
        as_Writer.SetValue(StringTable.ains(1114679816), ls_Key);
        if (as_Writer.Run(ref getDataTable) > 0)
        {
            return;
        }

        if (as_InOut.Equals(StringTable.ains(1114928445)))
        {
            foreach (DataRow dataInformation in getDataTable.Rows)
            {
                ln_Amount = ValueConverter.ToDecimal(dataInformation[StringTable.ains(1114927170)]);
                ls_AcCode = ValueConverter.ToText(dataInformation[StringTable.ains(1114927217)]);
                if (ln_Amount > decimal.Zero)
                {
                    // With UseRelatedPostingAccount set, the account on each line is replaced by one derived from
                    // memoText, which PostOpeningBalance sets to the account name.
                    if (AppSettings.UseRelatedPostingAccount && as_Type.Equals(StringTable.ains(1114680627)))
                    {
                        ls_AcCode = journalWriter.QueryRelatedString(memoText);
                    }

                    lineNumber++;
                    journalWriter.WriteDetailLinesA(ls_AcCode, ln_Amount, as_DrCr, lineNumber, ls_Key, StringTable.ains(1114674994), as_Date, StringTable.ains(1114679482), as_Memo, memoText, StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyThree, string.Empty, ref as_Writer);
                }
                ln_Total += ln_Amount;
            }

            // The balancing line goes on the opposite side to the detail lines, so the side string
            // is swapped.
            if (as_DrCr.Equals(StringTable.ains(1114675178)))
            {
                as_DrCr = StringTable.ains(1114675130);
            }
            else
            {
                as_DrCr = StringTable.ains(1114675178);
            }

            // The balancing line posts the summed total to balanceAccountCode and is written only
            // when the total is positive.
            if (ln_Total > decimal.Zero)
            {
                lineNumber++;
                journalWriter.WriteDetailLinesA(balanceAccountCode, ln_Total, as_DrCr, lineNumber, ls_Key, StringTable.ains(1114674994), as_Date, StringTable.ains(1114679482), as_Memo, memoText, StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyThree, string.Empty, ref as_Writer);
                return;
            }
        }
        else
        {
            // For the other in/out value, the amount on each line comes from CalculatePostingCost
            // for the row's account, not from the row's amount column.
            ln_Cost = 0m;
            foreach (DataRow dataInformation in getDataTable.Rows)
            {
                ln_Amount = ValueConverter.ToDecimal(dataInformation[StringTable.ains(1114927170)]);
                ls_AcCode = ValueConverter.ToText(dataInformation[StringTable.ains(1114927217)]);
                if (as_Type.Equals(StringTable.ains(1114689329)) || as_Type.Equals(StringTable.ains(1114680627)))
                {
                    ln_Cost = priceCalculator.CalculatePostingCost(ls_Key, StringTable.ains(1114679479), decimal.One, ls_AcCode, as_Type, ref as_Writer);
                    if (ln_Cost > decimal.Zero)
                    {
                        if (AppSettings.UseRelatedPostingAccount && as_Type.Equals(StringTable.ains(1114680627)))
                        {
                            ls_AcCode = journalWriter.QueryRelatedString(memoText);
                        }

                        lineNumber++;
                        journalWriter.WriteDetailLinesA(ls_AcCode, ln_Cost, as_DrCr, lineNumber, ls_Key, StringTable.ains(1114674994), as_Date, StringTable.ains(1114679482), as_Memo, memoText, StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyThree, string.Empty, ref as_Writer);
                    }
                }
                ln_Total += ln_Cost;
            }

            // Same side swap as the branch above before the balancing line.
            if (as_DrCr.Equals(StringTable.ains(1114675178)))
            {
                as_DrCr = StringTable.ains(1114675130);
            }
            else
            {
                as_DrCr = StringTable.ains(1114675178);
            }

            if (ln_Total > decimal.Zero)
            {
                lineNumber++;
                journalWriter.WriteDetailLinesA(balanceAccountCode, ln_Total, as_DrCr, lineNumber, ls_Key, StringTable.ains(1114674994), as_Date, StringTable.ains(1114679482), as_Memo, memoText, StringTable.ains(1114679479), decimal.One, JournalWriter3.SettingKeyThree, string.Empty, ref as_Writer);
            }
        }
    }

    /// <summary>
    /// 科目の現在残高取得
    /// </summary>
    /// <param name="as_CoaCode"></param>
    /// <param name="as_DrCrName"></param>
    /// <returns></returns>
    private decimal GetCurrentBalance(string as_CoaCode, string as_DrCrName)
    {
        decimal balance;

        DateTime startDate;

        // The balance is taken as of the first day of the month set in AppSettings (the year comes
        // from PeriodYear, the month from PeriodMonth).
        startDate = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        // The flag is cleared on every call, so a failure on a previous account does not carry
        // over.
        balance = 0L;
        balanceQueryFailed = false;

        queryRunner.SetSql(ImportTexts.SQLResource.Finance.AccountConfirm.Sql01);
        // The code is bound as "PERIOD" and the name as "ATTRIBUTE"; the SQL resource defines what
        // they match.
        queryRunner.AddParameter("PERIOD", as_CoaCode);
        queryRunner.AddParameter("ATTRIBUTE", as_DrCrName);
        queryRunner.AddParameter("DATE", startDate);

        DataTable getDataTable = null;

        // On a query error the failure is flagged so the caller posts nothing for this account.
        if (queryRunner.Query(StringTable.ains(1114638682), ref getDataTable, true) > 0)
        {
            balanceQueryFailed = true;
            balance = 0L;
            return balance;
        }

        // With several rows, the last row's amount wins; with none, the balance stays 0.
        foreach (DataRow dataInformation in getDataTable.Rows)
        {
            balance = ValueConverter.ToDecimal(dataInformation[ImportColumns.amount]);
        }

        return balance;
    }

    /// <summary>
    /// 実行
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _save_Click(object sender, EventArgs e)
    {
        // Starts a run or, while one is active, asks whether to cancel it.
        StartImport();
    }

    /// <summary>
    /// フォーム有無
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ImportForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Blocks every close request while a run is active, including the Exit button.
        if (isRunning)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// フォーム終わる
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonX1_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// 結果表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonX2_Click(object sender, EventArgs e)
    {
        // Shows the accumulated log from the last run, or the summary message if no row failed.
        InfoDialog infoDialog = new InfoDialog("操作ログ", resultLog);
        infoDialog.ShowDialog();
    }

    /// <summary>
    /// フォームロード
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ImportForm2_Load(object sender, EventArgs e)
    {
        // Reloads the caption and counter accounts each time the form loads.
        LoadSettings();
    }

    /// <summary>
    /// 起動フォルダのファイルを開く
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonX_Close_Click(object sender, EventArgs e)
    {
        // Builds a path under the application's startup folder from a string-table file name and
        // passes it to ValueConverter.FormatAmount.
        ValueConverter.FormatAmount(Application.StartupPath + StringTable.ains(1114927316));
    }

    /// <summary>
    /// Disposeメソッド
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Releases designer components; base.Dispose then disposes the form and its controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 画面部品の初期化
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm2));

        this.textEdit_File = new DevExpress.XtraEditors.TextEdit();
        this.labelControl_File = new DevExpress.XtraEditors.LabelControl();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.comboBoxEdit_Sheet = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl_WorkSheet = new DevExpress.XtraEditors.LabelControl();
        this.simpleButton_Header = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl_Header = new DevExpress.XtraEditors.LabelControl();
        this.SAPposition = new DevExpress.XtraEditors.ProgressBarControl();
        this.labelControl_Caption1 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl_Caption2 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl_Caption3 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl_Caption4 = new DevExpress.XtraEditors.LabelControl();
        this.buttonX_Close = new DevExpress.XtraEditors.SimpleButton();
        this.buttonX2 = new DevExpress.XtraEditors.SimpleButton();
        this.buttonX1 = new DevExpress.XtraEditors.SimpleButton();
        this._save = new DevExpress.XtraEditors.SimpleButton();
        this._delete = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_File.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Sheet.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.simpleButton_Header.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SAPposition.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // textEdit_File （TextEdit）
        // 
        this.textEdit_File.Location = new System.Drawing.Point(99, 260);
        this.textEdit_File.Name = "textEdit_File";
        this.textEdit_File.Properties.ReadOnly = true;
        this.textEdit_File.Size = new System.Drawing.Size(244, 20);
        this.textEdit_File.TabIndex = 9;
        // 
        // labelControl_File （LabelControl）
        // 
        this.labelControl_File.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_File.Location = new System.Drawing.Point(11, 263);
        this.labelControl_File.Name = "labelControl_File";
        this.labelControl_File.Size = new System.Drawing.Size(85, 13);
        this.labelControl_File.TabIndex = 21;
        this.labelControl_File.Text = "Excelファイル[K]";
        // 
        // comboBoxEdit_Sheet （ComboBoxEdit）
        // 
        this.comboBoxEdit_Sheet.Location = new System.Drawing.Point(99, 286);
        this.comboBoxEdit_Sheet.Name = "comboBoxEdit_Sheet";
        this.comboBoxEdit_Sheet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Sheet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.comboBoxEdit_Sheet.Size = new System.Drawing.Size(156, 20);
        this.comboBoxEdit_Sheet.TabIndex = 22;
        // 
        // labelControl_WorkSheet （LabelControl）
        // 
        this.labelControl_WorkSheet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_WorkSheet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_WorkSheet.Location = new System.Drawing.Point(11, 289);
        this.labelControl_WorkSheet.Name = "labelControl_WorkSheet";
        this.labelControl_WorkSheet.Size = new System.Drawing.Size(85, 13);
        this.labelControl_WorkSheet.TabIndex = 23;
        this.labelControl_WorkSheet.Text = "シート名[W]";
        // 
        // simpleButton_Header （CheckEdit）
        // 
        this.simpleButton_Header.Location = new System.Drawing.Point(97, 312);
        this.simpleButton_Header.Name = "simpleButton_Header";
        this.simpleButton_Header.Properties.Caption = "";
        this.simpleButton_Header.Size = new System.Drawing.Size(56, 19);
        this.simpleButton_Header.TabIndex = 24;
        // 
        // labelControl_Header （LabelControl）
        // 
        this.labelControl_Header.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_Header.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_Header.Location = new System.Drawing.Point(11, 315);
        this.labelControl_Header.Name = "labelControl_Header";
        this.labelControl_Header.Size = new System.Drawing.Size(85, 13);
        this.labelControl_Header.TabIndex = 25;
        this.labelControl_Header.Text = "ヘッダ RECORD[S]";
        // 
        // SAPposition （ProgressBarControl）
        // 
        this.SAPposition.Location = new System.Drawing.Point(46, 347);
        this.SAPposition.Name = "SAPposition";
        this.SAPposition.Size = new System.Drawing.Size(381, 18);
        this.SAPposition.TabIndex = 28;
        // 
        // labelControl_Caption1 （LabelControl）
        // 
        this.labelControl_Caption1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl_Caption1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl_Caption1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labelControl_Caption1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelControl_Caption1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_Caption1.Location = new System.Drawing.Point(12, 34);
        this.labelControl_Caption1.Name = "labelControl_Caption1";
        this.labelControl_Caption1.Size = new System.Drawing.Size(453, 142);
        this.labelControl_Caption1.TabIndex = 35;
        this.labelControl_Caption1.Text = "期首残高データのＥｘｃｅｌファイルは\r\n列Ａ　下二桁が「００」勘定科目コードの4桁\r\n　　　　\r\n列Ｂ　勘定科目名\r\n列Ｃ　金額\r\n列Ｄ" +
"　補助科目\r\nからなるデータの入ったシートを一枚　\r\n含むＸＬＳファイルです。";
        // 
        // labelControl_Caption2 （LabelControl）
        // 
        this.labelControl_Caption2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl_Caption2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl_Caption2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_Caption2.Location = new System.Drawing.Point(12, 9);
        this.labelControl_Caption2.Name = "labelControl_Caption2";
        this.labelControl_Caption2.Size = new System.Drawing.Size(226, 19);
        this.labelControl_Caption2.TabIndex = 34;
        this.labelControl_Caption2.Text = "ファイル規定";
        // 
        // labelControl_Caption3 （LabelControl）
        // 
        this.labelControl_Caption3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl_Caption3.Appearance.ForeColor = System.Drawing.Color.Red;
        this.labelControl_Caption3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl_Caption3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labelControl_Caption3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelControl_Caption3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_Caption3.Location = new System.Drawing.Point(12, 194);
        this.labelControl_Caption3.Name = "labelControl_Caption3";
        this.labelControl_Caption3.Size = new System.Drawing.Size(453, 31);
        this.labelControl_Caption3.TabIndex = 37;
        this.labelControl_Caption3.Text = "ファイルの先頭行がヘッダレコードの時はチェックを入れてください。\r\n読み込むシートの指定をＳＨＥＥＴ｛Ｗ｝より選択してください。";
        this.labelControl_Caption3.Visible = false;
        // 
        // labelControl_Caption4 （LabelControl）
        // 
        this.labelControl_Caption4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl_Caption4.Appearance.ForeColor = System.Drawing.Color.Red;
        this.labelControl_Caption4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl_Caption4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labelControl_Caption4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelControl_Caption4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_Caption4.Location = new System.Drawing.Point(12, 182);
        this.labelControl_Caption4.Name = "labelControl_Caption4";
        this.labelControl_Caption4.Size = new System.Drawing.Size(453, 41);
        this.labelControl_Caption4.TabIndex = 40;
        this.labelControl_Caption4.Text = "期首残高を上書きするため注意して\r\nインポートを実行してください。";
        // 
        // buttonX_Close （SimpleButton）
        // 
        this.buttonX_Close.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.buttonX_Close.Appearance.Options.UseFont = true;
        this.buttonX_Close.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_Close.Image")));
        this.buttonX_Close.Location = new System.Drawing.Point(12, 433);
        this.buttonX_Close.Name = "buttonX_Close";
        this.buttonX_Close.Size = new System.Drawing.Size(127, 30);
        this.buttonX_Close.TabIndex = 36;
        this.buttonX_Close.Text = "Ｅｘｅｃｕｔｅ　[E]";
        this.buttonX_Close.Click += new System.EventHandler(this.buttonX_Close_Click);
        // 
        // buttonX2 （SimpleButton）
        // 
        this.buttonX2.Image = ((System.Drawing.Image)(resources.GetObject("buttonX2.Image")));
        this.buttonX2.Location = new System.Drawing.Point(246, 433);
        this.buttonX2.Name = "buttonX2";
        this.buttonX2.Size = new System.Drawing.Size(127, 30);
        this.buttonX2.TabIndex = 30;
        this.buttonX2.Text = "Ｒｅｓｕｌｔｓ　[R]";
        this.buttonX2.Visible = false;
        this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
        // 
        // buttonX1 （SimpleButton）
        // 
        this.buttonX1.Image = ((System.Drawing.Image)(resources.GetObject("buttonX1.Image")));
        this.buttonX1.Location = new System.Drawing.Point(379, 433);
        this.buttonX1.Name = "buttonX1";
        this.buttonX1.Size = new System.Drawing.Size(84, 30);
        this.buttonX1.TabIndex = 29;
        this.buttonX1.Text = "Ｅｘｉｔ　[X]";
        this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
        // 
        // _save （SimpleButton）
        // 
        this._save.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._save.Appearance.Options.UseFont = true;
        this._save.Image = ((System.Drawing.Image)(resources.GetObject("_save.Image")));
        this._save.Location = new System.Drawing.Point(189, 383);
        this._save.Name = "_save";
        this._save.Size = new System.Drawing.Size(95, 32);
        this._save.TabIndex = 26;
        this._save.Text = "実　行　[R]";
        this._save.Click += new System.EventHandler(this._save_Click);
        // 
        // _delete （SimpleButton）
        // 
        this._delete.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Image")));
        this._delete.Location = new System.Drawing.Point(349, 258);
        this._delete.Name = "_delete";
        this._delete.Size = new System.Drawing.Size(78, 24);
        this._delete.TabIndex = 10;
        this._delete.Text = "参　照　[D]";
        this._delete.Click += new System.EventHandler(this.buttonX3_Click);
        // 
        // ImportForm2 （XtraForm）
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 468);
        this.Controls.Add(this.labelControl_Caption4);
        this.Controls.Add(this.labelControl_Caption3);
        this.Controls.Add(this.buttonX_Close);
        this.Controls.Add(this.labelControl_Caption1);
        this.Controls.Add(this.labelControl_Caption2);
        this.Controls.Add(this.buttonX2);
        this.Controls.Add(this.buttonX1);
        this.Controls.Add(this.SAPposition);
        this.Controls.Add(this._save);
        this.Controls.Add(this.labelControl_Header);
        this.Controls.Add(this.simpleButton_Header);
        this.Controls.Add(this.labelControl_WorkSheet);
        this.Controls.Add(this.comboBoxEdit_Sheet);
        this.Controls.Add(this.labelControl_File);
        this.Controls.Add(this._delete);
        this.Controls.Add(this.textEdit_File);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ImportForm2";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "NORNEFEN データ取込み";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportForm2_FormClosing);
        this.Load += new System.EventHandler(this.ImportForm2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_File.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Sheet.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.simpleButton_Header.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SAPposition.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// シート名の列挙
    /// </summary>
    private void FillSheetList()
    {
        // UI-thread copy of OpenWorkbook's inline branch, reached only through Invoke from a
        // worker.
        comboBoxEdit_Sheet.Properties.Items.Clear();
        foreach (string getItem in workbookReader.GetSheetNames())
        {
            comboBoxEdit_Sheet.Properties.Items.Add(getItem);
        }

        SAPposition.Position = 0;
        buttonX2.Visible = false;
    }

    /// <summary>
    /// エラー終了処理
    /// </summary>
    private void ErrorDispRefresh()
    {
        // Parameterless target for Invoke from ImportProc's read-error path.
        ShowAborted();
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    private void DispRefresh()
    {
        // Parameterless target for Invoke at the normal end of ImportProc.
        ShowFinished();
    }

    // デリゲート定義
    private delegate void VoidAction();
    /// <summary>
    /// Lets UpdateProgress pass its percentage through Invoke.
    /// </summary>
    private delegate void ProgressCallback(int percent);

    private TextEdit textEdit_File;
    private LabelControl labelControl_File;
    private OpenFileDialog openFileDialog;
    private ComboBoxEdit comboBoxEdit_Sheet;
    private LabelControl labelControl_WorkSheet;
    /// <summary>
    /// Header checkbox; when checked, ImportProc starts at row 1.
    /// </summary>
    private CheckEdit simpleButton_Header;
    private LabelControl labelControl_Header;
    /// <summary>
    /// Progress bar driven by UpdateProgress and reset to 0 after each run.
    /// </summary>
    private ProgressBarControl SAPposition;
    private LabelControl labelControl_Caption1;
    private LabelControl labelControl_Caption2;
    private LabelControl labelControl_Caption3;
    private LabelControl labelControl_Caption4;
    private SimpleButton buttonX_Close;
    private SimpleButton buttonX2;
    private SimpleButton buttonX1;
    /// <summary>
    /// Start button whose caption switches to glMsg16 during a run so it can cancel.
    /// </summary>
    private SimpleButton _save;
    /// <summary>
    /// Opens the file dialog through buttonX3_Click.
    /// </summary>
    private SimpleButton _delete;
}
