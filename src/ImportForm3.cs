/*
 * A dialog with three tabs: an intro page, a data page holding two checkbox grids, and a progress
 * page with a bar and a log list. On load it adds columns to both grid views, then runs two
 * queries into DataTables that it binds to the grids. Continue gathers the code of every ticked
 * row from both tables and passes the list, together with this form, to a BatchProcessor. Public
 * setters let a caller move the progress bar, append log lines and set the two close flags.
 * FormClosing is cancelled while preventClose is set and allowClose is not.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;


public sealed class ImportForm3 : DevExpress.XtraEditors.XtraForm
{
	// Fields
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraTab.XtraTabPage dayTabPage;

	private DevExpress.XtraEditors.SimpleButton helpButton;

	private DevExpress.XtraTab.XtraTabPage dataTabPage;

	private DevExpress.XtraEditors.LabelControl hintLabel2;

	private DevExpress.XtraEditors.LabelControl hintLabel1;

	private DevExpress.XtraGrid.GridControl dayTill;

	private DevExpress.XtraGrid.Views.Grid.GridView dayTillView;

	/// <summary>
	/// Replaced with a fresh instance in LoadData, and set to null only when both queries succeed.
	/// </summary>
	private QueryRunner queryRunner;

	private AppDataService appDataService;

	/// <summary>
	/// Null until LoadData fills it by reference. ProcessSelection and ToggleSelectAllClicked both
	/// expect it and itemTable to be loaded.
	/// </summary>
	private System.Data.DataTable dayTillTable;

	private System.Data.DataTable itemTable;

	private DevExpress.XtraEditors.PanelControl bottomPanel;

	private DevExpress.XtraEditors.SimpleButton continueButton;

	public DevExpress.XtraEditors.SimpleButton toggleSelectAllButton;

	public DevExpress.XtraEditors.SimpleButton exportButton;

	public DevExpress.XtraEditors.ProgressBarControl progressBar;

	public DevExpress.XtraEditors.LabelControl progressLabel;

	public DevExpress.XtraTab.XtraTabPage progressTab;

	public DevExpress.XtraTab.XtraTabControl mainTabs;

	public DevExpress.XtraEditors.ListBoxControl logListBox;

	public DevExpress.XtraEditors.SimpleButton closeButton;

	/// <summary>
	/// Records the last toggle action, not the real checkbox state. Ticking rows one by one does
	/// not change it.
	/// </summary>
	private bool allSelected;

	private bool allowClose;

	private bool preventClose;

	/// <summary>
	/// Rebuilt on each ProcessSelection call, so codes from an earlier run never pile up.
	/// </summary>
	private ArrayList selectedCodes = new ArrayList();

	private DevExpress.XtraTab.XtraTabControl xtraTabControl2;

	private DevExpress.XtraTab.XtraTabPage xtraTabPage1;

	private DevExpress.XtraTab.XtraTabPage xtraTabPage2;

	private DevExpress.XtraGrid.GridControl gridControl1;

	private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

	public ImportForm3()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Connection);
		this.appDataService = new AppDataService(ConfigValues.Connection);
		this.progressBar.EditValue = 0;
	}

	// Methods
	public void SetProgressValue(int value)
	{
		this.progressBar.EditValue = value;
	}

	public void SetProgressMaximum(int value)
	{
		this.progressBar.Properties.Maximum = value;
	}

	public void SetAllowClose(bool value)
	{
		this.allowClose = value;
	}

	public void SetPreventClose(bool value)
	{
		this.preventClose = value;
	}

	public bool IsPreventClose()
	{
		return this.preventClose;
	}

	/// <summary>
	/// Selects and scrolls to the item just added, so the log stays on its newest line. Count - 1
	/// cannot be negative here, because an item was added just before.
	/// </summary>
	public void AddLogItem(string value)
	{
		this.logListBox.Items.Add((object)value);
		this.logListBox.SetSelected(this.logListBox.Items.Count - 1, true);
		this.logListBox.MakeItemVisible(this.logListBox.Items.Count - 1);
	}

	private void FormLoaded(object sender, System.EventArgs e)
	{
		this.SetupGrids();
	}

	/// <summary>
	/// Both views get the same check-column field. ProcessSelection and ToggleSelectAllClicked read
	/// and write rows through that field.
	/// </summary>
	private void SetupGrids()
	{
		this.dayTillTable = null;
		this.itemTable = null;
		this.hintLabel1.Text = StringTable.ains(1115359585);
		this.hintLabel2.Text = StringTable.ains(1115359492);
		ValueConverter.AddGridColumn(this.dayTillView, StringTable.ains(1115359638), StringTable.ains(1114771203), StringTable.ains(1114771203), 50, false, string.Empty, true, 0);
		ValueConverter.AddGridColumn(this.dayTillView, StringTable.ains(1115359672), StringTable.ains(1114771250), StringTable.ains(1114771250), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.dayTillView, StringTable.ains(1115359658), StringTable.ains(1114770698), StringTable.ains(1114770698), 70, false, string.Empty, true, 2);
		ValueConverter.AddGridColumn(this.dayTillView, StringTable.ains(1115360122), StringTable.ains(1114662033), StringTable.ains(1114662033), 50, true, string.Empty, true, 3);
		ValueConverter.AddGridColumn(gridView1, StringTable.ains(1115362909), StringTable.ains(1114749264), StringTable.ains(1114749264), 50, false, string.Empty, true, 0);
		ValueConverter.AddGridColumn(gridView1, StringTable.ains(1114767414), StringTable.ains(1114767461), StringTable.ains(1114767461), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gridView1, StringTable.ains(1115360122), StringTable.ains(1114662033), StringTable.ains(1114662033), 50, true, string.Empty, true, 3);

		this.LoadData();
	}

	private void ContinueClicked(object sender, System.EventArgs e)
	{
		// Counts highlighted rows in the first grid only, not ticked checkboxes. With no
		// highlighted row there, the message is shown even if rows are ticked.
		if (this.dayTillView.GetSelectedRows().Length == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			this.ProcessSelection();
		}
	}

	/// <summary>
	/// Query returns an int, and any positive result is taken as failure. Loading stops early,
	/// leaving the grids unbound and queryRunner not cleared.
	/// </summary>
	public void LoadData()
	{
		string text = StringTable.ains(1115362893);
		this.queryRunner = new QueryRunner(ConfigValues.Connection);
		this.queryRunner.SetSql(text);
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref this.dayTillTable, true) > 0)
		{
			return;
		}

		// Reached only when the first query returned 0 or less.
		text = StringTable.ains(1115362839);
		this.queryRunner.SetSql(text);
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref this.itemTable, true) > 0)
		{
			return;
		}

		// Multi-select is turned on before binding, so the row-selection check in ContinueClicked
		// can count more than one row.
		this.dayTillView.OptionsSelection.MultiSelect = true;
		this.dayTill.DataSource = this.dayTillTable;
		gridView1.OptionsSelection.MultiSelect = true;
		gridControl1.DataSource = this.itemTable;

		this.queryRunner = null;
	}

	private void ProcessSelection()
	{
		selectedCodes = new ArrayList();
		int num = 0;
		foreach (DataRow dataRow in this.dayTillTable.Rows)
		{
			if (ValueConverter.ToBool(dataRow[StringTable.ains(1114662033)]))
			{
				string text = ValueConverter.ToText(dataRow[StringTable.ains(1114771203)]);
				selectedCodes.Add(text);
				num++;
			}
		}
		// The second table's codes come from a different column. Both kinds go into one list in
		// table order: for example, two ticked day rows and one item row give a list of three with
		// the item code last.
		foreach (DataRow dataRow2 in this.itemTable.Rows)
		{
			if (ValueConverter.ToBool(dataRow2[StringTable.ains(1114662033)]))
			{
				string text2 = ValueConverter.ToText(dataRow2[StringTable.ains(1114749264)]);
				selectedCodes.Add(text2);
				num++;
			}
		}
		// num counts ticks over both tables, so one ticked row in either table is enough to start
		// the processing.
		if (num <= 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.ains(1115363037), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			BatchProcessor processor = new BatchProcessor(ConfigValues.Connection, this, new FilterState(), StringTable.ains(1115392789));
			// The processor is switched off, given its pending codes, and only then told to
			// Process.
			processor.SetEnabled(false);
			processor.SetPendingItems(selectedCodes);
			processor.Process();
		}
	}

	private void CloseClicked(object sender, System.EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// For example, preventClose true with allowClose false cancels the close. Setting allowClose
	/// true overrides the block.
	/// </summary>
	private void FormClosingHandler(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		if (this.preventClose && !this.allowClose)
		{
			e.Cancel = true;
		}
	}

	private void ExportClicked(object sender, System.EventArgs e)
	{
		UserSettings2 settings = new UserSettings2();
		settings.Load();
		string value = settings.LoadValue(StringTable.ains(1115407592));
		settings.Flush();
		// The saved value is read between Load and Flush on the settings object, then passed on.
		ValueConverter.FromDbNull(value);
	}

	/// <summary>
	/// Writes true or false into the check column of every row in both tables, then flips the flag
	/// and the button caption. The grids show the new values because they are bound to these
	/// tables.
	/// </summary>
	private void ToggleSelectAllClicked(object sender, System.EventArgs e)
	{
		if (!this.allSelected)
		{
			foreach (DataRow dataRow in this.dayTillTable.Rows)
			{
				dataRow[StringTable.ains(1114662033)] = true;
			}
			foreach (DataRow dataRow2 in this.itemTable.Rows)
			{
				dataRow2[StringTable.ains(1114662033)] = true;
			}
			this.allSelected = true;
			this.toggleSelectAllButton.Text = StringTable.ains(1115360172);
		}
		else
		{
			foreach (DataRow dataRow3 in this.dayTillTable.Rows)
			{
				dataRow3[StringTable.ains(1114662033)] = false;
			}
			foreach (DataRow dataRow4 in this.itemTable.Rows)
			{
				dataRow4[StringTable.ains(1114662033)] = false;
			}
			this.allSelected = false;
			this.toggleSelectAllButton.Text = StringTable.ains(1114798506);
		}
	}

	/// <summary>
	/// The help button only moves the main tabs to the data page.
	/// </summary>
	private void HelpClicked(object sender, System.EventArgs e)
	{
		this.mainTabs.SelectedTabPage = this.dataTabPage;
	}

	/// <summary>
	/// Releases the components container before the base form's own cleanup.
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
	/// Builds the control tree and hooks up every event handler, Load and FormClosing included.
	/// Each BeginInit or SuspendLayout near the top is paired with an EndInit or ResumeLayout at
	/// the bottom. Any new control should keep that pairing.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm3));
		this.mainTabs = new DevExpress.XtraTab.XtraTabControl();
		this.dayTabPage = new DevExpress.XtraTab.XtraTabPage();
		this.hintLabel2 = new DevExpress.XtraEditors.LabelControl();
		this.hintLabel1 = new DevExpress.XtraEditors.LabelControl();
		this.helpButton = new DevExpress.XtraEditors.SimpleButton();
		this.dataTabPage = new DevExpress.XtraTab.XtraTabPage();
		this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
		this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
		this.dayTill = new DevExpress.XtraGrid.GridControl();
		this.dayTillView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
		this.gridControl1 = new DevExpress.XtraGrid.GridControl();
		this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
		this.toggleSelectAllButton = new DevExpress.XtraEditors.SimpleButton();
		this.continueButton = new DevExpress.XtraEditors.SimpleButton();
		this.progressTab = new DevExpress.XtraTab.XtraTabPage();
		this.logListBox = new DevExpress.XtraEditors.ListBoxControl();
		this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
		this.exportButton = new DevExpress.XtraEditors.SimpleButton();
		this.progressLabel = new DevExpress.XtraEditors.LabelControl();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)this.mainTabs).BeginInit();
		((Control)this.mainTabs).SuspendLayout();
		((Control)this.dayTabPage).SuspendLayout();
		((Control)this.dataTabPage).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.xtraTabControl2).BeginInit();
		((Control)this.xtraTabControl2).SuspendLayout();
		((Control)this.xtraTabPage1).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.dayTill).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dayTillView).BeginInit();
		((Control)this.xtraTabPage2).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.gridControl1).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).BeginInit();
		((Control)this.bottomPanel).SuspendLayout();
		((Control)this.progressTab).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.logListBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.progressBar.Properties).BeginInit();
		((Control)this).SuspendLayout();
		this.mainTabs.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);
		this.mainTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.mainTabs.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
		this.mainTabs.Location = new System.Drawing.Point(12, 12);
		this.mainTabs.Name = StringTable.ains(1115360557);
		this.mainTabs.SelectedTabPage = this.dayTabPage;
		this.mainTabs.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
		this.mainTabs.Size = new System.Drawing.Size(651, 359);
		this.mainTabs.TabIndex = 0;
		this.mainTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
		{
			this.dayTabPage,
			this.dataTabPage,
			this.progressTab
		});
		this.dayTabPage.Controls.Add((Control)this.hintLabel2);
		this.dayTabPage.Controls.Add((Control)this.hintLabel1);
		this.dayTabPage.Controls.Add((Control)this.helpButton);
		this.dayTabPage.Name = StringTable.ains(1115360728);
		this.dayTabPage.Size = new System.Drawing.Size(645, 331);
		((Control)this.dayTabPage).Text = StringTable.ains(1115360724);
		this.hintLabel2.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
		this.hintLabel2.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.hintLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.hintLabel2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.hintLabel2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.hintLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.hintLabel2.Location = new System.Drawing.Point(52, 181);
		this.hintLabel2.Name = StringTable.ains(1115360706);
		this.hintLabel2.Size = new System.Drawing.Size(550, 86);
		this.hintLabel2.TabIndex = 2;
		((Control)this.hintLabel2).Text = StringTable.ains(1115360766);
		this.hintLabel1.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
		this.hintLabel1.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.hintLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.hintLabel1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.hintLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.hintLabel1.Location = new System.Drawing.Point(52, 15);
		this.hintLabel1.Name = StringTable.ains(1114659313);
		this.hintLabel1.Size = new System.Drawing.Size(550, 37);
		this.hintLabel1.TabIndex = 1;
		((Control)this.hintLabel1).Text = StringTable.ains(1115360750);
		this.helpButton.Anchor = AnchorStyles.Top;
		this.helpButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115359305));
		this.helpButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
		this.helpButton.Location = new System.Drawing.Point(199, 58);
		this.helpButton.Name = StringTable.ains(1115360666);
		this.helpButton.Size = new System.Drawing.Size(243, 106);
		this.helpButton.TabIndex = 0;
		this.helpButton.Click += new System.EventHandler(HelpClicked);
		this.dataTabPage.Controls.Add((Control)this.xtraTabControl2);
		this.dataTabPage.Controls.Add((Control)this.bottomPanel);
		this.dataTabPage.Name = StringTable.ains(1115360662);
		this.dataTabPage.Size = new System.Drawing.Size(645, 331);
		((Control)this.dataTabPage).Text = StringTable.ains(1115360642);
		this.xtraTabControl2.Dock = DockStyle.Fill;
		this.xtraTabControl2.Location = new System.Drawing.Point(0, 69);
		this.xtraTabControl2.Name = StringTable.ains(1115363063);
		this.xtraTabControl2.SelectedTabPage = this.xtraTabPage1;
		this.xtraTabControl2.Size = new System.Drawing.Size(645, 262);
		this.xtraTabControl2.TabIndex = 4;
		this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
		{
			this.xtraTabPage1,
			this.xtraTabPage2
		});
		this.xtraTabPage1.Controls.Add((Control)this.dayTill);
		this.xtraTabPage1.Name = StringTable.ains(1114752997);
		this.xtraTabPage1.Size = new System.Drawing.Size(639, 234);
		((Control)this.xtraTabPage1).Text = StringTable.ains(1114770593);
		this.dayTill.Dock = DockStyle.Fill;
		this.dayTill.Location = new System.Drawing.Point(0, 0);
		this.dayTill.MainView = this.dayTillView;
		this.dayTill.Name = StringTable.ains(1114686157);
		this.dayTill.Size = new System.Drawing.Size(639, 234);
		this.dayTill.TabIndex = 2;
		this.dayTill.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
		{
			this.dayTillView
		});
		this.dayTillView.GridControl = this.dayTill;
		this.dayTillView.Name = StringTable.ains(1114686202);
		this.dayTillView.OptionsView.ShowGroupPanel = false;
		this.xtraTabPage2.Controls.Add((Control)this.gridControl1);
		this.xtraTabPage2.Name = StringTable.ains(1114752902);
		this.xtraTabPage2.Size = new System.Drawing.Size(639, 234);
		((Control)this.xtraTabPage2).Text = StringTable.ains(1114767558);
		this.gridControl1.Dock = DockStyle.Fill;
		this.gridControl1.Location = new System.Drawing.Point(0, 0);
		this.gridControl1.MainView = this.gridView1;
		this.gridControl1.Name = StringTable.ains(1114654092);
		this.gridControl1.Size = new System.Drawing.Size(639, 234);
		this.gridControl1.TabIndex = 3;
		this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
		{
			this.gridView1
		});
		this.gridView1.GridControl = this.gridControl1;
		this.gridView1.Name = StringTable.ains(1114654138);
		this.gridView1.OptionsView.ShowGroupPanel = false;
		this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.bottomPanel.Controls.Add((Control)this.toggleSelectAllButton);
		this.bottomPanel.Controls.Add((Control)this.continueButton);
		this.bottomPanel.Dock = DockStyle.Top;
		this.bottomPanel.Location = new System.Drawing.Point(0, 0);
		this.bottomPanel.Name = StringTable.ains(1114685133);
		this.bottomPanel.Size = new System.Drawing.Size(645, 69);
		this.bottomPanel.TabIndex = 3;
		this.toggleSelectAllButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		((DevExpress.XtraEditors.BaseStyleControl)this.toggleSelectAllButton).Appearance.Options.UseTextOptions = true;
		((DevExpress.XtraEditors.BaseStyleControl)this.toggleSelectAllButton).Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.toggleSelectAllButton.Location = new System.Drawing.Point(335, 12);
		this.toggleSelectAllButton.Name = StringTable.ains(1115359342);
		this.toggleSelectAllButton.Size = new System.Drawing.Size(146, 44);
		this.toggleSelectAllButton.TabIndex = 10;
		((Control)this.toggleSelectAllButton).Text = StringTable.ains(1115359249);
		this.toggleSelectAllButton.Click += new System.EventHandler(ToggleSelectAllClicked);
		((DevExpress.XtraEditors.BaseStyleControl)this.continueButton).Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((DevExpress.XtraEditors.BaseStyleControl)this.continueButton).Appearance.Options.UseFont = true;
		this.continueButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115359288));
		this.continueButton.Location = new System.Drawing.Point(487, 12);
		this.continueButton.Name = StringTable.ains(1115359278);
		this.continueButton.Size = new System.Drawing.Size(146, 44);
		this.continueButton.TabIndex = 8;
		((Control)this.continueButton).Text = StringTable.ains(1115359454);
		this.continueButton.Click += new System.EventHandler(ContinueClicked);
		this.progressTab.Controls.Add((Control)this.logListBox);
		this.progressTab.Controls.Add((Control)this.progressBar);
		this.progressTab.Controls.Add((Control)this.exportButton);
		this.progressTab.Controls.Add((Control)this.progressLabel);
		this.progressTab.Name = StringTable.ains(1115359479);
		this.progressTab.Size = new System.Drawing.Size(645, 331);
		((Control)this.progressTab).Text = StringTable.ains(1115359459);
		this.logListBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);
		((DevExpress.XtraEditors.BaseStyleControl)this.logListBox).Appearance.Options.UseTextOptions = true;
		((DevExpress.XtraEditors.BaseStyleControl)this.logListBox).Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		((DevExpress.XtraEditors.BaseStyleControl)this.logListBox).Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		this.logListBox.Location = new System.Drawing.Point(21, 78);
		this.logListBox.Name = StringTable.ains(1115359810);
		this.logListBox.Size = new System.Drawing.Size(618, 202);
		this.logListBox.TabIndex = 14;
		this.progressBar.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
		this.progressBar.Location = new System.Drawing.Point(21, 54);
		this.progressBar.Name = StringTable.ains(1115359862);
		this.progressBar.Size = new System.Drawing.Size(618, 18);
		this.progressBar.TabIndex = 12;
		this.exportButton.Anchor = AnchorStyles.Bottom;
		((DevExpress.XtraEditors.BaseStyleControl)this.exportButton).Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		((DevExpress.XtraEditors.BaseStyleControl)this.exportButton).Appearance.Options.UseFont = true;
		this.exportButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114664146));
		this.exportButton.Location = new System.Drawing.Point(173, 286);
		this.exportButton.Name = StringTable.ains(1114664188);
		this.exportButton.Size = new System.Drawing.Size(306, 39);
		this.exportButton.TabIndex = 11;
		((Control)this.exportButton).Text = StringTable.ains(1115360688);
		this.exportButton.Click += new System.EventHandler(ExportClicked);
		this.progressLabel.Anchor = AnchorStyles.Top;
		this.progressLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.progressLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.progressLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.progressLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.progressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.progressLabel.Location = new System.Drawing.Point(128, 32);
		this.progressLabel.Name = StringTable.ains(1114676483);
		this.progressLabel.Size = new System.Drawing.Size(434, 40);
		this.progressLabel.TabIndex = 3;
		((Control)this.progressLabel).Text = StringTable.ains(1115359377);
		this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.closeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114686932));
		this.closeButton.Location = new System.Drawing.Point(578, 365);
		this.closeButton.Name = StringTable.ains(1114686969);
		this.closeButton.Size = new System.Drawing.Size(84, 30);
		this.closeButton.TabIndex = 2;
		((Control)this.closeButton).Text = StringTable.ains(1114686952);
		this.closeButton.Click += new System.EventHandler(CloseClicked);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(675, 401);
		this.Controls.Add((Control)this.closeButton);
		this.Controls.Add((Control)this.mainTabs);
		this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.ains(1114676726));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		((Control)this).MinimumSize = new System.Drawing.Size(691, 440);
		this.Name = StringTable.ains(1115362968);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		((Control)this).Text = StringTable.ains(1115362955);
		this.Load += new System.EventHandler(FormLoaded);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormClosingHandler);
		((System.ComponentModel.ISupportInitialize)this.mainTabs).EndInit();
		((Control)this.mainTabs).ResumeLayout(false);
		((Control)this.dayTabPage).ResumeLayout(false);
		((Control)this.dataTabPage).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.xtraTabControl2).EndInit();
		((Control)this.xtraTabControl2).ResumeLayout(false);
		((Control)this.xtraTabPage1).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.dayTill).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dayTillView).EndInit();
		((Control)this.xtraTabPage2).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.gridControl1).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).EndInit();
		((Control)this.bottomPanel).ResumeLayout(false);
		((Control)this.progressTab).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.logListBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.progressBar.Properties).EndInit();
		((Control)this).ResumeLayout(false);
	}
}
