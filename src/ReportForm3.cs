/*
 * Collects report filters (a date range, start and end shift IDs, start and end users, status, a
 * date option and store) and builds report data when the user picks a report in reportViewer1. The
 * viewer's Chosen, Opened and Edited events all run LoadReportData. That method copies the date
 * editors into startDate and endDate, clears reportData, runs one parameterised query built from
 * tableName and GetFilter, then appends a header table built from settings. The finished DataSet
 * and the selected report path then go to ControlBinder to preview, print or show. The start and
 * end pairs are kept linked: a change to the start value is copied into the end value.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class ReportForm3 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    /// <summary>
    /// The one DataSet every report receives. It is rebuilt on each launch, so it holds at most the
    /// latest query table plus the header table.
    /// </summary>
    private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.ains(1114684547));
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    private UserSettings userSettings = new UserSettings();
    private System.DateTime startDate;
    private System.DateTime endDate;
    private PriceCalculator3 priceCalculator;
    private string reportOwner = string.Empty;
    /// <summary>
    /// Spliced straight into the SQL text by each GetReportQuery method, unlike the filter values,
    /// which are bound as parameters.
    /// </summary>
    private string tableName = DocumentTypes.GetCode(StringTable.ains(1114680228));

    #region Constructor

    public ReportForm3()
    {
        // Controls must exist before anything below or InitializeForm touches them. The services
        // all share ConfigValues.Session.
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        reportOwner = StringTable.ains(1115033679);
        userSettings.Read();
    }

    #endregion Constructor

    #region Method

    // Initialize form value
    private void InitializeForm()
    {
        // The default range is the whole current month. If today is 15 March, start is 1 March
        // 00:00:00.000, and end is 1 April less 1 ms, which is 31 March 23:59:59.999.
        startDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);

        dStart.EditValue = startDate;
        dEnd.EditValue = endDate;

        // Both user lookups are set up with the same key, so they offer the same list and act as
        // the lower and upper bound of a user range.
        this.dataService.SetupLookUpPair(cboRUser, cboRCashier, StringTable.ains(1114698946));
        this.dataService.FillAndSetEnabled(cboStatus, true);

        this.permissionChecker.FillAllowedItems(this.cboStore);

        // Clearing first keeps exactly three options. The first one, set as the default below,
        // matches neither date branch in GetFilter, so it adds no date clause.
        this.cboDateOption.Properties.Items.Clear();
        this.cboDateOption.Properties.Items.Add(StringTable.ains(1114878590));
        this.cboDateOption.Properties.Items.Add(StringTable.ains(1115033725));
        this.cboDateOption.Properties.Items.Add(StringTable.ains(1115033630));

        this.cboDateOption.EditValue = StringTable.ains(1114878590);

        // set  Reportviewer control
        string connstr = AppSettings.GetReportDatabasePath();
        string reportpath = Application.StartupPath + StringTable.ains(1115033603);

        // The viewer is pointed at its database, owner, folder and suffix before ReloadItems, so
        // the list is loaded from these settings.
        reportViewer1.SetDatabasePath(connstr);
        reportViewer1.SetOwner(reportOwner);
        reportViewer1.SetSelectedFolder(reportpath);
        reportViewer1.SetEditEnabled(true);
        reportViewer1.SetActionsEnabled(true);
        reportViewer1.SetSeparator(AppSettings.ReportFileSuffix);
        reportViewer1.ReloadItems();

        // Each of these two checks only turns editing off and neither turns it back on, so either
        // one alone leaves the list read-only.
        if (!AppSettings.AllowReportListEdit)
        {
            reportViewer1.SetEditEnabled(false);
            reportViewer1.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
        {
            reportViewer1.SetEditEnabled(false);
            reportViewer1.SetActionsEnabled(false);
        }

        reportViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportViewer1.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportViewer1.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // Sizes the filter group to the viewer's height, which has just been bounded by the min
        // and max sizes above.
        this.groupBox1.Height = this.reportViewer1.Height + 8;
    }

    // initialize vlaue
    private void InitializeValue()
    {
        // LoadQueryData and LoadHeaderData read these fields, not the editors, so this must run
        // before either one. LoadReportData calls it first.
        startDate = this.dStart.DateTime;
        endDate = this.dEnd.DateTime;
    }

    // Create query
    private string GetReportQuery()
    {
        // The query text is a fixed prefix, tableName, fixed text, the filter fragments and a
        // fixed suffix. Fragments are appended with no separator, so each fragment must carry its
        // own connective.
        return String.Concat(String.Concat(StringTable.ains(1115033647) + tableName + StringTable.ains(1115088555), GetFilter()), StringTable.ains(1115034047));
    }

    private string GetReportQuery2()
    {
        return String.Concat(String.Concat(StringTable.ains(1115037268) + tableName + StringTable.ains(1115088555), GetFilter()), StringTable.ains(1115036794));
    }

    private string GetReportQuery3()
    {
        return String.Concat(String.Concat(String.Concat(StringTable.ains(1115036715) + tableName + StringTable.ains(1114871582), GetFilter()), StringTable.ains(1115036953)), StringTable.ains(1115036961));
    }

    /// <summary>
    /// Builds the WHERE text from fixed fragments, adding one only when its control has text. User
    /// input never enters the SQL text; the values are bound as parameters in LoadQueryData. For
    /// example, if both shift IDs and the store are filled, the result is the shift fragment
    /// followed by the store fragment.
    /// </summary>
    private string GetFilter()
    {
        string strReturn = String.Empty;

        // The shift range is filtered only when both the start and end boxes are non-blank after
        // trimming. If only one is filled, no shift filter is applied.
        if (!txRMasterShiftID.Text.Trim().Equals(String.Empty) && !txBefInsufficientNetAmount.Text.Trim().Equals(String.Empty))
        {
            strReturn += StringTable.ains(1115037161);
        }

        // The user range filter is added only when both user boxes are filled; one empty bound
        // means no user filtering at all.
        if (!cboRUser.Text.Trim().Equals(String.Empty) && !cboRCashier.Text.Trim().Equals(String.Empty))
        {
            strReturn += StringTable.ains(1115037097);
        }

        if (!cboStatus.Text.Trim().Equals(String.Empty))
        {
            strReturn += StringTable.ains(1115036265);
        }

        if (cboDateOption.Text.Trim().Equals(StringTable.ains(1115033725)))
        {
            strReturn += StringTable.ains(1115036218);
        }
        else if (cboDateOption.Text.Trim().Equals(StringTable.ains(1115033630)))
        {
            strReturn += StringTable.ains(1115036409);
        }

        if (!cboStore.Text.Trim().Equals(String.Empty))
        {
            strReturn += StringTable.ains(1115036295);
        }

        return strReturn;
    }

    // Run the query and add its result to the report data
    private void LoadQueryData(string query)
    {
        System.Data.DataTable dataview;
        string queryString = String.Empty;

        reportData.Tables.Clear();

        queryString = query;

        queryRunner.SetSql(queryString);
        // All eight parameters are bound every time, whatever fragments GetFilter produced, so the
        // SQL may use only some of them.
        queryRunner.AddParameter(StringTable.ains(1114687450), this.startDate);
        queryRunner.AddParameter(StringTable.ains(1114683844), this.endDate);
        queryRunner.AddParameter(StringTable.ains(1115087929), txRMasterShiftID.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114735336), txBefInsufficientNetAmount.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087926), cboRUser.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), cboRCashier.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115088031), cboStatus.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114748287), cboStore.EditValue);

        dataview = null;
        // A positive return from Query skips adding the table, so the report then gets only the
        // header table from LoadHeaderData.
        if (queryRunner.Query(StringTable.ains(1114980466), ref dataview, true) > 0)
            return;

        reportData.Tables.Add(dataview);
    }

    // Load header data
    private void LoadHeaderData()
    {
        System.Data.DataTable dataview = null;

        EntryTable mastershift = new EntryTable();

        // The date-range header text is built from the start and end dates, both formatted with
        // the same pattern.
        string date = StringTable.ains(1114687390) + startDate.ToString(StringTable.ains(1114852590)) +
            StringTable.ains(1114680792) + endDate.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName)
        {
            // The store name comes from AppSettings when UseReportStoreName is set. Otherwise it
            // comes from the settings cache.
            mastershift.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            mastershift.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // The AppSettings branch fills three fields, while the cache branch fills four. So one
        // header field is set only when UseReportMerchantFields is off.
        if (AppSettings.UseReportMerchantFields)
        {
            mastershift.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            mastershift.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            mastershift.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            mastershift.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            mastershift.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            mastershift.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            mastershift.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        mastershift.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        mastershift.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        mastershift.UpdateField(StringTable.ains(1114686718), date);

        // The header is a single-row table of field values, added after the query table so it sits
        // second in reportData.
        dataview = mastershift.GetTable();

        reportData.Tables.Add(dataview);
    }

    // Load data for the report
    private void LoadReportData(string reporttype)
    {
        this.InitializeValue();

        // Create data form database
        this.reportData.Tables.Clear();
        // The selected report value picks the query. Any value other than these two loads no query
        // table, and the report gets only the header.
        if (reporttype == StringTable.ains(1115036511))
        {
            this.LoadQueryData(this.GetReportQuery());
        }
        else if (reporttype == StringTable.ains(1115036481))
        {
            this.LoadQueryData(this.GetReportQuery2());
        }

        this.LoadHeaderData();
    }

    #endregion Method

    #region Event

    // Load form
    private void FormLoad(object sender, System.EventArgs e)
    {
        this.InitializeForm();
    }

    // Close form
    private void simpleButton1_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    // Select user
    private void butSearchUser_Click(object sender, System.EventArgs e)
    {
        // After picking the start user, the same value is copied to the end user. A single pick
        // therefore gives a one-user range, which the end button can then widen.
        this.controlBinder.BindEditByKey(cboRUser, StringTable.ains(1114698946));

        cboRCashier.EditValue = cboRUser.EditValue;
    }

    // Copy the first user to the second
    private void txUserName_EditValueChanged(object sender, System.EventArgs e)
    {
        // Any change to the start user overwrites the end user, so the end user must be set after
        // the start user.
        cboRCashier.EditValue = cboRUser.EditValue;
    }

    // Select second user
    private void butSearchByCashDesk_Click(object sender, System.EventArgs e)
    {
        this.controlBinder.BindEditByKey(cboRCashier, StringTable.ains(1114698946));
    }

    // Select first master shift ID
    private void butRResetMasterShiftID_Click(object sender, System.EventArgs e)
    {
        this.controlBinder.BindEditByName(this.txRMasterShiftID, StringTable.ains(1114680228));
    }

    // Copy the first master shift ID to the second
    private void txRResetMasterShiftID_EditValueChanged(object sender, System.EventArgs e)
    {
        // Keeps the shift IDs linked the same way: editing the start ID resets the end ID to
        // match.
        this.txBefInsufficientNetAmount.EditValue = this.txRMasterShiftID.EditValue;
    }

    // Select second master shift ID
    private void butCResetCashDesk_Click(object sender, System.EventArgs e)
    {
        this.controlBinder.BindEditByName(this.txBefInsufficientNetAmount, StringTable.ains(1114680228));
    }

    // Report Viewer Close
    private void reportViewer1_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    // Show report
    private void reportViewer1_Edited(object sender, EventArgs e)
    {
        // Each viewer handler follows the same steps: take the path, rebuild reportData for the
        // selected value, and hand both to ControlBinder. The handlers differ only in that last
        // call.
        string rPath = this.reportViewer1.GetFullSelectedPath();
        this.LoadReportData(this.reportViewer1.GetSelectedValue());
        ControlBinder.ShowReportWindow(rPath, this.reportData);
    }

    // Print report
    private void reportViewer1_Opened(object sender, System.EventArgs e)
    {
        string rPath = this.reportViewer1.GetFullSelectedPath();
        this.LoadReportData(this.reportViewer1.GetSelectedValue());
        ControlBinder.PrintReport(rPath, this.reportData);
    }

    // Preview report
    private void reportViewer1_Chosen(object sender, System.EventArgs e)
    {
        string rPath = this.reportViewer1.GetFullSelectedPath();
        this.LoadReportData(this.reportViewer1.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(rPath, this.reportData);
    }

    #endregion Event
}
