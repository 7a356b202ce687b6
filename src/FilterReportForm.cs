/*
 * Builds report data sets from a filter panel and hands them to a report selector control for
 * preview, display or printing. The user picks a date, an optional code range, group, type, name
 * and a scope, and then picks a report in the selector. The selector's events call
 * BuildReportData, which refreshes the period from the date, picks one of six SQL builders by the
 * selected report key and runs it with the filter values as parameters. It then appends a header
 * table built from settings. The shared DataSet reportData is cleared and refilled on each
 * request, so it only holds the latest report's tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class FilterReportForm : DevExpress.XtraEditors.XtraForm
{
    public FilterReportForm()
    {
        InitializeComponent();
        // Every data service gets the same ConfigValues.Session, so queries, lookups and price
        // logic all run against one session.
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        binder = new ControlBinder();
        userSettings.Read();
    }

    QueryRunner queryRunner;
    AppDataService dataService;
    PermissionChecker permissionChecker;
    ControlBinder binder;
    /// <summary>
    /// UpdatePeriod sets all three from the date editor. LoadData then moves selectedDate to the
    /// last millisecond of that day, and AddReportHeader later reads the moved value.
    /// </summary>
    DateTime monthStart, monthEnd, selectedDate;
    /// <summary>
    /// Shared between the builders and the report windows: BuildReportData clears it, LoadData adds
    /// the query table and AddReportHeader adds the header table.
    /// </summary>
    DataSet reportData = new DataSet(StringTable.ains(1114684547));
    PriceCalculator3 priceCalculator;

    /// <summary>
    /// Passed to the report selector in InitializeFilters as its owner value.
    /// </summary>
    string reportOwner = StringTable.ains(1115170363);

    UserSettings userSettings = new UserSettings();

    private IContainer components;
    private GroupBox filterGroup;
    private DateEdit dateEdit;
    private LabelControl dateLabel;
    private LabelControl fromCodeLabel;
    private SimpleButton fromCodeButton;
    private LookUpEdit fromCodeEdit;
    private ImageCollection imageCollection;
    private LabelControl toCodeLabel;
    private SimpleButton toCodeButton;
    private LookUpEdit toCodeEdit;
    private LabelControl periodLabel;
    private LookUpEdit groupEdit;
    private LabelControl groupLabel;
    private LookUpEdit typeEdit;
    private LabelControl typeLabel;
    private ImageListEditor reportPicker;
    private LabelControl scopeLabel;
    private ComboBoxEdit scopeCombo;
    private ComboBoxEdit nameCombo;
    private LabelControl nameLabel;

    /// <summary>
    /// Runs from the form's Load event, after the constructor has created the data service that
    /// fills the lookups. It seeds the date with today, so the period label and month range are
    /// valid before any report is chosen.
    /// </summary>
    private void InitializeFilters()
    {
        selectedDate = System.DateTime.Today;
        dateEdit.EditValue = selectedDate;
        // The from and to code editors are set up together as a pair, because the range filter
        // only applies when both have text.
        dataService.SetupLookUpPair(fromCodeEdit, toCodeEdit, StringTable.ains(1114699693));
        dataService.SetupLookUp(groupEdit);
        dataService.SetupLookUpAlt(typeEdit);
        dataService.FillNamesCombo(nameCombo);
        groupEdit.EditValue = String.Empty;
        // Called explicitly because the month range and label must match the seeded date even if
        // the change event has not run yet.
        UpdatePeriod();

        // The scope index controls which sources the query builders include: index 0 gives the
        // first two sources, index 1 gives the third, and index 2 gives all three.
        scopeCombo.Properties.Items.Clear();
        scopeCombo.Properties.Items.Add(StringTable.ains(1114643557));
        scopeCombo.Properties.Items.Add(StringTable.ains(1115019229));
        scopeCombo.Properties.Items.Add(StringTable.ains(1114639145));
        // The value equals the third item's text, so when the item texts differ the default scope
        // is index 2, which covers every source.
        scopeCombo.EditValue = StringTable.ains(1114639145);

        string connectionString;
        connectionString = AppSettings.GetReportDatabasePath();
        string reportFolder = System.Windows.Forms.Application.StartupPath + StringTable.ains(1115147720);

        reportPicker.SetDatabasePath(connectionString);
        reportPicker.SetOwner(reportOwner);
        reportPicker.SetSelectedFolder(reportFolder);
        // Editing and actions are turned on first and then turned off below by either of two
        // independent conditions. If either condition holds, both stay disabled.
        reportPicker.SetEditEnabled(true);
        reportPicker.SetActionsEnabled(true);
        reportPicker.SetSeparator(AppSettings.ReportFileSuffix);
        reportPicker.ReloadItems();

        if (!AppSettings.AllowReportListEdit)
        {
            reportPicker.SetEditEnabled(false);
            reportPicker.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
        {
            reportPicker.SetEditEnabled(false);
            reportPicker.SetActionsEnabled(false);
        }

        reportPicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportPicker.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportPicker.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // Ties the filter group's height to the selector's height after the size limits are
        // applied, with an 8-pixel margin.
        filterGroup.Height = reportPicker.Height + 8;
    }

    /// <summary>
    /// Reads the date editor, asks AppSettingsCache for the month that holds it, and shows that
    /// month's first and last dates. Only monthStart reaches the query; monthEnd is used for the
    /// label alone.
    /// </summary>
    private void UpdatePeriod()
    {
        selectedDate = dateEdit.DateTime;
        AppSettingsCache.GetMonthRange(selectedDate, out monthStart, out monthEnd);
        periodLabel.Text = StringTable.ains(1114684883) + monthStart.ToString(StringTable.ains(1114684926)) + StringTable.ains(1114684911) + monthEnd.ToString(StringTable.ains(1114684926));
    }

    /// <summary>
    /// Builds the SQL from up to three source parts chosen by scope index. For index 2, a joining
    /// string goes before the third part, but nothing joins the first and second parts. There is no
    /// leading or trailing text, and any index other than 0, 1 or 2 returns an empty string.
    /// </summary>
    private string BuildSimpleQuery()
    {
        string sql = string.Empty;

        // The same three source strings are rebuilt in every query builder. The first joins two
        // document type codes with separator text; the other two each come from one code.
        string firstSource = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
        string secondSource = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string thirdSource = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        if (scopeCombo.SelectedIndex == 0 || scopeCombo.SelectedIndex == 2)
        {
            sql = sql + (StringTable.ains(1115170341) + firstSource + StringTable.ains(1115088555) + BuildPrimaryFilter());
            sql = sql + (StringTable.ains(1115169960) + secondSource + StringTable.ains(1115088555) + BuildSecondaryFilter());
        }

        if (scopeCombo.SelectedIndex == 1 || scopeCombo.SelectedIndex == 2)
        {
            if (scopeCombo.SelectedIndex == 2)
            {
                sql = sql + (StringTable.ains(1115057850));
            }
            sql = sql + (StringTable.ains(1115169564) + thirdSource + StringTable.ains(1115088555) + BuildTertiaryFilter());
        }

        return sql;
    }

    /// <summary>
    /// Has the same scope logic as BuildSimpleQuery. It uses its own opening text and its own part
    /// prefixes, and closes with three trailing fragments.
    /// </summary>
    private string BuildGroupedQuery()
    {
        string sql = string.Empty;

        string firstSource = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
        string secondSource = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string thirdSource = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        sql = StringTable.ains(1115169077);
        if (scopeCombo.SelectedIndex == 0 || scopeCombo.SelectedIndex == 2)
        {
            sql = sql + (StringTable.ains(1115170341) + firstSource + StringTable.ains(1115088555) + BuildPrimaryFilter());
            sql = sql + (StringTable.ains(1115169156) + secondSource + StringTable.ains(1115088555) + BuildSecondaryFilter());
        }

        if (scopeCombo.SelectedIndex == 1 || scopeCombo.SelectedIndex == 2)
        {
            if (scopeCombo.SelectedIndex == 2)
            {
                sql = sql + (StringTable.ains(1115057850));
            }
            sql = sql + (StringTable.ains(1115171959) + thirdSource + StringTable.ains(1115088555) + BuildTertiaryFilter());
        }

        sql = sql + StringTable.ains(1115171330);
        sql = sql + StringTable.ains(1115171370);
        sql = sql + StringTable.ains(1115171577);
        return sql;
    }

    /// <summary>
    /// Has the same scope logic, with its own opening text, part prefixes and one closing fragment.
    /// </summary>
    private string BuildSummaryQuery()
    {
        string sql = string.Empty;

        string firstSource = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
        string secondSource = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string thirdSource = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        sql = StringTable.ains(1115171555);
        if (scopeCombo.SelectedIndex == 0 || scopeCombo.SelectedIndex == 2)
        {
            sql = sql + (StringTable.ains(1115171704) + firstSource + StringTable.ains(1115088555) + BuildPrimaryFilter());
            sql = sql + (StringTable.ains(1115171079) + secondSource + StringTable.ains(1115088555) + BuildSecondaryFilter());
        }

        if (scopeCombo.SelectedIndex == 1 || scopeCombo.SelectedIndex == 2)
        {
            if (scopeCombo.SelectedIndex == 2)
            {
                sql = sql + (StringTable.ains(1115057850));
            }
            sql = sql + (StringTable.ains(1115174703) + thirdSource + StringTable.ains(1115088555) + BuildTertiaryFilter());
        }

        sql = sql + StringTable.ains(1115174195);

        return sql;
    }

    /// <summary>
    /// Unlike the simple, grouped and summary builders, this one puts the joining string between
    /// the first and second parts as well as before the third part.
    /// </summary>
    private string BuildTotalsQuery()
    {
        string sql = string.Empty;

        string firstSource = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
        string secondSource = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string thirdSource = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        sql = StringTable.ains(1115174378);
        if (scopeCombo.SelectedIndex == 0 || scopeCombo.SelectedIndex == 2)
        {
            sql = sql + (StringTable.ains(1115173492) + firstSource + StringTable.ains(1115088555) + BuildPrimaryFilter());
            sql = (sql + StringTable.ains(1115057850));
            sql = sql + (StringTable.ains(1115173065) + secondSource + StringTable.ains(1115088555) + BuildSecondaryFilter());
        }

        if (scopeCombo.SelectedIndex == 1 || scopeCombo.SelectedIndex == 2)
        {
            if (scopeCombo.SelectedIndex == 2)
            {
                sql = sql + (StringTable.ains(1115057850));
            }
            sql = sql + (StringTable.ains(1115176679) + thirdSource + StringTable.ains(1115088555) + BuildTertiaryFilter());
        }

        sql = sql + StringTable.ains(1115176064);

        return sql;
    }

    /// <summary>
    /// Has the same structure as BuildTotalsQuery: the joining string goes between every pair of
    /// parts, with its own opening text, part prefixes and closing fragment.
    /// </summary>
    private string BuildDetailQuery()
    {
        string sql = string.Empty;

        string firstSource = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
        string secondSource = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string thirdSource = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        sql = StringTable.ains(1115176299);
        if (scopeCombo.SelectedIndex == 0 || scopeCombo.SelectedIndex == 2)
        {
            sql = sql + (StringTable.ains(1115176430) + firstSource + StringTable.ains(1115088555) + BuildPrimaryFilter());
            sql = sql + (StringTable.ains(1115057850));
            sql = sql + (StringTable.ains(1115174912) + secondSource + StringTable.ains(1115088555) + BuildSecondaryFilter());
        }

        if (scopeCombo.SelectedIndex == 1 || scopeCombo.SelectedIndex == 2)
        {
            if (scopeCombo.SelectedIndex == 2)
            {
                sql = sql + (StringTable.ains(1115057850));
            }
            sql = sql + (StringTable.ains(1115178663) + thirdSource + StringTable.ains(1115088555) + BuildTertiaryFilter());
        }

        sql = sql + StringTable.ains(1115178389);
        return sql;
    }

    /// <summary>
    /// Has no opening or closing text; the first part is assigned directly. For scope index 1, the
    /// result is only the third part with its filter.
    /// </summary>
    private string BuildMergedQuery()
    {
        string sql = string.Empty;

        string firstSource = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114954376);
        string secondSource = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string thirdSource = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        if (scopeCombo.SelectedIndex == 0 || scopeCombo.SelectedIndex == 2)
        {
            sql = StringTable.ains(1115177580) + firstSource + StringTable.ains(1115088555) + BuildPrimaryFilter();
            sql = sql + (StringTable.ains(1115057850));
            sql = sql + (StringTable.ains(1115177111) + secondSource + StringTable.ains(1115088555) + BuildSecondaryFilter());
        }

        if (scopeCombo.SelectedIndex == 1 || scopeCombo.SelectedIndex == 2)
        {
            if (scopeCombo.SelectedIndex == 2)
            {
                sql = sql + (StringTable.ains(1115057850));
            }
            sql = sql + (StringTable.ains(1115180904) + thirdSource + StringTable.ains(1115088555) + BuildTertiaryFilter());
        }
        return sql;
    }

    /// <summary>
    /// Adds one fragment for each filter control whose trimmed text is not empty. For example, with
    /// both codes set and only the name filled, it returns the range fragment followed by the name
    /// fragment. The range fragment needs both code editors to have text.
    /// </summary>
    private string BuildPrimaryFilter()
    {
        string filter = string.Empty;

        if (!fromCodeEdit.Text.Trim().Equals(string.Empty) && !toCodeEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115088738);
        }
        if (!groupEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115123340);
        }
        if (!typeEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115123365);
        }
        if (!nameCombo.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115215517);
        }

        return filter;
    }

    /// <summary>
    /// Differs from BuildPrimaryFilter only in the range fragment; the group, type and name
    /// fragments are the same strings.
    /// </summary>
    private string BuildSecondaryFilter()
    {
        string filter = string.Empty;

        if (!fromCodeEdit.Text.Trim().Equals(string.Empty) && !toCodeEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115215528);
        }
        if (!groupEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115123340);
        }
        if (!typeEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115123365);
        }
        if (!nameCombo.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115215517);
        }
        return filter;
    }

    /// <summary>
    /// Again differs only in the range fragment used for the third source.
    /// </summary>
    private string BuildTertiaryFilter()
    {
        string filter = string.Empty;

        if (!fromCodeEdit.Text.Trim().Equals(string.Empty) && !toCodeEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115046741);
        }
        if (!groupEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115123340);
        }
        if (!typeEdit.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115123365);
        }
        if (!nameCombo.Text.Trim().Equals(string.Empty))
        {
            filter = filter + StringTable.ains(1115215517);
        }

        return filter;
    }

    /// <summary>
    /// Binds all seven parameters every time, even when the filter builders left out the fragments
    /// that use them.
    /// </summary>
    private void LoadData(string sql)
    {
        string strsql = string.Empty;
        strsql = sql;

        // Stretches the date to the end of its day, so a date at midnight becomes 23:59:59.999 of
        // the same day. BuildReportData calls UpdatePeriod first, so the shift never builds up
        // across runs. The query range is therefore monthStart through the end of the selected
        // day.
        selectedDate = selectedDate.AddDays(1).AddMilliseconds(-1);
        queryRunner.SetSql(strsql);
        queryRunner.AddParameter(StringTable.ains(1114976986), monthStart);
        queryRunner.AddParameter(StringTable.ains(1115006475), selectedDate);
        queryRunner.AddParameter(StringTable.ains(1115087926), fromCodeEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), toCodeEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115123568), groupEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115123563), typeEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115215735), nameCombo.EditValue);

        DataTable table = null;
        // A result above zero makes the method return without adding a table, so reportData is
        // left with only the header table that BuildReportData adds next.
        if (queryRunner.Query(StringTable.ains(1114982213), ref table, true) > 0)
        {
            return;
        }

        reportData.Tables.Add(table);
    }

    /// <summary>
    /// Collects header fields in an EntryTable and adds its table to reportData. The title uses
    /// selectedDate after LoadData has moved it to the end of the day.
    /// </summary>
    private void AddReportHeader()
    {
        DataTable table = null;
        EntryTable entries = new EntryTable();

        string title;
        title = StringTable.ains(1115082265) + selectedDate.ToString(StringTable.ains(1114852590));

        // A settings flag chooses whether the store name comes from AppSettings or from the cached
        // value store.
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // The cached branch sets one more field than the AppSettings branch: it sets four fields
        // where the other sets three.
        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));

        entries.UpdateField(StringTable.ains(1114686718), title);

        table = entries.GetTable();
        reportData.Tables.Add(table);
    }

    /// <summary>
    /// Must run UpdatePeriod before any builder, because LoadData reads monthStart and
    /// selectedDate. A report key that matches none of the six values loads no query table, and the
    /// header is still added.
    /// </summary>
    private void BuildReportData(string reportKey)
    {
        UpdatePeriod();

        reportData.Tables.Clear();
        if (reportKey == StringTable.ains(1115180324))
        {
            LoadData(BuildSummaryQuery());
        }
        else if (reportKey == StringTable.ains(1115180501))
        {
            LoadData(BuildGroupedQuery());
        }
        else if (reportKey == StringTable.ains(1115180537))
        {
            LoadData(BuildSimpleQuery());
        }
        else if (reportKey == StringTable.ains(1115180512))
        {
            LoadData(BuildTotalsQuery());
        }
        else if (reportKey == StringTable.ains(1115180436))
        {
            LoadData(BuildDetailQuery());
        }
        else if (reportKey == StringTable.ains(1115180475))
        {
            LoadData(BuildMergedQuery());
        }

        AddReportHeader();
    }

    /// <summary>
    /// Filter setup waits for Load, after the constructor has created dataService and read the user
    /// settings.
    /// </summary>
    private void FilterReportForm_Load(object sender, System.EventArgs e)
    {
        InitializeFilters();

    }

    /// <summary>
    /// After the binder fills the from code, the to code is copied from it, so the range starts as
    /// a single code.
    /// </summary>
    private void fromCodeButton_Click(object sender, System.EventArgs e)
    {
        binder.BindLookupValue(fromCodeEdit);
        toCodeEdit.EditValue = fromCodeEdit.EditValue;
    }

    /// <summary>
    /// Any change to the from code overwrites the to code. To set a wider range, the to code has to
    /// be chosen after the from code.
    /// </summary>
    private void fromCodeEdit_EditValueChanged(object sender, System.EventArgs e)
    {
        toCodeEdit.EditValue = fromCodeEdit.EditValue;
    }

    private void toCodeButton_Click(object sender, System.EventArgs e)
    {
        binder.BindLookupValue(toCodeEdit);
    }

    private void dateEdit_EditValueChanged(object sender, System.EventArgs e)
    {
        UpdatePeriod();
    }

    /// <summary>
    /// Cancelling in the report selector closes the whole form.
    /// </summary>
    private void reportPicker_Cancelled(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Each selector action reads the selected path, rebuilds reportData for the selected key, then
    /// passes both to a ControlBinder call. This action opens the report window.
    /// </summary>
    private void reportPicker_Edited(object sender, System.EventArgs e)
    {
        string reportPath = reportPicker.GetFullSelectedPath();
        BuildReportData(reportPicker.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    /// <summary>
    /// Same rebuild as the other selector actions, but the result is sent to printing.
    /// </summary>
    private void reportPicker_Opened(object sender, System.EventArgs e)
    {
        string reportPath = reportPicker.GetFullSelectedPath();
        BuildReportData(reportPicker.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportData);
    }

    /// <summary>
    /// Same rebuild, shown in a preview window.
    /// </summary>
    private void reportPicker_Chosen(object sender, System.EventArgs e)
    {
        string reportPath = reportPicker.GetFullSelectedPath();
        BuildReportData(reportPicker.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }

    /// <summary>
    /// Disposes the designer container, which owns the image collection, before the base form
    /// cleans up its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places the filter controls inside filterGroup and the report selector beside it.
    /// It wires the button, value-change, selector and Load handlers. The selector's path, owner
    /// and folder start empty here and are set for real in InitializeFilters.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterReportForm));
        filterGroup = new GroupBox();
        nameCombo = new ComboBoxEdit();
        scopeLabel = new LabelControl();
        scopeCombo = new ComboBoxEdit();
        typeEdit = new LookUpEdit();
        typeLabel = new LabelControl();
        groupEdit = new LookUpEdit();
        groupLabel = new LabelControl();
        periodLabel = new LabelControl();
        toCodeLabel = new LabelControl();
        toCodeButton = new SimpleButton();
        toCodeEdit = new LookUpEdit();
        fromCodeButton = new SimpleButton();
        fromCodeEdit = new LookUpEdit();
        fromCodeLabel = new LabelControl();
        dateEdit = new DateEdit();
        dateLabel = new LabelControl();
        imageCollection = new ImageCollection(components);
        reportPicker = new ImageListEditor();
        nameLabel = new LabelControl();
        filterGroup.SuspendLayout();
        ((ISupportInitialize)nameCombo.Properties).BeginInit();
        ((ISupportInitialize)scopeCombo.Properties).BeginInit();
        ((ISupportInitialize)typeEdit.Properties).BeginInit();
        ((ISupportInitialize)groupEdit.Properties).BeginInit();
        ((ISupportInitialize)toCodeEdit.Properties).BeginInit();
        ((ISupportInitialize)fromCodeEdit.Properties).BeginInit();
        ((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dateEdit.Properties).BeginInit();
        ((ISupportInitialize)imageCollection).BeginInit();
        SuspendLayout();

        filterGroup.Controls.Add(nameLabel);
        filterGroup.Controls.Add(nameCombo);
        filterGroup.Controls.Add(scopeLabel);
        filterGroup.Controls.Add(scopeCombo);
        filterGroup.Controls.Add(typeEdit);
        filterGroup.Controls.Add(typeLabel);
        filterGroup.Controls.Add(groupEdit);
        filterGroup.Controls.Add(groupLabel);
        filterGroup.Controls.Add(periodLabel);
        filterGroup.Controls.Add(toCodeLabel);
        filterGroup.Controls.Add(toCodeButton);
        filterGroup.Controls.Add(toCodeEdit);
        filterGroup.Controls.Add(fromCodeButton);
        filterGroup.Controls.Add(fromCodeEdit);
        filterGroup.Controls.Add(fromCodeLabel);
        filterGroup.Controls.Add(dateEdit);
        filterGroup.Controls.Add(dateLabel);
        filterGroup.Location = new Point(12, 13);
        filterGroup.Name = StringTable.ains(1115079426);
        filterGroup.Size = new Size(435, 313);
        filterGroup.TabIndex = 0;
        filterGroup.TabStop = false;

        nameCombo.Location = new Point(271, 114);
        nameCombo.Name = StringTable.ains(1114842938);
        nameCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        nameCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        nameCombo.Properties.ValidateOnEnterKey = true;
        nameCombo.Size = new Size(123, 20);
        nameCombo.TabIndex = 16;

        scopeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        scopeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        scopeLabel.Location = new Point(7, 117);
        scopeLabel.Name = StringTable.ains(1114685431);
        scopeLabel.Size = new Size(70, 13);
        scopeLabel.TabIndex = 9;
        scopeLabel.Text = StringTable.ains(1115089327);

        scopeCombo.Location = new Point(80, 114);
        scopeCombo.Name = StringTable.ains(1115060702);
        scopeCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        scopeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        scopeCombo.Size = new Size(123, 20);
        scopeCombo.TabIndex = 10;

        typeEdit.EditValue = string.Empty;
        typeEdit.Location = new Point(80, 181);
        typeEdit.Name = StringTable.ains(1114842823);
        typeEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        typeEdit.Properties.NullText = string.Empty;
        typeEdit.Size = new Size(123, 20);
        typeEdit.TabIndex = 14;

        typeLabel.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        typeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        typeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        typeLabel.Location = new Point(7, 184);
        typeLabel.Name = StringTable.ains(1114676699);
        typeLabel.Size = new Size(70, 13);
        typeLabel.TabIndex = 13;
        typeLabel.Text = StringTable.ains(1115089343);

        groupEdit.EditValue = string.Empty;
        groupEdit.Location = new Point(80, 152);
        groupEdit.Name = StringTable.ains(1114842778);
        groupEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        groupEdit.Properties.NullText = string.Empty;
        groupEdit.Size = new Size(123, 20);
        groupEdit.TabIndex = 12;

        groupLabel.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        groupLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        groupLabel.AutoSizeMode = LabelAutoSizeMode.None;
        groupLabel.Location = new Point(7, 155);
        groupLabel.Name = StringTable.ains(1114684504);
        groupLabel.Size = new Size(70, 13);
        groupLabel.TabIndex = 11;
        groupLabel.Text = StringTable.ains(1114842762);

        periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
        periodLabel.Location = new Point(80, 50);
        periodLabel.Name = StringTable.ains(1114686790);
        periodLabel.Size = new Size(343, 13);
        periodLabel.TabIndex = 2;
        periodLabel.Text = StringTable.ains(1114678098);

        toCodeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        toCodeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        toCodeLabel.Location = new Point(234, 85);
        toCodeLabel.Name = StringTable.ains(1114685154);
        toCodeLabel.Size = new Size(34, 13);
        toCodeLabel.TabIndex = 6;
        toCodeLabel.Text = StringTable.ains(1114686796);

        toCodeButton.Image = (Image)resources.GetObject(StringTable.ains(1115060621));
        toCodeButton.ImageLocation = ImageLocation.MiddleCenter;
        toCodeButton.Location = new Point(397, 81);
        toCodeButton.Name = StringTable.ains(1115060660);
        toCodeButton.Size = new Size(26, 23);
        toCodeButton.TabIndex = 8;
        toCodeButton.Click += new EventHandler(toCodeButton_Click);

        toCodeEdit.Location = new Point(271, 82);
        toCodeEdit.Name = StringTable.ains(1115036435);
        toCodeEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        toCodeEdit.Properties.NullText = string.Empty;
        toCodeEdit.Size = new Size(123, 20);
        toCodeEdit.TabIndex = 7;

        fromCodeButton.Image = (Image)resources.GetObject(StringTable.ains(1114980906));
        fromCodeButton.ImageLocation = ImageLocation.MiddleCenter;
        fromCodeButton.Location = new Point(206, 81);
        fromCodeButton.Name = StringTable.ains(1114981073);
        fromCodeButton.Size = new Size(26, 23);
        fromCodeButton.TabIndex = 5;
        fromCodeButton.Click += new EventHandler(fromCodeButton_Click);

        fromCodeEdit.Location = new Point(80, 82);
        fromCodeEdit.Name = StringTable.ains(1114981058);
        fromCodeEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        fromCodeEdit.Properties.NullText = string.Empty;
        fromCodeEdit.Size = new Size(123, 20);
        fromCodeEdit.TabIndex = 4;
        fromCodeEdit.EditValueChanged += new EventHandler(fromCodeEdit_EditValueChanged);

        fromCodeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        fromCodeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        fromCodeLabel.Location = new Point(7, 86);
        fromCodeLabel.Name = StringTable.ains(1114676483);
        fromCodeLabel.Size = new Size(70, 13);
        fromCodeLabel.TabIndex = 3;
        fromCodeLabel.Text = StringTable.ains(1114699707);

        dateEdit.EditValue = null;
        dateEdit.Location = new Point(80, 24);
        dateEdit.Name = StringTable.ains(1114686818);
        dateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEdit.Properties.ValidateOnEnterKey = true;
        dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEdit.Size = new Size(123, 20);
        dateEdit.TabIndex = 1;
        dateEdit.EditValueChanged += new EventHandler(dateEdit_EditValueChanged);

        dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateLabel.Location = new Point(7, 27);
        dateLabel.Name = StringTable.ains(1114685316);
        dateLabel.Size = new Size(70, 13);
        dateLabel.TabIndex = 0;
        dateLabel.Text = StringTable.ains(1115060645);

        imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.ains(1114677190));
        imageCollection.Images.SetKeyName(0, StringTable.ains(1115107289));

        reportPicker.SetEditEnabled(true);
        reportPicker.SetActionsEnabled(true);
        reportPicker.SetDatabasePath(string.Empty);
        reportPicker.SetOwner(string.Empty);
        reportPicker.Location = new Point(453, 21);
        reportPicker.Name = StringTable.ains(1115092792);
        reportPicker.SetSeparator(StringTable.ains(1114677127));
        reportPicker.Size = new Size(332, 305);
        reportPicker.SetSelectedFolder(string.Empty);
        reportPicker.SetKind(StringTable.ains(1114673178));
        reportPicker.TabIndex = 123;
        reportPicker.AddChosenHandler(new EventHandler(reportPicker_Chosen));
        reportPicker.AddOpenedHandler(new EventHandler(reportPicker_Opened));
        reportPicker.AddEditedHandler(new EventHandler(reportPicker_Edited));
        reportPicker.AddCancelledHandler(new EventHandler(reportPicker_Cancelled));

        nameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
        nameLabel.Location = new Point(209, 110);
        nameLabel.Name = StringTable.ains(1114685097);
        nameLabel.Size = new Size(59, 28);
        nameLabel.TabIndex = 17;
        nameLabel.Text = StringTable.ains(1115215648);

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(797, 351);
        Controls.Add(reportPicker);
        Controls.Add(filterGroup);
        Name = StringTable.ains(1115180453);
        this.Text = StringTable.ains(1115179584);
        this.Load += new EventHandler(FilterReportForm_Load);
        filterGroup.ResumeLayout(false);
        ((ISupportInitialize)nameCombo.Properties).EndInit();
        ((ISupportInitialize)scopeCombo.Properties).EndInit();
        ((ISupportInitialize)typeEdit.Properties).EndInit();
        ((ISupportInitialize)groupEdit.Properties).EndInit();
        ((ISupportInitialize)toCodeEdit.Properties).EndInit();
        ((ISupportInitialize)fromCodeEdit.Properties).EndInit();
        ((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit.Properties).EndInit();
        ((ISupportInitialize)imageCollection).EndInit();
        ResumeLayout(false);
    }
}
