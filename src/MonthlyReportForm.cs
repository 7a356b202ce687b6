/*
 * Builds a year of monthly earnings into DataTables and opens them in a report designer or preview
 * window. For each month of the chosen year, LoadReportData calls SetPeriod to fill the shared
 * date fields. It sends those dates and user settings as parameters to a first query, then runs a
 * second query. The second query's rows go either into a per-row table or into one grouped row per
 * month, depending on the check box. The result tables and a header table of company fields go
 * into reportDataSet, which the edit and print handlers pass on with a report path chosen by the
 * same check box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;


public sealed class MonthlyReportForm : DevExpress.XtraEditors.XtraForm
{
	public MonthlyReportForm()
	{
		InitializeComponent();
		queryRunner = new QueryRunner(ConfigValues.Session);
		dataService = new AppDataService(ConfigValues.Session);
		// The edit and print handlers append a separator, the chosen report file name and the
		// configured extension to this folder.
		reportFolder = Application.StartupPath + StringTable.GetString(1114684606);
	}

    private void CreateResultTables()
    {
        // Both tables are rebuilt with fresh schemas on every load, so rows from an earlier run
        // never carry over.
        earningTable = null;
        earningTable = new DataTable(StringTable.GetString(1115083323));
        earningTable.Columns.Add(StringTable.GetString(1114681232));
        earningTable.Columns.Add(StringTable.GetString(1114837478), typeof(decimal));
        earningTable.Columns.Add(StringTable.GetString(1115080914));

        groupedEarningTable = null;
        // The grouped table has one label column and one decimal total column for each of four
        // groups, plus the month column it shares with earningTable.
        groupedEarningTable = new DataTable(StringTable.GetString(1115083310));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115083477));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115083514), typeof(decimal));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115082821));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115082862), typeof(decimal));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115083488));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115083408), typeof(decimal));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115082760));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115082812), typeof(decimal));
        groupedEarningTable.Columns.Add(StringTable.GetString(1115080914));
    }

    private void InitializeForm()
    {
        // The spin edit starts at the value set in InitializeComponent and is limited to the range
        // set there. Changing the value here raises EditValueChanged, which runs SetPeriod and
        // fills the period label.
        yearEdit.Value = DateTime.Today.Year;
        reportFileName = StringTable.GetString(1115082785);
        groupedReportFileName = StringTable.GetString(1115082944);
        // The two checks are independent, so either condition alone disables the edit button.
        if (!AppSettings.CanDesignReports)
        {
            editButton.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Basic)
        {
            editButton.Enabled = false;
        }
    }

    private void SetPeriod(int monthNumber)
    {
        int month = monthNumber;
        // monthNumber must be 1 to 12 or the DateTime constructor throws. For month 3, periodStart
        // is the first day of month 3 at midnight, periodEnd is the last millisecond of that
        // month, and previousPeriodEnd is the last millisecond before periodStart.
        periodStart = new DateTime(Convert.ToInt32((object)yearEdit.EditValue), month, 1);
        periodEnd = periodStart.AddMonths(1).AddMilliseconds(-1d);
        previousPeriodEnd = periodStart.AddMilliseconds(-1d);
        // rangeStart and rangeEnd are derived from periodStart; rangeStart becomes reportStart,
        // which is the first query parameter in LoadReportData.
        AppSettingsCache.GetMonthRange(periodStart, out rangeStart, out rangeEnd);
        ((System.Windows.Forms.Control)periodLabel).Text = StringTable.GetString(1114684883) + rangeStart.ToString(StringTable.GetString(1114684926)) + StringTable.GetString(1114684911) + rangeEnd.ToString(StringTable.GetString(1114684926));
        reportStart = rangeStart;
    }

    private void LoadReportData()
    {
		// A DataTable can belong to only one DataSet, so the old tables are removed before
		// CreateResultTables makes new ones that are added below.
		reportDataSet.Tables.Clear();
        CreateResultTables();
        string sLaporan;
        // Each pass overwrites the period fields through SetPeriod, so the parameters always
        // describe month i.
        for (int i = 1; i <= 12; i++)
        {
            SetPeriod(i);
            //-- simpan parameter di databasae
            string sPerintah = StringTable.GetString(1115078837);
            queryRunner.SetQuery(sPerintah);
            queryRunner.AddParameter(StringTable.GetString(1114682860), reportStart);
            queryRunner.AddParameter(StringTable.GetString(1114683861), previousPeriodEnd);
            queryRunner.AddParameter(StringTable.GetString(1114682761), periodStart);
            queryRunner.AddParameter(StringTable.GetString(1114682758), periodEnd);
            queryRunner.AddParameter(StringTable.GetString(1114748287), PermissionChecker.PresetNumber);
            queryRunner.AddParameter(StringTable.GetString(1114829204), AppSettings.FirstDay);
            queryRunner.AddParameter(StringTable.GetString(1114829298), 1);
            queryRunner.AddParameter(StringTable.GetString(1114963836), AppSettings.UserName);

            // A result above zero ends the whole load at once, before any table is added to
            // reportDataSet.
            if (queryRunner.Execute() > 0)
            {
                return;
            }

            //--Run program
            sLaporan = StringTable.GetString(1115082989);
            queryRunner.SetQuery(sLaporan);

            var dtEarningByPreset = (DataTable)null;

            // Fill creates the result table through the ref argument; a result above zero likewise
            // ends the load.
            if (queryRunner.Fill(StringTable.GetString(1115083323), ref dtEarningByPreset, true) > 0)
            {
                return;
            }

            // Without grouping, each result row becomes one earningTable row tagged with the month
            // name, so a month can contribute any number of rows, including none.
            if (!this.groupedCheckEdit.Checked)
            {
                decimal decTotalAmountEP;
                DataRow drEarning;

                foreach (DataRow drow in dtEarningByPreset.Rows)
                {
                    ValueConverter.ToStringValue(drow[StringTable.GetString(1114681232)]);
                    decTotalAmountEP = ValueConverter.ToDecimal(drow[StringTable.GetString(1114837478)]);

                    drEarning = earningTable.NewRow();
                    drEarning[StringTable.GetString(1115080914)] = ValueConverter.MonthName(i);
                    drEarning[StringTable.GetString(1114681232)] = ValueConverter.ToStringValue(drow[StringTable.GetString(1114681232)]);
                    drEarning[StringTable.GetString(1114837478)] = decTotalAmountEP;
                    earningTable.Rows.Add(drEarning);
                }
            }
            else
            {
                //Hitung Pemasukan (Grup, Non-Grup)
                var sEarningGroup = string.Empty;
                var sEarningGroup1 = string.Empty;
                var sEarningGroup2 = string.Empty;
                var sEarningGroup3 = string.Empty;
                var sEarningGroup4 = string.Empty;
                decimal decTotalAmountEP = 0;
                decimal dTotalEarningGroup1 = 0;
                decimal dTotalEarningGroup2 = 0;
                decimal dTotalEarningGroup3 = 0;
                decimal dTotalEarningGroup4 = 0;

                // Each row's key is compared with four fixed strings. A match sets that group's
                // label and adds the row's amount to its total, and rows matching none of them are
                // dropped. The totals are declared inside the month loop, so they restart at zero
                // every month. For example, two group-1 rows of 100 and 50 give a group-1 total of
                // 150.
                foreach (DataRow drow in dtEarningByPreset.Rows)
                {
                    sEarningGroup = ValueConverter.ToStringValue(drow[StringTable.GetString(1114681232)]);
                    decTotalAmountEP = ValueConverter.ToDecimal(drow[StringTable.GetString(1114837478)]);

                    if (sEarningGroup.Equals(StringTable.GetString(1114680332)))
                    {
                        sEarningGroup1 = StringTable.GetString(1114679880);
                        dTotalEarningGroup1 = dTotalEarningGroup1 + decTotalAmountEP;
                    }

                    if (sEarningGroup.Equals(StringTable.GetString(1114680355)))
                    {
                        sEarningGroup2 = StringTable.GetString(1115083038);
                        dTotalEarningGroup2 = dTotalEarningGroup2 + decTotalAmountEP;
                    }

                    if (sEarningGroup.Equals(StringTable.GetString(1114680374)))
                    {
                        sEarningGroup3 = StringTable.GetString(1114679929);
                        dTotalEarningGroup3 = dTotalEarningGroup3 + decTotalAmountEP;
                    }

                    if (sEarningGroup.Equals(StringTable.GetString(1114680528)))
                    {
                        sEarningGroup4 = StringTable.GetString(1115083012);
                        dTotalEarningGroup4 = dTotalEarningGroup4 + decTotalAmountEP;
                    }

                }

                // One grouped row is added per month even when nothing matched; its labels are
                // then empty and its totals zero, so a completed load yields twelve rows.
                var groupedRow = this.groupedEarningTable.NewRow();
                groupedRow[StringTable.GetString(1115080914)] = ValueConverter.MonthName(i);
                groupedRow[StringTable.GetString(1115083477)] = sEarningGroup1;
                groupedRow[StringTable.GetString(1115082821)] = sEarningGroup2;
                groupedRow[StringTable.GetString(1115083488)] = sEarningGroup3;
                groupedRow[StringTable.GetString(1115082760)] = sEarningGroup4;
                groupedRow[StringTable.GetString(1115083514)] = dTotalEarningGroup1;
                groupedRow[StringTable.GetString(1115082862)] = dTotalEarningGroup2;
                groupedRow[StringTable.GetString(1115083408)] = dTotalEarningGroup3;
                groupedRow[StringTable.GetString(1115082812)] = dTotalEarningGroup4;
                this.groupedEarningTable.Rows.Add(groupedRow);
            }
        }

        // Both tables are added whichever mode is used; the one the mode did not fill has no rows.
        reportDataSet.Tables.Add(earningTable);
        reportDataSet.Tables.Add(groupedEarningTable);
        
        {
            string sTitle;
            sTitle = String.Concat(StringTable.GetString(1114687390), this.yearEdit.Text);
            var dtTemplate = (DataTable)null;
            // EntryTable gathers named header fields into a table. Each field comes either from
            // the custom AppSettings values or from cached values. The cached branch sets one
            // field that the custom branch does not.
            var cMainBody = new EntryTable();
            if (AppSettings.UseCustomCompanyName)
            {
                cMainBody.UpdateField(StringTable.GetString(1114687375), AppSettings.CompanyName);
            }
            else
            {
                cMainBody.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
            }
         
            if (AppSettings.UseCustomCompanyType)
            {
                cMainBody.UpdateField(StringTable.GetString(1114687395), AppSettings.CompanyTypeName);
                cMainBody.UpdateField(StringTable.GetString(1114686545), AppSettings.CompanyNature);
                cMainBody.UpdateField(StringTable.GetString(1114686543), AppSettings.WorkUnit);
            }
            else
            {
                cMainBody.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
                cMainBody.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
                cMainBody.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
                cMainBody.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
            }
            cMainBody.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
            cMainBody.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
            // The title is a fixed prefix followed by the year as shown in the spin edit.
            cMainBody.UpdateField(StringTable.GetString(1114686718), sTitle);
            dtTemplate = cMainBody.GetTable();
            reportDataSet.Tables.Add(dtTemplate);
        }
        
       
    }

    private void Form_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        string sReport = string.Empty;
        if (groupedCheckEdit.Checked)
        {
            sReport = groupedReportFileName;
        }
        else
        {
            sReport = reportFileName;
        }

        // The data is rebuilt on every click, so the designer always gets the current year and
        // mode.
        LoadReportData();
        ControlBinder.ShowReportWindow(reportFolder + StringTable.GetString(1114673164) + sReport + AppSettings.ReportExtension, reportDataSet);
    }

    private void PrintButton_Click(object sender, EventArgs e)
    {
        string sReport = string.Empty;
        if (groupedCheckEdit.Checked)
        {
            sReport = groupedReportFileName;
        }
        else
        {
            sReport = reportFileName;
        }

        // This handler follows the same steps as the edit handler, but opens the preview window
        // instead of the designer.
        LoadReportData();
        ControlBinder.ShowPreviewWindow(reportFolder + StringTable.GetString(1114673164) + sReport + AppSettings.ReportExtension, reportDataSet);
    }

	private void CloseButton_Click(object sender, EventArgs e)
	{
		Close();
	}

    private void YearEdit_EditValueChanged(object sender, EventArgs e)
    {
        // A year change refreshes the period label using today's month within the newly chosen
        // year.
        SetPeriod(DateTime.Today.Month);
    }

	protected override void Dispose(bool disposing)
	{
		// Only the designer component container is disposed here; the DataSet and query objects
		// are left as they are.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		periodGroupBox = new GroupBox();
		periodLabel = new DevExpress.XtraEditors.LabelControl();
		yearLabel = new DevExpress.XtraEditors.LabelControl();
		yearEdit = new DevExpress.XtraEditors.SpinEdit();
		groupedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
		editButton = new DevExpress.XtraEditors.SimpleButton();
		printButton = new DevExpress.XtraEditors.SimpleButton();
		closeButton = new DevExpress.XtraEditors.SimpleButton();
		periodGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)yearEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)groupedCheckEdit.Properties).BeginInit();
		SuspendLayout();
		periodGroupBox.Controls.Add((System.Windows.Forms.Control)groupedCheckEdit);
		periodGroupBox.Controls.Add((System.Windows.Forms.Control)periodLabel);
		periodGroupBox.Controls.Add((System.Windows.Forms.Control)yearLabel);
		periodGroupBox.Controls.Add((System.Windows.Forms.Control)yearEdit);
		periodGroupBox.Location = new System.Drawing.Point(12, 13);
		periodGroupBox.Name = StringTable.GetString(1115079426);
		periodGroupBox.Size = new System.Drawing.Size(447, 158);
		periodGroupBox.TabIndex = 74;
		periodGroupBox.TabStop = false;
		periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		periodLabel.Location = new System.Drawing.Point(96, 62);
		periodLabel.Name = StringTable.GetString(1114686790);
			periodLabel.Size = new System.Drawing.Size(343, 13);
			periodLabel.TabIndex = 88;
			((System.Windows.Forms.Control)periodLabel).Text = StringTable.GetString(1114678098);
		yearLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		yearLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		yearLabel.Location = new System.Drawing.Point(15, 39);
		yearLabel.Name = StringTable.GetString(1114685316);
			yearLabel.Size = new System.Drawing.Size(75, 13);
			yearLabel.TabIndex = 75;
			((System.Windows.Forms.Control)yearLabel).Text = StringTable.GetString(1114686639);
		yearEdit.EditValue = 2000m;
		yearEdit.Location = new System.Drawing.Point(96, 36);
		yearEdit.Name = StringTable.GetString(1114642815);
			yearEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
	           {new DevExpress.XtraEditors.Controls.EditorButton()});
			yearEdit.Properties.DisplayFormat.FormatString = StringTable.GetString(1114642796);
			yearEdit.Properties.Mask.EditMask = StringTable.GetString(1114642796);
			yearEdit.Properties.MaxLength = 4;
			yearEdit.Properties.MaxValue = 2100m;
			yearEdit.Properties.MinValue = 2000m;
			yearEdit.Size = new System.Drawing.Size(57, 20);
			yearEdit.TabIndex = 74;
		yearEdit.EditValueChanged += this.YearEdit_EditValueChanged;
		groupedCheckEdit.Location = new System.Drawing.Point(94, 100);
		groupedCheckEdit.Name = StringTable.GetString(1115083350);
		groupedCheckEdit.Properties.Caption = StringTable.GetString(1115083335);
		groupedCheckEdit.Size = new System.Drawing.Size(193, 19);
		groupedCheckEdit.TabIndex = 89;
		editButton.Image = iResLib.Properties.Resources.edit_16;
		editButton.Location = new System.Drawing.Point(476, 49);
		editButton.Name = StringTable.GetString(1114677075);
		editButton.Size = new System.Drawing.Size(84, 24);
		editButton.TabIndex = 73;
		((System.Windows.Forms.Control)editButton).Text = StringTable.GetString(1114677059);
		editButton.Click += this.EditButton_Click;
		printButton.Image = iResLib.Properties.Resources.printer;
		printButton.Location = new System.Drawing.Point(476, 20);
		printButton.Name = StringTable.GetString(1114686761);
		printButton.Size = new System.Drawing.Size(84, 24);
		printButton.TabIndex = 4;
		((System.Windows.Forms.Control)printButton).Text = StringTable.GetString(1114686936);
		printButton.Click += this.PrintButton_Click;
		closeButton.Image = iResLib.Properties.Resources.Tutup_16;
		closeButton.Location = new System.Drawing.Point(476, 147);
		closeButton.Name = StringTable.GetString(1114686969);
		closeButton.Size = new System.Drawing.Size(84, 24);
		closeButton.TabIndex = 1;
		((System.Windows.Forms.Control)closeButton).Text = StringTable.GetString(1114686952);
		closeButton.Click += this.CloseButton_Click;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(583, 203);
		base.Controls.Add((System.Windows.Forms.Control)periodGroupBox);
		base.Controls.Add((System.Windows.Forms.Control)editButton);
		base.Controls.Add((System.Windows.Forms.Control)printButton);
		base.Controls.Add((System.Windows.Forms.Control)closeButton);
		base.Name = StringTable.GetString(1115083061);
		Text = StringTable.GetString(1115083220);
		Load += Form_Load;
		periodGroupBox.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)yearEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)groupedCheckEdit.Properties).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// queryRunner and dataService share the same session from ConfigValues.
	/// </summary>
	private QueryRunner queryRunner;
	private AppDataService dataService;
	/// <summary>
	/// The date fields are written by SetPeriod and read by LoadReportData as query parameters, so
	/// each month's values last only until the next SetPeriod call.
	/// </summary>
	private DateTime reportStart;
	private DateTime previousPeriodEnd;
	private DateTime periodStart;
	private DateTime periodEnd;
	private DateTime rangeStart;
	private DateTime rangeEnd;
	private string reportFolder = string.Empty;
	private string reportFileName = string.Empty;
    private string groupedReportFileName = string.Empty;
    private DataTable earningTable;
    private DataTable groupedEarningTable;
    /// <summary>
    /// The DataSet object is created once per form and reused; only its tables are replaced on each
    /// load.
    /// </summary>
    private DataSet reportDataSet = new DataSet(StringTable.GetString(1114684547));
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.SimpleButton closeButton;
	private DevExpress.XtraEditors.SimpleButton printButton;
	private DevExpress.XtraEditors.SimpleButton editButton;
	private GroupBox periodGroupBox;
	private DevExpress.XtraEditors.LabelControl yearLabel;
	private DevExpress.XtraEditors.SpinEdit yearEdit;
	private DevExpress.XtraEditors.LabelControl periodLabel;
    private DevExpress.XtraEditors.CheckEdit groupedCheckEdit;
}
