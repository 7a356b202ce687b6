/*
 * Backs up a chosen database by running an external tool on a worker thread. On load, a loader
 * thread reads the server's database list into g_subdirs, and a UI-thread callback copies it into
 * the combo. The Backup button validates the inputs, checks permission and asks for confirmation
 * before starting BackupDatabase on a second thread. That thread reports progress through
 * RestoreDatabaseUpstate. It ends by invoking either CreateDatabaseEnd on failure or
 * BackupDatabaseCompleted on success, both of which re-enable the controls. Closing is allowed
 * only through the Cancel button.
 */
using System;
using System.Windows.Forms;

public sealed partial class PatchForm : DevExpress.XtraEditors.XtraForm
{
    #region "Khai báo biến và các thành viên phục vụ cho các wr"

    /// <summary>
    /// Used on the UI thread by CheckExistionDatabase. The worker builds its own runner on a
    /// separate connection.
    /// </summary>
    private QueryRunner _database;
    private System.Threading.Thread _databaseBackupThread;
    private UiAction _invoker;
    private System.Threading.Thread _repairDatabaseThread;
    /// <summary>
    /// Points at repdb_lcb and is called through SearchContext.FillFolderList once the loader
    /// thread has a list.
    /// </summary>
    private RefreshCallback _repairDatabaseInvoker;

    /// <summary>
    /// Only _cmdCancel_Click sets this to true, so FormClosing cancels every other close attempt.
    /// </summary>
    private bool _isCloseSafely;
    /// <summary>
    /// Set by the worker after the external tool has run. Once it is set, the Cancel button exits
    /// the whole application instead of closing only this form.
    /// </summary>
    private bool _operationFlag;

    PriceCalculator3 _backupsqlite;

    /// <summary>
    /// Last failure text from the worker, shown by CreateDatabaseEnd.
    /// </summary>
    private string g_strRestoreMessage = string.Empty;
    /// <summary>
    /// Output of the external tool. It is searched for an error marker and shown in the log
    /// dialogs.
    /// </summary>
    private string g_strBackupMessage = string.Empty;

    /// <summary>
    /// Written by repdb_exec on the loader thread and read by repdb_lcb on the UI thread.
    /// </summary>
    private System.Collections.ArrayList g_subdirs = new System.Collections.ArrayList();
    public string reportTag = string.Empty;

    #endregion

    #region "Begin Methods"

    public PatchForm()
    {
        InitializeComponent();
        _database = new QueryRunner(ConfigValues.Session);
        _invoker = new UiAction(BackupDatabaseCompleted);
        // The delegates are built once here and reused by each run.
        _repairDatabaseInvoker = new RefreshCallback(repdb_lcb);
        return;
    }

    private void PrepareForm()
    {
        // Resets the close guard, so the form cannot close until Cancel is pressed.
        _isCloseSafely = false;
        this._lblMessage.Text = "Xin chọn danh sách công tyình mà bạn muốn sao lưu";
        _lblStatus.Text = "Sẵn sàng";


        // Starts the loader thread, which fills the combo items asynchronously.
        LoadCompanyName();

        _edtDatabaseName.EditValue = AppSettings.DatabaseHost;
        _edtDatasourceName.EditValue = AppSettings.DatabaseName;

        // The combo starts on the configured database name until the user picks another entry.
        _cboDestinationFolder.EditValue = AppSettings.DatabaseName;

        // A stopped marquee marks the idle state; _btnBackup_Click starts it and both completion
        // handlers stop it.
        _prgProcess.Properties.Stopped = true;
        _btnRestore.Visible = false;

    }

