/*
 * Builds an hourly totals report for a chosen month, year and day-list selection, then hands it to
 * a report viewer for display, preview or printing. The form fills its pickers on Load, and
 * changing the month or year rebuilds the day list. Each viewer action runs PrepareData, which
 * reads the period, rebuilds the shared reportData set from a query plus a header table, and then
 * passes that set with the selected report path to ControlBinder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class HourlyReportForm : DevExpress.XtraEditors.XtraForm
{
    QueryRunner queryRunner;
    AppDataService appDataService;
    PermissionChecker permissionChecker;
    ControlBinder controlBinder;
    /// <summary>
    /// Set only by ReadPeriod and read by LoadHourlyData as query parameters, so ReadPeriod must
    /// run before each query.
    /// </summary>
    private int selectedYear;
    private int selectedMonth;
    PriceCalculator3 priceCalculator;

    /// <summary>
    /// One DataSet is reused for every report run; PrepareData empties it first so tables from an
    /// earlier click don't pile up.
    /// </summary>
    DataSet reportData = new DataSet("ddataset");
    UserSettings userSettings = new UserSettings();
    string reportOwner = string.Empty;

    public HourlyReportForm()
    {
        // Runs first so the controls exist before the services and owner text are set up; the
        // viewer itself is configured later, in InitializeForm on Load.
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();

        reportOwner = StringTable.Get(1115153567);
        userSettings.Load();
    }

    private void InitializeForm()
    {
        ValueConverter.FillMonths(cboMonth);

        cboMonth.EditValue = ValueConverter.GetMonthName(DateTime.Today.Month);
        spnYear.Value = DateTime.Today.Year;

        // Runs after the month and year are set, so the day list matches today's month.
        LoadDays(ValueConverter.GetMonthNumber(cboMonth.Text), Convert.ToInt32(spnYear.Value), cboJenisGaji);

        string databasePath = AppSettings.GetDatabasePath();
        string folder = Application.StartupPath + StringTable.Get(1115147720);

        reportViewer.SetDatabasePath(databasePath);
        reportViewer.SetOwner(reportOwner);
        reportViewer.SetSelectedFolder(folder);
        reportViewer.SetEditEnabled(true);
        reportViewer.SetActionsEnabled(true);
        reportViewer.SetSeparator(AppSettings.ReportSeparator);
        // Reloads the viewer's items only after the path, owner, folder and separator are set.
        reportViewer.ReloadItems();

        // Either condition below turns editing and actions off, even though they were just enabled
        // above.
        if (AppSettings.AllowReportEdit == false)
        {
            reportViewer.SetEditEnabled(false);
            reportViewer.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Kong)
        {
            reportViewer.SetEditEnabled(false);
            reportViewer.SetActionsEnabled(false);
        }

        reportViewer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportViewer.MaximumSize = new Size(AppSettings.ReportViewerMaxWidth, AppSettings.ReportViewerMaxHeight);
        reportViewer.MinimumSize = new Size(AppSettings.ReportViewerMinWidth, AppSettings.ReportViewerMinHeight);

        // Keeps the input group as tall as the viewer, plus an 8 pixel margin.
        groupBox1.Height = reportViewer.Height + 8;
    }

    /// <summary>
    /// Puts "-SEMUA-" first, then one entry per day of the month, and selects "-SEMUA-". The day
    /// count comes from the first of the month plus one month minus one millisecond: for February
    /// of a leap year that is the last instant of February, so Day is 29 and the list holds
    /// "-SEMUA-" and 1 to 29.
    /// </summary>
    private void LoadDays(int Bulan, int Tahun, ComboBoxEdit cbo)
    {
        int i = 0;
        DateTime idt = new DateTime(Tahun, Bulan, 1);
        idt = idt.AddMonths(1).AddMilliseconds(-1);
        i = idt.Day;

        cbo.Properties.Items.Clear();
        cbo.Properties.Items.Add("-SEMUA-");
        for (int j = 1; j <= i; j++)
        {
            cbo.Properties.Items.Add(j);
        }

        cbo.EditValue = "-SEMUA-";
    }

    private void ReadPeriod()
    {
        selectedYear = Convert.ToInt32(spnYear.Value);
        selectedMonth = Convert.ToInt32(ValueConverter.GetMonthNumber(cboMonth.Text));
    }

    /// <summary>
    /// Always adds the header table, but adds hourly data only when the report kind matches one
    /// value; for any other kind reportData holds just the header.
    /// </summary>
    private void PrepareData(string reportKind)
    {
        ReadPeriod();
        reportData.Tables.Clear();
        if (reportKind == StringTable.Get(1115153215))
        {
            LoadHourlyData(BuildQuery());
        }
        LoadHeader();
    }

    /// <summary>
    /// "-SEMUA-" yields the shorter text with the suffix in two places; any other choice adds a
    /// third fragment with the suffix. LoadHourlyData checks the same text to decide whether to add
    /// the matching parameter, so the two checks must stay in step.
    /// </summary>
    private string BuildHourlyQuery(string tableSuffix)
    {
        string sret = string.Empty;

        if (cboJenisGaji.Text.Equals("-SEMUA-"))
        {
            sret = sret + StringTable.Get(1115153577) + tableSuffix + StringTable.Get(1115153738) + tableSuffix + StringTable.Get(1115153691);
        }
        else
        {
            sret = sret + StringTable.Get(1115153577) + tableSuffix + StringTable.Get(1115153738) + tableSuffix
                + StringTable.Get(1115153720) + tableSuffix + StringTable.Get(1115153864);
        }

        return sret;
    }

    /// <summary>
    /// Joins fixed fragments, a range built from two DocumentTypes values, and two BuildHourlyQuery
    /// parts with different suffixes, so the "-SEMUA-" choice shapes both parts alike.
    /// </summary>
    private string BuildQuery()
    {
        string sql = string.Empty;
        string dateRange = DocumentTypes.GetValue(StringTable.Get(1114680130)) + StringTable.Get(1114675228)
            + DocumentTypes.GetValue(StringTable.Get(1114680081));

        sql = StringTable.Get(1115153907);
        sql = sql + StringTable.Get(1115152984) + dateRange + StringTable.Get(1114675220) + BuildHourlyQuery(StringTable.Get(1114743747));
        sql += StringTable.Get(1114683342);
        sql = sql + StringTable.Get(1115152899) + DocumentTypes.GetValue(StringTable.Get(1114870323)) + StringTable.Get(1114675220)
            + BuildHourlyQuery(StringTable.Get(1115153126));
        sql += StringTable.Get(1115153047);
        sql += StringTable.Get(1115153084);
        sql += StringTable.Get(1115153056);

        return sql;
    }

    /// <summary>
    /// Fills a table with exactly 24 rows, hours 1 to 24, taking each total from the matching
    /// result row or 0 if none is found. If the result has rows only for hours 8 and 9, the table
    /// still has 24 rows, 22 of them with total 0.
    /// </summary>
    private void LoadHourlyData(string query)
    {
        string hourColumn = StringTable.Get(1115153170);
        string totalColumn = StringTable.Get(1114745477);

        queryRunner.SetQuery(query);
        queryRunner.AddParameter(StringTable.Get(1115153236), selectedMonth);
        queryRunner.AddParameter(StringTable.Get(1115153218), selectedYear);

        if (!cboJenisGaji.Text.Equals("-SEMUA-"))
        {
            queryRunner.AddParameter(StringTable.Get(1115153264), cboJenisGaji.Text);
        }

        DataTable result = null;
        // A positive return from FillTable ends the method before the hourly table is built, so
        // reportData then has only the header.
        if (queryRunner.FillTable(StringTable.Get(1114980466), ref result, true) > 0)
        {
            return;
        }

        DataTable hourly = new DataTable(StringTable.Get(1115153260));
        hourly.Columns.Add(hourColumn, typeof(int));
        hourly.Columns.Add(totalColumn, typeof(decimal));

        for (int hour = 1; hour <= 24; hour++)
        {
            decimal total = 0;
            DataRow found = ValueConverter.FindRow(result, hourColumn, hour.ToString());
            if (found != null)
            {
                total = ValueConverter.ToDecimal(found[totalColumn]);
            }

            DataRow row = hourly.NewRow();
            row[hourColumn] = hour;
            row[totalColumn] = total;
            hourly.Rows.Add(row);
        }

        reportData.Tables.Add(hourly);
    }

    /// <summary>
    /// The company name and info lines come either from AppSettings custom values or from
    /// AppSettingsCache; the cache branch sets one more info field than the custom branch. The
    /// period line joins the month text, year text and the day selection, which can be "-SEMUA-".
    /// </summary>
    private void LoadHeader()
    {
        DataTable dt = null;
        EntryTable header = new EntryTable();
        string period = StringTable.Get(1114687390) + cboMonth.Text + StringTable.Get(1114678098) + spnYear.Text
            + StringTable.Get(1115153164) + cboJenisGaji.Text;

        if (AppSettings.UseCustomCompanyName)
        {
            header.UpdateField(StringTable.Get(1114687375), AppSettings.CustomCompanyName);
        }
        else
        {
            header.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
        }

        if (AppSettings.UseCustomCompanyInfo)
        {
            header.UpdateField(StringTable.Get(1114687395), AppSettings.CustomCompanyInfo1);
            header.UpdateField(StringTable.Get(1114686545), AppSettings.CustomCompanyInfo2);
            header.UpdateField(StringTable.Get(1114686543), AppSettings.CustomCompanyInfo3);
        }
        else
        {
            header.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
            header.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
            header.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
            header.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
        }

        header.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
        header.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
        header.UpdateField(StringTable.Get(1114686718), period);

        dt = header.GetTable();
        reportData.Tables.Add(dt);
    }

    private void HourlyReportForm_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }

    /// <summary>
    /// Rebuilding the day list resets the day choice to "-SEMUA-", since the new month may have
    /// fewer days.
    /// </summary>
    private void cboMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadDays(ValueConverter.GetMonthNumber(cboMonth.Text), Convert.ToInt32(spnYear.Value), cboJenisGaji);
    }

    private void spnYear_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        LoadDays(ValueConverter.GetMonthNumber(cboMonth.Text), Convert.ToInt32(spnYear.Value), cboJenisGaji);
    }

    private void reportViewer_Close(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Wired to the viewer's edited event; it shows the report in a window. The path is read before
    /// PrepareData, and the two other handlers below differ only in the ControlBinder call.
    /// </summary>
    private void reportViewer_ClickOk(object sender, EventArgs e)
    {
        string rpt = reportViewer.GetFullSelectedPath();

        PrepareData(reportViewer.GetSelectedValue());
        ControlBinder.ShowReportWindow(rpt, reportData);
    }

    /// <summary>
    /// Wired to the viewer's opened event; it sends the report to PrintReport.
    /// </summary>
    private void reportViewer_ClickPdf(object sender, EventArgs e)
    {
        string rpt = reportViewer.GetFullSelectedPath();

        PrepareData(reportViewer.GetSelectedValue());
        ControlBinder.PrintReport(rpt, reportData);
    }

    /// <summary>
    /// Wired to the viewer's chosen event; it opens a preview window.
    /// </summary>
    private void reportViewer_ClickPrinter(object sender, EventArgs e)
    {
        string rpt = reportViewer.GetFullSelectedPath();

        PrepareData(reportViewer.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(rpt, reportData);
    }
}
