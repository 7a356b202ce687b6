/*
 * Dialog that takes a date range within one month and, depending on the id given to the
 * constructor, runs report queries and opens the result in a report or preview window. On load the
 * range is set to the current month. Changing the From date recalculates the allowed period shown
 * in lblDateRange. Both report buttons validate the range, run a preparation statement, then fill
 * reportData with a result table and a header table. dateFrom, dateTo, reportDateStart and the
 * period fields are shared state that UpdateDateRange rewrites on each call, so the order of calls
 * matters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class DateRangeReportForm2 : XtraForm
{
    // Fields
    private QueryRunner queryRunner;
    private AppDataService dataService;

    private JournalWriter3 journal;

    private DateTime reportDate;
    private DateTime reportDateStart;
    private DateTime dateFrom;
    private DateTime dateTo;
    private DateTime periodStart;
    private DateTime periodEnd;

    /// <summary>
    /// Cleared and refilled on every report click. It holds the query result first and the one-row
    /// header table second.
    /// </summary>
    internal DataSet reportData = new DataSet(StringTable.ains(1114684547));
    private string specialId = string.Empty;
    private string layoutPath = string.Empty;
    private string reportName = string.Empty;
    private IContainer components = null;
    private SimpleButton btnCancel;
    private SimpleButton btnXlsReport;
    private LabelControl lblFrom;
    private LabelControl lblTo;
    private SimpleButton btnOk;
    private GroupBox groupBox;
    private DateEdit dtTo;
    private DateEdit dtFrom;
    private LabelControl lblIcd;
    private ComboBoxEdit cboIcd;
    private LabelControl lblDateRange;

    // Methods
    public DateRangeReportForm2(string SpecialID)
    {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.dataService = new AppDataService(ConfigValues.Session);

        this.journal = new JournalWriter3();

        this.specialId = SpecialID;

        // Built once from the startup folder. The button handlers append a separator, reportName
        // and the report file suffix.
        this.layoutPath = Application.StartupPath + StringTable.ains(1114684606);
    }

    private void InitializeForm()
    {
        // From is the first day of the current month. To is the last day: day 1 plus one month
        // minus one day, so in March it is 31 March.
        DateTime today = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dt = dt.AddMonths(1).AddDays(-1.0);
        this.dtFrom.EditValue = today;
        this.dtTo.EditValue = dt;
        // Replaced by periodStart when UpdateDateRange runs.
        this.reportDate = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);

        // The two ids are tested separately. If neither matches, reportName stays empty and the
        // code label and combo keep their designer visibility.
        if (this.specialId.Equals(StringTable.ains(1115082571)))
        {
            this.reportName = StringTable.ains(1115082564);
            this.lblIcd.Visible = false;
            this.cboIcd.Visible = false;
        }
        if (this.specialId.Equals(StringTable.ains(1115082615)))
        {
            this.reportName = StringTable.ains(1115082592);
            this.lblIcd.Visible = true;
            this.cboIcd.Visible = true;
        }

        // The list is rebuilt on each load, and the second entry is chosen by default. Its text
        // goes into the query for the second id.
        this.cboIcd.Properties.Items.Clear();
        this.cboIcd.Properties.Items.Add(StringTable.ains(1114680445));
        this.cboIcd.Properties.Items.Add(StringTable.ains(1115082515));
        this.cboIcd.Properties.Items.Add(StringTable.ains(1115082510));
        this.cboIcd.EditValue = StringTable.ains(1115082515);

        // Only the OK button is disabled here, when list editing is not allowed or in demo mode.
        // The Xls button stays enabled.
        if (!AppSettings.AllowReportListEdit)
        {
            this.btnOk.Enabled = false;
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Demo)
        {
            this.btnOk.Enabled = false;
        }
    }

    /// <summary>
    /// reportDateStart is the From date minus one millisecond, the last instant before it. Year 1,
    /// the value of an unset editor, is replaced by now. If both dates look the same under the
    /// format string, dateFrom and reportDateStart take dateTo with no millisecond taken off. The
    /// allowed period comes from dateFrom, and reportDate becomes its start.
    /// </summary>
    private void UpdateDateRange()
    {
        this.dateFrom = dtFrom.DateTime;
        this.dateTo = dtTo.DateTime;
        this.reportDateStart = this.dtFrom.DateTime;
        if (this.reportDateStart.Year == 1)
        {
            this.reportDateStart = DateTime.Now;
        }
        this.reportDateStart = this.reportDateStart.AddMilliseconds(-1.0);
        if (this.dateFrom.ToString(StringTable.ains(1114679620)).Equals(this.dateTo.ToString(StringTable.ains(1114679620))))
        {
            this.dateFrom = this.dateTo;
            this.reportDateStart = this.dateTo;
        }
        AppSettingsCache.GetMonthRange(this.dateFrom, out this.periodStart, out this.periodEnd);
        this.lblDateRange.Text = StringTable.ains(1114684883) + this.periodStart.ToString(StringTable.ains(1114684926)) + StringTable.ains(1114684911) + this.periodEnd.ToString(StringTable.ains(1114684926));
        this.reportDate = this.periodStart;
    }

    /// <summary>
    /// The editors are read fresh. The check passes only when From and To are both on or after
    /// periodStart and To is no later than periodEnd. The warning text ends with the label that
    /// UpdateDateRange has just refreshed.
    /// </summary>
    private bool ValidateDateRange()
    {
        DateTime dateTime = dtFrom.DateTime;
        DateTime dateTime2 = dtTo.DateTime;
        this.dateFrom = dtFrom.DateTime;
        this.dateTo = dtTo.DateTime;
        UpdateDateRange();
        if ((this.periodStart <= dateTime) && (this.periodStart <= dateTime2) && (dateTime2 <= this.periodEnd))
        {
            return true;
        }
        MessageBox.Show(StringTable.ains(1114684827) + this.lblDateRange.Text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
    }

    private void PrepareReportParameters()
    {
        this.UpdateDateRange();
        // Runs after UpdateDateRange so that the recompute does not undo it. A To date at midnight
        // becomes 23:59:59.999 of the same day, so the whole day is included.
        this.dateTo = this.dateTo.AddDays(1.0).AddMilliseconds(-1.0);
        this.queryRunner.SetSql(StringTable.ains(1114963603));
        this.queryRunner.AddParameter(StringTable.ains(1114682860), this.reportDate);
        this.queryRunner.AddParameter(StringTable.ains(1114683861), this.reportDateStart);
        this.queryRunner.AddParameter(StringTable.ains(1114682761), this.dateFrom);
        this.queryRunner.AddParameter(StringTable.ains(1114682758), this.dateTo);
        this.queryRunner.AddParameter(StringTable.ains(1114748287), PermissionChecker.ChildSettings);
        this.queryRunner.AddParameter(StringTable.ains(1114829204), AppSettings.LocalCurrency);
        this.queryRunner.AddParameter(StringTable.ains(1114829298), 1);
        this.queryRunner.AddParameter(StringTable.ains(1114963836), AppSettings.MoneyRoundingDecimals);
        // Must run before LoadReportData, whose queries follow in the same click.
        this.queryRunner.Execute();
    }

    private void LoadReportData()
    {
        string str = string.Empty;
        this.reportData.Tables.Clear();
        if (this.specialId.Equals(StringTable.ains(1115082571)))
        {
            str = StringTable.ains(1115082556);
        }
        if (this.specialId.Equals(StringTable.ains(1115082615)))
        {
            string diag = this.cboIcd.Text;
            str = StringTable.ains(1115082183);
            // For the second id, {0} takes the combo text and {1} takes the rounding decimals. The
            // suffix below is added for both ids.
            str = string.Format(str, diag, AppSettings.MoneyRoundingDecimals);
        }
        str += StringTable.ains(1115081447);
        this.queryRunner.SetSql(str);
        this.queryRunner.AddParameter(StringTable.ains(1115081405), PermissionChecker.ChildSettings);
        DataTable item = null;
        // If Query returns a positive value, the method returns with reportData left empty by the
        // earlier Clear.
        if (this.queryRunner.Query(StringTable.ains(1115082564), ref item, true) > 0)
        {
            return;
        }
        this.reportData.Tables.Add(item);
        string str3 = StringTable.ains(1114687390) + this.dateFrom.ToString(StringTable.ains(1114684926)) + StringTable.ains(1114684911) + this.dateTo.ToString(StringTable.ains(1114684926));
        item = null;
        // Single-row header: the store name and the merchant fields come from explicit settings or
        // the cache. The cache branch also sets one more field. Two more cached values and the
        // period text are added.
        EntryTable qk = new EntryTable();
        if (AppSettings.UseReportStoreName)
        {
            qk.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            qk.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }
        if (AppSettings.UseReportMerchantFields)
        {
            qk.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            qk.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            qk.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            qk.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            qk.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            qk.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            qk.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        qk.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        qk.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        qk.UpdateField(StringTable.ains(1114686718), str3);
        item = qk.GetTable();
        this.reportData.Tables.Add(item);
    }

    private void Form_Load(object sender, EventArgs e)
    {
        this.InitializeForm();
    }

    /// <summary>
    /// reportName is read before validation. The steps are validate, prepare, then load, and the
    /// data goes to the report window. The Xls handler below does the same but opens the preview
    /// window.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        string name = this.reportName;
        if (!this.ValidateDateRange())
        {
            return;
        }
        this.PrepareReportParameters();
        this.LoadReportData();
        ControlBinder.ShowReportWindow(this.layoutPath + StringTable.ains(1114673164) + name + AppSettings.ReportFileSuffix, this.reportData);
    }

    private void btnXlsReport_Click(object sender, EventArgs e)
    {
        string name = this.reportName;
        if (!this.ValidateDateRange())
        {
            return;
        }
        this.PrepareReportParameters();
        this.LoadReportData();
        ControlBinder.ShowPreviewWindow(this.layoutPath + StringTable.ains(1114673164) + name + AppSettings.ReportFileSuffix, this.reportData);
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// Only a change to From refreshes the period label. A change to To does not.
    /// </summary>
    private void dtFrom_EditValueChanged(object sender, EventArgs e)
    {
        this.UpdateDateRange();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DateRangeReportForm2));
        this.lblFrom = new LabelControl();
        this.lblTo = new LabelControl();
        this.groupBox = new GroupBox();
        this.lblDateRange = new LabelControl();
        this.lblIcd = new LabelControl();
        this.cboIcd = new ComboBoxEdit();
        this.dtTo = new DateEdit();
        this.dtFrom = new DateEdit();
        this.btnOk = new SimpleButton();
        this.btnXlsReport = new SimpleButton();
        this.btnCancel = new SimpleButton();
        this.groupBox.SuspendLayout();
        this.cboIcd.Properties.BeginInit();
        this.dtTo.Properties.VistaTimeProperties.BeginInit();
        this.dtTo.Properties.BeginInit();
        this.dtFrom.Properties.VistaTimeProperties.BeginInit();
        this.dtFrom.Properties.BeginInit();
        base.SuspendLayout();
        this.lblFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblFrom.Location = new Point(15, 39);
        this.lblFrom.Name = StringTable.ains(1114686650);
        this.lblFrom.Size = new Size(0x4b, 13);
        this.lblFrom.TabIndex = 0x3e;
        this.lblFrom.Text = StringTable.ains(1114686639);
        this.lblTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lblTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTo.Location = new Point(0xe1, 39);
        this.lblTo.Name = StringTable.ains(1114676699);
        this.lblTo.Size = new Size(0x25, 13);
        this.lblTo.TabIndex = 0x42;
        this.lblTo.Text = StringTable.ains(1114686796);
        this.groupBox.Controls.Add(this.lblDateRange);
        this.groupBox.Controls.Add(this.lblIcd);
        this.groupBox.Controls.Add(this.cboIcd);
        this.groupBox.Controls.Add(this.dtTo);
        this.groupBox.Controls.Add(this.dtFrom);
        this.groupBox.Controls.Add(this.lblFrom);
        this.groupBox.Controls.Add(this.lblTo);
        this.groupBox.Location = new Point(12, 13);
        this.groupBox.Name = StringTable.ains(1115079426);
        this.groupBox.Size = new Size(447, 158);
        this.groupBox.TabIndex = 0;
        this.groupBox.TabStop = false;
        this.lblDateRange.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDateRange.Location = new Point(96, 62);
        this.lblDateRange.Name = StringTable.ains(1114686790);
        this.lblDateRange.Size = new Size(0x157, 13);
        this.lblDateRange.TabIndex = 0x5b;
        this.lblDateRange.Text = StringTable.ains(1114678098);
        this.lblIcd.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblIcd.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblIcd.Location = new Point(15, 106);
        this.lblIcd.Name = StringTable.ains(1115081387);
        this.lblIcd.Size = new Size(0x4b, 13);
        this.lblIcd.TabIndex = 0x44;
        this.lblIcd.Text = StringTable.ains(1115081563);
        this.cboIcd.Location = new Point(96, 0x67);
        this.cboIcd.Name = StringTable.ains(1115081536);
        this.cboIcd.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboIcd.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboIcd.Size = new Size(0x7b, 20);
        this.cboIcd.TabIndex = 0x43;
        this.dtTo.EditValue = null;
        this.dtTo.Location = new Point(0x10c, 0x24);
        this.dtTo.Name = StringTable.ains(1114686818);
        this.dtTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dtTo.Properties.ValidateOnEnterKey = true;
        this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dtTo.Size = new Size(0x7b, 20);
        this.dtTo.TabIndex = 1;
        this.dtFrom.EditValue = null;
        this.dtFrom.Location = new Point(96, 0x24);
        this.dtFrom.Name = StringTable.ains(1114686740);
        this.dtFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dtFrom.Properties.ValidateOnEnterKey = true;
        this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dtFrom.Size = new Size(0x7b, 20);
        this.dtFrom.TabIndex = 0;
        this.dtFrom.EditValueChanged += new EventHandler(this.dtFrom_EditValueChanged);
        this.btnOk.Image = (Image)resources.GetObject(StringTable.ains(1114676909));
        this.btnOk.Location = new Point(0x1dc, 0x31);
        this.btnOk.Name = StringTable.ains(1114677075);
        this.btnOk.Size = new Size(0x54, 0x18);
        this.btnOk.TabIndex = 2;
        this.btnOk.Text = StringTable.ains(1114677059);
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        this.btnXlsReport.Image = (Image)resources.GetObject(StringTable.ains(1114686724));
        this.btnXlsReport.Location = new Point(0x1dc, 20);
        this.btnXlsReport.Name = StringTable.ains(1114686761);
        this.btnXlsReport.Size = new Size(0x54, 0x18);
        this.btnXlsReport.TabIndex = 1;
        this.btnXlsReport.Text = StringTable.ains(1114686936);
        this.btnXlsReport.Click += new EventHandler(this.btnXlsReport_Click);
        this.btnCancel.Image = (Image)resources.GetObject(StringTable.ains(1114686932));
        this.btnCancel.Location = new Point(0x1dc, 0x93);
        this.btnCancel.Name = StringTable.ains(1114686969);
        this.btnCancel.Size = new Size(0x54, 0x18);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = StringTable.ains(1114686952);
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x245, 0xcb);
        base.Controls.Add(this.groupBox);
        base.Controls.Add(this.btnOk);
        base.Controls.Add(this.btnXlsReport);
        base.Controls.Add(this.btnCancel);
        base.Name = StringTable.ains(1115081596);
        this.Text = StringTable.ains(1115082564);
        base.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        base.Load += new EventHandler(this.Form_Load);
        this.groupBox.ResumeLayout(false);
        this.cboIcd.Properties.EndInit();
        this.dtTo.Properties.VistaTimeProperties.EndInit();
        this.dtTo.Properties.EndInit();
        this.dtFrom.Properties.VistaTimeProperties.EndInit();
        this.dtFrom.Properties.EndInit();
        base.ResumeLayout(false);
    }
}
