/*
 * Lists database names from the configured host and runs maintenance actions on them. On load, the
 * read-only server box is filled from AppSettings.DatabaseHost. A worker thread then fetches the
 * names into databaseNames and marshals FillDatabaseList onto the UI thread through
 * refreshListCallback. Delete, restore and the three job buttons act on the selected list entry.
 * New uses the server box text instead. Delete and new first pass an AccessChecker prompt, delete
 * and restore write audit entries carrying AuditInfo, and a successful delete or new-database
 * dialog starts the reload thread again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed class TableBrowserForm : XtraForm
{
	// Methods
	public TableBrowserForm()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.refreshListCallback = new UiCallback(this.FillDatabaseList);
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
	}
	
	/// <summary>
	/// The host is written into textServer before the load starts because the worker thread reads
	/// textServer.Text for the connection. Hiding buttonNew for Vertical is repeated as a guard
	/// inside NewDatabaseClick.
	/// </summary>
	private void LoadServerInfo()
	{
		this.textServer.Text = AppSettings.DatabaseHost;
		this.StartLoadingDatabases();
		this.memoInfo.Text = StringTable.ains(1115017207);
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Vertical)
		{
			this.buttonNew.Enabled = false;
			this.buttonNew.Visible = false;
		}
	}
	
	private void ShowWarning(string message)
	{
		MessageBox.Show(this,message,StringTable.ains(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}
	
	/// <summary>
	/// A new thread is started on every call, and loadThread keeps only the most recent one.
	/// </summary>
	private void StartLoadingDatabases()
	{
		this.loadThread = new Thread(new ThreadStart(this.LoadDatabases));
		this.loadThread.Start();
	}
	
	/// <summary>
	/// Runs on the UI thread and rebuilds the list from databaseNames, giving each entry image
	/// index 0, the database icon placed at index 0 of imageCollection in InitializeComponent.
	/// Clearing the items also drops the current selection.
	/// </summary>
	private void FillDatabaseList()
	{
		this.listDatabases.Items.Clear();
		foreach (string item in this.databaseNames)
			this.listDatabases.Items.Add(item,0);
	}
	
	/// <summary>
	/// Runs on the worker thread. When ListTableNames returns null, the error text is shown and
	/// databaseNames and the list keep their previous contents. When InvokeRequired is false,
	/// neither the warning nor the refresh runs.
	/// </summary>
	private void LoadDatabases()
	{
		string msErr = string.Empty;
		ArrayList dbs = DatabaseConnection.ListTableNames(this.textServer.Text,AppSettings.DatabasePort,AppSettings.DatabaseUser,AppSettings.DatabasePassword,out msErr);
		if (dbs == null)
		{
			if (base.InvokeRequired)
				base.Invoke((MethodInvoker) delegate {this.ShowWarning(msErr);});
			return;
		}
		this.databaseNames.Clear();
		foreach (string db in dbs)
			this.databaseNames.Add(db);
		// Invoke blocks the worker until FillDatabaseList has finished on the UI thread.
		if (base.InvokeRequired)
			base.Invoke(new UiCallback(this.refreshListCallback));
	}
	
	/// <summary>
	/// Steps run in this order: selection check, password prompt (avss must return 0),
	/// current-database guard, Yes/No confirmation, then execution. Execute returning 0 counts as
	/// success; any other value writes a failure audit entry and shows msErr.
	/// </summary>
	private void DeleteSelectedDatabase()
	{
		if (this.listDatabases.SelectedIndex == -1)
		{
			MessageBox.Show(StringTable.ains(1114822937), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		string dbName = this.listDatabases.Text;
		AccessChecker loginPass = new AccessChecker();
		loginPass.Question = StringTable.ains(1115016589);
		if (loginPass.avss() != 0)
			return;
		// The database named by AppSettings.DatabaseName cannot be deleted from here; this check runs
		// after the password prompt.
		if (AppSettings.DatabaseName.Equals(dbName))
		{
			MessageBox.Show(StringTable.ains(1115016583),AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Hand);
			return;
		}
		string sqlCommand = string.Empty;
		if (MessageBox.Show(StringTable.ains(1115015807) + dbName + StringTable.ains(1115015682),AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			return;
		// The target is AppSettings.DatabasePrefix joined directly to the selected name, so prefix
		// "p_" and entry "shop" put "p_shop" between the two command fragments.
		sqlCommand = StringTable.ains(1115015921) + AppSettings.DatabasePrefix + dbName + StringTable.ains(1115015911);
		queryRunner.SetSql(sqlCommand);
		string msErr = string.Empty;
		if (queryRunner.Execute(out msErr) == 0)
		{
			NoOpHelper.WriteAudit(NoOpHelper.LogLevel.DatabaseMaintenance,string.Empty,StringTable.ains(1115015824),NoOpHelper.AuditSource.Delete,PermissionChecker.ChildSettings,AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion,this.AuditInfo);
			// The reload starts before the modal box, so the box's message loop can process the
			// worker's Invoke and refresh the list while it is open.
			this.StartLoadingDatabases();
			MessageBox.Show(StringTable.ains(1115015813), AppInfo.Title, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			return;
		}
		NoOpHelper.WriteAudit(NoOpHelper.LogLevel.DatabaseMaintenance,string.Empty,StringTable.ains(1115015846),NoOpHelper.AuditSource.Delete,PermissionChecker.ChildSettings,AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion,this.AuditInfo);
		ErrorReporter.Show(StringTable.ains(1115016001),msErr);
	}
	
	
	/// <summary>
	/// Loading waits for the Load event so the controls exist and the window handle is there for
	/// the worker's Invoke calls.
	/// </summary>
	private void FormLoad(object sender ,EventArgs e)
	{
		this.LoadServerInfo();
	}
	
	private void CloseClick(object sender ,EventArgs e)
	{
		base.Close();
	}
	
	/// <summary>
	/// Returns silently for the Vertical role even though the button is already hidden for it. Only
	/// when GetMaxLength returns 1 after SetRunning(false) is the list reloaded.
	/// </summary>
	private void NewDatabaseClick(object sender ,EventArgs e)
	{
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Vertical)
			return;
		AccessChecker loginPass = new AccessChecker();
		loginPass.Question = StringTable.ains(1115016036);
		if (loginPass.avss() != 0)
			return;
		// The value handed to ImportDialog2 is the trimmed server box text, with a StringTable
		// fallback when it is empty.
		string dbName = this.textServer.Text.Trim();
		if (dbName.Equals(string.Empty))
			dbName = StringTable.ains(1114823017);
		ImportDialog2 newDb = new ImportDialog2(dbName,AppSettings.DatabasePort);
		newDb.SetRunning(false);
		if (newDb.GetMaxLength() == 1)
			this.StartLoadingDatabases();
	}
	
	private void DeleteClick(object sender ,EventArgs e)
	{
		this.DeleteSelectedDatabase();
	}
	
	/// <summary>
	/// Identical to JobMode0Click and JobMode2Click except that 1 is passed as the last TransferJob
	/// argument. The host is trimmed; the list text is not.
	/// </summary>
	private void JobMode1Click(object sender ,EventArgs e)
	{
		if (this.listDatabases.SelectedIndex == -1)
		{
			MessageBox.Show(StringTable.ains(1114822937), AppInfo.Title, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			return;
		}
		string serverName = this.textServer.Text.Trim();
		string dbName = this.listDatabases.Text;
		TransferJob getSql = new TransferJob(serverName,AppSettings.DatabasePort,dbName,1);
		getSql.AuditDetail = this.AuditInfo;
		getSql.RunBackup();
	}
	
	/// <summary>
	/// Same flow as the other job handlers, passing 0 to TransferJob.
	/// </summary>
	private void JobMode0Click(object sender ,EventArgs e)
	{
		if (this.listDatabases.SelectedIndex == -1)
		{
			MessageBox.Show(StringTable.ains(1114822937),AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			return;
		}
		string serverName = this.textServer.Text.Trim();
		string dbName = this.listDatabases.Text;
		TransferJob getSql = new TransferJob(serverName,AppSettings.DatabasePort,dbName,0);
		getSql.AuditDetail = this.AuditInfo;
		getSql.RunBackup();
	}
	
	/// <summary>
	/// Same flow as the other job handlers, passing 2 to TransferJob.
	/// </summary>
	private void JobMode2Click(object sender ,EventArgs e)
	{
		if (this.listDatabases.SelectedIndex == -1)
		{
			MessageBox.Show(StringTable.ains(1114822937),AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			return;
		}
		string serverName = this.textServer.Text.Trim();
		string dbName = this.listDatabases.Text;
		TransferJob timeUpdate = new TransferJob(serverName,AppSettings.DatabasePort,dbName,2);
		timeUpdate.AuditDetail = this.AuditInfo;
		timeUpdate.RunBackup();
	}
	
	/// <summary>
	/// Picks an archive, extracts its first file to a fixed temporary path, reads that file whole
	/// as a SQL script, deletes it and executes it. The selected list entry is only checked for
	/// presence; it plays no part in the script.
	/// </summary>
	private void RestoreClick(object sender ,EventArgs e)
	{
    if (this.listDatabases.SelectedIndex == -1)
    {
        MessageBox.Show(StringTable.ains(1114822937), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    else
    {
        string text = string.Empty;
        string sqlCommand = string.Empty;
        this.openFileDialog.FileName = string.Empty;
        this.openFileDialog.Title = StringTable.ains(1115015966);
        this.openFileDialog.Multiselect = false;
        this.openFileDialog.Filter = StringTable.ains(1115015996);
        this.openFileDialog.ShowDialog();
        // The ShowDialog result is not checked; a cancelled dialog leaves FileName empty, and the
        // empty branch below then ends the handler silently.
        if (!this.openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            text = this.openFileDialog.FileName;
        }
        if (text.Trim().Equals(string.Empty))
        {
        }
        else
        {
            // If the user-scope variable is unset, the call returns null and the concatenation
            // leaves only the file name, which resolves against the current directory.
            string folderPath = Environment.GetEnvironmentVariable(StringTable.ains(1114656398), EnvironmentVariableTarget.User);
            string sourceFileName = text;
            string path1 = folderPath + StringTable.ains(1114759953);
            string password = AppSettings.BackupArchivePassword;
            // Any earlier extract is removed first so that the File.Exists check below reflects
            // this extraction and not a leftover file.
            File.Delete(path1);
            if (!File.Exists(sourceFileName))
            {
                MessageBox.Show(StringTable.ains(1115016156) + sourceFileName + StringTable.ains(1115016138), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Extracts the chosen archive to path1 using the password from AppSettings.BackupArchivePassword; a
                // wrong password or bad archive shows up as path1 missing.
                new ArchiveExtractor(ArchiveExtractor.ArchiveMode.Extract).ExtractFirstFile(sourceFileName, path1, password);
                if (!File.Exists(path1))
                {
                    MessageBox.Show(StringTable.ains(1115016156) + path1 + StringTable.ains(1115016138), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // The temporary file is deleted right after reading and before execution, so
                    // it is gone whether the restore succeeds or fails.
                    StreamReader streamReader = new StreamReader(path1);
                    sqlCommand = streamReader.ReadToEnd();
                    streamReader.Close();
                    File.Delete(path1);
                    this.queryRunner.SetSql(sqlCommand);
                    try
                    {
                        // The restore is logged before Execute runs, so the log entry exists even if
                        // the restore then throws; the catch logs a second, failure entry.
                        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.DatabaseMaintenance, string.Empty, StringTable.ains(1114820565), NoOpHelper.AuditSource.Restore, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now,  AppInfo.Title, Application.ProductVersion, AuditInfo);
                        // Execute executes the script that aocl set just above; an exception from it
                        // is reported with its message.
                        queryRunner.Execute();
                        MessageBox.Show(StringTable.ains(1115016188), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        // The failure entry uses a different message key from the entry written
                        // before Execute, so a failed restore leaves two entries.
                        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.DatabaseMaintenance, string.Empty, StringTable.ains(1115016163), NoOpHelper.AuditSource.Restore, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title,Application.ProductVersion, AuditInfo);
                        MessageBox.Show(StringTable.ains(1115016078) + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
    }
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
			components.Dispose();
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Designer-style layout: every control name, caption and resource key comes from StringTable.
	/// Click handlers and the Load handler are attached here, so FormLoad runs only after this
	/// method has completed.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableBrowserForm));
		this.groupDatabase = new GroupControl();
		this.labelInfo = new LabelControl();
		this.memoInfo = new MemoEdit();
		this.buttonRestore = new SimpleButton();
		this.buttonJobMode2 = new SimpleButton();
		this.buttonJobMode0 = new SimpleButton();
		this.buttonJobMode1 = new SimpleButton();
		this.textServer = new TextEdit();
		this.labelServer = new LabelControl();
		this.buttonDelete = new SimpleButton();
		this.buttonNew = new SimpleButton();
		this.labelDatabases = new LabelControl();
		this.listDatabases = new ImageListBoxControl();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.buttonClose = new SimpleButton();
		this.openFileDialog = new OpenFileDialog();
		((ISupportInitialize)(this.groupDatabase)).BeginInit();
		this.groupDatabase.SuspendLayout();
		((ISupportInitialize)(this.memoInfo.Properties)).BeginInit();
		((ISupportInitialize)(this.textServer.Properties)).BeginInit();
		((ISupportInitialize)(this.listDatabases)).BeginInit();
		((ISupportInitialize)(this.imageCollection)).BeginInit();
		this.SuspendLayout();
		this.groupDatabase.Controls.Add(this.labelInfo);
		this.groupDatabase.Controls.Add(this.memoInfo);
		this.groupDatabase.Controls.Add(this.buttonRestore);
		this.groupDatabase.Controls.Add(this.buttonJobMode2);
		this.groupDatabase.Controls.Add(this.buttonJobMode0);
		this.groupDatabase.Controls.Add(this.buttonJobMode1);
		this.groupDatabase.Controls.Add(this.textServer);
		this.groupDatabase.Controls.Add(this.labelServer);
		this.groupDatabase.Controls.Add(this.buttonDelete);
		this.groupDatabase.Controls.Add(this.buttonNew);
		this.groupDatabase.Controls.Add(this.labelDatabases);
		this.groupDatabase.Controls.Add(this.listDatabases);
		this.groupDatabase.Location = new Point(12, 12);
		this.groupDatabase.Name = StringTable.ains(1115015258);
		this.groupDatabase.Size = new Size(704, 264);
		this.groupDatabase.TabIndex = 3;
		this.groupDatabase.Text = StringTable.ains(1115015246);
		this.labelInfo.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.labelInfo.Location = new Point(413, 35);
		this.labelInfo.Name = StringTable.ains(1114684504);
		this.labelInfo.Size = new Size(63, 13);
		this.labelInfo.TabIndex = 30;
		this.labelInfo.Text = StringTable.ains(1114862293);
		this.memoInfo.Location = new Point(412, 54);
		this.memoInfo.Name = StringTable.ains(1114657022);
		this.memoInfo.Properties.ReadOnly = true;
		this.memoInfo.Size = new Size(278, 191);
		this.memoInfo.TabIndex = 29;
		this.buttonRestore.Image = (Image)(resources.GetObject(StringTable.ains(1115015287)));
		this.buttonRestore.Location = new Point(268, 216);
		this.buttonRestore.Name = StringTable.ains(1115015196);
		this.buttonRestore.Size = new Size(129, 24);
		this.buttonRestore.TabIndex = 14;
		this.buttonRestore.Text = StringTable.ains(1114820565);
		this.buttonRestore.Click += new EventHandler(this.RestoreClick);
		this.buttonJobMode2.Image = (Image)(resources.GetObject(StringTable.ains(1115015179)));
		this.buttonJobMode2.Location = new Point(268, 186);
		this.buttonJobMode2.Name = StringTable.ains(1115015218);
		this.buttonJobMode2.Size = new Size(129, 24);
		this.buttonJobMode2.TabIndex = 13;
		this.buttonJobMode2.Text = StringTable.ains(1115015203);
		this.buttonJobMode2.Click += new EventHandler(this.JobMode2Click);
		this.buttonJobMode0.Image = (Image)(resources.GetObject(StringTable.ains(1115015378)));
		this.buttonJobMode0.Location = new Point(268, 156);
		this.buttonJobMode0.Name = StringTable.ains(1115015420);
		this.buttonJobMode0.Size = new Size(129, 24);
		this.buttonJobMode0.TabIndex = 12;
		this.buttonJobMode0.Text = StringTable.ains(1114824997);
		this.buttonJobMode0.Click += new EventHandler(this.JobMode0Click);
		this.buttonJobMode1.Image = (Image)(resources.GetObject(StringTable.ains(1115015392)));
		this.buttonJobMode1.Location = new Point(268, 126);
		this.buttonJobMode1.Name = StringTable.ains(1115015318);
		this.buttonJobMode1.Size = new Size(129, 24);
		this.buttonJobMode1.TabIndex = 11;
		this.buttonJobMode1.Text = StringTable.ains(1114825175);
		this.buttonJobMode1.Click += new EventHandler(this.JobMode1Click);
		this.textServer.Location = new Point(77, 34);
		this.textServer.Name = StringTable.ains(1114664063);
		this.textServer.Properties.ReadOnly = true;
		this.textServer.Size = new Size(181, 20);
		this.textServer.TabIndex = 10;
		this.textServer.TabStop = false;
		this.labelServer.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.labelServer.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.labelServer.Location = new Point(8, 37);
		this.labelServer.Name = StringTable.ains(1114676483);
		this.labelServer.Size = new Size(63, 13);
		this.labelServer.TabIndex = 9;
		this.labelServer.Text = StringTable.ains(1115015302);
		this.buttonDelete.Image = (Image)(resources.GetObject(StringTable.ains(1115015349)));
		this.buttonDelete.Location = new Point(268, 96);
		this.buttonDelete.Name = StringTable.ains(1115015515);
		this.buttonDelete.Size = new Size(129, 24);
		this.buttonDelete.TabIndex = 8;
		this.buttonDelete.Text = StringTable.ains(1115015824);
		this.buttonDelete.Click += new EventHandler(this.DeleteClick);
		this.buttonNew.Image = (Image)(resources.GetObject(StringTable.ains(1114825502)));
		this.buttonNew.Location = new Point(268, 66);
		this.buttonNew.Name = StringTable.ains(1114826547);
		this.buttonNew.Size = new Size(129, 24);
		this.buttonNew.TabIndex = 7;
		this.buttonNew.Text = StringTable.ains(1114826528);
		this.buttonNew.Click += new EventHandler(this.NewDatabaseClick);
		this.labelDatabases.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.labelDatabases.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.labelDatabases.Location = new Point(8, 66);
		this.labelDatabases.Name = StringTable.ains(1114676699);
		this.labelDatabases.Size = new Size(63, 13);
		this.labelDatabases.TabIndex = 6;
		this.labelDatabases.Text = StringTable.ains(1114823135);
		this.listDatabases.ImageList = this.imageCollection;
		this.listDatabases.Location = new Point(77, 66);
		this.listDatabases.Name = StringTable.ains(1114823138);
		this.listDatabases.Size = new Size(181, 179);
		this.listDatabases.TabIndex = 4;
		this.imageCollection.ImageStream = (ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190)));
		this.imageCollection.InsertImage(iResLib.Properties.Resources.database_16, StringTable.ains(1115015499), typeof(iResLib.Properties.Resources), 0);
		this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115015499));
		this.buttonClose.Image = (Image)(resources.GetObject(StringTable.ains(1114686932)));
		this.buttonClose.Location = new Point(630, 282);
		this.buttonClose.Name = StringTable.ains(1114686969);
		this.buttonClose.Size = new Size(84, 30);
		this.buttonClose.TabIndex = 5;
		this.buttonClose.Text = StringTable.ains(1114686952);
		this.buttonClose.Click += new EventHandler(this.CloseClick);
		this.openFileDialog.FileName = StringTable.ains(1115015549);
		base.AutoScaleDimensions = new SizeF(6F, 13F);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(726, 320);
		base.Controls.Add(this.buttonClose);
		base.Controls.Add(this.groupDatabase);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (Icon)(resources.GetObject(StringTable.ains(1114676726)));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.ains(1115015532);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.ains(1115015445);
		this.Load += new EventHandler(this.FormLoad);
		((ISupportInitialize)(this.groupDatabase)).EndInit();
		this.groupDatabase.ResumeLayout(false);
		((ISupportInitialize)(this.memoInfo.Properties)).EndInit();
		((ISupportInitialize)(this.textServer.Properties)).EndInit();
		((ISupportInitialize)(this.listDatabases)).EndInit();
		((ISupportInitialize)(this.imageCollection)).EndInit();
		this.ResumeLayout(false);
	}
	
	
	/// <summary>
	/// Parameterless delegate used to marshal the list refresh from the worker thread.
	/// </summary>
	private delegate void UiCallback();

	// Fields
	private QueryRunner queryRunner;
	private Thread loadThread;
	/// <summary>
	/// Bound to FillDatabaseList in the constructor and passed to Invoke by LoadDatabases.
	/// </summary>
	private UiCallback refreshListCallback;
	private PriceCalculator3 priceCalculator;
	private System.ComponentModel.IContainer components;
	private GroupControl groupDatabase;
	private ImageListBoxControl listDatabases;
	private LabelControl labelDatabases;
	private SimpleButton buttonNew;
	private SimpleButton buttonClose;
	private SimpleButton buttonDelete;
	private LabelControl labelServer;
	private TextEdit textServer;
	/// <summary>
	/// Written by the worker thread in LoadDatabases and read on the UI thread in FillDatabaseList,
	/// with no lock between them.
	/// </summary>
	private ArrayList databaseNames = new ArrayList();
	/// <summary>
	/// Passed unchanged into every audit entry and to each TransferJob as AuditDetail; nothing in
	/// this class assigns it.
	/// </summary>
	public string AuditInfo = string.Empty;
	private DevExpress.Utils.ImageCollection imageCollection;
	private SimpleButton buttonJobMode1;
	private SimpleButton buttonJobMode0;
	private SimpleButton buttonJobMode2;
	private SimpleButton buttonRestore;
	private OpenFileDialog openFileDialog;
	private MemoEdit memoInfo;
	private LabelControl labelInfo;
}
