/*
 * Imports the rows of one worksheet of a chosen .xlsx workbook into the insurance tables on a
 * background thread, then reports the result in a message box. Browsing sets selectedFilePath, and
 * LoadSheetNames opens the workbook through WorkbookReader and lists its sheets. Start reads the
 * type label in cell B1 of the chosen sheet and runs one of four row-import methods on
 * workerThread, keyed by that label. ImportRows reads up to 24 cells per row, normalizes them,
 * inserts a BimehMafasa row and a BimehKosouratFarzand child row, and posts a HesabFarze_Table
 * entry through PostEntry. The UI and the worker share exporter, dataWriter, logPath, entryCounter
 * and isBusy; the worker reaches the controls only through SetProgress and the two UiCallback
 * delegates.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

public sealed partial class ExcelImportForm : XtraForm
{
    /// <summary>
    /// The helpers are built once per form on ConfigValues.Session and reused by every run.
    /// configReader must be assigned before LoadSettings runs, because LoadSettings reads through
    /// it. The two callbacks are created once so that the worker can pass them to Invoke without
    /// allocating.
    /// </summary>
    public ExcelImportForm()
    {
        this.InitializeComponent();
        this.dataWriter = new QueryRunner(ConfigValues.Session);
        this.configReader = new JournalWriter3();
        this.amountValidator = new AppDataService(ConfigValues.Session);
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.LoadSettings();
        this.resetCallback = new UiCallback(this.ShowSuccessAndReset);
        this.finishCallback = new UiCallback(this.ShowFailureAndReset);
        this.isBusy = false;
    }

    /// <summary>
    /// Reads eight configured values by their Persian keys. They are copied unchanged into the
    /// eight GetNow/GetLast/FamiliesCount/SomeThing columns of every BimehMafasa row, so a change
    /// of settings takes effect only when a new form is opened.
    /// </summary>
    private void LoadSettings()
    {
        this.customFieldOne = this.configReader.FindIisValue("ظهری حقیقی نیم سال اول");
        this.customFieldTwo = this.configReader.FindIisValue("ظهری حقیقی کل سال");
        this.customFieldThree = this.configReader.FindIisValue("پرداختی حقیقی");
        this.customFieldFour = this.configReader.FindIisValue("ظهری تکمیلی نیم سال اول");
        this.customFieldFive = this.configReader.FindIisValue("ظهری تکمیلی کل سال");
        this.customFieldSix = this.configReader.FindIisValue("تعداد فرزند");
        this.customFieldSeven = this.configReader.FindIisValue("نحوه محاسبه حق بیمه");
        this.customFieldEight = this.configReader.FindIisValue("ظهری عائله مندی");
        this.titleLabel.Text = "آپلود بیمه محاسبه حق بیمه";
    }

    /// <summary>
    /// The dialog result is not checked. Clearing FileName first means a cancelled dialog leaves it
    /// empty, and then nothing changes.
    /// </summary>
    private void OnBrowseClick(object sender, EventArgs e)
    {
        this.openFileDialog.FileName = string.Empty;
        this.openFileDialog.Title = "فابل اکسل حداکثر بیمه را انتخاب کنید ...";
        this.openFileDialog.Multiselect = false;
        this.openFileDialog.Filter = "فایل های پشتیبان اکسل |*.xlsx";
        this.openFileDialog.ShowDialog();
        if (!this.openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            this.selectedFilePath = this.openFileDialog.FileName.Trim();
            this.filePathTextEdit.Text = this.selectedFilePath;
            this.LoadSheetNames();
        }
    }

    /// <summary>
    /// Each call builds a fresh WorkbookReader for selectedFilePath, so calling it again reopens
    /// the file and refills the sheet list. A nonzero return from Open is treated as failure. On
    /// failure the path box is cleared, and that empty box later makes OnStartClick return
    /// silently.
    /// </summary>
    private void LoadSheetNames()
    {
        this.exporter = new WorkbookReader(this.selectedFilePath);
        if (this.exporter.Open() != 0)
        {
            MessageBox.Show(this.exporter.GetErrorMessage(), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.filePathTextEdit.Text = string.Empty;
        }
        else if (base.InvokeRequired)
        {
            // When called off the UI thread, LoadSourceItems does the same list refill through
            // Invoke.
            base.Invoke(new UiCallback(this.LoadSourceItems));
        }
        else
        {
            this.sheetComboBox.Properties.Items.Clear();
            foreach (string sheetName in this.exporter.GetSheetNames())
            {
                this.sheetComboBox.Properties.Items.Add(sheetName);
            }
            this.progressBar.Position = 0;
            this.viewLogButton.Visible = false;
        }
    }

    /// <summary>
    /// startButton's text is the state flag. While a run is active the text is the stop caption and
    /// the click stops the run; otherwise the click validates the input and starts a run.
    /// </summary>
    private void OnStartClick()
    {
        // Reopens the workbook before the sheet is read, because ResetControls closed the reader
        // at the end of the previous run.
        this.LoadSheetNames();
        string sheetName = this.sheetComboBox.Text.Trim();
        if (this.startButton.Text.Equals("توقف فرآیند"))
        {
            if (MessageBox.Show("آیا مطمئن هستید که می خواهید فرآیند محاسبه حداکثر بیمه برای پرسنل را متوقف نمایید؟", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Thread.Abort raises ThreadAbortException inside the worker, deferred until the
                // inserts of the current row are done. The form is then reset
                // on the UI thread.
                this.workerThread.Abort();
                this.workerThread = null;
                this.isBusy = false;
                NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Operation, string.Empty, "درخواست متوقف سازی فرآیند از کاربر", NoOpHelper.AuditSource.User, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.ExportFilePath);
                this.ShowSuccessAndReset();
                return;
            }
        }
        else
        {
            // Checks run in order: path set, file present, path box not emptied by a failed open,
            // sheet chosen. The first failure returns before any control is disabled.
            if (this.selectedFilePath.Equals(string.Empty))
            {
                MessageBox.Show("فایل حداکثر بیمه را وارد کنید.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!File.Exists(this.selectedFilePath))
            {
                MessageBox.Show("فایل مورد مظر حداکثر بیمه یافت نشد.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.filePathTextEdit.Text.Equals(string.Empty))
            {
                return;
            }
            if (sheetName.Equals(string.Empty))
            {
                MessageBox.Show("برگه مورد نظر در فایل مورد نظر جهت ثبت بیمه پرسنل یافت نشد", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.logPath = string.Empty;
            string sheetType = string.Empty;
            try
            {
                // The type label sits in cell B1 (row 0, cell 1). A missing row or cell, or a cell
                // that is not text, throws; the empty fallback then leads to the parameter-error
                // branch below.
                sheetType = this.exporter.GetSheet(sheetName).GetRow(0).GetCell(1).StringCellValue;
            }
            catch (Exception)
            {
                sheetType = string.Empty;
            }
            // The start button stays enabled so that its new stop caption can be clicked during
            // the run.
            this.startButton.Enabled = base.Enabled;
            this.closeButton.Enabled = false;
            this.browseButton.Enabled = false;
            this.includeFirstRowCheckEdit.Enabled = false;
            this.sheetComboBox.Enabled = false;
            this.startButton.Text = "توقف فرآیند";
            // Seeds entryCounter with the current maximum RowNo before the worker starts.
            // PostEntry increments it before each use, so a table whose maximum is 41 gets 42 as
            // its first new RowNo.
            this.entryCounter = this.GetLastSequence();
            this.isBusy = true;
            // Each recognised label starts its own import method on a new thread. Any other label
            // shows an error and resets the form without starting a thread.
            if (sheetType == "حداکثر")
            {
                this.workerThread = new Thread(ImportRows);
                this.workerThread.Start();
            }
            else if (sheetType == "باز نشسته")
            {
                this.workerThread = new Thread(ImportRows2);
                this.workerThread.Start();
            }
            else if (sheetType == "وظیفه")
            {
                this.workerThread = new Thread(ImportRows3);
                this.workerThread.Start();
            }
            else if (sheetType == "موقت")
            {
                this.workerThread = new Thread(ImportRows4);
                this.workerThread.Start();
            }
            else
            {
                MessageBox.Show("پارامترهای مورد نظر در برگه نمیتواند به صحت مورد بررسی قرار بگیرد", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.ShowFailureAndReset();
            }
        }
    }

    /// <summary>
    /// Removes the BimehMafasa rows that match the person code. ImportRows calls it when the child
    /// insert fails, so no main row stays without its child. A DatabaseException from the delete is
    /// caught and the run goes on.
    /// </summary>
    private void LogMessage(string person)
    {
        try
        {
            this.dataWriter.Begin(QueryRunner.CommandKind.Delete, "BimehMafasa");
            this.dataWriter.AddWhere("Person", "امکان حذف بیمه وجود ندارد", person, string.Empty);
            this.dataWriter.Execute();
        }
        catch (DatabaseException ex)
        {
            string.Format("خطا در حذف بیمه ثبت شده به شماره پرسنلی {0} - {1}", ex.GetErrorCode(), ex.Message);
        }
    }

    /// <summary>
    /// Runs on workerThread. It walks the sheet rows, writes each row's records and updates the
    /// progress bar. A reading error ends the whole run through finishCallback; a database error
    /// skips only the affected row and is added to logPath.
    /// </summary>
    private void ImportRows()
    {
        double rowCount = this.rowCountHint;
        double processedCount = 0.0;
        double percent = 0.0;
        double failedCount = 0.0;
        string sheetName = this.sheetComboBox.Text.Trim();
        NPOI.SS.UserModel.ISheet sheet = this.exporter.GetSheet(sheetName);
        // LastRowNum is zero-based, so rowCount is the number of physical rows. The type label is
        // read again from B1; any label other than the expected one takes the else branch further
        // down and ends the run.
        rowCount = sheet.LastRowNum + 1;
        string sheetType = "حداکثر";
        sheetType = sheet.GetRow(0).GetCell(1).StringCellValue;
        // Row 0 holds the label. With includeFirstRowCheckEdit unchecked, row 1 is skipped as well
        // and data starts at row 2.
        int startRow = 1;
        if (!this.includeFirstRowCheckEdit.Checked)
        {
            startRow = 2;
        }
        for (int i = startRow; i < rowCount; i++)
        {
            processedCount += 1.0;
            // In the Limited license mode, a GetDefaultRate value above AppState.aihe shows a
            // warning and stops the loop. The closing audit entry and the reset below still run.
            if (AppState.CurrentMode == AppState.LicenseLevel.Limited && this.amountValidator.GetDefaultRate() > AppState.aihe)
            {
                MessageBox.Show("تعداد کاربران مجاز برای اتصال به سامانه از حداکثر مجاز بیشتر است. لطفا با شماره پشتیبانی تماس بگیرید.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }
            try
            {
                // Example: LastRowNum 10 gives rowCount 11. The first row handled gives 1/11*100 =
                // 9.09, shown as 9. The last row with startRow 1 gives 10/11 = 90.9, shown as 91,
                // so the bar never reaches 100 before the reset sets it to 0.
                percent = processedCount / rowCount * 100.0;
            }
            catch (Exception)
            {
                percent = 1.0;
            }
            this.SetProgress(Convert.ToInt32(percent));
            string person = string.Empty;
            string surname = string.Empty;
            string fatherName = string.Empty;
            string birthDate = string.Empty;
            string nationalCode = string.Empty;
            string position = string.Empty;
            decimal insuranceShare = 0m;
            decimal taxableSalary = 0m;
            decimal postingAmount = 0m;
            decimal extraAmount = 0m;
            // yearPay, yearBeginOfWork and mVinCode default to "نداریم", and the other values to
            // empty or 0. A cell that is absent keeps this default.
            string yearPay = "نداریم";
            string yearBeginOfWork = "نداریم";
            string yearEndOfWork = string.Empty;
            string something22 = string.Empty;
            string something23 = string.Empty;
            string extraNote = string.Empty;
            string mVinCode = "نداریم";
            decimal hoghoughSanavat = 0;
            decimal secondaryAmount = 0;
            bool saved = false;
            string sex = string.Empty;
            decimal something25 = 0m;
            string something24 = string.Empty;
            string mVinActivationTermDate = string.Empty;
            string mVinExpierDate = string.Empty;
            try
            {
                if (sheetType.Equals("حداکثر"))
                {
                    // Each column is read only when its cell exists. GetRow returns null for a row
                    // that was never written, and that null throws here, which the catch below
                    // turns into the end of the run.
                    if (sheet.GetRow(i).GetCell(0) != null)
                    {
                        person = sheet.GetRow(i).GetCell(0).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(1) != null)
                    {
                        surname = sheet.GetRow(i).GetCell(1).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(2) != null)
                    {
                        fatherName = sheet.GetRow(i).GetCell(2).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(3) != null)
                    {
                        birthDate = sheet.GetRow(i).GetCell(3).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(4) != null)
                    {
                        nationalCode = sheet.GetRow(i).GetCell(4).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(5) != null)
                    {
                        position = sheet.GetRow(i).GetCell(5).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(6) != null)
                    {
                        // Columns 6 to 9, 16, 17 and 21 are read as numbers, the rest as text. A
                        // cell of the other type makes the NPOI accessor throw, which also ends
                        // the run.
                        insuranceShare = Convert.ToDecimal(sheet.GetRow(i).GetCell(6).NumericCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(7) != null)
                    {
                        taxableSalary = Convert.ToDecimal(sheet.GetRow(i).GetCell(7).NumericCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(8) != null)
                    {
                        postingAmount = Convert.ToDecimal(sheet.GetRow(i).GetCell(8).NumericCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(9) != null)
                    {
                        extraAmount = Convert.ToDecimal(sheet.GetRow(i).GetCell(9).NumericCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(10) != null)
                    {
                        // Column 10 accepts a number or text. A numeric 3 becomes "3"; a cell of
                        // any other type, such as a formula or a blank, becomes "نداریم".
                        if (sheet.GetRow(i).GetCell(10).CellType == NPOI.SS.UserModel.CellType.Numeric)
                        {
                            yearPay = Convert.ToString(sheet.GetRow(i).GetCell(10).NumericCellValue);
                        }
                        else if (sheet.GetRow(i).GetCell(10).CellType == NPOI.SS.UserModel.CellType.String)
                        {
                            yearPay = sheet.GetRow(i).GetCell(10).StringCellValue;
                        }
                        else
                        {
                            yearPay = "نداریم";
                        }
                    }
                    if (sheet.GetRow(i).GetCell(11) != null)
                    {
                        yearBeginOfWork = sheet.GetRow(i).GetCell(11).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(12) != null)
                    {
                        something22 = sheet.GetRow(i).GetCell(12).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(13) != null)
                    {
                        yearEndOfWork = sheet.GetRow(i).GetCell(13).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(14) != null)
                    {
                        something23 = sheet.GetRow(i).GetCell(14).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(15) != null)
                    {
                        extraNote = sheet.GetRow(i).GetCell(15).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(16) != null)
                    {
                        hoghoughSanavat = Convert.ToDecimal(sheet.GetRow(i).GetCell(16).NumericCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(17) != null)
                    {
                        secondaryAmount = Convert.ToDecimal(sheet.GetRow(i).GetCell(17).NumericCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(18) != null)
                    {
                        mVinCode = sheet.GetRow(i).GetCell(18).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(19) != null)
                    {
                        sex = sheet.GetRow(i).GetCell(19).StringCellValue;
                    }
                    if (sheet.GetRow(i).GetCell(20) != null)
                    {
                        something24 = Convert.ToString(sheet.GetRow(i).GetCell(20).StringCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(21) != null)
                    {
                        something25 = Convert.ToDecimal(sheet.GetRow(i).GetCell(21).NumericCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(22) != null)
                    {
                        mVinActivationTermDate = Convert.ToString(sheet.GetRow(i).GetCell(22).StringCellValue);
                    }
                    if (sheet.GetRow(i).GetCell(23) != null)
                    {
                        mVinExpierDate = Convert.ToString(sheet.GetRow(i).GetCell(23).StringCellValue);
                    }
                    // An empty value in column 5 ends the whole run, not just this row. ImportRows
                    // returns, so the closing audit entry and the completion callback are never reached.
                    position = position.Trim();
                    if (string.IsNullOrEmpty(position))
                    {
                        this.logPath = this.logPath + "شماره پرسنلی " + person + " فاقد شماره شناسنامه می باشد .\r\n";
                        if (base.InvokeRequired)
                        {
                            base.Invoke(this.finishCallback);
                        }
                        return;
                    }
                    // mVinCode and yearBeginOfWork accept only "نداریم" or "دارم"; anything else,
                    // including empty text, is replaced by "نداریم".
                    mVinCode = mVinCode.Trim();
                    if (!mVinCode.Equals("نداریم") && !mVinCode.Equals("دارم"))
                    {
                        mVinCode = "نداریم";
                    }
                    yearBeginOfWork = yearBeginOfWork.Trim();
                    if (!yearBeginOfWork.Equals("نداریم") && !yearBeginOfWork.Equals("دارم"))
                    {
                        yearBeginOfWork = "نداریم";
                    }
                    sex = sex.Trim();
                    // In Detailed posting mode, column 19 maps "مرد" to "نداریم" and "پسر" to
                    // "دارم", and everything else to "نداریم". Summary mode always stores "Yes".
                    // Any other mode keeps the trimmed text. The result goes into YearPayment.
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                    {
                        if (sex.Equals("مرد"))
                        {
                            sex = "نداریم";
                        }
                        else if (sex.Equals("پسر"))
                        {
                            sex = "دارم";
                        }
                        else
                        {
                            sex = "نداریم";
                        }
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Summary)
                    {
                        sex = "Yes";
                    }
                    // Three recognised texts in column 20 set something25 to 0, 11 or 12 and
                    // override column 21. Any other text is cleared and column 21 is kept.
                    // Example: column 21 = 5 with an unknown text gives something24 "" and
                    // something25 5.
                    something24 = something24.Trim();
                    if (something24.Equals("فرزند$نگشته$است"))
                    {
                        something25 = 0m;
                    }
                    else if (something24.Equals("پس$از$تجرد"))
                    {
                        something25 = 11m;
                    }
                    else if (something24.Equals("بعدی$وظیفه$ای$دارم") || something24.Equals("بعد$از$ازدواج"))
                    {
                        something25 = 12m;
                    }
                    else
                    {
                        something24 = string.Empty;
                    }
                    // Column 22 is kept only when it is exactly "Home" or "Road"; otherwise it is
                    // cleared, and SomeThing22 is not set.
                    if (mVinActivationTermDate != "Home" && mVinActivationTermDate != "Road")
                    {
                        mVinActivationTermDate = string.Empty;
                    }
                    // Column 23 keeps at most its first 10 characters, so a 16-character text is
                    // stored as its first 10.
                    if (mVinExpierDate.Length > 10)
                    {
                        mVinExpierDate = mVinExpierDate.Substring(0, 10);
                    }
                }
                else
                {
                    // Reached when the re-read label differs from the expected one. The report
                    // gets a sheet error and the run ends through finishCallback.
                    this.logPath += "برگه یافت نشد (خطا در فراخوانی برگه)";
                    if (base.InvokeRequired)
                    {
                        base.Invoke(this.finishCallback);
                    }
                    return;
                }
                // A blank column 13 falls back to AppSettings.OfficeCode. Otherwise the text goes
                // through SaveFileCode, and later serves as the person argument of PostEntry.
                if (yearEndOfWork.Trim().Equals(string.Empty))
                {
                    yearEndOfWork = AppSettings.OfficeCode;
                }
                else
                {
                    yearEndOfWork = this.SaveFileCode(yearEndOfWork);
                }
            }
            catch (Exception ex2)
            {
                // Any exception while reading or normalizing a row, or inside SaveFileCode, ends
                // the whole run. Rows already written stay in the database.
                this.logPath = this.logPath + "شماره پرسنلی " + person + " به دلیل خطای " + ex2.Message + " ثبت نگردید.\r\n";
                if (base.InvokeRequired)
                {
                    base.Invoke(this.finishCallback);
                }
                return;
            }
            // A column-10 value of "دارم", "Yes" or "No" forces yearBeginOfWork to "نداریم",
            // whatever column 11 held.
            if (yearPay == "دارم" || yearPay == "Yes" || yearPay == "No")
            {
                yearBeginOfWork = "نداریم";
            }
            if (sheetType.Equals("حداکثر"))
            {
                // A thread abort is deferred until a finally block completes, so a row's inserts
                // are not split.
                try
                {
                }
                finally
                {
                // Rows without a person code in column 0 are not written. The report names
                // processedCount, which counts handled rows and not sheet rows: with startRow 2,
                // the third row handled is sheet row 4 but is reported as 3.
                if (!person.Equals(string.Empty))
                {
                    // Column 2 fills PersonnelName. Columns 3 and 4, when present, go through
                    // SaveShortName and SaveLongName into FatherName and Course. Column 5 goes
                    // through SaveDescription into BirthDate, so each lookup value is registered
                    // before the row refers to it.
                    this.dataWriter.Begin(QueryRunner.CommandKind.Insert, "BimehMafasa");
                    this.dataWriter.SetValue("Person", person);
                    this.dataWriter.SetValue("PersonnelName", fatherName);
                    if (!birthDate.Trim().Equals(string.Empty))
                    {
                        this.dataWriter.SetValue("FatherName", this.SaveShortName(birthDate));
                    }

                    if (!nationalCode.Trim().Equals(string.Empty))
                    {
                        this.dataWriter.SetValue("Course", this.SaveLongName(nationalCode));
                    }

                    this.dataWriter.SetValue("BirthDate", this.SaveDescription(position));
                    this.dataWriter.SetValue("YearId", AppSettings.LocalCurrency);
                    this.dataWriter.SetValue("Kind", yearPay);
                    this.dataWriter.SetValue("UsMF", yearBeginOfWork);
                    this.dataWriter.SetValue(StringTable.ains(1114903935), mVinCode);
                    this.dataWriter.SetValue(StringTable.ains(1114772240), extraAmount);
                    this.dataWriter.SetValue("MofradatType", sheetType);
                    this.dataWriter.SetValue("YearBeginOfWork", something22);
                    this.dataWriter.SetValue(StringTable.ains(1114680024), extraNote);
                    this.dataWriter.SetValue(StringTable.ains(1114773015), something25);
                    if (!something23.Trim().Equals(string.Empty))
                    {
                        this.dataWriter.SetValue(StringTable.ains(1114735428), this.SaveAuditEntry(something23));
                    }
                    this.dataWriter.SetValue("Sum_Kind4", insuranceShare);
                    this.dataWriter.SetValue("HoghoughZaribMashmooleMaliat", taxableSalary);
                    // This column gets AppDataService.CalculatePercentChange of column 6
                    // (insuranceShare) and column 7 (taxableSalary).
                    this.dataWriter.SetValue(StringTable.ains(1114920108), this.amountValidator.CalculatePercentChange(insuranceShare, taxableSalary));
                    this.dataWriter.SetValue(StringTable.ains(1114878667), "دارم");
                    this.dataWriter.SetValue("YearEndOfWork", yearEndOfWork);
                    this.dataWriter.SetValue("GetNowIsHalfyMofrad", this.customFieldOne);
                    this.dataWriter.SetValue("GetNowIsFullMofrad", this.customFieldTwo);
                    this.dataWriter.SetValue("GetLastIsHalfyMofrad", this.customFieldThree);
                    this.dataWriter.SetValue("GetLastIsFullMofrad", this.customFieldFour);
                    this.dataWriter.SetValue("ForeignerFamiliesCountInShortLife", this.customFieldFive);
                    this.dataWriter.SetValue("ParsiFamiliesCountInShortLife", this.customFieldSix);
                    this.dataWriter.SetValue("SomeThing21", this.customFieldSeven);
                    this.dataWriter.SetValue("SomeThing", this.customFieldEight);
                    this.dataWriter.SetValue("IsLocked", false);
                    this.dataWriter.SetValue("YearPayment", sex);
                    this.dataWriter.SetValue("CreateDate", DateTime.Now);
                    this.dataWriter.SetValue("LastEditDate", DateTime.Now);
                    // The three optional columns are set only when they hold text, so the insert
                    // leaves them out otherwise.
                    if (!string.IsNullOrEmpty(something24))
                    {
                        this.dataWriter.SetValue("SomeThing23", something24);
                    }
                    if (!string.IsNullOrEmpty(mVinActivationTermDate))
                    {
                        this.dataWriter.SetValue("SomeThing22", mVinActivationTermDate);
                    }
                    if (!string.IsNullOrEmpty(mVinExpierDate))
                    {
                        this.dataWriter.SetValue("SomeThing25", mVinExpierDate);
                    }
                    try
                    {
                        // saved turns true only after Execute succeeds. A failed main insert skips
                        // the child row and the posting for this row.
                        this.dataWriter.Execute();
                        saved = true;
                    }
                    catch (DatabaseException ex)
                    {
                        this.logPath = this.logPath + "شماره پرسنلی " + person + " به دلیل خطای " + ex.Message + " ثبت نگردید.\r\n";
                        failedCount++;
                        saved = false;
                    }

                    if (saved)
                    {
                        string text4 = string.Empty;
                        // The child IdNo is built from AppSettings.OfficeCode, the person code, the
                        // current tick count and "_1". Two rows for the same person therefore
                        // differ only by tick count.
                        text4 = AppSettings.OfficeCode + "_" + person + "_" + DateTime.Now.Ticks.ToString() + "_1";
                        // The child row repeats the person code and the stored column-5 text. It
                        // carries column 1 as FatherName, column 6, and the amounts from columns
                        // 16 and 17.
                        this.dataWriter.Begin(QueryRunner.CommandKind.Insert, "BimehKosouratFarzand");
                        this.dataWriter.SetValue("IdNo", text4);
                        this.dataWriter.SetValue("Person", person);
                        this.dataWriter.SetValue("BirthDate", this.SaveDescription(position));
                        this.dataWriter.SetValue("YearId", 1);
                        if (!surname.Trim().Equals(string.Empty))
                        {
                            this.dataWriter.SetValue("FatherName", surname);
                        }
                        this.dataWriter.SetValue("Sum_Kind4", insuranceShare);
                        this.dataWriter.SetValue("Kind", StringTable.ains(1114675178));
                        this.dataWriter.SetValue("SomeThing3", hoghoughSanavat);
                        this.dataWriter.SetValue("SomeThing4", secondaryAmount);
                        this.dataWriter.SetValue("LastEditDate", DateTime.Now);
                        try
                        {
                            this.dataWriter.Execute();
                            saved = true;
                        }
                        catch (DatabaseException ex2)
                        {
                            // Deletes the main row just written before the error is logged, so the
                            // person is left with neither record.
                            this.LogMessage(person);
                            this.logPath = this.logPath + "شماره پرسنلی " + person + " به دلیل خطای " + ex2.Message + " ثبت نگردید.\r\n";
                            failedCount++;
                            saved = false;
                        }

                        if (saved && sheetType.Equals("باز نشسته"))
                        {
                            string text5 = string.Empty;
                            text5 = AppSettings.OfficeCode + "_" + person + "_" + DateTime.Now.Ticks.ToString() + "_1";
                            this.dataWriter.Begin(QueryRunner.CommandKind.Insert, "BimehKosouratJanbaz");
                            this.dataWriter.SetValue("IdNo", text5);
                            this.dataWriter.SetValue("Person", person);
                            this.dataWriter.SetValue("SomeThing23", "باز نشسته");
                            this.dataWriter.SetValue("BirthDate", this.SaveDescription(position));
                            this.dataWriter.SetValue(StringTable.ains(1114737381), taxableSalary);
                            this.dataWriter.SetValue("LastEditDate", DateTime.Now);
                            try
                            {
                                this.dataWriter.Execute();
                            }
                            catch (DatabaseException ex3)
                            {
                                this.logPath = this.logPath + "شماره پرسنلی " + person + " به دلیل خطای " + ex3.Message + " ثبت نگردید.\r\n";
                                failedCount++;
                            }
                        }
                    }
                    // A posting is made only when both inserts succeeded and column 8 is above
                    // zero.
                    if (saved && postingAmount > 0m)
                    {
                        // Arguments by position: accountNo gets the person code, person gets the
                        // office code from column 13, amount gets column 8, description gets
                        // column 5, unitPrice gets column 6 and kind gets column 10.
                        this.PostEntry(StringTable.ains(1114945754), this.GetPeriodStart(), person, yearEndOfWork, postingAmount, position, insuranceShare, yearPay);
                    }
                }
                else
                {
                    this.logPath = this.logPath + "شماره پرسنلی در سطر " + processedCount.ToString() + " تعریف نشده است" + "\r\n";
                    failedCount++;
                }
                }
            }
        }
        // An empty report after the loop means no row failed. processedCount stays 0 when the loop
        // never ran, for example when the sheet has only the label row, and the other message is
        // shown.
        if (this.logPath.Trim().Equals(string.Empty))
        {
            this.logPath = "بیمه پرسنل با موفقیت انجام گردید";
            if (processedCount <= 0.0)
            {
                this.logPath = "پرسنلی جهت محاسبه بیمه ثبت نگردیده است";
            }
        }
        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Operation, string.Empty, "عملیات پایان وارد کردن بیمه پرسنل به سامانه", NoOpHelper.AuditSource.User, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.ExportFilePath);
        // isBusy is cleared before the reset so that FormClosing lets the form close once the
        // report is shown.
        this.isBusy = false;
        if (base.InvokeRequired)
        {
            base.Invoke(this.resetCallback);
        }
    }

    /// <summary>
    /// Writes one HesabFarze_Table row and hands it to PriceCalculator3 as a stock posting. Nothing
    /// is written unless the rounded amount is positive, both codes are non-empty and HasRecords
    /// accepts accountNo.
    /// </summary>
    private void PostEntry(string tableName, DateTime entryDate, string accountNo, string person, decimal amount, string description, decimal unitPrice, string kind)
    {
        // Rounding comes before the checks. With AmountRoundingDecimals 0, an amount of 0.4 rounds
        // to 0 and no entry is written.
        amount = Math.Round(amount, AppSettings.AmountRoundingDecimals);
        unitPrice = Math.Round(unitPrice, AppSettings.MoneyRoundingDecimals);
        if (!accountNo.Equals(string.Empty) && !person.Equals(string.Empty) && amount != 0 && this.amountValidator.HasRecords(accountNo) && amount > 0m)
        {
            // The counter grows only for entries that passed the checks. It is not rolled back
            // when the insert fails, so a failed entry leaves a gap in RowNo.
            this.entryCounter += 1L;
            string entryId = string.Empty;
            // The entry id joins the output file name, AppSettings.OfficeCode, the tick count, a value
            // from ValueConverter.aopc(20) and the counter.
            entryId = this.BuildOutputFileName() + "_" + AppSettings.OfficeCode + "_" + DateTime.Now.Ticks.ToString() + "_" + ValueConverter.RoundAmount(20) + "_" + this.entryCounter.ToString();
            this.dataWriter.Begin(QueryRunner.CommandKind.Insert, "HesabFarze_Table");
            this.dataWriter.SetValue("IdNo", entryId);
            this.dataWriter.SetValue("RowNo", this.entryCounter);
            this.dataWriter.SetValue("TableName", tableName);
            this.dataWriter.SetValue("Date", entryDate);
            this.dataWriter.SetValue("LastEditDate", DateTime.Now);
            this.dataWriter.SetValue("AccountNo", accountNo);
            this.dataWriter.SetValue("SomeThing", "خودکار");
            this.dataWriter.SetValue("Person", person);
            this.dataWriter.SetValue("Value", amount);
            this.dataWriter.SetValue("SharhAzaKari", description);
            this.dataWriter.SetValue("BedBe", unitPrice);
            // AmountVahed is the product of the rounded values; for example 3 * 2.50 = 7.50.
            this.dataWriter.SetValue("AmountVahed", amount * unitPrice);
            this.dataWriter.SetValue("TedadOmbors", 1);
            try
            {
                this.dataWriter.Execute();
                // unitPrice is passed on as the price, and both extra values are zero.
                decimal someThing = unitPrice;
                decimal extraOne = 0;
                decimal extraTwo = 0;
                string referenceId = entryId;
                // Detailed mode makes two posting calls, the second with an extra 1m argument. Summary
                // mode makes one. In any other mode the HesabFarze_Table row is stored with no
                // follow-up call.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                {
                    this.priceCalculator.urd(accountNo, person, description, amount, 1m, kind);
                    this.priceCalculator.PostStockCard(referenceId, tableName, entryDate, this.periodCode, person, accountNo, amount, description, someThing, extraOne, extraTwo, 1m);
                    return;
                }
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Summary)
                {
                    this.priceCalculator.PostSummaryEntry(referenceId, tableName, entryDate, this.periodCode, person, accountNo, amount, description, someThing, extraOne, extraTwo);
                }
            }
            catch (DatabaseException ex)
            {
                // A DatabaseException from the insert or from either posting call is logged with
                // the RowNo. The HesabFarze_Table row may already be stored when a posting call
                // fails.
                this.logPath = this.logPath + "برای عضو شماره پرسنلی " + accountNo + " به دلیل عدم امکان ثبت رکورد تفریغ شماره " + this.entryCounter.ToString() + " به دلیل خطای " + ex.Message + " ثبت نگردید.\r\n";
            }
        }
    }

    /// <summary>
    /// Carries the progress value across Invoke for SetProgress.
    /// </summary>
    private delegate void ProgressCallback(int value);

    /// <summary>
    /// Fills the sheet list on the UI thread when LoadSheetNames runs on a worker thread.
    /// </summary>
    private void LoadSourceItems()
    {
        this.sheetComboBox.Properties.Items.Clear();
        foreach (string sheetName in this.exporter.GetSheetNames())
        {
            this.sheetComboBox.Properties.Items.Add(sheetName);
        }
        this.progressBar.Position = 0;
        this.viewLogButton.Visible = false;
    }

    /// <summary>
    /// May be called from the worker thread. In that case it re-enters itself on the UI thread
    /// through Invoke.
    /// </summary>
    private void SetProgress(int value)
    {
        if (this.progressBar.InvokeRequired)
        {
            base.Invoke(new ProgressCallback(this.SetProgress), new object[] { value });
            return;
        }
        this.progressBar.Position = value;
        // Refresh repaints the form at once so that the bar moves between rows.
        base.Refresh();
    }

    /// <summary>
    /// Gives the controls back after a finished or stopped run and shows the run report.
    /// </summary>
    private void ShowSuccessAndReset()
    {
        this.ResetControls();
        if (!this.logPath.Trim().Equals(string.Empty))
        {
            MessageBox.Show(this, this.logPath, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Same reset after a run that ended early. The worker returned before clearing isBusy, so it
    /// is cleared here, and the report tells why the run ended.
    /// </summary>
    private void ShowFailureAndReset()
    {
        this.isBusy = false;
        this.ResetControls();
        if (!this.logPath.Trim().Equals(string.Empty))
        {
            MessageBox.Show(this, this.logPath, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Restores every control that OnStartClick disabled and restores the start caption, so the
    /// next click starts a new run. It also closes the workbook reader.
    /// </summary>
    private void ResetControls()
    {
        this.startButton.Enabled = true;
        this.closeButton.Enabled = true;
        this.browseButton.Enabled = true;
        this.viewLogButton.Visible = true;
        this.startButton.Text = StringTable.ains(1114660336);
        this.progressBar.Position = 0;
        this.includeFirstRowCheckEdit.Enabled = true;
        this.sheetComboBox.Enabled = true;
        // Close errors are ignored; the reader is opened again by the next run.
        try
        {
            this.exporter.Close3();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// The highest RowNo stored in HesabFarze_Table, or 0 when the table is empty or the query
    /// fails.
    /// </summary>
    private long GetLastSequence()
    {
        long result = 0L;
        DataTable table = null;
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetSql("SELECT MAX(RowNo) AS RowNo FROM HesabFarze_Table");
        // A return above zero from Query ends with 0, so numbering then starts at 1.
        if (runner.Query("HesabFarze_Table", ref table, true) > 0)
        {
            return result;
        }
        if (table != null && table.Rows.Count > 0)
        {
            result = Convert.ToInt64(ValueConverter.ToDecimal(table.Rows[0]["RowNo"]));
        }
        return result;
    }

    /// <summary>
    /// The name of the imported workbook without folder and extension; it starts every entry id.
    /// </summary>
    private string BuildOutputFileName()
    {
        return Path.GetFileNameWithoutExtension(this.selectedFilePath);
    }

    /// <summary>
    /// The first day of the configured period month, the date of every posted entry.
    /// </summary>
    private DateTime GetPeriodStart()
    {
        return new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
    }

    /// <summary>
    /// Cuts the code to at most 5 characters and registers it. A failed insert (the code exists
    /// already) is ignored, so the shortened code is returned either way.
    /// </summary>
    private string SaveFileCode(string value)
    {
        string text = value;
        // Example: "ABCDEFG" becomes "ABCDE"; a text of 5 or fewer characters is kept whole.
        if (text.Length > 5)
        {
            text = value.Substring(0, 5);
        }
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114749263));
        runner.SetValue(StringTable.ains(1114749296), text);
        runner.SetValue(StringTable.ains(1114828820), StringTable.ains(1114828801));
        try { runner.Execute(); }
        catch (Exception) { }
        return text;
    }

    /// <summary>
    /// Values longer than 20 characters are cut to 19. The text is registered as code and name; a
    /// failed insert is ignored.
    /// </summary>
    private string SaveShortName(string value)
    {
        string text = value;
        // A 25-character or 21-character value is cut to 19 characters, while a value of exactly
        // 20 characters is kept. The returned text is the one written into the BimehMafasa row.
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114746918));
        runner.SetValue(StringTable.ains(1114676363), text);
        runner.SetValue(StringTable.ains(1114896402), text);
        try { runner.Execute(); }
        catch (Exception) { }
        return text;
    }

    /// <summary>
    /// Same length rule and failure handling as SaveShortName, in its own lookup table.
    /// </summary>
    private string SaveLongName(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114746930));
        runner.SetValue(StringTable.ains(1114663320), text);
        runner.SetValue(StringTable.ains(1114835718), text);
        try { runner.Execute(); }
        catch (Exception) { }
        return text;
    }

    /// <summary>
    /// Same length rule and failure handling as SaveShortName, for units.
    /// </summary>
    private string SaveDescription(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114747082));
        runner.SetValue(StringTable.ains(1114663403), text);
        runner.SetValue(StringTable.ains(1114848403), text);
        try { runner.Execute(); }
        catch (Exception) { }
        return text;
    }

    /// <summary>
    /// Registers a minimal supplier: the shortened text is the code and the full value the name.
    /// A failed insert is ignored and the shortened code is returned.
    /// </summary>
    private string SaveAuditEntry(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114743022));
        runner.SetValue(StringTable.ains(1114749281), text);
        runner.SetValue(StringTable.ains(1114687429), StringTable.ains(1114698946));
        runner.SetValue(StringTable.ains(1114646133), value);
        runner.SetValue(StringTable.ains(1114681173), AppSettings.StoreCode);
        try { runner.Execute(); }
        catch (Exception) { }
        return text;
    }

    /// <summary>
    /// The same button starts and stops a run; OnStartClick tells the two apart by its caption.
    /// </summary>
    private void startButton_Click(object sender, EventArgs e)
    {
        this.OnStartClick();
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    private void viewLogButton_Click(object sender, EventArgs e)
    {
        // Shows the report text of the last run in a dialog.
        InfoDialog reportDialog = new InfoDialog(StringTable.ains(1114918074), this.logPath);
        reportDialog.ShowDialog();
    }

    /// <summary>
    /// Closing is refused while a worker runs, so the controls outlive its Invoke calls.
    /// </summary>
    private void ExcelImportForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.isBusy)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Shared by the UI thread and the worker. Each insert is built by Begin, SetValue and Execute
    /// in turn, so two inserts must not be built on it at once.
    /// </summary>
    private QueryRunner dataWriter;
    private JournalWriter3 configReader;
    private AppDataService amountValidator;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Replaced by each LoadSheetNames call and read by the worker for the sheet rows.
    /// ResetControls closes it after each run.
    /// </summary>
    private WorkbookReader exporter;
    /// <summary>
    /// Holds the thread of the active run so that the stop click can abort it. It is null after a
    /// stop.
    /// </summary>
    private Thread workerThread;
    private UiCallback resetCallback;
    private UiCallback finishCallback;
    /// <summary>
    /// True from the start of a run until the worker ends or is stopped; while it is set,
    /// FormClosing cancels the close.
    /// </summary>
    private bool isBusy;
    private double rowCountHint;
    /// <summary>
    /// The last RowNo used in HesabFarze_Table, seeded by GetLastSequence at each start.
    /// </summary>
    private long entryCounter;
    private string selectedFilePath = string.Empty;
    private string customFieldOne = string.Empty;
    private string customFieldTwo = string.Empty;
    private string customFieldThree = string.Empty;
    private string customFieldFour = string.Empty;
    private string customFieldFive = string.Empty;
    private string customFieldSix = string.Empty;
    private string customFieldSeven = string.Empty;
    private string customFieldEight = string.Empty;
    /// <summary>
    /// Text of the run report, built line by line with CRLF endings and shown by the reset methods
    /// and the log button.
    /// </summary>
    private string logPath = string.Empty;
    /// <summary>
    /// Passed as the period code to every PriceCalculator3 posting.
    /// </summary>
    private string periodCode = "خودکار";
    /// <summary>
    /// Passed as the last argument of every audit entry this form writes.
    /// </summary>
    public string ExportFilePath = string.Empty;
    private IContainer components;
    private SimpleButton browseButton;
    private TextEdit filePathTextEdit;
    private LabelControl fileLabel;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private ComboBoxEdit sheetComboBox;
    private LabelControl sheetLabel;
    private CheckEdit includeFirstRowCheckEdit;
    private LabelControl optionLabel;
    private SimpleButton startButton;
    private ProgressBarControl progressBar;
    private SimpleButton closeButton;
    private SimpleButton viewLogButton;
    private LabelControl titleLabel;
    private LabelControl descriptionLabel;
    private SimpleButton helpButton;
    private LabelControl statusLabel;
}
