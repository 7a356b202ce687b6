/*
 * Collects a date range and an optional code range, then builds a report DataSet for whichever
 * entry the user picks in an image list of report definitions. Choosing, opening or editing an
 * entry runs PrepareReport. PrepareReport clears the DataSet, optionally fills one query table and
 * always appends a header table. The set and the entry's path then go to a preview, print or
 * report window. Dates are read from the editors at that moment, and the code range is used both
 * as SQL text and as parameters.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReportFilterForm13 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;

    /// <summary>
    /// The same DataSet instance is rebuilt and passed to every report window, so its tables
    /// reflect only the latest selection.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));

    private AppDataService dataService;

    private PermissionChecker permissionChecker;

    private ControlBinder controlBinder;

    /// <summary>
    /// startDate and endDate are set at load and refreshed from the editors by ReadDates before
    /// each query.
    /// </summary>
    private DateTime startDate;

    private DateTime endDate;

    /// <summary>
    /// First day of the configured period, sent as its own query parameter.
    /// </summary>
    private DateTime periodStart;

    private UserSettings userSettings = new UserSettings();

    private PriceCalculator3 priceCalculator;

    private string ownerName = string.Empty;

    private IContainer components;

    private GroupBox groupFilter;

    private DateEdit dateTo;

    private DateEdit dateFrom;

    private LabelControl labelDateFrom;

    private LabelControl labelDateTo;

    private LabelControl labelCodeFrom;

    private LabelControl labelCodeTo;

    private SimpleButton buttonCodeTo;

    private LookUpEdit lookupCodeTo;

    private SimpleButton buttonCodeFrom;

    private LookUpEdit lookupCodeFrom;

    private DevExpress.Utils.ImageCollection imageCollection;

    private ImageListEditor reportList;

    /// <summary>
    /// All services share ConfigValues.Connection. Filter values and the report list are not set
    /// until the Load event calls InitializeFilters.
    /// </summary>
    public ReportFilterForm13()
    {
        InitializeComponent();

        this.queryRunner = new QueryRunner(ConfigValues.Connection);

        this.dataService = new AppDataService(ConfigValues.Connection);

        this.permissionChecker = new PermissionChecker();

        this.priceCalculator = new PriceCalculator3(ConfigValues.Connection);

        this.controlBinder = new ControlBinder();

        this.ownerName = StringTable.ains(1115192717);

        this.userSettings.Read();
    }


    /// <summary>
    /// The default range is the current calendar month. On 15 March it runs from 1 March 00:00 to
    /// 31 March 23:59:59.999, because one millisecond is taken off the first of the next month.
    /// </summary>
    private void InitializeFilters()
    {
        this.startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.endDate = this.endDate.AddMonths(1).AddMilliseconds(-1.0);
        this.dateFrom.EditValue = this.startDate;
        this.dateTo.EditValue = this.endDate;
        this.periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        this.dataService.SetupLookUpPair(this.lookupCodeFrom, this.lookupCodeTo, StringTable.ains(1114699693));
        string html = AppSettings.GetReportDatabasePath();
        string text = Application.StartupPath + StringTable.ains(1115147720);
        this.reportList.SetDatabasePath(html);
        this.reportList.SetOwner(this.ownerName);
        this.reportList.SetSelectedFolder(text);
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.ReportFileSuffix);
        // Items load with editing enabled. A setting that forbids list edits, or the demo licence
        // level, turns editing and actions off afterwards.
        this.reportList.ReloadItems();
        if (!AppSettings.AllowReportListEdit)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        this.reportList.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
        this.reportList.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        this.reportList.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // The filter group is kept 8 pixels taller than the list after the list's size limits
        // apply.
        this.groupFilter.Height = this.reportList.Height + 8;
    }


    private void ReadDates()
    {
        this.startDate = this.dateFrom.DateTime;
        this.endDate = this.dateTo.DateTime;
    }


    /// <summary>
    /// Interleaves fixed query text with range conditions on three columns; each condition is empty
    /// unless both code editors have text.
    /// </summary>
    private string BuildBaseQuery()
    {
        return StringTable.ains(1115192752) + this.BuildRangeCondition(StringTable.ains(1114956737)) + StringTable.ains(1115191994) + this.BuildRangeCondition(StringTable.ains(1114743747)) + StringTable.ains(1115192241) + this.BuildRangeCondition(StringTable.ains(1114752347)) + StringTable.ains(1115191528);
    }


    /// <summary>
    /// Wraps the base query and adds conditions on two of its columns again.
    /// </summary>
    private string BuildDetailQuery()
    {
        return StringTable.ains(1115191431) + this.BuildBaseQuery() + StringTable.ains(1115191594) + this.BuildRangeCondition(StringTable.ains(1114743747)) + StringTable.ains(1115260628) + this.BuildRangeCondition(StringTable.ains(1114752347)) + StringTable.ains(1115260735);
    }


    /// <summary>
    /// Filters the same two columns as the outer part of the detail query.
    /// </summary>
    private string BuildSummaryQuery()
    {
        return StringTable.ains(1115260865) + this.BuildRangeCondition(StringTable.ains(1114743747)) + StringTable.ains(1115260083) + this.BuildRangeCondition(StringTable.ains(1114752347)) + StringTable.ains(1115260318);
    }


    /// <summary>
    /// Only the column name is spliced into the text, and the bounds come from the lookup
    /// parameters added in LoadReportData. A blank value in either editor drops the whole code
    /// filter, so a half-filled range is ignored rather than left open-ended.
    /// </summary>
    private string BuildRangeCondition(string val)
    {
        string text = string.Empty;
        if (!this.lookupCodeFrom.Text.Trim().Equals(string.Empty) && !this.lookupCodeTo.Text.Trim().Equals(string.Empty))
        {
            text = text + StringTable.ains(1114665876) + val + StringTable.ains(1115106951);
        }
        return text;
    }


    /// <summary>
    /// startDate is bound under two parameter names so the query can use it twice, and an empty
    /// lookup passes its EditValue unchanged. A positive result from Query skips adding the table,
    /// which leaves only the header table for the report.
    /// </summary>
    private void LoadReportData(string vssql)
    {
        string vssql2 = string.Empty;
        vssql2 = vssql;
        this.queryRunner.SetSql(vssql2);
        this.queryRunner.AddParameter(StringTable.ains(1115260327), this.periodStart);
        this.queryRunner.AddParameter(StringTable.ains(1114853203), this.startDate);
        this.queryRunner.AddParameter(StringTable.ains(1114956644), this.startDate);
        this.queryRunner.AddParameter(StringTable.ains(1115030510), this.endDate);
        this.queryRunner.AddParameter(StringTable.ains(1115087926), this.lookupCodeFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.ains(1115087908), this.lookupCodeTo.EditValue);
        DataTable vsdt = null;
        if (this.queryRunner.Query(StringTable.ains(1114980466), ref vsdt, true) > 0)
        {
            return;
        }
        this.reportData.Tables.Add(vsdt);
    }


    private void LoadHeaderTable()
    {
        DataTable vsdt = null;
        EntryTable entries = new EntryTable();
        // Both dates use the same format string and are joined by fixed text to form the header's
        // period line.
        string text = StringTable.ains(1114687390) + this.startDate.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + this.endDate.ToString(StringTable.ains(1114852590));
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }
        // The cached branch sets one more field than the settings branch, so the header columns
        // change with this setting.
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
        entries.UpdateField(StringTable.ains(1114686718), text);
        vsdt = entries.GetTable();
        this.reportData.Tables.Add(vsdt);
    }


    /// <summary>
    /// Clearing first stops repeated selections from stacking tables. One report value selects the
    /// detail query and another the summary query; any other value yields only the header table.
    /// </summary>
    private void PrepareReport(string vsrpt)
    {
        this.ReadDates();
        this.reportData.Tables.Clear();
        if (!(vsrpt == StringTable.ains(1115259466)))
        {
            if (vsrpt == StringTable.ains(1115259504))
            {
                this.LoadReportData(this.BuildSummaryQuery());
            }
        }
        else
        {
            this.LoadReportData(this.BuildDetailQuery());
        }
        this.LoadHeaderTable();
    }


    private void ReportFilterForm13_Load(object sender, EventArgs e)
    {
        this.InitializeFilters();
    }


    /// <summary>
    /// Copies the bound value into the upper bound, so a fresh pick starts as a one-code range.
    /// </summary>
    private void ButtonCodeFrom_Click(object sender, EventArgs e)
    {
        this.controlBinder.BindLookupValue(this.lookupCodeFrom);
        this.lookupCodeTo.EditValue = this.lookupCodeFrom.EditValue;
    }


    /// <summary>
    /// Any change to the lower code resets the upper code to match, so the upper code must be set
    /// after the lower one.
    /// </summary>
    private void LookupCodeFrom_EditValueChanged(object sender, EventArgs e)
    {
        this.lookupCodeTo.EditValue = this.lookupCodeFrom.EditValue;
    }


    private void ButtonCodeTo_Click(object sender, EventArgs e)
    {
        this.controlBinder.BindLookupValue(this.lookupCodeTo);
    }


    private void ReportList_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }


    /// <summary>
    /// Edit, open and choose share the same preparation and differ only in the window that receives
    /// the data.
    /// </summary>
    private void ReportList_Edited(object sender, EventArgs e)
    {
        string sysid = this.reportList.GetFullSelectedPath();
        this.PrepareReport(this.reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(sysid, this.reportData);
    }


    private void ReportList_Opened(object sender, EventArgs e)
    {
        string sysid = this.reportList.GetFullSelectedPath();
        this.PrepareReport(this.reportList.GetSelectedValue());
        ControlBinder.PrintReport(sysid, this.reportData);
    }


    private void ReportList_Chosen(object sender, EventArgs e)
    {
        string sysid = this.reportList.GetFullSelectedPath();
        this.PrepareReport(this.reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(sysid, this.reportData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>
    /// The report list settings made here are provisional, because InitializeFilters replaces its
    /// path, owner, folder and separator during Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager av = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm13));
        this.groupFilter = new System.Windows.Forms.GroupBox();
        this.labelCodeTo = new DevExpress.XtraEditors.LabelControl();
        this.buttonCodeTo = new DevExpress.XtraEditors.SimpleButton();
        this.lookupCodeTo = new DevExpress.XtraEditors.LookUpEdit();
        this.buttonCodeFrom = new DevExpress.XtraEditors.SimpleButton();
        this.lookupCodeFrom = new DevExpress.XtraEditors.LookUpEdit();
        this.labelCodeFrom = new DevExpress.XtraEditors.LabelControl();
        this.dateTo = new DevExpress.XtraEditors.DateEdit();
        this.dateFrom = new DevExpress.XtraEditors.DateEdit();
        this.labelDateFrom = new DevExpress.XtraEditors.LabelControl();
        this.labelDateTo = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        this.groupFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCodeTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCodeFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // groupFilter
        this.groupFilter.Controls.Add(this.labelCodeTo);
        this.groupFilter.Controls.Add(this.buttonCodeTo);
        this.groupFilter.Controls.Add(this.lookupCodeTo);
        this.groupFilter.Controls.Add(this.buttonCodeFrom);
        this.groupFilter.Controls.Add(this.lookupCodeFrom);
        this.groupFilter.Controls.Add(this.labelCodeFrom);
        this.groupFilter.Controls.Add(this.dateTo);
        this.groupFilter.Controls.Add(this.dateFrom);
        this.groupFilter.Controls.Add(this.labelDateFrom);
        this.groupFilter.Controls.Add(this.labelDateTo);
        this.groupFilter.Location = new System.Drawing.Point(12, 13);
        this.groupFilter.Name = StringTable.ains(1115079426);
        this.groupFilter.Size = new System.Drawing.Size(435, 169);
        this.groupFilter.TabIndex = 0;
        this.groupFilter.TabStop = false;
        // labelCodeTo
        this.labelCodeTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelCodeTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelCodeTo.Location = new System.Drawing.Point(235, 55);
        this.labelCodeTo.Name = StringTable.ains(1114685154);
        this.labelCodeTo.Size = new System.Drawing.Size(34, 13);
        this.labelCodeTo.TabIndex = 7;
        this.labelCodeTo.Text = StringTable.ains(1114686796);
        // buttonCodeTo
        this.buttonCodeTo.Image = ((System.Drawing.Image)(av.GetObject(StringTable.ains(1115092681))));
        this.buttonCodeTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonCodeTo.Location = new System.Drawing.Point(401, 51);
        this.buttonCodeTo.Name = StringTable.ains(1115092734);
        this.buttonCodeTo.Size = new System.Drawing.Size(26, 23);
        this.buttonCodeTo.TabIndex = 9;
        this.buttonCodeTo.Click += new System.EventHandler(this.ButtonCodeTo_Click);
        // lookupCodeTo
        this.lookupCodeTo.Location = new System.Drawing.Point(272, 52);
        this.lookupCodeTo.Name = StringTable.ains(1115092717);
        this.lookupCodeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupCodeTo.Properties.NullText = "";
        this.lookupCodeTo.Size = new System.Drawing.Size(123, 20);
        this.lookupCodeTo.TabIndex = 8;
        // buttonCodeFrom
        this.buttonCodeFrom.Image = ((System.Drawing.Image)(av.GetObject(StringTable.ains(1115092634))));
        this.buttonCodeFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonCodeFrom.Location = new System.Drawing.Point(207, 51);
        this.buttonCodeFrom.Name = StringTable.ains(1115092623);
        this.buttonCodeFrom.Size = new System.Drawing.Size(26, 23);
        this.buttonCodeFrom.TabIndex = 6;
        this.buttonCodeFrom.Click += new System.EventHandler(this.ButtonCodeFrom_Click);
        // lookupCodeFrom
        this.lookupCodeFrom.Location = new System.Drawing.Point(81, 52);
        this.lookupCodeFrom.Name = StringTable.ains(1115092670);
        this.lookupCodeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupCodeFrom.Properties.NullText = "";
        this.lookupCodeFrom.Size = new System.Drawing.Size(123, 20);
        this.lookupCodeFrom.TabIndex = 5;
        this.lookupCodeFrom.EditValueChanged += new System.EventHandler(this.LookupCodeFrom_EditValueChanged);
        // labelCodeFrom
        this.labelCodeFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelCodeFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelCodeFrom.Location = new System.Drawing.Point(8, 56);
        this.labelCodeFrom.Name = StringTable.ains(1114676483);
        this.labelCodeFrom.Size = new System.Drawing.Size(70, 13);
        this.labelCodeFrom.TabIndex = 4;
        this.labelCodeFrom.Text = StringTable.ains(1114699707);
        // dateTo
        this.dateTo.EditValue = null;
        this.dateTo.Location = new System.Drawing.Point(272, 26);
        this.dateTo.Name = StringTable.ains(1114686818);
        this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateTo.Properties.ValidateOnEnterKey = true;
        this.dateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateTo.Size = new System.Drawing.Size(123, 20);
        this.dateTo.TabIndex = 3;
        // dateFrom
        this.dateFrom.EditValue = null;
        this.dateFrom.Location = new System.Drawing.Point(81, 26);
        this.dateFrom.Name = StringTable.ains(1114686740);
        this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateFrom.Properties.ValidateOnEnterKey = true;
        this.dateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateFrom.Size = new System.Drawing.Size(123, 20);
        this.dateFrom.TabIndex = 1;
        // labelDateFrom
        this.labelDateFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelDateFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelDateFrom.Location = new System.Drawing.Point(8, 29);
        this.labelDateFrom.Name = StringTable.ains(1114685316);
        this.labelDateFrom.Size = new System.Drawing.Size(70, 13);
        this.labelDateFrom.TabIndex = 0;
        this.labelDateFrom.Text = StringTable.ains(1114686639);
        // labelDateTo
        this.labelDateTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelDateTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelDateTo.Location = new System.Drawing.Point(235, 29);
        this.labelDateTo.Name = StringTable.ains(1114685431);
        this.labelDateTo.Size = new System.Drawing.Size(34, 13);
        this.labelDateTo.TabIndex = 2;
        this.labelDateTo.Text = StringTable.ains(1114686796);
        // imageCollection
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(av.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115107289));
        // reportList
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new System.Drawing.Point(453, 20);
        this.reportList.Name = StringTable.ains(1115092792);
        this.reportList.SetSeparator(StringTable.ains(1114677127));
        this.reportList.Size = new System.Drawing.Size(327, 299);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.ains(1114673178));
        this.reportList.TabIndex = 128;
        this.reportList.AddChosenHandler(new System.EventHandler(this.ReportList_Chosen));
        this.reportList.AddOpenedHandler(new System.EventHandler(this.ReportList_Opened));
        this.reportList.AddEditedHandler(new System.EventHandler(this.ReportList_Edited));
        this.reportList.AddCancelledHandler(new System.EventHandler(this.ReportList_Cancelled));
        // ReportFilterForm13
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 340);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.groupFilter);
        this.Name = StringTable.ains(1115259495);
        this.Text = StringTable.ains(1115259394);
        this.Load += new System.EventHandler(this.ReportFilterForm13_Load);
        this.groupFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.lookupCodeTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCodeFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);

    }
}
