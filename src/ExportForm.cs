/*
 * A modal dialog that backs up the configured database to a file the user picks, and then runs a
 * fixed list of maintenance queries. The Start button checks the file and asks for confirmation,
 * then locks the controls and starts a worker thread. That thread runs an external tool with
 * arguments built from the form fields and AppSettings. It then walks the MaintenanceSteps table
 * through QueryRunner, building a text log. Status text and the final success or failure handling
 * are marshalled back to the UI thread with Invoke. isRunning makes FormClosing cancel any close
 * while the worker is busy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed class ExportForm : XtraForm
{
    /// <summary>
    /// Used with Invoke so the worker thread can run NotifyFinished on the UI thread.
    /// </summary>
    private delegate void CompletionCallback();

    /// <summary>
    /// Carries one string to the UI thread, either a status text for SetStatus or an error message
    /// for OnExportFailed.
    /// </summary>
    private delegate void StatusCallback(string p0);

    // Each row: status text id (0 keeps the current status), query id, success text id, failure text id.
    private static readonly int[,] MaintenanceSteps = new int[,]
    {
        { 1114941945, 1114941850, 1114941879, 1114945099 },
        { 1114945124, 1114945037, 1114945070, 1114945226 },
        { 1114945259, 1114945172, 1114945205, 1114945361 },
        { 1114945394, 1114945309, 1114945328, 1114945502 },
        { 1114945521, 1114945439, 1114945460, 1114944597 },
        { 1114944619, 1114944533, 1114944567, 1114944724 },
        { 1114944758, 1114944661, 1114944683, 1114944845 },
        { 1114944868, 1114944774, 1114944988, 1114945009 },
        { 1114944907, 1114944928, 1114944121, 1114944017 },
        { 1114944046, 1114944215, 1114944232, 1114944148 },
        { 1114944181, 1114944343, 1114944352, 1114944261 },
        { 1114944479, 1114944496, 1114944392, 1114944428 },
        { 1114943557, 1114943585, 1114943492, 1114943523 },
        { 1114943687, 1114943719, 1114943678, 1114943825 },
        { 1114943849, 1114943756, 1114943782, 1114943996 },
        { 1114943895, 1114943926, 1114947148, 1114947182 },
        { 1114947077, 1114947108, 1114947322, 1114947228 },
        { 1114947251, 1114947409, 1114947446, 1114947351 },
        { 1114947373, 1114947533, 1114947556, 1114947463 },
        { 1114946655, 1114946686, 1114946580, 1114946614 },
        { 1114946765, 1114946798, 1114946694, 1114946906 },
        { 1114946931, 1114946834, 1114946857, 1114947019 },
        { 1114947042, 1114946957, 1114946976, 1114946126 },
        { 1114946145, 1114946050, 1114946266, 1114946302 },
        { 1114934676, 1114934707, 1114933847, 1114933877 },
        { 1114933768, 1114933812, 1114933960, 1114933992 },
        { 1114934042, 1114934021, 1114934235, 1114934213 },
        { 1114934244, 1114934156, 1114934177, 1114933323 },
        { 0, 1114933354, 1114933263, 1114933289 },
        { 1114933448, 1114933492, 1114933389, 1114933419 },
        { 0, 1114933582, 1114933607, 1114933509 },
        { 1114933720, 1114933752, 1114933661, 1114933692 },
        { 1114936912, 1114936959, 1114936854, 1114936884 },
        { 1114937157, 1114937191, 1114937149, 1114937300 },
        { 0, 1114937312, 1114937222, 1114936413 },
        { 0, 1114936425, 1114936335, 1114936358 },
        { 0, 1114936562, 1114936456, 1114936495 },
        { 1114936699, 1114936678, 1114936638, 1114936795 },
        { 0, 1114936829, 1114936725, 1114936754 },
        { 1114935892, 1114935920, 1114935817, 1114935863 },
        { 0, 1114936010, 1114936035, 1114935937 },
        { 1114935972, 1114936186, 1114936087, 1114936106 },
        { 0, 1114936258, 1114936223, 1114936242 },
        { 1114935370, 1114935393, 1114935359, 1114935507 },
        { 0, 1114935532, 1114935482, 1114935646 },
        { 0, 1114935671, 1114935565, 1114935594 },
        { 1114935747, 1114933752, 1114935777, 1114935694 },
        { 1114935712, 1114938945, 1114938908, 1114938943 },
        { 0, 1114939095, 1114939106, 1114939013 },
        { 1114939229, 1114939203, 1114939165, 1114939194 },
        { 0, 1114939356, 1114939379, 1114939280 },
        { 1114938504, 1114938549, 1114938696, 1114938732 },
        { 0, 1114938629, 1114938663, 1114938875 },
        { 1114938772, 1114938811, 1114937936, 1114937982 },
        { 0, 1114937873, 1114937909, 1114938067 },
        { 1114938102, 1114938005, 1114938029, 1114938182 },
        { 0, 1114938132, 1114938155, 1114938308 },
        { 0, 1114938258, 1114938295, 1114937421 },
        { 0, 1114937368, 1114937404, 1114937554 },
        { 0, 1114937581, 1114937476, 1114937511 },
        { 0, 1114937727, 1114937619, 1114937651 },
        { 0, 1114937800, 1114937838, 1114937788 },
        { 1114941007, 1114941030, 1114940989, 1114941136 },
        { 0, 1114941160, 1114941071, 1114941091 },
        { 1114941308, 1114941287, 1114941246, 1114941400 },
        { 1114941383, 1114941336, 1114941372, 1114940500 },
        { 0, 1114940513, 1114940421, 1114940637 },
        { 1114940650, 1114940565, 1114940588, 1114940751 },
        { 0, 1114940775, 1114940729, 1114940891 },
        { 0, 1114940914, 1114940819, 1114940853 },
        { 1114939980, 1114940022, 1114939917, 1114939951 },
        { 0, 1114940102, 1114940056, 1114940089 },
        { 0, 1114940255, 1114940272, 1114940177 },
        { 1114940215, 1114940369, 1114940393, 1114940310 },
        { 1114942584, 1114942564, 1114942527, 1114942687 },
        { 1114942708, 1114942620, 1114942801, 1114942844 },
        { 1114940328, 1114939482, 1114939505, 1114939417 },
        { 0, 1114939398, 1114939611, 1114939587 },
        { 1114939616, 1114939543, 1114939739, 1114939762 },
        { 0, 1114939662, 1114939871, 1114939891 },
        { 0, 1114939788, 1114943056, 1114943095 }
    };

    /// <summary>
    /// Built once in the constructor and reused for every maintenance query, one command text at a
    /// time, on the worker thread.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Holds the thread running RunExport. It is replaced on each Start and cleared once the form
    /// is allowed to close.
    /// </summary>
    private Thread workerThread;
    /// <summary>
    /// True from Start until OnExportFinished or OnExportFailed runs. While it is true, FormClosing
    /// cancels every close request.
    /// </summary>
    private bool isRunning;
    /// <summary>
    /// Set when an export begins, and in this form nothing sets it back to false. After that, Close
    /// asks for confirmation and exits the whole application.
    /// </summary>
    private bool exportStarted;
    private IContainer components;
    private SimpleButton startButton;
    private TextEdit databaseEdit;
    private LabelControl databaseLabel;
    private LabelControl serverLabel;
    private TextEdit serverEdit;
    private LabelControl titleLabel;
    private SaveFileDialog saveFileDialog;
    private MarqueeProgressBarControl progressBar;
    private LabelControl statusLabel;
    private SimpleButton logButton;
    private LabelControl fileLabel;
    private SimpleButton browseButton;
    private TextEdit fileEdit;
    private LabelControl fileHintLabel;
    private LabelControl descriptionLabel;
    private SimpleButton closeButton;

    /// <summary>
    /// Controls must exist before the query runner is created, and the form data is only filled
    /// later by the Load handler.
    /// </summary>
    public ExportForm()
    {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
    }

    /// <summary>
    /// Holds the maintenance log of the last completed run, which the Log button shows. It stays
    /// empty until a run reaches the end of RunExport.
    /// </summary>
    private string exportLog = String.Empty;

    /// <summary>
    /// Runs on Load. It shows server and database names from AppSettings in read-only fields, stops
    /// the marquee, and hides the Log button until a run finishes.
    /// </summary>
    private void InitializeView()
    {
        this.descriptionLabel.Text = StringTable.Get(1114941631);
        this.statusLabel.Text = StringTable.Get(1114934822);

        this.serverEdit.EditValue = AppSettings.ServerName;
        this.databaseEdit.EditValue = AppSettings.DatabaseName;

        this.progressBar.Properties.Stopped = true;

        this.logButton.Visible = false;
        this.isRunning = false;
    }

    /// <summary>
    /// Worker thread body. The password is put in an environment variable only for the external
    /// tool call, and is reset to an empty string right after it returns. The arguments are the
    /// trimmed server, database and file fields joined with AppSettings values and string table
    /// fragments. Only FormatException, NullReferenceException and WebException are routed to
    /// OnExportFailed.
    /// </summary>
    private void RunExport()
    {
        try
        {
            string status;
            string errorOutput;
            var exePath = default(string);
            var workingDir = default(string);
            var arguments = default(string);
            string output = null;
            errorOutput = null;
            status = string.Empty;
            status = StringTable.Get(1114935038);
            this.SetStatus(status);
            Environment.SetEnvironmentVariable(StringTable.Get(1114661396), AppSettings.DatabasePassword);
            exePath = Application.StartupPath + StringTable.Get(1114661381);
            workingDir = Application.StartupPath + StringTable.Get(1114661429);
            arguments = StringTable.Get(1114661584) + this.serverEdit.Text.Trim() + StringTable.Get(1114661582) + AppSettings.DatabasePort + StringTable.Get(1114661629) + AppSettings.DatabaseUser + StringTable.Get(1114661601) + this.fileEdit.Text.Trim() + StringTable.Get(1114661564) + AppSettings.DatabasePrefix + this.databaseEdit.Text.Trim() + StringTable.Get(1114674021);
            // output and errorOutput are filled by reference. errorOutput is then replaced by the
            // out parameter of RunMaintenanceQueries, so exportLog holds only the maintenance
            // results.
            ValueConverter.ExecuteProcess(exePath, workingDir, arguments, ref output, ref errorOutput);
            Environment.SetEnvironmentVariable(StringTable.Get(1114661396), String.Empty);
            status = StringTable.Get(1114934938);
            this.SetStatus(status);
            this.RunMaintenanceQueries(status, out errorOutput);
            this.exportLog = errorOutput;
            this.exportStarted = true;
            // The worker always runs off the UI thread, so this Invoke blocks until
            // OnExportFinished has re-enabled the controls and shown its message.
            if (this.InvokeRequired)
            {
                this.Invoke(new CompletionCallback(this.NotifyFinished));
            }
        }

        catch (FormatException ex)
        {
            // The message is passed through Invoke because OnExportFailed touches controls and
            // shows a message box on the UI thread.
            this.Invoke(new StatusCallback(this.OnExportFailed), new object[] { ex.Message });
        }

        catch (NullReferenceException ex2)
        {
            this.Invoke(new StatusCallback(this.OnExportFailed), new object[] { ex2.Message });
        }

        catch (WebException ex3)
        {
            this.Invoke(new StatusCallback(this.OnExportFailed), new object[] { ex3.Message });
        }
    }

    /// <summary>
    /// Runs every row of MaintenanceSteps in order. A failing query is logged and does not stop
    /// later rows. For example, the row {0, 1114933354, 1114933263, 1114933289} leaves the status
    /// label as it was and runs the query text of 1114933354. On success it appends the text of
    /// 1114933263. On an exception it appends the text of 1114933289, then the exception message,
    /// then the text of 1114675397.
    /// </summary>
    private void RunMaintenanceQueries(string status, out string log)
    {
        log = String.Empty;
        var query = String.Empty;
        for (var i = 0; i < MaintenanceSteps.GetLength(0); i++)
        {
            // A zero status id means the step has no status text of its own, so the label keeps
            // the last status shown.
            if (MaintenanceSteps[i, 0] != 0)
            {
                status = StringTable.Get(MaintenanceSteps[i, 0]);
                this.SetStatus(status);
            }

            query = StringTable.Get(MaintenanceSteps[i, 1]);
            this.queryRunner.SetCommandText(query);
            try
            {
                this.queryRunner.ExecuteNonQuery();
                log += StringTable.Get(MaintenanceSteps[i, 2]);
            }

            catch (Exception ex)
            {
                log = log + StringTable.Get(MaintenanceSteps[i, 3]) + ex.Message + StringTable.Get(1114675397);
            }
        }
    }

    /// <summary>
    /// Safe to call from either thread. Off the UI thread it re-enters itself through Invoke, which
    /// blocks the worker until the label is updated. Refresh repaints at once, since the UI thread
    /// may be busy with other Invoke calls.
    /// </summary>
    private void SetStatus(string status)
    {
        if (this.statusLabel.InvokeRequired)
        {
            var callback = new StatusCallback(this.SetStatus);
            this.Invoke(callback, new object[] { status });
        }

        else
        {
            this.statusLabel.Text = status;
            this.Refresh();
        }
    }

    /// <summary>
    /// Runs on the UI thread after a complete run. It reverses the locks set in startButton_Click
    /// and shows the Log button so exportLog can be read.
    /// </summary>
    private void OnExportFinished()
    {
        this.closeButton.Enabled = true;
        this.startButton.Enabled = true;
        this.browseButton.Enabled = true;

        this.progressBar.Properties.Stopped = true;

        this.logButton.Visible = true;
        this.isRunning = false;
        MessageBox.Show(this, StringTable.Get(1114946199), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        this.Refresh();
    }

    private void ExportForm_Load(object sender, System.EventArgs e)
    {
        this.InitializeView();
    }

    /// <summary>
    /// FileName is cleared first, so a cancelled dialog leaves it empty and fileEdit keeps its
    /// previous path. The ShowDialog result itself is not checked.
    /// </summary>
    private void browseButton_Click(object sender, System.EventArgs e)
    {
        var fileName = string.Empty;
        this.saveFileDialog.FileName = string.Empty;
        this.saveFileDialog.Title = StringTable.Get(1114935282);
        this.saveFileDialog.Filter = AppSettings.BackupFileFilter;
        this.saveFileDialog.ShowDialog();
        if (!this.saveFileDialog.FileName.Trim().Equals(string.Empty))
        {
            fileName = this.saveFileDialog.FileName.Trim();
            this.fileEdit.Text = fileName;
        }
    }

    /// <summary>
    /// fileEdit is read-only, so an empty path means Browse was never used. Both refusal branches
    /// only update the status. The accepting branch disables Close, Start and Browse and starts the
    /// marquee before the worker starts, so nothing else can run alongside it.
    /// </summary>
    private void startButton_Click(object sender, System.EventArgs e)
    {
        var status = string.Empty;
        if (this.fileEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114661254), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            status = StringTable.Get(1114935188);
            this.SetStatus(status);
            this.isRunning = false;
        }
        else if (MessageBox.Show(StringTable.Get(1114946422), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            status = StringTable.Get(1114942264);
            this.SetStatus(status);
            this.isRunning = false;
        }
        else
        {
            this.isRunning = true;
            this.logButton.Visible = false;

            this.closeButton.Enabled = false;
            this.startButton.Enabled = false;
            this.browseButton.Enabled = false;

            this.progressBar.Properties.Stopped = false;

            this.exportStarted = true;
            this.workerThread = new Thread(this.RunExport);
            this.workerThread.Start();
        }
    }

    /// <summary>
    /// Shows the log of the last finished run in a modal InfoDialog.
    /// </summary>
    private void logButton_Click(object sender, System.EventArgs e)
    {
        var dialog = new InfoDialog(StringTable.Get(1114942241), this.exportLog);
        dialog.ShowDialog();
    }

    /// <summary>
    /// Blocks every close while a worker run is in progress, including Close calls made from
    /// closeButton_Click.
    /// </summary>
    private void ExportForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.isRunning)
        {
            e.Cancel = true;
            return;
        }

        this.workerThread = null;
    }

    /// <summary>
    /// Before any export, this simply closes the dialog. After one, the user must confirm. The code
    /// then also ends the thread's message loop and calls Application.Exit, which shuts down the
    /// application rather than only this form.
    /// </summary>
    private void closeButton_Click(object sender, System.EventArgs e)
    {
        if (this.exportStarted)
        {
            if (MessageBox.Show(StringTable.Get(1114946433), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            this.Close();
            Application.ExitThread();
            Application.Exit();
        }
        else
        {
            this.Close();
        }
    }

    /// <summary>
    /// Fixed-signature target for CompletionCallback that forwards to OnExportFinished.
    /// </summary>
    private void NotifyFinished()
    {
        this.OnExportFinished();
    }

    /// <summary>
    /// Like OnExportFinished, it unlocks the controls and clears isRunning. It leaves the Log
    /// button hidden, because exportLog was not updated, and shows the error with a stop icon.
    /// </summary>
    private void OnExportFailed(string message)
    {
        this.closeButton.Enabled = true;
        this.startButton.Enabled = true;
        this.browseButton.Enabled = true;
        this.progressBar.Properties.Stopped = true;
        this.isRunning = false;
        MessageBox.Show(this, message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// Releases the designer components container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style setup. Property initialization on the editors is bracketed by
    /// BeginInit/EndInit and layout by SuspendLayout/ResumeLayout. The server, database and file
    /// editors are read-only and skipped by Tab. Control names, captions, fonts and resource keys
    /// all come from StringTable ids.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(ExportForm));
        this.databaseEdit = new TextEdit();
        this.databaseLabel = new LabelControl();
        this.serverLabel = new LabelControl();
        this.serverEdit = new TextEdit();
        this.titleLabel = new LabelControl();
        this.saveFileDialog = new SaveFileDialog();
        this.progressBar = new MarqueeProgressBarControl();
        this.statusLabel = new LabelControl();
        this.fileLabel = new LabelControl();
        this.fileEdit = new TextEdit();
        this.fileHintLabel = new LabelControl();
        this.browseButton = new SimpleButton();
        this.logButton = new SimpleButton();
        this.startButton = new SimpleButton();
        this.descriptionLabel = new LabelControl();
        this.closeButton = new SimpleButton();
        ((ISupportInitialize)this.databaseEdit.Properties).BeginInit();
        ((ISupportInitialize)this.serverEdit.Properties).BeginInit();
        ((ISupportInitialize)this.progressBar.Properties).BeginInit();
        ((ISupportInitialize)this.fileEdit.Properties).BeginInit();
        this.SuspendLayout();

        this.databaseEdit.Location = new Point(132, 148);
        this.databaseEdit.Name = StringTable.Get(1114664893);
        this.databaseEdit.Properties.ReadOnly = true;
        this.databaseEdit.Size = new Size(244, 20);
        this.databaseEdit.TabIndex = 5;
        this.databaseEdit.TabStop = false;

        this.databaseLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.databaseLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.databaseLabel.Location = new Point(17, 151);
        this.databaseLabel.Name = StringTable.Get(1114676483);
        this.databaseLabel.Size = new Size(109, 13);
        this.databaseLabel.TabIndex = 4;
        this.databaseLabel.Text = StringTable.Get(1114664877);

        this.serverLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.serverLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.serverLabel.Location = new Point(17, 125);
        this.serverLabel.Name = StringTable.Get(1114676699);
        this.serverLabel.Size = new Size(109, 13);
        this.serverLabel.TabIndex = 2;
        this.serverLabel.Text = StringTable.Get(1114664023);

        this.serverEdit.Location = new Point(132, 122);
        this.serverEdit.Name = StringTable.Get(1114664063);
        this.serverEdit.Properties.ReadOnly = true;
        this.serverEdit.Size = new Size(244, 20);
        this.serverEdit.TabIndex = 3;
        this.serverEdit.TabStop = false;

        this.titleLabel.Appearance.Font = new Font(StringTable.Get(1114677807), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.titleLabel.Location = new Point(12, 12);
        this.titleLabel.Name = StringTable.Get(1114684504);
        this.titleLabel.Size = new Size(448, 19);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = StringTable.Get(1114945548);

        this.progressBar.EditValue = 0;
        this.progressBar.Location = new Point(65, 366);
        this.progressBar.Name = StringTable.Get(1114934302);
        this.progressBar.Size = new Size(353, 18);
        this.progressBar.TabIndex = 12;

        this.statusLabel.Appearance.Font = new Font(StringTable.Get(1114677807), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.statusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.statusLabel.Location = new Point(41, 343);
        this.statusLabel.Name = StringTable.Get(1114934284);
        this.statusLabel.Size = new Size(403, 18);
        this.statusLabel.TabIndex = 11;
        this.statusLabel.Text = StringTable.Get(1114678098);

        this.fileLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.fileLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.fileLabel.Location = new Point(41, 244);
        this.fileLabel.Name = StringTable.Get(1114685097);
        this.fileLabel.Size = new Size(85, 13);
        this.fileLabel.TabIndex = 7;
        this.fileLabel.Text = StringTable.Get(1114740232);

        this.fileEdit.Location = new Point(132, 241);
        this.fileEdit.Name = StringTable.Get(1114740248);
        this.fileEdit.Properties.ReadOnly = true;
        this.fileEdit.Size = new Size(244, 20);
        this.fileEdit.TabIndex = 8;
        this.fileEdit.TabStop = false;

        this.fileHintLabel.Appearance.Font = new Font(StringTable.Get(1114677807), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.fileHintLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.fileHintLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.fileHintLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.fileHintLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.fileHintLabel.Location = new Point(30, 214);
        this.fileHintLabel.Name = StringTable.Get(1114685316);
        this.fileHintLabel.Size = new Size(436, 19);
        this.fileHintLabel.TabIndex = 6;
        this.fileHintLabel.Text = StringTable.Get(1114941479);

        this.browseButton.Image = (Image)resources.GetObject(StringTable.Get(1114664146));
        this.browseButton.Location = new Point(382, 239);
        this.browseButton.Name = StringTable.Get(1114664188);
        this.browseButton.Size = new Size(78, 24);
        this.browseButton.TabIndex = 9;
        this.browseButton.Text = StringTable.Get(1114664160);
        this.browseButton.Click += new EventHandler(this.browseButton_Click);

        this.logButton.Image = (Image)resources.GetObject(StringTable.Get(1114795151));
        this.logButton.Location = new Point(249, 404);
        this.logButton.Name = StringTable.Get(1114795187);
        this.logButton.Size = new Size(127, 30);
        this.logButton.TabIndex = 13;
        this.logButton.Text = StringTable.Get(1114795169);
        this.logButton.Visible = false;
        this.logButton.Click += new EventHandler(this.logButton_Click);

        this.startButton.Appearance.Font = new Font(StringTable.Get(1114677807), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.startButton.Appearance.Options.UseFont = true;
        this.startButton.Image = (Image)resources.GetObject(StringTable.Get(1114663999));
        this.startButton.Location = new Point(193, 289);
        this.startButton.Name = StringTable.Get(1114642899);
        this.startButton.Size = new Size(95, 32);
        this.startButton.TabIndex = 10;
        this.startButton.Text = StringTable.Get(1114660336);
        this.startButton.Click += new EventHandler(this.startButton_Click);

        this.descriptionLabel.Appearance.Font = new Font(StringTable.Get(1114677807), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.descriptionLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.descriptionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.descriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.descriptionLabel.Location = new Point(12, 37);
        this.descriptionLabel.Name = StringTable.Get(1114637205);
        this.descriptionLabel.Size = new Size(462, 79);
        this.descriptionLabel.TabIndex = 1;
        this.descriptionLabel.Text = StringTable.Get(1114663959);

        this.closeButton.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
        this.closeButton.Location = new Point(390, 404);
        this.closeButton.Name = StringTable.Get(1114686969);
        this.closeButton.Size = new Size(84, 30);
        this.closeButton.TabIndex = 16;
        this.closeButton.Text = StringTable.Get(1114686952);
        this.closeButton.Click += new EventHandler(this.closeButton_Click);

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(486, 445);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.fileHintLabel);
        this.Controls.Add(this.fileLabel);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.fileEdit);
        this.Controls.Add(this.logButton);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.serverLabel);
        this.Controls.Add(this.serverEdit);
        this.Controls.Add(this.databaseLabel);
        this.Controls.Add(this.databaseEdit);
        this.Controls.Add(this.startButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1114945591);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114941578);
        this.FormClosing += new FormClosingEventHandler(this.ExportForm_FormClosing);
        this.Load += new EventHandler(this.ExportForm_Load);
        ((ISupportInitialize)this.databaseEdit.Properties).EndInit();
        ((ISupportInitialize)this.serverEdit.Properties).EndInit();
        ((ISupportInitialize)this.progressBar.Properties).EndInit();
        ((ISupportInitialize)this.fileEdit.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
