/*
 * A report dialog: the user picks a date and optionally a pair of lookup values, chooses a
 * template in reportPicker, and the form fills reportData for a report window, a preview or a
 * print. On load, InitializeReport sets today's date, fills the lookups and the kind combo, and
 * configures the picker. Each date change runs UpdatePeriod, which sets reportDate, periodStart
 * and periodEnd again. The picker's chosen, opened and edited events each call PrepareReportData.
 * It clears reportData, adds a query table for either of two selected kinds, then always adds a
 * company-info table before ControlBinder receives the set. reportDate is shared mutable state:
 * LoadSalesData moves it to the end of the day, and UpdatePeriod resets it at the start of each
 * preparation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Ionic.Zip;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPrinting;

public sealed class DateRangeReportForm5 : XtraForm
{
    #region Khai báo biến
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    private PriceCalculator3 priceCalculator;
    private UserSettings userSettings = new UserSettings();
    /// <summary>
    /// PrepareReportData clears and refills this before every show, preview or print, and it is
    /// then passed with the template path to ControlBinder.
    /// </summary>
    private DataSet reportData = new DataSet("prefIns");
    private IContainer components = null;
    private string reportOwner = String.Empty;
    /// <summary>
    /// periodStart and periodEnd are set only by UpdatePeriod. periodStart also becomes the query's
    /// first date parameter, while periodEnd appears only in periodLabel.
    /// </summary>
    private DateTime periodStart;
    private DateTime periodEnd;
    /// <summary>
    /// After UpdatePeriod this holds the dateEdit date, but LoadSalesData moves it to the last
    /// millisecond of that day, so its value depends on how far the current preparation has got.
    /// </summary>
    private DateTime reportDate;
    private GroupBox groupBox;
    private DevExpress.XtraEditors.DateEdit dateEdit;
    private LabelControl dateLabel;
    private LabelControl sampleLabel;
    private SimpleButton copyFromButton;
    private LookUpEdit fromLookUp;
    private DevExpress.Utils.ImageCollection imageCollection;
    private LabelControl arrowLabel;
    private SimpleButton toButton;
    private LookUpEdit toLookUp;
    private LabelControl periodLabel;
    private LabelControl noteLabel;
    private ImageListEditor reportPicker;
    private ComboBoxEdit kindCombo;
    private LabelControl kindLabel;
    #endregion Khai báo biến

    #region ■==== METHOD ====■
    /// <summary>
    /// The services take the session current at construction. reportOwner is read here but reaches
    /// the picker only later, in InitializeReport.
    /// </summary>
    public DateRangeReportForm5()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        reportOwner = StringTable.Get(1115165662);
        userSettings.Load();
    }
    #endregion Constructor

    #region Private Method
    /// <summary>
    /// Runs once, from OnFormLoad. Setting dateEdit.EditValue fires OnDateChanged, so UpdatePeriod
    /// runs both through that event and through the explicit call below.
    /// </summary>
    private void InitializeReport()
    {
        reportDate = DateTime.Today;
        dateEdit.EditValue = reportDate;
        dataService.SetupLookUpPair(fromLookUp, toLookUp, StringTable.Get(1114840329));
        dataService.FillNamesCombo(kindCombo);
        UpdatePeriod();

        string pathKySo = AppSettings.GetReportDatabasePath();
        string pathTemplate = Application.StartupPath + "\\Template";
        reportPicker.SetDatabasePath(pathKySo);
        reportPicker.SetOwner(reportOwner);
        reportPicker.SetSelectedFolder(pathTemplate);
        
        // Both switches are turned on first and then turned off below if settings disallow report
        // editing or the mode is Limited; either condition alone disables them.
        reportPicker.SetEditEnabled(true);
        reportPicker.SetActionsEnabled(true);
        reportPicker.SetSeparator(AppSettings.ReportSeparator);
        reportPicker.ReloadItems();

        if (!AppSettings.AllowReportEditing)
        {
            reportPicker.SetEditEnabled(false);
            reportPicker.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
        {
            reportPicker.SetEditEnabled(false);
            reportPicker.SetActionsEnabled(false);
        }

        // Settings bound the picker's size, and the group box is then given the picker's height
        // plus an 8-pixel margin.
        reportPicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportPicker.MaximumSize = new Size(AppSettings.ReportEditorMaxWidth, AppSettings.ReportEditorMaxHeight);
        reportPicker.MinimumSize = new Size(AppSettings.ReportEditorMinWidth, AppSettings.ReportEditorMinHeight);
        groupBox.Height = reportPicker.Height + 8;
    }

    /// <summary>
    /// Reads the date from dateEdit into reportDate, and GetMonthRange fills periodStart and
    /// periodEnd from it. The label is rebuilt from StringTable text pieces with both dates in the
    /// same format string.
    /// </summary>
    private void UpdatePeriod()
    {
        reportDate = dateEdit.DateTime;
        AppSettingsCache.GetMonthRange(reportDate, out periodStart, out periodEnd);
        periodLabel.Text = StringTable.Get(1114684883) + periodStart.ToString(StringTable.Get(1114684926)) + StringTable.Get(1114684911) + periodEnd.ToString(StringTable.Get(1114684926));
    }

    /// <summary>
    /// Builds a two-part query text, with reportDate formatted as text in each part and
    /// BuildSampleFilter appended to each, so the filter fragment can appear twice. It differs from
    /// BuildSecondKindQuery only in the fragments placed after the date.
    /// </summary>
    private string BuildFirstKindQuery()
    {
        string sResult = String.Empty;
        string sDanhSo = DocumentTypes.Quote(StringTable.Get(1114680130)) + StringTable.Get(1114675228) + DocumentTypes.Quote(StringTable.Get(1114680081)) + StringTable.Get(1114954376);
        string sSoLuong = DocumentTypes.Quote(StringTable.Get(1114870323));
        DocumentTypes.Quote(StringTable.Get(1114679414));
        // This string is built as the argument to LoadSalesData before that method runs, so it
        // holds the dateEdit date and not the end-of-day value.
        string sTuNgay = reportDate.ToString(StringTable.Get(1114679620));
        sResult = StringTable.Get(1115165638) + sTuNgay + StringTable.Get(1115164905) + sDanhSo + StringTable.Get(1115088555) + BuildSampleFilter();
        sResult = sResult + StringTable.Get(1115168480) + sTuNgay + StringTable.Get(1115168670) + sSoLuong + StringTable.Get(1115088555) + BuildSampleFilter();
        return sResult;
    }

    /// <summary>
    /// Same shape as BuildFirstKindQuery; only the fragments after the date in each part differ.
    /// </summary>
    private string BuildSecondKindQuery()
    {
        string sResult = String.Empty;
        string sDanhSo = DocumentTypes.Quote(StringTable.Get(1114680130)) + StringTable.Get(1114675228) + DocumentTypes.Quote(StringTable.Get(1114680081)) + StringTable.Get(1114954376);
        string sSoLuong = DocumentTypes.Quote(StringTable.Get(1114870323));
        DocumentTypes.Quote(StringTable.Get(1114679414));
        string sTuNgay = reportDate.ToString(StringTable.Get(1114679620));
        sResult = StringTable.Get(1115165638) + sTuNgay + StringTable.Get(1115168248) + sDanhSo + StringTable.Get(1115088555) + BuildSampleFilter();
        sResult = sResult + StringTable.Get(1115168480) + sTuNgay + StringTable.Get(1115167738) + sSoLuong + StringTable.Get(1115088555) + BuildSampleFilter();
        return sResult;
    }

    /// <summary>
    /// Adds the filter fragment only when both lookups show non-blank text. If either side is empty
    /// the query gets no filter, although LoadSalesData still passes both EditValues as parameters.
    /// </summary>
    private string BuildSampleFilter()
    {
        string sResult = String.Empty;
        if (!fromLookUp.Text.Trim().Equals(String.Empty) && !toLookUp.Text.Trim().Equals(String.Empty))
        {
            sResult += StringTable.Get(1115167023);
        }
        return sResult;
    }

    /// <summary>
    /// Runs the given query with five parameters: periodStart, the end-of-day reportDate, both
    /// lookup EditValues and the kind combo value. FillTable fills result by reference under a
    /// table name taken from StringTable.
    /// </summary>
    private void LoadSalesData(string _sqlString)
    {
        string sql = String.Empty;
        sql = _sqlString;
        // Example: a date at midnight becomes 23:59:59.999 of the same day. The field itself is
        // changed, so the shifted value lasts until the next UpdatePeriod.
        reportDate = reportDate.AddDays(1).AddMilliseconds(-1); // Lấy đến cuối ngày
        // ThamSo
        queryRunner.SetCommandText(sql);
        queryRunner.AddParameter(StringTable.Get(1114976986), periodStart);
        queryRunner.AddParameter(StringTable.Get(1115006475), reportDate);
        queryRunner.AddParameter(StringTable.Get(1115167217), fromLookUp.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115167215), toLookUp.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115215735), kindCombo.EditValue);
        DataTable result = null;
        // A positive return ends the method without adding result, so reportData then holds only
        // the company-info table added afterwards.
        if (queryRunner.FillTable(StringTable.Get(1114982213), ref result, true) > 0) { return; };
        reportData.Tables.Add(result);
    }

    /// <summary>
    /// Builds a single EntryTable of company fields and adds it to reportData after any query
    /// table. Each field comes from the custom settings when the matching Use flag is on, and from
    /// AppSettingsCache otherwise. The last three fields are always cached values or the date text.
    /// </summary>
    private void LoadCompanyInfo()
    {
        DataTable result = null;
        EntryTable ang = new EntryTable();
        // Uses reportDate as it stands now; after a query has run, this is the shifted end-of-day
        // value.
        String sTuNgay = StringTable.Get(1115082265) + reportDate.ToString(StringTable.Get(1114852590));
        if (AppSettings.UseCustomTradeName)
        {
            ang.UpdateField(StringTable.Get(1114687375), AppSettings.CustomTradeName);
        }
        else
        {
            ang.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
        }

        if (AppSettings.UseCustomCompanyInfo)
        {
            ang.UpdateField(StringTable.Get(1114687395), AppSettings.CompanyTaxCode);
            ang.UpdateField(StringTable.Get(1114686545), AppSettings.CompanyPhone);
            ang.UpdateField(StringTable.Get(1114686543), AppSettings.CompanyAddress);
        }
        else
        {
            ang.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
            ang.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
            ang.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
            ang.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
        }
        ang.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
        ang.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
        ang.UpdateField(StringTable.Get(1114686718), sTuNgay);

        result = ang.GetTable();
        reportData.Tables.Add(result);

        return;
    }
    #endregion Private Method

    #region Event: ALL
    private void OnFormLoad(object sender, EventArgs e)
    {
        InitializeReport();
    }

    /// <summary>
    /// toButton binds only toLookUp, while this button also overwrites toLookUp with the newly
    /// bound from value.
    /// </summary>
    private void OnCopyFromClick(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(fromLookUp);
        // Assigns the key, as OnFromValueChanged does.
        toLookUp.EditValue = fromLookUp.EditValue;
    }

    /// <summary>
    /// Any change to fromLookUp resets toLookUp to the same value, so the pair has to be set from
    /// first and to second.
    /// </summary>
    private void OnFromValueChanged(object sender, EventArgs e)
    {
        toLookUp.EditValue = fromLookUp.EditValue;
    }

    private void OnToButtonClick(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(toLookUp);
    }
    #endregion

    #region Event: Form load
    /// <summary>
    /// Fires on every date change, including the one InitializeReport makes, so the label and
    /// period fields follow the editor.
    /// </summary>
    private void OnDateChanged(object sender, EventArgs e)
    {
        UpdatePeriod();
    }
    #endregion Event: Form load

    #region Event: ToolStrip button on click
    /// <summary>
    /// Wired to the picker's cancel handler.
    /// </summary>
    private void OnCancelled(object sender, EventArgs e)
    {
        Close();
    }

    #region Print, Export, E-Mail
    /// <summary>
    /// The three picker actions share one pattern: they read the template path and selected value,
    /// PrepareReportData rebuilds reportData, and only then is the set handed to ControlBinder.
    /// This action opens the report window.
    /// </summary>
    private void OnEdited(object sender, EventArgs e)
    {
        string sPathReport = reportPicker.GetFullSelectedPath();
        PrepareReportData(reportPicker.GetSelectedValue());
        ControlBinder.ShowReportWindow(sPathReport, reportData);
    }

    /// <summary>
    /// Same preparation as OnEdited, then the report is printed.
    /// </summary>
    private void OnOpened(object sender, EventArgs e)
    {
        string sPathReport = reportPicker.GetFullSelectedPath();
        PrepareReportData(reportPicker.GetSelectedValue());
        ControlBinder.PrintReport(sPathReport, reportData);
    }

    /// <summary>
    /// Same preparation as OnEdited, then a preview opens.
    /// </summary>
    private void OnChosen(object sender, EventArgs e)
    {
        string sPathReport = reportPicker.GetFullSelectedPath();
        PrepareReportData(reportPicker.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(sPathReport, reportData);
    }
    #endregion Print, Export, E-Mail
    #endregion Event: ToolStrip button on click

    /// <summary>
    /// UpdatePeriod must run first because the previous LoadSalesData left reportDate at the end of
    /// the day. A query table is added only when the value equals one of two StringTable keys; any
    /// other value, including null, leaves just the company-info table.
    /// </summary>
    private void PrepareReportData(string _sLoaiTkhai)
    {
        UpdatePeriod();
        reportData.Tables.Clear();

        if (_sLoaiTkhai == StringTable.Get(1115167133))
        {
            LoadSalesData(BuildFirstKindQuery());
        }
        else if (_sLoaiTkhai == StringTable.Get(1115167117))
        {
            LoadSalesData(BuildSecondKindQuery());
        }
        LoadCompanyInfo();
    }

    #region Generate code
    /// <summary>
    /// Disposes the designer container only when disposing is true, that is, on an explicit Dispose
    /// rather than from a finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangeReportForm5));
        this.groupBox = new System.Windows.Forms.GroupBox();
        this.kindCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.periodLabel = new DevExpress.XtraEditors.LabelControl();
        this.arrowLabel = new DevExpress.XtraEditors.LabelControl();
        this.toButton = new DevExpress.XtraEditors.SimpleButton();
        this.toLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.copyFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.fromLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.sampleLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportPicker = new ImageListEditor();
        this.kindLabel = new DevExpress.XtraEditors.LabelControl();
        this.groupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kindCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox
        // 
        this.groupBox.Controls.Add(this.kindLabel);
        this.groupBox.Controls.Add(this.kindCombo);
        this.groupBox.Controls.Add(this.noteLabel);
        this.groupBox.Controls.Add(this.periodLabel);
        this.groupBox.Controls.Add(this.arrowLabel);
        this.groupBox.Controls.Add(this.toButton);
        this.groupBox.Controls.Add(this.toLookUp);
        this.groupBox.Controls.Add(this.copyFromButton);
        this.groupBox.Controls.Add(this.fromLookUp);
        this.groupBox.Controls.Add(this.sampleLabel);
        this.groupBox.Controls.Add(this.dateEdit);
        this.groupBox.Controls.Add(this.dateLabel);
        this.groupBox.Location = new System.Drawing.Point(12, 13);
        this.groupBox.Name = "groupBox";
        this.groupBox.Size = new System.Drawing.Size(435, 313);
        this.groupBox.TabIndex = 0;
        this.groupBox.TabStop = false;
        // 
        // kindCombo
        // 
        this.kindCombo.Location = new System.Drawing.Point(80, 119);
        this.kindCombo.Name = "kindCombo";
        this.kindCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.kindCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.kindCombo.Properties.ValidateOnEnterKey = true;
        this.kindCombo.Size = new System.Drawing.Size(123, 20);
        this.kindCombo.TabIndex = 89;
        this.kindCombo.Visible = false;
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.ForeColor = System.Drawing.Color.Maroon;
        this.noteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(7, 172);
        this.noteLabel.Name = "noteLabel";
        this.noteLabel.Size = new System.Drawing.Size(416, 17);
        this.noteLabel.TabIndex = 87;
        this.noteLabel.Text = StringTable.Get(1115167155);
        // 
        // periodLabel
        // 
        this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.periodLabel.Location = new System.Drawing.Point(80, 50);
        this.periodLabel.Name = "periodLabel";
        this.periodLabel.Size = new System.Drawing.Size(343, 13);
        this.periodLabel.TabIndex = 86;
        this.periodLabel.Text = "From 01/07/2008 To 31/07/2008";
        // 
        // arrowLabel
        // 
        this.arrowLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.arrowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.arrowLabel.Location = new System.Drawing.Point(234, 85);
        this.arrowLabel.Name = "arrowLabel";
        this.arrowLabel.Size = new System.Drawing.Size(34, 13);
        this.arrowLabel.TabIndex = 85;
        this.arrowLabel.Text = "==>";
        // 
        // toButton
        // 
        this.toButton.Image = ((System.Drawing.Image)(resources.GetObject("aath.Image")));
        this.toButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.toButton.Location = new System.Drawing.Point(397, 81);
        this.toButton.Name = "toButton";
        this.toButton.Size = new System.Drawing.Size(26, 23);
        this.toButton.TabIndex = 4;
        this.toButton.Click += new System.EventHandler(this.OnToButtonClick);
        // 
        // toLookUp
        // 
        this.toLookUp.Location = new System.Drawing.Point(271, 82);
        this.toLookUp.Name = "toLookUp";
        this.toLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.toLookUp.Properties.NullText = "";
        this.toLookUp.Size = new System.Drawing.Size(123, 20);
        this.toLookUp.TabIndex = 3;
        // 
        // copyFromButton
        // 
        this.copyFromButton.Image = ((System.Drawing.Image)(resources.GetObject("aatd.Image")));
        this.copyFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.copyFromButton.Location = new System.Drawing.Point(206, 81);
        this.copyFromButton.Name = "copyFromButton";
        this.copyFromButton.Size = new System.Drawing.Size(26, 23);
        this.copyFromButton.TabIndex = 2;
        this.copyFromButton.Click += new System.EventHandler(this.OnCopyFromClick);
        // 
        // fromLookUp
        // 
        this.fromLookUp.Location = new System.Drawing.Point(80, 82);
        this.fromLookUp.Name = "fromLookUp";
        this.fromLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.fromLookUp.Properties.NullText = "";
        this.fromLookUp.Size = new System.Drawing.Size(123, 20);
        this.fromLookUp.TabIndex = 1;
        this.fromLookUp.EditValueChanged += new System.EventHandler(this.OnFromValueChanged);
        // 
        // sampleLabel
        // 
        this.sampleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sampleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sampleLabel.Location = new System.Drawing.Point(7, 86);
        this.sampleLabel.Name = "sampleLabel";
        this.sampleLabel.Size = new System.Drawing.Size(70, 13);
        this.sampleLabel.TabIndex = 74;
        this.sampleLabel.Text = "Mẫu số :";
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(80, 24);
        this.dateEdit.Name = "dateEdit";
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(123, 20);
        this.dateEdit.TabIndex = 0;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnDateChanged);
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(7, 27);
        this.dateLabel.Name = "dateLabel";
        this.dateLabel.Size = new System.Drawing.Size(70, 13);
        this.dateLabel.TabIndex = 72;
        this.dateLabel.Text = StringTable.Get(1115060645);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("aatf.ImageStream")));
        this.imageCollection.Images.SetKeyName(0, "");
        // 
        // reportPicker
        // 
        this.reportPicker.SetEditEnabled(true);
        this.reportPicker.SetActionsEnabled(true);
        this.reportPicker.SetDatabasePath("");
        this.reportPicker.SetOwner("");
        this.reportPicker.Location = new System.Drawing.Point(453, 21);
        this.reportPicker.Name = "reportPicker";
        this.reportPicker.SetSeparator(StringTable.Get(1114677127));
        this.reportPicker.Size = new System.Drawing.Size(327, 305);
        this.reportPicker.SetSelectedFolder("");
        this.reportPicker.SetKind("Telsalin.Report.ToKhaiThueGTGT");
        this.reportPicker.TabIndex = 122;
        this.reportPicker.AddChosenHandler(new System.EventHandler(this.OnChosen));
        this.reportPicker.AddOpenedHandler(new System.EventHandler(this.OnOpened));
        this.reportPicker.AddEditedHandler(new System.EventHandler(this.OnEdited));
        this.reportPicker.AddCancelledHandler(new System.EventHandler(this.OnCancelled));
        // 
        // kindLabel
        // 
        this.kindLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.kindLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.kindLabel.Location = new System.Drawing.Point(18, 115);
        this.kindLabel.Name = "kindLabel";
        this.kindLabel.Size = new System.Drawing.Size(59, 28);
        this.kindLabel.TabIndex = 90;
        this.kindLabel.Text = "Phân loại : ";
        this.kindLabel.Visible = false;
        // 
        // DateRangeReportForm5
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportPicker);
        this.Controls.Add(this.groupBox);
        this.Name = "DateRangeReportForm5";
        this.Text = "reports.example - Bảng kê hàng hóa bán ra";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.groupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.kindCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion Windows Form Designer generated code
    #endregion Generate code
}
