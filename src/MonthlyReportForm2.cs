/*
 * Builds a monthly report for a month and year the user picks, then sends the data to a report
 * chosen from a list editor. When the form loads, InitializeForm fills the period controls and
 * sets up the list editor. Each list event calls PrepareData, which first sets the period fields
 * with CalculatePeriod and then rebuilds the shared reportData set from scratch. That set gets a
 * per-day totals table only for one mode value, plus a header table every time. The filled set and
 * the selected report path then go to a ControlBinder method to show, print or preview the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

/// <summary>
/// The InitializeComponent method wires each event; the constructor only creates the helpers and
/// loads user settings.
/// </summary>
public sealed class MonthlyReportForm2 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    /// <summary>
    /// This one DataSet is reused for every report run, so PrepareData clears its tables before
    /// loading new ones.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.Get(1114684547));
    private UserSettings userSettings = new UserSettings();
    private string ownerName = string.Empty;
    /// <summary>
    /// CalculatePeriod sets dateFrom through daysInMonth. LoadDailyTotals and LoadReportHeader read
    /// them, so they are only valid after CalculatePeriod has run.
    /// </summary>
    private DateTime dateFrom;
    private DateTime dateTo;
    private int year;
    private int month;
    private int daysInMonth;
    private PriceCalculator3 priceCalculator;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBoxPeriod;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.LabelControl labelPeriod;
    private DevExpress.XtraEditors.SpinEdit spinYear;
    private DevExpress.XtraEditors.ComboBoxEdit comboMonth;
    private ImageListEditor reportListEditor;

    public MonthlyReportForm2()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        ownerName = StringTable.Get(1115156083);
        userSettings.Load();
    }

    private void MonthlyReportForm2_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }
    private void InitializeForm()
    {
        ValueConverter.FillMonths(comboMonth);
        // The month is selected by its display name, which CalculatePeriod later maps back to a
        // number.
        comboMonth.EditValue = ValueConverter.GetMonthName(DateTime.Today.Month);
        spinYear.Value = DateTime.Today.Year;
        string _path = AppSettings.GetReportPath();
        string _logo = Application.StartupPath + StringTable.Get(1115147720);
        reportListEditor.SetDatabasePath(_path);
        reportListEditor.SetOwner(ownerName);
        reportListEditor.SetSelectedFolder(_logo);
        // Editing and actions start enabled and are turned off below by either check, so Demo mode
        // disables them even when AllowReportEditing is true.
        reportListEditor.SetEditEnabled(true);
        reportListEditor.SetActionsEnabled(true);
        reportListEditor.SetSeparator(AppSettings.Separator);
        reportListEditor.ReloadItems();
        if (!AppSettings.AllowReportEditing)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }
        reportListEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        reportListEditor.MaximumSize = new System.Drawing.Size(AppSettings.ListMaxWidth, AppSettings.ListMaxHeight);
        reportListEditor.MinimumSize = new System.Drawing.Size(AppSettings.ListMinWidth, AppSettings.ListMinHeight);
        // The group box height follows the list height plus an 8-pixel margin.
        groupBoxPeriod.Height = reportListEditor.Height + 8;
    }

    private void CalculatePeriod()
    {
        // Desde.
        year = Convert.ToInt32(spinYear.Value);
        month = Convert.ToInt32(ValueConverter.GetMonthNumber(comboMonth.Text));
        dateFrom = new DateTime(year, month, 1);
        // Hasta.
        dateTo = new DateTime(year, month, 1);
        // Going to the first day of the next month and subtracting one millisecond gives the last
        // instant of the chosen month. For month 4 that is the 30th at 23:59:59.999, so
        // daysInMonth is 30.
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);
        daysInMonth = dateTo.Day;
    }
    /// <summary>
    /// Joins stored SQL fragments into one query, passing three of them through
    /// DocumentTypes.Format. The query is run with month and year parameters by LoadDailyTotals.
    /// </summary>
    private string BuildDailyQuery()
    {
        string tableList = DocumentTypes.Format(StringTable.Get(1114680130)) + StringTable.Get(1114675228) + DocumentTypes.Format(StringTable.Get(1114680081));
        return StringTable.Get(1115155998) + StringTable.Get(1115152385) + tableList + StringTable.Get(1115156175) + StringTable.Get(1114683342) + StringTable.Get(1115152552) + DocumentTypes.Format(StringTable.Get(1114870323)) + StringTable.Get(1115156319) + StringTable.Get(1115153047) + StringTable.Get(1115156259) + StringTable.Get(1115156439);
    }

    private void LoadDailyTotals(string query)
    {
        string sql = string.Empty;
        sql = query;
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.Get(1115153236), month);
        queryRunner.AddParameter(StringTable.Get(1115153218), year);
        DataRow foundRow;
        DataTable result = null;
        // When FillTable returns a positive value, the method returns before building the daily
        // table, so reportData has no daily table for that run.
        if (queryRunner.FillTable(StringTable.Get(1114980466), ref result, true) > 0)
        {
            return;
        }
        DataTable dailyTable = new DataTable(StringTable.Get(1115156475));
        dailyTable.Columns.Add(StringTable.Get(1114679850), typeof(int));
        dailyTable.Columns.Add(StringTable.Get(1114745477), typeof(decimal));
        // Emits exactly one row per calendar day, from 1 to daysInMonth. A day is looked up by its
        // number as a string, and a day with no row in the result gets an amount of 0. For a
        // 30-day month with results only on days 3 and 15, the table has 30 rows and 28 of them
        // are zero.
        for (int i = 1; i <= daysInMonth; i++)
        {
            decimal amount = 0;
            foundRow = ValueConverter.FindRow(result, StringTable.Get(1115156453), i.ToString());
            if (foundRow != null)
            {
                amount = ValueConverter.ToDecimal(foundRow[StringTable.Get(1114745477)]);
            }
            DataRow newRow = dailyTable.NewRow();
            newRow[StringTable.Get(1114679850)] = i;
            newRow[StringTable.Get(1114745477)] = amount;
            dailyTable.Rows.Add(newRow);
        }
        reportData.Tables.Add(dailyTable);
    }

    /// <summary>
    /// Builds the single header table from key/value fields collected in an EntryTable. Title and
    /// header lines come either from AppSettings or from AppSettingsCache. The cached branch sets
    /// one more field than the custom branch.
    /// </summary>
    private void LoadReportHeader()
    {
        DataTable headerTable = null;
        EntryTable entries = new EntryTable();
        // The period text places dateFrom and dateTo in one string, both formatted with the same
        // format string.
        string periodText = StringTable.Get(1114687390) + dateFrom.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + dateTo.ToString(StringTable.Get(1114852590));
        if (AppSettings.UseCustomTitle)
        {
            entries.UpdateField(StringTable.Get(1114687375), AppSettings.ReportTitle);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
        }
        if (AppSettings.UseCustomHeader)
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettings.HeaderLine1);
            entries.UpdateField(StringTable.Get(1114686545), AppSettings.HeaderLine2);
            entries.UpdateField(StringTable.Get(1114686543), AppSettings.HeaderLine3);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
            entries.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
            entries.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
            entries.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
        }
        entries.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
        entries.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
        entries.UpdateField(StringTable.Get(1114686718), periodText);
        headerTable = entries.GetTable();
        reportData.Tables.Add(headerTable);
    }

    /// <summary>
    /// The order of steps matters. The period must be calculated before either loader reads it, and
    /// the tables must be cleared first because adding a second table with the same name to a
    /// DataSet throws.
    /// </summary>
    private void PrepareData(string mode)
    {
        CalculatePeriod();
        reportData.Tables.Clear();
        if (mode == StringTable.Get(1115156383))
        {
            LoadDailyTotals(BuildDailyQuery());
        }
        LoadReportHeader();
    }

    private void reportListEditor_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }
    /// <summary>
    /// Each list handler rebuilds the data for the item that is selected now, passing its value as
    /// the mode, before it hands the data to ControlBinder.
    /// </summary>
    private void reportListEditor_Edited(object sender, EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();
        PrepareData(reportListEditor.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    /// <summary>
    /// Same preparation as the Edited handler, but the report is sent to PrintReport.
    /// </summary>
    private void reportListEditor_Opened(object sender, EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();
        PrepareData(reportListEditor.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportData);
    }

    /// <summary>
    /// Same preparation again, ending in a preview window instead.
    /// </summary>
    private void reportListEditor_Chosen(object sender, EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();
        PrepareData(reportListEditor.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the period controls and the list editor. The year spinner is limited to 2000–2100
    /// and the month combo does not allow typed text. This method also hooks up the four list
    /// events and the form's Load handler.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyReportForm2));
        this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
        this.labelPeriod = new DevExpress.XtraEditors.LabelControl();
        this.spinYear = new DevExpress.XtraEditors.SpinEdit();
        this.comboMonth = new DevExpress.XtraEditors.ComboBoxEdit();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportListEditor = new ImageListEditor();
        this.groupBoxPeriod.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinYear.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboMonth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        this.groupBoxPeriod.Controls.Add(this.labelPeriod);
        this.groupBoxPeriod.Controls.Add(this.spinYear);
        this.groupBoxPeriod.Controls.Add(this.comboMonth);
        this.groupBoxPeriod.Location = new System.Drawing.Point(12, 13);
        this.groupBoxPeriod.Name = StringTable.Get(1115079426);
        this.groupBoxPeriod.Size = new System.Drawing.Size(435, 312);
        this.groupBoxPeriod.TabIndex = 74;
        this.groupBoxPeriod.TabStop = false;
        this.labelPeriod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelPeriod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelPeriod.Location = new System.Drawing.Point(15, 29);
        this.labelPeriod.Name = StringTable.Get(1114685316);
        this.labelPeriod.Size = new System.Drawing.Size(75, 13);
        this.labelPeriod.TabIndex = 78;
        this.labelPeriod.Text = StringTable.Get(1114686639);
        this.spinYear.EditValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.spinYear.Location = new System.Drawing.Point(225, 26);
        this.spinYear.Name = StringTable.Get(1114642815);
        this.spinYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinYear.Properties.DisplayFormat.FormatString = StringTable.Get(1114642796);
        this.spinYear.Properties.Mask.EditMask = StringTable.Get(1114642796);
        this.spinYear.Properties.MaxLength = 4;
        this.spinYear.Properties.MaxValue = new decimal(new int[] { 2100, 0, 0, 0 });
        this.spinYear.Properties.MinValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.spinYear.Size = new System.Drawing.Size(57, 20);
        this.spinYear.TabIndex = 77;
        this.comboMonth.Location = new System.Drawing.Point(96, 26);
        this.comboMonth.Name = StringTable.Get(1114642789);
        this.comboMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboMonth.Properties.ValidateOnEnterKey = true;
        this.comboMonth.Size = new System.Drawing.Size(123, 20);
        this.comboMonth.TabIndex = 76;
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.Get(1115092757));
        this.reportListEditor.SetEditEnabled(true);
        this.reportListEditor.SetActionsEnabled(true);
        this.reportListEditor.SetDatabasePath(string.Empty);
        this.reportListEditor.SetOwner(string.Empty);
        this.reportListEditor.Location = new System.Drawing.Point(453, 20);
        this.reportListEditor.Name = StringTable.Get(1115092792);
        this.reportListEditor.SetSeparator(StringTable.Get(1114677127));
        this.reportListEditor.Size = new System.Drawing.Size(327, 305);
        this.reportListEditor.SetSelectedFolder(string.Empty);
        this.reportListEditor.SetKind(StringTable.Get(1114673178));
        this.reportListEditor.TabIndex = 134;
        this.reportListEditor.AddChosenHandler(new System.EventHandler(this.reportListEditor_Chosen));
        this.reportListEditor.AddOpenedHandler(new System.EventHandler(this.reportListEditor_Opened));
        this.reportListEditor.AddEditedHandler(new System.EventHandler(this.reportListEditor_Edited));
        this.reportListEditor.AddCancelledHandler(new System.EventHandler(this.reportListEditor_Cancelled));
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportListEditor);
        this.Controls.Add(this.groupBoxPeriod);
        this.Name = StringTable.Get(1115156357);
        this.Text = StringTable.Get(1115156387);
        this.Load += new System.EventHandler(this.MonthlyReportForm2_Load);
        this.groupBoxPeriod.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.spinYear.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboMonth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);
    }
}
