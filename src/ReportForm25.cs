/*
 * A WinForms dialog that turns a date range, a set of checked list items, a destination choice, a
 * numeric threshold and a positive/negative switch into SQL text, then hands the filled DataSet to
 * ControlBinder for preview, printing or editing. On Load, InitializeForm sets the defaults and
 * configures the report list control, whose four events are wired to the handlers near the end.
 * Each of those handlers calls LoadData. LoadData clears the shared _dataSet, reads the dates, may
 * run one query through QueryRunner, and always appends a header table built by LoadParameters.
 * The filter helpers read the controls fresh each time a query string is built.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed class ReportForm25 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner _queryRunner = null;
    private AppDataService _dataService = null;
    private PermissionChecker _permissionChecker = null;
    private PriceCalculator3 _priceCalculator = null;
    /// <summary>
    /// Shared output of LoadData. It is emptied and refilled on every report action, and this same
    /// instance is what ControlBinder receives, so tables from an earlier run never carry into the
    /// next.
    /// </summary>
    private DataSet _dataSet = new DataSet(StringTable.ains(1114684547));
    private UserSettings _states = new UserSettings();
    private string _comment = string.Empty;
    private ControlBinder _binder = null;

    /// <summary>
    /// Set to month bounds by InitializeForm and overwritten from the pickers by ReadDates.
    /// LoadQuery binds them as named parameters, while LoadParameters formats them into text.
    /// </summary>
    private DateTime _beginDate;
    private DateTime _endDate;

    private System.ComponentModel.IContainer components = null;
    private GroupBox groupControl1;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraEditors.LabelControl labelControlAlarmValue;
    private DevExpress.XtraEditors.SpinEdit spinEditAlarmValue;
    private DevExpress.XtraEditors.DateEdit dateEditEnd;
    private DevExpress.XtraEditors.DateEdit dateEditBegin;
    private DevExpress.XtraEditors.LabelControl labelControlBegin;
    private DevExpress.XtraEditors.LabelControl labelControlEnd;
    private DevExpress.XtraEditors.LabelControl labelControlProducts;
    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlSelectRangeProducts;
    private DevExpress.XtraEditors.LabelControl labelControlPercent;
    private ImageListEditor documentViewer1;
    private DevExpress.XtraEditors.LabelControl labelControlDestination;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDestination;
    private DevExpress.XtraEditors.CheckEdit checkEditPositive;
    private DevExpress.XtraEditors.SimpleButton simpleButtonUncheckAll;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCheckAll;

    /// <summary>
    /// Ana rapor formu
    /// </summary>
    public ReportForm25()
    {
        InitializeComponent();
        // The query runner, data service and price calculator all get the same
        // ConfigValues.Session.
        this._queryRunner = new QueryRunner(ConfigValues.Session);
        this._dataService = new AppDataService(ConfigValues.Session);
        this._permissionChecker = new PermissionChecker();
        this._priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this._binder = new ControlBinder();
        this._comment = StringTable.ains(1115152056);

        // Loads stored user settings into _states during construction, before the Load event
        // fires.
        this._states.Read();
    }
    /// <summary>
    /// Form yükleniyorken... Gerekli anarlar atanıyor
    /// </summary>
    void InitializeForm()
    {
        // Begin is midnight on the first of the current month. End is the first of the next month
        // minus one millisecond. For example, on 14 March begin is 1 March 00:00:00.000 and end is
        // 31 March 23:59:59.999.
        this._beginDate = new DateTime(DateTime.Today.Year, (DateTime.Today.Month), 1);
        this._endDate = new DateTime(DateTime.Today.Year, (DateTime.Today.Month), 1);
        this._endDate = this._endDate.AddMonths(+1).AddMilliseconds(-1);

        this.dateEditBegin.EditValue = this._beginDate;
        this.dateEditEnd.EditValue = this._endDate;

        // Fills the checked list whose checked values BuildSelectionFilter later turns into the
        // selection clause.
        this._dataService.FillCheckedList(this.checkedListBoxControlSelectRangeProducts);

        // Combo box iğneleniyor :)
        this.comboBoxEditDestination.Properties.Items.Clear();
        this.comboBoxEditDestination.Properties.Items.Add(StringTable.ains(1114643557));
        this.comboBoxEditDestination.Properties.Items.Add(StringTable.ains(1114861899));
        this.comboBoxEditDestination.Properties.Items.Add(StringTable.ains(1114639145));
        // The default is the third item, which BuildDestinationFilter maps to the combined
        // two-code clause.
        this.comboBoxEditDestination.EditValue = StringTable.ains(1114639145);

        string _companyName = AppSettings.GetReportDatabasePath();
        string _logo = Application.StartupPath + StringTable.ains(1115147720);

        this.documentViewer1.SetDatabasePath(_companyName);
        this.documentViewer1.SetOwner(this._comment);
        this.documentViewer1.SetSelectedFolder(_logo);
        this.documentViewer1.SetEditEnabled(true);
        this.documentViewer1.SetActionsEnabled(true);
        this.documentViewer1.SetSeparator(AppSettings.ReportFileSuffix);
        this.documentViewer1.ReloadItems();

        // These two checks are independent, so either the settings flag or Template mode alone is
        // enough to switch editing and actions off after they were enabled above.
        if (!AppSettings.AllowReportListEdit)
        {
            this.documentViewer1.SetEditEnabled(false);
            this.documentViewer1.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Template)
        {
            this.documentViewer1.SetEditEnabled(false);
            this.documentViewer1.SetActionsEnabled(false);
        }

        this.documentViewer1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.documentViewer1.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        this.documentViewer1.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // Runs after the min/max limits are applied, so the group height follows the viewer's
        // clamped height plus 8 pixels.
        this.groupControl1.Height = this.documentViewer1.Height + 8;

        // Replaces the designer's maximum of 100. Load runs after InitializeComponent, so the
        // effective range becomes 3 to 200.
        this.spinEditAlarmValue.Properties.MaxValue = 200;
    }
    /// <summary>
    /// Tarih seçimlerinin yapıldığı event
    /// </summary>
    void ReadDates()
    {
        // Takes the pickers' full DateTime values, time part included, in place of the defaults
        // set at load.
        _beginDate = dateEditBegin.DateTime;
        _endDate = dateEditEnd.DateTime;
    }
    /// <summary>
    /// Negatif rapor companysi
    /// </summary>
    string BuildNegativeQuery()
    {
        // Calls BuildSelectionFilter three times and BuildDestinationFilter twice, so every copy
        // reflects the same control state. The threshold's decimal value is inserted as text at
        // the end.
        return
           StringTable.ains(1115154077)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + this.BuildDestinationFilter()
         + StringTable.ains(1115151405)
         + StringTable.ains(1114683342)
         + StringTable.ains(1115151584)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + this.BuildDestinationFilter()
         + StringTable.ains(1115151793)
         + StringTable.ains(1114683342)
         + StringTable.ains(1115150966)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + StringTable.ains(1115151226) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115088555)
         + StringTable.ains(1115151131)
         + StringTable.ains(1115151405)
         + StringTable.ains(1115143115)
         + StringTable.ains(1115151143)
         + StringTable.ains(1115154164)
         + StringTable.ains(1114636831) + this.spinEditAlarmValue.Value.ToString() + StringTable.ains(1114674021);
    }
    /// <summary>
    /// Pozitif rapor companysi
    /// </summary>
    string BuildPositiveQuery()
    {
        // Shares its first part with BuildNegativeQuery but continues with further blocks. In
        // total it calls BuildSelectionFilter five times, and the threshold is again appended as
        // text.
        return
           StringTable.ains(1115152046)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + this.BuildDestinationFilter()
         + StringTable.ains(1115151405)
         + StringTable.ains(1114683342)
         + StringTable.ains(1115151584)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + this.BuildDestinationFilter()
         + StringTable.ains(1115151793)
         + StringTable.ains(1114683342)
         + StringTable.ains(1115150966)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + StringTable.ains(1115151226) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115088555)
         + StringTable.ains(1115151131)
         + StringTable.ains(1115151405)
         + StringTable.ains(1115151153)
         + StringTable.ains(1115151143)
         + StringTable.ains(1114683342)
         + StringTable.ains(1115151345)
         + StringTable.ains(1115150433) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1115088555)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + StringTable.ains(1115151405)
         + StringTable.ains(1114683342)
         + StringTable.ains(1115150695) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1115088555)
         + StringTable.ains(1115151361) + this.BuildSelectionFilter() + StringTable.ains(1114675220)
         + StringTable.ains(1115151793)
         + StringTable.ains(1115154136)
         + StringTable.ains(1115151143)
         + StringTable.ains(1115154126)
         + StringTable.ains(1115151143)
         + StringTable.ains(1115154164)
         + StringTable.ains(1114636831) + this.spinEditAlarmValue.Value.ToString() + StringTable.ains(1114674021);
    }
    /// <summary>
    /// Veriler :)
    /// </summary>
    /// <param name="activeReport"></param>
    void LoadData(string activeReport)
    {
        // Refreshes the dates first, so both the query parameters and the header text use the
        // current picker values.
        this.ReadDates();
        // Clearing first means each report run sees only the tables added below.
        this._dataSet.Tables.Clear();

        // The query runs only for this one report value. For any other selection, the DataSet ends
        // up holding just the header table. The checkbox, which defaults to checked, picks the
        // positive query.
        if (activeReport == StringTable.ains(1115153532))
        {
            if (this.checkEditPositive.Checked == false)
            {
                this.LoadQuery(this.BuildNegativeQuery());
            }
            else
            {
                this.LoadQuery(this.BuildPositiveQuery());
            }
        }

        // YARDIMCI TABLOLAR AKTARILIYOR
        this.LoadParameters();
    }

    void LoadQuery(string query)
    {
        System.Data.DataTable datatable1;
        string sql = string.Empty;
        sql = query;

        // The two dates are bound as named parameters here rather than concatenated into the SQL.
        this._queryRunner.SetSql(sql);
        this._queryRunner.AddParameter(StringTable.ains(1114687450), this._beginDate);
        this._queryRunner.AddParameter(StringTable.ains(1114683844), this._endDate);

        datatable1 = null;
        // A result greater than zero returns early without adding a table. The report then gets
        // only the header table that LoadData adds afterwards.
        if (this._queryRunner.Query(StringTable.ains(1114980466), ref datatable1, true) > 0)
        {
            return;
        }

        this._dataSet.Tables.Add(datatable1);
    }

    void LoadParameters()
    {
        System.Data.DataTable datatable1 = null;
        EntryTable entryTable = new EntryTable();

        // This text holds both dates formatted with the same pattern. It is only stored as a
        // header field value and is not executed here.
        string sql = StringTable.ains(1114687390) + this._beginDate.ToString(StringTable.ains(1114852590))
            + StringTable.ains(1114680792) + this._endDate.ToString(StringTable.ains(1114852590));

        // The store field comes from AppSettings when the flag is on, and otherwise from the
        // settings cache.
        if (AppSettings.UseReportStoreName)
        {
            entryTable.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entryTable.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        if (AppSettings.UseReportMerchantFields)
        {
            entryTable.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entryTable.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entryTable.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entryTable.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            // This extra field is set only in the cache branch, so it is missing from the header
            // table when UseReportMerchantFields is true.
            entryTable.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entryTable.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entryTable.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        // These fields are filled from the cache whatever the flags above say.
        entryTable.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entryTable.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entryTable.UpdateField(StringTable.ains(1114686718), sql);

        datatable1 = entryTable.GetTable();
        this._dataSet.Tables.Add(datatable1);
    }

    #region Events
    /// <summary>
    /// Nereden alarak geldiğimizi bilkt ciiimmmm :)
    /// </summary>
    private string BuildSelectionFilter()
    {
        // Şube
        string str1 = string.Empty;

        // Counts checked items so that an empty selection can fall back to a fixed fragment.
        int cntItems = 0;
        for (int i = 0; i < this.checkedListBoxControlSelectRangeProducts.Items.Count; i++)
        {
            if (this.checkedListBoxControlSelectRangeProducts.Items[i].CheckState == CheckState.Checked)
            {
                // Each checked value is escaped and then wrapped between two table pieces. With
                // two items checked, the loop appends two pieces and cntItems becomes 2.
                str1 += StringTable.ains(1114670149)
                + (this.EscapeQuote(this.checkedListBoxControlSelectRangeProducts.Items[i].Value.ToString()))
                + StringTable.ains(1115154336);

                cntItems += 1;
            }
        }

        if (cntItems > 0)
        {
            // Drops the last character of the accumulated text and then wraps the result between
            // an opening and a closing piece.
            str1 = StringTable.ains(1115153497) + str1.Substring(0, str1.Length - 1) + StringTable.ains(1114675220);
        }
        else
        {
            str1 = StringTable.ains(1115153493);
        }

        return str1;
    }

    /// <summary>
    /// Raporun Negatif anlamda Departmanlara Göre Çıktısı için çeker ve döner :)
    /// </summary>
    private string BuildDestinationFilter()
    {
        string str= string.Empty;
        // Joins the two document codes with a separator. It is used only for the third combo item.
        string monter=DocumentTypes.GetCode(StringTable.ains(1114680081))+StringTable.ains(1114675228)+DocumentTypes.GetCode(StringTable.ains(1114680130));

        // Compares against the same three items that InitializeForm adds. Text that matches none
        // of them returns an empty string, so no destination clause is added.
        if (this.comboBoxEditDestination.Text.Equals(StringTable.ains(1114643557)))
        {
            str = str + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1115088555);
        }
        else
        {
            if (this.comboBoxEditDestination.Text.Equals(StringTable.ains(1114861899)))
            {
                str = str + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1115088555);
            }
            else if (this.comboBoxEditDestination.Text.Equals(StringTable.ains(1114639145)))
            {
                str = str + StringTable.ains(1115088524) + monter + StringTable.ains(1115088555);
            }
        }

        return str;
    }

    private string EscapeQuote(string txtWithComma)
    {
        string str = string.Empty;

        // Null or empty input returns an empty string instead of calling Replace.
        if (txtWithComma == null || txtWithComma == string.Empty)
        {
            return str;
        }

        // Replaces every occurrence of one table string with another in the item value before it
        // is placed in the SQL text.
        str = txtWithComma.Replace(StringTable.ains(1114670149), StringTable.ains(1115153475));

        return str;
    }

    void OnFormLoad(object sender, EventArgs e)
    {
        InitializeForm();
    }

    void OnCancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    void OnEdited(object sender, EventArgs e)
    {
        // The path of the selected report is read before LoadData rebuilds the tables. The path
        // and the new DataSet are then passed together to the edit window.
        string printBy = this.documentViewer1.GetFullSelectedPath();
        this.LoadData(this.documentViewer1.GetSelectedValue());
        ControlBinder.ShowReportWindow(printBy, this._dataSet);
    }

    void OnOpened(object sender, EventArgs e)
    {
        string printBy = this.documentViewer1.GetFullSelectedPath();
        this.LoadData(this.documentViewer1.GetSelectedValue());
        // Same loading sequence as the edit handler, but the result is sent straight to printing.
        ControlBinder.PrintReport(printBy, this._dataSet);
    }

    void OnCheckAllClick(object sender, EventArgs e)
    {
        this.checkedListBoxControlSelectRangeProducts.CheckAll();
    }

    void OnUncheckAllClick(object sender, EventArgs e)
    {
        this.checkedListBoxControlSelectRangeProducts.UnCheckAll();
    }

    void OnChosen(object sender, EventArgs e)
    {
        string printBy = this.documentViewer1.GetFullSelectedPath();
        this.LoadData(this.documentViewer1.GetSelectedValue());
        // Same loading sequence as the other handlers, but the result is shown in the preview
        // window.
        ControlBinder.ShowPreviewWindow(printBy, this._dataSet);
    }
    #endregion

    /// <summary>
    /// Disposes the designer container, and with it the components it owns such as the image
    /// collection, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls. Layout is suspended, and the editors are wrapped in
    /// BeginInit/EndInit pairs while properties are set. The four viewer events and the two button
    /// clicks are wired here, and this is where the spin editor gets its range of 3 to 100, later
    /// widened on Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm25));
        this.groupControl1 = new GroupBox();
        this.checkEditPositive = new DevExpress.XtraEditors.CheckEdit();
        this.labelControlDestination = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEditDestination = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControlPercent = new DevExpress.XtraEditors.LabelControl();
        this.labelControlProducts = new DevExpress.XtraEditors.LabelControl();
        this.checkedListBoxControlSelectRangeProducts = new DevExpress.XtraEditors.CheckedListBoxControl();
        this.spinEditAlarmValue = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlAlarmValue = new DevExpress.XtraEditors.LabelControl();
        this.dateEditEnd = new DevExpress.XtraEditors.DateEdit();
        this.dateEditBegin = new DevExpress.XtraEditors.DateEdit();
        this.labelControlBegin = new DevExpress.XtraEditors.LabelControl();
        this.labelControlEnd = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.documentViewer1 = new ImageListEditor();
        this.simpleButtonUncheckAll = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCheckAll = new DevExpress.XtraEditors.SimpleButton();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditPositive.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDestination.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlSelectRangeProducts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditAlarmValue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditBegin.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditBegin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        this.SuspendLayout();
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.simpleButtonUncheckAll);
        this.groupControl1.Controls.Add(this.checkEditPositive);
        this.groupControl1.Controls.Add(this.simpleButtonCheckAll);
        this.groupControl1.Controls.Add(this.labelControlDestination);
        this.groupControl1.Controls.Add(this.comboBoxEditDestination);
        this.groupControl1.Controls.Add(this.labelControlPercent);
        this.groupControl1.Controls.Add(this.labelControlProducts);
        this.groupControl1.Controls.Add(this.checkedListBoxControlSelectRangeProducts);
        this.groupControl1.Controls.Add(this.spinEditAlarmValue);
        this.groupControl1.Controls.Add(this.labelControlAlarmValue);
        this.groupControl1.Controls.Add(this.dateEditEnd);
        this.groupControl1.Controls.Add(this.dateEditBegin);
        this.groupControl1.Controls.Add(this.labelControlBegin);
        this.groupControl1.Controls.Add(this.labelControlEnd);
        this.groupControl1.Location = new System.Drawing.Point(12, 13);
        this.groupControl1.Name = StringTable.ains(1115079426);
        this.groupControl1.Size = new System.Drawing.Size(435, 313);
        this.groupControl1.TabIndex = 0;
        this.groupControl1.TabStop = false;
        // 
        // checkEditPositive
        // 
        this.checkEditPositive.EditValue = true;
        this.checkEditPositive.Location = new System.Drawing.Point(219, 257);
        this.checkEditPositive.Name = StringTable.ains(1115153511);
        this.checkEditPositive.Properties.Caption = StringTable.ains(1115153416);
        this.checkEditPositive.Size = new System.Drawing.Size(192, 19);
        this.checkEditPositive.TabIndex = 133;
        // 
        // labelControlDestination
        // 
        this.labelControlDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlDestination.Location = new System.Drawing.Point(7, 259);
        this.labelControlDestination.Name = StringTable.ains(1114778928);
        this.labelControlDestination.Size = new System.Drawing.Size(70, 13);
        this.labelControlDestination.TabIndex = 131;
        this.labelControlDestination.Text = StringTable.ains(1115089327);
        // 
        // comboBoxEditDestination
        // 
        this.comboBoxEditDestination.Location = new System.Drawing.Point(80, 256);
        this.comboBoxEditDestination.Name = StringTable.ains(1115021072);
        this.comboBoxEditDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditDestination.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEditDestination.Size = new System.Drawing.Size(123, 20);
        this.comboBoxEditDestination.TabIndex = 132;
        // 
        // labelControlPercent
        // 
        this.labelControlPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlPercent.Location = new System.Drawing.Point(143, 233);
        this.labelControlPercent.Name = StringTable.ains(1114684504);
        this.labelControlPercent.Size = new System.Drawing.Size(70, 13);
        this.labelControlPercent.TabIndex = 130;
        this.labelControlPercent.Text = StringTable.ains(1115029592);
        // 
        // labelControlProducts
        // 
        this.labelControlProducts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlProducts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlProducts.Location = new System.Drawing.Point(7, 50);
        this.labelControlProducts.Name = StringTable.ains(1114676699);
        this.labelControlProducts.Size = new System.Drawing.Size(70, 13);
        this.labelControlProducts.TabIndex = 129;
        this.labelControlProducts.Text = StringTable.ains(1115153468);
        // 
        // checkedListBoxControlSelectRangeProducts
        // 
        this.checkedListBoxControlSelectRangeProducts.Location = new System.Drawing.Point(80, 50);
        this.checkedListBoxControlSelectRangeProducts.Name = StringTable.ains(1115153455);
        this.checkedListBoxControlSelectRangeProducts.Size = new System.Drawing.Size(195, 174);
        this.checkedListBoxControlSelectRangeProducts.TabIndex = 2;
        // 
        // spinEditAlarmValue
        // 
        this.spinEditAlarmValue.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
        this.spinEditAlarmValue.Location = new System.Drawing.Point(80, 230);
        this.spinEditAlarmValue.Name = StringTable.ains(1115029590);
        this.spinEditAlarmValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinEditAlarmValue.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        this.spinEditAlarmValue.Properties.Mask.EditMask = StringTable.ains(1114642796);
        this.spinEditAlarmValue.Properties.MaxLength = 3;
        this.spinEditAlarmValue.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinEditAlarmValue.Properties.MinValue = new decimal(new int[] { 3, 0, 0, 0 });
        this.spinEditAlarmValue.Size = new System.Drawing.Size(57, 20);
        this.spinEditAlarmValue.TabIndex = 3;
        // 
        // labelControlAlarmValue
        // 
        this.labelControlAlarmValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlAlarmValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAlarmValue.Location = new System.Drawing.Point(7, 233);
        this.labelControlAlarmValue.Name = StringTable.ains(1114676483);
        this.labelControlAlarmValue.Size = new System.Drawing.Size(70, 13);
        this.labelControlAlarmValue.TabIndex = 74;
        this.labelControlAlarmValue.Text = StringTable.ains(1114700767);
        // 
        // dateEditEnd
        // 
        this.dateEditEnd.EditValue = null;
        this.dateEditEnd.Location = new System.Drawing.Point(271, 24);
        this.dateEditEnd.Name = StringTable.ains(1114686818);
        this.dateEditEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEditEnd.Properties.ValidateOnEnterKey = true;
        this.dateEditEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEditEnd.Size = new System.Drawing.Size(123, 20);
        this.dateEditEnd.TabIndex = 1;
        // 
        // dateEditBegin
        // 
        this.dateEditBegin.EditValue = null;
        this.dateEditBegin.Location = new System.Drawing.Point(80, 24);
        this.dateEditBegin.Name = StringTable.ains(1114686740);
        this.dateEditBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEditBegin.Properties.ValidateOnEnterKey = true;
        this.dateEditBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEditBegin.Size = new System.Drawing.Size(123, 20);
        this.dateEditBegin.TabIndex = 0;
        // 
        // labelControlBegin
        // 
        this.labelControlBegin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlBegin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlBegin.Location = new System.Drawing.Point(7, 27);
        this.labelControlBegin.Name = StringTable.ains(1114685316);
        this.labelControlBegin.Size = new System.Drawing.Size(70, 13);
        this.labelControlBegin.TabIndex = 72;
        this.labelControlBegin.Text = StringTable.ains(1114686639);
        // 
        // labelControlEnd
        // 
        this.labelControlEnd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControlEnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlEnd.Location = new System.Drawing.Point(221, 27);
        this.labelControlEnd.Name = StringTable.ains(1114685431);
        this.labelControlEnd.Size = new System.Drawing.Size(34, 13);
        this.labelControlEnd.TabIndex = 73;
        this.labelControlEnd.Text = StringTable.ains(1114686796);
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection1.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // documentViewer1
        // 
        this.documentViewer1.SetEditEnabled(true);
        this.documentViewer1.SetActionsEnabled(true);
        this.documentViewer1.SetDatabasePath(string.Empty);
        this.documentViewer1.SetOwner(string.Empty);
        this.documentViewer1.Location = new System.Drawing.Point(453, 21);
        this.documentViewer1.Name = StringTable.ains(1115092792);
        this.documentViewer1.SetSeparator(StringTable.ains(1114677127));
        this.documentViewer1.Size = new System.Drawing.Size(327, 305);
        this.documentViewer1.SetSelectedFolder(string.Empty);
        this.documentViewer1.SetKind(StringTable.ains(1114673178));
        this.documentViewer1.TabIndex = 131;
        this.documentViewer1.AddChosenHandler(new System.EventHandler(this.OnChosen));
        this.documentViewer1.AddOpenedHandler(new System.EventHandler(this.OnOpened));
        this.documentViewer1.AddEditedHandler(new System.EventHandler(this.OnEdited));
        this.documentViewer1.AddCancelledHandler(new System.EventHandler(this.OnCancelled));
        // 
        // simpleButtonUncheckAll
        // 
        this.simpleButtonUncheckAll.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.simpleButtonUncheckAll.Appearance.Options.UseFont = true;
        this.simpleButtonUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114798556))));
        this.simpleButtonUncheckAll.Location = new System.Drawing.Point(281, 80);
        this.simpleButtonUncheckAll.Name = StringTable.ains(1114798534);
        this.simpleButtonUncheckAll.Size = new System.Drawing.Size(115, 24);
        this.simpleButtonUncheckAll.TabIndex = 133;
        this.simpleButtonUncheckAll.Text = StringTable.ains(1114798570);
        this.simpleButtonUncheckAll.Click += new System.EventHandler(this.OnUncheckAllClick);
        // 
        // simpleButtonCheckAll
        // 
        this.simpleButtonCheckAll.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.simpleButtonCheckAll.Appearance.Options.UseFont = true;
        this.simpleButtonCheckAll.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114798492))));
        this.simpleButtonCheckAll.Location = new System.Drawing.Point(281, 50);
        this.simpleButtonCheckAll.Name = StringTable.ains(1114798470);
        this.simpleButtonCheckAll.Size = new System.Drawing.Size(115, 24);
        this.simpleButtonCheckAll.TabIndex = 132;
        this.simpleButtonCheckAll.Text = StringTable.ains(1114798506);
        this.simpleButtonCheckAll.Click += new System.EventHandler(this.OnCheckAllClick);
        // 
        // ReportForm25
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.documentViewer1);
        this.Controls.Add(this.groupControl1);
        this.Name = StringTable.ains(1115153617);
        this.Text = StringTable.ains(1115153663);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEditPositive.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDestination.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlSelectRangeProducts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditAlarmValue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditBegin.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditBegin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        this.ResumeLayout(false);
    }
}
