/*
 * Runs a long batch job from a status window. When the user starts it, a worker thread backs up
 * the database with an external tool and loads a table of operations. It then runs setup queries
 * and one fixed operation, runs each loaded operation in turn, recalculates items for the
 * configured period and writes a log file. The worker and the UI share fields: logLines gathers
 * log text, pauseEvent pauses and resumes the row loop, and canClose blocks closing the window
 * while work is active. Every UI change from the worker goes through ownerForm.Invoke, using a
 * small context object that carries the values its method shows.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

internal sealed partial class ReportExporter
{
	private XtraForm ownerForm;

	/// <summary>
	/// Built by BuildLogPaths with a timestamp, so each ShowStatusForm call names a new file;
	/// WriteLogFile writes nothing if this file already exists.
	/// </summary>
	private string logFilePath = string.Empty;

	private string logFolder = string.Empty;

	/// <summary>
	/// Read from the status form's note in OnStarted and passed to both audit log calls.
	/// </summary>
	private string userNote = string.Empty;

	/// <summary>
	/// Public and set by the caller; passed as the last argument of every audit log call.
	/// </summary>
	public string SourceTag = string.Empty;

	/// <summary>
	/// Filled by LoadOperations on the worker thread; each row is one operation, read by column
	/// name in the row loop.
	/// </summary>
	private DataTable operationTable;

	/// <summary>
	/// False while a run is active; OnStatusFormClosing cancels any close while it is false.
	/// ShowError, ShowCompleted and OnStopped set it back to true.
	/// </summary>
	private bool canClose;

	private Thread workerThread;

	/// <summary>
	/// Manual-reset event created unsignaled in StartWorker. The row loop waits on it before each
	/// row, so Reset pauses the loop between rows and Set resumes it.
	/// </summary>
	private ManualResetEvent pauseEvent;

	private StatusForm2 statusForm;

	private ActionPanel actionPanel;

	/// <summary>
	/// Makes the first Start create the worker thread; later Starts only release the paused worker.
	/// </summary>
	private bool started;

	/// <summary>
	/// Recreated by each StartWorker; filled on the UI thread by the context methods and written
	/// out by WriteLogFile at the end of a successful run.
	/// </summary>
	private ArrayList logLines;

	private AppDataService dataService;

	/// <summary>
	/// The form must not be null, because every UI update from the worker is invoked through it.
	/// </summary>
	public ReportExporter(XtraForm form)
	{
		this.operationTable = null;
		this.ownerForm = form;
		this.actionPanel = ActionPanel.GetInstance();
		this.canClose = true;
		this.dataService = new AppDataService(ConfigValues.Session);
	}

	private void CreateOperationTable()
	{
		this.operationTable = new DataTable(StringTable.Get(1115508922));
		this.operationTable.Columns.Add(StringTable.Get(1114684745));
		this.operationTable.Columns.Add(StringTable.Get(1114687429));
	}

	/// <summary>
	/// Shows the window without blocking. The Start caption is set here to the idle text; ToggleRun
	/// and OnStartClick compare the caption to tell running from idle.
	/// </summary>
	public void ShowStatusForm()
	{
		this.BuildLogPaths();
		this.statusForm = new StatusForm2();
		this.statusForm.Owner = this.ownerForm;
		this.statusForm.StartPosition = FormStartPosition.CenterScreen;
		this.statusForm.SetProgress(100);
		this.statusForm.SetNoteEnabled(true);
		this.statusForm.SetStartCaption(StringTable.Get(1114752812));
		this.statusForm.SetLogPath(this.logFilePath);
		this.statusForm.StartButton.Click += this.OnStartClick;
		this.statusForm.CloseButton.Click += this.OnCloseClick;
		this.statusForm.FormClosing += this.OnStatusFormClosing;
		this.statusForm.Show();
		this.started = false;
	}

	private void BuildLogPaths()
	{
		// The folder sits under local application data and includes the product name; the file
		// name adds the current time, formatted with a format string from the table.
		this.logFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + StringTable.Get(1114759724) + AppInfo.ProductName + StringTable.Get(1114759889);
		this.logFilePath = this.logFolder + StringTable.Get(1115511486) + DateTime.Now.ToString(StringTable.Get(1114662144)) + StringTable.Get(1114662184);
	}

	/// <summary>
	/// Creates the folder if needed and writes every log line on its own line; an existing file is
	/// left untouched.
	/// </summary>
	private void WriteLogFile()
	{
		if (!Directory.Exists(this.logFolder))
		{
			Directory.CreateDirectory(this.logFolder);
		}
		if (!File.Exists(this.logFilePath))
		{
			using (StreamWriter writer = File.CreateText(this.logFilePath))
			{
				foreach (string line in this.logLines)
				{
					writer.WriteLine(line);
				}
			}
		}
	}

	/// <summary>
	/// Runs on the worker thread. The stages run in a fixed order, and each returns 0 on success;
	/// any other result stops the run through ShowError, which lets the window close again.
	/// </summary>
	private void RunWorker()
	{
		ReportExporter.RunContext run = new ReportExporter.RunContext();
		run.owner = this;
		run.rowMessage = string.Empty;
		run.errorDetail = string.Empty;
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowBackupStarted));
		if (this.BackupDatabase(out run.errorDetail) != 0)
		{
			this.ShowError(StringTable.Get(1115511518) + run.errorDetail);
			return;
		}
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowLoadingStarted));
		if (this.LoadOperations() != 0)
		{
			this.ShowError(StringTable.Get(1115511518) + run.rowMessage);
			return;
		}
		// The progress total is the row count plus five, and the step starts at five, so the bar
		// already counts the setup stages.
		int num = this.operationTable.Rows.Count;
		// An empty operation table stops the run before any setup query changes data.
		if (num <= 0)
		{
			this.ShowError(StringTable.Get(1114745220));
			return;
		}
		num += 5;
		int i = 5;
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowPrepareStarted));
		if (this.RunPrepareQuery(out run.errorDetail) != 0)
		{
			this.ShowError(StringTable.Get(1115511518) + run.errorDetail);
			return;
		}
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowUpdateStarted));
		if (this.RunUpdateQuery(out run.errorDetail) != 0)
		{
			this.ShowError(StringTable.Get(1115511518) + run.errorDetail);
			return;
		}
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowDefaultsStarted));
		if (this.EnsureDefaultRows(out run.errorDetail) != 0)
		{
			this.ShowError(StringTable.Get(1115511518) + run.errorDetail);
			return;
		}
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowOperationStarted));
		if (OperationRunner.ExecuteOperation(StringTable.Get(1114945754), string.Empty, StringTable.Get(1114639127), string.Empty, string.Empty, out run.errorDetail) != 0)
		{
			this.ShowError(StringTable.Get(1115511518) + run.errorDetail);
			return;
		}
		// Signaling here lets the loop proceed; a later Stop calls HoldWorker, which pauses the
		// loop at the next wait.
		this.pauseEvent.Set();
		for (int j = 0; j < this.operationTable.Rows.Count; j++)
		{
			ReportExporter.RowContext row = new ReportExporter.RowContext();
			row.run = run;
			// The pause takes effect only between rows; an operation already executing is not
			// interrupted.
			this.pauseEvent.WaitOne();
			DataRow dataRow = this.operationTable.Rows[j];
			i++;
			row.run.errorDetail = string.Empty;
			string text = ValueConverter.ToText(dataRow[StringTable.Get(1114687429)]);
			string text2 = ValueConverter.ToText(dataRow[StringTable.Get(1114684745)]);
			ValueConverter.ToText(dataRow[StringTable.Get(1114679959)]);
			string user = ValueConverter.ToText(dataRow[StringTable.Get(1114644440)]);
			string text3 = ValueConverter.ToText(dataRow[StringTable.Get(1115303207)]);
			string value = ValueConverter.ToText(dataRow[StringTable.Get(1115303301)]);
			// Example: with 15 rows the total is 20; the first row has step 6, giving 100/20*6 =
			// 30 percent, and the last row has step 20, giving 100 percent.
			double num2 = 100.0 / (double)num;
			row.percent = (int)(num2 * (double)i);
			row.statusText = StringTable.Get(1115511641);
			// The format receives the two row values, the current step and the total.
			row.statusText = string.Format(row.statusText, new object[]
			{
				text2,
				text,
				i,
				num
			});
			this.ownerForm.Invoke(new ReportExporter.UiAction(row.ShowRowProgress));
			// The error text is written into the shared run context, so the failure handler logs
			// it for this row.
			int num3 = OperationRunner.ExecuteOperation(text2, user, text, text3, value, out row.run.errorDetail);
			// The message is written to the shared run context before the synchronous Invoke, so
			// the handler logs the current row.
			row.run.rowMessage = StringTable.Get(1115511663);
			row.run.rowMessage = string.Format(row.run.rowMessage, i, text2, text);
			if (num3 == 0)
			{
				// Both delegates are created once and reused for every row. They read rowMessage
				// and errorDetail from the shared run context, which Invoke reads before the next
				// row overwrites them.
				this.ownerForm.Invoke(row.run.successAction ?? (row.run.successAction = new ReportExporter.UiAction(row.run.ShowRowSucceeded)));
			}
			else
			{
				this.ownerForm.Invoke(row.run.failureAction ?? (row.run.failureAction = new ReportExporter.UiAction(row.run.ShowRowFailed)));
			}
		}
		// Recalculation runs only after all rows; if it fails, the run stops and the log file is
		// not written.
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowRecalculationStarted));
		if (this.RecalculateItems(out run.errorDetail) != 0)
		{
			this.ShowError(StringTable.Get(1115511518) + run.errorDetail);
			return;
		}
		// The final message also goes through ShowError, which adds it to logLines synchronously,
		// so it is included in the file written next.
		this.ShowError(StringTable.Get(1115511557));
		this.WriteLogFile();
		// Fills the bar and gives the owner form, panel and close button back.
		this.ownerForm.Invoke(new ReportExporter.UiAction(run.ShowFinished));
	}

	/// <summary>
	/// Resets the log with four header lines (time, title, version, database name). It then starts
	/// the worker, whose setup stages run at once; only the row loop waits on pauseEvent.
	/// </summary>
	private void StartWorker()
	{
		this.canClose = false;
		this.logLines = new ArrayList();
		this.logLines.Clear();
		string value = StringTable.Get(1115411562) + DateTime.Now.ToString(StringTable.Get(1115411486));
		this.logLines.Add(value);
		value = StringTable.Get(1115411512) + AppInfo.Title;
		this.logLines.Add(value);
		value = StringTable.Get(1115411498) + Application.ProductVersion;
		this.logLines.Add(value);
		value = StringTable.Get(1115411679) + AppSettings.DatabaseName;
		this.logLines.Add(value);
		this.pauseEvent = new ManualResetEvent(false);
		this.workerThread = new Thread(new ThreadStart(this.RunWorker));
		this.workerThread.Start();
	}

	/// <summary>
	/// When the caption shows the running text, this acts as Stop: it logs the stop and holds the
	/// worker through OnStopped. Otherwise it starts the worker once, logs the start and releases
	/// it through OnStarted.
	/// </summary>
	private void ToggleRun()
	{
		if (this.statusForm.GetStartCaption().Equals(StringTable.Get(1115511604)))
		{
			this.logLines.Add(StringTable.Get(1115511599));
			this.ownerForm.Invoke(new ReportExporter.UiAction(this.OnStopped));
			return;
		}
		if (!this.started)
		{
			this.StartWorker();
			this.started = true;
		}
		this.logLines.Add(StringTable.Get(1115511773));
		this.ownerForm.Invoke(new ReportExporter.UiAction(this.OnStarted));
		// OnStarted has already run through the synchronous Invoke, so userNote holds the note
		// typed for this run.
		NoOpHelper.Log(NoOpHelper.LogLevel.Operation, this.userNote, StringTable.Get(1115511756), NoOpHelper.AuditSource.Default, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetLocalAddress(), AppSettings.BranchCode, DateTime.Now, AppInfo.ProductName, Application.ProductVersion, this.SourceTag);
	}

	/// <summary>
	/// While running, asks for confirmation, then stops, aborts the worker and closes the window.
	/// While idle, checks permission and, in one configured mode, a blocking message from the data
	/// service before starting.
	/// </summary>
	private void OnStartClick(object sender, EventArgs e)
	{
		if (this.statusForm.GetStartCaption() == StringTable.Get(1115511604))
		{
			if (MessageBox.Show(StringTable.Get(1115511706), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
			{
				this.ToggleRun();
				if (this.workerThread != null)
				{
					this.workerThread.Abort();
					this.workerThread = null;
				}
				this.ownerForm.Invoke(new ReportExporter.UiAction(this.CloseStatusForm));
				return;
			}
		}
		else
		{
			string text = string.Empty;
			AppDataService service = new AppDataService(ConfigValues.Session);
			// Without the required access right, the user gets a warning and nothing starts.
			if (!ValueConverter.HasAccess(StringTable.Get(1115510849)))
			{
				MessageBox.Show(StringTable.Get(1115510894), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (AppSettings.Mode == StringTable.Get(1114680445))
			{
				text = service.GetPositiveAmountMessage();
				// A non-empty message from the data service blocks the start and is shown to the
				// user.
				if (text != string.Empty && text != null)
				{
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			this.ToggleRun();
		}
	}

	/// <summary>
	/// Aborts the worker, then closes and disposes the window. Close raises FormClosing, so
	/// OnStatusFormClosing also runs, and any exception here is swallowed.
	/// </summary>
	private void OnCloseClick(object sender, EventArgs e)
	{
		if (this.workerThread != null)
		{
			this.workerThread.Abort();
			this.workerThread = null;
		}
		try
		{
			if (this.statusForm != null)
			{
				this.statusForm.Close();
				this.statusForm.Dispose();
				this.statusForm = null;
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// While a run is active, the close is cancelled. Otherwise it aborts the worker and disposes
	/// the window.
	/// </summary>
	private void OnStatusFormClosing(object sender, FormClosingEventArgs e)
	{
		if (!this.canClose)
		{
			e.Cancel = true;
			return;
		}
		if (this.workerThread != null)
		{
			this.workerThread.Abort();
			this.workerThread = null;
		}
		if (this.statusForm != null)
		{
			this.statusForm.Dispose();
			this.statusForm = null;
		}
	}

	/// <summary>
	/// Needs pauseEvent, which exists only after StartWorker.
	/// </summary>
	public void ReleaseWorker()
	{
		this.pauseEvent.Set();
	}

	public void HoldWorker()
	{
		this.pauseEvent.Reset();
	}

	/// <summary>
	/// Logs the text and shows it as the window caption, on the UI thread.
	/// </summary>
	private void ShowProgress(string text)
	{
		ReportExporter.ProgressContext context = new ReportExporter.ProgressContext();
		context.owner = this;
		context.text = text;
		this.ownerForm.Invoke(new ReportExporter.UiAction(context.ShowProgress));
	}

	private void ShowCompleted(string text)
	{
		ReportExporter.CompletionContext context = new ReportExporter.CompletionContext();
		context.owner = this;
		context.text = text;
		// Set before the Invoke, so the window can be closed while the message box is open.
		this.canClose = true;
		this.ownerForm.Invoke(new ReportExporter.UiAction(context.ShowCompleted));
	}

	/// <summary>
	/// Invoke is synchronous, so the worker waits until the user dismisses the message box. An
	/// audit record is written before the message appears.
	/// </summary>
	private void ShowError(string message)
	{
		ReportExporter.ErrorContext context = new ReportExporter.ErrorContext();
		context.owner = this;
		context.message = message;
		this.canClose = true;
		NoOpHelper.Log(NoOpHelper.LogLevel.Operation, this.userNote, StringTable.Get(1115510986), NoOpHelper.AuditSource.Default, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetLocalAddress(), AppSettings.BranchCode, DateTime.Now, AppInfo.ProductName, Application.ProductVersion, this.SourceTag);
		this.ownerForm.Invoke(new ReportExporter.UiAction(context.ShowError));
	}

	/// <summary>
	/// Dumps the database to a timestamped file in a folder under the user's documents. The
	/// password goes to the tool through an environment variable that is cleared right after the
	/// call. Returns 0 on success or -1 with an error text.
	/// </summary>
	private int BackupDatabase(out string error)
	{
		error = string.Empty;
		string backupFile;
		int result = -1;
		string backupFolder;
		string toolPath;
		string toolFolder;
		string arguments;
		string output = null;
		string errorOutput = null;
		backupFile = StringTable.Get(1115510937) + AppSettings.DatabaseName + StringTable.Get(1115510931) + DateTime.Now.ToString(StringTable.Get(1115510923)) + StringTable.Get(1114662359);
		backupFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.Get(1115510965);
		if (!Directory.Exists(backupFolder))
		{
			Directory.CreateDirectory(backupFolder);
		}
		backupFile = backupFolder + StringTable.Get(1114673164) + backupFile;
		Environment.SetEnvironmentVariable(StringTable.Get(1114661396), AppSettings.DbPassword);
		toolPath = Application.StartupPath + StringTable.Get(1114661381);
		toolFolder = Application.StartupPath + StringTable.Get(1114661429);
		arguments = StringTable.Get(1114661584) + AppSettings.DbHost + StringTable.Get(1114661582) + AppSettings.DbPort.ToString() + StringTable.Get(1114661629) + AppSettings.DbUser + StringTable.Get(1114661601) + backupFile + StringTable.Get(1114661564) + AppSettings.DumpPrefix + AppSettings.DatabaseName + StringTable.Get(1114674021);
		ValueConverter.RunProcess(toolPath, toolFolder, arguments, ref output, ref errorOutput);
		Environment.SetEnvironmentVariable(StringTable.Get(1114661396), string.Empty);
		// Failure is detected only by a marker text in the tool's error output, not by an exit
		// code.
		if (errorOutput.IndexOf(StringTable.Get(1114934969)) >= 0)
		{
			result = -1;
			error = StringTable.Get(1115511131);
		}
		else
		{
			this.ShowProgress(StringTable.Get(1115511156) + backupFile);
			result = 0;
		}
		return result;
	}

	private int RunPrepareQuery(out string error)
	{
		// The result is the runner's ExecuteNonQuery return code, passed back unchanged along with
		// its error text.
		string sql = StringTable.Get(1115511052);
		QueryRunner queryRunner = new QueryRunner(ConfigValues.Session);
		queryRunner.SetSql(sql);
		return queryRunner.ExecuteNonQuery(out error);
	}

	private int RunUpdateQuery(out string error)
	{
		// The statement is built from four table fragments and executed once.
		string text = string.Empty;
		text = StringTable.Get(1115511266);
		text += StringTable.Get(1115514567);
		text += StringTable.Get(1115514676);
		text += StringTable.Get(1115513923);
		QueryRunner queryRunner = new QueryRunner(ConfigValues.Session);
		queryRunner.SetSql(text);
		int result = queryRunner.ExecuteNonQuery(out error);
		return result;
	}

	/// <summary>
	/// Fetches a list of items and runs one parameterized statement per item, using the first day
	/// of the configured period month. A failing item adds its message to the collected errors, and
	/// the loop continues with the remaining items.
	/// </summary>
	private int RecalculateItems(out string error)
	{
		error = string.Empty;
		string errors = StringTable.Get(1115416030);
		string sql = string.Empty;
		int num = 0;
		int num2 = 0;
		// Example: period year 2020 and month 3 give the date 1 March 2020 as the date parameter.
		DateTime dateTime = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
		sql = StringTable.Get(1115513991);
		QueryRunner queryRunner = new QueryRunner(ConfigValues.Session);
		queryRunner.SetSql(sql);
		DataTable dataTable = null;
		num2 = queryRunner.Fill(StringTable.Get(1114749263), ref dataTable, true);
		if (num2 != 0)
		{
			return num2;
		}
		queryRunner.SetTimeout(0);
		foreach (DataRow dataRow in dataTable.Rows)
		{
			string text = ValueConverter.ToText(dataRow[StringTable.Get(1114749296)]);
			sql = StringTable.Get(1114970587);
			queryRunner.SetSql(sql);
			queryRunner.AddParameter(StringTable.Get(1114677498), text);
			queryRunner.AddParameter(StringTable.Get(1114687450), dateTime);
			try
			{
				num = queryRunner.Execute();
			}
			catch (Exception ex)
			{
				errors = errors + StringTable.Get(1114970522) + ex.Message + StringTable.Get(1114675397);
				num2 = -1;
			}
		}
		// Returns -1 with the collected errors when any item failed; otherwise the result of the
		// last Execute call, or 0 when the item list is empty.
		if (num2 != 0)
		{
			error = errors;
			return num2;
		}
		return num;
	}

	/// <summary>
	/// Checks whether rows already exist; if at least one does, it returns 0 without inserting.
	/// Otherwise it runs an insert statement and returns that result. A Fill error is returned as
	/// it is, and a null table returns 0.
	/// </summary>
	private int EnsureDefaultRows(out string error)
	{
		error = string.Empty;
		string text = string.Empty;
		new QueryRunner(ConfigValues.Session);
		text = StringTable.Get(1115514022);
		QueryRunner queryRunner = new QueryRunner(ConfigValues.Session);
		queryRunner.SetSql(text);
		DataTable dataTable = null;
		int num = queryRunner.Fill(StringTable.Get(1114879147), ref dataTable, true);
		if (num != 0)
		{
			return num;
		}
		if (dataTable == null)
		{
			return num;
		}
		int num2 = 0;
		// The loop only counts rows; counting stops mattering once the count is known to be above
		// zero.
		foreach (DataRow dataRow in dataTable.Rows)
		{
			num2++;
		}
		if (num2 > 0)
		{
			num = 0;
			return num;
		}
		text = StringTable.Get(1115514134);
		QueryRunner insertRunner = new QueryRunner(ConfigValues.Session);
		insertRunner.SetSql(text);
		num = insertRunner.ExecuteNonQuery(out error);
		return num;
	}

	/// <summary>
	/// Clears operationTable and refills it; the result is the Fill return code, 0 on success.
	/// </summary>
	private int LoadOperations()
	{
		int result = -1;
		string sql = string.Empty;
		this.operationTable = null;
		new QueryRunner(ConfigValues.Session);
		sql = StringTable.Get(1115514249);
		QueryRunner queryRunner = new QueryRunner(ConfigValues.Session);
		queryRunner.SetSql(sql);
		result = queryRunner.Fill(StringTable.Get(1114879147), ref this.operationTable, true);
		return result;
	}

	/// <summary>
	/// Runs on the UI thread. It holds the worker, so the row loop pauses before its next row, and
	/// waits one second before enabling the owner form and panel again.
	/// </summary>
	private void OnStopped()
	{
		this.statusForm.CloseButton.Enabled = true;
		this.statusForm.SetStartCaption(StringTable.Get(1114752812));
		this.statusForm.SetNoteEnabled(true);
		this.canClose = true;
		this.HoldWorker();
		Thread.Sleep(1000);
		this.actionPanel.Enabled = true;
		this.ownerForm.Enabled = true;
	}

	/// <summary>
	/// Reads the note before the worker is released, and locks the owner form and panel while the
	/// run proceeds.
	/// </summary>
	private void OnStarted()
	{
		this.statusForm.CloseButton.Enabled = false;
		this.statusForm.SetStartCaption(StringTable.Get(1115511604));
		this.statusForm.SetNoteEnabled(false);
		this.userNote = this.statusForm.NoteText;
		this.canClose = false;
		this.ReleaseWorker();
		this.actionPanel.Enabled = false;
		this.ownerForm.Enabled = false;
	}

	/// <summary>
	/// Gives the owner form and panel back, then closes the window; any exception on close is
	/// swallowed.
	/// </summary>
	private void CloseStatusForm()
	{
		this.actionPanel.Enabled = true;
		this.ownerForm.Enabled = true;
		try
		{
			if (this.statusForm != null)
			{
				this.statusForm.Close();
				this.statusForm.Dispose();
				this.statusForm = null;
			}
		}
		catch (Exception)
		{
		}
	}

	private sealed partial class ErrorContext
	{
		public ReportExporter owner;

		public string message;

		// Logs the message, gives the owner, the panel and the close button back and shows the
		// message.
		public void ShowError()
		{
			this.owner.logLines.Add(this.message);
			this.owner.actionPanel.Enabled = true;
			this.owner.ownerForm.Enabled = true;
			if (this.owner.statusForm != null)
			{
				this.owner.statusForm.UseWaitCursor = false;
				this.owner.statusForm.CloseButton.Enabled = true;
			}
			MessageBox.Show(this.message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private sealed partial class ProgressContext
	{
		public ReportExporter owner;

		public string text;

		// Logs the text and shows it in the caption of the status form.
		public void ShowProgress()
		{
			this.owner.logLines.Add(this.text);
			if (this.owner.statusForm != null)
			{
				this.owner.statusForm.Text = this.text;
			}
		}
	}

	private sealed partial class RowContext
	{
		public string statusText;

		public int percent;

		public ReportExporter.RunContext run;

		// Shows which operation runs and moves the bar to its step.
		public void ShowRowProgress()
		{
			if (this.run.owner.statusForm != null)
			{
				this.run.owner.statusForm.SetProgress(this.percent);
				this.run.owner.statusForm.Text = this.statusText;
			}
		}
	}

	private sealed partial class CompletionContext
	{
		public ReportExporter owner;

		public string text;

		// Logs the text and shows it.
		public void ShowCompleted()
		{
			this.owner.logLines.Add(this.text);
			MessageBox.Show(this.text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private sealed partial class RunContext
	{
		/// <summary>
		/// One instance serves the whole run; rowMessage and errorDetail are overwritten for each
		/// stage and row.
		/// </summary>
		public ReportExporter owner;

		public string rowMessage;

		public string errorDetail;

		public ReportExporter.UiAction successAction;

		public ReportExporter.UiAction failureAction;

		// Each setup stage shows the wait cursor on the status form while it runs.
		private void ShowStageStarted()
		{
			if (this.owner.statusForm != null)
			{
				this.owner.statusForm.UseWaitCursor = true;
			}
		}

		public void ShowBackupStarted()
		{
			this.ShowStageStarted();
		}

		public void ShowLoadingStarted()
		{
			this.ShowStageStarted();
		}

		public void ShowPrepareStarted()
		{
			this.ShowStageStarted();
		}

		public void ShowUpdateStarted()
		{
			this.ShowStageStarted();
		}

		public void ShowDefaultsStarted()
		{
			this.ShowStageStarted();
		}

		public void ShowOperationStarted()
		{
			this.ShowStageStarted();
		}

		public void ShowRecalculationStarted()
		{
			this.ShowStageStarted();
		}

		// A row succeeded: its message goes to the log.
		public void ShowRowSucceeded()
		{
			this.owner.logLines.Add(this.rowMessage);
		}

		// A row failed: its message and the error go to the log.
		public void ShowRowFailed()
		{
			this.owner.logLines.Add(this.rowMessage + this.errorDetail);
		}

		// The run is over: the bar is full and the owner and panel are enabled again.
		public void ShowFinished()
		{
			this.owner.actionPanel.Enabled = true;
			this.owner.ownerForm.Enabled = true;
			if (this.owner.statusForm != null)
			{
				this.owner.statusForm.UseWaitCursor = false;
				this.owner.statusForm.SetProgress(100);
				this.owner.statusForm.CloseButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// A parameterless delegate used with Invoke to run the context methods on the UI thread.
	/// </summary>
	private delegate void UiAction();
}
