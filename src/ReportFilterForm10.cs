/*
 * Shows a report filter window. The left group box collects a code range, an item range, a date
 * period, four group lookups, two type lookups, a name, a source and a status. The right-hand
 * ImageListEditor lists reports from a database path. On Load, InitializeFilters fills the
 * editors, sets the period to the current month and configures the selector. Choosing, opening or
 * editing an entry calls PrepareReportData, which clears the shared reportData set, may run SQL
 * assembled from the filled-in filters with every filter value bound as a parameter, and always
 * adds a settings table, then passes the set to a preview, print or report window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class ReportFilterForm10 : XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Shared by all three report actions; PrepareReportData empties it before each refill.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));
    private ControlBinder controlBinder;
    private DateTime monthStart;
    private DateTime monthEnd;
    /// <summary>
    /// dateFrom and dateTo are read back from the date editors in UpdateMonthRange,
    /// PrepareReportData and LoadReportData, so between actions they can lag behind what the
    /// editors show.
    /// </summary>
    private DateTime dateFrom;
    private DateTime dateTo;

    private UserSettings userSettings = new UserSettings();
    private string reportName = string.Empty;
    private PriceCalculator3 priceCalculator;

    private IContainer components;
    private GroupBox filterGroupBox;
    private LabelControl fromItemLabel;
    private SimpleButton selectFromItemButton;
    private LookUpEdit fromItemLookUp;
    private ImageCollection imageCollection;
    private LabelControl toItemLabel;
    private SimpleButton selectToItemButton;
    private LookUpEdit toItemLookUp;
    private DateEdit dateToEdit;
    private DateEdit dateFromEdit;
    private LabelControl periodLabel;
    private LabelControl dateToLabel;
    private SimpleButton selectToCodeButton;
    private LabelControl toCodeLabel;
    private TextEdit toCodeEdit;
    private SimpleButton selectFromCodeButton;
    private TextEdit fromCodeEdit;
    private LabelControl codeLabel;
    private LookUpEdit secondTypeLookUp;
    private LabelControl secondTypeLabel;
    private LookUpEdit firstTypeLookUp;
    private LabelControl firstTypeLabel;
    private SimpleButton selectGroup4Button;
    private LookUpEdit group4LookUp;
    private LabelControl group4Label;
    private LookUpEdit group3LookUp;
    private LabelControl group3Label;
    private LookUpEdit group2LookUp;
    private LabelControl group2Label;
    private SimpleButton selectGroup1Button;
    private LookUpEdit group1LookUp;
    private LabelControl group1Label;
    private ImageListEditor reportSelector;
    private LabelControl sourceLabel;
    private ComboBoxEdit sourceCombo;
    private ComboBoxEdit nameCombo;
    private LabelControl nameLabel;
    private LabelControl statusLabel;
    private ComboBoxEdit statusCombo;

    /// <summary>
    /// InitializeComponent runs first so every control field exists before the services are built;
    /// the editors are filled later, on Load, by InitializeFilters rather than here.
    /// </summary>
    public ReportFilterForm10()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Connection);
        dataService = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        controlBinder = new ControlBinder();
        reportName = StringTable.ains(1115214959);
        userSettings.Read();
    }

    private void InitializeFilters()
    {
        // The default period is the whole current month: dateTo starts at the first of next month
        // and steps back one millisecond. For a day in a 30-day month this gives the 1st at 00:00
        // and the 30th at 23:59:59.999, and AddMonths carries a December start into the next year.
        dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = dateTo.AddMonths(1);
        dateTo = dateTo.AddMilliseconds(-1);

        // Setting dateFromEdit raises OnDateFromChanged, which reads the editor back into dateFrom
        // and refreshes monthStart and monthEnd.
        dateFromEdit.EditValue = dateFrom;
        dateToEdit.EditValue = dateTo;

        // Each AppDataService call fills the editors it is given; the item pair and the four group
        // lookups are each set up in a single call.
        dataService.SetupLookUpPair(fromItemLookUp, toItemLookUp, StringTable.ains(1114699693));
        dataService.FillNamesCombo(nameCombo);
        dataService.SetupLookUpGroup4(group1LookUp, group2LookUp, group3LookUp, group4LookUp, StringTable.ains(1114840329));
        dataService.SetupLookUp(firstTypeLookUp);
        dataService.SetupLookUpAlt(secondTypeLookUp);

        // Items are cleared before being added. The third item's string is also the initial
        // EditValue. BuildQuery keys on SelectedIndex: 0 and 1 each pick one part of the query,
        // and 2 picks both.
        sourceCombo.Properties.Items.Clear();
        sourceCombo.Properties.Items.Add(StringTable.ains(1114643557));
        sourceCombo.Properties.Items.Add(StringTable.ains(1115019229));
        sourceCombo.Properties.Items.Add(StringTable.ains(1114639145));
        sourceCombo.EditValue = StringTable.ains(1114639145);

        // The initial status is the fourth item's string; the filter builders add a status clause
        // only when the text equals the string of one of the first three items.
        statusCombo.Properties.Items.Clear();
        statusCombo.Properties.Items.Add(StringTable.ains(1115077417));
        statusCombo.Properties.Items.Add(StringTable.ains(1114679437));
        statusCombo.Properties.Items.Add(StringTable.ains(1115077510));
        statusCombo.Properties.Items.Add(StringTable.ains(1114639145));
        statusCombo.EditValue = StringTable.ains(1114639145);

        // The database path comes from AppSettings; the folder is the application's startup path
        // with a fixed string appended.
        string viewerSource = AppSettings.GetReportDatabasePath();
        string stylePath = Application.StartupPath + StringTable.ains(1115147720);

        // Editing and actions are switched on, then the list is reloaded. The two checks below
        // switch both off again, and either condition alone is enough: list editing not allowed,
        // or the app running in DemoConsole mode.
        reportSelector.SetDatabasePath(viewerSource);
        reportSelector.SetOwner(reportName);
        reportSelector.SetSelectedFolder(stylePath);
        reportSelector.SetEditEnabled(true);
        reportSelector.SetActionsEnabled(true);
        reportSelector.SetSeparator(AppSettings.ReportFileSuffix);
        reportSelector.ReloadItems();

        if (!AppSettings.AllowReportListEdit)
        {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.DemoConsole)
        {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        reportSelector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportSelector.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportSelector.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // The group box height follows the selector's height after its size limits are applied,
        // plus 8 pixels.
        filterGroupBox.Height = reportSelector.Height + 8;
    }

    /// <summary>
    /// Reads the start date back from its editor and has AppSettingsCache compute the month bounds
    /// around it. PrepareReportData calls this first so dateFrom is current before any SQL text is
    /// built.
    /// </summary>
    private void UpdateMonthRange()
    {
        dateFrom = dateFromEdit.DateTime;

        AppSettingsCache.GetMonthRange(dateFrom, out monthStart, out monthEnd);
    }

    /// <summary>
    /// The SQL is assembled from fixed fragments according to sourceCombo.SelectedIndex. Index 0
    /// gives the first fragment plus BuildFirstQueryFilter, then a second fragment plus
    /// BuildSecondQueryFilter. Index 1 gives a third fragment plus BuildThirdQueryFilter. Index 2
    /// gives all of them, with a joining fragment between the two halves. Any other index, such as
    /// -1 when nothing is selected, returns an empty string.
    /// </summary>
    private string BuildQuery()
    {
        string result = string.Empty;
        if (sourceCombo.SelectedIndex == 0 || sourceCombo.SelectedIndex == 2)
        {
            result = StringTable.ains(1115214871) + BuildFirstQueryFilter();
            result = result + StringTable.ains(1115214532) + BuildSecondQueryFilter();
        }

        if (sourceCombo.SelectedIndex == 1 || sourceCombo.SelectedIndex == 2)
        {
            if (sourceCombo.SelectedIndex == 2)
            {
                result += StringTable.ains(1114683342);
            }
            result = result + StringTable.ains(1115213994) + BuildThirdQueryFilter();
        }
        return result;
    }

    /// <summary>
    /// Appends one fixed clause for each filled-in filter. This only chooses clause text; the
    /// values themselves reach the query as parameters in LoadReportData. The code and item ranges
    /// need both ends filled, so a lone lower bound adds nothing. Groups and the name are tested on
    /// trimmed display text, while the type lookups are tested on EditValue.
    /// </summary>
    private string BuildFirstQueryFilter()
    {
        string result = string.Empty;
        if (!fromCodeEdit.Text.Trim().Equals(string.Empty) &&
            !toCodeEdit.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217683);
        }

        if (!fromItemLookUp.Text.Trim().Equals(string.Empty) &&
            !toItemLookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217879);
        }

        if (!group1LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217804);
        }

        if (!group2LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217831);
        }

        if (!group3LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217011);
        }

        if (!group4LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115216911);
        }

        if (!firstTypeLookUp.EditValue.ToString().Equals(string.Empty))
        {
            result += StringTable.ains(1115088876);
        }

        if (!secondTypeLookUp.EditValue.ToString().Equals(string.Empty))
        {
            result += StringTable.ains(1115088825);
        }

        if (!nameCombo.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115215517);
        }

        // Status adds at most one clause, chosen by exact trimmed text; text matching none of the
        // three strings adds nothing.
        if (statusCombo.Text.Trim().Equals(StringTable.ains(1115077510)))
        {
            result += StringTable.ains(1115217115);
        }
        else if (statusCombo.Text.Trim().Equals(StringTable.ains(1115077417)))
        {
            result += StringTable.ains(1115217131);
        }
        else if (statusCombo.Text.Trim().Equals(StringTable.ains(1114679437)))
        {
            result += StringTable.ains(1115217083);
        }
        return result;
    }

    /// <summary>
    /// Runs the same tests in the same order as BuildFirstQueryFilter. The code, item, type, name
    /// and status clauses are the same strings; only the four group clauses differ.
    /// </summary>
    private string BuildSecondQueryFilter()
    {
        string result = string.Empty;
        if (!fromCodeEdit.Text.Trim().Equals(string.Empty) &&
            !toCodeEdit.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217683);
        }

        if (!fromItemLookUp.Text.Trim().Equals(string.Empty) &&
            !toItemLookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217879);
        }

        if (!group1LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217229);
        }

        if (!group2LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217178);
        }

        if (!group3LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217192);
        }

        if (!group4LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217350);
        }

        if (!firstTypeLookUp.EditValue.ToString().Equals(string.Empty))
        {
            result += StringTable.ains(1115088876);
        }

        if (!secondTypeLookUp.EditValue.ToString().Equals(string.Empty))
        {
            result += StringTable.ains(1115088825);
        }

        if (!nameCombo.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115215517);
        }

        if (statusCombo.Text.Trim().Equals(StringTable.ains(1115077510)))
        {
            result += StringTable.ains(1115217115);
        }
        else if (statusCombo.Text.Trim().Equals(StringTable.ains(1115077417)))
        {
            result += StringTable.ains(1115217131);
        }
        else if (statusCombo.Text.Trim().Equals(StringTable.ains(1114679437)))
        {
            result += StringTable.ains(1115217083);
        }
        return result;
    }

    /// <summary>
    /// Runs the same tests for the part BuildQuery adds at source index 1 or 2. Only the type and
    /// name clauses are shared with the other two builders; the code, item, group and status
    /// clauses use their own fragments.
    /// </summary>
    private string BuildThirdQueryFilter()
    {
        string result = string.Empty;
        if (!fromCodeEdit.Text.Trim().Equals(string.Empty) &&
            !toCodeEdit.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115217300);
        }

        if (!fromItemLookUp.Text.Trim().Equals(string.Empty) &&
            !toItemLookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115216461);
        }

        if (!group1LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115216391);
        }

        if (!group2LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115216599);
        }

        if (!group3LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115216536);
        }

        if (!group4LookUp.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115216553);
        }

        if (!firstTypeLookUp.EditValue.ToString().Equals(string.Empty))
        {
            result += StringTable.ains(1115088876);
        }

        if (!secondTypeLookUp.EditValue.ToString().Equals(string.Empty))
        {
            result += StringTable.ains(1115088825);
        }

        if (!nameCombo.Text.Trim().Equals(string.Empty))
        {
            result += StringTable.ains(1115215517);
        }

        if (statusCombo.Text.Trim().Equals(StringTable.ains(1115077510)))
        {
            result += StringTable.ains(1115216762);
        }
        else if (statusCombo.Text.Trim().Equals(StringTable.ains(1115077417)))
        {
            result += StringTable.ains(1115216655);
        }
        else if (statusCombo.Text.Trim().Equals(StringTable.ains(1114679437)))
        {
            result += StringTable.ains(1115216852);
        }
        return result;
    }

    /// <summary>
    /// Binds all thirteen parameters whatever clauses were appended, so the SQL text decides which
    /// are used. The dates are read from the editors here rather than taken from the fields.
    /// </summary>
    private void LoadReportData(string query)
    {
        DataTable mechSalaryTable;
        string sql = string.Empty;

        dateFrom = dateFromEdit.DateTime;
        dateTo = dateToEdit.DateTime;

        sql = query;
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114687450), (object)dateFrom);
        queryRunner.AddParameter(StringTable.ains(1114683844), (object)dateTo);
        queryRunner.AddParameter(StringTable.ains(1115087929), fromCodeEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114735336), toCodeEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087926), fromItemLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), toItemLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115088082), group1LookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115098429), group2LookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115098585), group3LookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115098565), group4LookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115088126), firstTypeLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115088109), secondTypeLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115215735), nameCombo.EditValue);

        mechSalaryTable = null;
        // Query fills the table through the ref argument. A result above zero returns without
        // adding it, leaving reportData with only the settings table that PrepareReportData adds
        // next.
        if (queryRunner.Query(StringTable.ains(1114982213), ref mechSalaryTable, true) > 0)
        {
            return;
        }
        reportData.Tables.Add(mechSalaryTable);
    }

    /// <summary>
    /// Builds a table of named fields through EntryTable, which the report receives alongside any
    /// query result. It uses the dateFrom and dateTo fields as they stand, so PrepareReportData
    /// refreshes both before calling it.
    /// </summary>
    private void LoadSettingsTable()
    {
        DataTable motouchSettingsTable = null;
        EntryTable settingsEntries = new EntryTable();
        // Both ends of the period are formatted with the same format string and joined into one
        // text value, which is stored as the last field below.
        string sql = StringTable.ains(1114687390) + dateFrom.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + dateTo.ToString(StringTable.ains(1114852590));

        // Each value comes either from AppSettings or, as fallback, from
        // AppSettingsCache.GetValue2. Of the two merchant branches, only the fallback one writes a
        // fourth field.
        if (AppSettings.UseReportStoreName)
        {
            settingsEntries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            settingsEntries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        if (AppSettings.UseReportMerchantFields)
        {
            settingsEntries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            settingsEntries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            settingsEntries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            settingsEntries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            settingsEntries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            settingsEntries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            settingsEntries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        settingsEntries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        settingsEntries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        settingsEntries.UpdateField(StringTable.ains(1114686718), sql);

        motouchSettingsTable = settingsEntries.GetTable();
        reportData.Tables.Add(motouchSettingsTable);
    }

    /// <summary>
    /// The order matters. UpdateMonthRange and the next line refresh dateFrom and dateTo, which
    /// LoadSettingsTable formats. Clearing drops the last action's tables. The filter query runs
    /// only when the selected value equals one fixed string, while the settings table is added
    /// every time.
    /// </summary>
    private void PrepareReportData(string selectedQuery)
    {
        UpdateMonthRange();
        dateTo = dateToEdit.DateTime;
        reportData.Tables.Clear();
        if (selectedQuery == StringTable.ains(1115216795))
        {
            LoadReportData(BuildQuery());
        }

        LoadSettingsTable();
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        InitializeFilters();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// After a pick, the upper end is set to the chosen item's key, so a single pick gives a
    /// one-item range.
    /// </summary>
    private void OnSelectFromItemClick(object sender, EventArgs e)
    {
        controlBinder.BindLookupValue(fromItemLookUp);
        toItemLookUp.EditValue = fromItemLookUp.EditValue;
    }

    /// <summary>
    /// Fires on every change of the lower item, including a pick through the select button, so the
    /// upper end follows it. A wider range needs the upper end set afterwards.
    /// </summary>
    private void OnFromItemChanged(object sender, EventArgs e)
    {
        toItemLookUp.EditValue = fromItemLookUp.EditValue;
    }

    /// <summary>
    /// Changes only the upper end; nothing copies it back to the lower one.
    /// </summary>
    private void OnSelectToItemClick(object sender, EventArgs e)
    {
        controlBinder.BindLookupValue(toItemLookUp);
    }

    private void OnDateFromChanged(object sender, EventArgs e)
    {
        UpdateMonthRange();
    }

    /// <summary>
    /// Mirrors the item pair: wired to EditValueChanged, so each change of the lower code
    /// overwrites the upper code.
    /// </summary>
    private void OnFromCodeChanged(object sender, EventArgs e)
    {
        toCodeEdit.EditValue = fromCodeEdit.EditValue;
    }

    private void OnSelectFromCodeClick(object sender, EventArgs e)
    {
        // Both code buttons pass the same name string to BindEditByName.
        controlBinder.BindEditByName(fromCodeEdit, StringTable.ains(1114680130));
        toCodeEdit.EditValue = fromCodeEdit.EditValue;
    }

    private void OnSelectToCodeClick(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(toCodeEdit, StringTable.ains(1114680130));
    }

    /// <summary>
    /// Each group button binds only its own lookup; unlike the code and item pairs, no other editor
    /// is changed.
    /// </summary>
    private void OnSelectGroup1Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(group1LookUp);
    }

    private void OnSelectGroup2Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(group2LookUp);
    }

    private void OnSelectGroup3Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(group3LookUp);
    }

    private void OnSelectGroup4Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(group4LookUp);
    }

    /// <summary>
    /// Cancelling in the selector closes the whole form, just like OnCloseClick.
    /// </summary>
    private void OnReportCancelled(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The three selector actions differ only in their last call: editing goes to ShowReportWindow,
    /// opening to PrintReport and choosing to ShowPreviewWindow. Each reads the selected path
    /// before PrepareReportData refills reportData.
    /// </summary>
    private void OnReportEdited(object sender, EventArgs e)
    {
        string viewerSource = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowReportWindow(viewerSource, reportData);
    }

    private void OnReportOpened(object sender, EventArgs e)
    {
        string viewerSource = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.PrintReport(viewerSource, reportData);
    }

    private void OnReportChosen(object sender, EventArgs e)
    {
        string viewerSource = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(viewerSource, reportData);
    }

    /// <summary>
    /// Disposes the container that owns imageCollection, since it was built with components;
    /// base.Dispose then disposes the controls on the form.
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
    /// Builds every control, places them in filterGroupBox or on the form, and wires the handlers:
    /// Click on the eight select buttons, EditValueChanged on fromCodeEdit, dateFromEdit and
    /// fromItemLookUp, the four selector actions, and Load. BeginInit/EndInit and
    /// SuspendLayout/ResumeLayout bracket the property settings so the editors and layout settle
    /// once at the end. selectGroup2Button and selectGroup3Button are held only as locals and stay
    /// reachable through filterGroupBox.Controls.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        SimpleButton selectGroup3Button;
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportFilterForm10));
        filterGroupBox = new GroupBox();
        nameLabel = new LabelControl();
        nameCombo = new ComboBoxEdit();
        sourceLabel = new LabelControl();
        sourceCombo = new ComboBoxEdit();
        selectGroup4Button = new SimpleButton();
        group4LookUp = new LookUpEdit();
        group4Label = new LabelControl();
        group3LookUp = new LookUpEdit();
        group3Label = new LabelControl();
        group2LookUp = new LookUpEdit();
        group2Label = new LabelControl();
        selectGroup1Button = new SimpleButton();
        group1LookUp = new LookUpEdit();
        group1Label = new LabelControl();
        secondTypeLookUp = new LookUpEdit();
        secondTypeLabel = new LabelControl();
        firstTypeLookUp = new LookUpEdit();
        firstTypeLabel = new LabelControl();
        selectToCodeButton = new SimpleButton();
        toCodeLabel = new LabelControl();
        toCodeEdit = new TextEdit();
        selectFromCodeButton = new SimpleButton();
        fromCodeEdit = new TextEdit();
        codeLabel = new LabelControl();
        dateToEdit = new DateEdit();
        dateFromEdit = new DateEdit();
        periodLabel = new LabelControl();
        dateToLabel = new LabelControl();
        toItemLabel = new LabelControl();
        selectToItemButton = new SimpleButton();
        toItemLookUp = new LookUpEdit();
        selectFromItemButton = new SimpleButton();
        fromItemLookUp = new LookUpEdit();
        fromItemLabel = new LabelControl();
        imageCollection = new ImageCollection(components);
        reportSelector = new ImageListEditor();
        statusLabel = new LabelControl();
        statusCombo = new ComboBoxEdit();
        selectGroup3Button = new SimpleButton();
        SimpleButton selectGroup2Button = new SimpleButton();
        filterGroupBox.SuspendLayout();
        ((ISupportInitialize)nameCombo.Properties).BeginInit();
        ((ISupportInitialize)sourceCombo.Properties).BeginInit();
        ((ISupportInitialize)group4LookUp.Properties).BeginInit();
        ((ISupportInitialize)group3LookUp.Properties).BeginInit();
        ((ISupportInitialize)group2LookUp.Properties).BeginInit();
        ((ISupportInitialize)group1LookUp.Properties).BeginInit();
        ((ISupportInitialize)secondTypeLookUp.Properties).BeginInit();
        ((ISupportInitialize)firstTypeLookUp.Properties).BeginInit();
        ((ISupportInitialize)toCodeEdit.Properties).BeginInit();
        ((ISupportInitialize)fromCodeEdit.Properties).BeginInit();
        ((ISupportInitialize)dateToEdit.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dateToEdit.Properties).BeginInit();
        ((ISupportInitialize)dateFromEdit.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dateFromEdit.Properties).BeginInit();
        ((ISupportInitialize)toItemLookUp.Properties).BeginInit();
        ((ISupportInitialize)fromItemLookUp.Properties).BeginInit();
        ((ISupportInitialize)imageCollection).BeginInit();
        ((ISupportInitialize)statusCombo.Properties).BeginInit();
        SuspendLayout();

        selectGroup3Button.Image = (Image)resources.GetObject(StringTable.ains(1115043025));
        selectGroup3Button.ImageLocation = ImageLocation.MiddleCenter;
        selectGroup3Button.Location = new Point(210, 154);
        selectGroup3Button.Name = StringTable.ains(1115043064);
        selectGroup3Button.Size = new Size(26, 23);
        selectGroup3Button.TabIndex = 24;
        selectGroup3Button.Click += new EventHandler(OnSelectGroup3Click);

        selectGroup2Button.Image = (Image)resources.GetObject(StringTable.ains(1115043049));
        selectGroup2Button.ImageLocation = ImageLocation.MiddleCenter;
        selectGroup2Button.Location = new Point(210, 128);
        selectGroup2Button.Name = StringTable.ains(1115042960);
        selectGroup2Button.Size = new Size(26, 23);
        selectGroup2Button.TabIndex = 21;
        selectGroup2Button.Click += new EventHandler(OnSelectGroup2Click);

        filterGroupBox.Controls.Add(statusLabel);
        filterGroupBox.Controls.Add(statusCombo);
        filterGroupBox.Controls.Add(nameLabel);
        filterGroupBox.Controls.Add(nameCombo);
        filterGroupBox.Controls.Add(sourceLabel);
        filterGroupBox.Controls.Add(sourceCombo);
        filterGroupBox.Controls.Add(selectGroup4Button);
        filterGroupBox.Controls.Add(group4LookUp);
        filterGroupBox.Controls.Add(group4Label);
        filterGroupBox.Controls.Add(selectGroup3Button);
        filterGroupBox.Controls.Add(group3LookUp);
        filterGroupBox.Controls.Add(group3Label);
        filterGroupBox.Controls.Add(selectGroup2Button);
        filterGroupBox.Controls.Add(group2LookUp);
        filterGroupBox.Controls.Add(group2Label);
        filterGroupBox.Controls.Add(selectGroup1Button);
        filterGroupBox.Controls.Add(group1LookUp);
        filterGroupBox.Controls.Add(group1Label);
        filterGroupBox.Controls.Add(secondTypeLookUp);
        filterGroupBox.Controls.Add(secondTypeLabel);
        filterGroupBox.Controls.Add(firstTypeLookUp);
        filterGroupBox.Controls.Add(firstTypeLabel);
        filterGroupBox.Controls.Add(selectToCodeButton);
        filterGroupBox.Controls.Add(toCodeLabel);
        filterGroupBox.Controls.Add(toCodeEdit);
        filterGroupBox.Controls.Add(selectFromCodeButton);
        filterGroupBox.Controls.Add(fromCodeEdit);
        filterGroupBox.Controls.Add(codeLabel);
        filterGroupBox.Controls.Add(dateToEdit);
        filterGroupBox.Controls.Add(dateFromEdit);
        filterGroupBox.Controls.Add(periodLabel);
        filterGroupBox.Controls.Add(dateToLabel);
        filterGroupBox.Controls.Add(toItemLabel);
        filterGroupBox.Controls.Add(selectToItemButton);
        filterGroupBox.Controls.Add(toItemLookUp);
        filterGroupBox.Controls.Add(selectFromItemButton);
        filterGroupBox.Controls.Add(fromItemLookUp);
        filterGroupBox.Controls.Add(fromItemLabel);
        filterGroupBox.Location = new Point(12, 13);
        filterGroupBox.Name = StringTable.ains(1115079426);
        filterGroupBox.Size = new Size(435, 365);
        filterGroupBox.TabIndex = 0;
        filterGroupBox.TabStop = false;

        nameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
        nameLabel.Location = new Point(213, 216);
        nameLabel.Name = StringTable.ains(1114757262);
        nameLabel.Size = new Size(59, 28);
        nameLabel.TabIndex = 36;
        nameLabel.Text = StringTable.ains(1115215648);

        nameCombo.Location = new Point(275, 220);
        nameCombo.Name = StringTable.ains(1114842938);
        nameCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        nameCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        nameCombo.Properties.ValidateOnEnterKey = true;
        nameCombo.Size = new Size(123, 20);
        nameCombo.TabIndex = 35;

        sourceLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        sourceLabel.AutoSizeMode = LabelAutoSizeMode.None;
        sourceLabel.Location = new Point(11, 223);
        sourceLabel.Name = StringTable.ains(1114757321);
        sourceLabel.Size = new Size(70, 13);
        sourceLabel.TabIndex = 28;
        sourceLabel.Text = StringTable.ains(1115089327);

        sourceCombo.Location = new Point(84, 220);
        sourceCombo.Name = StringTable.ains(1115060702);
        sourceCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        sourceCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        sourceCombo.Size = new Size(123, 20);
        sourceCombo.TabIndex = 29;

        selectGroup4Button.Image = (Image)resources.GetObject(StringTable.ains(1115042993));
        selectGroup4Button.ImageLocation = ImageLocation.MiddleCenter;
        selectGroup4Button.Location = new Point(210, 180);
        selectGroup4Button.Name = StringTable.ains(1115043160);
        selectGroup4Button.Size = new Size(26, 23);
        selectGroup4Button.TabIndex = 27;
        selectGroup4Button.Click += new EventHandler(OnSelectGroup4Click);

        group4LookUp.Location = new Point(84, 181);
        group4LookUp.Name = StringTable.ains(1115043145);
        group4LookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        group4LookUp.Properties.NullText = string.Empty;
        group4LookUp.Size = new Size(123, 20);
        group4LookUp.TabIndex = 26;

        group4Label.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        group4Label.AutoSizeMode = LabelAutoSizeMode.None;
        group4Label.Location = new Point(11, 185);
        group4Label.Name = StringTable.ains(1114641818);
        group4Label.Size = new Size(70, 13);
        group4Label.TabIndex = 25;
        group4Label.Text = StringTable.ains(1115043193);

        group3LookUp.Location = new Point(84, 155);
        group3LookUp.Name = StringTable.ains(1115043121);
        group3LookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        group3LookUp.Properties.NullText = string.Empty;
        group3LookUp.Size = new Size(123, 20);
        group3LookUp.TabIndex = 23;

        group3Label.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        group3Label.AutoSizeMode = LabelAutoSizeMode.None;
        group3Label.Location = new Point(11, 159);
        group3Label.Name = StringTable.ains(1114757481);
        group3Label.Size = new Size(70, 13);
        group3Label.TabIndex = 22;
        group3Label.Text = StringTable.ains(1115043105);

        group2LookUp.Location = new Point(84, 129);
        group2LookUp.Name = StringTable.ains(1115043225);
        group2LookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        group2LookUp.Properties.NullText = string.Empty;
        group2LookUp.Size = new Size(123, 20);
        group2LookUp.TabIndex = 20;

        group2Label.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        group2Label.AutoSizeMode = LabelAutoSizeMode.None;
        group2Label.Location = new Point(11, 133);
        group2Label.Name = StringTable.ains(1114700685);
        group2Label.Size = new Size(70, 13);
        group2Label.TabIndex = 19;
        group2Label.Text = StringTable.ains(1115043209);

        selectGroup1Button.Image = (Image)resources.GetObject(StringTable.ains(1115092497));
        selectGroup1Button.ImageLocation = ImageLocation.MiddleCenter;
        selectGroup1Button.Location = new Point(210, 102);
        selectGroup1Button.Name = StringTable.ains(1115092536);
        selectGroup1Button.Size = new Size(26, 23);
        selectGroup1Button.TabIndex = 18;
        selectGroup1Button.Click += new EventHandler(OnSelectGroup1Click);

        group1LookUp.Location = new Point(84, 103);
        group1LookUp.Name = StringTable.ains(1115092521);
        group1LookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        group1LookUp.Properties.NullText = string.Empty;
        group1LookUp.Size = new Size(123, 20);
        group1LookUp.TabIndex = 17;

        group1Label.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        group1Label.AutoSizeMode = LabelAutoSizeMode.None;
        group1Label.Location = new Point(11, 107);
        group1Label.Name = StringTable.ains(1114686650);
        group1Label.Size = new Size(70, 13);
        group1Label.TabIndex = 16;
        group1Label.Text = StringTable.ains(1115092697);

        secondTypeLookUp.EditValue = string.Empty;
        secondTypeLookUp.Location = new Point(84, 302);
        secondTypeLookUp.Name = StringTable.ains(1114842823);
        secondTypeLookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        secondTypeLookUp.Properties.NullText = string.Empty;
        secondTypeLookUp.Size = new Size(123, 20);
        secondTypeLookUp.TabIndex = 33;

        secondTypeLabel.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        secondTypeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        secondTypeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        secondTypeLabel.Location = new Point(11, 305);
        secondTypeLabel.Name = StringTable.ains(1114676699);
        secondTypeLabel.Size = new Size(70, 13);
        secondTypeLabel.TabIndex = 32;
        secondTypeLabel.Text = StringTable.ains(1115089343);

        firstTypeLookUp.EditValue = string.Empty;
        firstTypeLookUp.Location = new Point(84, 274);
        firstTypeLookUp.Name = StringTable.ains(1114842778);
        firstTypeLookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        firstTypeLookUp.Properties.NullText = string.Empty;
        firstTypeLookUp.Size = new Size(123, 20);
        firstTypeLookUp.TabIndex = 31;

        firstTypeLabel.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        firstTypeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        firstTypeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        firstTypeLabel.Location = new Point(11, 277);
        firstTypeLabel.Name = StringTable.ains(1114685228);
        firstTypeLabel.Size = new Size(70, 13);
        firstTypeLabel.TabIndex = 30;
        firstTypeLabel.Text = StringTable.ains(1114842762);

        selectToCodeButton.Image = (Image)resources.GetObject(StringTable.ains(1115092651));
        selectToCodeButton.ImageLocation = ImageLocation.MiddleCenter;
        selectToCodeButton.Location = new Point(401, 25);
        selectToCodeButton.Name = StringTable.ains(1115092817);
        selectToCodeButton.Size = new Size(26, 23);
        selectToCodeButton.TabIndex = 5;
        selectToCodeButton.Click += new EventHandler(OnSelectToCodeClick);

        toCodeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        toCodeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        toCodeLabel.Location = new Point(238, 29);
        toCodeLabel.Name = StringTable.ains(1114685097);
        toCodeLabel.Size = new Size(34, 13);
        toCodeLabel.TabIndex = 3;
        toCodeLabel.Text = StringTable.ains(1114686796);

        toCodeEdit.Location = new Point(275, 26);
        toCodeEdit.Name = StringTable.ains(1115089281);
        toCodeEdit.Size = new Size(123, 20);
        toCodeEdit.TabIndex = 4;

        selectFromCodeButton.Image = (Image)resources.GetObject(StringTable.ains(1115092801));
        selectFromCodeButton.ImageLocation = ImageLocation.MiddleCenter;
        selectFromCodeButton.Location = new Point(210, 25);
        selectFromCodeButton.Name = StringTable.ains(1115092855);
        selectFromCodeButton.Size = new Size(26, 23);
        selectFromCodeButton.TabIndex = 2;
        selectFromCodeButton.Click += new EventHandler(OnSelectFromCodeClick);

        fromCodeEdit.Location = new Point(84, 26);
        fromCodeEdit.Name = StringTable.ains(1115092839);
        fromCodeEdit.Size = new Size(123, 20);
        fromCodeEdit.TabIndex = 1;
        fromCodeEdit.EditValueChanged += new EventHandler(OnFromCodeChanged);

        codeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeLabel.Location = new Point(11, 29);
        codeLabel.Name = StringTable.ains(1114684504);
        codeLabel.Size = new Size(70, 13);
        codeLabel.TabIndex = 0;
        codeLabel.Text = StringTable.ains(1114700705);

        dateToEdit.EditValue = null;
        dateToEdit.Location = new Point(275, 78);
        dateToEdit.Name = StringTable.ains(1114686818);
        dateToEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateToEdit.Properties.ValidateOnEnterKey = true;
        dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateToEdit.Size = new Size(123, 20);
        dateToEdit.TabIndex = 15;

        dateFromEdit.EditValue = null;
        dateFromEdit.Location = new Point(84, 78);
        dateFromEdit.Name = StringTable.ains(1114686740);
        dateFromEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateFromEdit.Properties.ValidateOnEnterKey = true;
        dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateFromEdit.Size = new Size(123, 20);
        dateFromEdit.TabIndex = 13;
        dateFromEdit.EditValueChanged += new EventHandler(OnDateFromChanged);

        periodLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
        periodLabel.Location = new Point(11, 81);
        periodLabel.Name = StringTable.ains(1114685316);
        periodLabel.Size = new Size(70, 13);
        periodLabel.TabIndex = 12;
        periodLabel.Text = StringTable.ains(1114686639);

        dateToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        dateToLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateToLabel.Location = new Point(238, 81);
        dateToLabel.Name = StringTable.ains(1114685431);
        dateToLabel.Size = new Size(34, 13);
        dateToLabel.TabIndex = 14;
        dateToLabel.Text = StringTable.ains(1114686796);

        toItemLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        toItemLabel.AutoSizeMode = LabelAutoSizeMode.None;
        toItemLabel.Location = new Point(238, 55);
        toItemLabel.Name = StringTable.ains(1114685154);
        toItemLabel.Size = new Size(34, 13);
        toItemLabel.TabIndex = 9;
        toItemLabel.Text = StringTable.ains(1114686796);

        selectToItemButton.Image = (Image)resources.GetObject(StringTable.ains(1115060621));
        selectToItemButton.ImageLocation = ImageLocation.MiddleCenter;
        selectToItemButton.Location = new Point(401, 51);
        selectToItemButton.Name = StringTable.ains(1115060660);
        selectToItemButton.Size = new Size(26, 23);
        selectToItemButton.TabIndex = 11;
        selectToItemButton.Click += new EventHandler(OnSelectToItemClick);

        toItemLookUp.Location = new Point(275, 52);
        toItemLookUp.Name = StringTable.ains(1115036435);
        toItemLookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        toItemLookUp.Properties.NullText = string.Empty;
        toItemLookUp.Size = new Size(123, 20);
        toItemLookUp.TabIndex = 10;

        selectFromItemButton.Image = (Image)resources.GetObject(StringTable.ains(1114980906));
        selectFromItemButton.ImageLocation = ImageLocation.MiddleCenter;
        selectFromItemButton.Location = new Point(210, 51);
        selectFromItemButton.Name = StringTable.ains(1114981073);
        selectFromItemButton.Size = new Size(26, 23);
        selectFromItemButton.TabIndex = 8;
        selectFromItemButton.Click += new EventHandler(OnSelectFromItemClick);

        fromItemLookUp.Location = new Point(84, 52);
        fromItemLookUp.Name = StringTable.ains(1114981058);
        fromItemLookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        fromItemLookUp.Properties.NullText = string.Empty;
        fromItemLookUp.Size = new Size(123, 20);
        fromItemLookUp.TabIndex = 7;
        fromItemLookUp.EditValueChanged += new EventHandler(OnFromItemChanged);

        fromItemLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        fromItemLabel.AutoSizeMode = LabelAutoSizeMode.None;
        fromItemLabel.Location = new Point(11, 55);
        fromItemLabel.Name = StringTable.ains(1114676483);
        fromItemLabel.Size = new Size(70, 13);
        fromItemLabel.TabIndex = 6;
        fromItemLabel.Text = StringTable.ains(1114699707);

        imageCollection.ImageSize = new Size(32, 32);
        imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.ains(1114677190));
        imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));

        reportSelector.SetEditEnabled(true);
        reportSelector.SetActionsEnabled(true);
        reportSelector.SetDatabasePath(string.Empty);
        reportSelector.SetOwner(string.Empty);
        reportSelector.Location = new Point(453, 21);
        reportSelector.Name = StringTable.ains(1115092792);
        reportSelector.SetSeparator(StringTable.ains(1114677127));
        reportSelector.Size = new Size(327, 357);
        reportSelector.SetSelectedFolder(string.Empty);
        reportSelector.SetKind(StringTable.ains(1114673178));
        reportSelector.TabIndex = 118;
        reportSelector.AddChosenHandler(new EventHandler(OnReportChosen));
        reportSelector.AddOpenedHandler(new EventHandler(OnReportOpened));
        reportSelector.AddEditedHandler(new EventHandler(OnReportEdited));
        reportSelector.AddCancelledHandler(new EventHandler(OnReportCancelled));

        statusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        statusLabel.Location = new Point(11, 251);
        statusLabel.Name = StringTable.ains(1114699844);
        statusLabel.Size = new Size(70, 13);
        statusLabel.TabIndex = 38;
        statusLabel.Text = StringTable.ains(1115128132);

        statusCombo.Location = new Point(84, 248);
        statusCombo.Name = StringTable.ains(1115128146);
        statusCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        statusCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        statusCombo.Size = new Size(123, 20);
        statusCombo.TabIndex = 37;

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(792, 390);
        Controls.Add(reportSelector);
        Controls.Add(filterGroupBox);
        Name = StringTable.ains(1115216780);
        Text = StringTable.ains(1115216821);
        Load += new EventHandler(OnFormLoad);
        filterGroupBox.ResumeLayout(false);
        ((ISupportInitialize)nameCombo.Properties).EndInit();
        ((ISupportInitialize)sourceCombo.Properties).EndInit();
        ((ISupportInitialize)group4LookUp.Properties).EndInit();
        ((ISupportInitialize)group3LookUp.Properties).EndInit();
        ((ISupportInitialize)group2LookUp.Properties).EndInit();
        ((ISupportInitialize)group1LookUp.Properties).EndInit();
        ((ISupportInitialize)secondTypeLookUp.Properties).EndInit();
        ((ISupportInitialize)firstTypeLookUp.Properties).EndInit();
        ((ISupportInitialize)toCodeEdit.Properties).EndInit();
        ((ISupportInitialize)fromCodeEdit.Properties).EndInit();
        ((ISupportInitialize)dateToEdit.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dateToEdit.Properties).EndInit();
        ((ISupportInitialize)dateFromEdit.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dateFromEdit.Properties).EndInit();
        ((ISupportInitialize)toItemLookUp.Properties).EndInit();
        ((ISupportInitialize)fromItemLookUp.Properties).EndInit();
        ((ISupportInitialize)imageCollection).EndInit();
        ((ISupportInitialize)statusCombo.Properties).EndInit();
        ResumeLayout(false);
    }
}
