/*
 * Shows two grids of the same seven columns, filled from the database through QueryRunner, with
 * each row's STATUSKIRIM code replaced by a mapped name and an image column FLAG_KIRIM derived
 * from LAST_UPDATE. The Load event sets up the columns and picture editors. The first Shown event
 * sets iniBos and then calls UI_EnableTimer, which marshals UI_InitEx onto the UI thread to load
 * both grids. UI_InitEx does nothing until iniBos is set. The marquee bar and the send button are
 * then set from the state of SyncService; the button is disabled whenever internetOn() returns
 * true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Container;
using DevExpress.Data;
using DevExpress.XtraTab;
public sealed class PagesForm : DevExpress.XtraEditors.XtraForm
{

	//Form overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;

	public DevExpress.XtraGrid.GridControl pagesGrid;
	public DevExpress.XtraGrid.Views.Grid.GridView pagesView;
	private DevExpress.XtraEditors.PanelControl panelControl1;
	private DevExpress.XtraEditors.SimpleButton btnSend;
	public DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
	private DevExpress.XtraEditors.SimpleButton btnClose;
	private DevExpress.XtraTab.XtraTabControl XtraTabControl1;
	private DevExpress.XtraTab.XtraTabPage XtraTabPage1;
	private DevExpress.XtraTab.XtraTabPage XtraTabPage2;
	public DevExpress.XtraGrid.GridControl logsGrid;
	public DevExpress.XtraGrid.Views.Grid.GridView logsView;

	private UserSettings userSettings = new UserSettings();
	private System.Data.DataSet gridData = new System.Data.DataSet("GridData");

	/// <summary>
	/// Wired to Load in InitializeComponent; forwards to the parameterless overload so the setup
	/// can also be called without event arguments.
	/// </summary>
	private void Frm_FormArchiveSales_Load(object sender, System.EventArgs e)
	{
		Frm_FormArchiveSales_Load();
	}

	public PagesForm()
	{
		InitializeComponent();
		// Runs after InitializeComponent, so this overrides the CenterParent position set there.
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	}

	private void Frm_FormArchiveSales_Load()
	{
		// Both views get the same seven columns, with indexes 0 to 6. FLAG_KIRIM must be set up
		// here, because Columns["FLAG_KIRIM"] is looked up below and would be null otherwise.
		ValueConverter.GridViewSetupColumn(pagesView, "NO.BUKTI", "NO_STRUK", "NO_STRUK", 200, false, StringTable.Get(1114675090), true, 0);
		ValueConverter.GridViewSetupColumn(pagesView, "ST", "STATUSKIRIM", "STATUSKIRIM", 180, false, "", true, 1);
		ValueConverter.GridViewSetupColumn(pagesView, "JAM", "TGL_JAM", "TGL_JAM", 100, false, "", true, 2);
		ValueConverter.GridViewSetupColumn(pagesView, "TANGGAL", "TGL", "TGL", 80, false, "", false, 3);
		ValueConverter.GridViewSetupColumn(pagesView, "GIM", "FLAG_KIRIM", "FLAG_KIRIM", 80, false, "", false, 4);
		ValueConverter.GridViewSetupColumn(pagesView, "U.KIRIM", "LAST_UPDATE", "LAST_UPDATE", 40, false, "", false, 5);
		ValueConverter.GridViewSetupColumn(pagesView, "PETUGAS", "NAMAPETUGAS", "NAMAPETUGAS", 150, false, "", false, 6);

		ValueConverter.GridViewSetupColumn(logsView, "NO.BUKTI", "NO_STRUK", "NO_STRUK", 200, false, StringTable.Get(1114675090), true, 0);
		ValueConverter.GridViewSetupColumn(logsView, "ST", "STATUSKIRIM", "STATUSKIRIM", 180, false, "", true, 1);
		ValueConverter.GridViewSetupColumn(logsView, "JAM", "TGL_JAM", "TGL_JAM", 100, false, "", true, 2);
		ValueConverter.GridViewSetupColumn(logsView, "TANGGAL", "TGL", "TGL", 80, false, "", false, 3);
		ValueConverter.GridViewSetupColumn(logsView, "GIM", "FLAG_KIRIM", "FLAG_KIRIM", 80, false, "", false, 4);
		ValueConverter.GridViewSetupColumn(logsView, "U.KIRIM", "LAST_UPDATE", "LAST_UPDATE", 40, false, "", false, 5);
		ValueConverter.GridViewSetupColumn(logsView, "PETUGAS", "NAMAPETUGAS", "NAMAPETUGAS", 150, false, "", false, 6);

		// Each grid gets its own picture editor added to its own RepositoryItems. NullText " "
		// makes cells with no image show blank.
		DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit picEditor = this.logsGrid.RepositoryItems.Add("PictureEdit") as DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit;
		picEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
		picEditor.NullText = " ";

		this.logsView.Columns["FLAG_KIRIM"].ColumnEdit = picEditor;

		DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit picEditor2 = this.pagesGrid.RepositoryItems.Add("PictureEdit") as DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit;
		picEditor2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
		picEditor2.NullText = " ";

		this.pagesView.Columns["FLAG_KIRIM"].ColumnEdit = picEditor2;
	}

	/// <summary>
	/// Invoke runs UI_InitEx on the UI thread and blocks the caller until both grids are loaded. If
	/// the handle is not yet created, nothing happens.
	/// </summary>
	public void UI_EnableTimer()
	{
		if (this.IsHandleCreated) {
			this.Invoke(new System.Windows.Forms.MethodInvoker(UI_InitEx));
		}
	}

	/// <summary>
	/// Returns silently if Open3 gives a nonzero result. It first executes the concatenated
	/// statement, then fills the table by ref from a second query. A null result closes the
	/// connection and returns.
	/// </summary>
	private void LoadPagesData()
	{
		System.Data.DataTable table;
		string sql;
		DatabaseConnection db = new DatabaseConnection();
		db.SetConnectionString(ConfigValues.Session.BuildConnectionString());
		if (db.Open3(true) != 0) {
			return;
		}
		sql = string.Empty;
		try {
			sql = StringTable.Get(1114752714);
			sql += StringTable.Get(1114752654);
			QueryRunner runner = new QueryRunner(ConfigValues.Session);
			runner.Execute(sql);
			table = null;
			runner.Execute(StringTable.Get(1114746687), ref table, true);
			if (table == null) {
				db.Close5(true);
				return;
			}
			// The image column is added after the fill because the query does not return it. Each
			// row's image comes from its LAST_UPDATE text, and STATUSKIRIM is overwritten in place
			// with the mapped name.
			table.Columns.Add("FLAG_KIRIM", typeof(System.Drawing.Image));
			foreach (System.Data.DataRow row in table.Rows) {
				row["STATUSKIRIM"] = UiHelper.MapCodeToName(ValueConverter.ToStr(row["STATUSKIRIM"]));
				row["FLAG_KIRIM"] = GetStatusImage(ValueConverter.ToStr(row["LAST_UPDATE"]));
			}

			// An empty selection makes [0] throw, which is swallowed and leaves -1. The row handle
			// is restored after rebinding and sorting, so it points to a position, not to the same
			// record.
			int selectedRow = -1;
			try {
				selectedRow = pagesView.GetSelectedRows()[0];
			} catch (Exception) {
			}
			pagesView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
			pagesView.OptionsSelection.MultiSelect = true;
			pagesGrid.DataSource = table;
			table.DefaultView.Sort = StringTable.Get(1114752687);
			pagesView.ClearSelection();
			pagesView.SelectRow(selectedRow);
			table = null;
		} catch (Exception ex) {
			// Errors are reported with their stack trace. Execution then falls through, so the
			// connection is still closed.
			MessageBox.Show(ex.Message + StringTable.Get(1114675397) + ex.StackTrace, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		db.Close5(true);
	}

	/// <summary>
	/// Follows the same steps as LoadPagesData, for the logs grid, with a different first statement
	/// and sort order.
	/// </summary>
	private void LoadLogsData()
	{
		System.Data.DataTable table;
		string sql;
		DatabaseConnection db = new DatabaseConnection();
		db.SetConnectionString(ConfigValues.Session.BuildConnectionString());
		if (db.Open3(true) != 0) {
			return;
		}
		sql = string.Empty;
		try {
			sql = StringTable.Get(1114752852);
			sql += StringTable.Get(1114752654);
			QueryRunner runner = new QueryRunner(ConfigValues.Session);
			runner.Execute(sql);
			table = null;
			runner.Execute(StringTable.Get(1114746687), ref table, true);
			table.Columns.Add("FLAG_KIRIM", typeof(System.Drawing.Image));
			foreach (System.Data.DataRow row in table.Rows) {
				row["STATUSKIRIM"] = UiHelper.MapCodeToName(ValueConverter.ToStr(row["STATUSKIRIM"]));
				row["FLAG_KIRIM"] = GetStatusImage(ValueConverter.ToStr(row["LAST_UPDATE"]));
			}

			int selectedRow = -1;
			try {
				selectedRow = logsView.GetSelectedRows()[0];
			} catch (Exception) {
			}
			logsView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
			logsView.OptionsSelection.MultiSelect = true;
			logsGrid.DataSource = table;
			table.DefaultView.Sort = StringTable.Get(1114752776);
			logsView.ClearSelection();
			logsView.SelectRow(selectedRow);
			table = null;
		} catch (Exception ex) {
			MessageBox.Show(ex.Message + StringTable.Get(1114675397) + ex.StackTrace, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		db.Close5(true);
	}

	/// <summary>
	/// Has three cases: the first matching string gives the upload icon, the second gives the
	/// success icon, and any other value, including empty, gives the error icon. The initial
	/// assignment is overwritten in every branch.
	/// </summary>
	private System.Drawing.Image GetStatusImage(string status)
	{
		System.Drawing.Image image = iResLib.Properties.Resources.cloud_upload_16;
		if (status == StringTable.Get(1114698626)) {
			image = iResLib.Properties.Resources.cloud_upload_16;
		} else if (status == StringTable.Get(1114669486)) {
			image = iResLib.Properties.Resources.cloud_success_16;
		} else {
			image = iResLib.Properties.Resources.cloud_error_16;
		}
		return image;
	}

	private void frm_archive_btxClose_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Invokes showProgress, which stops and pauses the marquee, on the UI thread.
	/// </summary>
	public void UI_ShowProgress()
	{
		if (this.IsHandleCreated) {
			this.Invoke(new System.Windows.Forms.MethodInvoker(showProgress));
		}
	}

	/// <summary>
	/// Invokes hideProgress, which sets the marquee running, on the UI thread.
	/// </summary>
	public void UI_HideProgress()
	{
		if (this.IsHandleCreated) {
			this.Invoke(new System.Windows.Forms.MethodInvoker(hideProgress));
		}

	}

	/// <summary>
	/// Set once on the first Shown. UI_InitEx checks it so that loading waits until the form has
	/// been shown.
	/// </summary>
	private bool iniBos;

	/// <summary>
	/// Only the first Shown loads the data and sets the marquee. The marquee runs only while
	/// SyncService.Worker is busy and HasRows is nonzero; otherwise it is stopped. Every Shown
	/// re-evaluates the send button.
	/// </summary>
	private void Frm_FormArchiveSales_Shown(object sender, System.EventArgs e)
	{
		if (!this.iniBos) {
			this.iniBos = true;

			UI_EnableTimer();

			if (SyncService.HasRows() == 0L) {
				UI_ShowProgress();

			} else if (SyncService.Worker.IsBusy) {
				UI_HideProgress();

			} else {
				UI_ShowProgress();

			}
		}
		if (SyncService.internetOn()) {
			btnSend.Enabled = false;
			btnSend.Text = "Senddata.. (padam)";
		} else {
			btnSend.Enabled = true;
			btnSend.Text = "Senddata";
		}
	}

	void btnSend_Click(object sender, System.EventArgs e)
	{
		// The button stays disabled until a later Shown or showProgress call re-checks
		// internetOn().
		SyncService.getOnlineStatusAndPing();
		btnSend.Enabled = false;
		btnSend.Text = "Senddata.. (padam)";
	}

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
		DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagesForm));
		this.pagesGrid = new DevExpress.XtraGrid.GridControl();
		this.pagesView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
		this.btnSend = new DevExpress.XtraEditors.SimpleButton();
		this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
		this.btnClose = new DevExpress.XtraEditors.SimpleButton();
		this.XtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
		this.XtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
		this.XtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
		this.logsGrid = new DevExpress.XtraGrid.GridControl();
		this.logsView = new DevExpress.XtraGrid.Views.Grid.GridView();
		((System.ComponentModel.ISupportInitialize)(this.pagesGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pagesView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
		this.panelControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.XtraTabControl1)).BeginInit();
		this.XtraTabControl1.SuspendLayout();
		this.XtraTabPage1.SuspendLayout();
		this.XtraTabPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.logsGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.logsView)).BeginInit();
		this.SuspendLayout();
		// 
		// pagesGrid
		// 
		this.pagesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pagesGrid.Location = new System.Drawing.Point(0, 0);
		this.pagesGrid.MainView = this.pagesView;
		this.pagesGrid.Name = "Grid_PracticeNaskah";
		this.pagesGrid.Size = new System.Drawing.Size(832, 319);
		this.pagesGrid.TabIndex = 5;
		this.pagesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.pagesView });
		// 
		// pagesView
		// 
		this.pagesView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] { styleFormatCondition1 });
		this.pagesView.GridControl = this.pagesGrid;
		this.pagesView.Name = "GridView_PracticeNaskah";
		this.pagesView.OptionsView.ColumnAutoWidth = false;
		this.pagesView.OptionsView.ShowGroupPanel = false;
		// 
		// panelControl1
		// 
		this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.panelControl1.Controls.Add(this.btnSend);
		this.panelControl1.Controls.Add(this.progressBar);
		this.panelControl1.Controls.Add(this.btnClose);
		this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelControl1.Location = new System.Drawing.Point(0, 356);
		this.panelControl1.Name = StringTable.Get(1114642577);
		this.panelControl1.Size = new System.Drawing.Size(853, 46);
		this.panelControl1.TabIndex = 6;
		// 
		// btnSend
		// 
		this.btnSend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.btnSend.Image = iResLib.Properties.Resources.play_16;
		this.btnSend.Location = new System.Drawing.Point(654, 8);
		this.btnSend.Name = StringTable.Get(1114752984);
		this.btnSend.Size = new System.Drawing.Size(99, 30);
		this.btnSend.TabIndex = 18;
		this.btnSend.Text = StringTable.Get(1114752969);
		this.btnSend.Click += this.btnSend_Click;
		// 
		// progressBar
		// 
		this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.progressBar.EditValue = 0;
		this.progressBar.Location = new System.Drawing.Point(3, 7);
		this.progressBar.Name = StringTable.Get(1114753021);
		this.progressBar.Properties.MarqueeAnimationSpeed = 30;
		this.progressBar.Properties.Paused = true;
		this.progressBar.Properties.Stopped = true;
		this.progressBar.Size = new System.Drawing.Size(636, 32);
		this.progressBar.TabIndex = 17;
		// 
		// btnClose
		// 
		this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnClose.Image = iResLib.Properties.Resources.Tutup_16;
		this.btnClose.Location = new System.Drawing.Point(759, 8);
		this.btnClose.Name = StringTable.Get(1114686969);
		this.btnClose.Size = new System.Drawing.Size(84, 30);
		this.btnClose.TabIndex = 1;
		this.btnClose.Text = StringTable.Get(1114686952);
		this.btnClose.Click += this.frm_archive_btxClose_Click;
		// 
		// XtraTabControl1
		// 
		this.XtraTabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.XtraTabControl1.Location = new System.Drawing.Point(8, 6);
		this.XtraTabControl1.Name = StringTable.Get(1114753002);
		this.XtraTabControl1.SelectedTabPage = this.XtraTabPage1;
		this.XtraTabControl1.Size = new System.Drawing.Size(834, 344);
		this.XtraTabControl1.TabIndex = 10;
		this.XtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.XtraTabPage1, this.XtraTabPage2 });
		// 
		// XtraTabPage1
		// 
		this.XtraTabPage1.Controls.Add(this.pagesGrid);
		this.XtraTabPage1.Name = StringTable.Get(1114752997);
		this.XtraTabPage1.Size = new System.Drawing.Size(832, 319);
		this.XtraTabPage1.Text = StringTable.Get(1114752904);
		// 
		// XtraTabPage2
		// 
		this.XtraTabPage2.Controls.Add(this.logsGrid);
		this.XtraTabPage2.Name = StringTable.Get(1114752902);
		this.XtraTabPage2.Size = new System.Drawing.Size(828, 316);
		this.XtraTabPage2.Text = StringTable.Get(1114752937);
		// 
		// logsGrid
		// 
		this.logsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.logsGrid.Location = new System.Drawing.Point(0, 0);
		this.logsGrid.MainView = this.logsView;
		this.logsGrid.Name = "Grid_Trash";
		this.logsGrid.Size = new System.Drawing.Size(828, 316);
		this.logsGrid.TabIndex = 9;
		this.logsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.logsView });
		// 
		// logsView
		// 
		this.logsView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] { styleFormatCondition2 });
		this.logsView.GridControl = this.logsGrid;
		this.logsView.Name = "Grid_Trash_View";
		this.logsView.OptionsView.ColumnAutoWidth = false;
		this.logsView.OptionsView.ShowGroupPanel = false;
		// 
		// PagesForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(853, 402);
		this.Controls.Add(this.XtraTabControl1);
		this.Controls.Add(this.panelControl1);
		this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(1114676726));
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(801, 441);
		this.Name = "Frm_FormArchiveSales";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Arsip Sales & PDO";

		this.Load += this.Frm_FormArchiveSales_Load;
		this.Shown += this.Frm_FormArchiveSales_Shown;

		((System.ComponentModel.ISupportInitialize)(this.pagesGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pagesView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
		this.panelControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.XtraTabControl1)).EndInit();
		this.XtraTabControl1.ResumeLayout(false);
		this.XtraTabPage1.ResumeLayout(false);
		this.XtraTabPage2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.logsGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.logsView)).EndInit();
		this.ResumeLayout(false);
	}

	#region "UI related"
	/// <summary>
	/// Guards against a call made before the first Shown has set iniBos.
	/// </summary>
	private void UI_InitEx()
	{
		if (!this.iniBos) {
			return;
		}
		LoadPagesData();
		LoadLogsData();
	}

	/// <summary>
	/// Setting both Stopped and Paused halts the marquee. The send button is re-enabled only when
	/// internetOn() is false.
	/// </summary>
	private void showProgress()
	{
		this.progressBar.Properties.Stopped = true;
		this.progressBar.Properties.Paused = true;

		if (SyncService.internetOn()) {
			btnSend.Enabled = false;
			btnSend.Text = "Senddata.. (padam)";
		} else {
			btnSend.Enabled = true;
			btnSend.Text = "Senddata";
		}

	}
	/// <summary>
	/// Clearing both flags sets the marquee running. This method only ever disables the button and
	/// never re-enables it.
	/// </summary>
	private void hideProgress()
	{
		this.progressBar.Properties.Stopped = false;
		this.progressBar.Properties.Paused = false;

		if (SyncService.internetOn()) {
			btnSend.Enabled = false;
			btnSend.Text = "Senddata.. (padam)";
		}

	}
	#endregion
}
