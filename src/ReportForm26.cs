/*
 * Collects a period and optional range and filter values, then builds report data when the report
 * list panel raises its events. Form_Load runs SetupControls, which sets the default month, fills
 * the pickers and configures the panel. Each panel handler takes the selected report's path and
 * value and calls PrepareReport. PrepareReport reads the period, picks one of three query builders
 * by that value, runs it through LoadData with the form's values as parameters, and appends a
 * header table. The result goes to a show, print or preview call; reportData, dateFrom and dateTo
 * are shared across these steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class ReportForm26 : DevExpress.XtraEditors.XtraForm
{
    QueryRunner queryRunner;
    AppDataService appData;
    PermissionChecker permissionChecker;
    ControlBinder controlBinder;
    DateTime dateFrom;
    DateTime dateTo;
    PriceCalculator3 priceCalculator;
    /// <summary>
    /// Reused on every run; PrepareReport and LoadData clear it, so it holds only the latest
    /// report's tables.
    /// </summary>
    DataSet reportData = new DataSet("Hae");
    UserSettings userSettings = new UserSettings();
    string reportTitle = string.Empty;
    /// <summary>
    /// Evaluated once when the form is created and pasted into every query text.
    /// </summary>
    string documentType = DocumentTypes.GetCode(StringTable.ains(1114679390));

    public ReportForm26()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Connection);
        appData = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        controlBinder = new ControlBinder();
        reportTitle = StringTable.ains(1115038307);
        userSettings.Read();
    }

    private void SetupControls()
    {
        // Default period is the whole current month: in a 30-day month dateFrom is the 1st at
        // midnight and dateTo is the 30th at 23:59:59.999, one millisecond before the next month
        // starts.
        dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);

        dtFrom.EditValue = dateFrom;
        dtTo.EditValue = dateTo;

        // Both item lookups share the key that sbFrom_Click and sbChainTo_Click also use.
        appData.SetupLookUpPair(cmbItemCode, cbItemCode, StringTable.ains(1114698946));
        appData.FillAndSetEnabled(cmbBy, true);
        permissionChecker.FillAllowedItems(cbChain);

        string headerStyle = AppSettings.GetReportDatabasePath();
        string htmlFile = System.Windows.Forms.Application.StartupPath +
            StringTable.ains(1115033603);

        imageListEditor.SetDatabasePath(headerStyle);
        imageListEditor.SetOwner(reportTitle);
        imageListEditor.SetSelectedFolder(htmlFile);
        imageListEditor.SetEditEnabled(true);
        imageListEditor.SetActionsEnabled(true);
        imageListEditor.SetSeparator(AppSettings.ReportFileSuffix);
        // Items are reloaded after the path, owner, folder and separator are set, so the list
        // reflects them.
        imageListEditor.ReloadItems();
        // This check and the license check below run independently; either one alone turns editing
        // and actions off, and neither turns them back on.
        if (!AppSettings.AllowReportListEdit)
        {
            imageListEditor.SetEditEnabled(false);
            imageListEditor.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Basic)
        {
            imageListEditor.SetEditEnabled(false);
            imageListEditor.SetActionsEnabled(false);
        }
        
        imageListEditor.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        imageListEditor.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        imageListEditor.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // The settings group follows the panel's height, e.g. a 306-pixel panel gives a 314-pixel
        // group.
        grpSetting.Height = imageListEditor.Height + 8;
    }

    /// <summary>
    /// Overwrites the defaults with whatever the pickers hold at run time, so queries use the
    /// user's period.
    /// </summary>
    private void ReadPeriod()
    {
        dateFrom = dtFrom.DateTime;
        dateTo = dtTo.DateTime;
    }

    /// <summary>
    /// Each builder joins a prefix, documentType, a shared middle text, the filter and a suffix;
    /// the second and third share a suffix and differ only in prefix.
    /// </summary>
    private string BuildFirstQuery()
    {
        return StringTable.ains(1115038230) + documentType +
            StringTable.ains(1115088555) + BuildFilter() + StringTable.ains(1115038605);
    }

    private string BuildSecondQuery()
    {
        return StringTable.ains(1115038628) + documentType +
            StringTable.ains(1115088555) + BuildFilter() + StringTable.ains(1115038125);
    }

    private string BuildThirdQuery()
    {
        return StringTable.ains(1115041300) + documentType +
            StringTable.ains(1115088555) + BuildFilter() + StringTable.ains(1115038125);
    }

    /// <summary>
    /// Clauses are appended in a fixed order, and only for filled fields; whitespace-only text
    /// counts as empty because of Trim.
    /// </summary>
    private string BuildFilter()
    {
        string filter = string.Empty;

        // A range clause needs both ends filled; a single filled end adds nothing.
        if (!txtChainTo.Text.Trim().Equals(string.Empty) && !txtTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115040800);
        }
        if (!cmbItemCode.Text.Trim().Equals(string.Empty) && !cbItemCode.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115040994);
        }
        if (!cmbBy.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115040932);
        }
        if (!cbChain.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115041143);
        }

        return filter;
    }

    /// <summary>
    /// All eight parameters are added whatever BuildFilter returned, so unused ones are still
    /// passed; values come from EditValue while the filter checks Text.
    /// </summary>
    private void LoadData(string query)
    {
        DataTable table;
        string sql = string.Empty;

        reportData.Tables.Clear();

        sql = query;
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114687450), dateFrom);
        queryRunner.AddParameter(StringTable.ains(1114683844), dateTo);
        queryRunner.AddParameter(StringTable.ains(1115087929), txtChainTo.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114735336), txtTo.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087926), cmbItemCode.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), cbItemCode.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115088031), cmbBy.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114748287), cbChain.EditValue);

        table = null;

        // A positive result from Query returns before adding a table, leaving reportData empty
        // until the header is added.
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
        {
            return;
        }

        reportData.Tables.Add(table);
    }

    private void AddHeaderTable()
    {
        DataTable header = null;
        EntryTable entries = new EntryTable();
        // Both dates use the same format text around a separator text.
        string period = StringTable.ains(1114687390) + dateFrom.ToString(StringTable.ains(1114852590)) +
            StringTable.ains(1114680792) + dateTo.ToString(StringTable.ains(1114852590));

        // When store-name settings are off, the store field comes from the settings cache instead.
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            // The cache branch also sets one field the settings branch leaves unset.
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        // These two fields and the period are set in every case.
        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), period);

        header = entries.GetTable();
        // Added after any query table, so the header is always the last table.
        reportData.Tables.Add(header);
    }

    private void PrepareReport(string mode)
    {
        ReadPeriod();
        reportData.Tables.Clear();

        // A mode matching none of the three values runs no query, and the report gets only the
        // header table.
        if (mode == StringTable.ains(1115041025))
        {
            LoadData(BuildFirstQuery());
        }

        else if (mode == StringTable.ains(1115041077))
        {
            LoadData(BuildSecondQuery());
        }

        else if (mode == StringTable.ains(1115041241))
        {
            LoadData(BuildThirdQuery());
        }

        AddHeaderTable();
    }

    private void Form_Load(object sender, EventArgs e)
    {
        SetupControls();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void sbFrom_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByKey(cmbItemCode, StringTable.ains(1114698946));

        // Mirrors the chosen item into the range's other end so one pick fills both.
        cbItemCode.EditValue = cmbItemCode.EditValue;
    }

    private void cmbItemCode_EditValueChanged(object sender, EventArgs e)
    {
        cbItemCode.EditValue = cmbItemCode.EditValue;
    }

    private void sbChainTo_Click(object sender, EventArgs e)
    {
        // Fills only the second item field; the first keeps its value.
        controlBinder.BindEditByKey(cbItemCode, StringTable.ains(1114698946));
    }

    private void sbTo_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(txtChainTo, StringTable.ains(1114679390));

        // Copies Text here, while the change handler below copies EditValue.
        txtTo.EditValue = txtChainTo.Text;
    }

    private void txtChainTo_EditValueChanged(object sender, EventArgs e)
    {
        txtTo.EditValue = txtChainTo.EditValue;
    }

    private void sbChainFr_Click(object sender, EventArgs e)
    {
        // Fills only the second field of the pair; the first keeps its value.
        controlBinder.BindEditByName(txtTo, StringTable.ains(1114679390));
    }

    private void pnl_CloseRequested(object sender, EventArgs e)
    {
        Close();
    }

    private void pnl_ShowRequested(object sender, EventArgs e)
    {
        string reportPath = imageListEditor.GetFullSelectedPath();

        // Must run before the show call because it rebuilds reportData from the current selection
        // and form values.
        PrepareReport(imageListEditor.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    private void pnl_PrintRequested(object sender, EventArgs e)
    {
        string reportPath = imageListEditor.GetFullSelectedPath();

        PrepareReport(imageListEditor.GetSelectedValue());
        // Uses the same preparation as showing and previewing; only the output call differs.
        ControlBinder.PrintReport(reportPath, reportData);
    }

    private void pnl_PreviewRequested(object sender, EventArgs e)
    {
        string reportPath = imageListEditor.GetFullSelectedPath();

        PrepareReport(imageListEditor.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }
}
