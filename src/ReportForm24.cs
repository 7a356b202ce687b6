/*
 * Shows a report-selection form with date, type, two lookup filters and a top-N count, and builds
 * a DataSet for whichever report the user picks in the list. When the form loads, the filters get
 * defaults and the report list is configured. Each list event (chosen, opened, edited) rebuilds
 * reportData for the selected report and hands it, with the report path, to a preview, print or
 * report window. Filter values flow through BuildQuery and BuildFilterCondition into SQL text run
 * by queryRunner, with the dates and lookup values bound as parameters. The result gets a computed
 * percent column and is followed by a header table of store and merchant details.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class ReportForm24 : XtraForm
{
	
	private QueryRunner queryRunner;
	
	private AppDataService appDataService;
	
	private PermissionChecker permissionChecker;
	
	private ControlBinder controlBinder;
	
	/// <summary>
	/// Filled from the date editors by ReadDateRange before each run, then used both as query
	/// parameters and in the header's period text.
	/// </summary>
	private DateTime dateFrom;
	
	private DateTime dateTo;
	
	/// <summary>
	/// Reused by every run. PrepareReportData clears its tables first, because DataSet table names
	/// must be unique and adding a table with the same name twice throws.
	/// </summary>
	private DataSet reportData = new DataSet(StringTable.ains(1114684547));
	
	private UserSettings userSettings = new UserSettings();
	
	private PriceCalculator3 priceCalculator;
	
	private string reportOwner = string.Empty;
	
	private System.ComponentModel.IContainer components = null;
	
	private System.Windows.Forms.GroupBox filterGroup;
	
	private DevExpress.XtraEditors.DateEdit dateToEdit;
	
	private DevExpress.XtraEditors.DateEdit dateFromEdit;
	
	private DevExpress.XtraEditors.LabelControl dateFromLabel;
	
	private DevExpress.XtraEditors.LabelControl dateToLabel;
	
	private DevExpress.Utils.ImageCollection imageCollection;
	
	private ImageListEditor reportList;
	
	private DevExpress.XtraEditors.LabelControl typeLabel;
	
	private DevExpress.XtraEditors.ComboBoxEdit typeCombo;
	
	private DevExpress.XtraEditors.LabelControl percentLabel;
	
	private DevExpress.XtraEditors.SpinEdit topCountSpin;
	
	private DevExpress.XtraEditors.LabelControl topCountLabel;
	
	private DevExpress.XtraEditors.LabelControl lfrLabel;
	
	private DevExpress.XtraEditors.ComboBoxEdit lfrCombo;
	
	private DevExpress.XtraEditors.LabelControl lfnLabel;
	
	private DevExpress.XtraEditors.ComboBoxEdit lfnCombo;
	
	/// <summary>
	/// Services are created after InitializeComponent but before Load fires, so InitializeFilters
	/// (run from OnFormLoad) can rely on appDataService and reportOwner being set.
	/// </summary>
	public ReportForm24()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.permissionChecker = new PermissionChecker();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.controlBinder = new ControlBinder();
		this.reportOwner = StringTable.ains(1115093063);
		this.userSettings.Read();
	}
	
	private void InitializeFilters()
	{
		// The default range is the whole current month: from the first day at midnight to that day
		// plus one month minus one millisecond, which is 23:59:59.999 on the month's last day.
		this.dateFrom = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		this.dateTo = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		this.dateTo = this.dateTo.AddMonths(1);
		this.dateTo = this.dateTo.AddMilliseconds(-1.0);
		this.dateFromEdit.EditValue = this.dateFrom;
		this.dateToEdit.EditValue = this.dateTo;
		// Both lookup combos start empty. BuildFilterCondition calls ToString on EditValue and
		// treats a blank string as no filter, so EditValue must stay non-null.
		this.appDataService.FillLfnCombo(this.lfnCombo);
		this.lfnCombo.EditValue = string.Empty;
		this.appDataService.FillLfrCombo(this.lfrCombo);
		this.lfrCombo.EditValue = string.Empty;
		this.typeCombo.Properties.Items.Clear();
		this.typeCombo.Properties.Items.Add(StringTable.ains(1114643557));
		this.typeCombo.Properties.Items.Add(StringTable.ains(1114861899));
		// The third type item exists only in Full mode. The last item is the default; it matches
		// none of the single-type branches in BuildFilterCondition and so falls to the branch that
		// lists all codes.
		if (AppState.CurrentMode == AppState.LicenseLevel.Full)
		{
			this.typeCombo.Properties.Items.Add(StringTable.ains(1115019229));
		}
		this.typeCombo.Properties.Items.Add(StringTable.ains(1114639145));
		this.typeCombo.EditValue = StringTable.ains(1114639145);
		string text = AppSettings.GetReportDatabasePath();
		string initialDirectory = System.Windows.Forms.Application.StartupPath + StringTable.ains(1114684606);
		this.reportList.SetDatabasePath(text);
		this.reportList.SetOwner(this.reportOwner);
		this.reportList.SetSelectedFolder(initialDirectory);
		this.reportList.SetEditEnabled(true);
		this.reportList.SetActionsEnabled(true);
		this.reportList.SetSeparator(AppSettings.ReportFileSuffix);
		this.reportList.ReloadItems();
		// Editing and actions are switched off when settings forbid list editing or the mode is
		// Restricted. These calls come after ReloadItems, which runs with both enabled.
		if (!AppSettings.AllowReportListEdit)
		{
			this.reportList.SetEditEnabled(false);
			this.reportList.SetActionsEnabled(false);
		}
		if (AppState.CurrentMode == AppState.LicenseLevel.Restricted)
		{
			this.reportList.SetEditEnabled(false);
			this.reportList.SetActionsEnabled(false);
		}
		this.reportList.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
		this.reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
		// The filter group's height tracks the report list, whose size is held within the minimum
		// and maximum just set.
		this.filterGroup.Height = this.reportList.Height + 8;
		// Raises the designer's cap of 100 to 200. The lower bound of 3 and the default of 10 come
		// from InitializeComponent.
		this.topCountSpin.Properties.MaxValue = new decimal(200);
	}
	
	private void ReadDateRange()
	{
		// Reads the editors back, so the user's edits, not the month defaults, drive the next run.
		this.dateFrom = this.dateFromEdit.DateTime;
		this.dateTo = this.dateToEdit.DateTime;
	}
	
	private string BuildQuery()
	{
		string text = string.Empty;
		// If the posting mode is neither Standard nor Simple, the empty string is returned and
		// LoadReportData runs it as is.
		if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
		{
			text = this.BuildCombinedQuery();
		}
		else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Simple)
		{
			text = this.BuildSimpleQuery();
		}
		return text;
	}
	
	private string BuildSimpleQuery()
	{
		string text = StringTable.ains(1115093101) + this.BuildFilterCondition() + StringTable.ains(1115093410);
		// The top count goes into the SQL text as a number, unlike the dates and lookups, which
		// are bound as parameters.
		text = text + StringTable.ains(1114636831) + this.topCountSpin.Value.ToString() + StringTable.ains(1114674021);
		return StringTable.ains(1115031190) + text + StringTable.ains(1115031228);
	}
	
	private string BuildCombinedQuery()
	{
		// The filter condition is built twice because it is inserted at two separate points in the
		// combined text. Both copies read the same controls.
		string text = StringTable.ains(1115031375) + this.BuildFilterCondition() + StringTable.ains(1115030910) + this.BuildFilterCondition() + StringTable.ains(1115030155);
		text = text + StringTable.ains(1114636831) + this.topCountSpin.Value.ToString() + StringTable.ains(1114674021);
		return StringTable.ains(1115031190) + text + StringTable.ains(1115031228);
	}
	
	private string BuildFilterCondition()
	{
		string text = string.Empty;
		// by joins the codes of every type the combo offers (two always, plus a third in Full
		// mode) with one separator. It is used only when the selection matches no single type.
		string by = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680130));
		if (AppState.CurrentMode == AppState.LicenseLevel.Full)
		{
			by = by + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680945));
		}
		if (this.typeCombo.Text.Equals(StringTable.ains(1114643557)))
		{
			text = text + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1115088555);
		}
		else if (this.typeCombo.Text.Equals(StringTable.ains(1114861899)))
		{
			text = text + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1115088555);
		}
		else if (this.typeCombo.Text.Equals(StringTable.ains(1115019229)))
		{
			text = text + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680945)) + StringTable.ains(1115088555);
		}
		else
		{
			text = text + StringTable.ains(1115088524) + by + StringTable.ains(1115088555);
		}
		// These fragments only add conditions. LoadReportData binds the matching parameters
		// whether or not the fragments are present.
		if (!this.lfnCombo.EditValue.ToString().Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115030472);
		}
		if (!this.lfrCombo.EditValue.ToString().Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1114665016);
		}
		return text;
	}
	
	private void LoadReportData(string query)
	{
		string cmd = string.Empty;
		cmd = query;
		this.queryRunner.SetSql(cmd);
		this.queryRunner.AddParameter(StringTable.ains(1114956644), this.dateFrom);
		this.queryRunner.AddParameter(StringTable.ains(1115030510), this.dateTo);
		this.queryRunner.AddParameter(StringTable.ains(1114667359), this.lfrCombo.EditValue);
		this.queryRunner.AddParameter(StringTable.ains(1114790429), this.lfnCombo.EditValue);
		DataTable dataTable = null;
		// The table is processed and added only when Query returns zero or less.
		if (this.queryRunner.Query(StringTable.ains(1114980466), ref dataTable, true) <= 0)
		{
			// The new column is filled in two passes: the first totals the amount column, the
			// second writes each row's share of that total as a percentage. For amounts 30 and 70
			// the total is 100 and the shares are 30 and 70. If the total is 0, d2 is never
			// computed and every row gets 0.
			dataTable.Columns.Add(StringTable.ains(1115088013), typeof(decimal));
			decimal d = 0m;
			foreach (DataRow dataRow in dataTable.Rows)
			{
				d += ValueConverter.ToDecimal(dataRow[StringTable.ains(1115030427)]);
			}
			decimal d2 = 0m;
			decimal d3 = 0m;
			foreach (DataRow dataRow2 in dataTable.Rows)
			{
				d3 = ValueConverter.ToDecimal(dataRow2[StringTable.ains(1115030427)]);
				try
				{
					if (d != 0m)
					{
						d2 = d3 / d * 100m;
					}
					dataRow2[StringTable.ains(1115088013)] = d2;
				}
				catch (Exception)
				{
					d2 = 0m;
				}
			}
			this.reportData.Tables.Add(dataTable);
		}
	}
	
	private void LoadHeaderTable()
	{
		DataTable value = null;
		EntryTable entryTable = new EntryTable();
		// The period text formats both dates the same way between fixed pieces of text, using the
		// range read by ReadDateRange.
		string value2 = StringTable.ains(1114687390) + this.dateFrom.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + this.dateTo.ToString(StringTable.ains(1114852590));
		// The store name comes from the report-specific setting when that is enabled, otherwise
		// from the cached setting.
		if (AppSettings.UseReportStoreName)
		{
			entryTable.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
		}
		else
		{
			entryTable.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
		}
		// When UseReportMerchantFields is false, an extra field, 1114686571, is filled that the other branch leaves
		// unset.
		if (AppSettings.UseReportMerchantFields)
		{
			entryTable.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
			entryTable.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
			entryTable.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
		}
		else
		{
			entryTable.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
			entryTable.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
			entryTable.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
			entryTable.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
		}
		// These two fields and the period text are set the same way whichever branch ran above.
		entryTable.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
		entryTable.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
		entryTable.UpdateField(StringTable.ains(1114686718), value2);
		// The header table is added after the query table, so it is present even when the query
		// adds nothing.
		value = entryTable.GetTable();
		this.reportData.Tables.Add(value);
	}
	
	/// <summary>
	/// Each run reads the dates, clears the previous tables, and loads query data only for the two
	/// recognised report names, which share the same query. It always adds the header table.
	/// </summary>
	private void PrepareReportData(string reportName)
	{
		this.ReadDateRange();
		this.reportData.Tables.Clear();
		if (reportName == StringTable.ains(1115030422))
		{
			this.LoadReportData(this.BuildQuery());
		}
		else if (reportName == StringTable.ains(1115030463))
		{
			this.LoadReportData(this.BuildQuery());
		}
		this.LoadHeaderTable();
	}
	
	private void OnFormLoad(object sender, System.EventArgs e)
	{
		this.InitializeFilters();
	}
	
	private void OnReportEdited(object sender, System.EventArgs e)
	{
		// The path is read before the data is rebuilt. The three list handlers differ only in the
		// ControlBinder call: the report window here, printing for Opened, the preview for Chosen.
		string reportPath = this.reportList.GetFullSelectedPath();
		this.PrepareReportData(this.reportList.GetSelectedValue());
		ControlBinder.ShowReportWindow(reportPath, this.reportData);
	}
	
	private void OnCancelled(object sender, System.EventArgs e)
	{
		base.Close();
	}
	
	private void OnReportOpened(object sender, System.EventArgs e)
	{
		string reportPath = this.reportList.GetFullSelectedPath();
		this.PrepareReportData(this.reportList.GetSelectedValue());
		ControlBinder.PrintReport(reportPath, this.reportData);
	}
	
	private void OnReportChosen(object sender, System.EventArgs e)
	{
		string reportPath = this.reportList.GetFullSelectedPath();
		this.PrepareReportData(this.reportList.GetSelectedValue());
		ControlBinder.ShowPreviewWindow(reportPath, this.reportData);
	}
	
	private void OnTypeChanged(object sender, System.EventArgs e)
	{
	}
	
	private void OnCloseClick(object sender, System.EventArgs e)
	{
		base.Close();
	}
	
	protected override void Dispose(bool disposing)
	{
		// components holds the image collection. The child controls are disposed through the
		// form's Controls by the base call.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Several designer defaults here are overridden later. InitializeFilters replaces the report
	/// list's empty database path, owner and folder and the spin's maximum of 100; it runs from the
	/// Load handler wired near the end.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm24));
		this.filterGroup = new System.Windows.Forms.GroupBox();
		this.lfrLabel = new DevExpress.XtraEditors.LabelControl();
		this.lfrCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.lfnLabel = new DevExpress.XtraEditors.LabelControl();
		this.lfnCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.percentLabel = new DevExpress.XtraEditors.LabelControl();
		this.topCountSpin = new DevExpress.XtraEditors.SpinEdit();
		this.topCountLabel = new DevExpress.XtraEditors.LabelControl();
		this.typeLabel = new DevExpress.XtraEditors.LabelControl();
		this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.dateToEdit = new DevExpress.XtraEditors.DateEdit();
		this.dateFromEdit = new DevExpress.XtraEditors.DateEdit();
		this.dateFromLabel = new DevExpress.XtraEditors.LabelControl();
		this.dateToLabel = new DevExpress.XtraEditors.LabelControl();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.reportList = new ImageListEditor();
		this.filterGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.lfrCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.lfnCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.topCountSpin.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.typeCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateToEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateFromEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).BeginInit();
		base.SuspendLayout();
		this.filterGroup.Controls.Add(this.lfrLabel);
		this.filterGroup.Controls.Add(this.lfrCombo);
		this.filterGroup.Controls.Add(this.lfnLabel);
		this.filterGroup.Controls.Add(this.lfnCombo);
		this.filterGroup.Controls.Add(this.percentLabel);
		this.filterGroup.Controls.Add(this.topCountSpin);
		this.filterGroup.Controls.Add(this.topCountLabel);
		this.filterGroup.Controls.Add(this.typeLabel);
		this.filterGroup.Controls.Add(this.typeCombo);
		this.filterGroup.Controls.Add(this.dateToEdit);
		this.filterGroup.Controls.Add(this.dateFromEdit);
		this.filterGroup.Controls.Add(this.dateFromLabel);
		this.filterGroup.Controls.Add(this.dateToLabel);
		this.filterGroup.Location = new System.Drawing.Point(12, 13);
		this.filterGroup.Name = StringTable.ains(1115079426);
		this.filterGroup.Size = new System.Drawing.Size(422, 313);
		this.filterGroup.TabIndex = 0;
		this.filterGroup.TabStop = false;
		this.lfrLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lfrLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lfrLabel.Location = new System.Drawing.Point(7, 79);
		this.lfrLabel.Name = StringTable.ains(1114676699);
		this.lfrLabel.Size = new System.Drawing.Size(70, 13);
		this.lfrLabel.TabIndex = 136;
		this.lfrLabel.Text = StringTable.ains(1114735704);
		this.lfrCombo.Location = new System.Drawing.Point(80, 76);
		this.lfrCombo.Name = StringTable.ains(1114735702);
		this.lfrCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.lfrCombo.Size = new System.Drawing.Size(123, 20);
		this.lfrCombo.TabIndex = 137;
		this.lfnLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lfnLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lfnLabel.Location = new System.Drawing.Point(7, 53);
		this.lfnLabel.Name = StringTable.ains(1114686650);
		this.lfnLabel.Size = new System.Drawing.Size(70, 13);
		this.lfnLabel.TabIndex = 134;
		this.lfnLabel.Text = StringTable.ains(1114641871);
		this.lfnCombo.Location = new System.Drawing.Point(80, 50);
		this.lfnCombo.Name = StringTable.ains(1114700666);
		this.lfnCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.lfnCombo.Size = new System.Drawing.Size(123, 20);
		this.lfnCombo.TabIndex = 135;
		this.percentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.percentLabel.Location = new System.Drawing.Point(143, 208);
		this.percentLabel.Name = StringTable.ains(1114684504);
		this.percentLabel.Size = new System.Drawing.Size(70, 13);
		this.percentLabel.TabIndex = 133;
		this.percentLabel.Text = StringTable.ains(1115029592);
		this.topCountSpin.EditValue = new decimal(new int[]
		{
			10,
			0,
			0,
			0
		});
		this.topCountSpin.Location = new System.Drawing.Point(80, 205);
		this.topCountSpin.Name = StringTable.ains(1115029590);
		this.topCountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.topCountSpin.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
		this.topCountSpin.Properties.Mask.EditMask = StringTable.ains(1114642796);
		this.topCountSpin.Properties.MaxLength = 3;
		this.topCountSpin.Properties.MaxValue = new decimal(new int[]
		{
			100,
			0,
			0,
			0
		});
		this.topCountSpin.Properties.MinValue = new decimal(new int[]
		{
			3,
			0,
			0,
			0
		});
		this.topCountSpin.Size = new System.Drawing.Size(57, 20);
		this.topCountSpin.TabIndex = 131;
		this.topCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.topCountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.topCountLabel.Location = new System.Drawing.Point(7, 208);
		this.topCountLabel.Name = StringTable.ains(1114676483);
		this.topCountLabel.Size = new System.Drawing.Size(70, 13);
		this.topCountLabel.TabIndex = 132;
		this.topCountLabel.Text = StringTable.ains(1114700767);
		this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.typeLabel.Location = new System.Drawing.Point(7, 234);
		this.typeLabel.Name = StringTable.ains(1114778928);
		this.typeLabel.Size = new System.Drawing.Size(70, 13);
		this.typeLabel.TabIndex = 30;
		this.typeLabel.Text = StringTable.ains(1115089327);
		this.typeCombo.Location = new System.Drawing.Point(80, 231);
		this.typeCombo.Name = StringTable.ains(1115021072);
		this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		this.typeCombo.Size = new System.Drawing.Size(123, 20);
		this.typeCombo.TabIndex = 31;
		this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
		this.dateToEdit.EditValue = null;
		this.dateToEdit.Location = new System.Drawing.Point(271, 24);
		this.dateToEdit.Name = StringTable.ains(1114686818);
		this.dateToEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.dateToEdit.Properties.ValidateOnEnterKey = true;
		this.dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.dateToEdit.Size = new System.Drawing.Size(123, 20);
		this.dateToEdit.TabIndex = 3;
		this.dateFromEdit.EditValue = null;
		this.dateFromEdit.Location = new System.Drawing.Point(80, 24);
		this.dateFromEdit.Name = StringTable.ains(1114686740);
		this.dateFromEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.dateFromEdit.Properties.ValidateOnEnterKey = true;
		this.dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.dateFromEdit.Size = new System.Drawing.Size(123, 20);
		this.dateFromEdit.TabIndex = 1;
		this.dateFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.dateFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.dateFromLabel.Location = new System.Drawing.Point(7, 27);
		this.dateFromLabel.Name = StringTable.ains(1114685316);
		this.dateFromLabel.Size = new System.Drawing.Size(70, 13);
		this.dateFromLabel.TabIndex = 0;
		this.dateFromLabel.Text = StringTable.ains(1114686639);
		this.dateToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.dateToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.dateToLabel.Location = new System.Drawing.Point(234, 27);
		this.dateToLabel.Name = StringTable.ains(1114685431);
		this.dateToLabel.Size = new System.Drawing.Size(34, 13);
		this.dateToLabel.TabIndex = 2;
		this.dateToLabel.Text = StringTable.ains(1114686796);
		this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
		this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject(StringTable.ains(1114677190));
		this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
		this.reportList.SetEditEnabled(true);
		this.reportList.SetActionsEnabled(true);
		this.reportList.SetDatabasePath(string.Empty);
		this.reportList.SetOwner(string.Empty);
		this.reportList.Location = new System.Drawing.Point(440, 21);
		this.reportList.Name = StringTable.ains(1115092792);
		this.reportList.SetSeparator(StringTable.ains(1114677127));
		this.reportList.Size = new System.Drawing.Size(445, 305);
		this.reportList.SetSelectedFolder(string.Empty);
		this.reportList.SetKind(StringTable.ains(1114673178));
		this.reportList.TabIndex = 121;
		this.reportList.AddChosenHandler(new System.EventHandler(this.OnReportChosen));
		this.reportList.AddOpenedHandler(new System.EventHandler(this.OnReportOpened));
		this.reportList.AddEditedHandler(new System.EventHandler(this.OnReportEdited));
		this.reportList.AddCancelledHandler(new System.EventHandler(this.OnCancelled));
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(897, 351);
		base.Controls.Add(this.reportList);
		base.Controls.Add(this.filterGroup);
		base.Name = StringTable.ains(1115029571);
		this.Text = StringTable.ains(1115029614);
		base.Load += new System.EventHandler(this.OnFormLoad);
		this.filterGroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.lfrCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.lfnCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.topCountSpin.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.typeCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateToEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateFromEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).EndInit();
		base.ResumeLayout(false);
	}
}
