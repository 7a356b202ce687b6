/*
 * Builds report data from filter controls and hands it, with a report file picked in an image-list
 * editor, to a viewer, printer or preview window. On load, the lookups, the type combo and the
 * editor are set up. When the editor raises chosen, opened or edited, the matching handler calls
 * PrepareReport. PrepareReport refreshes the period from the date editor, clears the shared
 * DataSet and picks one of six query builders by report name. LoadQueryData runs that query with
 * the period and lookup values as parameters, and AddHeaderTable then appends a table of store and
 * merchant fields. The filled DataSet goes to the output call with the selected file path.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReportFilterForm6 : XtraForm
{
	private QueryRunner queryRunner;
	private AppDataService dataService;
	private PermissionChecker permissionChecker;
	private ControlBinder controlBinder;
	/// <summary>
	/// Set together by RefreshPeriod from the month range of the chosen date. Only periodStart
	/// reaches the query; periodEnd is only shown in the period label.
	/// </summary>
	private DateTime periodStart;
	private DateTime periodEnd;
	/// <summary>
	/// Holds the date editor's value after RefreshPeriod. LoadQueryData moves it to the last
	/// millisecond of that day, so it differs between the query step and the header step.
	/// </summary>
	private DateTime selectedDate;
	private PriceCalculator3 priceCalculator;
	private System.ComponentModel.IContainer components;
	private GroupBox filterGroup;
	private DateEdit dateEdit;
	private LabelControl dateLabel;
	private LabelControl fromLabel;
	private SimpleButton fromLookupButton;
	private LookUpEdit fromLookUp;
	private ImageCollection imageCollection;
	private LabelControl toLabel;
	private SimpleButton toLookupButton;
	private LookUpEdit toLookUp;
	private LabelControl periodLabel;
	private LookUpEdit groupLookUp;
	private LabelControl groupLabel;
	private LookUpEdit categoryLookUp;
	private LabelControl categoryLabel;
	private ImageListEditor exportEditor;
	private LabelControl typeLabel;
	private ComboBoxEdit typeCombo;
	private ComboBoxEdit nameCombo;
	private LabelControl nameLabel;
	/// <summary>
	/// One DataSet reused for every report. PrepareReport clears its tables before each load.
	/// </summary>
	private DataSet reportData = new DataSet(StringTable.ains(1114684547));
	private UserSettings userSettings = new UserSettings();
	/// <summary>
	/// Passed to the editor through SetOwner during InitializeFilters.
	/// </summary>
	private string ownerKey = StringTable.ains(1115179630);
	/// <summary>
	/// Creates the query, data, price and binding helpers on the shared connection, then reads user
	/// settings. Control setup happens earlier in InitializeComponent, and filter setup waits for
	/// the Load event.
	/// </summary>
	public ReportFilterForm6()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Connection);
		this.dataService = new AppDataService(ConfigValues.Connection);
		this.permissionChecker = new PermissionChecker();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Connection);
		this.controlBinder = new ControlBinder();
		this.userSettings.Read();
	}
	private void InitializeFilters()
	{
		// Setting EditValue also fires OnDateChanged through the EditValueChanged hook, so the
		// period label updates here as well as in the explicit RefreshPeriod below.
		this.selectedDate = System.DateTime.Today;
		this.dateEdit.EditValue = this.selectedDate;
		this.dataService.SetupLookUpPair(this.fromLookUp, this.toLookUp, StringTable.ains(1114840329));
		this.dataService.SetupLookUp(this.groupLookUp);
		this.dataService.SetupLookUpAlt(this.categoryLookUp);
		this.dataService.FillNamesCombo(this.nameCombo);
		// An empty group value leaves the group filter fragment out of every query until the user
		// picks one.
		this.groupLookUp.EditValue = string.Empty;
		this.RefreshPeriod();
		this.typeCombo.Properties.Items.Clear();
		this.typeCombo.Properties.Items.Add(StringTable.ains(1114643557));
		this.typeCombo.Properties.Items.Add(StringTable.ains(1115019229));
		this.typeCombo.Properties.Items.Add(StringTable.ains(1114639145));
		// The type combo is hidden, so this default (the third item, index 2) decides which query
		// parts are built, unless code elsewhere changes it.
		this.typeCombo.EditValue = StringTable.ains(1114639145);
		string path = AppSettings.GetReportDatabasePath();
		string folder = Application.StartupPath + StringTable.ains(1115147720);
		this.exportEditor.SetDatabasePath(path);
		this.exportEditor.SetOwner(this.ownerKey);
		this.exportEditor.SetSelectedFolder(folder);
		this.exportEditor.SetEditEnabled(true);
		this.exportEditor.SetActionsEnabled(true);
		this.exportEditor.SetSeparator(AppSettings.ReportFileSuffix);
		// Items are reloaded while editing and actions are still on. The two checks that follow
		// can only switch them off afterwards: either a disallowed list edit or the acll mode
		// disables both.
		this.exportEditor.ReloadItems();
		if (!AppSettings.AllowReportListEdit)
		{
			this.exportEditor.SetEditEnabled(false);
			this.exportEditor.SetActionsEnabled(false);
		}
		if (AppState.CurrentMode == AppState.LicenseLevel.acll)
		{
			this.exportEditor.SetEditEnabled(false);
			this.exportEditor.SetActionsEnabled(false);
		}
		this.exportEditor.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.exportEditor.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
		this.exportEditor.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
		// The filter group is sized to the editor's height after the size limits apply, plus 8
		// pixels.
		this.filterGroup.Height = this.exportEditor.Height + 8;
	}
	/// <summary>
	/// Reads the editor's date, asks AppSettingsCache for its month bounds and writes both bounds
	/// into the period label in the same format.
	/// </summary>
	private void RefreshPeriod()
	{
		this.selectedDate = this.dateEdit.DateTime;
		AppSettingsCache.GetMonthRange(this.selectedDate, out this.periodStart, out this.periodEnd);
		this.periodLabel.Text = StringTable.ains(1114684883) + this.periodStart.ToString(StringTable.ains(1114684926)) + StringTable.ains(1114684911) + this.periodEnd.ToString(StringTable.ains(1114684926));
	}
	/// <summary>
	/// Each of the six builders combines table codes from DocumentTypes with text from StringTable
	/// according to typeCombo.SelectedIndex. Index 0 adds the first two parts, index 1 adds the
	/// third part, and index 2 adds all three with a joining fragment before the third. Each part
	/// ends with its own filter string. With no selection (index -1), only the fixed opening and
	/// closing text remains.
	/// </summary>
	private string BuildReportQuery1()
	{
		string value = string.Empty;
		string firstTable = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
		string text = DocumentTypes.GetCode(StringTable.ains(1114870323));
		string text2 = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
		value = StringTable.ains(1115179534);
		if (this.typeCombo.SelectedIndex == 0 || this.typeCombo.SelectedIndex == 2)
		{
			value = value + StringTable.ains(1115179657) + firstTable + StringTable.ains(1115088555) + this.BuildFirstFilter();
			value = value + StringTable.ains(1115179379) + text + StringTable.ains(1115088555) + this.BuildSecondFilter();
		}
		if (this.typeCombo.SelectedIndex == 1 || this.typeCombo.SelectedIndex == 2)
		{
			// The joining fragment is added only when both the first and the third groups are
			// present, that is, for index 2.
			if (this.typeCombo.SelectedIndex == 2)
			{
				value += StringTable.ains(1115057850);
			}
			value = value + StringTable.ains(1115182854) + text2 + StringTable.ains(1115088555) + this.BuildThirdFilter();
		}
		value += StringTable.ains(1115182389);
		return value;
	}
	private string BuildReportQuery2()
	{
		string value = string.Empty;
		string firstTable = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
		string text = DocumentTypes.GetCode(StringTable.ains(1114870323));
		string text2 = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
		value = StringTable.ains(1115182482);
		if (this.typeCombo.SelectedIndex == 0 || this.typeCombo.SelectedIndex == 2)
		{
			value = value + StringTable.ains(1115181582) + firstTable + StringTable.ains(1115088555) + this.BuildFirstFilter();
			value = value + StringTable.ains(1115181229) + text + StringTable.ains(1115088555) + this.BuildSecondFilter();
		}
		if (this.typeCombo.SelectedIndex == 1 || this.typeCombo.SelectedIndex == 2)
		{
			if (this.typeCombo.SelectedIndex == 2)
			{
				value += StringTable.ains(1115057850);
			}
			value = value + StringTable.ains(1115184949) + text2 + StringTable.ains(1115088555) + this.BuildThirdFilter();
		}
		// Unlike the first builder, this one closes with three trailing fragments instead of one.
		value += StringTable.ains(1115171330);
		value += StringTable.ains(1115184540);
		value += StringTable.ains(1115171577);
		return value;
	}
	/// <summary>
	/// Has no opening or closing text, so with no type selected it returns an empty string.
	/// </summary>
	private string BuildReportQuery3()
	{
		string value = string.Empty;
		string firstTable = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
		string text = DocumentTypes.GetCode(StringTable.ains(1114870323));
		string text2 = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
		if (this.typeCombo.SelectedIndex == 0 || this.typeCombo.SelectedIndex == 2)
		{
			value = value + StringTable.ains(1115181582) + firstTable + StringTable.ains(1115088555) + this.BuildFirstFilter();
			value = value + StringTable.ains(1115183703) + text + StringTable.ains(1115088555) + this.BuildSecondFilter();
		}
		if (this.typeCombo.SelectedIndex == 1 || this.typeCombo.SelectedIndex == 2)
		{
			if (this.typeCombo.SelectedIndex == 2)
			{
				value += StringTable.ains(1115057850);
			}
			value = value + StringTable.ains(1115183312) + text2 + StringTable.ains(1115088555) + this.BuildThirdFilter();
		}
		return value;
	}
	private string BuildReportQuery4()
	{
		string value = string.Empty;
		string firstTable = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
		string text = DocumentTypes.GetCode(StringTable.ains(1114870323));
		string text2 = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
		value = StringTable.ains(1115186821);
		if (this.typeCombo.SelectedIndex == 0 || this.typeCombo.SelectedIndex == 2)
		{
			value = value + StringTable.ains(1115186997) + firstTable + StringTable.ains(1115088555) + this.BuildFirstFilter();
			// Builders 4 to 6 also put the joining fragment between the first and second parts,
			// not only before the third.
			value += StringTable.ains(1115057850);
			value = value + StringTable.ains(1115186611) + text + StringTable.ains(1115088555) + this.BuildSecondFilter();
		}
		if (this.typeCombo.SelectedIndex == 1 || this.typeCombo.SelectedIndex == 2)
		{
			if (this.typeCombo.SelectedIndex == 2)
			{
				value += StringTable.ains(1115057850);
			}
			value = value + StringTable.ains(1115185260) + text2 + StringTable.ains(1115088555) + this.BuildThirdFilter();
		}
		value += StringTable.ains(1115188784);
		return value;
	}
	private string BuildReportQuery5()
	{
		string value = string.Empty;
		string firstTable = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
		string text = DocumentTypes.GetCode(StringTable.ains(1114870323));
		string text2 = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
		value = StringTable.ains(1115188865);
		if (this.typeCombo.SelectedIndex == 0 || this.typeCombo.SelectedIndex == 2)
		{
			value = value + StringTable.ains(1115189025) + firstTable + StringTable.ains(1115088555) + this.BuildFirstFilter();
			value += StringTable.ains(1115057850);
			value = value + StringTable.ains(1115187811) + text + StringTable.ains(1115088555) + this.BuildSecondFilter();
		}
		if (this.typeCombo.SelectedIndex == 1 || this.typeCombo.SelectedIndex == 2)
		{
			if (this.typeCombo.SelectedIndex == 2)
			{
				value += StringTable.ains(1115057850);
			}
			value = value + StringTable.ains(1115187550) + text2 + StringTable.ains(1115088555) + this.BuildThirdFilter();
		}
		value += StringTable.ains(1115191210);
		return value;
	}
	/// <summary>
	/// Assigns the first part with "=" rather than appending, so the result starts directly with
	/// that part.
	/// </summary>
	private string BuildReportQuery6()
	{
		string value = string.Empty;
		string firstTable = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
		string text = DocumentTypes.GetCode(StringTable.ains(1114870323));
		string text2 = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
		if (this.typeCombo.SelectedIndex == 0 || this.typeCombo.SelectedIndex == 2)
		{
			value = StringTable.ains(1115190317) + firstTable + StringTable.ains(1115088555) + this.BuildFirstFilter();
			value += StringTable.ains(1115057850);
			value = value + StringTable.ains(1115190114) + text + StringTable.ains(1115088555) + this.BuildSecondFilter();
		}
		if (this.typeCombo.SelectedIndex == 1 || this.typeCombo.SelectedIndex == 2)
		{
			if (this.typeCombo.SelectedIndex == 2)
			{
				value += StringTable.ains(1115057850);
			}
			value = value + StringTable.ains(1115189648) + text2 + StringTable.ains(1115088555) + this.BuildThirdFilter();
		}
		return value;
	}
	/// <summary>
	/// Adds the range fragment only when both the from and the to lookups show text; one side alone
	/// adds nothing. Group and category fragments are added on their own. For example, from and to
	/// set with category blank gives range plus group fragments, if a group is set. The three
	/// filter builders differ only in the range fragment.
	/// </summary>
	private string BuildFirstFilter()
	{
		string text = string.Empty;
		if (!this.fromLookUp.Text.Trim().Equals(string.Empty) && !this.toLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115192344);
		}
		if (!this.groupLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115123340);
		}
		if (!this.categoryLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115123365);
		}
		return text;
	}
	private string BuildSecondFilter()
	{
		string text = string.Empty;
		if (!this.fromLookUp.Text.Trim().Equals(string.Empty) && !this.toLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115192357);
		}
		if (!this.groupLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115123340);
		}
		if (!this.categoryLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115123365);
		}
		return text;
	}
	private string BuildThirdFilter()
	{
		string text = string.Empty;
		if (!this.fromLookUp.Text.Trim().Equals(string.Empty) && !this.toLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115192548);
		}
		if (!this.groupLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115123340);
		}
		if (!this.categoryLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.ains(1115123365);
		}
		return text;
	}
	/// <summary>
	/// All seven parameters are always added, whether or not the filter builders put a matching
	/// fragment into the text, so the query receives every lookup value even when it is empty.
	/// </summary>
	private void LoadQueryData(string query)
	{
		DataTable dataTable;
		string sql = string.Empty;
		sql = query;
		// Turns the chosen day into its last millisecond (midnight becomes 23:59:59.999), so the
		// upper bound covers that whole day. RefreshPeriod must run first, or repeated calls would
		// push the date forward a day each time.
		this.selectedDate = this.selectedDate.AddDays(1.0).AddMilliseconds(-1.0);
		this.queryRunner.SetSql(sql);
		this.queryRunner.AddParameter(StringTable.ains(1114976986), this.periodStart);
		this.queryRunner.AddParameter(StringTable.ains(1115006475), this.selectedDate);
		this.queryRunner.AddParameter(StringTable.ains(1115087926), this.fromLookUp.EditValue);
		this.queryRunner.AddParameter(StringTable.ains(1115087908), this.toLookUp.EditValue);
		this.queryRunner.AddParameter(StringTable.ains(1115123568), this.groupLookUp.EditValue);
		this.queryRunner.AddParameter(StringTable.ains(1115123563), this.categoryLookUp.EditValue);
		this.queryRunner.AddParameter(StringTable.ains(1115215735), this.nameCombo.EditValue);
		dataTable = null;
		// A positive result from Query is treated as failure, and no data table is added.
		// PrepareReport still appends the header table, so the report gets header data only.
		if (this.queryRunner.Query(StringTable.ains(1114982213), ref dataTable, true) > 0)
		{
			return;
		}
		this.reportData.Tables.Add(dataTable);
	}
	/// <summary>
	/// Fills an EntryTable from fixed AppSettings values when their flags are on, and from
	/// AppSettingsCache otherwise. The cached branch writes one extra field that the fixed-merchant
	/// branch leaves unset. Two cached fields and a date line built from selectedDate are always
	/// added.
	/// </summary>
	private void AddHeaderTable()
	{
		DataTable dataTable = null;
		EntryTable entryTable = new EntryTable();
		string expression = StringTable.ains(1115082265) + this.selectedDate.ToString(StringTable.ains(1114852590));
		if (AppSettings.UseReportStoreName)
		{
			entryTable.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
		}
		else
		{
			entryTable.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
		}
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
		entryTable.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
		entryTable.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
		entryTable.UpdateField(StringTable.ains(1114686718), expression);
		dataTable = entryTable.GetTable();
		this.reportData.Tables.Add(dataTable);
	}
	/// <summary>
	/// The order matters: RefreshPeriod resets selectedDate and the period before the query uses
	/// them. An unmatched report name skips every query, so the DataSet then holds only the header
	/// table.
	/// </summary>
	private void PrepareReport(string reportName)
	{
		this.RefreshPeriod();
		this.reportData.Tables.Clear();
		if (reportName == StringTable.ains(1115192486))
		{
			this.LoadQueryData(this.BuildReportQuery1());
		}
		else if (reportName == StringTable.ains(1115192650))
		{
			this.LoadQueryData(this.BuildReportQuery2());
		}
		else if (reportName == StringTable.ains(1115192689))
		{
			this.LoadQueryData(this.BuildReportQuery3());
		}
		else if (reportName == StringTable.ains(1115192603))
		{
			this.LoadQueryData(this.BuildReportQuery4());
		}
		else if (reportName == StringTable.ains(1115192578))
		{
			this.LoadQueryData(this.BuildReportQuery5());
		}
		else if (reportName == StringTable.ains(1115192620))
		{
			this.LoadQueryData(this.BuildReportQuery6());
		}
		this.AddHeaderTable();
	}
	private void OnFormLoad(object sender, System.EventArgs e)
	{
		this.InitializeFilters();
	}
	private void OnCloseButtonClick(object sender, System.EventArgs e)
	{
		base.Close();
	}
	/// <summary>
	/// Lets the binder set the from value, then copies it to the to lookup, so a single pick gives
	/// a one-item range. The to lookup can then be widened separately.
	/// </summary>
	private void OnFromButtonClick(object sender, System.EventArgs e)
	{
		this.controlBinder.BindSecondLookupValue(this.fromLookUp);
		this.toLookUp.EditValue = this.fromLookUp.EditValue;
	}
	/// <summary>
	/// Any change to from overwrites to, so from must be chosen before to for a real range.
	/// </summary>
	private void OnFromLookUpChanged(object sender, System.EventArgs e)
	{
		this.toLookUp.EditValue = this.fromLookUp.EditValue;
	}
	private void OnToButtonClick(object sender, System.EventArgs e)
	{
		this.controlBinder.BindSecondLookupValue(this.toLookUp);
	}
	private void OnDateChanged(object sender, System.EventArgs e)
	{
		this.RefreshPeriod();
	}
	private void OnEditorCancelled(object sender, System.EventArgs e)
	{
		base.Close();
	}
	/// <summary>
	/// The path is read before PrepareReport. The opened and chosen handlers follow the same steps
	/// but send the data to PrintReport and ShowPreviewWindow instead.
	/// </summary>
	private void OnEditorEdited(object sender, System.EventArgs e)
	{
		string reportPath = this.exportEditor.GetFullSelectedPath();
		this.PrepareReport(this.exportEditor.GetSelectedValue());
		ControlBinder.ShowReportWindow(reportPath, this.reportData);
	}
	private void OnEditorOpened(object sender, System.EventArgs e)
	{
		string reportPath = this.exportEditor.GetFullSelectedPath();
		this.PrepareReport(this.exportEditor.GetSelectedValue());
		ControlBinder.PrintReport(reportPath, this.reportData);
	}
	private void OnEditorChosen(object sender, System.EventArgs e)
	{
		string reportPath = this.exportEditor.GetFullSelectedPath();
		this.PrepareReport(this.exportEditor.GetSelectedValue());
		ControlBinder.ShowPreviewWindow(reportPath, this.reportData);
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
	/// Designer layout. The type combo, name combo and their labels are created hidden, so their
	/// values come only from code. Date and from-lookup changes, both lookup buttons, the four
	/// editor events and Load are hooked to the handlers above.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm6));
		this.filterGroup = new GroupBox();
		this.nameCombo = new ComboBoxEdit();
		this.typeLabel = new LabelControl();
		this.typeCombo = new ComboBoxEdit();
		this.categoryLookUp = new LookUpEdit();
		this.categoryLabel = new LabelControl();
		this.groupLookUp = new LookUpEdit();
		this.groupLabel = new LabelControl();
		this.periodLabel = new LabelControl();
		this.toLabel = new LabelControl();
		this.toLookupButton = new SimpleButton();
		this.toLookUp = new LookUpEdit();
		this.fromLookupButton = new SimpleButton();
		this.fromLookUp = new LookUpEdit();
		this.fromLabel = new LabelControl();
		this.dateEdit = new DateEdit();
		this.dateLabel = new LabelControl();
		this.imageCollection = new ImageCollection(this.components);
		this.exportEditor = new ImageListEditor();
		this.nameLabel = new LabelControl();
		this.filterGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.nameCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.typeCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.categoryLookUp.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.groupLookUp.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.toLookUp.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.fromLookUp.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).BeginInit();
		base.SuspendLayout();
		this.filterGroup.Controls.Add(this.nameLabel);
		this.filterGroup.Controls.Add(this.nameCombo);
		this.filterGroup.Controls.Add(this.typeLabel);
		this.filterGroup.Controls.Add(this.typeCombo);
		this.filterGroup.Controls.Add(this.categoryLookUp);
		this.filterGroup.Controls.Add(this.categoryLabel);
		this.filterGroup.Controls.Add(this.groupLookUp);
		this.filterGroup.Controls.Add(this.groupLabel);
		this.filterGroup.Controls.Add(this.periodLabel);
		this.filterGroup.Controls.Add(this.toLabel);
		this.filterGroup.Controls.Add(this.toLookupButton);
		this.filterGroup.Controls.Add(this.toLookUp);
		this.filterGroup.Controls.Add(this.fromLookupButton);
		this.filterGroup.Controls.Add(this.fromLookUp);
		this.filterGroup.Controls.Add(this.fromLabel);
		this.filterGroup.Controls.Add(this.dateEdit);
		this.filterGroup.Controls.Add(this.dateLabel);
		this.filterGroup.Location = new System.Drawing.Point(12, 13);
		this.filterGroup.Name = StringTable.ains(1115079426);
		this.filterGroup.Size = new System.Drawing.Size(435, 313);
		this.filterGroup.TabIndex = 0;
		this.filterGroup.TabStop = false;
		this.nameCombo.Location = new System.Drawing.Point(271, 220);
		this.nameCombo.Name = StringTable.ains(1114842938);
		this.nameCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.nameCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.nameCombo.Properties.ValidateOnEnterKey = true;
		this.nameCombo.Size = new System.Drawing.Size(123, 20);
		this.nameCombo.TabIndex = 14;
		this.nameCombo.Visible = false;
		this.typeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.typeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.typeLabel.Location = new System.Drawing.Point(7, 223);
		this.typeLabel.Name = StringTable.ains(1114685431);
		this.typeLabel.Size = new System.Drawing.Size(70, 13);
		this.typeLabel.TabIndex = 15;
		this.typeLabel.Text = StringTable.ains(1115089327);
		this.typeLabel.Visible = false;
		this.typeCombo.Location = new System.Drawing.Point(80, 220);
		this.typeCombo.Name = StringTable.ains(1115060702);
		this.typeCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.typeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.typeCombo.Size = new System.Drawing.Size(123, 20);
		this.typeCombo.TabIndex = 16;
		this.typeCombo.Visible = false;
		this.categoryLookUp.EditValue = string.Empty;
		this.categoryLookUp.Location = new System.Drawing.Point(80, 138);
		this.categoryLookUp.Name = StringTable.ains(1114842823);
		this.categoryLookUp.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.categoryLookUp.Properties.NullText = string.Empty;
		this.categoryLookUp.Size = new System.Drawing.Size(123, 20);
		this.categoryLookUp.TabIndex = 12;
		this.categoryLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.categoryLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.categoryLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.categoryLabel.Location = new System.Drawing.Point(7, 141);
		this.categoryLabel.Name = StringTable.ains(1114676699);
		this.categoryLabel.Size = new System.Drawing.Size(70, 13);
		this.categoryLabel.TabIndex = 11;
		this.categoryLabel.Text = StringTable.ains(1115089343);
		this.groupLookUp.EditValue = string.Empty;
		this.groupLookUp.Location = new System.Drawing.Point(80, 110);
		this.groupLookUp.Name = StringTable.ains(1114842778);
		this.groupLookUp.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.groupLookUp.Properties.NullText = string.Empty;
		this.groupLookUp.Size = new System.Drawing.Size(123, 20);
		this.groupLookUp.TabIndex = 10;
		this.groupLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.groupLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.groupLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.groupLabel.Location = new System.Drawing.Point(7, 113);
		this.groupLabel.Name = StringTable.ains(1114684504);
		this.groupLabel.Size = new System.Drawing.Size(70, 13);
		this.groupLabel.TabIndex = 9;
		this.groupLabel.Text = StringTable.ains(1114842762);
		this.periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.periodLabel.Location = new System.Drawing.Point(80, 50);
		this.periodLabel.Name = StringTable.ains(1114686790);
		this.periodLabel.Size = new System.Drawing.Size(343, 13);
		this.periodLabel.TabIndex = 2;
		this.periodLabel.Text = StringTable.ains(1114678098);
		this.toLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.toLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.toLabel.Location = new System.Drawing.Point(234, 85);
		this.toLabel.Name = StringTable.ains(1114685154);
		this.toLabel.Size = new System.Drawing.Size(34, 13);
		this.toLabel.TabIndex = 6;
		this.toLabel.Text = StringTable.ains(1114686796);
		this.toLookupButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115060621));
		this.toLookupButton.ImageLocation = ImageLocation.MiddleCenter;
		this.toLookupButton.Location = new System.Drawing.Point(397, 81);
		this.toLookupButton.Name = StringTable.ains(1115060660);
		this.toLookupButton.Size = new System.Drawing.Size(26, 23);
		this.toLookupButton.TabIndex = 8;
		this.toLookupButton.Click += new System.EventHandler(this.OnToButtonClick);
		this.toLookUp.Location = new System.Drawing.Point(271, 82);
		this.toLookUp.Name = StringTable.ains(1115036435);
		this.toLookUp.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.toLookUp.Properties.NullText = string.Empty;
		this.toLookUp.Size = new System.Drawing.Size(123, 20);
		this.toLookUp.TabIndex = 7;
		this.fromLookupButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114980906));
		this.fromLookupButton.ImageLocation = ImageLocation.MiddleCenter;
		this.fromLookupButton.Location = new System.Drawing.Point(206, 81);
		this.fromLookupButton.Name = StringTable.ains(1114981073);
		this.fromLookupButton.Size = new System.Drawing.Size(26, 23);
		this.fromLookupButton.TabIndex = 5;
		this.fromLookupButton.Click += new System.EventHandler(this.OnFromButtonClick);
		this.fromLookUp.Location = new System.Drawing.Point(80, 82);
		this.fromLookUp.Name = StringTable.ains(1114981058);
		this.fromLookUp.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.fromLookUp.Properties.NullText = string.Empty;
		this.fromLookUp.Size = new System.Drawing.Size(123, 20);
		this.fromLookUp.TabIndex = 4;
		this.fromLookUp.EditValueChanged += new System.EventHandler(this.OnFromLookUpChanged);
		this.fromLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.fromLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.fromLabel.Location = new System.Drawing.Point(7, 86);
		this.fromLabel.Name = StringTable.ains(1114676483);
		this.fromLabel.Size = new System.Drawing.Size(70, 13);
		this.fromLabel.TabIndex = 3;
		this.fromLabel.Text = StringTable.ains(1114842844);
		this.dateEdit.EditValue = null;
		this.dateEdit.Location = new System.Drawing.Point(80, 24);
		this.dateEdit.Name = StringTable.ains(1114686818);
		this.dateEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.dateEdit.Properties.ValidateOnEnterKey = true;
		this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.dateEdit.Size = new System.Drawing.Size(123, 20);
		this.dateEdit.TabIndex = 1;
		this.dateEdit.EditValueChanged += new System.EventHandler(this.OnDateChanged);
		this.dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.dateLabel.Location = new System.Drawing.Point(7, 27);
		this.dateLabel.Name = StringTable.ains(1114685316);
		this.dateLabel.Size = new System.Drawing.Size(70, 13);
		this.dateLabel.TabIndex = 0;
		this.dateLabel.Text = StringTable.ains(1115060645);
		this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.ains(1114677190));
		this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115107289));
		this.exportEditor.SetEditEnabled(true);
		this.exportEditor.SetActionsEnabled(true);
		this.exportEditor.SetDatabasePath(string.Empty);
		this.exportEditor.SetOwner(string.Empty);
		this.exportEditor.Location = new System.Drawing.Point(453, 21);
		this.exportEditor.Name = StringTable.ains(1115092792);
		this.exportEditor.SetSeparator(StringTable.ains(1114677127));
		this.exportEditor.Size = new System.Drawing.Size(332, 305);
		this.exportEditor.SetSelectedFolder(string.Empty);
		this.exportEditor.SetKind(StringTable.ains(1114673178));
		this.exportEditor.TabIndex = 1;
		this.exportEditor.AddChosenHandler(new System.EventHandler(this.OnEditorChosen));
		this.exportEditor.AddOpenedHandler(new System.EventHandler(this.OnEditorOpened));
		this.exportEditor.AddEditedHandler(new System.EventHandler(this.OnEditorEdited));
		this.exportEditor.AddCancelledHandler(new System.EventHandler(this.OnEditorCancelled));
		this.nameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.nameLabel.Location = new System.Drawing.Point(209, 216);
		this.nameLabel.Name = StringTable.ains(1114685097);
		this.nameLabel.Size = new System.Drawing.Size(59, 28);
		this.nameLabel.TabIndex = 17;
		this.nameLabel.Text = StringTable.ains(1115215648);
		this.nameLabel.Visible = false;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(797, 351);
		base.Controls.Add(this.exportEditor);
		base.Controls.Add(this.filterGroup);
		base.Name = StringTable.ains(1115192777);
		this.Text = StringTable.ains(1115192809);
		base.Load += new System.EventHandler(this.OnFormLoad);
		this.filterGroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.nameCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.typeCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.categoryLookUp.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.groupLookUp.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.toLookUp.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.fromLookUp.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).EndInit();
		base.ResumeLayout(false);
	}
}
