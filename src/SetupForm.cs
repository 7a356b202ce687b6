/*
 * Runs a first-time setup dialog that looks for an existing install, signs the user in against a
 * remote service, then creates and fills a new database schema on a chosen server. On first show a
 * BackgroundWorker scans the local subnets for servers, lists existing names to spot an earlier
 * install and checks the version. When it completes, the form either closes with exit code 2 or
 * shows the start page. The page field drives a wizard of start, credentials, and store-and-server
 * panels. Sign-in and install each run on a new Thread and report back through Invoke, with the
 * decoded parameter, encryption, user and store tables carried between them in fields. Closing is
 * refused until closeAllowed is set, and GetExitCode reports how the form ended.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Newtonsoft.Json;

/// <summary>
/// Every close passes through SetupForm_FormClosing, so each path that ends the form sets
/// closeAllowed first.
/// </summary>
public sealed class SetupForm : DevExpress.XtraEditors.XtraForm {
	/// <summary>
	/// Holds whichever thread was started last, AuthenticateUser or InstallDatabase; it is only
	/// assigned and started here.
	/// </summary>
	private Thread workerThread;

	/// <summary>
	/// Guards RunStartupChecks so it runs a single time.
	/// </summary>
	private bool startupChecksDone = false;
	private bool closeAllowed = false;
	/// <summary>
	/// Stays -1 until a path sets it: 2 when an existing install is found, 5 from the Exit button.
	/// </summary>
	private int exitCode = -1;
	/// <summary>
	/// Shared runner that is replaced whenever a new connection is opened; InstallDatabase builds a
	/// fresh one on adminConnection rather than reusing the one ConnectAdminDatabase made.
	/// </summary>
	private QueryRunner queryRunner;
	/// <summary>
	/// Opened by ConnectAdminDatabase on the UI thread, then used by InstallDatabase on the worker
	/// thread.
	/// </summary>
	private DatabaseConnection adminConnection;

	/// <summary>
	/// Set once in PrepareForm as the prefix plus eight random characters; InstallDatabase and
	/// BuildConnectionString both use it.
	/// </summary>
	private string schemaName = string.Empty;
	/// <summary>
	/// Host text taken from cmb_station in StartInstall; empty until then.
	/// </summary>
	private string serverHost = string.Empty;
	/// <summary>
	/// Store code cut from cmb_store in StartInstall and written by the final merge in
	/// RegisterStoreData.
	/// </summary>
	private string storeCode = string.Empty;
	/// <summary>
	/// Running sum of the Execute results in RegisterStoreData; any nonzero total makes it throw
	/// instead of saving settings.
	/// </summary>
	private int errorCount = 0;
	/// <summary>
	/// Set by CheckEnvironment when a listed name contains the schema prefix; read once the worker
	/// completes.
	/// </summary>
	private bool alreadyInstalled = false;
	/// <summary>
	/// Holds the result of CheckLatestVersion; ShowStartPage enables the sign-in button only for
	/// StatusAllowed.
	/// </summary>
	private int versionStatus = -1;

	/// <summary>
	/// Filled by AuthenticateUser from the decrypted service reply and read later by
	/// RegisterStoreData.
	/// </summary>
	private DataTable parameterTable;
	private DataTable encryptionTable;
	private DataTable userTable;
	private DataTable storeTable;

	/// <summary>
	/// Wizard step: 1 is the start panel, 2 credentials, 3 store and server; UpdatePage maps the
	/// number to panels.
	/// </summary>
	private int page = 1;

	private System.ComponentModel.BackgroundWorker startupWorker;
	/// <summary>
	/// Created signaled in RunStartupChecks and set again when the worker completes.
	/// </summary>
	private System.Threading.AutoResetEvent startupEvent;

	/// <summary>
	/// Parameterless callback handed to Control.Invoke so worker threads can change controls.
	/// </summary>
	private delegate void UiAction();

	/// <summary>
	/// The field initializers for barManager and serverMenu run before this body even though they
	/// are declared below, so both exist when the handler is attached.
	/// </summary>
	public SetupForm() {
		InitializeComponent();
		StartupHelper.Initialize();
		barManager.Form = this;
		barManager.HighlightedLinkChanged += BarManager_HighlightedLinkChanged;
	}

	BarManager barManager = new BarManager();
	PopupMenu serverMenu = new PopupMenu();

	private void SetupForm_Load(object sender, EventArgs e) {
		PrepareForm();
	}

	/// <summary>
	/// Puts the progress panel pnl_3 on top of the three other panels that share its bounds and
	/// starts its spinner, because the startup checks run next.
	/// </summary>
	private void PrepareForm() {
		pnl_3.BringToFront();
		pictureBox2.Visible = true;
		pictureBox2.Active = true;
		int i;
		char[] y;
		string ag = StringTable.Get(1115613703);
		y = new char[8];
		Random sim = new Random();
		// Picks eight characters uniformly at random, repeats allowed, from the table string; a
		// set of n characters gives n^8 suffixes, e.g. 36 characters give about 2.8 trillion.
		for(i = 0; i < y.Length; i++) {
			y[i] = ag[sim.Next(ag.Length)];
		}

		string result = new string(y);
		// The prefix is the same one CheckEnvironment searches for, so once this schema exists, a
		// later start that lists it closes with exit code 2.
		this.schemaName = AppSettings.SchemaPrefix + result;

		simpleButton3.Visible = false;
		simpleButton5.Visible = false;
		this.alreadyInstalled = false;

		dd_mnu.DropDownControl = this.serverMenu;
	}

	/// <summary>
	/// Hides the server popup when the highlight moves from a link that belongs to no bar to no
	/// link at all.
	/// </summary>
	private void BarManager_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e) {
		if(e.PrevLink != null && e.PrevLink.Bar == null && e.Link == null) {
			if(this.serverMenu.Opened)
				this.serverMenu.HidePopup();
		}
	}

	private void SetupForm_Shown(object sender, System.EventArgs e) {
		if(startupChecksDone == false) {
			RunStartupChecks();
			startupChecksDone = true;
		}
	}

	/// <summary>
	/// Exit is the only button that closes the form directly; code 5 marks that the user quit.
	/// </summary>
	private void ExitButton_Click(object sender, System.EventArgs e) {
		exitCode = 5;
		closeAllowed = true;
		this.Close();
	}

	/// <summary>
	/// Returns -1, 2 or 5 depending on which path set it; the Application.Exit paths leave it
	/// unchanged.
	/// </summary>
	public int GetExitCode() {
		return exitCode;
	}

	// Communications and DB operations to start the App
	private void RunStartupChecks() {
		// The event starts signaled, so WaitOne below consumes that signal and returns at once.
		// This keeps the UI thread free, which the worker's Invoke calls need in order to run.
		startupEvent = new AutoResetEvent(true);

		this.startupWorker = new System.ComponentModel.BackgroundWorker();
		this.startupWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.StartupWorker_DoWork);
		this.startupWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.StartupWorker_RunWorkerCompleted);
		this.startupWorker.WorkerSupportsCancellation = true;
		this.startupWorker.WorkerReportsProgress = true;

		startupWorker.RunWorkerAsync();
		startupEvent.WaitOne();
	}

	/// <summary>
	/// Runs on a thread-pool thread; every UI update inside goes through Invoke.
	/// </summary>
	private void StartupWorker_DoWork(object d, System.ComponentModel.DoWorkEventArgs dw) {
		CheckEnvironment();
	}

	/// <summary>
	/// Runs on the UI thread. When an earlier install was found, the form closes with code 2;
	/// ShowStartPage still follows the Close call.
	/// </summary>
	private void StartupWorker_RunWorkerCompleted(object a, System.ComponentModel.RunWorkerCompletedEventArgs x) {
		startupEvent.Set();
		if(this.alreadyInstalled == true) {
			closeAllowed = true;
			exitCode = 2;
			this.Close();
		}

		ShowStartPage();
	}

	/// <summary>
	/// Order matters here. The subnet scan registers hosts first, then existing names are checked,
	/// and the version check runs only when no name carries the schema prefix.
	/// </summary>
	private void CheckEnvironment() {
		ShowLog(StringTable.Get(1115613948));
		int retCd;
		ArrayList al;
		string server_msg = string.Empty;

		Logger.Prepare(out server_msg);

		ScanForServers();
		ShowLog(StringTable.Get(1115613841));

		retCd = -1;
		string sql = StringTable.Get(1114826133);
		al = null;
		// A retCd of 0 means the list came back; any other value only logs and hides the spinner,
		// so setup goes on to the version check.
		retCd = DatabaseConnection.TryListTableNames(sql, AppSettings.DbPort, AppSettings.DbUser, AppSettings.DbPassword, out al, out server_msg);

		if(retCd != 0) {
			ShowLog(StringTable.Get(1115613881));
			InvokeHideProgressSpinner();
		}
		else {
			// Any name containing the prefix counts. The early return skips both the version check
			// and the spinner hide, and the completion handler then closes the form.
			foreach(object i in al) {
				if(((string)i).Contains(AppSettings.SchemaPrefix)) {
					ShowLog(StringTable.Get(1115614032));
					alreadyInstalled = true;
					return;
				}
			}
		}

		ShowLog(StringTable.Get(1115614073));
		ShowLog(StringTable.Get(1115613977));

		ServiceClient ax = new ServiceClient();
		retCd = ax.CheckLatestVersion(out server_msg);
		// Stored for ShowStartPage, which runs after the worker completes.
		versionStatus = retCd;

		if(retCd == ServiceClient.StatusAllowed) { // Success
			ShowLog(StringTable.Get(1115613959));
		}
		else if(retCd == ServiceClient.StatusDenied) {
			ShowLog(StringTable.Get(1115613984));
		}
		else {
			ShowLog(StringTable.Get(1115614205));
		}

		InvokeHideProgressSpinner();
	}

	/// <summary>
	/// Swaps the progress panel for the start panel. Sign-in stays disabled unless the version
	/// check returned StatusAllowed, so a denied or failed check leaves only server configuration.
	/// </summary>
	private void ShowStartPage() {
		pnl_3.Visible = false;
		pnl_4.Visible = true;

		if(this.versionStatus == ServiceClient.StatusAllowed) {
			simpleButton2.Enabled = true;
		}
		else {
			simpleButton2.Enabled = false;
		}
	}

	/// <summary>
	/// Called by PortScanner for each host it finds; hosts are saved through Logger so that
	/// PopulateDatabaseMenu can read them later.
	/// </summary>
	private void PortScanner_HostFound(object sender,
			string milestoneText,
			string wsicon) {
		string server_msg = string.Empty;
		Logger.RegisterHost(milestoneText, wsicon, out server_msg);
	}

	/// <summary>
	/// Scans the subnet of each local address on one fixed port, calling ScanSubnet in turn for
	/// each address.
	/// </summary>
	private void ScanForServers() {
		ArrayList al = NetworkScanner.GetLocalAddresses();
		int port = 5444;
		for(int i = 0; i < al.Count; i++) {
			PortScanner sc = new PortScanner(al[i].ToString(), port);
			sc.AddHostFoundHandler(new PortScanner.HostFoundHandler(this.PortScanner_HostFound));
			sc.ScanSubnet();
		}
	}

	/// <summary>
	/// Rebuilds the server popup and the cmb_station list from the hosts stored by Logger; a
	/// nonzero load result or a null table leaves both as they were.
	/// </summary>
	public void PopulateDatabaseMenu() {
		BarButtonItem barButtonItem1;
		string b_caption, b_tag;
		int i;
		DataTable dt = new DataTable();
		string server_msg = string.Empty;

		if(Logger.LoadHosts(out dt, out server_msg) != 0) {
			return;
		}

		if(dt == null) {
			return;
		}

		serverMenu.Manager = barManager;
		// Clearing first stops items from piling up, since this runs on every click of the server
		// button.
		barManager.Items.Clear();
		serverMenu.ItemLinks.Clear();
		i = 0;

		b_tag = StringTable.Get(1115614108);
		b_caption = StringTable.Get(1115614088);

		// A fixed first entry comes before the stored hosts.
		barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();

		barButtonItem1.Caption = b_caption;
		barButtonItem1.Id = i;
		barButtonItem1.Hint = b_tag;
		barButtonItem1.Glyph = iResLib.Properties.Resources.server_32;
		barButtonItem1.ItemClick += ServerMenuItem_Click;

		serverMenu.ItemLinks.Add(barButtonItem1);
		barManager.Items.Add(barButtonItem1);

		cmb_station.Properties.Items.Clear();

		foreach(DataRow r in dt.Rows) {
			// Each stored host's tag goes into cmb_station, the list StartInstall later reads the
			// server from.
			b_tag = ValueConverter.ToText(r[StringTable.Get(1114822916)]);
			b_caption = ValueConverter.ToText(r[StringTable.Get(1114825276)]);

			this.cmb_station.Properties.Items.Add(b_tag);

			// A blank caption falls back to the tag, so every menu item shows some text.
			if(b_caption.Trim().Equals(string.Empty)) {
				b_caption = b_tag;
			}

			barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();

			barButtonItem1.Caption = b_caption;
			barButtonItem1.Id = i;
			barButtonItem1.Hint = b_tag;
			barButtonItem1.Glyph = iResLib.Properties.Resources.server_32;
			barButtonItem1.ItemClick += ServerMenuItem_Click;

			serverMenu.ItemLinks.Add(barButtonItem1);
			barManager.Items.Add(barButtonItem1);
			i++;
		}
	}

	private void ServerMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
	}

	/// <summary>
	/// These wrappers marshal the spinner toggles to the UI thread; Invoke blocks the calling
	/// thread until the toggle has run.
	/// </summary>
	private void InvokeShowLoginSpinner() {
		this.Invoke(new UiAction(this.ShowLoginSpinner));
	}

	private void InvokeHideLoginSpinner() {
		this.Invoke(new UiAction(this.HideLoginSpinner));
	}

	private void InvokeShowProgressSpinner() {
		this.Invoke(new UiAction(this.ShowProgressSpinner));
	}

	private void InvokeHideProgressSpinner() {
		this.Invoke(new UiAction(this.HideProgressSpinner));
	}

	/// <summary>
	/// Status line on the progress panel, callable from any thread.
	/// </summary>
	private void ShowLog(string msg) {
		this.Invoke(new UiAction(delegate() {
												this.lb_complete_1.Text = msg;
											}));
	}

	/// <summary>
	/// Larger heading on the progress panel, used by the install steps.
	/// </summary>
	private void ShowStatus(string msg) {
		this.Invoke(new UiAction(delegate() {
												this.lb_complete_3.Text = msg;
										}));
	}

	/// <summary>
	/// Must run on the UI thread; StartInstall and the final Invoke block in AuthenticateUser call
	/// it there.
	/// </summary>
	private void SetInputsEnabled(bool state) {
		simpleButton3.Enabled = state;
		simpleButton5.Enabled = state;
		simpleButton4.Enabled = state;
		this.cmb_store.Enabled = state;
		this.cmb_station.Enabled = state;
	}

	/// <summary>
	/// Page 3 changes only enablement and panels, so it keeps the back and OK buttons visible from
	/// page 2. Any other page value changes nothing.
	/// </summary>
	private void UpdatePage() {
		if(this.page == 1) {
			simpleButton3.Visible = false;
			simpleButton5.Visible = false;
			simpleButton3.Enabled = false;

			this.pnl_4.Visible = true;
			this.pnl_1.Visible = false;
			this.pnl_2.Visible = false;
		}
		else if(this.page == 2) {
			simpleButton3.Visible = true;
			simpleButton5.Visible = true;
			simpleButton3.Enabled = true;

			this.pnl_4.Visible = false;
			this.pnl_1.Visible = true;
			this.pnl_2.Visible = false;
		}
		else if(this.page == 3) {
			simpleButton3.Enabled = true;

			this.pnl_4.Visible = false;
			this.pnl_1.Visible = false;
			this.pnl_2.Visible = true;
		}
	}

	/// <summary>
	/// OK acts by page: on 2 it checks credentials without moving, on 3 it starts the install, and
	/// otherwise it steps forward by one, e.g. 1 becomes 2 and UpdatePage shows the credentials
	/// panel.
	/// </summary>
	private void OkButton_Click(object sender, System.EventArgs e) {
		if(this.page == 2) {	// Test connection
			ValidateLogin();
			return;
		}
		else if(this.page == 3) {	// Proceed button
			StartInstall();
			return;
		}
		else if(this.page < 3) {
			this.page++;
		}

		UpdatePage();
	}

	private void CancelButton_Click(object sender, System.EventArgs e) {
		if(this.page > 0) {
			this.page--;
		}

		UpdatePage();
	}

	/// <summary>
	/// Fills the table format string with host, user, password, schema and port in that order;
	/// serverHost and schemaName must already be set by StartInstall and PrepareForm.
	/// </summary>
	private string BuildConnectionString() {
		return string.Format(StringTable.Get(1114675581), this.serverHost, AppSettings.DbUser, AppSettings.DbPassword, this.schemaName, AppSettings.DbPort);
	}

	/// <summary>
	/// Trim makes whitespace-only entries count as empty. The checks run in field order and stop at
	/// the first empty field, giving it focus.
	/// </summary>
	private void ValidateLogin() {
		if(this.txt_company.Text.Trim().Equals(string.Empty)) {
			MessageBox.Show(StringTable.Get(1115614138), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.txt_company.Focus();
			InvokeHideLoginSpinner();
			return;
		}

		if(this.txt_account.Text.Trim().Equals(string.Empty)) {
			MessageBox.Show(StringTable.Get(1115613272), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.txt_account.Focus();
			InvokeHideLoginSpinner();
			return;
		}

		if(this.txt_password.Text.Trim().Equals(string.Empty)) {
			MessageBox.Show(StringTable.Get(1115613248), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.txt_password.Focus();
			InvokeHideLoginSpinner();
			return;
		}

		// The spinner is shown here on the UI thread; AuthenticateUser hides it when it finishes.
		pictureBox1.Visible = true;
		pictureBox1.Active = true;

		workerThread = new Thread(new ThreadStart(AuthenticateUser));
		workerThread.Start();
	}

	/// <summary>
	/// Runs on its own thread and reports its outcome only through the final Invoke: on success the
	/// store combo is refilled, otherwise the error text is shown. Any exception in the try, such
	/// as a missing table or column, ends up as that message.
	/// </summary>
	private void AuthenticateUser() {
		bool failed = false;
		ArrayList store_list = new ArrayList();
		string error_msg = string.Empty;
		DataSet ds;

		ServiceClient service = new ServiceClient();

		StartupHelper.Initialize();
		// Cipher built from a startup setting; each of the four reply columns below is decrypted
		// with it.
		SymmetricCipher chan = new SymmetricCipher(StartupHelper.SettingSeven);
		chan.SetInputText(StringTable.Get(1114744978));

		try {
			string ret_data = service.SubmitRecord(this.txt_company.Text.Trim(),
											this.txt_account.Text.Trim().ToUpper(),
											this.txt_password.Text.Trim());

			// A failed send is turned into an exception, so it takes the error path below.
			if(service.GetLastStatus() == ServiceClient.CLIENT_RET_CODE_EXCEPTION) {
				throw new Exception(StringTable.Get(1115613288));
			}

			ds = JsonConvert.DeserializeObject<DataSet>(ret_data);
			DataTable dt = ds.Tables[StringTable.Get(1115613202)];
			string parameter = string.Empty;
			string enc_cd = string.Empty;
			string username = string.Empty;
			string passwd = string.Empty;

			// Each pass overwrites the four strings, so with several rows only the last row's
			// values are kept; each string is itself JSON for a DataSet.
			foreach(DataRow r in dt.Rows) {
				parameter = chan.DecryptText(ValueConverter.ToText(r[StringTable.Get(1115613188)]), true);
				enc_cd = chan.DecryptText(ValueConverter.ToText(r[StringTable.Get(1115613235)]), true);
				username = chan.DecryptText(ValueConverter.ToText(r[StringTable.Get(1115613220)]), true);
				passwd = chan.DecryptText(ValueConverter.ToText(r[StringTable.Get(1115613395)]), true);
			}

			// The fields are assigned one by one, so a failure partway leaves the tables assigned
			// before it in place.
			ds = null;
			ds = JsonConvert.DeserializeObject<DataSet>(parameter);
			this.parameterTable = ds.Tables[StringTable.Get(1115613378)];

			ds = null;
			ds = JsonConvert.DeserializeObject<DataSet>(enc_cd);
			this.encryptionTable = ds.Tables[StringTable.Get(1115613427)];
			ds = null;
			ds = JsonConvert.DeserializeObject<DataSet>(username);
			this.userTable = ds.Tables[StringTable.Get(1115613409)];
			ds = null;
			ds = JsonConvert.DeserializeObject<DataSet>(passwd);
			this.storeTable = ds.Tables[StringTable.Get(1115613343)];

			string str = string.Empty;
			foreach(DataRow r in this.encryptionTable.Rows) {
				str = ValueConverter.ToText(r[StringTable.Get(1115613327)]);
			}
			// The logo is the base64 text from the last encryption row, decoded to bytes and then
			// to an image; RegisterStoreData stores it later.
			AppSettingsCache.Logo = ValueConverter.ToImage(Convert.FromBase64String(str));

			string pos_graph = string.Empty;
			foreach(DataRow r in this.parameterTable.Rows) {
				pos_graph = ValueConverter.ToText(r[StringTable.Get(1115613369)]);
			}

			// The value from the last parameter row gates the store list; a false result throws
			// ReportDataException, whose message the user then sees.
			if(NetworkScanner.ValidateKey(pos_graph)) {

				string store_cd = string.Empty;
				string store_nm = string.Empty;

				foreach(DataRow r in this.storeTable.Rows) {
					store_cd = ValueConverter.ToText(r[StringTable.Get(1114749296)]);
					store_nm = ValueConverter.ToText(r[StringTable.Get(1114828861)]);
					// Each entry is code, separator, name and a suffix; StartInstall and
					// RegisterStoreData later cut the code back out by searching for a separator.
					store_list.Add(store_cd + StringTable.Get(1114659555) + store_nm + StringTable.Get(1114670854));
				}
			}
			else {
				throw new ReportDataException(StringTable.Get(1115613353));
			}
		}
		catch(System.Net.WebException wx) {
			error_msg = wx.Message;
			failed = true;
		}
		catch(ReportDataException ax) {
			error_msg = ax.Message;
			failed = true;
		}
		catch(NullReferenceException nx) {
			error_msg = nx.Message;
			failed = true;
		}
		catch(Exception ex) {
			error_msg = ex.Message;
			failed = true;
		}

		InvokeHideLoginSpinner();

		// Runs on the UI thread; the inputs are re-enabled whether or not the call succeeded.
		this.Invoke(new UiAction(delegate() {
			this.pictureBox1.Visible = false;
			this.pictureBox1.Active = false;

			SetInputsEnabled(true);

			if(!failed) {
				cmb_store.Properties.Items.Clear();
				foreach(string str in store_list) {
					this.cmb_store.Properties.Items.Add(str);
				}
			}
			else {
				MessageBox.Show(error_msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}));
	}

	/// <summary>
	/// Needs both a store and a server selected before anything runs. The spinner and disabled
	/// inputs stay in place while the install runs; a rejected server or admin connection restores them.
	/// </summary>
	private void StartInstall() {
		// Comparing SelectedItem with string.Empty catches both no selection and an empty entry.
		if(this.cmb_store.SelectedItem == null || this.cmb_store.SelectedItem.Equals(string.Empty)) {
			MessageBox.Show(StringTable.Get(1115613471), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		if(this.cmb_station.SelectedItem == null || this.cmb_station.SelectedItem.Equals(string.Empty)) {
			MessageBox.Show(StringTable.Get(1115613498), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		InvokeShowLoginSpinner();
		SetInputsEnabled(false);

		// Takes the text before the first match of the table separator; if the separator is
		// absent, IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
		this.storeCode = this.cmb_store.Text.Substring(0, this.cmb_store.Text.IndexOf(StringTable.Get(1114674021)));
		this.serverHost = this.cmb_station.Text;

		// CheckHostName returns Unknown for text that is neither a valid DNS name nor an IP
		// address, including an empty string, so such a host is rejected before any connection is
		// tried.
		if(Uri.CheckHostName(this.serverHost) == UriHostNameType.Unknown) {
			MessageBox.Show(StringTable.Get(1115613477), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// This already runs on the UI thread, so the spinner is hidden directly rather than
			// through Invoke.
			HideLoginSpinner();
			SetInputsEnabled(true);
			return;
		}

		// An Open3 result of 0 means connected; any other value is treated as a refused server and
		// gets the same message as a bad host name.
		if(ConnectAdminDatabase() != 0) {
			MessageBox.Show(StringTable.Get(1115613477), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			HideLoginSpinner();
			SetInputsEnabled(true);
			return;
		}

		// The install runs off the UI thread; from here the worker leaves the spinner and disabled
		// inputs in place until its closing dialog.
		workerThread = new Thread(new ThreadStart(InstallDatabase));
		workerThread.Start();

		this.Invoke(new UiAction(delegate() {
										}));
	}

	/// <summary>
	/// Runs on its own thread. It executes a SQL statement built around schemaName and DbUser on
	/// the admin connection, restores a dump, calls RegisterStoreData, and ends with a dialog whose
	/// Cancel quits the application.
	/// </summary>
	private void InstallDatabase() {
		int kRetCode = -1;
		string key_error_msg = string.Empty;
		string target_file;
		string sql = string.Empty;
		string error_log, archive_file, archive_password, tool_path, work_dir, arguments;
		string output = null;
		error_log = null;

		ShowStatus(StringTable.Get(1115613647));

		sql = StringTable.Get(1114827503) + schemaName + StringTable.Get(1114827415) + AppSettings.DbUser + StringTable.Get(1115613679);
		queryRunner = new QueryRunner(adminConnection);
		queryRunner.SetSql(sql);

		try {
			if(queryRunner.ExecuteSql() == 0) {
				// The dump is unpacked from the startup folder into the directory named by a
				// user-level environment variable, passed to an external tool, and the unpacked
				// copy is deleted afterwards.
				string temp_dir = Environment.GetEnvironmentVariable(StringTable.Get(1114656398), EnvironmentVariableTarget.User);
				archive_file = Application.StartupPath + StringTable.Get(1114827610) + AppSettings.DumpFileName;
				target_file = temp_dir + StringTable.Get(1114673164) + AppSettings.DumpFileName;
				archive_password = AppSettings.ArchivePassword;

				ArchiveExtractor extractor = new ArchiveExtractor(ArchiveExtractor.ArchiveMode.Extract);
				extractor.Extract(archive_file, target_file, archive_password);

				// A process-level environment variable holding the database password is set only
				// around RunProcess and blanked right after it.
				Environment.SetEnvironmentVariable(StringTable.Get(1114661396), AppSettings.DbPassword);
				tool_path = Application.StartupPath + StringTable.Get(1114661381);
				work_dir = Application.StartupPath + StringTable.Get(1114827595);
				arguments = StringTable.Get(1114661584) + serverHost
							+ StringTable.Get(1114661582) + AppSettings.DbPort.ToString()
							+ StringTable.Get(1114661629) + AppSettings.DbUser
							+ StringTable.Get(1114827625) + schemaName
							+ StringTable.Get(1114827543) + target_file
							+ StringTable.Get(1114827579);
				ValueConverter.RunProcess(tool_path, work_dir, arguments, ref output, ref error_log);
				Environment.SetEnvironmentVariable(StringTable.Get(1114661396), string.Empty);

				// The tool's error output is written to a file under the startup folder whatever
				// it contains.
				ValueConverter.WriteText(Application.StartupPath + StringTable.Get(1114827572), error_log);
				System.IO.File.Delete(target_file);
			}
			else {
				this.Invoke(new UiAction(delegate() {
					MessageDialog F = new MessageDialog(StringTable.Get(1115613683));
					F.YesNoCancel(key_error_msg);
					F.ShowDialog();
				}));
			}
		}
		catch(Exception ee) {
			// Any failure while creating or restoring is only recorded in key_error_msg.
			// RegisterStoreData is then skipped, so kRetCode stays 1.
			kRetCode = 1;
			key_error_msg = StringTable.Get(1115613620) + schemaName + StringTable.Get(1114678221) + ee.Message;
		}

		// Only the catch above sets kRetCode to 1; any other outcome, including a nonzero
		// ExecuteSql result, leaves it at -1 and RegisterStoreData runs.
		if(kRetCode != 1) {
			try {
				kRetCode = RegisterStoreData();
			}
			catch(Exception re) {
				kRetCode = 1;
				key_error_msg = re.Message;
			}
		}

		// kRetCode here is the return of RegisterStoreData, which is the result of the last
		// export, so 0 means that final step reported success.
		if(kRetCode == 0) {
			this.Invoke(new UiAction(delegate() {
				MessageDialog F = new MessageDialog(StringTable.Get(1115613584));
				F.YesNoCancel(true);
				F.ShowDialog();
				// Cancel quits the whole application; any other answer starts PosLauncher. The
				// dialog runs on the UI thread while this worker waits inside Invoke.
				if(F.DialogResult == DialogResult.Cancel) {
					closeAllowed = true;
					Application.Exit();
					return;
				}
				PosLauncher form = new PosLauncher();
				form.Start();
			}));
		}
		else {
			// On failure the collected message is shown; only Cancel quits, otherwise the form
			// stays open.
			this.Invoke(new UiAction(delegate() {
				MessageDialog F = new MessageDialog(StringTable.Get(1115613578));
				F.YesNoCancel(key_error_msg);
				F.ShowDialog();
				if(F.DialogResult == DialogResult.Cancel) {
					closeAllowed = true;
					Application.Exit();
				}
			}));
		}
	}

	/// <summary>
	/// Fills the new schema in four passes, each on its own connection: merged key settings, merged
	/// logo, inserted store rows, and a user record that is updated or inserted. Only when
	/// errorCount is still zero does it save codes and copy settings; otherwise it throws the
	/// collected texts. For example, a first merge returning 2 makes errorCount 2, appends its text
	/// and ends in the throw.
	/// </summary>
	private int RegisterStoreData() {
		ShowStatus(StringTable.Get(1115616839));

		DatabaseConnection av = null;
		int retCode = -1;
		string server_msg = string.Empty;
		string create_logging_db = string.Empty;
		string appkey = string.Empty;
		string enc_cd = string.Empty;
		string username = string.Empty;
		string passwd = string.Empty;
		string encrypt_iv = string.Empty;
		string encrypt_key = string.Empty;
		string url_user_id = string.Empty;
		string url_password = string.Empty;
		string str_tmp = string.Empty;

		server_msg = string.Empty;
		create_logging_db = string.Empty;
		retCode = -1;

		// Only the last encryption row's eight values survive the loop.
		foreach(DataRow r in this.encryptionTable.Rows) {
			appkey = ValueConverter.ToText(r[StringTable.Get(1114686585)]);
			enc_cd = ValueConverter.ToText(r[StringTable.Get(1114686489)]);
			username = ValueConverter.ToText(r[StringTable.Get(1114755646)]);
			passwd = ValueConverter.ToText(r[StringTable.Get(1114686522)]);
			encrypt_iv = ValueConverter.ToText(r[StringTable.Get(1114687412)]);
			encrypt_key = ValueConverter.ToText(r[StringTable.Get(1114686499)]);
			url_user_id = ValueConverter.ToText(r[StringTable.Get(1114686475)]);
			url_password = ValueConverter.ToText(r[StringTable.Get(1114686668)]);
		}

		System.Drawing.Image kimage = AppSettingsCache.Logo;

		av = new DatabaseConnection(this.schemaName
					, AppSettings.DbUser
					, AppSettings.DbPassword
					, this.serverHost
					, AppSettings.DbPort
					, false);

		// Each connection gets the string from BuildConnectionString, so every pass targets
		// serverHost and schemaName.
		av.SetConnectionString(BuildConnectionString());
		av.Open3(true);

		queryRunner = new QueryRunner(av);
		queryRunner.Prepare(QueryRunner.CommandKind.Merge, StringTable.Get(1114741624));
		queryRunner.SetKey(StringTable.Get(1114741623), StringTable.Get(1114750997));
		queryRunner.AddMergeValue(StringTable.Get(1114687412), encrypt_iv);
		queryRunner.AddMergeValue(StringTable.Get(1114686585), appkey);
		queryRunner.AddMergeValue(StringTable.Get(1114686489), enc_cd);
		queryRunner.AddMergeValue(StringTable.Get(1114755646), username);
		queryRunner.AddMergeValue(StringTable.Get(1114686475), url_user_id);
		queryRunner.AddMergeValue(StringTable.Get(1114686522), passwd);
		queryRunner.AddMergeValue(StringTable.Get(1114686499), encrypt_key);
		queryRunner.AddMergeValue(StringTable.Get(1114686668), url_password);
		// A positive result counts as failure: it is added to errorCount, and its text is appended
		// with a separator to the message thrown at the end.
		retCode = queryRunner.Execute(false, out str_tmp);
		errorCount += retCode;
		if(retCode > 0) {
			create_logging_db += (str_tmp + StringTable.Get(1114675397));
		}

		av.Close5(true);

		av = new DatabaseConnection(this.schemaName
					, AppSettings.DbUser
					, AppSettings.DbPassword
					, this.serverHost
					, AppSettings.DbPort
					, false);

		av.SetConnectionString(BuildConnectionString());
		av.Open3(true);

		queryRunner = new QueryRunner(av);
		queryRunner.Prepare(QueryRunner.CommandKind.Merge, StringTable.Get(1114741624));
		// Same target table as the first merge, with a different first key argument.
		queryRunner.SetKey(StringTable.Get(1114751062), StringTable.Get(1114750997));
		queryRunner.AddMergeValue(StringTable.Get(1114753800), ValueConverter.ImageToBytes(kimage));

		errorCount += queryRunner.Execute(false, out str_tmp);

		string parameter1 = string.Empty;
		string parameter2 = string.Empty;
		string parameter3 = string.Empty;
		string parameter4 = string.Empty;
		string parameter5 = string.Empty;
		string parameter6 = string.Empty;
		string parameter7 = string.Empty;

		av = new DatabaseConnection(this.schemaName
						, AppSettings.DbUser
						, AppSettings.DbPassword
						, this.serverHost
						, AppSettings.DbPort
						, false);

		av.SetConnectionString(BuildConnectionString());
		av.Open3(true);
		queryRunner = new QueryRunner(av);
		foreach(DataRow r in this.storeTable.Rows) {
			parameter1 = ValueConverter.ToText(r[StringTable.Get(1114749296)]);
			parameter2 = ValueConverter.ToText(r[StringTable.Get(1114828820)]);
			parameter3 = ValueConverter.ToText(r[StringTable.Get(1114828861)]);
			parameter4 = ValueConverter.ToText(r[StringTable.Get(1114768472)]);
			parameter5 = ValueConverter.ToText(r[StringTable.Get(1114834660)]);
			parameter6 = ValueConverter.ToText(r[StringTable.Get(1114834565)]);
			bool x1 = ValueConverter.ToBool(r[StringTable.Get(1114834769)]);
			parameter7 = ValueConverter.ToText(r[StringTable.Get(1114681232)]);
			bool x2 = ValueConverter.ToBool(r[StringTable.Get(1115616870)]);
			bool x3 = ValueConverter.ToBool(r[StringTable.Get(1114834798)]);

			// A store is inserted only when its code does not match exactly one existing row, so a
			// rerun skips stores that are already present once.
			if(queryRunner.CountRows(StringTable.Get(1114749263), StringTable.Get(1114749296), parameter1) != 1) {
				queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114749263));
				queryRunner.AddInsertValue(StringTable.Get(1114749296), parameter1);
				queryRunner.AddInsertValue(StringTable.Get(1114828820), parameter2);
				queryRunner.AddInsertValue(StringTable.Get(1114828861), parameter3);
				queryRunner.AddInsertValue(StringTable.Get(1114768472), parameter4);
				queryRunner.AddInsertValue(StringTable.Get(1114834660), parameter5);
				queryRunner.AddInsertValue(StringTable.Get(1114834565), parameter6);
				// The three flag columns are inserted as false.
				queryRunner.AddInsertValue(StringTable.Get(1114834769), false);
				queryRunner.AddInsertValue(StringTable.Get(1114681232), parameter7);
				queryRunner.AddInsertValue(StringTable.Get(1115616870), false);
				queryRunner.AddInsertValue(StringTable.Get(1114834798), false);
				retCode = queryRunner.Execute(false, out str_tmp);
				errorCount += retCode;
				if(retCode > 0) {
					create_logging_db += (str_tmp + StringTable.Get(1114675397));
				}
			}
		}

		av.Close5(true);

		av = new DatabaseConnection(this.schemaName
						, AppSettings.DbUser
						, AppSettings.DbPassword
						, this.serverHost
						, AppSettings.DbPort
						, false);

		av.SetConnectionString(BuildConnectionString());
		av.Open3(true);

		queryRunner = new QueryRunner(av);
		// This connection also replaces ConfigValues.Session, which ConnectAdminDatabase had set
		// to the admin connection.
		ConfigValues.Session = av;

		string mss_nm = string.Empty;
		string mss_tel = string.Empty;
		string mss_emai = string.Empty;
		string mss_intrnt_url = string.Empty;
		string mss_fc_masn = string.Empty;
		string mss_stor_busno = string.Empty;
		string mss_busno = string.Empty;

		foreach(DataRow r in this.userTable.Rows) {
			mss_nm = ValueConverter.ToText(r[StringTable.Get(1114748267)]);
			mss_tel = ValueConverter.ToText(r[StringTable.Get(1114646133)]);
			mss_emai = ValueConverter.ToText(r[StringTable.Get(1114748184)]);
			mss_intrnt_url = ValueConverter.ToText(r[StringTable.Get(1114687429)]);
			mss_fc_masn = ValueConverter.ToText(r[StringTable.Get(1114748183)]);
			mss_stor_busno = ValueConverter.ToText(r[StringTable.Get(1114680398)]);
			mss_busno = ValueConverter.ToText(r[StringTable.Get(1114747480)]);
			string act_yn = ValueConverter.ToText(r[StringTable.Get(1114747465)]);
		}

		// A 256-bit cipher set up to decrypt the stored email value; only the decrypted text goes
		// to Verify, while the stored value is written as it is.
		SymmetricCipher scrt = new SymmetricCipher();
		scrt.SetKeySizeValue(256);
		scrt.SetInputText(StringTable.Get(1114744978));
		scrt.SetPaddingMode(StartupHelper.SettingThree);

		PermissionChecker checker = new PermissionChecker();
		// A true Verify updates the row whose name column matches mss_nm; a false one inserts a
		// new row with the same columns.
		if(checker.Verify(mss_nm, scrt.DecryptText(mss_emai, false))) {
			queryRunner.Prepare(QueryRunner.CommandKind.Update, StringTable.Get(1114748329));
			queryRunner.AddUpdateValue(StringTable.Get(1114748267), mss_nm);
			queryRunner.AddUpdateValue(StringTable.Get(1114646133), mss_tel);
			queryRunner.AddUpdateValue(StringTable.Get(1114748184), mss_emai);
			queryRunner.AddUpdateValue(StringTable.Get(1114687429), mss_intrnt_url);
			queryRunner.AddUpdateValue(StringTable.Get(1114748183), mss_fc_masn);
			queryRunner.AddUpdateValue(StringTable.Get(1114680398), mss_stor_busno);
			// This column is written as a boolean that is true only when mss_busno equals the
			// table string.
			queryRunner.AddUpdateValue(StringTable.Get(1114747480), (mss_busno.Equals(StringTable.Get(1114680445)))? true : false);
			queryRunner.AddUpdateValue(StringTable.Get(1114747465), false);

			queryRunner.AddCondition(StringTable.Get(1114748267), StringTable.Get(1114673589), mss_nm, string.Empty);
			retCode = queryRunner.Execute(false, out str_tmp);
			errorCount += retCode;
			if(retCode > 0) {
				create_logging_db += (str_tmp + StringTable.Get(1114675397));
			}

			av.Close5(true);
		}
		else {
			queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114748329));
			queryRunner.AddInsertValue(StringTable.Get(1114748267), mss_nm);
			queryRunner.AddInsertValue(StringTable.Get(1114646133), mss_tel);
			queryRunner.AddInsertValue(StringTable.Get(1114748184), mss_emai);
			queryRunner.AddInsertValue(StringTable.Get(1114687429), mss_intrnt_url);
			queryRunner.AddInsertValue(StringTable.Get(1114748183), mss_fc_masn);
			queryRunner.AddInsertValue(StringTable.Get(1114680398), mss_stor_busno);
			queryRunner.AddInsertValue(StringTable.Get(1114747480), (mss_busno.Equals(StringTable.Get(1114680445))) ? true : false);
			queryRunner.AddInsertValue(StringTable.Get(1114747465), false);

			retCode = queryRunner.Execute(false, out str_tmp);
			errorCount += retCode;
			if(retCode > 0) {
				create_logging_db += (str_tmp + StringTable.Get(1114675397));
			}

			av.Close5(true);
		}

		// Zero means every counted write returned 0; the settings save and the copies run only
		// then.
		if(errorCount == 0) {
			string chain_cd = string.Empty;
			string area_cd = string.Empty;
			string employee_no = string.Empty;
			string store_cd = string.Empty;

			// The last parameter row supplies chain_cd, area_cd, employee_no and store_cd.
			foreach(DataRow r in this.parameterTable.Rows) {
				chain_cd = ValueConverter.ToText(r[StringTable.Get(1114655535)]);
				area_cd = ValueConverter.ToText(r[StringTable.Get(1115616789)]);
				employee_no = ValueConverter.ToText(r[StringTable.Get(1115616775)]);
				store_cd = ValueConverter.ToText(r[StringTable.Get(1115613369)]);
			}

			av = new DatabaseConnection();

			av.SetConnectionString(BuildConnectionString());
			av.Open3(true);
			queryRunner = new QueryRunner(av);
			queryRunner.Prepare(QueryRunner.CommandKind.Merge, StringTable.Get(1115251043));
			queryRunner.SetKey(StringTable.Get(1114741623), StringTable.Get(1114750997));

			queryRunner.AddMergeValue(StringTable.Get(1115616810), chain_cd);
			queryRunner.AddMergeValue(StringTable.Get(1115616987), area_cd);
			queryRunner.AddMergeValue(StringTable.Get(1115616965), employee_no);
			queryRunner.AddMergeValue(StringTable.Get(1115616993), store_cd);
			// storeCode, picked by the user in StartInstall, is merged alongside the service's own
			// store_cd.
			queryRunner.AddMergeValue(StringTable.Get(1115616905), storeCode);
			queryRunner.ExecuteMerge();
			av.Close5(true);

			SettingsStore.SaveSettings(chain_cd, area_cd, employee_no);

			// EditValue is the full combo entry; the code before the separator, trimmed, keys each
			// settings copy below.
			string selected_cd = Convert.ToString(this.cmb_store.EditValue);
			selected_cd = selected_cd.Substring(0, selected_cd.IndexOf(StringTable.Get(1114670862)));
			selected_cd = selected_cd.Trim();

			ServerUrls.StoreCode = store_cd;
			ServerUrls.AreaCode = area_cd;
			ServerUrls.EmployeeNumber = employee_no;

			AppSettings.PosAccount = this.txt_account.Text.Trim();
			AppSettings.PosPassword = this.txt_password.Text.Trim();

			#region "POSC_COMPRT"
			ConfigChecker ar = new ConfigChecker();
			string selectManyKey = StringTable.Get(1115616949);
			ar.Reset();
			ar.AddParameter(StringTable.Get(1115617141), selected_cd);

			// Each CopySettings call overwrites retCode, and the method returns the export's code,
			// so earlier copy results do not reach the caller.
			retCode = ar.CopySettings(selectManyKey
				, StringTable.Get(1114748329)
				, StringTable.Get(1114748267)
				, out server_msg);
			#endregion

			#region "POSC_MODES"
			selectManyKey = StringTable.Get(1115617048);
			ar.Reset();
			ar.AddParameter(StringTable.Get(1115617141), selected_cd);

			retCode = ar.CopySettings(selectManyKey
				, StringTable.Get(1114688796)
				, StringTable.Get(1114688975)
				, StringTable.Get(1114690273)
				, false
				, out server_msg);

			selectManyKey = StringTable.Get(1115617244);
			ar.Reset();
			ar.AddParameter(StringTable.Get(1115617141), selected_cd);

			retCode = ar.CopySettings(selectManyKey
				, StringTable.Get(1115017537)
				, StringTable.Get(1115017590)
				, StringTable.Get(1114679959)
				, false
				, out server_msg);
			#endregion

			#region "POSC_STORE"
			DataSetExporter ap = new DataSetExporter();
			ap.AddTable(StringTable.Get(1115617180));
			ap.AddRow(StringTable.Get(1114679959), selected_cd, 3);
			retCode = ap.SendExport(out server_msg);
			#endregion
		}
		else {
			// The exception carries every collected error text. InstallDatabase catches it
			// around this call.
			throw new Exception(create_logging_db);
		}

		return retCode;
	}

	/// <summary>
	/// Opens a connection to the database named by the table string, using the shared user,
	/// password, host and port. The connection and a new runner are kept even when the open fails;
	/// the caller checks only the returned code.
	/// </summary>
	private int ConnectAdminDatabase() {
		adminConnection = new DatabaseConnection(StringTable.Get(1114678959)
							, AppSettings.DbUser
							, AppSettings.DbPassword
							, this.serverHost
							, AppSettings.DbPort
							, false);

		int retCd = adminConnection.Open3(true);
		ConfigValues.Session = adminConnection;

		queryRunner = new QueryRunner(ConfigValues.Session);

		return retCd;
	}

	/// <summary>
	/// Cancels every close, including the title-bar button, until closeAllowed is set.
	/// </summary>
	private void SetupForm_FormClosing(object sender, FormClosingEventArgs e) {
		if(this.closeAllowed == true) {
			e.Cancel = false;
			return;
		}
		e.Cancel = true;
	}

	/// <summary>
	/// Jumps straight to page 2, the credentials panel.
	/// </summary>
	private void SignInButton_Click(object sender, EventArgs e) {
		this.page = 2;
		UpdatePage();
	}

	/// <summary>
	/// Refreshes the hosts, then places the popup under the button. dd_mnu's location is relative
	/// to pnl_4, so the panel offset is added: with pnl_4 at (12,73) and the button at (105,102)
	/// with height 69, the menu opens at client point (117,244).
	/// </summary>
	private void ServerConfigButton_Click(object sender, EventArgs e) {
		PopulateDatabaseMenu();
		Point pt = this.PointToScreen(dd_mnu.Location);
		pt.Y = dd_mnu.Height + pt.Y + pnl_4.Top;
		pt.X = pt.X + pnl_4.Left;
		serverMenu.ShowPopup(pt);
	}

	/// <summary>
	/// pictureBox1 is the login spinner below the panels and pictureBox2 the progress spinner on
	/// pnl_3. These toggles must run on the UI thread; the Invoke wrappers call them from workers.
	/// </summary>
	private void ShowLoginSpinner() {
		pictureBox1.Visible = true;
		pictureBox1.Active = true;
	}

	private void HideLoginSpinner() {
		pictureBox1.Visible = false;
		pictureBox1.Active = false;
	}

	private void ShowProgressSpinner() {
		pictureBox2.Visible = true;
		pictureBox2.Active = true;
	}

	private void HideProgressSpinner() {
		pictureBox2.Visible = false;
		pictureBox2.Active = false;
	}

	/// <summary>
	/// components starts null and InitializeComponent never assigns it, so only the base disposal
	/// runs.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if(disposing && this.components != null) {
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Four panels share bounds (12,73) and 474x186, so visibility and BringToFront decide which
	/// one shows; the bottom row holds the back, OK and Exit buttons.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
		this.lb_signin = new DevExpress.XtraEditors.LabelControl();
		this.txt_company = new DevExpress.XtraEditors.TextEdit();
		this.lb_signout = new DevExpress.XtraEditors.LabelControl();
		this.txt_account = new DevExpress.XtraEditors.TextEdit();
		this.txt_password = new DevExpress.XtraEditors.TextEdit();
		this.pnl_1 = new DevExpress.XtraEditors.PanelControl();
		this.lb_security = new DevExpress.XtraEditors.LabelControl();
		this.pnl_2 = new DevExpress.XtraEditors.PanelControl();
		this.cmb_station = new DevExpress.XtraEditors.ComboBoxEdit();
		this.lb_station = new DevExpress.XtraEditors.LabelControl();
		this.cmb_store = new DevExpress.XtraEditors.ComboBoxEdit();
		this.lb_store = new DevExpress.XtraEditors.LabelControl();
		this.pictureBox1 = new MRG.Controls.UI.LoadingCircle();
		this.pnl_4 = new DevExpress.XtraEditors.PanelControl();
		this.dd_mnu = new DevExpress.XtraEditors.DropDownButton();
		this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
		this.pnl_3 = new DevExpress.XtraEditors.PanelControl();
		this.lb_complete_1 = new DevExpress.XtraEditors.LabelControl();
		this.pictureBox2 = new MRG.Controls.UI.LoadingCircle();
		this.lb_complete_3 = new DevExpress.XtraEditors.LabelControl();
		this.lb_version = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.txt_company.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_account.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_password.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pnl_1)).BeginInit();
		this.pnl_1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pnl_2)).BeginInit();
		this.pnl_2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cmb_station.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cmb_store.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pnl_4)).BeginInit();
		this.pnl_4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pnl_3)).BeginInit();
		this.pnl_3.SuspendLayout();
		this.SuspendLayout();
		// 
		// lb_signin
		// 
		this.lb_signin.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_signin.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_signin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lb_signin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_signin.Location = new System.Drawing.Point(28, 38);
		this.lb_signin.Name = "lb_signin";
		this.lb_signin.Size = new System.Drawing.Size(129, 18);
		this.lb_signin.TabIndex = 0;
		this.lb_signin.Text = "Store Code";
		// 
		// txt_company
		// 
		this.txt_company.EditValue = "SAMPLE";
		this.txt_company.Location = new System.Drawing.Point(163, 35);
		this.txt_company.Name = "txt_company";
		this.txt_company.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txt_company.Properties.Appearance.Options.UseFont = true;
		this.txt_company.Properties.MaxLength = 20;
		this.txt_company.Size = new System.Drawing.Size(280, 26);
		this.txt_company.TabIndex = 1;
		// 
		// lb_signout
		// 
		this.lb_signout.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_signout.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_signout.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lb_signout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_signout.Location = new System.Drawing.Point(28, 87);
		this.lb_signout.Name = "lb_signout";
		this.lb_signout.Size = new System.Drawing.Size(129, 17);
		this.lb_signout.TabIndex = 2;
		this.lb_signout.Text = "POS Account";
		// 
		// txt_account
		// 
		this.txt_account.EditValue = "";
		this.txt_account.Location = new System.Drawing.Point(163, 83);
		this.txt_account.Name = "txt_account";
		this.txt_account.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txt_account.Properties.Appearance.Options.UseFont = true;
		this.txt_account.Size = new System.Drawing.Size(280, 26);
		this.txt_account.TabIndex = 3;
		// 
		// txt_password
		// 
		this.txt_password.EditValue = "";
		this.txt_password.Location = new System.Drawing.Point(163, 134);
		this.txt_password.Name = "txt_password";
		this.txt_password.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txt_password.Properties.Appearance.Options.UseFont = true;
		this.txt_password.Properties.PasswordChar = '*';
		this.txt_password.Size = new System.Drawing.Size(280, 26);
		this.txt_password.TabIndex = 5;
		// 
		// pnl_1
		// 
		this.pnl_1.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.pnl_1.Appearance.Options.UseBackColor = true;
		this.pnl_1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.pnl_1.Controls.Add(this.lb_security);
		this.pnl_1.Controls.Add(this.lb_signout);
		this.pnl_1.Controls.Add(this.txt_password);
		this.pnl_1.Controls.Add(this.txt_account);
		this.pnl_1.Controls.Add(this.lb_signin);
		this.pnl_1.Controls.Add(this.txt_company);
		this.pnl_1.Location = new System.Drawing.Point(12, 73);
		this.pnl_1.Name = "pnl_1";
		this.pnl_1.Size = new System.Drawing.Size(474, 186);
		this.pnl_1.TabIndex = 13;
		// 
		// lb_security
		// 
		this.lb_security.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_security.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_security.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lb_security.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_security.Location = new System.Drawing.Point(28, 138);
		this.lb_security.Name = "lb_security";
		this.lb_security.Size = new System.Drawing.Size(129, 17);
		this.lb_security.TabIndex = 4;
		this.lb_security.Text = "POS Password";
		// 
		// pnl_2
		// 
		this.pnl_2.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.pnl_2.Appearance.Options.UseBackColor = true;
		this.pnl_2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.pnl_2.Controls.Add(this.cmb_station);
		this.pnl_2.Controls.Add(this.lb_station);
		this.pnl_2.Controls.Add(this.cmb_store);
		this.pnl_2.Controls.Add(this.lb_store);
		this.pnl_2.Location = new System.Drawing.Point(12, 73);
		this.pnl_2.Name = "pnl_2";
		this.pnl_2.Size = new System.Drawing.Size(474, 186);
		this.pnl_2.TabIndex = 6;
		// 
		// cmb_station
		// 
		this.cmb_station.Location = new System.Drawing.Point(163, 102);
		this.cmb_station.Name = "cmb_station";
		this.cmb_station.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cmb_station.Properties.Appearance.Options.UseFont = true;
		this.cmb_station.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.cmb_station.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.cmb_station.Size = new System.Drawing.Size(280, 26);
		this.cmb_station.TabIndex = 15;
		// 
		// lb_station
		// 
		this.lb_station.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_station.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_station.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lb_station.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_station.Location = new System.Drawing.Point(10, 104);
		this.lb_station.Name = "lb_station";
		this.lb_station.Size = new System.Drawing.Size(147, 22);
		this.lb_station.TabIndex = 14;
		this.lb_station.Text = "WS/Store#";
		// 
		// cmb_store
		// 
		this.cmb_store.Location = new System.Drawing.Point(163, 56);
		this.cmb_store.Name = "cmb_store";
		this.cmb_store.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cmb_store.Properties.Appearance.Options.UseFont = true;
		this.cmb_store.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.cmb_store.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.cmb_store.Size = new System.Drawing.Size(280, 26);
		this.cmb_store.TabIndex = 13;
		// 
		// lb_store
		// 
		this.lb_store.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_store.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_store.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lb_store.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_store.Location = new System.Drawing.Point(10, 57);
		this.lb_store.Name = "lb_store";
		this.lb_store.Size = new System.Drawing.Size(147, 23);
		this.lb_store.TabIndex = 12;
		this.lb_store.Text = "Store";
		// 
		// pictureBox1
		// 
		this.pictureBox1.Active = false;
		this.pictureBox1.Color = System.Drawing.Color.CornflowerBlue;
		this.pictureBox1.InnerCircleRadius = 8;
		this.pictureBox1.Location = new System.Drawing.Point(233, 265);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.NumberSpoke = 24;
		this.pictureBox1.OuterCircleRadius = 9;
		this.pictureBox1.RotationSpeed = 100;
		this.pictureBox1.Size = new System.Drawing.Size(25, 25);
		this.pictureBox1.SpokeThickness = 4;
		this.pictureBox1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.IE7;
		this.pictureBox1.TabIndex = 14;
		this.pictureBox1.Visible = false;
		// 
		// pnl_4
		// 
		this.pnl_4.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.pnl_4.Appearance.Options.UseBackColor = true;
		this.pnl_4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.pnl_4.Controls.Add(this.dd_mnu);
		this.pnl_4.Controls.Add(this.simpleButton2);
		this.pnl_4.Location = new System.Drawing.Point(12, 73);
		this.pnl_4.Name = "pnl_4";
		this.pnl_4.Size = new System.Drawing.Size(474, 186);
		this.pnl_4.TabIndex = 15;
		// 
		// dd_mnu
		// 
		this.dd_mnu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.dd_mnu.Appearance.Options.UseFont = true;
		this.dd_mnu.Image = ((System.Drawing.Image)(resources.GetObject("dd_mnu.Image")));
		this.dd_mnu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.dd_mnu.Location = new System.Drawing.Point(105, 102);
		this.dd_mnu.Name = "dd_mnu";
		this.dd_mnu.Size = new System.Drawing.Size(269, 69);
		this.dd_mnu.TabIndex = 12;
		this.dd_mnu.Text = "Server Configuration";
		this.dd_mnu.Click += new System.EventHandler(this.ServerConfigButton_Click);
		// 
		// simpleButton2
		// 
		this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.simpleButton2.Appearance.Options.UseFont = true;
		this.simpleButton2.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.Image")));
		this.simpleButton2.Location = new System.Drawing.Point(105, 22);
		this.simpleButton2.Name = "simpleButton2";
		this.simpleButton2.Size = new System.Drawing.Size(269, 66);
		this.simpleButton2.TabIndex = 10;
		this.simpleButton2.Text = "Signing-in";
		this.simpleButton2.ToolTip = "9";
		this.simpleButton2.Click += new System.EventHandler(this.SignInButton_Click);
		// 
		// simpleButton3
		// 
		this.simpleButton3.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton3.Image")));
		this.simpleButton3.Location = new System.Drawing.Point(222, 303);
		this.simpleButton3.Name = "simpleButton3";
		this.simpleButton3.Size = new System.Drawing.Size(84, 30);
		this.simpleButton3.TabIndex = 12;
		this.simpleButton3.Text = "Cancel";
		this.simpleButton3.Click += new System.EventHandler(this.CancelButton_Click);
		// 
		// simpleButton4
		// 
		this.simpleButton4.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton4.Image")));
		this.simpleButton4.Location = new System.Drawing.Point(402, 303);
		this.simpleButton4.Name = "simpleButton4";
		this.simpleButton4.Size = new System.Drawing.Size(84, 30);
		this.simpleButton4.TabIndex = 11;
		this.simpleButton4.Text = "Exit";
		this.simpleButton4.Click += new System.EventHandler(this.ExitButton_Click);
		// 
		// simpleButton5
		// 
		this.simpleButton5.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton5.Image")));
		this.simpleButton5.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		this.simpleButton5.Location = new System.Drawing.Point(312, 303);
		this.simpleButton5.Name = "simpleButton5";
		this.simpleButton5.Size = new System.Drawing.Size(84, 30);
		this.simpleButton5.TabIndex = 10;
		this.simpleButton5.Text = "OK";
		this.simpleButton5.Click += new System.EventHandler(this.OkButton_Click);
		// 
		// pnl_3
		// 
		this.pnl_3.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.pnl_3.Appearance.Options.UseBackColor = true;
		this.pnl_3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.pnl_3.Controls.Add(this.lb_complete_1);
		this.pnl_3.Controls.Add(this.pictureBox2);
		this.pnl_3.Controls.Add(this.lb_complete_3);
		this.pnl_3.Location = new System.Drawing.Point(12, 73);
		this.pnl_3.Name = "pnl_3";
		this.pnl_3.Size = new System.Drawing.Size(474, 186);
		this.pnl_3.TabIndex = 16;
		// 
		// lb_complete_1
		// 
		this.lb_complete_1.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_complete_1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_complete_1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.lb_complete_1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_complete_1.Location = new System.Drawing.Point(43, 91);
		this.lb_complete_1.Name = "lb_complete_1";
		this.lb_complete_1.Size = new System.Drawing.Size(390, 42);
		this.lb_complete_1.TabIndex = 16;
		this.lb_complete_1.Text = "connecting to server...";
		// 
		// pictureBox2
		// 
		this.pictureBox2.Active = false;
		this.pictureBox2.Color = System.Drawing.Color.CornflowerBlue;
		this.pictureBox2.InnerCircleRadius = 8;
		this.pictureBox2.Location = new System.Drawing.Point(221, 146);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.NumberSpoke = 24;
		this.pictureBox2.OuterCircleRadius = 9;
		this.pictureBox2.RotationSpeed = 100;
		this.pictureBox2.Size = new System.Drawing.Size(25, 25);
		this.pictureBox2.SpokeThickness = 4;
		this.pictureBox2.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.IE7;
		this.pictureBox2.TabIndex = 15;
		// 
		// lb_complete_3
		// 
		this.lb_complete_3.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_complete_3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_complete_3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.lb_complete_3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_complete_3.Location = new System.Drawing.Point(43, 38);
		this.lb_complete_3.Name = "lb_complete_3";
		this.lb_complete_3.Size = new System.Drawing.Size(390, 42);
		this.lb_complete_3.TabIndex = 5;
		this.lb_complete_3.Text = "Initializing... ";
		// 
		// lb_version
		// 
		this.lb_version.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lb_version.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
		this.lb_version.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lb_version.Location = new System.Drawing.Point(12, 308);
		this.lb_version.Name = "lb_version";
		this.lb_version.Size = new System.Drawing.Size(205, 20);
		this.lb_version.TabIndex = 17;
		// 
		// SetupForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(499, 344);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.simpleButton3);
		this.Controls.Add(this.simpleButton4);
		this.Controls.Add(this.simpleButton5);
		this.Controls.Add(this.pnl_4);
		this.Controls.Add(this.pnl_1);
		this.Controls.Add(this.pnl_2);
		this.Controls.Add(this.lb_version);
		this.Controls.Add(this.pnl_3);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SetupForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "SmartPOS : Admin";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupForm_FormClosing);
		this.Load += new System.EventHandler(this.SetupForm_Load);
		this.Shown += new System.EventHandler(this.SetupForm_Shown);
		((System.ComponentModel.ISupportInitialize)(this.txt_company.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_account.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_password.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pnl_1)).EndInit();
		this.pnl_1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pnl_2)).EndInit();
		this.pnl_2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cmb_station.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cmb_store.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pnl_4)).EndInit();
		this.pnl_4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pnl_3)).EndInit();
		this.pnl_3.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	private System.ComponentModel.IContainer components = null;

	private DevExpress.XtraEditors.LabelControl lb_signin;
	private DevExpress.XtraEditors.TextEdit txt_company;
	private DevExpress.XtraEditors.LabelControl lb_signout;
	private DevExpress.XtraEditors.TextEdit txt_account;
	private DevExpress.XtraEditors.TextEdit txt_password;
	/// <summary>
	/// Exit button, wired to ExitButton_Click.
	/// </summary>
	private DevExpress.XtraEditors.SimpleButton simpleButton4;
	/// <summary>
	/// OK button, wired to OkButton_Click.
	/// </summary>
	private DevExpress.XtraEditors.SimpleButton simpleButton5;
	/// <summary>
	/// Back button captioned Cancel, wired to CancelButton_Click.
	/// </summary>
	private DevExpress.XtraEditors.SimpleButton simpleButton3;
	private DevExpress.XtraEditors.PanelControl pnl_1;
	private DevExpress.XtraEditors.PanelControl pnl_2;
	private DevExpress.XtraEditors.ComboBoxEdit cmb_store;
	private DevExpress.XtraEditors.LabelControl lb_store;
	private DevExpress.XtraEditors.ComboBoxEdit cmb_station;
	private DevExpress.XtraEditors.LabelControl lb_station;
	private MRG.Controls.UI.LoadingCircle pictureBox1;
	private DevExpress.XtraEditors.PanelControl pnl_4;
	/// <summary>
	/// Sign-in button on the start panel, enabled by ShowStartPage.
	/// </summary>
	private DevExpress.XtraEditors.SimpleButton simpleButton2;
	private DevExpress.XtraEditors.PanelControl pnl_3;
	private DevExpress.XtraEditors.LabelControl lb_security;
	private DevExpress.XtraEditors.LabelControl lb_complete_3;
	private MRG.Controls.UI.LoadingCircle pictureBox2;
	private DevExpress.XtraEditors.LabelControl lb_complete_1;
	private DevExpress.XtraEditors.LabelControl lb_version;
	private DevExpress.XtraEditors.DropDownButton dd_mnu;
}
