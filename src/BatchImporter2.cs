/*
 * Runs two background-style jobs against a database and reports their progress on a form, and also
 * writes NPOI workbooks and opens report viewers and lookup dialogs. BatchImporter2 commits and
 * validates an import file, runs six file-level write steps once, then seven per-key write steps
 * for each key, and counts failed steps. ValidationRunner resolves one column value and then runs
 * twelve check and sync steps. Both jobs set fields on a small state object and then pass one of
 * its methods to the form's Invoke, which runs it on the form's own thread and waits for it.
 * WorkbookWriter picks the workbook type from the file extension, and ControlBinder writes a
 * dialog's selection into a DevExpress editor.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

internal sealed partial class BatchImporter2
{
    /// <summary>
    /// Must be a BatchProgressForm, because every BatchState method casts it to that type; it is
    /// also the target of every Invoke in Run.
    /// </summary>
    private XtraForm importer_gui;
    private DatabaseConnection importer_db;
    /// <summary>
    /// Comes from SetKeys or from LoadKeys and must be non-null before Run reads its Count. Run
    /// clears it at the end, so a later Run finds it empty unless keys are set or reloaded first.
    /// </summary>
    private ArrayList importer_keys;
    /// <summary>
    /// When true, Run reloads the keys from the database before it counts them.
    /// </summary>
    private bool importer_refresh_first;
    private string importer_file = string.Empty;
    private FilterState importer_filter = new FilterState();

    /// <summary>
    /// Only stores its arguments. No query or file work happens until Run.
    /// </summary>
    public BatchImporter2(DatabaseConnection _db, XtraForm _gui, FilterState _filter, string _file)
    {
        importer_gui = _gui;
        importer_filter = _filter;
        importer_file = _file;
        importer_db = _db;
    }

    public void SetRefreshFirst(bool _refresh_first)
    {
        importer_refresh_first = _refresh_first;
    }

    public void SetKeys(ArrayList _keys)
    {
        // Stores the caller's list reference, so the Clear at the end of Run also empties the
        // caller's list.
        importer_keys = _keys;
    }

    /// <summary>
    /// Replaces importer_keys with one text value per result row, in row order; an empty result
    /// gives an empty list. If the query reports failure or yields no table, the method returns
    /// early and the previous list stays in place.
    /// </summary>
    private void LoadKeys()
    {
        string ls_sql = StringTable.ains(1115410285);
        QueryRunner lv_query = new QueryRunner(importer_db);
        lv_query.SetSql(ls_sql);

        DataTable lv_table = null;
        // A return value above zero is treated as a failed query.
        if (lv_query.Query(StringTable.ains(1114678444), ref lv_table, true) > 0)
        {
            return;
        }
        if (lv_table == null)
        {
            return;
        }

        importer_keys = new ArrayList();
        foreach (DataRow lv_row in lv_table.Rows)
        {
            string ls_key = ValueConverter.ToText(lv_row[StringTable.ains(1114663214)]);
            importer_keys.Add(ls_key);
        }
    }

    /// <summary>
    /// Copies each step's message into the state and counts at most one error per step, however
    /// large the count is. For example, a count of 5 adds 1 to _errors, while a count of 0 with a
    /// non-empty message still adds that message to the log without counting an error. Each logged
    /// message is preceded by the same separator text, so a non-empty log always starts with that
    /// separator.
    /// </summary>
    private void AppendResult(BatchState _state, string _message, int _count, ref int _errors, ref string _log)
    {
        _state.message = _message;
        if (_count > 0)
        {
            _errors++;
        }
        if (!_message.Equals(string.Empty))
        {
            _log = _log + StringTable.ains(1114674021) + _message;
        }
    }

    /// <summary>
    /// The order is fixed: optional key reload, progress start, file commit, extended validation,
    /// file steps, per-key steps, release and close, result title, clearing the keys, final
    /// display. A failed commit or validation returns before any step writes anything.
    /// </summary>
    public void Run()
    {
        BatchState lv_state = new BatchState();
        lv_state.owner = this;
        lv_state.title = string.Empty;
        lv_state.message = string.Empty;
        lv_state.processed = 0d;
        lv_state.total = 0d;

        string ls_log;
        int li_count = 0;
        int li_errors = 0;

        if (importer_refresh_first)
        {
            LoadKeys();
        }

        // The key count becomes the progress maximum; StartProgress converts it to an int.
        lv_state.total = importer_keys.Count;
        lv_state.index = 0;
        // Invoke waits until the form has applied the range, so the bar is set before the commit
        // begins.
        importer_gui.Invoke(new RefreshCallback(lv_state.StartProgress));

        string ls_error = string.Empty;
        FieldValidator lv_validator = new FieldValidator(importer_db);
        // A non-zero result ends the run and shows only the title.
        if (lv_validator.Commit(importer_file) != 0)
        {
            lv_state.title = StringTable.ains(1115408281);
            importer_gui.Invoke(new RefreshCallback(lv_state.ShowCommitFailure));
            return;
        }
        if (lv_validator.ValidateExtended(out ls_error) != 0)
        {
            // The validator's error text is appended to the failure title.
            lv_state.title = StringTable.ains(1115408304) + ls_error;
            importer_gui.Invoke(new RefreshCallback(lv_state.ShowValidationFailure));
            return;
        }

        lv_state.message = StringTable.ains(1115410216);
        importer_gui.Invoke(new RefreshCallback(lv_state.ShowStartMessage));
        // Reached only after both checks pass, and the validator is dropped before any writing
        // starts.
        lv_validator.Reset();
        lv_validator = null;

        // A fresh filter is built from the import file and opened, connected and applied in that
        // order before the writer uses it.
        FilterState lv_filter = new FilterState(importer_file);
        lv_filter.Open(importer_file);
        lv_filter.Connect();
        lv_filter.Apply();

        RecordWriter lv_writer = new RecordWriter(importer_db, lv_filter);

        ls_log = string.Empty;
        // C# evaluates arguments from left to right, so each step runs and fills li_count before
        // AppendResult reads it. The six file-level steps each run once, in this order.
        AppendResult(lv_state, lv_writer.RunQueryWithStatus(AppSettings.OfficeCode, string.Empty, out li_count), li_count, ref li_errors, ref ls_log);
        AppendResult(lv_state, lv_writer.RunFirstBatch(out li_count), li_count, ref li_errors, ref ls_log);
        AppendResult(lv_state, lv_writer.RunSecondBatch(out li_count), li_count, ref li_errors, ref ls_log);
        AppendResult(lv_state, lv_writer.RunThirdBatch(out li_count), li_count, ref li_errors, ref ls_log);
        AppendResult(lv_state, lv_writer.RunFourthBatch(out li_count), li_count, ref li_errors, ref ls_log);
        AppendResult(lv_state, lv_writer.RunFifthBatch(out li_count), li_count, ref li_errors, ref ls_log);

        // A log that is empty or only whitespace means no step produced a message.
        if (ls_log.Trim().Equals(string.Empty))
        {
            lv_state.message = StringTable.ains(1115410330);
        }
        else
        {
            lv_state.message = StringTable.ains(1115409492) + ls_log;
        }
        importer_gui.Invoke(new RefreshCallback(lv_state.ShowFileStepsResult));

        // The log is reset once before the loop, not for each key, so every key's progress line
        // also carries the messages of all earlier keys. li_errors is not reset and keeps counting
        // across both phases.
        ls_log = string.Empty;
        lv_state.processed = 0d;
        // Seven steps run for each key in a fixed order, and every step runs even when an earlier
        // one reported a count.
        foreach (string ls_key in importer_keys)
        {
            AppendResult(lv_state, lv_writer.RunWithArgument(ls_key, out li_count), li_count, ref li_errors, ref ls_log);
            AppendResult(lv_state, lv_writer.RunSecondWithArgument(ls_key, out li_count), li_count, ref li_errors, ref ls_log);
            AppendResult(lv_state, lv_writer.RunThirdWithArgument(ls_key, out li_count), li_count, ref li_errors, ref ls_log);
            AppendResult(lv_state, lv_writer.RunFourthWithArgument(ls_key, out li_count), li_count, ref li_errors, ref ls_log);
            AppendResult(lv_state, lv_writer.RunFifthWithArgument(ls_key, out li_count), li_count, ref li_errors, ref ls_log);
            AppendResult(lv_state, lv_writer.RunAllWithArgument(ls_key, out li_count), li_count, ref li_errors, ref ls_log);
            AppendResult(lv_state, lv_writer.RunSixthWithArgument(ls_key, out li_count), li_count, ref li_errors, ref ls_log);

            // Counts the keys handled so far; after the third key it is 3, and it is printed
            // through double.ToString into the message.
            lv_state.processed = lv_state.processed + 1d;
            if (ls_log.Trim().Equals(string.Empty))
            {
                // The two forms of the line differ only in their tail: a closing text when nothing
                // was logged, or a separator followed by the log.
                lv_state.message = StringTable.ains(1115407387) + lv_state.processed.ToString() + StringTable.ains(1115409523) + ls_key + StringTable.ains(1115407419);
            }
            else
            {
                lv_state.message = StringTable.ains(1115407387) + lv_state.processed.ToString() + StringTable.ains(1115409523) + ls_key + StringTable.ains(1115394276) + ls_log;
            }
            importer_gui.Invoke(new RefreshCallback(lv_state.ShowKeyProgress));
        }

        // The filter is released and the connection closed after the last key and before the
        // result is built, so saving the settings does not use this connection.
        lv_filter.Release();
        lv_filter = null;
        importer_db.Close5(true);

        // Success means that no step in either phase returned a count above zero.
        if (li_errors == 0)
        {
            lv_state.title = StringTable.ains(1115409439);
            // The title includes the total number of keys taken from the list at the start.
            lv_state.title = lv_state.title + StringTable.ains(1115408132) + lv_state.total.ToString() + StringTable.ains(1115409449);
            importer_file.Substring(0, importer_file.LastIndexOf(StringTable.ains(1114673164)));

            // The import file path is saved to the user settings only after a run with no failed
            // step: the settings are loaded, the value is stored, and then they are flushed.
            UserSettings2 lv_settings = new UserSettings2();
            lv_settings.Load();
            lv_settings.SaveValue(StringTable.ains(1115407592), importer_file);
            lv_settings.Flush();
        }
        else
        {
            lv_state.title = StringTable.ains(1115409612);
        }

        // This runs on both paths, just before the final display.
        importer_keys.Clear();
        importer_gui.Invoke(new RefreshCallback(lv_state.ShowFinalResult));
    }

    private sealed partial class BatchState
    {
        /// <summary>
        /// A nested class, so it can reach the private importer_gui of the importer that created
        /// it.
        /// </summary>
        public BatchImporter2 owner;
        /// <summary>
        /// Counts keys handled so far as a double, matching the type of total.
        /// </summary>
        public double processed;
        public double total;
        /// <summary>
        /// Run sets this to 0, and StartProgress uses it as the bar's starting value.
        /// </summary>
        public int index;
        /// <summary>
        /// Written to StatusLabel by the failure methods and ShowFinalResult.
        /// </summary>
        public string title;
        /// <summary>
        /// Written to DetailEdit by the start and file-step methods, and to StatusLabel by
        /// ShowKeyProgress.
        /// </summary>
        public string message;

        // The form is the import window BatchProgressForm: JobProgressBar is its progress bar, StatusLabel its title line and dvq
        // its detail line.
        public void StartProgress()
        {
            ((BatchProgressForm)owner.importer_gui).JobProgressBar.Minimum = 0;
            ((BatchProgressForm)owner.importer_gui).JobProgressBar.Maximum = Convert.ToInt32(total);
            ((BatchProgressForm)owner.importer_gui).JobProgressBar.Value = index;
        }

        /// <summary>
        /// Each Show method only copies a field that Run has already set, so Run must set the field
        /// before it calls Invoke.
        /// </summary>
        public void ShowCommitFailure()
        {
            ((BatchProgressForm)owner.importer_gui).StatusLabel.Text = title;
        }

        public void ShowValidationFailure()
        {
            ((BatchProgressForm)owner.importer_gui).StatusLabel.Text = title;
        }

        /// <summary>
        /// Shows the start message in the detail box once both checks have passed.
        /// </summary>
        public void ShowStartMessage()
        {
            ((BatchProgressForm)owner.importer_gui).DetailEdit.Text = message;
        }

        /// <summary>
        /// Replaces the start message with the combined result of the six file-level steps.
        /// </summary>
        public void ShowFileStepsResult()
        {
            ((BatchProgressForm)owner.importer_gui).DetailEdit.Text = message;
        }

        // The per-key progress line goes to the title line.
        public void ShowKeyProgress()
        {
            ((BatchProgressForm)owner.importer_gui).StatusLabel.Text = message;
        }

        // Shows the final title and resets the progress bar.
        public void ShowFinalResult()
        {
            ((BatchProgressForm)owner.importer_gui).StatusLabel.Text = title;
            ((BatchProgressForm)owner.importer_gui).JobProgressBar.Minimum = 0;
            ((BatchProgressForm)owner.importer_gui).JobProgressBar.Maximum = 0;
            ((BatchProgressForm)owner.importer_gui).JobProgressBar.Value = 0;
        }
    }

    /// <summary>
    /// A parameterless signature, so any BatchState method can be handed to Control.Invoke.
    /// </summary>
    private delegate void RefreshCallback();
}

internal sealed partial class ValidationRunner
{
    /// <summary>
    /// The form's caption carries every status line, and the form owns each message box.
    /// </summary>
    private XtraForm runner_gui;
    private AppDataService runner_data;
    private DatabaseConnection runner_db;
    private ScriptRunner runner_script = new ScriptRunner();
    private string runner_file = string.Empty;
    private FilterState runner_filter = new FilterState();

    /// <summary>
    /// The data service is built on the same connection that the runner was given.
    /// </summary>
    public ValidationRunner(DatabaseConnection _db, XtraForm _gui, FilterState _filter, string _file)
    {
        runner_gui = _gui;
        runner_filter = _filter;
        runner_file = _file;
        runner_db = _db;
        runner_data = new AppDataService(runner_db);
    }

    /// <summary>
    /// This query runs against ConfigValues.Session, not the runner's own connection. On a query
    /// failure the form is notified through ShowError and false is returned.
    /// </summary>
    private bool CheckRecords(string _key)
    {
        // The state object carries the query's error text to ShowError on the form's thread.
        ExecState lv_state = new ExecState();
        lv_state.owner = this;

        QueryRunner lv_query = new QueryRunner(ConfigValues.Session);
        lv_query.SetSql(StringTable.ains(1115421532));
        lv_query.AddParameter(StringTable.ains(1114958484), _key);

        DataTable lv_table = null;
        lv_state.error = string.Empty;
        // The error text goes straight into the state's field, so ShowError can read it once
        // Invoke runs.
        if (lv_query.Query(StringTable.ains(1114678444), ref lv_table, out lv_state.error, true) > 0)
        {
            runner_gui.Invoke(new UpdateCallback(lv_state.ShowError));
            return false;
        }

        foreach (DataRow lv_row in lv_table.Rows)
        {
            ValueConverter.ToText(lv_row[StringTable.ains(1114828820)]);
        }
        // Returns true after any successful query, including one that returns no rows.
        return true;
    }

    /// <summary>
    /// Works like the importer's step handling but keeps no log. The step's callback is invoked
    /// right away, so the caption shows each step's message before the next step starts. A count
    /// above zero adds one error.
    /// </summary>
    private void ReportStep(CheckState2 _state, string _message, int _count, ref int _errors, UpdateCallback _callback)
    {
        _state.message = _message;
        if (_count > 0)
        {
            _errors++;
        }
        runner_gui.Invoke(_callback);
    }

    /// <summary>
    /// First resolves a column value; a non-empty status ends the run with a message box. Otherwise
    /// it runs all twelve steps and shows a success or failure result in the caption.
    /// </summary>
    public void Run()
    {
        CheckState2 lv_state = new CheckState2();
        lv_state.owner = this;
        lv_state.result = string.Empty;
        lv_state.message = string.Empty;
        lv_state.status = string.Empty;

        int li_count = 0;
        int li_errors = 0;
        lv_state.count = 0;

        // The loader works on this runner's connection, filter and file.
        ReportLoader lv_loader = new ReportLoader(runner_db, runner_filter, runner_file);
        string ls_value = string.Empty;
        // The status is written through the out parameter into the state, and an empty status
        // means the value resolved.
        ls_value = lv_loader.ResolveColumnValue(StringTable.ains(1115077813), out lv_state.status);

        // Any non-empty status stops the run before the first step. Only two statuses have their
        // own text; any other status shows a message box with empty text.
        if (!lv_state.status.Equals(string.Empty))
        {
            ResultMessageState lv_result = new ResultMessageState();
            lv_result.state = lv_state;
            lv_result.text = string.Empty;

            if (lv_result.state.status.Equals(StringTable.ains(1115411550)))
            {
                // For this status, the resolved value is placed between two fixed texts.
                lv_result.text = StringTable.ains(1115421456) + ls_value + StringTable.ains(1115421649);
            }
            else if (lv_result.state.status.Equals(StringTable.ains(1115412387)))
            {
                lv_result.text = StringTable.ains(1115421672);
            }
            // The message box is modal and Invoke waits for it, so Run returns only after the user
            // dismisses it.
            runner_gui.Invoke(new UpdateCallback(lv_result.ShowResultMessage));
            return;
        }

        // ShowInitialMessage runs once, before the first step, after the column value resolved.
        runner_gui.Invoke(new UpdateCallback(lv_state.ShowInitialMessage));

        // Each step fills li_count before ReportStep reads it, because arguments are evaluated
        // from left to right. All twelve steps run even after a failure; errors are only counted.
        ReportStep(lv_state, lv_loader.ValidateEntries(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowEntriesCheck));
        ReportStep(lv_state, lv_loader.ValidateSecondaryEntries(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowSecondaryEntriesCheck));
        ReportStep(lv_state, lv_loader.ValidateSenaryEntries(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowSenaryEntriesCheck));
        ReportStep(lv_state, lv_loader.ValidateSeptenaryEntries(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowSeptenaryEntriesCheck));
        ReportStep(lv_state, lv_loader.ValidateQuinaryEntries(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowQuinaryEntriesCheck));
        ReportStep(lv_state, lv_loader.ValidateTertiaryEntries(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowTertiaryEntriesCheck));
        ReportStep(lv_state, lv_loader.ValidateQuaternaryEntries(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowQuaternaryEntriesCheck));
        // This is the only step that uses the value resolved at the start.
        ReportStep(lv_state, lv_loader.ValidateByKey(out li_count, ls_value), li_count, ref li_errors, new UpdateCallback(lv_state.ShowKeyCheck));
        ReportStep(lv_state, lv_loader.SyncSecondCategory(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowSecondCategorySync));
        ReportStep(lv_state, lv_loader.SyncThirdCategory(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowThirdCategorySync));
        ReportStep(lv_state, lv_loader.SyncFirstCategory(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowFirstCategorySync));
        ReportStep(lv_state, lv_loader.SyncFourthCategory(out li_count), li_count, ref li_errors, new UpdateCallback(lv_state.ShowFourthCategorySync));

        // Only a run where every step returned a count of zero reports success.
        if (li_errors == 0)
        {
            lv_state.result = StringTable.ains(1115421607);
        }
        else
        {
            // On failure ShowLastStepMessage is invoked before the result text is set. ShowResult then runs in both cases
            // with the final result.
            runner_gui.Invoke(new UpdateCallback(lv_state.ShowLastStepMessage));
            lv_state.result = StringTable.ains(1115420789);
        }
        runner_gui.Invoke(new UpdateCallback(lv_state.ShowResult));
    }

    private sealed partial class ResultMessageState
    {
        /// <summary>
        /// Stays empty when the status matches neither known text.
        /// </summary>
        public string text;
        /// <summary>
        /// Gives ShowResultMessage access to the runner's form through the state's owner.
        /// </summary>
        public CheckState2 state;

        public void ShowResultMessage()
        {
            MessageBox.Show(state.owner.runner_gui, text);
        }
    }

    private sealed partial class CheckState2
    {
        /// <summary>
        /// Lets each method reach the private runner_gui of the runner that created it.
        /// </summary>
        public ValidationRunner owner;
        public string result;
        public int count;
        public string message;
        /// <summary>
        /// Filled by ResolveColumnValue and compared against the two known statuses.
        /// </summary>
        public string status;

        // Before the first step: the form's caption shows the (still empty) step message.
        public void ShowInitialMessage()
        {
            owner.runner_gui.Text = message;
        }

        // Each step shows its message in the form's caption.
        public void ShowEntriesCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowSecondaryEntriesCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowSenaryEntriesCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowSeptenaryEntriesCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowQuinaryEntriesCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowTertiaryEntriesCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowQuaternaryEntriesCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowKeyCheck()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowSecondCategorySync()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowThirdCategorySync()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowFirstCategorySync()
        {
            owner.runner_gui.Text = message;
        }

        public void ShowFourthCategorySync()
        {
            owner.runner_gui.Text = message;
        }

        // On failure the caption keeps the last step's message until ShowResult shows the result.
        public void ShowLastStepMessage()
        {
            owner.runner_gui.Text = message;
        }

        /// <summary>
        /// The last caption change of a completed run; it replaces the last step's message with the
        /// result text.
        /// </summary>
        public void ShowResult()
        {
            owner.runner_gui.Text = result;
        }
    }

    private sealed partial class ExecState
    {
        /// <summary>
        /// Filled through the query's out parameter before ShowError reads it.
        /// </summary>
        public string error;
        public ValidationRunner owner;

        // Shows the query error on the form.
        public void ShowError()
        {
            MessageBox.Show(owner.runner_gui, error);
        }
    }

    /// <summary>
    /// A parameterless signature shared by all the state methods invoked on the form.
    /// </summary>
    private delegate void UpdateCallback();
}

internal sealed class WorkbookWriter
{
    /// <summary>
    /// CreateSheet creates only the workbook that matches the path's extension, and Save writes
    /// that same one.
    /// </summary>
    private XSSFWorkbook writer_xlsx;
    private HSSFWorkbook writer_xls;
    private FileStream writer_stream;
    private string writer_path = string.Empty;
    /// <summary>
    /// Set by CreateSheet. Until it is set, Save matches neither extension and returns -1 without
    /// writing a file or setting an error.
    /// </summary>
    private string writer_extension = string.Empty;
    /// <summary>
    /// Keeps the last error message; a later success does not clear it.
    /// </summary>
    private string writer_error = string.Empty;

    public WorkbookWriter(string _path)
    {
        writer_path = _path;
    }

    /// <summary>
    /// Each resource is closed in its own try block, so a failure in one does not stop the others,
    /// and every exception is swallowed. If a Close call throws, the field after it is not set to
    /// null.
    /// </summary>
    public void Close4()
    {
        try
        {
            if (writer_xls != null)
            {
                writer_xls.Close();
            }
            writer_xls = null;
        }
        catch (Exception)
        {
        }

        try
        {
            if (writer_xlsx != null)
            {
                writer_xlsx.Close();
            }
            writer_xlsx = null;
        }
        catch (Exception)
        {
        }

        try
        {
            if (writer_stream != null)
            {
                writer_stream.Close();
            }
            writer_stream = null;
        }
        catch (Exception)
        {
        }
    }

    public string GetLastError()
    {
        return writer_error;
    }

    /// <summary>
    /// Compares the extension after ToLower, so an upper-case extension matches the same way. Every
    /// call creates a new workbook and replaces the earlier one, so a second call leaves only the
    /// new sheet. An unknown extension returns null and stores an error that names the file.
    /// </summary>
    public ISheet CreateSheet(string _name)
    {
        string ls_file = string.Empty;
        ISheet lv_sheet = null;

        ls_file = Path.GetFileName(writer_path);
        writer_extension = Path.GetExtension(writer_path);

        if (writer_extension.ToLower().Equals(StringTable.ains(1115307122)))
        {
            writer_xls = new HSSFWorkbook();
            lv_sheet = writer_xls.CreateSheet(_name);
        }
        else if (writer_extension.ToLower().Equals(StringTable.ains(1115307117)))
        {
            writer_xlsx = new XSSFWorkbook();
            lv_sheet = writer_xlsx.CreateSheet(_name);
        }
        else
        {
            writer_error = string.Format(StringTable.ains(1115307033), ls_file);
        }
        return lv_sheet;
    }

    /// <summary>
    /// Returns 0 after the workbook is written and -1 otherwise. FileMode.Create replaces any
    /// existing file, and a failure stores the path together with the full exception text.
    /// </summary>
    public int Save()
    {
        int li_status = -1;

        if (writer_extension.ToLower().Equals(StringTable.ains(1115307122)))
        {
            try
            {
                using (FileStream lv_file = new FileStream(writer_path, FileMode.Create, FileAccess.Write))
                {
                    writer_xls.Write(lv_file);
                    li_status = 0;
                }
            }
            catch (Exception ex)
            {
                writer_error = string.Format(StringTable.ains(1115307217), writer_path) + ex.ToString();
            }
        }
        else if (writer_extension.ToLower().Equals(StringTable.ains(1115307117)))
        {
            try
            {
                using (FileStream lv_file = new FileStream(writer_path, FileMode.Create, FileAccess.Write))
                {
                    writer_xlsx.Write(lv_file);
                    li_status = 0;
                }
            }
            catch (Exception ex)
            {
                writer_error = string.Format(StringTable.ains(1115307217), writer_path) + ex.ToString();
            }
        }
        return li_status;
    }
}

internal sealed class ControlBinder
{
    private AppDataService binder_data;
    private PriceCalculator3 binder_price;
    private ItemLookup2 binder_item;

    /// <summary>
    /// All three services share ConfigValues.Session rather than using a connection passed in.
    /// </summary>
    public ControlBinder()
    {
        binder_data = new AppDataService(ConfigValues.Session);
        binder_price = new PriceCalculator3(ConfigValues.Session);
        binder_item = new ItemLookup2(ConfigValues.Session);
    }

    /// <summary>
    /// Each public report method calls this first. A missing layout file shows an error box that
    /// names the path and stops the method.
    /// </summary>
    private static bool LayoutExists(string _layout)
    {
        if (!File.Exists(_layout))
        {
            MessageBox.Show(StringTable.ains(1115241909) + _layout + StringTable.ains(1114663452), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
        return true;
    }

    public static void ShowPreviewWindow(string _layout, DataSet _data)
    {
        if (!LayoutExists(_layout))
        {
            return;
        }

        // ReportViewerKind selects which viewer is used. A value matching neither text shows nothing, with no
        // message.
        if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666901)))
        {
            // Show does not wait, so the method returns while the viewer stays open.
            new ReportViewer(_layout, _data) { StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = true }.Show();
            return;
        }

        if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666938)))
        {
            try
            {
                // Loads the layout, binds the data, hides one export option, and then opens the
                // preview.
                XtraReport lv_report = new XtraReport();
                lv_report.LoadLayout(_layout);
                lv_report.DataSource = _data;
                lv_report.ExportOptions.SetOptionVisibility((DevExpress.XtraPrinting.ExportOptionKind)16, false);
                lv_report.ShowPreview();
                lv_report.PrintingSystem.ShowMarginsWarning = false;
            }
            catch (Exception ex)
            {
                // Any exception from loading the layout or opening the preview is shown with its
                // message instead of being passed to the caller.
                MessageBox.Show(StringTable.ains(1115241048) + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// Uses the same two viewer kinds as ShowPreviewWindow. An unmatched kind does nothing and
    /// shows no message.
    /// </summary>
    public static void PrintReport(string _layout, DataSet _data)
    {
        if (!LayoutExists(_layout))
        {
            return;
        }

        if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666901)))
        {
            new ReportViewer(_layout, _data) { StartPosition = FormStartPosition.CenterScreen }.ShowPreview();
            return;
        }

        if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666938)))
        {
            try
            {
                XtraReport lv_report = new XtraReport();
                lv_report.LoadLayout(_layout);
                lv_report.DataSource = _data;
                // The document is built and the margins warning is turned off before the print
                // dialog opens.
                lv_report.CreateDocument();
                lv_report.PrintingSystem.ShowMarginsWarning = false;
                lv_report.PrintDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.ains(1115241048) + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// An unmatched viewer kind opens nothing and shows no message, and this method does not catch
    /// exceptions from either viewer.
    /// </summary>
    public static void ShowReportWindow(string _layout, DataSet _data)
    {
        if (!LayoutExists(_layout))
        {
            return;
        }

        if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666901)))
        {
            new DataViewForm(_layout, _data) { StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = true }.Show();
            return;
        }

        if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666938)))
        {
            DocumentViewer lv_viewer = new DocumentViewer(_layout, _data);
            lv_viewer.Show();
        }
    }

    /// <summary>
    /// A result of 1 accepts the selection, and the value is read through the delegate only in that
    /// case. Any other result, such as 0, sets the editor to an empty string.
    /// </summary>
    private static void ApplySelection(BaseEdit _edit, int _result, Func<object> _selected)
    {
        if (_result == 1)
        {
            _edit.EditValue = _selected();
            return;
        }
        _edit.EditValue = string.Empty;
    }

    /// <summary>
    /// Looks up a code for the typed text. A status of 0 or 1 writes the code into EditValue; any
    /// other status leaves the editor unchanged.
    /// </summary>
    public void BindTextValue(TextEdit _edit)
    {
        string ls_text = string.Empty;
        string ls_code = string.Empty;
        ls_text = _edit.Text;

        int li_status = binder_item.LookupCodeByName(ls_text, ref ls_code);
        if (li_status == 0 || li_status == 1)
        {
            _edit.EditValue = ls_code;
        }
    }

    /// <summary>
    /// Unlike ApplySelection, a cancelled dialog leaves the editor's text as it was. A result of 1
    /// replaces the text with the selected id.
    /// </summary>
    public void FormatTextValue(TextEdit _edit)
    {
        RecordSearchForm lv_search = new RecordSearchForm(true, true, true, true, false, true, default(ValueConverter.SearchScope), string.Empty);
        lv_search.SetCaption(_edit.Text);
        if (lv_search.ShowSelectionDialog() == 1)
        {
            _edit.Text = lv_search.GetSelectedId();
        }
    }

    /// <summary>
    /// Matches FormatTextValue except for the Contains match mode passed to the search form.
    /// </summary>
    public void ValidateTextValue(TextEdit _edit)
    {
        RecordSearchForm lv_search = new RecordSearchForm(true, true, true, true, false, true, default(ValueConverter.SearchScope), string.Empty, ValueConverter.MatchMode.Contains);
        lv_search.SetCaption(_edit.Text);
        if (lv_search.ShowSelectionDialog() == 1)
        {
            _edit.Text = lv_search.GetSelectedId();
        }
    }

    public void BindLookupValue(LookUpEdit _edit)
    {
        LookupDialog lv_dialog = new LookupDialog();
        // The lambda captures the dialog, so the selected code is read only after Run returns 1.
        ApplySelection(_edit, lv_dialog.Run(), () => lv_dialog.GetSelectedCode());
    }

    public void BindSecondLookupValue(LookUpEdit _edit)
    {
        SelectionDialog2 lv_dialog = new SelectionDialog2();
        ApplySelection(_edit, lv_dialog.ShowAndGetResult(), () => lv_dialog.GetSelectedCode());
    }

    /// <summary>
    /// Compares the key with three fixed texts using exact, case-sensitive string equality. A key
    /// that matches none of them opens nothing and leaves the editor unchanged.
    /// </summary>
    public void BindEditByKey(TextEdit _edit, string _key)
    {
        if (_key.Equals(StringTable.ains(1114698946)))
        {
            ItemPicker lv_picker = new ItemPicker();
            ApplySelection(_edit, lv_picker.Run(), () => lv_picker.GetSelectedCode());
            return;
        }

        if (_key.Equals(StringTable.ains(1114699693)))
        {
            LookupDialog lv_dialog = new LookupDialog();
            ApplySelection(_edit, lv_dialog.Run(), () => lv_dialog.GetSelectedCode());
            return;
        }

        if (_key.Equals(StringTable.ains(1114840329)))
        {
            SelectionDialog2 lv_dialog = new SelectionDialog2();
            ApplySelection(_edit, lv_dialog.ShowAndGetResult(), () => lv_dialog.GetSelectedCode());
        }
    }

    /// <summary>
    /// The first text that matches the name decides which dialog opens, and ApplySelection writes
    /// its result into the editor. A name that matches none of the texts leaves the editor
    /// unchanged.
    /// </summary>
    public void BindEditByName(TextEdit _edit, string _name)
    {
        if (_name.Equals(StringTable.ains(1114680130)))
        {
            // The form is given the same text that the name was matched against.
            ChildForm lv_form = new ChildForm(StringTable.ains(1114680130));
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.auiz());
            return;
        }

        if (_name.Equals(StringTable.ains(1115089300)))
        {
            ChildForm lv_form = new ChildForm(string.Empty);
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.auiz());
            return;
        }

        if (_name.Equals(StringTable.ains(1114677674)))
        {
            RecordListForm5 lv_form = new RecordListForm5(StringTable.ains(1114677674));
            ApplySelection(_edit, lv_form.ShowSelectionDialog(), () => lv_form.GetSelectedId());
            return;
        }

        if (_name.Equals(StringTable.ains(1114679517)))
        {
            RecordBrowserForm lv_form = new RecordBrowserForm();
            ApplySelection(_edit, lv_form.ShowPicker(), () => lv_form.GetSelectedValue());
            return;
        }

        if (_name.Equals(StringTable.ains(1114677667)))
        {
            RecordBrowserForm2 lv_form = new RecordBrowserForm2();
            ApplySelection(_edit, lv_form.SelectRecord(), () => lv_form.GetSelectedKey());
            return;
        }

        if (_name.Equals(StringTable.ains(1115144355)))
        {
            CodeSearchDialog lv_form = new CodeSearchDialog(string.Empty, StringTable.ains(1114677674));
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.auqi());
            return;
        }

        if (_name.Equals(StringTable.ains(1115199951)))
        {
            LookupForm4 lv_form = new LookupForm4(string.Empty, StringTable.ains(1114680130));
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.avfy());
            return;
        }

        if (_name.Equals(StringTable.ains(1114680292)))
        {
            // This branch and the next one use the same form type and pass the matched name to it.
            RecordListForm4 lv_form = new RecordListForm4(_name);
            ApplySelection(_edit, lv_form.ShowSelectionDialog(), () => lv_form.GetSelectedKey());
            return;
        }

        if (_name.Equals(StringTable.ains(1114680248)))
        {
            RecordListForm4 lv_form = new RecordListForm4(_name);
            ApplySelection(_edit, lv_form.ShowSelectionDialog(), () => lv_form.GetSelectedKey());
            return;
        }

        if (_name.Equals(StringTable.ains(1114680221)))
        {
            DocumentListForm lv_form = new DocumentListForm(string.Empty);
            ApplySelection(_edit, lv_form.ShowModal(), () => lv_form.GetSelectedKey());
            return;
        }

        if (_name.Equals(StringTable.ains(1114679390)))
        {
            RecordPickerForm lv_form = new RecordPickerForm();
            ApplySelection(_edit, lv_form.ShowSelector(), () => lv_form.GetSelectedValue());
            return;
        }

        // This name returns without opening any dialog, so the editor keeps its value.
        if (_name.Equals(StringTable.ains(1114680228)))
        {
            return;
        }

        if (_name.Equals(StringTable.ains(1114680924)))
        {
            LookupForm3 lv_form = new LookupForm3();
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.auji());
            return;
        }

        if (_name.Equals(StringTable.ains(1114680917)))
        {
            TransactionBrowserForm lv_form = new TransactionBrowserForm();
            ApplySelection(_edit, lv_form.ShowSelectDialog(), () => lv_form.GetSelectedValue());
            return;
        }

        if (_name.Equals(StringTable.ains(1115199993)))
        {
            AccountLookup lv_form = new AccountLookup(string.Empty, StringTable.ains(1114680911));
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.GetCode());
            return;
        }

        if (_name.Equals(StringTable.ains(1114680952)))
        {
            EntryBrowserForm lv_form = new EntryBrowserForm(StringTable.ains(1114680952));
            ApplySelection(_edit, lv_form.ShowSelectionDialog(), () => lv_form.GetSelectedKey());
            return;
        }

        if (_name.Equals(StringTable.ains(1114680911)))
        {
            ChildForm2 lv_form = new ChildForm2(StringTable.ains(1114680911));
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.auzo());
            return;
        }

        if (_name.Equals(StringTable.ains(1115044888)))
        {
            CategoryLookup lv_form = new CategoryLookup(string.Empty, StringTable.ains(1114679420));
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.GetCode());
            return;
        }

        if (_name.Equals(StringTable.ains(1114680945)))
        {
            RefreshableForm lv_form = new RefreshableForm(StringTable.ains(1114680945));
            ApplySelection(_edit, lv_form.ShowAndGetResult(), () => lv_form.avgq());
            return;
        }

        if (_name.Equals(StringTable.ains(1114870927)))
        {
            // The form opens in selection mode through the fixed action key.
            DetailEditorForm lv_form = new DetailEditorForm(ActionKeys.DetailEditorSelection);
            ApplySelection(_edit, lv_form.ShowSelection(), () => lv_form.GetSelectedKey());
            return;
        }

        if (_name.Equals(StringTable.ains(1114679414)))
        {
            GroupLookup lv_form = new GroupLookup();
            ApplySelection(_edit, lv_form.ShowForSelection(), () => lv_form.GetSelectedCode());
            return;
        }

        if (_name.Equals(StringTable.ains(1114870323)))
        {
            RecordEditorForm2 lv_form = new RecordEditorForm2();
            ApplySelection(_edit, lv_form.ShowSelection(), () => lv_form.GetSelectedKey());
        }
    }
}
