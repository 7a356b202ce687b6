/*
 * Lets the user pick a calendar year, turns it into a full-year date range, and builds a
 * twelve-row month table and a header table into myDataSet, which ControlBinder receives with the
 * report chosen in reportList. SetupReport runs on load, setting the year to the current one and
 * configuring reportList. Every reportList action runs PrepareData, which calls SetDates first
 * because the month query parameter, the month loop and the header period all read the fields
 * SetDates writes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class YearReportForm : DevExpress.XtraEditors.XtraForm
{
    QueryRunner Query;
    AppDataService DataService;
    PermissionChecker Permission;
    ControlBinder Binder;

    /// <summary>
    /// Shared by every request; PrepareData clears its tables before rebuilding.
    /// </summary>
    DataSet myDataSet = new DataSet(StringTable.GetString(1114684547));
    UserSettings Settings = new UserSettings();
    /// <summary>
    /// Fixed in the constructor and passed to reportList.SetOwner during SetupReport.
    /// </summary>
    string ReportName = string.Empty;

    private DateTime StartDate;
    private DateTime EndDate;
    /// <summary>
    /// Written only by SetDates; AddMonthDataSource reads both, so they hold zero until a request
    /// has been prepared.
    /// </summary>
    private int CalendarYear;
    private int NumberOfMonths;

    private PriceCalculator3 PriceCalculator;

    private IContainer components;
    private GroupBox groupBox_Report;
    private ImageCollection imageCollection;
    private LabelControl labelControl_Year;
    private SpinEdit Numeric_Year;
    private ImageListEditor reportList;

    public YearReportForm()
    {
        InitializeComponent();
        Query = new QueryRunner(ConfigValues.Connection);
        DataService = new AppDataService(ConfigValues.Connection);
        Permission = new PermissionChecker();
        PriceCalculator = new PriceCalculator3(ConfigValues.Connection);
        Binder = new ControlBinder();

        this.ReportName = StringTable.GetString(1115153328);
        Settings.Read();
    }

    private void SetupReport()
    {
        // The designer limits the spin edit to 2000 through 2100.
        this.Numeric_Year.Value = (decimal)DateTime.Today.Year;

        string DatabasePath = AppSettings.GetReportDatabasePath();
        string ReportFolder = Application.StartupPath + StringTable.GetString(1115147720);
        this.reportList.SetDatabasePath(DatabasePath);
        this.reportList.SetOwner(this.ReportName);
        this.reportList.SetSelectedFolder(ReportFolder);
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.ReportSeparator);
        this.reportList.ReloadItems();

        // Either condition alone disables editing and actions on the list.
        if (!AppSettings.AllowReportDesign)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }

        this.reportList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.reportList.MaximumSize = new Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
        this.reportList.MinimumSize = new Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);
        // Keeps the group box level with reportList after its size limits apply.
        this.groupBox_Report.Height = reportList.Height + 8;
    }

    private void SetDates()
    {
        // For 2024 the start is January 1 2024 00:00, and the end is January 1 2025 minus one
        // millisecond, December 31 2024 23:59:59.999.
        this.CalendarYear = Convert.ToInt32(this.Numeric_Year.Value);
        this.StartDate = new DateTime(CalendarYear, 1, 1);
        this.EndDate = new DateTime(CalendarYear, 12, 1);
        this.EndDate = this.EndDate.AddMonths(1).AddMilliseconds(-1);
        this.NumberOfMonths = 12;
    }

    private string SQLMonthQuery()
    {
        // Two document-type codes are joined by a separator fragment and spliced into the query
        // below.
        string SaleTypes = DocumentTypes.GetCode(StringTable.GetString(1114680130)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680081));

        // The text is built from fixed fragments plus a third document-type code; the only
        // parameter it needs is the year bound in AddMonthDataSource.
        string SelectQuery = StringTable.GetString(1115152476) + StringTable.GetString(1115152385) + SaleTypes + StringTable.GetString(1115152619);
        SelectQuery += StringTable.GetString(1114683342);
        SelectQuery += StringTable.GetString(1115152552) + DocumentTypes.GetCode(StringTable.GetString(1114870323)) + StringTable.GetString(1115152650);
        SelectQuery += StringTable.GetString(1115153047);
        SelectQuery += StringTable.GetString(1115152841);
        SelectQuery += StringTable.GetString(1115152895);

        return SelectQuery;
    }

    private void AddMonthDataSource(string SQL)
    {
        DataTable TableSource = null;

        this.Query.SetCommandText(SQL);
        // CalendarYear must already be set by SetDates; SQLMonthQuery defines no other parameter.
        this.Query.AddParameter(StringTable.GetString(1115153218), this.CalendarYear);
        // When FillTable returns more than zero, no month table is added, and the DataSet then
        // gets only the header from PrepareData.
        if (this.Query.FillTable(StringTable.GetString(1114980466), ref TableSource, true) > 0)
        {
            return;
        }

        // The output always has one integer month column and one decimal amount column, whatever
        // the source returned.
        DataTable TableReport = new DataTable(StringTable.GetString(1115152869));
        TableReport.Columns.Add(StringTable.GetString(1115080914), typeof(int));
        TableReport.Columns.Add(StringTable.GetString(1114745477), typeof(decimal));

        // Produces exactly NumberOfMonths rows. If the source has rows only for months 3 and 7,
        // the result still has 12 rows, 10 of them with amount 0.
        for (int MonthNo = 1; MonthNo <= this.NumberOfMonths; MonthNo++)
        {
            decimal Amount = 0m;
            // The month is matched by its string form, such as "3", in the source's month column.
            DataRow Found = ValueConverter.FindRow(TableSource, StringTable.GetString(1115080914), MonthNo.ToString());
            if (Found != null)
            {
                Amount = ValueConverter.ToDecimal(Found[StringTable.GetString(1114745477)]);
            }

            DataRow Row = TableReport.NewRow();
            Row[StringTable.GetString(1115080914)] = MonthNo;
            Row[StringTable.GetString(1114745477)] = Amount;
            TableReport.Rows.Add(Row);
        }

        myDataSet.Tables.Add(TableReport);
    }

    private void AddHeaderDataSource()
    {
        EntryTable Entries = new EntryTable();
        // After SetDates this spans January 1 to December 31 of the chosen year.
        string Period = StringTable.GetString(1114687390) + StartDate.ToString(StringTable.GetString(1114852590)) + StringTable.GetString(1114680792) + EndDate.ToString(StringTable.GetString(1114852590));

        if (AppSettings.UseCustomCompanyName)
        {
            Entries.UpdateField(StringTable.GetString(1114687375), AppSettings.CustomCompanyName);
        }
        else
        {
            Entries.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }

        if (AppSettings.UseCustomCompanyAddress)
        {
            Entries.UpdateField(StringTable.GetString(1114687395), AppSettings.CustomAddress1);
            Entries.UpdateField(StringTable.GetString(1114686545), AppSettings.CustomAddress2);
            Entries.UpdateField(StringTable.GetString(1114686543), AppSettings.CustomAddress3);
        }
        else
        {
            Entries.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            Entries.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            Entries.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            Entries.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
        }

        Entries.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        Entries.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        Entries.UpdateField(StringTable.GetString(1114686718), Period);

        DataTable TableHeader = Entries.GetTable();
        myDataSet.Tables.Add(TableHeader);
    }

    /// <summary>
    /// ============
    /// Prepare Data.
    /// ============
    /// </summary>
    private void PrepareData(string ReportKey)
    {
        // Must come first: it writes CalendarYear, NumberOfMonths and the dates read by everything
        // below.
        SetDates();

        // DataSet.Tables.Add throws on a duplicate table name, so the previous tables are removed
        // first.
        myDataSet.Tables.Clear();

        // Only this one key builds a month table; any other key leaves just the header table.
        if (ReportKey == StringTable.GetString(1115152768))
        {
            AddMonthDataSource(SQLMonthQuery());
        }

        AddHeaderDataSource();
    }

    /// <summary>
    /// ===============
    /// Form Load Event.
    /// ===============
    /// </summary>
    private void Report_Load(object sender, EventArgs e)
    {
        // Runs once when the form is first shown, after the constructor has set ReportName.
        this.SetupReport();
    }

    /// <summary>
    /// ============
    /// Form Events.
    /// ============
    /// </summary>
    private void _simpleButton_Clear_Click(object sender, EventArgs e)
    {
        // Wired to the reportList cancelled handler.
        this.Close();
    }

    private void _simpleButton_Display_Click(object sender, EventArgs e)
    {
        // Wired to the reportList edited handler; data is rebuilt for the current year before
        // display.
        string ReportPath = reportList.GetFullSelectedPath();
        PrepareData(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(ReportPath, myDataSet);
    }

    private void PrintSystem_Click(object sender, EventArgs e)
    {
        // Wired to the reportList opened handler.
        string ReportPath = reportList.GetFullSelectedPath();
        PrepareData(reportList.GetSelectedValue());
        ControlBinder.PrintReport(ReportPath, myDataSet);
    }

    private void PreviewSystem_Click(object sender, EventArgs e)
    {
        // Wired to the reportList chosen handler.
        string ReportPath = reportList.GetFullSelectedPath();
        PrepareData(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(ReportPath, myDataSet);
    }

    protected override void Dispose(bool disposing)
    {
        // components owns imageCollection, so disposing it releases that collection.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout, sets the year spin edit's 2000 to 2100 range and four-character limit,
    /// and wires the reportList handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(YearReportForm));
        this.groupBox_Report = new GroupBox();
        this.labelControl_Year = new LabelControl();
        this.Numeric_Year = new SpinEdit();
        this.imageCollection = new ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        this.groupBox_Report.SuspendLayout();
        ((ISupportInitialize)this.Numeric_Year.Properties).BeginInit();
        ((ISupportInitialize)this.imageCollection).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox_Report
        // 
        this.groupBox_Report.Controls.Add(this.labelControl_Year);
        this.groupBox_Report.Controls.Add(this.Numeric_Year);
        this.groupBox_Report.Location = new Point(12, 13);
        this.groupBox_Report.Name = StringTable.GetString(1115079426);
        this.groupBox_Report.Size = new Size(435, 312);
        this.groupBox_Report.TabIndex = 0;
        this.groupBox_Report.TabStop = false;
        // 
        // labelControl_Year
        // 
        this.labelControl_Year.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_Year.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_Year.Location = new Point(15, 29);
        this.labelControl_Year.Name = StringTable.GetString(1114685316);
        this.labelControl_Year.Size = new Size(75, 13);
        this.labelControl_Year.TabIndex = 78;
        this.labelControl_Year.Text = StringTable.GetString(1115153362);
        // 
        // Numeric_Year
        // 
        this.Numeric_Year.EditValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.Numeric_Year.Location = new Point(96, 26);
        this.Numeric_Year.Name = StringTable.GetString(1114642815);
        this.Numeric_Year.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.Numeric_Year.Properties.DisplayFormat.FormatString = StringTable.GetString(1114642796);
        this.Numeric_Year.Properties.Mask.EditMask = StringTable.GetString(1114642796);
        this.Numeric_Year.Properties.MaxLength = 4;
        this.Numeric_Year.Properties.MaxValue = new decimal(new int[] { 2100, 0, 0, 0 });
        this.Numeric_Year.Properties.MinValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.Numeric_Year.Size = new Size(57, 20);
        this.Numeric_Year.TabIndex = 0;
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new Size(32, 32);
        this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.GetString(1114677190));
        this.imageCollection.Images.SetKeyName(0, StringTable.GetString(1115092757));
        // 
        // reportList
        // 
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new Point(453, 20);
        this.reportList.Name = StringTable.GetString(1115092792);
        this.reportList.SetSeparator(StringTable.GetString(1114677127));
        this.reportList.Size = new Size(327, 305);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.GetString(1114673178));
        this.reportList.TabIndex = 133;
        this.reportList.AddChosenHandler(new EventHandler(this.PreviewSystem_Click));
        this.reportList.AddOpenedHandler(new EventHandler(this.PrintSystem_Click));
        this.reportList.AddEditedHandler(new EventHandler(this._simpleButton_Display_Click));
        this.reportList.AddCancelledHandler(new EventHandler(this._simpleButton_Clear_Click));
        // 
        // YearReportForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(792, 351);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.groupBox_Report);
        this.Name = StringTable.GetString(1115152821);
        this.Text = StringTable.GetString(1115156052);
        this.Load += new EventHandler(this.Report_Load);
        this.groupBox_Report.ResumeLayout(false);
        ((ISupportInitialize)this.Numeric_Year.Properties).EndInit();
        ((ISupportInitialize)this.imageCollection).EndInit();
        this.ResumeLayout(false);
    }
}
