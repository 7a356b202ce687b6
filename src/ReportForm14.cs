/*
 * Collects a date, a code range and a type choice, builds SQL text from string-table fragments,
 * runs it through a query runner, and hands the rows to report windows or to a hidden grid for
 * xlsx export. UpdatePeriod reads the date picker and sets the date fields that every query run
 * passes as parameters. Each report action clears a shared DataSet and refills it in a fixed
 * order: one query table, a package-label table for one report name, then a header table. The mode
 * string given at construction decides the report kind, the window title and which controls appear
 * once the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Control setup waits for the Load event, so the mode and the settings read in the constructor are
/// already in place when InitializeForm runs.
/// </summary>
public sealed class ReportForm14 : XtraForm
{
    #region Deklarasi

    /// <summary>
    /// Shared by LoadReportData and LoadGridData; each run sets the SQL and then adds the same four
    /// parameters before querying.
    /// </summary>
    QueryRunner queryRunner;
    AppDataService appData;
    PermissionChecker permissionChecker;
    ControlBinder binder;
    /// <summary>
    /// startDate and endDate come from AppSettingsCache.GetMonthRange in UpdatePeriod; startDate is
    /// a query parameter, while endDate is only shown in lblPeriod.
    /// </summary>
    DateTime startDate;
    DateTime endDate;
    /// <summary>
    /// UpdatePeriod copies this from dtDate, and the query runs then move it to the last
    /// millisecond of that day; because UpdatePeriod runs first on every path, the shift never
    /// piles up across runs.
    /// </summary>
    DateTime selectedDate;
    /// <summary>
    /// Rebuilt by CreateReportTable on each export and bound to gridReport; its column names must
    /// match the grid columns' FieldName values.
    /// </summary>
    DataTable reportTable;
    /// <summary>
    /// The one DataSet handed to every report window; PrepareReport empties it before each refill.
    /// </summary>
    DataSet reportData = new DataSet(StringTable.ains(1114684547));
    UserSettings userSettings = new UserSettings();

    /// <summary>
    /// Passed to reportList.SetOwner in InitializeForm; the constructor default stays when the mode
    /// matches neither branch there.
    /// </summary>
    string reportKind = string.Empty;
    string mode = string.Empty;

    IContainer components;
    GroupBox grpFilter;
    DateEdit dtDate;
    LabelControl lblDate;
    LabelControl lblFrom;
    SimpleButton btnLookupFrom;
    LookUpEdit lkeFrom;
    ImageCollection imageCollection;
    LabelControl lblTo;
    SimpleButton btnLookupTo;
    LookUpEdit lkeTo;
    LabelControl lblPeriod;
    ImageListEditor reportList;
    LabelControl lblType;
    ComboBoxEdit cboType;
    SpinEdit spnPackage;
    LabelControl lblPackage;
    GridControl gridReport;
    GridView gridViewReport;
    GridColumn colCode;
    GridColumn colName;
    GridColumn colReference;
    GridColumn colDate;
    GridColumn colAmount;
    GridColumn colSecondAmount;
    RepositoryItemTextEdit repAmount;
    RepositoryItemTextEdit repSecondAmount;
    SimpleButton btnExport;
    SaveFileDialog saveFileDialog;
    GridColumn colThirdAmount;

    #endregion Deklarasi

    #region Konstruktor

    /// <summary>
    /// InitializeComponent must run first, because every field below it refers to controls that it
    /// creates.
    /// </summary>
    public ReportForm14(string pMode)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Connection);
        appData = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        binder = new ControlBinder();

        reportKind = StringTable.ains(1115054082);
        mode = pMode;
        userSettings.Read();
    }

    #endregion Konstruktor

    #region Metode

    #region Internal

    /// <summary>
    /// Runs once from the Load event; a mode string that matches neither branch keeps the designer
    /// visibility and the constructor's report kind.
    /// </summary>
    void InitializeForm()
    {
        if (mode.Equals(StringTable.ains(1115054131)))
        {
            reportKind = StringTable.ains(1115054082);
            this.Text = StringTable.ains(1115054124);
            spnPackage.Visible = false;
            lblPackage.Visible = false;
            btnExport.Visible = true;
        }
        else if (mode.Equals(StringTable.ains(1115054281)))
        {
            reportKind = StringTable.ains(1115054274);
            this.Text = StringTable.ains(1115054312);
            spnPackage.Visible = true;
            lblPackage.Visible = true;
            btnExport.Visible = false;
        }

        // The three items map to SelectedIndex 0, 1 and 2; the query builders read index 2 as
        // "both parts", so this order must not change.
        cboType.Properties.Items.Clear();
        cboType.Properties.Items.Add(StringTable.ains(1114692665));
        cboType.Properties.Items.Add(StringTable.ains(1114777200));
        cboType.Properties.Items.Add(StringTable.ains(1114639145));
        // The default is the third item, so a fresh form builds combined queries and keeps Export
        // disabled.
        cboType.EditValue = StringTable.ains(1114639145);
        // Only cboType_SelectedIndexChanged turns Export back on, and only for the first item.
        btnExport.Enabled = false;

        selectedDate = DateTime.Today;
        dtDate.EditValue = selectedDate;

        // Both lookups are filled from the same key, so the "from" and "to" codes draw from one
        // list.
        appData.SetupLookUpPair(lkeFrom, lkeTo, StringTable.ains(1114698946));

        // Fills startDate, endDate and the period label before any report can be chosen.
        UpdatePeriod();

        // The report list gets its database path, owner, folder and separator before ReloadItems;
        // reloading earlier would read the empty designer values.
        string pDatabasePath = AppSettings.GetReportDatabasePath();
        string pFilePath = Application.StartupPath + StringTable.ains(1115054226);
        reportList.SetDatabasePath(pDatabasePath);
        reportList.SetOwner(reportKind);
        reportList.SetSelectedFolder(pFilePath);
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetSeparator(AppSettings.ReportFileSuffix);
        reportList.ReloadItems();

        // Either this setting or a trial license switches editing and actions off; when both
        // apply, the result is the same.
        if (!AppSettings.AllowReportListEdit)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Trial)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        reportList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // Sized after the min and max limits are set, so the filter group ends 8 pixels below the
        // report list's final height.
        grpFilter.Height = reportList.Height + 8;
    }

    /// <summary>
    /// Seven columns: three untyped text columns, a DateTime at index 3 and decimals at 4 to 6,
    /// which feed colAmount, colSecondAmount and colThirdAmount in that order.
    /// </summary>
    void CreateReportTable()
    {
        // Dropping the old reference before building a new table means each export starts with no
        // rows.
        reportTable = null;

        reportTable = new DataTable(StringTable.ains(1114638785));
        reportTable.Columns.Add(StringTable.ains(1114749281)); //0
        reportTable.Columns.Add(StringTable.ains(1114646133)); //1
        reportTable.Columns.Add(StringTable.ains(1114684745)); //2
        reportTable.Columns.Add(StringTable.ains(1114679850), typeof(DateTime)); //3

        reportTable.Columns.Add(StringTable.ains(1114976969), typeof(decimal)); //4
        reportTable.Columns.Add(StringTable.ains(1115054269), typeof(decimal)); //5
        reportTable.Columns.Add(StringTable.ains(1114887407), typeof(decimal)); //6
    }

    /// <summary>
    /// Runs on every date change and again before each query, so the fields always follow the
    /// picker rather than an older value.
    /// </summary>
    void UpdatePeriod()
    {
        selectedDate = dtDate.DateTime;
        AppSettingsCache.GetMonthRange(selectedDate, out startDate, out endDate);
        lblPeriod.Text = StringTable.ains(1114684883) + startDate.ToString(StringTable.ains(1114684926)) + StringTable.ains(1114684911) + endDate.ToString(StringTable.ains(1114684926));
    }

    /// <summary>
    /// SelectedIndex 0 gives only the first part, 1 only the second, and 2 gives first part,
    /// filter, joining fragment, second part, filter; a closing fragment is always added, so with
    /// no selection (-1) the result is that fragment alone.
    /// </summary>
    string BuildSummaryQuery()
    {
        string returnValue = string.Empty;

        string primarySource = DocumentTypes.GetCode(StringTable.ains(1114677674)) + StringTable.ains(1114951705);
        string secondarySource = DocumentTypes.GetCode(StringTable.ains(1114679390)) + StringTable.ains(1114954825);

        // The date is written into the SQL text itself, while the start and end bounds travel as
        // parameters added in LoadReportData or LoadGridData.
        string dateText = selectedDate.ToString(StringTable.ains(1114679620));

        if (cboType.SelectedIndex == 0 || cboType.SelectedIndex == 2)
        {
            returnValue = StringTable.ains(1115006507) + dateText + StringTable.ains(1115054249) + primarySource + StringTable.ains(1115088555);
            returnValue += GetFromFilter();
        }
        if (cboType.SelectedIndex == 1 || cboType.SelectedIndex == 2)
        {
            if (cboType.SelectedIndex == 2)
            {
                returnValue += StringTable.ains(1115057850);
            }
            returnValue = returnValue + StringTable.ains(1115057836) + dateText + StringTable.ains(1115058050) + secondarySource + StringTable.ains(1115088555);
            returnValue += GetToFilter();
        }

        returnValue += StringTable.ains(1115057614);

        return returnValue;
    }

    /// <summary>
    /// Same shape and index rules as BuildSummaryQuery; only the fragment that follows the date
    /// text differs in each part.
    /// </summary>
    string BuildDetailQuery()
    {
        string returnValue = string.Empty;

        string primarySource = DocumentTypes.GetCode(StringTable.ains(1114677674)) + StringTable.ains(1114951705);
        string secondarySource = DocumentTypes.GetCode(StringTable.ains(1114679390)) + StringTable.ains(1114954825);

        string dateText = selectedDate.ToString(StringTable.ains(1114679620));

        if (cboType.SelectedIndex == 0 || cboType.SelectedIndex == 2)
        {
            returnValue = StringTable.ains(1115006507) + dateText + StringTable.ains(1115057566) + primarySource + StringTable.ains(1115088555);
            returnValue += GetFromFilter();
        }
        if (cboType.SelectedIndex == 1 || cboType.SelectedIndex == 2)
        {
            if (cboType.SelectedIndex == 2)
            {
                returnValue += StringTable.ains(1115057850);
            }
            returnValue = returnValue + StringTable.ains(1115057836) + dateText + StringTable.ains(1115057124) + secondarySource + StringTable.ains(1115088555);
            returnValue += GetToFilter();
        }

        returnValue += StringTable.ains(1115057614);

        return returnValue;
    }

    /// <summary>
    /// Each part lists five bucket ranges from GetPackageRange, each followed by rangeSeparator and
    /// the date text; the bucket size comes from spnPackage, whose designer range is 1 to 60.
    /// </summary>
    string BuildPackageQuery()
    {
        string primarySource = DocumentTypes.GetCode(StringTable.ains(1114677674)) + StringTable.ains(1114951705);
        string secondarySource = DocumentTypes.GetCode(StringTable.ains(1114679390)) + StringTable.ains(1114954825);
        string dateText = selectedDate.ToString(StringTable.ains(1114679620));
        string rangeSeparator = StringTable.ains(1115059240);

        // A leading fragment opens the text before either part, and the closing fragment at the
        // end finishes it.
        string returnValue = StringTable.ains(1115056421);

        if (cboType.SelectedIndex == 0 || cboType.SelectedIndex == 2)
        {
            returnValue += StringTable.ains(1115059830) + dateText
                + StringTable.ains(1115059994) + dateText
                + StringTable.ains(1115060121) + GetPackageRange((int)spnPackage.Value, 1) + rangeSeparator + dateText
                + StringTable.ains(1115059394) + GetPackageRange((int)spnPackage.Value, 2) + rangeSeparator + dateText
                + StringTable.ains(1115059473) + GetPackageRange((int)spnPackage.Value, 3) + rangeSeparator + dateText
                + StringTable.ains(1115059616) + GetPackageRange((int)spnPackage.Value, 4) + rangeSeparator + dateText
                + StringTable.ains(1115058943) + GetPackageRange((int)spnPackage.Value, 5) + rangeSeparator + dateText
                + StringTable.ains(1115058958) + primarySource + StringTable.ains(1115088555)
                + GetFromFilter() + StringTable.ains(1115058479);
        }
        if (cboType.SelectedIndex == 1 || cboType.SelectedIndex == 2)
        {
            if (cboType.SelectedIndex == 2)
            {
                returnValue += StringTable.ains(1115057850);
            }
            returnValue += StringTable.ains(1115058674) + dateText
                + StringTable.ains(1115061994) + dateText
                + StringTable.ains(1115062126) + GetPackageRange((int)spnPackage.Value, 1) + rangeSeparator + dateText
                + StringTable.ains(1115062195) + GetPackageRange((int)spnPackage.Value, 2) + rangeSeparator + dateText
                + StringTable.ains(1115061496) + GetPackageRange((int)spnPackage.Value, 3) + rangeSeparator + dateText
                + StringTable.ains(1115061517) + GetPackageRange((int)spnPackage.Value, 4) + rangeSeparator + dateText
                + StringTable.ains(1115060818) + GetPackageRange((int)spnPackage.Value, 5) + rangeSeparator + dateText
                + StringTable.ains(1115060967) + secondarySource + StringTable.ains(1115088555)
                + GetToFilter() + StringTable.ains(1115058479);
        }

        returnValue += StringTable.ains(1115060438);

        return returnValue;
    }

    /// <summary>
    /// Adds the "from" filter only when both lookups show non-blank text; with one side blank, the
    /// query runs unfiltered even though both parameters are still added.
    /// </summary>
    string GetFromFilter()
    {
        string returnValue = string.Empty;

        if (!lkeFrom.Text.Trim().Equals(string.Empty) && !lkeTo.Text.Trim().Equals(string.Empty))
        {
            returnValue += StringTable.ains(1115038993);
        }

        return returnValue;
    }

    /// <summary>
    /// Same condition as GetFromFilter, with the fragment used for the second query part.
    /// </summary>
    string GetToFilter()
    {
        string returnValue = string.Empty;

        if (!lkeFrom.Text.Trim().Equals(string.Empty) && !lkeTo.Text.Trim().Equals(string.Empty))
        {
            returnValue += StringTable.ains(1115040994);
        }

        return returnValue;
    }

    /// <summary>
    /// Builds bucket bounds that meet without gaps. With pJmlPaket 30: mode 1 is a fragment plus
    /// "30", mode 2 is "31" to "60", mode 3 "61" to "90", mode 4 "91" to "120", mode 5 "121" to
    /// int.MaxValue. At the spin maximum of 60 the largest product is 240, far from overflow.
    /// </summary>
    string GetPackageRange(int pJmlPaket, int pMode)
    {
        string returnValue = string.Empty;

        if (pMode == 1)
        {
            returnValue = StringTable.ains(1115060378) + pJmlPaket.ToString();
        }
        else if (pMode == 2)
        {
            returnValue = (pJmlPaket + 1).ToString() + StringTable.ains(1114675228) + (pJmlPaket * pMode).ToString();
        }
        else if (pMode == 3)
        {
            returnValue = ((pJmlPaket * 2) + 1).ToString() + StringTable.ains(1114675228) + (pJmlPaket * pMode).ToString();
        }
        else if (pMode == 4)
        {
            returnValue = ((pJmlPaket * 3) + 1).ToString() + StringTable.ains(1114675228) + (pJmlPaket * pMode).ToString();
        }
        else if (pMode == 5)
        {
            returnValue = ((pJmlPaket * 4) + 1).ToString() + StringTable.ains(1114675228) + int.MaxValue.ToString();
        }
        else
        {
            // Any pMode outside 1 to 5 gets one fixed fragment; the callers pass only 1 to 5.
            returnValue = StringTable.ains(1115060372);
        }

        return returnValue;
    }

    /// <summary>
    /// Display text for the same buckets as GetPackageRange, with a different separator; with
    /// pJmlPaket 30, mode 2 gives "31", the separator, then "60", and mode 5 wraps "121" in two
    /// fragments because it has no upper bound.
    /// </summary>
    string GetPackageLabel(int pJmlPaket, int pMode)
    {
        string returnValue = string.Empty;

        if (pMode == 1)
        {
            returnValue = StringTable.ains(1115060366) + pJmlPaket.ToString();
        }
        else if (pMode == 2)
        {
            returnValue = (pJmlPaket + 1).ToString() + StringTable.ains(1114684911) + (pJmlPaket * pMode).ToString();
        }
        else if (pMode == 3)
        {
            returnValue = (pJmlPaket * 2 + 1).ToString() + StringTable.ains(1114684911) + (pJmlPaket * pMode).ToString();
        }
        else if (pMode == 4)
        {
            returnValue = (pJmlPaket * 3 + 1).ToString() + StringTable.ains(1114684911) + (pJmlPaket * pMode).ToString();
        }
        else if (pMode == 5)
        {
            returnValue = StringTable.ains(1115060411) + (pJmlPaket * 4 + 1).ToString() + StringTable.ains(1115060393);
        }
        else
        {
            returnValue = StringTable.ains(1115060372);
        }

        return returnValue;
    }

    /// <summary>
    /// One row with five label columns, one for each bucket; PrepareReport adds it after the
    /// package query table, so reports can caption the five ranges.
    /// </summary>
    void AddPackageTable()
    {
        DataTable dt = new DataTable(StringTable.ains(1115060389));

        dt.Columns.Add(StringTable.ains(1115060566));
        dt.Columns.Add(StringTable.ains(1115060546));
        dt.Columns.Add(StringTable.ains(1115060606));
        dt.Columns.Add(StringTable.ains(1115060586));
        dt.Columns.Add(StringTable.ains(1115060582));

        DataRow dr = dt.NewRow();
        dr[StringTable.ains(1115060566)] = GetPackageLabel((int)spnPackage.Value, 1);
        dr[StringTable.ains(1115060546)] = GetPackageLabel((int)spnPackage.Value, 2);
        dr[StringTable.ains(1115060606)] = GetPackageLabel((int)spnPackage.Value, 3);
        dr[StringTable.ains(1115060586)] = GetPackageLabel((int)spnPackage.Value, 4);
        dr[StringTable.ains(1115060582)] = GetPackageLabel((int)spnPackage.Value, 5);
        dt.Rows.Add(dr);

        reportData.Tables.Add(dt);
    }

    /// <summary>
    /// The period's end bound becomes the last millisecond of the chosen day, so rows stamped at
    /// any time that day fall inside the range.
    /// </summary>
    void LoadReportData(string pText)
    {
        DataTable dt;
        string query = string.Empty;
        query = pText;

        selectedDate = selectedDate.AddDays(1).AddMilliseconds(-1);

        queryRunner.SetSql(query);
        queryRunner.AddParameter(StringTable.ains(1114976986), startDate);
        queryRunner.AddParameter(StringTable.ains(1115006475), selectedDate);

        // Both lookup values are always added, even when empty, because the filter fragments are
        // what decide whether they are used.
        queryRunner.AddParameter(StringTable.ains(1115087926), lkeFrom.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), lkeTo.EditValue);

        dt = null;

        // A positive status means no table is added, so the report gets only the tables added
        // after this.
        if (queryRunner.Query(StringTable.ains(1114982340), ref dt, true) > 0) { return; }

        reportData.Tables.Add(dt);
    }

    /// <summary>
    /// Header values come either from AppSettings or from the settings cache, chosen by two flags;
    /// the cache branch writes one more field than the AppSettings branch.
    /// </summary>
    void AddHeaderTable()
    {
        DataTable dt = null;
        EntryTable entries = new EntryTable();
        // selectedDate here already carries the end-of-day shift from LoadReportData whenever a
        // known report name was given.
        string periodText = StringTable.ains(1115082265) + selectedDate.ToString(StringTable.ains(1114852590));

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
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), periodText);

        dt = entries.GetTable();
        reportData.Tables.Add(dt);
    }

    /// <summary>
    /// The order is clear, query table, optional package table, header; an unknown name leaves only
    /// the header table.
    /// </summary>
    void PrepareReport(string pReportName)
    {
        UpdatePeriod();
        // DataSet table names must be unique, so without this a second run would add a table with
        // a name already present and the DataSet would throw.
        reportData.Tables.Clear();

        if (pReportName == StringTable.ains(1115060498))
        {
            // The query text is built before LoadReportData shifts selectedDate, so the date
            // written into the SQL is the unshifted picker value.
            LoadReportData(BuildSummaryQuery());
        }
        else if (pReportName == StringTable.ains(1115060484))
        {
            LoadReportData(BuildDetailQuery());
        }
        else if (pReportName == StringTable.ains(1115060521))
        {
            LoadReportData(BuildPackageQuery());
            AddPackageTable();
        }

        AddHeaderTable();
    }

    /// <summary>
    /// Always runs the summary query, whatever is picked in the report list, and returns the
    /// runner's status, so zero means success.
    /// </summary>
    int LoadGridData(out string error)
    {
        UpdatePeriod();
        // Unlike PrepareReport, the shift happens before BuildSummaryQuery, so the date text here
        // is built from the end-of-day value.
        selectedDate = selectedDate.AddDays(1).AddMilliseconds(-1);

        queryRunner.SetSql(BuildSummaryQuery());
        queryRunner.AddParameter(StringTable.ains(1114976986), startDate);
        queryRunner.AddParameter(StringTable.ains(1115006475), selectedDate);

        queryRunner.AddParameter(StringTable.ains(1115087926), lkeFrom.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), lkeTo.EditValue);

        DataTable dt = null;

        int status = queryRunner.Query(StringTable.ains(1114678444), ref dt, out error, true);
        if (status > 0) { return status; }

        // A fresh table is made for each export, so rows never build up across runs. When the
        // query fails, the method returns its status before this, and the export stops with
        // the error.
        CreateReportTable();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = reportTable.NewRow();
                dr[StringTable.ains(1114749281)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114749281)]);
                dr[StringTable.ains(1114646133)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114646133)]);
                dr[StringTable.ains(1114684745)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114684745)]);
                dr[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(dt.Rows[i][StringTable.ains(1114679850)]);

                // The amount comes from a source column named differently from the target, and the
                // two other amount columns are fixed at zero for every row.
                dr[StringTable.ains(1114976969)] = ValueConverter.ToDecimal(dt.Rows[i][StringTable.ains(1114887296)]);
                dr[StringTable.ains(1115054269)] = 0;
                dr[StringTable.ains(1114887407)] = 0;
                reportTable.Rows.Add(dr);
            }
        }
        dt = null;

        // The grid stays hidden; binding it only gives the export something to write.
        gridReport.DataSource = reportTable;
        return 0;
    }

    #endregion Internal

    #region Eksternal

    void ReportForm14_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }

    void btnLookupFrom_Click(object sender, EventArgs e)
    {
        binder.BindEditByKey(lkeFrom, StringTable.ains(1114698946));
        // Copies the chosen "from" code into "to", so by default the range holds one code until
        // the user picks a separate upper bound.
        lkeTo.EditValue = lkeFrom.EditValue;
    }

    /// <summary>
    /// Any change to "from", including one made by the lookup button, overwrites "to", so a
    /// separate upper bound has to be picked after "from".
    /// </summary>
    void lkeFrom_EditValueChanged(object sender, EventArgs e)
    {
        lkeTo.EditValue = lkeFrom.EditValue;
    }

    void btnLookupTo_Click(object sender, EventArgs e)
    {
        binder.BindEditByKey(lkeTo, StringTable.ains(1114698946));
    }

    void dtDate_EditValueChanged(object sender, EventArgs e)
    {
        UpdatePeriod();
    }

    /// <summary>
    /// Edited, Opened and Chosen all rebuild reportData through PrepareReport and then hand the
    /// same path and DataSet to a different window: edit, print or preview.
    /// </summary>
    void reportList_Edited(object sender, EventArgs e)
    {
        string pFilePath = reportList.GetFullSelectedPath();
        PrepareReport(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(pFilePath, reportData);
    }

    void reportList_Opened(object sender, EventArgs e)
    {
        string pFilePath = reportList.GetFullSelectedPath();
        PrepareReport(reportList.GetSelectedValue());
        ControlBinder.PrintReport(pFilePath, reportData);
    }

    /// <summary>
    /// Asks for a file first, then refreshes the grid data, then exports, so a cancelled dialog
    /// never runs the query.
    /// </summary>
    void btnExport_Click(object sender, EventArgs e)
    {
        string pFilePath = string.Empty;

        // Clearing the name first makes a cancelled dialog show up as a blank FileName, which the
        // check below treats as "stop".
        saveFileDialog.FileName = string.Empty;

        saveFileDialog.Title = StringTable.ains(1114793297);
        saveFileDialog.Filter = StringTable.ains(1114793343);
        saveFileDialog.ShowDialog();

        if (!saveFileDialog.FileName.Trim().Equals(string.Empty))
        {
            pFilePath = saveFileDialog.FileName.Trim();
        }
        else
        {
            return;
        }

        string error;
        // A failed query shows its error and returns before the export, so the file is never
        // written from stale rows.
        if (LoadGridData(out error) > 0)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114793230), error), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        try
        {
            gridViewReport.ExportToXlsx(pFilePath);
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114793319), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex) { System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114793230), ex.Message), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }

    /// <summary>
    /// Export is allowed only while the first type item is selected; any other item turns it off.
    /// </summary>
    void cboType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cboType.EditValue.Equals(StringTable.ains(1114692665)))
        {
            btnExport.Enabled = true;
            return;
        }
        btnExport.Enabled = false;
    }

    void reportList_Chosen(object sender, EventArgs e)
    {
        string pFilePath = reportList.GetFullSelectedPath();
        PrepareReport(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(pFilePath, reportData);
    }

    /// <summary>
    /// Closing the form is the report list's cancel action.
    /// </summary>
    void reportList_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    #endregion Eksternal

    #endregion Metode

    #region Designer

    /// <summary>
    /// Releases the designer component container along with the form.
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
    /// Designer layout: spnPackage defaults to 30 within 1 to 60, gridReport starts hidden, the
    /// four report-list handlers are attached here, and colThirdAmount sits before colSecondAmount
    /// in visible order.
    /// </summary>
    void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm14));
        grpFilter = new GroupBox();
        btnExport = new SimpleButton();
        lblType = new LabelControl();
        cboType = new ComboBoxEdit();
        spnPackage = new SpinEdit();
        lblPackage = new LabelControl();
        lblPeriod = new LabelControl();
        lblTo = new LabelControl();
        btnLookupTo = new SimpleButton();
        lkeTo = new LookUpEdit();
        btnLookupFrom = new SimpleButton();
        lkeFrom = new LookUpEdit();
        lblFrom = new LabelControl();
        dtDate = new DateEdit();
        lblDate = new LabelControl();
        imageCollection = new ImageCollection(components);
        reportList = new ImageListEditor();
        gridReport = new GridControl();
        gridViewReport = new GridView();
        colCode = new GridColumn();
        colName = new GridColumn();
        colReference = new GridColumn();
        colDate = new GridColumn();
        colAmount = new GridColumn();
        repAmount = new RepositoryItemTextEdit();
        colSecondAmount = new GridColumn();
        repSecondAmount = new RepositoryItemTextEdit();
        saveFileDialog = new SaveFileDialog();
        colThirdAmount = new GridColumn();
        grpFilter.SuspendLayout();
        ((ISupportInitialize)cboType.Properties).BeginInit();
        ((ISupportInitialize)spnPackage.Properties).BeginInit();
        ((ISupportInitialize)lkeTo.Properties).BeginInit();
        ((ISupportInitialize)lkeFrom.Properties).BeginInit();
        ((ISupportInitialize)dtDate.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dtDate.Properties).BeginInit();
        ((ISupportInitialize)imageCollection).BeginInit();
        ((ISupportInitialize)gridReport).BeginInit();
        ((ISupportInitialize)gridViewReport).BeginInit();
        ((ISupportInitialize)repAmount).BeginInit();
        ((ISupportInitialize)repSecondAmount).BeginInit();
        this.SuspendLayout();
        // grpFilter
        grpFilter.Controls.Add(btnExport);
        grpFilter.Controls.Add(lblType);
        grpFilter.Controls.Add(cboType);
        grpFilter.Controls.Add(spnPackage);
        grpFilter.Controls.Add(lblPackage);
        grpFilter.Controls.Add(lblPeriod);
        grpFilter.Controls.Add(lblTo);
        grpFilter.Controls.Add(btnLookupTo);
        grpFilter.Controls.Add(lkeTo);
        grpFilter.Controls.Add(btnLookupFrom);
        grpFilter.Controls.Add(lkeFrom);
        grpFilter.Controls.Add(lblFrom);
        grpFilter.Controls.Add(dtDate);
        grpFilter.Controls.Add(lblDate);
        grpFilter.Location = new Point(12, 13);
        grpFilter.Name = StringTable.ains(1115079426);
        grpFilter.Size = new Size(437, 313);
        grpFilter.TabIndex = 0;
        grpFilter.TabStop = false;
        // btnExport
        btnExport.Image = (Image)resources.GetObject(StringTable.ains(1114795228));
        btnExport.ImageLocation = ImageLocation.MiddleLeft;
        btnExport.Location = new Point(7, 284);
        btnExport.Name = StringTable.ains(1114795202);
        btnExport.Size = new Size(99, 23);
        btnExport.TabIndex = 13;
        btnExport.Text = StringTable.ains(1114795250);
        btnExport.Click += new EventHandler(btnExport_Click);
        // lblType
        lblType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblType.AutoSizeMode = LabelAutoSizeMode.None;
        lblType.Location = new Point(7, 117);
        lblType.Name = StringTable.ains(1114676699);
        lblType.Size = new Size(70, 13);
        lblType.TabIndex = 9;
        lblType.Text = StringTable.ains(1115089327);
        // cboType
        cboType.Location = new Point(80, 114);
        cboType.Name = StringTable.ains(1115060702);
        cboType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cboType.Size = new Size(123, 20);
        cboType.TabIndex = 10;
        cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
        // spnPackage
        spnPackage.EditValue = new decimal(new int[] { 30, 0, 0, 0 });
        spnPackage.Location = new Point(112, 149);
        spnPackage.Name = StringTable.ains(1115060684);
        spnPackage.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        spnPackage.Properties.IsFloatValue = false;
        spnPackage.Properties.Mask.EditMask = StringTable.ains(1114862529);
        spnPackage.Properties.MaxValue = new decimal(new int[] { 60, 0, 0, 0 });
        spnPackage.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        spnPackage.Size = new Size(59, 20);
        spnPackage.TabIndex = 12;
        // lblPackage
        lblPackage.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblPackage.AutoSizeMode = LabelAutoSizeMode.None;
        lblPackage.Location = new Point(7, 152);
        lblPackage.Name = StringTable.ains(1115060721);
        lblPackage.Size = new Size(99, 13);
        lblPackage.TabIndex = 11;
        lblPackage.Text = StringTable.ains(1115060710);
        // lblPeriod
        lblPeriod.AutoSizeMode = LabelAutoSizeMode.None;
        lblPeriod.Location = new Point(80, 50);
        lblPeriod.Name = StringTable.ains(1114686790);
        lblPeriod.Size = new Size(343, 13);
        lblPeriod.TabIndex = 2;
        lblPeriod.Text = StringTable.ains(1114678098);
        // lblTo
        lblTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        lblTo.AutoSizeMode = LabelAutoSizeMode.None;
        lblTo.Location = new Point(234, 85);
        lblTo.Name = StringTable.ains(1114685154);
        lblTo.Size = new Size(34, 13);
        lblTo.TabIndex = 6;
        lblTo.Text = StringTable.ains(1114686796);
        // btnLookupTo
        btnLookupTo.Image = (Image)resources.GetObject(StringTable.ains(1115060621));
        btnLookupTo.ImageLocation = ImageLocation.MiddleCenter;
        btnLookupTo.Location = new Point(397, 81);
        btnLookupTo.Name = StringTable.ains(1115060660);
        btnLookupTo.Size = new Size(26, 23);
        btnLookupTo.TabIndex = 8;
        btnLookupTo.Click += new EventHandler(btnLookupTo_Click);
        // lkeTo
        lkeTo.Location = new Point(271, 82);
        lkeTo.Name = StringTable.ains(1115036435);
        lkeTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        lkeTo.Properties.NullText = string.Empty;
        lkeTo.Size = new Size(123, 20);
        lkeTo.TabIndex = 7;
        // btnLookupFrom
        btnLookupFrom.Image = (Image)resources.GetObject(StringTable.ains(1114980906));
        btnLookupFrom.ImageLocation = ImageLocation.MiddleCenter;
        btnLookupFrom.Location = new Point(206, 81);
        btnLookupFrom.Name = StringTable.ains(1114981073);
        btnLookupFrom.Size = new Size(26, 23);
        btnLookupFrom.TabIndex = 5;
        btnLookupFrom.Click += new EventHandler(btnLookupFrom_Click);
        // lkeFrom
        lkeFrom.Location = new Point(80, 82);
        lkeFrom.Name = StringTable.ains(1114981058);
        lkeFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        lkeFrom.Properties.NullText = string.Empty;
        lkeFrom.Size = new Size(123, 20);
        lkeFrom.TabIndex = 4;
        lkeFrom.EditValueChanged += new EventHandler(lkeFrom_EditValueChanged);
        // lblFrom
        lblFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblFrom.AutoSizeMode = LabelAutoSizeMode.None;
        lblFrom.Location = new Point(7, 86);
        lblFrom.Name = StringTable.ains(1114676483);
        lblFrom.Size = new Size(70, 13);
        lblFrom.TabIndex = 3;
        lblFrom.Text = StringTable.ains(1114642658);
        // dtDate
        dtDate.EditValue = null;
        dtDate.Location = new Point(80, 24);
        dtDate.Name = StringTable.ains(1114686818);
        dtDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dtDate.Properties.ValidateOnEnterKey = true;
        dtDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dtDate.Size = new Size(123, 20);
        dtDate.TabIndex = 1;
        dtDate.EditValueChanged += new EventHandler(dtDate_EditValueChanged);
        // lblDate
        lblDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblDate.AutoSizeMode = LabelAutoSizeMode.None;
        lblDate.Location = new Point(7, 27);
        lblDate.Name = StringTable.ains(1114685316);
        lblDate.Size = new Size(70, 13);
        lblDate.TabIndex = 0;
        lblDate.Text = StringTable.ains(1115060645);
        // imageCollection
        imageCollection.ImageSize = new Size(32, 32);
        imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.ains(1114677190));
        imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // reportList
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetDatabasePath(string.Empty);
        reportList.SetOwner(string.Empty);
        reportList.Location = new Point(455, 21);
        reportList.Name = StringTable.ains(1115092792);
        reportList.SetSeparator(StringTable.ains(1114677127));
        reportList.Size = new Size(325, 305);
        reportList.SetSelectedFolder(string.Empty);
        reportList.SetKind(StringTable.ains(1114673178));
        reportList.TabIndex = 1;
        reportList.AddChosenHandler(new EventHandler(reportList_Chosen));
        reportList.AddOpenedHandler(new EventHandler(reportList_Opened));
        reportList.AddEditedHandler(new EventHandler(reportList_Edited));
        reportList.AddCancelledHandler(new EventHandler(reportList_Cancelled));
        // gridReport
        gridReport.Location = new Point(12, 332);
        gridReport.MainView = gridViewReport;
        gridReport.Name = StringTable.ains(1114686157);
        gridReport.RepositoryItems.AddRange(new RepositoryItem[] { repAmount, repSecondAmount });
        gridReport.Size = new Size(768, 200);
        gridReport.TabIndex = 2;
        gridReport.ViewCollection.AddRange(new BaseView[] { gridViewReport });
        gridReport.Visible = false;
        // gridViewReport
        gridViewReport.Columns.AddRange(new GridColumn[] { colCode, colName, colReference, colDate, colAmount, colThirdAmount, colSecondAmount });
        gridViewReport.GridControl = gridReport;
        gridViewReport.Name = StringTable.ains(1114686202);
        gridViewReport.OptionsView.ColumnAutoWidth = false;
        gridViewReport.OptionsView.ShowGroupPanel = false;
        // colCode
        colCode.AppearanceHeader.Options.UseTextOptions = true;
        colCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colCode.Caption = StringTable.ains(1115129416);
        colCode.FieldName = StringTable.ains(1114749281);
        colCode.Name = StringTable.ains(1114644405);
        colCode.OptionsColumn.AllowEdit = false;
        colCode.OptionsColumn.AllowSort = DefaultBoolean.False;
        colCode.OptionsFilter.AllowAutoFilter = false;
        colCode.OptionsFilter.AllowFilter = false;
        colCode.Visible = true;
        colCode.VisibleIndex = 0;
        colCode.Width = 92;
        // colName
        colName.Caption = StringTable.ains(1115129468);
        colName.FieldName = StringTable.ains(1114646133);
        colName.Name = StringTable.ains(1114643541);
        colName.Visible = true;
        colName.VisibleIndex = 1;
        // colReference
        colReference.AppearanceHeader.Options.UseTextOptions = true;
        colReference.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colReference.Caption = StringTable.ains(1115129440);
        colReference.FieldName = StringTable.ains(1114684745);
        colReference.Name = StringTable.ains(1115129352);
        colReference.OptionsColumn.AllowEdit = false;
        colReference.OptionsColumn.AllowSort = DefaultBoolean.False;
        colReference.OptionsFilter.AllowAutoFilter = false;
        colReference.OptionsFilter.AllowFilter = false;
        colReference.Visible = true;
        colReference.VisibleIndex = 2;
        colReference.Width = 99;
        // colDate
        colDate.AppearanceHeader.Options.UseTextOptions = true;
        colDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colDate.Caption = StringTable.ains(1115129404);
        colDate.FieldName = StringTable.ains(1114679850);
        colDate.Name = StringTable.ains(1115129386);
        colDate.OptionsColumn.AllowSort = DefaultBoolean.False;
        colDate.OptionsFilter.AllowAutoFilter = false;
        colDate.OptionsFilter.AllowFilter = false;
        colDate.Visible = true;
        colDate.VisibleIndex = 3;
        colDate.Width = 92;
        // colAmount
        colAmount.AppearanceHeader.Options.UseTextOptions = true;
        colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colAmount.Caption = StringTable.ains(1115129566);
        colAmount.ColumnEdit = repAmount;
        colAmount.FieldName = StringTable.ains(1114976969);
        colAmount.Name = StringTable.ains(1115129545);
        colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        colAmount.OptionsFilter.AllowAutoFilter = false;
        colAmount.OptionsFilter.AllowFilter = false;
        colAmount.Visible = true;
        colAmount.VisibleIndex = 4;
        colAmount.Width = 66;
        // repAmount
        repAmount.AutoHeight = false;
        repAmount.Name = StringTable.ains(1114654110);
        // colSecondAmount
        colSecondAmount.AppearanceHeader.Options.UseTextOptions = true;
        colSecondAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSecondAmount.Caption = StringTable.ains(1115129594);
        colSecondAmount.ColumnEdit = repSecondAmount;
        colSecondAmount.FieldName = StringTable.ains(1115054269);
        colSecondAmount.Name = StringTable.ains(1115129590);
        colSecondAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        colSecondAmount.OptionsFilter.AllowAutoFilter = false;
        colSecondAmount.OptionsFilter.AllowFilter = false;
        colSecondAmount.Visible = true;
        colSecondAmount.VisibleIndex = 6;
        colSecondAmount.Width = 66;
        // repSecondAmount
        repSecondAmount.AutoHeight = false;
        repSecondAmount.Name = StringTable.ains(1114653818);
        // colThirdAmount
        colThirdAmount.AppearanceHeader.Options.UseTextOptions = true;
        colThirdAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colThirdAmount.Caption = StringTable.ains(1115129496);
        colThirdAmount.FieldName = StringTable.ains(1114887407);
        colThirdAmount.Name = StringTable.ains(1115129495);
        colThirdAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        colThirdAmount.OptionsFilter.AllowAutoFilter = false;
        colThirdAmount.OptionsFilter.AllowFilter = false;
        colThirdAmount.Visible = true;
        colThirdAmount.VisibleIndex = 5;
        // ReportForm14
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(792, 561);
        this.Controls.Add(gridReport);
        this.Controls.Add(reportList);
        this.Controls.Add(grpFilter);
        this.Name = StringTable.ains(1115129532);
        this.Text = StringTable.ains(1115129519);
        this.Load += new EventHandler(ReportForm14_Load);
        grpFilter.ResumeLayout(false);
        ((ISupportInitialize)cboType.Properties).EndInit();
        ((ISupportInitialize)spnPackage.Properties).EndInit();
        ((ISupportInitialize)lkeTo.Properties).EndInit();
        ((ISupportInitialize)lkeFrom.Properties).EndInit();
        ((ISupportInitialize)dtDate.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dtDate.Properties).EndInit();
        ((ISupportInitialize)imageCollection).EndInit();
        ((ISupportInitialize)gridReport).EndInit();
        ((ISupportInitialize)gridViewReport).EndInit();
        ((ISupportInitialize)repAmount).EndInit();
        ((ISupportInitialize)repSecondAmount).EndInit();
        this.ResumeLayout(false);
    }

    #endregion Designer
}
