/*
 * Converts numbers into spelled-out text and runs two background jobs that report progress through
 * a DevExpress form's caption. BatchProcessor2 checks a folder, opens a log on it, runs five
 * global steps and then thirteen steps for each name, and counts the steps that raise an error
 * flag. VoucherProcessor passes one RecordWriter3 through a fixed sequence of LedgerExporter
 * exports and then executes it once. Both classes update the form through Invoke, so they can run
 * off the UI thread. NumberToWords splits an amount into three-digit groups, spells each group
 * with table words, and adds a decimal part and a fixed closing word.
 */
using System;
using System.Collections;
using System.Data;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.Common;
using DevExpress.XtraEditors;

/// <summary>
/// Eleven static settings fields that start empty, plus a startup hook that hands a fixed action
/// key to the application runtime.
/// </summary>
sealed class StartupHelper
{
    public static string SettingOne = string.Empty;
    public static string SettingTwo = string.Empty;
    public static string SettingThree = string.Empty;
    public static string SettingFour = string.Empty;
    public static string SettingFive = string.Empty;
    public static string SettingSix = string.Empty;
    public static string SettingSeven = string.Empty;
    public static string SettingEight = string.Empty;
    public static string SettingNine = string.Empty;
    public static string SettingTen = string.Empty;
    public static string SettingEleven = string.Empty;
    public static void Initialize()
    {
        // The action key is passed as a literal and no arguments are given; anything the action
        // does happens inside the runtime.
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "2T<YR_ns6U", null);
    }
}

/// <summary>
/// Runs one batch over a list of names against a database and a folder; call SetReloadFlag or
/// SetItemNames before Run to choose where the names come from.
/// </summary>
sealed class BatchProcessor2
{
    private XtraForm form;
    private DatabaseConnection database;
    ArrayList itemNames = new ArrayList();
    /// <summary>
    /// When true, Run replaces itemNames with names read from the database before processing.
    /// </summary>
    private bool reloadNames = false;
    private string folder = string.Empty;
    private FilterState logClass = new FilterState();
    public BatchProcessor2(DatabaseConnection dbMy, XtraForm form, FilterState pLogClass, string str01ENG_Folder)
    {
        this.form = form;
        this.logClass = pLogClass;
        this.folder = str01ENG_Folder;
        this.database = dbMy;
    }

    public void SetReloadFlag(bool axVACARRange)
    {
        this.reloadNames = axVACARRange;
    }

    /// <summary>
    /// Keeps the caller's list itself, not a copy, so the Clear at the end of Run also empties the
    /// caller's list.
    /// </summary>
    public void SetItemNames(ArrayList pclsVAC)
    {
        this.itemNames = pclsVAC;
    }

    /// <summary>
    /// Reads the names with a query built from two table strings and leaves the current list
    /// untouched if the query fails or returns no table.
    /// </summary>
    private void LoadItemNames()
    {
        string pstrSql = StringTable.ains(1115409586);
        pstrSql += StringTable.ains(1115409740);

        QueryRunner queryRunner = new QueryRunner(this.database);
        queryRunner.SetSql(pstrSql);
        System.Data.DataTable pdtbRange = null;
        // A positive return from Query means failure here, so the previous itemNames stay in use.
        if (queryRunner.Query(StringTable.ains(1114678444), ref pdtbRange, true) > 0)
        {
            return;
        }

        if (pdtbRange == null) { return; }


        // A fresh list replaces the old one, so an earlier SetItemNames list is no longer
        // referenced after a reload.
        this.itemNames = new ArrayList();

        foreach (DataRow row in pdtbRange.Rows)
        {
            string strVAC = ValueConverter.ToText(row[StringTable.ains(1114749434)]);
            this.itemNames.Add(strVAC);
        }
    }