    /// <summary>
    /// Runs on _databaseBackupThread. Each early exit stores its message in g_strRestoreMessage,
    /// closes the connection and invokes a handler that ends in CreateDatabaseEnd. The success path
    /// invokes OnBackupSucceeded before writing the audit entry and closing the connection.
    /// </summary>
    private void BackupDatabase()
    {
        string _restoreMessage = string.Empty;
        DatabaseConnection _connection;
        QueryRunner _runner;
        string _script;
        System.Data.DataTable _dt;
        PatchChecker _dbcollationpatch;
        string _toolPath;
        string _workPath;
        string _arguments;
        string _logPath = null;
        string _output = null;

        _restoreMessage = "Ready";
        RestoreDatabaseUpstate(_restoreMessage);

        _script = string.Empty;
        // Connects to the database named in the combo, using credentials from AppSettings. Open3
        // returning anything other than 0 counts as failure.
        _connection = new DatabaseConnection(_cboDestinationFolder.EditValue.ToString(), AppSettings.DatabaseUser, AppSettings.DatabasePassword, AppSettings.DatabaseHost, AppSettings.DatabasePort);
        if (_connection.Open3(true) != 0)
        {
            _restoreMessage = StringTable.ains(1114899907);
            RestoreDatabaseUpstate(_restoreMessage);
            this.g_strRestoreMessage = _restoreMessage;

            _connection.Close5(true);
            _connection = null;

            if (this.InvokeRequired)
            {
                this.Invoke(new UiAction(OnConnectFailed));
            }
            return;
        }

        _runner = new QueryRunner(_connection);
        _backupsqlite = new PriceCalculator3(_connection);

        _dbcollationpatch = new PatchChecker(_connection);
        // The patch runs only when NeddedPatch reports it is needed, and before any other query on
        // this connection.
        if (_dbcollationpatch.NeddedPatch())
        {
            _dbcollationpatch.RunPatch();
        }

        // Check for any user is using current database
        _dt = null;
        _runner.SetSql("select * from icsys.uvwsysmonsql where applicationname = (select current_database())");
        _dt = null;
        // A positive result from Query is treated as an active session on the current database and
        // cancels the run.
        if (_runner.Query(StringTable.ains(1114899051), ref _dt, true) > 0)
        {
            _restoreMessage = "Có một phiên làm việc đang chạy." + Environment.NewLine +
                              "Phục hồi cơ sở dữ liệu bị hủy bỏ.";
            RestoreDatabaseUpstate(_restoreMessage);
            this.g_strRestoreMessage = _restoreMessage;

            _connection.Close5(true);
            _connection = null;

            if (this.InvokeRequired)
            {
                this.Invoke(new UiAction(OnSessionRunning));
            }
            return;
        }

        // Builds one "<name>.db;" entry per row. For example, rows "a" and "b" give the script
        // "a.db;b.db;".
        foreach (System.Data.DataRow _row in _dt.Rows)
        {
            _script = _script + ValueConverter.ToText(_row["txtdatabasename"]) + ".db;";
        }

        _runner.SetSql(_script);
        try
        {
            // Any exception from this script ends the run through OnBackupFailed.
            _runner.Execute();
        }
        catch (Exception)
        {
            _restoreMessage = "Restore problem...";
            RestoreDatabaseUpstate(_restoreMessage);
            this.g_strRestoreMessage = _restoreMessage;

            _connection.Close5(true);
            _connection = null;

            if (this.InvokeRequired)
            {
                this.Invoke(new UiAction(OnBackupFailed));
            }
            return;
        }
        _restoreMessage = "Backup or restore was completed..";
        RestoreDatabaseUpstate(_restoreMessage);

        // Puts the database password into this process's environment for the tool run; it is
        // cleared right after the tool returns.
        Environment.SetEnvironmentVariable("KeepDbNameAlive", AppSettings.DatabasePassword);

        _toolPath = Application.StartupPath + StringTable.ains(1114661381);
        _workPath = Application.StartupPath + StringTable.ains(1114827595);
        // Built from fixed fragments plus the host text, port, user, prefixed database name and
        // destination path. Double quotes are removed from the last two, which come from
        // user-editable controls.
        _arguments = StringTable.ains(1114661584) + _edtDatabaseName.Text.Trim()
                   + StringTable.ains(1114661582) + AppSettings.DatabasePort.ToString()
                   + StringTable.ains(1114661629) + AppSettings.DatabaseUser
                   + StringTable.ains(1114899169) + AppSettings.DatabasePrefix + _cboDestinationFolder.Text.Trim().Replace("\"", string.Empty)
                   + StringTable.ains(1114827543) + _edtDestinationPath.Text.Trim().Replace("\"", string.Empty)
                   + StringTable.ains(1114827579);
        ValueConverter.ExecuteProcess(_toolPath, _workPath, _arguments, ref _logPath, ref _output);
        // BackupDatabaseCompleted searches this output to choose between the error and success
        // messages.
        this.g_strBackupMessage = _output;

        Environment.SetEnvironmentVariable("KeepDbNameAlive", string.Empty);

        _restoreMessage = "Kết thúc quá trình.";
        RestoreDatabaseUpstate(_restoreMessage);
        // Set before the success handler runs, so the Cancel button then takes its
        // exit-application path.
        _operationFlag = true;

        if (this.InvokeRequired)
        {
            this.Invoke(new UiAction(OnBackupSucceeded));
        }

        //The Action Log And That Log Is Fleshing To Database
        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.PstBackup, string.Empty, _restoreMessage, default(NoOpHelper.AuditSource), PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, reportTag);

