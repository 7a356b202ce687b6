/*
 * Builds a yearly report of net income per category, month by month. On load the form sets default
 * date windows, picks the summary and detail layout names, may disable Preview, and creates empty
 * tables. Show and Preview both rebuild the shared reportData: LoadMonthlyData must run first
 * because it clears the DataSet, then queries trans for each of the twelve months of the chosen
 * year; LoadParameters then adds a table of settings values. The Detail check box selects which
 * layout file is opened with that DataSet.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed class MonthlyReportForm4 : DevExpress.XtraEditors.XtraForm
{
	#region Field

	private QueryRunner queryRunner;
        
	private AppDataService dataService;

	private JournalWriter3 journalWriter;

	/// <summary>
	/// Passed to the report windows; its tables are cleared and rebuilt on every Show or Preview
	/// click.
	/// </summary>
	private DataSet reportData = new DataSet("sumber");

	/// <summary>
	/// saleDateFrom and saleDateTo bound tgljual, timeFrom and timeTo bound jam; rangeStart and
	/// rangeEnd receive GetMonthRange's output.
	/// </summary>
	private DateTime saleDateFrom;
	private DateTime saleDateTo;
	private DateTime timeFrom;
	private DateTime timeTo;

	private DateTime rangeStart;
	private DateTime rangeEnd;

	private string reportPath = string.Empty;
	private string summaryReportName = string.Empty;	//umum
	private string detailReportName = string.Empty;	//detail

	private DataTable reportTable;
	private DataTable categoryTable;

	private PermissionChecker permissionChecker;

	#endregion

	public MonthlyReportForm4()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
			
		//
		// Local
		//
		queryRunner = new QueryRunner(ConfigValues.Session);
		dataService = new AppDataService(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		permissionChecker = new PermissionChecker();

		reportPath = Application.StartupPath + @"\Laporan\";
	}

	/// <summary>
	/// Builds new, empty tables so that rows from an earlier run never carry over into the next
	/// report.
	/// </summary>
	private void CreateTables()
	{
		reportTable = null;

		reportTable = new DataTable("Laporan");
		reportTable.Columns.Add("kodekategori");
		reportTable.Columns.Add("kategori");
		reportTable.Columns.Add("netincomeperkategori", typeof(Decimal));

		// Holds the month name from ValueConverter.MonthName, not the month number.
		reportTable.Columns.Add("bulan");

		categoryTable = null;

		categoryTable = new DataTable("Category");
		categoryTable.Columns.Add("bln");
		categoryTable.Columns.Add("categoriid");
	}

	private void InitializeForm()
	{
		timeFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		timeTo = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		// Last day of the current month: on 2024-05-17, timeFrom is 2024-05-01 and timeTo is
		// 2024-05-31.
		timeTo = timeTo.AddMonths(1).AddDays(-1);
			
		spinEditYear.Value = System.DateTime.Today.Year;

		// Replaced by SetMonth and by LoadMonthlyData once a month is chosen.
		saleDateFrom = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);

		summaryReportName = "ngapi";
		detailReportName = "ngapid";

		if (!AppSettings.AllowReportListEdit)
		{
			this.buttonPreview.Enabled = false;
		}

		if (AppState.CurrentMode == AppState.LicenseLevel.nb)
		{
			this.buttonPreview.Enabled = false;
		}

		CreateTables();
	}

	/// <summary>
	/// Sets the window for one month of the selected year; the sale range starts at GetMonthRange's
	/// start rather than the first of the month.
	/// </summary>
	private void SetMonth(int month)
	{
		int by = month;

		timeFrom = new DateTime(Convert.ToInt32(this.spinEditYear.EditValue), by, 1);
		timeTo = timeFrom.AddMonths(1).AddDays(-1);
		saleDateTo = timeFrom.AddMonths(1).AddMilliseconds(-1);
		AppSettingsCache.GetMonthRange(timeFrom, out rangeStart, out rangeEnd);
		saleDateFrom = rangeStart;
	}

	private bool UseLegacyLayout()
	{
		return false;
	}

	private string GetPeriodLayoutFile()
	{
		return "laporanlabarugiperiode2016_old.xrf";
	}

	private string GetDailyLayoutFile()
	{
		return "laporanlabarugidaily_old.xrf";
	}

	/// <summary>
	/// Runs one query per month and fills reportTable with a row per returned transaction and
	/// categoryTable with a row per month.
	/// </summary>
	private void LoadMonthlyData()
	{
		// Removes this DataSet's tables from the previous click, including the one LoadParameters
		// added.
		reportData.Tables.Clear();

		CreateTables();
		for (int i = 1; i <= 12; i++)
		{
			int mbln = i;

			timeFrom = new DateTime(Convert.ToInt32(this.spinEditYear.EditValue), mbln, 1);
			timeTo = timeFrom.AddMonths(1).AddDays(-1);
			// This is one millisecond before the first of the next month, the last instant of the
			// month. For March 2024, timeFrom is 2024-03-01, timeTo is 2024-03-31 and
			// saleDateTo is 2024-03-31 23:59:59.999.
			saleDateTo = timeFrom.AddMonths(1).AddMilliseconds(-1);
			AppSettingsCache.GetMonthRange(timeFrom, out rangeStart, out rangeEnd);
			saleDateFrom = rangeStart;

			// The base SQL leaves out rows with ch 'Y'; the four conditions bound tgljual by the
			// sale range and jam by the calendar month.
			this.queryRunner.SetSql("select * from trans where ch !='Y'");

			queryRunner.AddParameter("and tgljual >= :TglJual1", saleDateFrom);
			queryRunner.AddParameter("and tgljual <= :TglJual2", saleDateTo);
			queryRunner.AddParameter("and jam >= :Jam1", timeFrom);
			queryRunner.AddParameter("and jam <= :Jam2", timeTo);

			DataTable dt = null;
			// A result above zero from Query ends the load here, before either table is added to
			// reportData.
			if (queryRunner.Query("and type not in ('QUOT') order by transnmbr", ref dt, true) > 0) { return; }

			decimal xnet, xpajak, xcash;
			xnet = xpajak = xcash = 0;

			// Grows by one "kategori::amount|" pair per row, e.g. "A::1,250.00|B::300.00|" for two
			// rows.
			string categoriIN = string.Empty;
			foreach (DataRow row in dt.Rows)
			{
				string vType = ValueConverter.ToText(row["type"]);

				xnet = ValueConverter.ToDecimal(row["total"]);
				xpajak = ValueConverter.ToDecimal(row["tax"]);
				ValueConverter.ToText(row["kodekategori"]);

				if (vType.Equals("RET"))
				{
					// xcash is the total less tax on every row. For total 110 and tax 10 the
					// value is 100.
					xcash = (xnet - xpajak);
				}
				else
				{
					xcash = (xnet - xpajak);
				}

				// Rows are not summed here, so a category appears once for each of its
				// transactions.
				DataRow r1 = reportTable.NewRow();
				r1["bulan"] = ValueConverter.MonthName(mbln);
				r1["kodekategori"] = ValueConverter.ToText(row["kodekategori"]);
				r1["kategori"] = ValueConverter.ToText(row["kategori"]);
				r1["netincomeperkategori"] = xcash;
				reportTable.Rows.Add(r1);

				string sCategoriid = ValueConverter.ToText(row["kategori"]);
				categoriIN = categoriIN + sCategoriid + "::" + string.Format("{0:#,##0.00}", xcash) + "|";
			}

			// Added for every month, with an empty categoriIN when that month has no transactions.
			DataRow drtotal = categoryTable.NewRow();
			drtotal["bln"] = ValueConverter.MonthName(mbln);
			drtotal["categoriid"] = categoriIN;

			categoryTable.Rows.Add(drtotal);
		}
		// The fields are nulled so the next CreateTables builds fresh tables while these stay in
		// reportData.
		reportData.Tables.Add(reportTable);
		reportData.Tables.Add(categoryTable);

		reportTable = null;
		categoryTable = null;
	}

	/// <summary>
	/// DIVIDE or an empty operation divides value by by, KALI multiplies, any other returns 0; with
	/// 2 rounding decimals, 10 divided by 3 gives 3.33, and a zero divisor throws
	/// DivideByZeroException.
	/// </summary>
	private decimal Calculate(string operation, decimal by, decimal value)
	{
		decimal result = 0;
		if (operation.Equals("DIVIDE") || operation.Equals(string.Empty))
		{
			result = Math.Round(value / by, AppSettings.MoneyRoundingDecimals);
		}
		else if (operation.Equals("KALI"))
		{
			result = Math.Round(value * by, AppSettings.MoneyRoundingDecimals);
		}
		return result;
	}

	/// <summary>
	/// Gathers the report's parameter fields, from AppSettings or from parameter-table lookups,
	/// into one EntryTable.
	/// </summary>
	private void LoadParameters()
	{
		string queryStart = "select * from trans where ch != 'Y'" + this.spinEditYear.Text;
		DataTable dtTrans = null;

		EntryTable Qrb = new EntryTable();
		if (AppSettings.UseReportStoreName)
		{
			//tgl1
			Qrb.UpdateField("=TglJual1", AppSettings.ReportStoreName);
		}
		else
		{
			Qrb.UpdateField("=TglJual1", AppSettingsCache.GetValue2("select tanggaljualawal from parameter"));
		}

		if (AppSettings.UseReportMerchantFields)
		{
			//tgl2
			Qrb.UpdateField("=TglJual2", AppSettings.ReportMerchantName);
			//jam1
			Qrb.UpdateField("=Jam1", AppSettings.ReportMerchantCode);
			//jam2
			Qrb.UpdateField("=Jam2", AppSettings.ReportOperatorName);
		}
		else
		{
			//tgl2
			Qrb.UpdateField("=TglJual2", AppSettingsCache.GetValue2("select tanggaljualakhirend from parameter"));
			Qrb.UpdateField("=TglJualAkhir", AppSettingsCache.GetValue2("tanggaljualakhir"));
			//jam1
			Qrb.UpdateField("=Jam1", AppSettingsCache.GetValue2("select jamawalmasuk from parameter"));
			//jam2
			Qrb.UpdateField("=Jam2", AppSettingsCache.GetValue2("select jamakhirmasuk from parameter"));
		}
		//tahun
		Qrb.UpdateField("=tahun", AppSettingsCache.GetValue2("select tanggalmulai from parameter"));
		//btn
		Qrb.UpdateField("=btn", AppSettingsCache.GetValue2("btn"));
		//mbln
		Qrb.UpdateField("=mbln", queryStart);

		// Added after LoadMonthlyData's tables, relying on that method having cleared the DataSet
		// first.
		dtTrans = Qrb.GetTable();

		reportData.Tables.Add(dtTrans);
	}

	#region Event

	private void FormLoad(object sender, EventArgs e)
	{
		InitializeForm();
	}

	/// <summary>
	/// Loads in the order LoadMonthlyData then LoadParameters and opens the report window for the
	/// chosen layout.
	/// </summary>
	private void PreviewClick(object sender, EventArgs e)
	{
		string laporanx = string.Empty;
		if (checkEditDetail.Checked)
		{
			laporanx = detailReportName;
		}
		else
		{
			laporanx = summaryReportName;
		}

		LoadMonthlyData();
		LoadParameters();

		ControlBinder.ShowReportWindow(reportPath + @"\" + laporanx + AppSettings.ReportFileSuffix, reportData);
	}

	/// <summary>
	/// Same flow as Preview, but calls HasAccess first and opens the preview window instead.
	/// </summary>
	private void ShowClick(object sender, EventArgs e)
	{
		string laporanx = string.Empty;
		if (checkEditDetail.Checked)
		{
			laporanx = detailReportName;
		}
		else
		{
			laporanx = summaryReportName;
		}
           
		permissionChecker.HasAccess("Tunggu Sebentar..!", PermissionChecker.AccessLevel.ins, false);
		LoadMonthlyData();
		LoadParameters();

		ControlBinder.ShowPreviewWindow(reportPath + @"\" + laporanx + AppSettings.ReportFileSuffix, reportData);
	}

	private void CloseClick(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Recomputes the window for today's month in the newly chosen year; LoadMonthlyData resets
	/// these fields per month anyway.
	/// </summary>
	private void YearChanged(object sender, EventArgs e)
	{
		SetMonth(System.DateTime.Today.Month);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	#region Designer
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private DevExpress.XtraEditors.SimpleButton buttonClose;
	private DevExpress.XtraEditors.SimpleButton buttonShow;
	private DevExpress.XtraEditors.SimpleButton buttonPreview;
	private GroupBox groupBox;
	private DevExpress.XtraEditors.LabelControl labelYear;
	/// <summary>
	/// Limited to 2000 through 2100 with four digits; its value sets the year of every monthly
	/// query.
	/// </summary>
	private DevExpress.XtraEditors.SpinEdit spinEditYear;
	private DevExpress.XtraEditors.CheckEdit checkEditDetail;

	/// <summary>
	/// Wires Load to FormLoad, the year's EditValueChanged to YearChanged, and the three buttons to
	/// their click handlers.
	/// </summary>
	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyReportForm4));
		this.groupBox = new System.Windows.Forms.GroupBox();
		this.checkEditDetail = new DevExpress.XtraEditors.CheckEdit();
		this.labelYear = new DevExpress.XtraEditors.LabelControl();
		this.spinEditYear = new DevExpress.XtraEditors.SpinEdit();
		this.buttonPreview = new DevExpress.XtraEditors.SimpleButton();
		this.buttonShow = new DevExpress.XtraEditors.SimpleButton();
		this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
		this.groupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.checkEditDetail.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditYear.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox.Controls.Add(this.checkEditDetail);
		this.groupBox.Controls.Add(this.labelYear);
		this.groupBox.Controls.Add(this.spinEditYear);
		this.groupBox.Location = new System.Drawing.Point(12, 13);
		this.groupBox.Name = "groupBox1";
		this.groupBox.Size = new System.Drawing.Size(447, 158);
		this.groupBox.TabIndex = 0;
		this.groupBox.TabStop = false;
		// 
		// checkEdit1
		// 
		this.checkEditDetail.Location = new System.Drawing.Point(94, 90);
		this.checkEditDetail.Name = "checkEdit1";
		this.checkEditDetail.Properties.Caption = "Detail";
		this.checkEditDetail.Size = new System.Drawing.Size(193, 19);
		this.checkEditDetail.TabIndex = 93;
		// 
		// labelControl1
		// 
		this.labelYear.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labelYear.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelYear.Location = new System.Drawing.Point(15, 36);
		this.labelYear.Name = "labelControl1";
		this.labelYear.Size = new System.Drawing.Size(75, 13);
		this.labelYear.TabIndex = 92;
		this.labelYear.Text = "Tahun";
		// 
		// spinEditTahun
		// 
		this.spinEditYear.EditValue = new decimal(new int[] {
		2000,
		0,
		0,
		0});
		this.spinEditYear.Location = new System.Drawing.Point(96, 33);
		this.spinEditYear.Name = "spinEditTahun";
		this.spinEditYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton()});
		this.spinEditYear.Properties.DisplayFormat.FormatString = "####";
		this.spinEditYear.Properties.Mask.EditMask = "####";
		this.spinEditYear.Properties.MaxLength = 4;
		this.spinEditYear.Properties.MaxValue = new decimal(new int[] {
		2100,
		0,
		0,
		0});
		this.spinEditYear.Properties.MinValue = new decimal(new int[] {
		2000,
		0,
		0,
		0});
		this.spinEditYear.Size = new System.Drawing.Size(57, 20);
		this.spinEditYear.TabIndex = 91;
		this.spinEditYear.EditValueChanged += new System.EventHandler(YearChanged);
		// 
		// simpleButtonPreview
		// 
		this.buttonPreview.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPreview.Image")));
		this.buttonPreview.Location = new System.Drawing.Point(476, 49);
		this.buttonPreview.Name = "simpleButtonPreview";
		this.buttonPreview.Size = new System.Drawing.Size(84, 24);
		this.buttonPreview.TabIndex = 2;
		this.buttonPreview.Text = "&Preview";
		this.buttonPreview.Click += new System.EventHandler(PreviewClick);
		// 
		// simpleButtonShow
		// 
		this.buttonShow.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonShow.Image")));
		this.buttonShow.Location = new System.Drawing.Point(476, 20);
		this.buttonShow.Name = "simpleButtonShow";
		this.buttonShow.Size = new System.Drawing.Size(84, 24);
		this.buttonShow.TabIndex = 1;
		this.buttonShow.Text = "S&how";
		this.buttonShow.Click += new System.EventHandler(ShowClick);
		// 
		// simpleButtonClose
		// 
		this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonClose.Image")));
		this.buttonClose.Location = new System.Drawing.Point(476, 147);
		this.buttonClose.Name = "simpleButtonClose";
		this.buttonClose.Size = new System.Drawing.Size(84, 24);
		this.buttonClose.TabIndex = 3;
		this.buttonClose.Text = "&Close";
		this.buttonClose.Click += new System.EventHandler(CloseClick);
		// 
		// Laporan_Labarugi
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(573, 203);
		this.Controls.Add(this.groupBox);
		this.Controls.Add(this.buttonPreview);
		this.Controls.Add(this.buttonShow);
		this.Controls.Add(this.buttonClose);
		this.Name = "Laporan_Labarugi_Perkategori";
		this.Text = "Laporan Labarugi Perkategori";
		this.Load += new System.EventHandler(FormLoad);
		this.groupBox.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.checkEditDetail.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditYear.Properties)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