    /// <summary>
    /// Validates the folder, opens the log, runs the global steps and then the per-name steps,
    /// closes the database, and saves the folder as a setting only if no step raised an error flag.
    /// </summary>
    public void Run()
    {
        double pdVACCurrentRange = 0.00;
        double pdVACSum = 0;
        int iErrorCount = 0;
        string pstrStatus = string.Empty;
        string pstrMessage = string.Empty;
        string pstrText = string.Empty;
        int iThisErrorHasOccured = 0;

        if (this.reloadNames == true)
        {
            LoadItemNames();
        }

        pdVACSum = this.itemNames.Count;

        // Control.Invoke runs the delegate on the form's UI thread and waits for it, so the
        // captured message variable can be reused safely right after each call.
        this.form.Invoke(new ProgressCallback(
                        delegate
                        {
                            this.form.Refresh();
                        }
                        ));

        DataAccess3 axVAC;
        FilterState axLog;
        FieldValidator validator;
        string strRet = string.Empty;

        validator = new FieldValidator(this.database);
        // A nonzero result from Commit or ValidateStandard ends the run here, before the log is
        // opened, the database is closed or the list is cleared.
        if (validator.Commit(this.folder) != 0)
        {
            pstrStatus = StringTable.ains(1115408281);
            this.form.Invoke(new ProgressCallback(
                        delegate
                        {
                            this.form.Text = pstrStatus;
                        }
                        ));
            return;
        }

        if (validator.ValidateStandard(out strRet) != 0)
        {
            pstrStatus = StringTable.ains(1115408304) + strRet;
            this.form.Invoke(new ProgressCallback(
                        delegate
                        {
                            this.form.Text = pstrStatus;
                        }
                        ));

            return;
        }

        pstrMessage = StringTable.ains(1115407433);
        this.form.Invoke(new ProgressCallback(
                        delegate
                        {
                            this.form.Text = pstrMessage;
                        }
                        ));

        // The validator is reset and dropped before the log opens, so validation work is finished
        // before any step runs.
        validator.Reset();
        validator = null;

        // The log is constructed, opened, connected and applied in this order before DataAccess3
        // receives it.
        axLog = new FilterState(this.folder);
        axLog.Open(this.folder);
        axLog.Connect();
        axLog.Apply();

        axVAC = new DataAccess3(this.database, axLog);

        pstrText = string.Empty;
        // Each step returns a message and sets a flag; a flag above zero adds one to iErrorCount,
        // and a non-empty message is appended after the separator string.
        pstrMessage = axVAC.RunQueryWithOutput(AppSettings.OfficeCode, string.Empty, out iThisErrorHasOccured);
        if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
        if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

        pstrMessage = axVAC.RunCheckCommand(out iThisErrorHasOccured);
        if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
        if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

        pstrMessage = axVAC.RunSecondCheck(out iThisErrorHasOccured);
        if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
        if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

        pstrMessage = axVAC.RunThirdCheck(out iThisErrorHasOccured);
        if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
        if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

        pstrMessage = axVAC.RunFourthCheck(out iThisErrorHasOccured);
        if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
        if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

        // Trim lets a summary made only of separators count as empty, so the success caption is
        // shown instead of the collected messages.
        if (pstrText.Trim().Equals(string.Empty))
        {
            pstrMessage = StringTable.ains(1115410330);
        }
        else
        {
            pstrMessage = StringTable.ains(1115409492) + pstrText;
        }

        this.form.Invoke(new ProgressCallback(
                        delegate
                        {
                            this.form.Text = pstrMessage;
                        }
                        ));

        pstrText = string.Empty;
        pdVACCurrentRange = 0.00;

        if (false == false)
        {
            // Each name goes through the same thirteen steps in a fixed order, so one name can add
            // up to thirteen to iErrorCount.
            foreach (string VAC in itemNames)
            {
                pstrMessage = axVAC.RunDeleteCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.CollectRowValues(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunNamedCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunRenameCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunCommandThree(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunInsertCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunUpdateCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunFullSave(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunSelectCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunMoveCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunPurgeCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunCloseCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                pstrMessage = axVAC.RunFlagCommand(VAC, out iThisErrorHasOccured);
                if (iThisErrorHasOccured > 0) { iErrorCount += 1; }
                if (!pstrMessage.Equals(string.Empty)) { pstrText += StringTable.ains(1114674021) + pstrMessage; }

                // This is a 1-based position for the caption: the third name shows 3.
                pdVACCurrentRange = pdVACCurrentRange + 1;

                // pstrText is not cleared between names, so after any step has produced a message,
                // every later caption also carries all earlier messages.
                if (pstrText.Trim().Equals(string.Empty))
                {
                    pstrMessage = StringTable.ains(1115407387) + pdVACCurrentRange.ToString() + StringTable.ains(1115407379)
                        + VAC + StringTable.ains(1115407419);
                }
                else
                {
                    pstrMessage = StringTable.ains(1115407387) + pdVACCurrentRange.ToString() + StringTable.ains(1115407379)
                        + VAC + StringTable.ains(1115394276) + pstrText;
                }

                this.form.Invoke(new ProgressCallback(
                        delegate
                            {
                                this.form.Text = pstrMessage;
                            }
                            ));
            }
        }

        // The log is released and the database closed only on this path; the early returns above
        // skip both.
        axLog.Release();
        axLog = null;

        this.database.Close5(true);

        // The folder is saved under a settings key only when all steps in the run left their flag
        // at zero; Load, SaveValue and Flush run in that order to persist it.
        if (iErrorCount == 0)
        {
            pstrStatus = StringTable.ains(1115409692);
            string str01 = this.folder.Substring(0, this.folder.LastIndexOf(StringTable.ains(1114673164)));
            UserSettings2 pclsAppDataPath = new UserSettings2();
            pclsAppDataPath.Load();
            pclsAppDataPath.SaveValue(StringTable.ains(1115407592), this.folder);
            pclsAppDataPath.Flush();
        }
        else
        {
            pstrStatus = StringTable.ains(1115409703);
        }

        this.itemNames.Clear();

        this.form.Invoke(new ProgressCallback(
                        delegate
                            {
                                this.form.Text = pstrStatus;
                            }
                            ));
    }

    /// <summary>
    /// Parameterless delegate type used to marshal caption updates through form.Invoke.
    /// </summary>
    private delegate void ProgressCallback();
}

/// <summary>
/// Runs a fixed sequence of ledger exports into one record writer, executes it once, and reports
/// each step in the form caption.
/// </summary>
sealed class VoucherProcessor
{

    private XtraForm form;
    private ScriptRunner scriptRunner = new ScriptRunner();
    private AppDataService appData;
    private DatabaseConnection database;
    private string folder = string.Empty;
    private FilterState log = new FilterState();

    /// <summary>
    /// AppDataService is built from the same database connection passed in here.
    /// </summary>
    public VoucherProcessor(DatabaseConnection dbMy, XtraForm form, FilterState pLog, string str01ENG_Folder)
    {
        this.form = form;
        this.log = pLog;
        this.folder = str01ENG_Folder;
        this.database = dbMy;
        appData = new AppDataService(this.database);
    }

    /// <summary>
    /// Runs a parameterised query for the given date on ConfigValues.Session rather than on
    /// this.database, and returns false after showing the error message if the query reports
    /// failure.
    /// </summary>
    private bool CanRemoveBackup(string pstrDateRemove)
    {
        string pstrMessage = string.Empty;

        QueryRunner queryRunner = new QueryRunner(ConfigValues.Session);

        queryRunner.SetSql(StringTable.ains(1115421532));
        queryRunner.AddParameter(StringTable.ains(1114958484), pstrDateRemove);
        System.Data.DataTable pdtbBackup = null;

        pstrMessage = string.Empty;
        // This overload also returns the error text, which is shown in a message box on the UI
        // thread.
        if (queryRunner.Query(StringTable.ains(1114678444)
            , ref pdtbBackup, out pstrMessage, true) > 0)
        {
            this.form.Invoke(new StepCallback(delegate
            { MessageBox.Show(this.form, pstrMessage); }));
            return false;
        }

        foreach (DataRow row in pdtbBackup.Rows)
        {
            ValueConverter.ToText(row[StringTable.ains(1114828820)]);
        }

        // A successful query gives true whatever rows come back.
        return true;
    }

    /// <summary>
    /// Reads an account value first, stops with a warning if that read reports an error, then runs
    /// sixteen exports into one RecordWriter3 and executes it.
    /// </summary>
    public void ProcessVoucher()
    {
        string pstrMessage = string.Empty;
        string pstrError = string.Empty;
        int iErrorCount = 0;
        string pstrText = string.Empty;
        LedgerExporter pclsExportRestore = new LedgerExporter(this.database, this.log, this.folder);

        string strENG_Folder = string.Empty;
        // The returned value is the folder later passed to ExportReceipts and shown inside one of
        // the warnings.
        strENG_Folder = pclsExportRestore.ReadAccountValue(StringTable.ains(1115077813), out pstrError);

        if (!pstrError.Equals(string.Empty))
        {
            string pstrWarning = string.Empty;
            // Only two known error strings have warning texts; any other error shows an empty
            // message box and still stops the method.
            if (pstrError.Equals(StringTable.ains(1115411550)))
            {
                pstrWarning = StringTable.ains(1115421456) + strENG_Folder + StringTable.ains(1115421649);
            }
            else if (pstrError.Equals(StringTable.ains(1115412387)))
            {
                pstrWarning = StringTable.ains(1115421672);
            }
            this.form.Invoke(new StepCallback(delegate
            { MessageBox.Show(this.form, pstrWarning); }));
            return;
        }

        // pstrMessage is still empty here, so the caption is cleared before the exports start.
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));
        // Reset prepares the writer before the first export; every export then adds to this same
        // instance, passed by ref.
        RecordWriter3 pclsEOD = new RecordWriter3();

        pclsEOD.Reset();
        pstrMessage = pclsExportRestore.ExportBranches(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportItems(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));


        pstrMessage = pclsExportRestore.ExportUnits(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));


        pstrMessage = pclsExportRestore.ExportPartners(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportTaxCodes(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportLocations(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        // This is the only export that also takes the folder read from the account value.
        pstrMessage = pclsExportRestore.ExportReceipts(ref pclsEOD, strENG_Folder);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportPurchaseLines(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportStockLines(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportSalesLines(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportPayments(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.WriteExportHeaders(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportJournalLinks(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportLinkedLines(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportCreditNotes(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        pstrMessage = pclsExportRestore.ExportDebitNotes(ref pclsEOD);
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        // Nothing is written until Execute runs after all exports; a nonzero result is the single
        // source of iErrorCount, so the count is 0 or 1.
        if (pclsEOD.Execute(out pstrError) != 0)
        {
            pstrMessage = StringTable.ains(1115420911);
            iErrorCount += 1;
        }
        else
        {
            pstrMessage = StringTable.ains(1115420842);
        }
        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));

        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrMessage; }));
        if (iErrorCount == 0)
        {
            pstrText = StringTable.ains(1115421055);
        }
        else
        {
            pstrText = StringTable.ains(1115420986);
        }

        this.form.Invoke(new StepCallback(delegate
        { this.form.Text = pstrText; }));
    }

    /// <summary>
    /// Parameterless delegate type used to marshal UI updates through form.Invoke.
    /// </summary>
    private delegate void StepCallback();
}

/// <summary>
/// Spells amounts in words by grouping digits in threes and reading each group with table words;
/// the public entry points are ToWords and AddWordsColumn.
/// </summary>
sealed class NumberToWords
{
    /// <summary>
    /// Reads up to three digits from right to left, where Ex is 1 for units, 2 for tens and 3 for
    /// hundreds; digits beyond the third have no case and are skipped. For 245 it builds entry 5,
    /// then entry 4 plus the tens word, then entry 2 plus the hundreds word, each time in front of
    /// the earlier text.
    /// </summary>
    static private string ReadDigits(decimal pdReadNumber)
    {
        ArrayList clsKrajub = new ArrayList();
        String axDataReturn;
        int szDigit;
        int iCount;


        string strNumber = Convert.ToString(pdReadNumber);
        axDataReturn = string.Empty;

        //Added an entry so that index starts at index 1
        clsKrajub.Add(string.Empty);

        // Nine entries follow, so a digit value from 1 to 9 indexes its own word directly.
        clsKrajub.Add(StringTable.ains(1115307249));
        clsKrajub.Add(StringTable.ains(1115307244));
        clsKrajub.Add(StringTable.ains(1115307238));
        clsKrajub.Add(StringTable.ains(1115307153));
        clsKrajub.Add(StringTable.ains(1115307149));
        clsKrajub.Add(StringTable.ains(1115307192));
        clsKrajub.Add(StringTable.ains(1115307187));
        clsKrajub.Add(StringTable.ains(1115307183));
        clsKrajub.Add(StringTable.ains(1115307357));


        szDigit = 0;

        int Ex = 1;
        iCount = strNumber.Length;
        while (iCount > 0)
        {
            // Substring takes one character at iCount - 1, so the loop moves from the last digit
            // toward the first.
            szDigit = Convert.ToInt32(strNumber.Substring(iCount - 1, 1));
            switch (Ex)
            {
                case 1:
                    //Add unit
                    if (szDigit == 0) { break; }
                    axDataReturn = clsKrajub[szDigit].ToString() + StringTable.ains(1114674021)
                        + axDataReturn + StringTable.ains(1114674021);
                    break;
                case 2:
                    //Add Number of ten
                    if (szDigit == 1 && (strNumber.Substring(iCount,1) == StringTable.ains(1114669486)))
                    {
                        // For a tens digit of 1, the digit to its right is compared with two fixed
                        // strings; a match replaces all text built so far with one fixed word, and
                        // any other unit keeps the trimmed unit text followed by a fixed suffix.
                        axDataReturn = StringTable.ains(1115307340);
                    }
                    else if (szDigit == 1 && (strNumber.Substring(iCount, 1) == StringTable.ains(1114680445)))
                    {
                        axDataReturn = StringTable.ains(1115307386);
                    }
                    else if (szDigit == 1)
                    {
                        axDataReturn = axDataReturn.Trim() + StringTable.ains(1115307368);
                    }
                    else if (szDigit == 0) { break; }
                    else
                    {
                        axDataReturn = clsKrajub[szDigit].ToString()
                            + StringTable.ains(1115307365) + axDataReturn + StringTable.ains(1114674021);
                    }
                    break;
                case 3:
                    //Add Number of hundred
                      if (szDigit == 1)
                    {
                        // A hundreds digit of 1 uses a fixed prefix instead of the table entry;
                        // ReadAmount passes values through Convert.ToInt32 first, so a leading
                        // zero never reaches this case.
                        axDataReturn = StringTable.ains(1115307283) + axDataReturn + StringTable.ains(1114674021);
                    }
                    else
                    {
                        axDataReturn = clsKrajub[szDigit].ToString()
                            + StringTable.ains(1115307266) + axDataReturn + StringTable.ains(1114674021);
                    }
                    break;
            }
            Ex += 1;
            iCount -= 1;
        }

        return axDataReturn.Trim();
    }
    /// <summary>
    /// Splits the integer part into three-digit groups from the right, spells each nonzero group
    /// with ReadDigits and a group word, then adds the decimal part and a fixed closing word.
    /// </summary>
    static private string ReadAmount(decimal pdReadNumber)
    {
        string strConvert;
        ArrayList clsNumbKen = new ArrayList();
        string strNumber, strDecimal;
        int iEx, ixDotDigit;
        int ixInterDigit = 0;
        strConvert = string.Empty;
        strDecimal = string.Empty;
        strNumber = string.Empty;

        int iPosDot, i;
        string strSper = string.Empty;
        iEx = 0;
        ixDotDigit = 0;
        ixInterDigit = 0;

        // The index 0 entry is empty so the lowest group gets no group word; four more entries
        // allow five groups in all, and a sixth group would index past the list and throw.
        clsNumbKen.Add(string.Empty);
        clsNumbKen.Add(StringTable.ains(1115307312));
        clsNumbKen.Add(StringTable.ains(1115307307));
        clsNumbKen.Add(StringTable.ains(1115307302));
        clsNumbKen.Add(StringTable.ains(1115307475));

        // The integer and decimal parts are split at the current culture's decimal separator; a
        // separator at index 0, or none at all, leaves strDecimal empty.
        strConvert = pdReadNumber.ToString(StringTable.ains(1114653030));
        iPosDot = strConvert.IndexOf(System.Globalization
                .CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        if (iPosDot > 0)
        {
            strDecimal = strConvert.Substring(iPosDot, strConvert.Length - iPosDot);
            strDecimal = strDecimal.Replace(System.Globalization.CultureInfo.CurrentCulture .NumberFormat.NumberDecimalSeparator,
                string.Empty);
            strConvert = strConvert.Substring( 0, iPosDot);
        }

        // For an integer part of 1234567 the length is 7, so 7 / 3 = 2 and the remainder 1 adds a
        // group, giving 3 passes over 567, 234 and 1.
        iEx = strConvert.Length / 3;
        if ((strConvert.Length % 3 == 1) || (strConvert.Length % 3 == 2))
        {
            iEx += 1;
        }
        ixInterDigit = 1;
        ixDotDigit = strConvert.Length;
        for (i = iEx; i > 0; i--)
        {
            // When three or fewer digits remain, the whole leading remainder is taken, such as the
            // single 1 in the example above.
            if (ixDotDigit - 3 <= 0)
            {
                //Least digit left
                strNumber = Convert.ToInt32(strConvert.Substring(0, ixDotDigit)).ToString();
            }
            else
            {
                //Normal Loop
                strNumber = Convert.ToInt32(strConvert.Substring(ixDotDigit - 3, 3)).ToString();
            }

            // On the second pass, which is the group with group word index 1, a value of exactly 1
            // uses a fixed prefix in place of ReadDigits.
            if (ixInterDigit == 2 && (Convert.ToInt32(strNumber) == 1))
            {
                strSper = StringTable.ains(1114655469) + clsNumbKen[ixInterDigit - 1]?.ToString()
                    + StringTable.ains(1114674021) + strSper;
            }
            else if (Convert.ToInt32(strNumber) != 0)
            {
                // Groups equal to zero add nothing, so 1000234 spells only the first and last
                // groups.
                strSper = ReadDigits((decimal)Convert.ToInt32(strNumber))
                    + StringTable.ains(1114674021) + clsNumbKen[ixInterDigit - 1]?.ToString() + StringTable.ains(1114674021) 
                    + strSper;
            }

            ixInterDigit += 1;
            ixDotDigit -= 3;
        }

        strNumber = string.Empty;
        // Convert.ToInt32 drops leading zeros, so a decimal part of 05 is read as 5.
        if (!(strDecimal.Trim().Equals(string.Empty)) && Convert.ToInt32(strDecimal) > 0)
        {
            strNumber = StringTable.ains(1114674021) + ReadDigits((decimal)Convert.ToInt32(strDecimal)) + StringTable.ains(1115307457);
        }

        // The closing word is always added after the integer text, with or without a decimal part.
        strSper = strSper.Trim() + StringTable.ains(1115307516) + strNumber;
        return strSper.Trim();
    }

    /// <summary>
    /// Any exception from ReadAmount is caught, and its message is returned as the text instead of
    /// the words.
    /// </summary>
    static public string ToWords(decimal pdReadNumber)
    {
        string strInText = string.Empty;
        try
        {
            strInText = ReadAmount(pdReadNumber);
        }
        catch (Exception ex)
        {
            strInText = ex.Message;
        }
        return strInText;
    }

    /// <summary>
    /// Adds a words column even when the table has no rows, but fills it only for the first row,
    /// using the amount in the named column.
    /// </summary>
    static public void AddWordsColumn(DataTable pdtbSource, string pstrAmunt)
    {
        if (pdtbSource == null) { return; }

        pdtbSource.Columns.Add(StringTable.ains(1115307498));
        if (pdtbSource.Rows.Count == 0) { return; }
        // Convert.ToDecimal runs outside ToWords, so a value it cannot convert throws from here
        // instead of being caught.
        pdtbSource.Rows[0][StringTable.ains(1115307498)] = ToWords(Convert.ToDecimal(pdtbSource.Rows[0][pstrAmunt]));

    }
}