        _connection.Close5(true);
        _connection = null;
        // Records completion in the shared settings after the connection is closed.
        AppSettings.BackupCompleted = true;
    }

    /// <summary>
    /// Called from both threads. Off the UI thread it re-invokes itself through Invoke, which
    /// blocks the caller until the label is updated. On the UI thread it sets the text and repaints
    /// the form at once.
    /// </summary>
    private void RestoreDatabaseUpstate(string message)
    {
        if (this._lblStatus.InvokeRequired)
        {
            StatusSetter _invoker = new StatusSetter(RestoreDatabaseUpstate);
            this.Invoke(_invoker, new object[] { message });
        }
        else
        {
            this._lblStatus.Text = message;
            this.Refresh();
        }
        return;
    }

    /// <summary>
    /// Runs on the UI thread after a successful tool run. It re-enables the controls disabled by
    /// _btnBackup_Click and reveals the Restore button, which reopens the log.
    /// </summary>
    private void BackupDatabaseCompleted()
    {
        string message = string.Empty;

        _btnBackup.Enabled = true;
        _cmdOpenFile.Enabled = true;
        _cmdCancel.Enabled = true;
        _prgProcess.Properties.Stopped = true;
        _btnRestore.Visible = true;
        _cboDestinationFolder.Enabled = true;

        // A match at any index, including 0, selects the error branch.
        if (this.g_strBackupMessage.IndexOf(StringTable.ains(1114934969)) >= 0)
        {
            // Both branches then show the full tool output; only the message text and icon differ.
            message = StringTable.ains(1114899127);
            MessageBox.Show(this, message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            InfoDialog errorDialog = new InfoDialog(StringTable.ains(1114899318), this.g_strBackupMessage);
            errorDialog.ShowDialog();
        }
        else
        {
            message = "Bạn có thể copy file sao lưu ngay bây giờ!";
            MessageBox.Show(this, message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            InfoDialog infoDialog = new InfoDialog(StringTable.ains(1114899318), this.g_strBackupMessage);
            infoDialog.ShowDialog();
        }
        this.Refresh();
        return;
    }

    /// <summary>
    /// Re-enables the controls as the success path does, then reports the saved failure text. It is
    /// reached from all three failure exits of BackupDatabase.
    /// </summary>
    private void CreateDatabaseEnd()
    {
        string message = string.Empty;

        _btnBackup.Enabled = true;
        _cmdOpenFile.Enabled = true;
        _cmdCancel.Enabled = true;
        _prgProcess.Properties.Stopped = true;
        _btnRestore.Visible = true;
        _cboDestinationFolder.Enabled = true;

        message = "Lỗi phục hồi: " + this.g_strRestoreMessage;
        MessageBox.Show(this, message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);

        this.Refresh();
        return;
    }

    /// <summary>
    /// Each call starts a new loader thread. It is called from PrepareForm and again after a
    /// selection in CheckExistionDatabase.
    /// </summary>
    private void LoadCompanyName()
    {
        _repairDatabaseThread = new System.Threading.Thread(new System.Threading.ThreadStart(repdb_exec));
        _repairDatabaseThread.Start();
    }

    private void repdb_lcb()
    {
        // Clearing first makes a repeated load replace the items instead of appending to them.
        this._cboDestinationFolder.Properties.Items.Clear();
        foreach (string folder in this.g_subdirs) _cboDestinationFolder.Properties.Items.Add(folder);
    }

    /// <summary>
    /// Runs on the loader thread. A null list counts as failure: the error text from the out
    /// parameter is shown as a warning, and g_subdirs keeps its previous contents.
    /// </summary>
    private void repdb_exec()
    {
        SearchContext context = new SearchContext();
        context.form = this;
        context.errorMessage = string.Empty;

        System.Collections.ArrayList listd = DatabaseConnection.ListTableNames(_edtDatabaseName.Text, AppSettings.DatabasePort, AppSettings.DatabaseUser, AppSettings.DatabasePassword, out context.errorMessage);
        if (listd == null)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshCallback(context.ShowListError));
            }
            return;
        }
        // g_subdirs is filled completely before the UI callback is invoked.
        g_subdirs.Clear();
        foreach (string i in listd)
        {
            g_subdirs.Add(i);
        }

        if (this.InvokeRequired)
        {
            RefreshCallback _invoker = new RefreshCallback(context.FillFolderList);
            this.Invoke(_invoker);
        }
        return;
    }

    private void ShowWarning(string message)
    {
        MessageBox.Show(this, message, StringTable.ains(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    private void BackupDatabase_Load(object sender, EventArgs e)
    {
        PrepareForm();
    }

    private void _cmdOpenFile_Click(object sender, EventArgs e)
    {
        string path = string.Empty;

        // Clearing FileName first means a cancelled dialog leaves it empty, so the destination
        // path keeps its previous value.
        _openFileDialog.FileName = string.Empty;
        _openFileDialog.Title = StringTable.ains(1114899357);
        _openFileDialog.Filter = AppSettings.BackupDialogFilter;
        _openFileDialog.Multiselect = false;
        _openFileDialog.ShowDialog();
        if (!_openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            path = _openFileDialog.FileName.Trim();
            _edtDestinationPath.Text = path;
        }
    }

    /// <summary>
    /// Returns 100 when the count is zero, which includes an empty result because _count starts at
    /// zero. Otherwise it returns the selection dialog's result. A result of 1 also reloads the
    /// list and selects the chosen value. The caller aborts only on 0.
    /// </summary>
    int CheckExistionDatabase()
    {
        int _result;
        System.Data.DataTable _dt = null;
        _result = 0;
        SelectionDialog _selection;
        decimal _count;
        _count = default(decimal);
        _database.SetSql("select (select count(iid) from icsys.uvwsysperusr) as coun ");
        _dt = null;
        _database.Query(StringTable.ains(1114899051), ref _dt, true);
        // If several rows come back, the last row's count wins.
        foreach (object _dr in _dt.Rows)
        {
            _count = ValueConverter.ToDecimal(((System.Data.DataRow)_dr)[StringTable.ains(1114898519)]);
        }
        if (_count > decimal.Zero)
        {
            _selection = new SelectionDialog();
            _result = _selection.ShowSelectionDialog();
            if (_result == 1)
            {
                LoadCompanyName();
                _cboDestinationFolder.EditValue = _selection.GetSelectedValue();
            }
        }
        else
        {
            _result = 100;
        }
        return _result;
    }

    /// <summary>
    /// Checks run in this order: destination path, selected entry, permission check (any non-zero
    /// result from avss aborts), confirmation, then CheckExistionDatabase. Only after all of them
    /// pass are the controls locked and the worker started.
    /// </summary>
    private void _btnBackup_Click(object sender, EventArgs e)
    {
        string message = string.Empty;

        if (_edtDestinationPath.Text.Trim().Equals(string.Empty) == true)
        {
            MessageBox.Show("Bạn phải chọn thư mục cần sao lưu!",
                            AppInfo.Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
            message = "Chọn thư mục cần sao lưu?";
            RestoreDatabaseUpstate(message);
            return;
        }

        if (_cboDestinationFolder.Text.Trim().Equals(string.Empty) == true)
        {
            MessageBox.Show("Bạn phải chọn công ty hoặc showroom",
                            AppInfo.Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
            message = "Xin thử lại";
            RestoreDatabaseUpstate(message);
            return;
        }

        if (new AccessChecker() { Question = StringTable.ains(1114898584) }.avss() != 0)
        {
            return;
        }

        if (MessageBox.Show("Xin chắc chắn rằng bạn đã đóng mọi chương trình trước khi thực hiện phục hồi dữ liệu\r\n"
                           + _cboDestinationFolder.Text
                           + ""
                           + _edtDestinationPath.Text
                           + "xin xác nhận",
                           AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;

        int _check = CheckExistionDatabase();
        if (_check == 0)
        {
            return;
        }

        // Everything disabled here is re-enabled by BackupDatabaseCompleted or CreateDatabaseEnd
        // on the UI thread.
        _operationFlag = false;
        _btnRestore.Visible = false;
        _cmdCancel.Enabled = false;
        _btnBackup.Enabled = false;
        _cmdOpenFile.Enabled = false;
        _cboDestinationFolder.Enabled = false;
        _prgProcess.Properties.Stopped = false;
        _databaseBackupThread = new System.Threading.Thread(new System.Threading.ThreadStart(BackupDatabase));
        _databaseBackupThread.Start();
    }

    private void _btnRestore_Click(object sender, EventArgs e)
    {
        // Shows the last tool output; it does not start a restore.
        InfoDialog logDialog = new InfoDialog(StringTable.ains(1114898737), this.g_strBackupMessage);
        logDialog.ShowDialog();
    }

    private void BackupDatabase_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Cancels any close not started by the Cancel button.
        if (_isCloseSafely == false)
        {
            e.Cancel = true;
            return;
        }

        // Only drops the thread references; the threads are neither joined nor stopped.
        this._databaseBackupThread = null;
        _repairDatabaseThread = null;
        return;
    }

    private void _cmdCancel_Click(object sender, EventArgs e)
    {
        // After a completed backup, a confirmed answer ends the whole application. Otherwise only
        // this form closes.
        if (_operationFlag)
        {
            if (MessageBox.Show(StringTable.ains(1114946433), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            _isCloseSafely = true;
            this.Close();
            ActionPanel.GetInstance().ProgramNotEndedByWindow = false;
            Application.ExitThread();
            Application.Exit();
            return;
        }
        _isCloseSafely = true;
        this.Close();
    }

    /// <summary>
    /// Each failure exit of BackupDatabase has its own handler, and all three of them lead to
    /// CreateDatabaseEnd.
    /// </summary>
    private void OnConnectFailed()
    {
        CreateDatabaseEnd();
    }

    private void OnSessionRunning()
    {
        CreateDatabaseEnd();
    }

    private void OnBackupFailed()
    {
        CreateDatabaseEnd();
    }

    private void OnBackupSucceeded()
    {
        BackupDatabaseCompleted();
    }
    #endregion

    private sealed partial class SearchContext
    {
        /// <summary>
        /// Carries the form and the error text so the out value from ListTableNames can reach a
        /// parameterless UI-thread callback.
        /// </summary>
        public PatchForm form;
        public string errorMessage;

        public SearchContext()
        {
        }

        // The database list could not be read: the error is shown as a warning.
        public void ShowListError()
        {
            form.ShowWarning(errorMessage);
        }

        // Fills the folder combo from g_subdirs.
        public void FillFolderList()
        {
            // Goes through the delegate built in the constructor, so the combo is filled on the UI
            // thread.
            form._repairDatabaseInvoker();
        }
    }

    /// <summary>
    /// UiAction carries the worker's completion handlers, StatusSetter carries
    /// RestoreDatabaseUpstate's self-invoke, and RefreshCallback carries the loader's callbacks.
    /// </summary>
    private delegate void UiAction();
    private delegate void StatusSetter(string message);
    private delegate void RefreshCallback();
}
