/*
 * Builds a filtered report: the user sets a date range, number and item ranges, type, status and
 * user, and picks a report from an image list. Choosing, opening or editing a report calls
 * PrepareReport. PrepareReport reads the dates, clears the shared reportData set, runs one of two
 * query texts assembled from the filled filters, and adds a header table of company settings. The
 * same DataSet is then handed to a preview, print or report window. InitializeComponent must run
 * before the constructor's service setup, and the Load event fills the defaults that the report
 * handlers later read.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using MRG.Controls.UI;

namespace quanoNia
{
	public sealed class ReportForm15 : XtraForm
	{
		/// <summary>
		/// Shared by LoadData, AddHeaderTable and the report-list handlers. PrepareReport empties
		/// it on every run, so a report only ever sees the tables of the current run.
		/// </summary>
		private DataSet reportData;

		private QueryRunner queryRunner;

		private AppDataService dataService;

		private PermissionChecker permissionChecker;

		private ControlBinder controlBinder;

		/// <summary>
		/// Copied from the date editors by ReadDates. It is then used both as a query parameter and
		/// in the header's period text.
		/// </summary>
		private DateTime dateFrom;

		private DateTime dateTo;

		private UserSettings userSettings;

		/// <summary>
		/// Starts empty and is set in the constructor. InitializeFilters later passes it to
		/// reportList.SetOwner.
		/// </summary>
		private string reportOwner;

		private string documentType;

		private PriceCalculator3 priceCalculator;

		private IContainer components;

		private LabelControl typeLabel;

		private ComboBoxEdit typeCombo;

		private GroupBox filterGroup;

		private DateEdit dateToEdit;

		private DateEdit dateFromEdit;

		private LabelControl dateLabel;

		private LabelControl dateToLabel;

		private LabelControl numberLabel;

		private LabelControl itemLabel;

		private TextEdit numberFromEdit;

		private SimpleButton numberFromButton;

		private SimpleButton numberToButton;

		private LabelControl numberToLabel;

		private LabelControl itemToLabel;

		private SimpleButton itemToButton;

		private LookUpEdit itemToLookUp;

		private LookUpEdit itemFromLookUp;

		private TextEdit numberToEdit;

		private LabelControl userLabel;

		private ComboBoxEdit userCombo;

		private ImageCollection imageCollection;

		private LabelControl statusLabel;

		private ComboBoxEdit statusCombo;

		private LabelControl groupToLabel;

		private SimpleButton groupToButton;

		private LookUpEdit groupToLookUp;

		private SimpleButton groupFromButton;

		private LookUpEdit groupFromLookUp;

		private LabelControl groupLabel;

		private ImageListEditor reportList;

		public ReportForm15()
		{
			this.reportData = new DataSet(StringTable.Get(1114684547));
			this.userSettings = new UserSettings();
			this.reportOwner = string.Empty;
			this.documentType = DocumentTypes.GetName(StringTable.Get(1114679420));
			this.InitializeComponent();

			// These services are created after InitializeComponent, so none of them exist while
			// the designer code runs.
			this.queryRunner = new QueryRunner(ConfigValues.Connection);
			this.dataService = new AppDataService(ConfigValues.Connection);
			this.permissionChecker = new PermissionChecker();
			this.priceCalculator = new PriceCalculator3(ConfigValues.Connection);
			this.controlBinder = new ControlBinder();
			this.Text = StringTable.Get(1115041839);
			this.reportOwner = StringTable.Get(1115041991);
			// The group range controls stay hidden. BuildFilter and LoadData never read them, so
			// they have no effect on the query.
			this.groupLabel.Visible = false;
			this.groupFromLookUp.Visible = false;
			this.groupFromButton.Visible = false;
			this.groupToLabel.Visible = false;
			this.groupToLookUp.Visible = false;
			this.groupToButton.Visible = false;
			this.userSettings.Load();
		}

		private void InitializeFilters()
		{
			// Both dates start on the first day of the current month. When today is in March,
			// dateFrom is 1 March 00:00:00.000. dateTo becomes 1 April minus 1 ms, that is 31
			// March 23:59:59.999. AddMonths gives the right month length, including leap-year
			// February.
			this.dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			this.dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			this.dateTo = this.dateTo.AddMonths(1).AddMilliseconds(-1.0);
			this.dateFromEdit.EditValue = this.dateFrom;
			this.dateToEdit.EditValue = this.dateTo;
			this.dataService.SetupLookUpPair(this.itemFromLookUp, this.itemToLookUp, StringTable.Get(1114699693));
			this.dataService.FillAndSetEnabled(this.typeCombo, true);
			this.permissionChecker.FillUserCombo(this.userCombo);
			((CollectionBase)this.statusCombo.Properties.Items).Clear();
			this.statusCombo.Properties.Items.Add(StringTable.Get(1114878590));
			this.statusCombo.Properties.Items.Add(StringTable.Get(1115033725));
			this.statusCombo.Properties.Items.Add(StringTable.Get(1115033630));
			// The first entry is the default. BuildFilter adds a status condition only for the
			// second or third entry, so the default applies no status filter.
			this.statusCombo.EditValue = StringTable.Get(1114878590);
			string text = AppSettings.GetReportDatabasePath();
			string text2 = Application.StartupPath + StringTable.Get(1115033603);
			this.reportList.SetDatabasePath(text);
			this.reportList.SetOwner(this.reportOwner);
			this.reportList.SetSelectedFolder(text2);
			this.reportList.SetEditEnabled(true);
			this.reportList.SetActionsEnabled(true);
			this.reportList.SetSeparator(AppSettings.ReportSeparator);
			// Items are loaded with editing and actions enabled. The two checks below can then
			// switch both off after loading.
			this.reportList.ReloadItems();
			// Either a disallowing setting or Basic mode is enough to disable editing and actions.
			// Each check overrides the true values set above.
			if (!AppSettings.AllowReportEdit)
			{
				this.reportList.SetEditEnabled(false);
				this.reportList.SetActionsEnabled(false);
			}
			if (AppState.CurrentMode == AppState.LicenseLevel.Basic)
			{
				this.reportList.SetEditEnabled(false);
				this.reportList.SetActionsEnabled(false);
			}
			this.reportList.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.reportList.MaximumSize = new Size(AppSettings.ReportMaxWidth, AppSettings.ReportMaxHeight);
			this.reportList.MinimumSize = new Size(AppSettings.ReportMinWidth, AppSettings.ReportMinHeight);
			// The filter box height follows the report list height plus 8 px, read after the size
			// limits have been applied.
			this.filterGroup.Height = this.reportList.Height + 8;
		}

		/// <summary>
		/// Must run before a query or header is built, because LoadData and AddHeaderTable read the
		/// fields, not the editors.
		/// </summary>
		private void ReadDates()
		{
			this.dateFrom = this.dateFromEdit.DateTime;
			this.dateTo = this.dateToEdit.DateTime;
		}

		/// <summary>
		/// The two query builders share the middle part, the document type and BuildFilter's
		/// fragment. They differ only in their prefix and suffix.
		/// </summary>
		private string BuildSummaryQuery()
		{
			return StringTable.Get(1115042037) + this.documentType + StringTable.Get(1115088555) + this.BuildFilter() + StringTable.Get(1115034047);
		}

		private string BuildDetailQuery()
		{
			return StringTable.Get(1115045453) + this.documentType + StringTable.Get(1115088555) + this.BuildFilter() + StringTable.Get(1115036794);
		}

		/// <summary>
		/// Appends one fixed fragment per active filter. The number and item ranges count only when
		/// both ends are non-empty. Type and user count when non-empty, and status adds one of two
		/// fragments. For example, only a type plus the second status entry yields the type
		/// fragment followed by the first status fragment.
		/// </summary>
		private string BuildFilter()
		{
			string text = string.Empty;
			if (!((Control)this.numberFromEdit).Text.Trim().Equals(string.Empty) && !((Control)this.numberToEdit).Text.Trim().Equals(string.Empty))
			{
				text += StringTable.Get(1115037161);
			}
			if (!((Control)this.itemFromLookUp).Text.Trim().Equals(string.Empty) && !((Control)this.itemToLookUp).Text.Trim().Equals(string.Empty))
			{
				text += StringTable.Get(1115037097);
			}
			if (!((Control)this.typeCombo).Text.Trim().Equals(string.Empty))
			{
				text += StringTable.Get(1115036265);
			}
			if (((Control)this.statusCombo).Text.Trim().Equals(StringTable.Get(1115033725)))
			{
				text += StringTable.Get(1115036218);
			}
			else if (((Control)this.statusCombo).Text.Trim().Equals(StringTable.Get(1115033630)))
			{
				text += StringTable.Get(1115036409);
			}
			if (!((Control)this.userCombo).Text.Trim().Equals(string.Empty))
			{
				text += StringTable.Get(1115036295);
			}
			return text;
		}

		private void LoadData(string query)
		{
			System.Data.DataTable dataTable;
			string text = string.Empty;
			// PrepareReport already clears the tables, so this second clear also covers any direct
			// call.
			this.reportData.Tables.Clear();
			text = query;
			this.queryRunner.PrepareQuery(text);
			// All eight parameters are bound on every run, even for empty filters. Which of them
			// the query actually uses depends on the fragments BuildFilter added.
			this.queryRunner.AddParameter(StringTable.Get(1114687450), this.dateFrom);
			this.queryRunner.AddParameter(StringTable.Get(1114683844), this.dateTo);
			this.queryRunner.AddParameter(StringTable.Get(1115087929), this.numberFromEdit.EditValue);
			this.queryRunner.AddParameter(StringTable.Get(1114735336), this.numberToEdit.EditValue);
			this.queryRunner.AddParameter(StringTable.Get(1115087926), this.itemFromLookUp.EditValue);
			this.queryRunner.AddParameter(StringTable.Get(1115087908), this.itemToLookUp.EditValue);
			this.queryRunner.AddParameter(StringTable.Get(1115088031), this.typeCombo.EditValue);
			this.queryRunner.AddParameter(StringTable.Get(1114748287), this.userCombo.EditValue);
			dataTable = null;
			// A positive return from FillTable makes the method return without adding the table.
			// reportData then holds only the header table that PrepareReport adds next.
			if (this.queryRunner.FillTable(StringTable.Get(1114980466), ref dataTable, true) > 0)
			{
				return;
			}
			this.reportData.Tables.Add(dataTable);
		}

		private void AddHeaderTable()
		{
			System.Data.DataTable dataTable = null;
			EntryTable entryTable = new EntryTable();
			// The period text is a prefix, the start date, a separator and the end date, with both
			// dates using the same format.
			string text = StringTable.Get(1114687390) + this.dateFrom.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + this.dateTo.ToString(StringTable.Get(1114852590));
			// The company name comes either from the custom setting or from the settings cache,
			// never both.
			if (AppSettings.UseCustomCompanyName)
			{
				entryTable.UpdateField(StringTable.Get(1114687375), AppSettings.CustomCompanyName);
			}
			else
			{
				entryTable.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
			}
			// The custom branch fills three header fields. The cached branch fills those three
			// plus one more field, which the custom branch leaves unset.
			if (AppSettings.UseCustomHeader)
			{
				entryTable.UpdateField(StringTable.Get(1114687395), AppSettings.CustomHeaderLine1);
				entryTable.UpdateField(StringTable.Get(1114686545), AppSettings.CustomHeaderLine2);
				entryTable.UpdateField(StringTable.Get(1114686543), AppSettings.CustomHeaderLine3);
			}
			else
			{
				entryTable.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
				entryTable.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
				entryTable.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
				entryTable.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
			}
			// These two fields and the period text are set whichever header source is used.
			entryTable.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
			entryTable.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
			entryTable.UpdateField(StringTable.Get(1114686718), text);
			dataTable = entryTable.GetTable();
			// When the query succeeded, this becomes the second table in reportData.
			this.reportData.Tables.Add(dataTable);
		}

		private void PrepareReport(string reportKind)
		{
			this.ReadDates();
			this.reportData.Tables.Clear();
			// Only two report kinds run a query. Any other kind gets a set with just the header
			// table.
			if (reportKind == StringTable.Get(1115044932))
			{
				this.LoadData(this.BuildSummaryQuery());
			}
			else if (reportKind == StringTable.Get(1115044982))
			{
				this.LoadData(this.BuildDetailQuery());
			}
			this.AddHeaderTable();
		}

		private void ReportForm15_Load(object sender, EventArgs e)
		{
			this.InitializeFilters();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// The explicit copy matches what ItemFromLookUp_EditValueChanged does when the bound value
		/// changes.
		/// </summary>
		private void ItemFromButton_Click(object sender, EventArgs e)
		{
			this.controlBinder.BindLookupValue(this.itemFromLookUp);
			this.itemToLookUp.EditValue = this.itemFromLookUp.EditValue;
		}

		/// <summary>
		/// Mirroring the start into the end makes a single value a one-item range. The end can
		/// still be edited afterwards.
		/// </summary>
		private void ItemFromLookUp_EditValueChanged(object sender, EventArgs e)
		{
			this.itemToLookUp.EditValue = this.itemFromLookUp.EditValue;
		}

		private void ItemToButton_Click(object sender, EventArgs e)
		{
			this.controlBinder.BindLookupValue(this.itemToLookUp);
		}

		/// <summary>
		/// Both number buttons bind with the same name key and differ only in the target editor.
		/// </summary>
		private void NumberFromButton_Click(object sender, EventArgs e)
		{
			this.controlBinder.BindEditByName(this.numberFromEdit, StringTable.Get(1115044888));
		}

		/// <summary>
		/// Same mirroring as the item range: a single number entered becomes both range ends.
		/// </summary>
		private void NumberFromEdit_EditValueChanged(object sender, EventArgs e)
		{
			this.numberToEdit.EditValue = this.numberFromEdit.EditValue;
		}

		private void NumberToButton_Click(object sender, EventArgs e)
		{
			this.controlBinder.BindEditByName(this.numberToEdit, StringTable.Get(1115044888));
		}

		private void GroupFromLookUp_EditValueChanged(object sender, EventArgs e)
		{
			this.groupToLookUp.EditValue = this.groupFromLookUp.EditValue;
		}

		private void GroupFromButton_Click(object sender, EventArgs e)
		{
		}

		private void GroupToButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Cancelling in the report list closes the whole form.
		/// </summary>
		private void ReportList_Cancelled(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// All three report handlers take the selected path first, rebuild reportData for the
		/// selected kind, and then pass both to a ControlBinder call. This one opens the report
		/// window.
		/// </summary>
		private void ReportList_Edited(object sender, EventArgs e)
		{
			string text = this.reportList.GetFullSelectedPath();
			this.PrepareReport(this.reportList.GetSelectedValue());
			ControlBinder.ShowReportWindow(text, this.reportData);
		}

		/// <summary>
		/// Same preparation as the other handlers, but the prepared data goes to PrintReport.
		/// </summary>
		private void ReportList_Opened(object sender, EventArgs e)
		{
			string text = this.reportList.GetFullSelectedPath();
			this.PrepareReport(this.reportList.GetSelectedValue());
			ControlBinder.PrintReport(text, this.reportData);
		}

		/// <summary>
		/// Same preparation, shown in the preview window.
		/// </summary>
		private void ReportList_Chosen(object sender, EventArgs e)
		{
			string text = this.reportList.GetFullSelectedPath();
			this.PrepareReport(this.reportList.GetSelectedValue());
			ControlBinder.ShowPreviewWindow(text, this.reportData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions every control and wires the event handlers. itemFromButton is kept
		/// only as a local, so it is reachable only through filterGroup.Controls. The empty path,
		/// owner and folder set on reportList here are replaced in InitializeFilters when the form
		/// loads.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			SimpleButton itemFromButton;
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ReportForm15));
			this.numberToEdit = new TextEdit();
			this.typeLabel = new LabelControl();
			this.typeCombo = new ComboBoxEdit();
			this.filterGroup = new GroupBox();
			this.groupToLabel = new LabelControl();
			this.groupToButton = new SimpleButton();
			this.groupToLookUp = new LookUpEdit();
			this.groupFromButton = new SimpleButton();
			this.groupFromLookUp = new LookUpEdit();
			this.groupLabel = new LabelControl();
			this.statusLabel = new LabelControl();
			this.statusCombo = new ComboBoxEdit();
			this.userLabel = new LabelControl();
			this.userCombo = new ComboBoxEdit();
			this.itemToLabel = new LabelControl();
			this.itemToButton = new SimpleButton();
			this.itemToLookUp = new LookUpEdit();
			this.itemFromLookUp = new LookUpEdit();
			this.numberToButton = new SimpleButton();
			this.numberToLabel = new LabelControl();
			this.numberFromButton = new SimpleButton();
			this.numberFromEdit = new TextEdit();
			this.numberLabel = new LabelControl();
			this.itemLabel = new LabelControl();
			this.dateToEdit = new DateEdit();
			this.dateFromEdit = new DateEdit();
			this.dateLabel = new LabelControl();
			this.dateToLabel = new LabelControl();
			this.imageCollection = new ImageCollection(this.components);
			this.reportList = new ImageListEditor();
			itemFromButton = new SimpleButton();
			((ISupportInitialize)this.numberToEdit.Properties).BeginInit();
			((ISupportInitialize)this.typeCombo.Properties).BeginInit();
			this.filterGroup.SuspendLayout();
			((ISupportInitialize)this.groupToLookUp.Properties).BeginInit();
			((ISupportInitialize)this.groupFromLookUp.Properties).BeginInit();
			((ISupportInitialize)this.statusCombo.Properties).BeginInit();
			((ISupportInitialize)this.userCombo.Properties).BeginInit();
			((ISupportInitialize)this.itemToLookUp.Properties).BeginInit();
			((ISupportInitialize)this.itemFromLookUp.Properties).BeginInit();
			((ISupportInitialize)this.numberFromEdit.Properties).BeginInit();
			((ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).BeginInit();
			((ISupportInitialize)this.dateToEdit.Properties).BeginInit();
			((ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).BeginInit();
			((ISupportInitialize)this.dateFromEdit.Properties).BeginInit();
			((ISupportInitialize)this.imageCollection).BeginInit();
			base.SuspendLayout();
			itemFromButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1114980906));
			itemFromButton.ImageLocation = ImageLocation.MiddleCenter;
			itemFromButton.Location = new Point(206, 73);
			itemFromButton.Name = StringTable.Get(1114981073);
			itemFromButton.Size = new Size(26, 23);
			itemFromButton.TabIndex = 12;
			itemFromButton.Click += new EventHandler(this.ItemFromButton_Click);
			this.numberToEdit.Location = new Point(271, 49);
			this.numberToEdit.Name = StringTable.Get(1115089281);
			this.numberToEdit.Size = new Size(123, 20);
			this.numberToEdit.TabIndex = 8;
			this.typeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.typeLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.typeLabel.Location = new Point(7, 129);
			this.typeLabel.Name = StringTable.Get(1114686650);
			this.typeLabel.Size = new Size(70, 13);
			this.typeLabel.TabIndex = 22;
			this.typeLabel.Text = StringTable.Get(1114642706);
			this.typeCombo.Location = new Point(80, 126);
			this.typeCombo.Name = StringTable.Get(1114642689);
			this.typeCombo.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.typeCombo.Size = new Size(123, 20);
			this.typeCombo.TabIndex = 23;
			this.filterGroup.Controls.Add(this.groupToLabel);
			this.filterGroup.Controls.Add(this.groupToButton);
			this.filterGroup.Controls.Add(this.groupToLookUp);
			this.filterGroup.Controls.Add(this.groupFromButton);
			this.filterGroup.Controls.Add(this.groupFromLookUp);
			this.filterGroup.Controls.Add(this.groupLabel);
			this.filterGroup.Controls.Add(this.statusLabel);
			this.filterGroup.Controls.Add(this.statusCombo);
			this.filterGroup.Controls.Add(this.userLabel);
			this.filterGroup.Controls.Add(this.userCombo);
			this.filterGroup.Controls.Add(this.itemToLabel);
			this.filterGroup.Controls.Add(this.itemToButton);
			this.filterGroup.Controls.Add(this.itemToLookUp);
			this.filterGroup.Controls.Add(itemFromButton);
			this.filterGroup.Controls.Add(this.itemFromLookUp);
			this.filterGroup.Controls.Add(this.numberToButton);
			this.filterGroup.Controls.Add(this.numberToLabel);
			this.filterGroup.Controls.Add(this.numberToEdit);
			this.filterGroup.Controls.Add(this.numberFromButton);
			this.filterGroup.Controls.Add(this.numberFromEdit);
			this.filterGroup.Controls.Add(this.numberLabel);
			this.filterGroup.Controls.Add(this.itemLabel);
			this.filterGroup.Controls.Add(this.dateToEdit);
			this.filterGroup.Controls.Add(this.dateFromEdit);
			this.filterGroup.Controls.Add(this.dateLabel);
			this.filterGroup.Controls.Add(this.dateToLabel);
			this.filterGroup.Controls.Add(this.typeLabel);
			this.filterGroup.Controls.Add(this.typeCombo);
			this.filterGroup.Location = new Point(12, 13);
			this.filterGroup.Name = StringTable.Get(1115079426);
			this.filterGroup.Size = new Size(435, 313);
			this.filterGroup.TabIndex = 0;
			this.filterGroup.TabStop = false;
			this.groupToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.groupToLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.groupToLabel.Location = new Point(234, 103);
			this.groupToLabel.Name = StringTable.Get(1114685228);
			this.groupToLabel.Size = new Size(34, 13);
			this.groupToLabel.TabIndex = 19;
			this.groupToLabel.Text = StringTable.Get(1114686796);
			this.groupToButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1115092553));
			this.groupToButton.ImageLocation = ImageLocation.MiddleCenter;
			this.groupToButton.Location = new Point(397, 99);
			this.groupToButton.Name = StringTable.Get(1115092592);
			this.groupToButton.Size = new Size(26, 23);
			this.groupToButton.TabIndex = 21;
			this.groupToButton.Click += new EventHandler(this.GroupToButton_Click);
			this.groupToLookUp.Location = new Point(271, 100);
			this.groupToLookUp.Name = StringTable.Get(1115092577);
			this.groupToLookUp.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.groupToLookUp.Properties.NullText = string.Empty;
			this.groupToLookUp.Size = new Size(123, 20);
			this.groupToLookUp.TabIndex = 20;
			this.groupFromButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1115092497));
			this.groupFromButton.ImageLocation = ImageLocation.MiddleCenter;
			this.groupFromButton.Location = new Point(206, 99);
			this.groupFromButton.Name = StringTable.Get(1115092536);
			this.groupFromButton.Size = new Size(26, 23);
			this.groupFromButton.TabIndex = 18;
			this.groupFromButton.Click += new EventHandler(this.GroupFromButton_Click);
			this.groupFromLookUp.Location = new Point(80, 100);
			this.groupFromLookUp.Name = StringTable.Get(1115092521);
			this.groupFromLookUp.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.groupFromLookUp.Properties.NullText = string.Empty;
			this.groupFromLookUp.Size = new Size(123, 20);
			this.groupFromLookUp.TabIndex = 17;
			this.groupFromLookUp.EditValueChanged += new EventHandler(this.GroupFromLookUp_EditValueChanged);
			this.groupLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.groupLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.groupLabel.Location = new Point(7, 104);
			this.groupLabel.Name = StringTable.Get(1114700685);
			this.groupLabel.Size = new Size(70, 13);
			this.groupLabel.TabIndex = 16;
			this.groupLabel.Text = StringTable.Get(1115044884);
			this.statusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.statusLabel.Location = new Point(7, 155);
			this.statusLabel.Name = StringTable.Get(1114676699);
			this.statusLabel.Size = new Size(70, 13);
			this.statusLabel.TabIndex = 24;
			this.statusLabel.Text = StringTable.Get(1115036530);
			this.statusCombo.Location = new Point(80, 152);
			this.statusCombo.Name = StringTable.Get(1115036515);
			this.statusCombo.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.statusCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.statusCombo.Size = new Size(123, 20);
			this.statusCombo.TabIndex = 25;
			this.userLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.userLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.userLabel.Location = new Point(7, 181);
			this.userLabel.Name = StringTable.Get(1114777795);
			this.userLabel.Size = new Size(70, 13);
			this.userLabel.TabIndex = 26;
			this.userLabel.Text = StringTable.Get(1114699881);
			this.userCombo.Location = new Point(80, 178);
			this.userCombo.Name = StringTable.Get(1115092573);
			this.userCombo.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.userCombo.Size = new Size(123, 20);
			this.userCombo.TabIndex = 27;
			this.itemToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.itemToLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.itemToLabel.Location = new Point(234, 77);
			this.itemToLabel.Name = StringTable.Get(1114685154);
			this.itemToLabel.Size = new Size(34, 13);
			this.itemToLabel.TabIndex = 13;
			this.itemToLabel.Text = StringTable.Get(1114686796);
			this.itemToButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1115092681));
			this.itemToButton.ImageLocation = ImageLocation.MiddleCenter;
			this.itemToButton.Location = new Point(397, 73);
			this.itemToButton.Name = StringTable.Get(1115092734);
			this.itemToButton.Size = new Size(26, 23);
			this.itemToButton.TabIndex = 15;
			this.itemToButton.Click += new EventHandler(this.ItemToButton_Click);
			this.itemToLookUp.Location = new Point(271, 74);
			this.itemToLookUp.Name = StringTable.Get(1115036435);
			this.itemToLookUp.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.itemToLookUp.Properties.NullText = string.Empty;
			this.itemToLookUp.Size = new Size(123, 20);
			this.itemToLookUp.TabIndex = 14;
			this.itemFromLookUp.Location = new Point(80, 74);
			this.itemFromLookUp.Name = StringTable.Get(1114981058);
			this.itemFromLookUp.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.itemFromLookUp.Properties.NullText = string.Empty;
			this.itemFromLookUp.Size = new Size(123, 20);
			this.itemFromLookUp.TabIndex = 11;
			this.itemFromLookUp.EditValueChanged += new EventHandler(this.ItemFromLookUp_EditValueChanged);
			this.numberToButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1115092651));
			this.numberToButton.ImageLocation = ImageLocation.MiddleCenter;
			this.numberToButton.Location = new Point(397, 48);
			this.numberToButton.Name = StringTable.Get(1115092817);
			this.numberToButton.Size = new Size(26, 23);
			this.numberToButton.TabIndex = 9;
			this.numberToButton.Click += new EventHandler(this.NumberToButton_Click);
			this.numberToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.numberToLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.numberToLabel.Location = new Point(234, 52);
			this.numberToLabel.Name = StringTable.Get(1114685097);
			this.numberToLabel.Size = new Size(34, 13);
			this.numberToLabel.TabIndex = 7;
			this.numberToLabel.Text = StringTable.Get(1114686796);
			this.numberFromButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1115092801));
			this.numberFromButton.ImageLocation = ImageLocation.MiddleCenter;
			this.numberFromButton.Location = new Point(206, 48);
			this.numberFromButton.Name = StringTable.Get(1115092855);
			this.numberFromButton.Size = new Size(26, 23);
			this.numberFromButton.TabIndex = 6;
			this.numberFromButton.Click += new EventHandler(this.NumberFromButton_Click);
			this.numberFromEdit.Location = new Point(80, 49);
			this.numberFromEdit.Name = StringTable.Get(1115092839);
			this.numberFromEdit.Size = new Size(123, 20);
			this.numberFromEdit.TabIndex = 5;
			this.numberFromEdit.EditValueChanged += new EventHandler(this.NumberFromEdit_EditValueChanged);
			this.numberLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.numberLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.numberLabel.Location = new Point(7, 52);
			this.numberLabel.Name = StringTable.Get(1114684504);
			this.numberLabel.Size = new Size(70, 13);
			this.numberLabel.TabIndex = 4;
			this.numberLabel.Text = StringTable.Get(1114700705);
			this.itemLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.itemLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.itemLabel.Location = new Point(7, 78);
			this.itemLabel.Name = StringTable.Get(1114676483);
			this.itemLabel.Size = new Size(70, 13);
			this.itemLabel.TabIndex = 10;
			this.itemLabel.Text = StringTable.Get(1114699707);
			this.dateToEdit.EditValue = null;
			this.dateToEdit.Location = new Point(271, 24);
			this.dateToEdit.Name = StringTable.Get(1114686818);
			this.dateToEdit.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.dateToEdit.Properties.ValidateOnEnterKey = true;
			this.dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.dateToEdit.Size = new Size(123, 20);
			this.dateToEdit.TabIndex = 3;
			this.dateFromEdit.EditValue = null;
			this.dateFromEdit.Location = new Point(80, 24);
			this.dateFromEdit.Name = StringTable.Get(1114686740);
			this.dateFromEdit.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.dateFromEdit.Properties.ValidateOnEnterKey = true;
			this.dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.dateFromEdit.Size = new Size(123, 20);
			this.dateFromEdit.TabIndex = 1;
			this.dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.dateLabel.Location = new Point(7, 27);
			this.dateLabel.Name = StringTable.Get(1114685316);
			this.dateLabel.Size = new Size(70, 13);
			this.dateLabel.TabIndex = 0;
			this.dateLabel.Text = StringTable.Get(1114686639);
			this.dateToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.dateToLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.dateToLabel.Location = new Point(234, 27);
			this.dateToLabel.Name = StringTable.Get(1114685431);
			this.dateToLabel.Size = new Size(34, 13);
			this.dateToLabel.TabIndex = 2;
			this.dateToLabel.Text = StringTable.Get(1114686796);
			this.imageCollection.ImageSize = new Size(32, 32);
			this.imageCollection.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject(StringTable.Get(1114677190));
			this.imageCollection.Images.SetKeyName(0, StringTable.Get(1115092757));
			this.reportList.SetEditEnabled(true);
			this.reportList.SetActionsEnabled(true);
			this.reportList.SetDatabasePath(string.Empty);
			this.reportList.SetOwner(string.Empty);
			this.reportList.Location = new Point(453, 20);
			this.reportList.Name = StringTable.Get(1115092792);
			this.reportList.SetSeparator(StringTable.Get(1114677127));
			this.reportList.Size = new Size(327, 306);
			this.reportList.SetSelectedFolder(string.Empty);
			this.reportList.SetKind(StringTable.Get(1114673178));
			this.reportList.TabIndex = 1;
			this.reportList.AddChosenHandler(new EventHandler(this.ReportList_Chosen));
			this.reportList.AddOpenedHandler(new EventHandler(this.ReportList_Opened));
			this.reportList.AddEditedHandler(new EventHandler(this.ReportList_Edited));
			this.reportList.AddCancelledHandler(new EventHandler(this.ReportList_Cancelled));
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(792, 351);
			base.Controls.Add(this.reportList);
			base.Controls.Add(this.filterGroup);
			base.Name = StringTable.Get(1115044867);
			this.Text = StringTable.Get(1115041839);
			base.Load += new EventHandler(this.ReportForm15_Load);
			((ISupportInitialize)this.numberToEdit.Properties).EndInit();
			((ISupportInitialize)this.typeCombo.Properties).EndInit();
			this.filterGroup.ResumeLayout(false);
			((ISupportInitialize)this.groupToLookUp.Properties).EndInit();
			((ISupportInitialize)this.groupFromLookUp.Properties).EndInit();
			((ISupportInitialize)this.statusCombo.Properties).EndInit();
			((ISupportInitialize)this.userCombo.Properties).EndInit();
			((ISupportInitialize)this.itemToLookUp.Properties).EndInit();
			((ISupportInitialize)this.itemFromLookUp.Properties).EndInit();
			((ISupportInitialize)this.numberFromEdit.Properties).EndInit();
			((ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).EndInit();
			((ISupportInitialize)this.dateToEdit.Properties).EndInit();
			((ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).EndInit();
			((ISupportInitialize)this.dateFromEdit.Properties).EndInit();
			((ISupportInitialize)this.imageCollection).EndInit();
			base.ResumeLayout(false);
		}
	}
}
