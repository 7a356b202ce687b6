/*
 * Lets the user pick a date range and an optional type, then fills myDataSet with a detail table
 * and a header table and passes it, with the report file chosen in reportList, to ControlBinder
 * for display, printing or preview. The constructor picks one of three report variants from
 * ReportType, and that variant sets the ReportName that SetupReport hands to reportList. On load,
 * SetupReport defaults the range to the current month and configures reportList. Every reportList
 * action runs PrepareData first, which clears and rebuilds myDataSet from the current editor
 * values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class DateRangeReportForm : DevExpress.XtraEditors.XtraForm
{
    QueryRunner Query;
    AppDataService DataService;
    PermissionChecker Permission;
    ControlBinder Binder;

    /// <summary>
    /// Shared by every request; PrepareData clears its tables before rebuilding, so it only ever
    /// holds the last request's data.
    /// </summary>
    DataSet myDataSet = new DataSet(StringTable.GetString(1114684547));
    UserSettings Settings = new UserSettings();
    /// <summary>
    /// Replaced by SetFormText for the three known report types and later passed to
    /// reportList.SetOwner, so it must be final before the Load event.
    /// </summary>
    string ReportName = string.Empty;
    string ReportType = string.Empty;

    /// <summary>
    /// Defaulted by SetupReport, then overwritten from the date editors in PrepareData; both the
    /// query parameters and the header period read them.
    /// </summary>
    private DateTime StartDate;
    private DateTime EndDate;

    private PriceCalculator3 PriceCalculator;

    private IContainer components;
    private GroupBox groupBox_Report;
    private ImageCollection imageCollection;
    private DateEdit _dateEdit_Start;
    private LabelControl labelControl_Start;
    private LabelControl labelControl_End;
    private DateEdit _dateEdit_End;
    private ImageListEditor reportList;
    private LabelControl labelControl_Type;
    private ComboBoxEdit comboBoxEdit_Type;

    public DateRangeReportForm(string ReportType)
    {
        // InitializeComponent runs first so the controls exist, and SetFormText runs last so its
        // Text and Name override the designer values.
        InitializeComponent();
        Query = new QueryRunner(ConfigValues.Connection);
        DataService = new AppDataService(ConfigValues.Connection);
        Permission = new PermissionChecker();
        PriceCalculator = new PriceCalculator3(ConfigValues.Connection);
        Binder = new ControlBinder();

        this.ReportName = StringTable.GetString(1115033363);
        this.ReportType = ReportType;
        Settings.Read();
        SetFormText();
    }

    private void SetFormText()
    {
        // The instance Equals is an ordinal, case-sensitive comparison, and the first match wins;
        // if ReportType matches none of the three keys, the constructor's ReportName and the
        // designer's Text and Name stay.
        if (this.ReportType.Equals(StringTable.GetString(1115017912)))
        {
            this.ReportName = StringTable.GetString(1115033363);
            this.Text = StringTable.GetString(1115033348);
            this.Name = StringTable.GetString(1115033388);
            return;
        }
        if (this.ReportType.Equals(StringTable.GetString(1115017907)))
        {
            this.ReportName = StringTable.GetString(1115033566);
            this.Text = StringTable.GetString(1115033536);
            this.Name = StringTable.GetString(1115033577);
            return;
        }
        if (this.ReportType.Equals(StringTable.GetString(1115017902)))
        {
            this.ReportName = StringTable.GetString(1115033500);
            this.Text = StringTable.GetString(1115033485);
            this.Name = StringTable.GetString(1115033512);
        }
    }

    private void SetupReport()
    {
        // The range covers the whole current month: on any day in March the start is March 1
        // 00:00, and the end is April 1 minus one millisecond, March 31 23:59:59.999.
        this.StartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.EndDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.EndDate = this.EndDate.AddMonths(1).AddMilliseconds(-1);
        this._dateEdit_Start.EditValue = this.StartDate;
        this._dateEdit_End.EditValue = this.EndDate;

        this.DataService.FillWithBlank(comboBoxEdit_Type, true);

        string DatabasePath = AppSettings.GetReportDatabasePath();
        string ReportFolder = Application.StartupPath + StringTable.GetString(1114684606);
        this.reportList.SetDatabasePath(DatabasePath);
        this.reportList.SetOwner(this.ReportName);
        this.reportList.SetSelectedFolder(ReportFolder);
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.ReportSeparator);
        // Reloads only after the database path, owner, folder and separator are set, because the
        // list is built from those values.
        this.reportList.ReloadItems();

        // The two checks disable editing independently, so either one alone turns it off; the
        // enabled state set just above only survives when neither holds.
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
        // The group box height follows reportList after the min and max sizes apply, keeping the
        // two panels level with an 8-pixel margin.
        this.groupBox_Report.Height = reportList.Height + 8;
    }

    private string SQLReportType1()
    {
        string SelectQuery = string.Empty;
        // The three SQL builders differ only in the document-type code spliced in here.
        SelectQuery = StringTable.GetString(1115032666) + DocumentTypes.GetCode(StringTable.GetString(1115017912)) + StringTable.GetString(1115088555);
        // The type condition is appended only when the combo text is non-blank after trimming.
        // AddCrystalControlsDataSource uses the same test to add the matching parameter, so the
        // two must change together.
        if (!comboBoxEdit_Type.Text.Trim().Equals(string.Empty))
        {
            SelectQuery += StringTable.GetString(1115032834);
        }
        SelectQuery += StringTable.GetString(1115033042);
        return SelectQuery;
    }

    private string SQLReportType2()
    {
        string SelectQuery = string.Empty;
        SelectQuery = StringTable.GetString(1115032666) + DocumentTypes.GetCode(StringTable.GetString(1115017907)) + StringTable.GetString(1115088555);
        if (!comboBoxEdit_Type.Text.Trim().Equals(string.Empty))
        {
            SelectQuery += StringTable.GetString(1115032834);
        }
        SelectQuery += StringTable.GetString(1115033042);
        return SelectQuery;
    }

    private string SQLReportType3()
    {
        string SelectQuery = string.Empty;
        SelectQuery = StringTable.GetString(1115032666) + DocumentTypes.GetCode(StringTable.GetString(1115017902)) + StringTable.GetString(1115088555);
        if (!comboBoxEdit_Type.Text.Trim().Equals(string.Empty))
        {
            SelectQuery += StringTable.GetString(1115032834);
        }
        SelectQuery += StringTable.GetString(1115033042);
        return SelectQuery;
    }

    /// <summary>
    /// =============================
    /// Add All Controls Data Source.
    /// =============================
    /// </summary>
    private void AddCrystalControlsDataSource(string SQL)
    {
        DataTable TableReport = null;

        // Both dates are always bound. The type parameter is bound only under the same non-blank
        // test the SQL builders use, so the parameters match the placeholders in the text.
        this.Query.SetCommandText(SQL);
        this.Query.AddParameter(StringTable.GetString(1114687450), this.StartDate);
        this.Query.AddParameter(StringTable.GetString(1114683844), this.EndDate);
        if (!comboBoxEdit_Type.Text.Trim().Equals(string.Empty))
        {
            this.Query.AddParameter(StringTable.GetString(1115088031), comboBoxEdit_Type.EditValue);
        }

        // TableReport is filled through ref. When FillTable returns more than zero, the method
        // returns without adding it, and the DataSet then holds only the header table that
        // PrepareData adds afterwards.
        if (this.Query.FillTable(StringTable.GetString(1115032965), ref TableReport, true) > 0)
        {
            return;
        }

        myDataSet.Tables.Add(TableReport);
    }

    private void AddHeaderDataSource()
    {
        EntryTable Entries = new EntryTable();
        // Both dates use the same format string, and the method reads the fields, so it must run
        // after PrepareData has copied the editor values into them.
        string Period = StringTable.GetString(1114687390) + StartDate.ToString(StringTable.GetString(1114852590)) + StringTable.GetString(1114680792) + EndDate.ToString(StringTable.GetString(1114852590));

        Entries.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        if (AppSettings.UseCustomCompanyName)
        {
            Entries.UpdateField(StringTable.GetString(1114687375), AppSettings.CustomCompanyName);
        }
        else
        {
            Entries.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }

        // The cached-settings branch writes one more address field than the custom branch, so with
        // a custom address that field is not set here.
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

        // Added after the detail table, so on success the DataSet holds the detail table followed
        // by the header table.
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
        // Reads the editors at click time; nothing here checks that the start is before the end.
        this.StartDate = _dateEdit_Start.DateTime;
        this.EndDate = _dateEdit_End.DateTime;

        // DataSet.Tables.Add throws on a duplicate table name, so the previous request's tables
        // must go before new ones are added.
        myDataSet.Tables.Clear();

        // A key matching none of the three values adds no detail table, leaving only the header.
        if (ReportKey == StringTable.GetString(1115033011))
        {
            AddCrystalControlsDataSource(SQLReportType1());
        }
        else if (ReportKey == StringTable.GetString(1115032996))
        {
            AddCrystalControlsDataSource(SQLReportType2());
        }
        else if (ReportKey == StringTable.GetString(1115032150))
        {
            AddCrystalControlsDataSource(SQLReportType3());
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
        // Runs once when the form is first shown, after the constructor has fixed ReportName,
        // which SetupReport passes to reportList.
        this.SetupReport();
    }

    /// <summary>
    /// ============
    /// Form Events.
    /// ============
    /// </summary>
    private void _simpleButton_Clear_Click(object sender, EventArgs e)
    {
        // Wired to the reportList cancelled handler in InitializeComponent.
        this.Close();
    }

    private void _simpleButton_Display_Click(object sender, EventArgs e)
    {
        // Wired to the reportList edited handler; the path is read before PrepareData rebuilds the
        // DataSet it is shown with.
        string ReportPath = reportList.GetFullSelectedPath();
        PrepareData(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(ReportPath, this.myDataSet);
    }

    private void PrintSystem_Click(object sender, EventArgs e)
    {
        // Wired to the reportList opened handler and prints with freshly rebuilt data.
        string ReportPath = reportList.GetFullSelectedPath();
        PrepareData(reportList.GetSelectedValue());
        ControlBinder.PrintReport(ReportPath, this.myDataSet);
    }

    private void PreviewSystem_Click(object sender, EventArgs e)
    {
        // Wired to the reportList chosen handler and opens a preview with freshly rebuilt data.
        string ReportPath = reportList.GetFullSelectedPath();
        PrepareData(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(ReportPath, this.myDataSet);
    }

    protected override void Dispose(bool disposing)
    {
        // components is created in InitializeComponent and owns imageCollection, so disposing it
        // releases that collection too.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and connects the four reportList handlers to the display, print, preview
    /// and close methods above.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DateRangeReportForm));
        this.groupBox_Report = new GroupBox();
        this.labelControl_Type = new LabelControl();
        this.comboBoxEdit_Type = new ComboBoxEdit();
        this._dateEdit_End = new DateEdit();
        this._dateEdit_Start = new DateEdit();
        this.labelControl_Start = new LabelControl();
        this.labelControl_End = new LabelControl();
        this.imageCollection = new ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        this.groupBox_Report.SuspendLayout();
        ((ISupportInitialize)this.comboBoxEdit_Type.Properties).BeginInit();
        ((ISupportInitialize)this._dateEdit_End.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateEdit_End.Properties).BeginInit();
        ((ISupportInitialize)this._dateEdit_Start.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this._dateEdit_Start.Properties).BeginInit();
        ((ISupportInitialize)this.imageCollection).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox_Report
        // 
        this.groupBox_Report.Controls.Add(this.labelControl_Type);
        this.groupBox_Report.Controls.Add(this.comboBoxEdit_Type);
        this.groupBox_Report.Controls.Add(this._dateEdit_End);
        this.groupBox_Report.Controls.Add(this._dateEdit_Start);
        this.groupBox_Report.Controls.Add(this.labelControl_Start);
        this.groupBox_Report.Controls.Add(this.labelControl_End);
        this.groupBox_Report.Location = new Point(12, 13);
        this.groupBox_Report.Name = StringTable.GetString(1115079426);
        this.groupBox_Report.Size = new Size(435, 313);
        this.groupBox_Report.TabIndex = 0;
        this.groupBox_Report.TabStop = false;
        // 
        // labelControl_Type
        // 
        this.labelControl_Type.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_Type.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_Type.Location = new Point(0, 55);
        this.labelControl_Type.Name = StringTable.GetString(1114686650);
        this.labelControl_Type.Size = new Size(82, 13);
        this.labelControl_Type.TabIndex = 92;
        this.labelControl_Type.Text = StringTable.GetString(1115093945);
        // 
        // comboBoxEdit_Type
        // 
        this.comboBoxEdit_Type.Location = new Point(85, 52);
        this.comboBoxEdit_Type.Name = StringTable.GetString(1114642689);
        this.comboBoxEdit_Type.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.comboBoxEdit_Type.Size = new Size(123, 20);
        this.comboBoxEdit_Type.TabIndex = 93;
        // 
        // _dateEdit_End
        // 
        this._dateEdit_End.EditValue = null;
        this._dateEdit_End.Location = new Point(276, 26);
        this._dateEdit_End.Name = StringTable.GetString(1114686818);
        this._dateEdit_End.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this._dateEdit_End.Properties.ValidateOnEnterKey = true;
        this._dateEdit_End.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this._dateEdit_End.Size = new Size(123, 20);
        this._dateEdit_End.TabIndex = 91;
        // 
        // _dateEdit_Start
        // 
        this._dateEdit_Start.EditValue = null;
        this._dateEdit_Start.Location = new Point(85, 26);
        this._dateEdit_Start.Name = StringTable.GetString(1114686740);
        this._dateEdit_Start.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this._dateEdit_Start.Properties.ValidateOnEnterKey = true;
        this._dateEdit_Start.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this._dateEdit_Start.Size = new Size(123, 20);
        this._dateEdit_Start.TabIndex = 0;
        // 
        // labelControl_Start
        // 
        this.labelControl_Start.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_Start.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_Start.Location = new Point(12, 29);
        this.labelControl_Start.Name = StringTable.GetString(1114685316);
        this.labelControl_Start.Size = new Size(70, 13);
        this.labelControl_Start.TabIndex = 88;
        this.labelControl_Start.Text = StringTable.GetString(1114686639);
        // 
        // labelControl_End
        // 
        this.labelControl_End.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.labelControl_End.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_End.Location = new Point(227, 29);
        this.labelControl_End.Name = StringTable.GetString(1114685431);
        this.labelControl_End.Size = new Size(34, 13);
        this.labelControl_End.TabIndex = 89;
        this.labelControl_End.Text = StringTable.GetString(1114686796);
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
        this.reportList.Location = new Point(453, 21);
        this.reportList.Name = StringTable.GetString(1115092792);
        this.reportList.SetSeparator(StringTable.GetString(1114677127));
        this.reportList.Size = new Size(327, 305);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.GetString(1114673178));
        this.reportList.TabIndex = 122;
        this.reportList.AddChosenHandler(new EventHandler(this.PreviewSystem_Click));
        this.reportList.AddOpenedHandler(new EventHandler(this.PrintSystem_Click));
        this.reportList.AddEditedHandler(new EventHandler(this._simpleButton_Display_Click));
        this.reportList.AddCancelledHandler(new EventHandler(this._simpleButton_Clear_Click));
        // 
        // DateRangeReportForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(792, 351);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.groupBox_Report);
        this.Name = StringTable.GetString(1115032135);
        this.Text = StringTable.GetString(1115032183);
        this.Load += new EventHandler(this.Report_Load);
        this.groupBox_Report.ResumeLayout(false);
        ((ISupportInitialize)this.comboBoxEdit_Type.Properties).EndInit();
        ((ISupportInitialize)this._dateEdit_End.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateEdit_End.Properties).EndInit();
        ((ISupportInitialize)this._dateEdit_Start.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this._dateEdit_Start.Properties).EndInit();
        ((ISupportInitialize)this.imageCollection).EndInit();
        this.ResumeLayout(false);
    }
}
