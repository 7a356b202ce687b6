/*
 * Collects date, document-number, customer, agent, summary-type, grouping and cash-only filters,
 * and exports a collection summary as a delimited text file that the save dialog names with an
 * .xls extension. On Generate, ReadDateRange copies the pickers into dateFrom and dateTo, and
 * ValidateRecords runs the summary procedure in a checking form and lists incomplete documents.
 * ExportToExcel runs only when that check finds none. It writes three header rows, then for each
 * summary row a summary line, a settings line and one line per detail row from a second procedure.
 * A single shared queryRunner carries every command, and each command is set with SetCommand
 * before its parameters are added.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class ReportExportForm3 : XtraForm
{
	private QueryRunner queryRunner;

	private AppDataService dataService;

	private PermissionChecker permissionChecker;

	private ControlBinder controlBinder;

	private DataSet reportDataSet = new DataSet("checkCheck");

	/// <summary>
	/// Starts as the first instant of the current month in InitializeFilters, is overwritten from
	/// dtpDateFrom by ReadDateRange, and is bound as CdtDate.
	/// </summary>
	private DateTime dateFrom;

	/// <summary>
	/// Starts as the last millisecond of the current month, is overwritten from dtpDateTo by
	/// ReadDateRange, and is bound as DbtDate.
	/// </summary>
	private DateTime dateTo;

	private UserSettings userSettings = new UserSettings();

	/// <summary>
	/// Used only for detail rows whose summary row is in "No Grouping" mode, to work out the
	/// discount share.
	/// </summary>
	private PriceCalculator3 priceCalculator;

	/// <summary>
	/// "V" sets the window title, adds the document-type condition in BuildFilterClause and picks
	/// the document kind in the doc-number buttons; "S" only changes the pickers.
	/// </summary>
	private string mode = "V";

	private IContainer components;

	private LabelControl lblAgent;

	private ComboBoxEdit cboAgent;

	private GroupBox grpInformation;

	private DateEdit dtpDateTo;

	private DateEdit dtpDateFrom;

	private LabelControl lblDateFrom;

	private LabelControl lblDateTo;

	private LabelControl lblDocNoFrom;

	private LabelControl lblCustomerFrom;

	private TextEdit txtDocNoFrom;

	private SimpleButton btnDocNoFrom;

	private SimpleButton btnDocNoTo;

	private LabelControl lblDocNoTo;

	private LabelControl lblCustomerTo;

	private SimpleButton btnCustomerTo;

	private LookUpEdit lkpCustomerTo;

	private SimpleButton btnCustomerFrom;

	private LookUpEdit lkpCustomerFrom;

	private TextEdit txtDocNoTo;

	private LabelControl lblSummaryType;

	private ComboBoxEdit cboSummaryType;

	private DevExpress.Utils.ImageCollection imageCollection;

	private LabelControl lblGrouping;

	private ComboBoxEdit cboGrouping;

	private SimpleButton btnGenerate;

	private SimpleButton btnClose;

	private SimpleButton btnOpenTemplate;

	private LabelControl lblCashNote;

	private CheckEdit chkCashOnly;

	private ComboBoxEdit cboDateType;

	private LabelControl lblDateType;

	private SaveFileDialog saveFileDialog;

	/// <summary>
	/// All three data helpers and the price calculator share ConfigValues.Session, so every query
	/// in the form runs on that one session.
	/// </summary>
	public ReportExportForm3(string mode)
	{
		InitializeComponent();
		queryRunner = new QueryRunner(ConfigValues.Session);
		dataService = new AppDataService(ConfigValues.Session);
		permissionChecker = new PermissionChecker();
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		controlBinder = new ControlBinder();
		this.mode = mode;
		if (this.mode.Equals("V"))
		{
			Text = "Collection Summary Report";
		}
		userSettings.Load();
	}

	private void InitializeFilters()
	{
		// For any day in March, dateFrom becomes March 1 at 00:00 and dateTo becomes March 31 at
		// 23:59:59.999 after the month is added and one millisecond is taken off.
		dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		dateTo = dateTo.AddMonths(1).AddMilliseconds(-1.0);
		dtpDateFrom.EditValue = dateFrom;
		dtpDateTo.EditValue = dateTo;
		dataService.SetupLookUpPair(lkpCustomerFrom, lkpCustomerTo, "cust");
		dataService.FillAndSetEnabled(cboAgent, true);
		permissionChecker.FillSummaryTypeCombo(cboSummaryType);
		dataService.FillStatusCombo(cboDateType);
		cboGrouping.Properties.Items.Clear();
		cboGrouping.Properties.Items.Add("Sales Man");
		cboGrouping.Properties.Items.Add("Group By MONTH");
		cboGrouping.Properties.Items.Add("No Grouping");
		// The default grouping is "No Grouping", so in mode V the filter starts with both
		// document-type descriptions.
		cboGrouping.EditValue = "No Grouping";
	}

	private void ReadDateRange()
	{
		dateFrom = dtpDateFrom.DateTime;
		dateTo = dtpDateTo.DateTime;
	}

	private string BuildSummaryQuery()
	{
		// The filter text and cash filter are pasted straight inside the CALL parentheses;
		// ValidateRecords builds the same string with ", 'C'" added before the closing
		// parenthesis.
		return "CALL cs_brabetec_summary(" + BuildFilterClause() + BuildCashFilter() + ")";
	}

	private string BuildDetailQuery()
	{
		return "CALL cs_brabetec_summary_adjadd(?SesID, ?CdtDate, ?DbtDate, ?Cust, ?SalesMan, ?AgentCode, ?Brand, ?GroupMode, ?SummaryMode)";
	}

	private string BuildFilterClause()
	{
		string text = string.Empty;
		string bothTypes = DocumentTypes.GetDescription("A") + "', '" + DocumentTypes.GetDescription("V");
		// Outside mode V no grouping text is added, so the returned clause begins with " AND".
		if (mode.Equals("V"))
		{
			if (cboGrouping.Text.Equals("Sales Man"))
			{
				text = text + "IF('Vice Versa', '" + DocumentTypes.GetDescription("V") + "', '-')";
			}
			else if (cboGrouping.Text.Equals("Group By MONTH"))
			{
				text = text + "IF('Vice Versa', '" + DocumentTypes.GetDescription("A") + "', '-')";
			}
			else if (cboGrouping.Text.Equals("No Grouping"))
			{
				text = text + "IF('Vice Versa', '" + bothTypes + "', '-')";
			}
		}
		// Both ends must be non-blank, or no document range is added. Typing in txtDocNoFrom
		// copies its value into txtDocNoTo, so filling the first box usually fills both.
		if (!txtDocNoFrom.Text.Trim().Equals(string.Empty) && !txtDocNoTo.Text.Trim().Equals(string.Empty))
		{
			// The values come from the parameters that AddQueryParameters binds after SetCommand.
			text += " AND A.DocNo BETWEEN ?Cust AND ?SalesMan";
		}
		// Only ?AgentCode appears here, and AddQueryParameters binds it from lkpCustomerFrom, so
		// lkpCustomerTo only decides whether the condition is added.
		if (!lkpCustomerFrom.Text.Trim().Equals(string.Empty) && !lkpCustomerTo.Text.Trim().Equals(string.Empty))
		{
			text += " AND B.Code=?AgentCode ";
		}
		if (!cboAgent.Text.Trim().Equals(string.Empty))
		{
			text += " AND A.AgentCode=?GroupMode";
		}
		if (!cboSummaryType.Text.Trim().Equals(string.Empty))
		{
			text += " AND A.BrandCode=?SummaryMode";
		}
		return text;
	}

	private string BuildCashFilter()
	{
		string result = string.Empty;
		if (chkCashOnly.Checked)
		{
			// chkCashOnly is checked by default in InitializeComponent, so this condition is
			// present unless the user clears it.
			result = " AND A.CashSales='1'";
		}
		return result;
	}

	/// <summary>
	/// Placeholder names do not follow the controls: ?Cust and ?SalesMan carry the two doc-number
	/// boxes, ?AgentCode carries lkpCustomerFrom, ?GroupMode carries cboAgent and ?SummaryMode
	/// carries cboSummaryType. Every value is bound whether or not its condition was added.
	/// </summary>
	private void AddQueryParameters()
	{
		queryRunner.AddParameter("CdtDate", dateFrom);
		queryRunner.AddParameter("DbtDate", dateTo);
		queryRunner.AddParameter("Cust", txtDocNoFrom.EditValue);
		queryRunner.AddParameter("SalesMan", txtDocNoTo.EditValue);
		queryRunner.AddParameter("AgentCode", lkpCustomerFrom.EditValue);
		queryRunner.AddParameter("Brand", lkpCustomerTo.EditValue);
		queryRunner.AddParameter("GroupMode", cboAgent.EditValue);
		queryRunner.AddParameter("SummaryMode", cboSummaryType.EditValue);
	}

	/// <summary>
	/// Copies the array into a StringList in order and writes it as one row.
	/// </summary>
	private static void WriteRow(TextFileTools.TextFileWriter writer, string[] values)
	{
		TextFileTools.StringList row = new TextFileTools.StringList();
		foreach (string value in values)
		{
			row.Add(value);
		}
		writer.WriteRow(row);
	}

	private void ExportToExcel(string query)
	{
		string fileName = string.Empty;
		saveFileDialog.FileName = string.Empty;
		saveFileDialog.Title = "Excel File";
		saveFileDialog.Filter = "Excel files|*.xls";
		saveFileDialog.ShowDialog();
		// A cancelled dialog leaves FileName empty, so the method returns before any file is
		// opened or any query is run.
		if (!saveFileDialog.FileName.Trim().Equals(string.Empty))
		{
			fileName = saveFileDialog.FileName.Trim();
		}
		else
		{
			return;
		}
		try
		{
			using (TextFileTools.TextFileWriter writer = new TextFileTools.TextFileWriter(fileName))
			{
				string filler = "";
				decimal claimPercent = default(decimal);
				string[] headerRow1 = KeywordEscaper.EscapeKeywordList("S  D  T", "(SELECT COUNT(Z.DocKey) FROM sl_do Z WHERE Z.AgentCode=A.Code AND Z.Date=A.Date) AS DOCount", "double", "S", "totaldo", "Do Total", "Do Doc No", "Do Date", "Agent Name", "Full Caseload", "Block Caseload", "N", "DO", "", "", "", "", "", "", string.Empty, false, true);
				string[] headerRow2 = KeywordEscaper.EscapeKeywordList("S  D", "Do Date", "Agent Name", "S", "itemcode", "Item Code", "Item Desc", "Item Group", "Do Date", "Qty", "Sales(MVR)", "Discount(MVR)", "Disc Code", "Sales(MVR)", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true);
				string[] headerRow3 = KeywordEscaper.EscapeKeywordList("S  S", "CASH", "Cash", "S", "total", "Cash(MVR)", "Sub_Total(MVR)", "Cheque(MVR)", "Cheque No", "total_discount", "Total Discount(MVR)", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true);
				for (int i = 0; i < 1; i++)
				{
					WriteRow(writer, headerRow1);
					WriteRow(writer, headerRow2);
					WriteRow(writer, headerRow3);
				}
				queryRunner.SetCommand(query);
				AddQueryParameters();
				DataTable summaryTable = null;
				// A result greater than zero from FillTable is treated as failure. The return
				// leaves the using block, so the file keeps only the header rows and no DONE
				// message is shown.
				if (queryRunner.FillTable("selectsummerysheet", ref summaryTable, true) > 0)
				{
					return;
				}
				if (summaryTable != null)
				{
					foreach (DataRow summaryRow in summaryTable.Rows)
					{
						DataTable detailTable = null;
						string reportTitle = "Summary";
						string customerName = KeywordEscaper.StripPunctuation(ValueConverter.ToStr(summaryRow["CdtDate"]));
						DateTime rowDate = ValueConverter.ToDate(summaryRow["DbtDate"]);
						// Drops the time part, so dateText is always a bare day formatted
						// dd/MM/yyyy.
						DateTime dayOnly = new DateTime(rowDate.Year, rowDate.Month, rowDate.Day);
						string dateText = Convert.ToString(dayOnly.ToString("dd/MM/yyyy"));
						string month = Convert.ToString(rowDate.Month);
						string year = Convert.ToString(rowDate.Year);
						string code = KeywordEscaper.StripPunctuation(ValueConverter.ToStr(summaryRow["Code"]));
						string deliveryDate = ValueConverter.ToStr(summaryRow["DeliveryDate"]);
						string collectionDate = ValueConverter.ToStr(summaryRow["CollectionDate"]);
						string salesAmount;
						string discountAmount;
						// In "No Grouping" mode the sales figure is net of discount. For example,
						// CashSalesTotal 1000.4 and CashSalesDiscTotal 50.6 give 949.8, which
						// rounds to 950, and the discount rounds to 51. Math.Round rounds halves
						// to even, so 2.5 becomes 2.
						if (ValueConverter.ToStr(summaryRow["GroupMode"]).Equals("No Grouping"))
						{
							salesAmount = Convert.ToString(Math.Round(ValueConverter.ToDecimal(summaryRow["CashSalesTotal"]) - ValueConverter.ToDecimal(summaryRow["CashSalesDiscTotal"]), 0));
							discountAmount = Convert.ToString(Math.Round(ValueConverter.ToDecimal(summaryRow["CashSalesDiscTotal"]), 0));
						}
						else
						{
							salesAmount = Convert.ToString(Math.Round(ValueConverter.ToDecimal(summaryRow["CashSalesTotal"]), 0));
							discountAmount = Convert.ToString(Math.Round(ValueConverter.ToDecimal(summaryRow["CashSalesDiscTotal"]), 0));
							// claimPercent is assigned only in this branch and is declared outside
							// the loop. Detail rows therefore use the latest value assigned, or 0
							// if no grouped row has set it yet.
							claimPercent = Math.Round(ValueConverter.ToDecimal(summaryRow["Claim"]), 0);
						}
						string settingValue = AppSettingsCache.GetValue2("<STR_3564>");
						string settingValue2 = Convert.ToString(AppSettingsCache.GetValue2("<STR_3565>"));
						string[] summaryValues = KeywordEscaper.EscapeKeywordList("S  D  T", reportTitle, filler, customerName, month, year, dateText, code, deliveryDate, collectionDate, salesAmount, discountAmount, filler, string.Empty, filler, filler, filler, filler, string.Empty, string.Empty, false, true);
						WriteRow(writer, summaryValues);
						string[] settingValues = KeywordEscaper.EscapeKeywordList("S  double  I", settingValue, settingValue2, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true);
						WriteRow(writer, settingValues);
						// The detail command is set again for every summary row, and SalesMan is
						// bound to that row's Code before the fill.
						queryRunner.SetCommand(BuildDetailQuery());
						queryRunner.AddParameter("SalesMan", ValueConverter.ToStr(summaryRow["Code"]));
						if (queryRunner.FillTable("getsummarydetails", ref detailTable, true) > 0)
						{
							return;
						}
						// A null detail table skips only this row's details; the summary and
						// settings lines are already written.
						if (detailTable == null)
						{
							continue;
						}
						foreach (DataRow detailRow in detailTable.Rows)
						{
							string itemCode = ValueConverter.ToStr(detailRow["Code"]);
							string description = ValueConverter.ToStr(detailRow["Description"]);
							string quantity = Convert.ToString(Math.Round(ValueConverter.ToDecimal(detailRow["InvQty"]), 0));
							string price = Convert.ToString(Math.Round(ValueConverter.ToDecimal(detailRow["SalesPrice"]), 0));
							// The amount comes from the unrounded quantity times the unrounded
							// price. Quantity 2.4 at price 10.4 gives 24.96, written as 25, while
							// the quantity and price columns show 2 and 10.
							string amount = Convert.ToString(Math.Round(ValueConverter.ToDecimal(detailRow["InvQty"]) * ValueConverter.ToDecimal(detailRow["SalesPrice"]), 0));
							string discount = Convert.ToString(Math.Round(ValueConverter.ToDecimal(detailRow["DiscountAmount"]), 0));
							string netAmount;
							string share;
							if (ValueConverter.ToStr(summaryRow["GroupMode"]).Equals("No Grouping"))
							{
								// SalesTotal is rounded before the discount is calculated, and the
								// net value is the rounded total minus the unrounded discount,
								// rounded again.
								decimal salesTotal = Math.Round(ValueConverter.ToDecimal(detailRow["SalesTotal"]));
								decimal discountTotal = ValueConverter.ToDecimal(detailRow["CashSalesDiscTotal"]);
								decimal calculated = priceCalculator.CalculateDiscount(salesTotal, discountTotal, null);
								decimal net = Math.Round(salesTotal - calculated);
								calculated = Math.Round(calculated);
								netAmount = Convert.ToString(net);
								share = Convert.ToString(calculated);
							}
							else
							{
								netAmount = Convert.ToString(Math.Round(ValueConverter.ToDecimal(detailRow["SalesTotal"]), 0));
								// The share is SalesTotal times claimPercent over 100; for
								// example, 1500 at 12 percent gives 180.
								share = Convert.ToString(Math.Round(ValueConverter.ToDecimal(detailRow["SalesTotal"]) * (claimPercent / 100m), 0));
							}
							string[] detailValues = KeywordEscaper.EscapeKeywordList("S  S", itemCode, description, quantity, price, amount, discount, netAmount, share, filler, filler, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true);
							WriteRow(writer, detailValues);
						}
					}
				}
				summaryTable = null;
				MessageBox.Show(string.Format("DONE!"), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		catch (Exception ex)
		{
			// Any exception stops the export with a message, and rows written before it remain in
			// the file.
			MessageBox.Show(string.Format("Error - {0}", ex.Message), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void ReportExportForm3_Load(object sender, EventArgs e)
	{
		InitializeFilters();
	}

	private void btnCustomerFrom_Click(object sender, EventArgs e)
	{
		controlBinder.BindLookupValue(lkpCustomerFrom);
		// The To lookup is also set by lkpCustomerFrom_EditValueChanged, so a range starts as a
		// single customer until To is changed separately.
		lkpCustomerTo.EditValue = lkpCustomerFrom.EditValue;
	}

	private void lkpCustomerFrom_EditValueChanged(object sender, EventArgs e)
	{
		lkpCustomerTo.EditValue = lkpCustomerFrom.EditValue;
	}

	private void btnCustomerTo_Click(object sender, EventArgs e)
	{
		controlBinder.BindLookupValue(lkpCustomerTo);
	}

	private void btnDocNoFrom_Click(object sender, EventArgs e)
	{
		// Only modes "V" and "S" open a picker; any other mode leaves the box unchanged.
		if (mode.Equals("V"))
		{
			controlBinder.BindEditByName(txtDocNoFrom, "V");
		}
		else if (mode.Equals("S"))
		{
			controlBinder.BindEditByName(txtDocNoFrom, "S");
		}
	}

	private void txtDocNoFrom_EditValueChanged(object sender, EventArgs e)
	{
		txtDocNoTo.EditValue = txtDocNoFrom.EditValue;
	}

	private void btnDocNoTo_Click(object sender, EventArgs e)
	{
		if (mode.Equals("V"))
		{
			controlBinder.BindEditByName(txtDocNoTo, "V");
		}
		else if (mode.Equals("S"))
		{
			controlBinder.BindEditByName(txtDocNoTo, "S");
		}
	}

	private void btnClose_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void btnOpenTemplate_Click(object sender, EventArgs e)
	{
		// Opens the workbook stored next to the executable through the shell; the button is hidden
		// in InitializeComponent.
		Process.Start(Application.StartupPath + "\\CollectionFileGeneration V10.3.5.xlsx");
	}

	private void btnGenerate_Click(object sender, EventArgs e)
	{
		ReadDateRange();
		// ValidateRecords returns either FillTable's failure code or the count of incomplete
		// documents, so any positive value blocks the export.
		if (ValidateRecords() <= 0)
		{
			ExportToExcel(BuildSummaryQuery());
		}
	}

	/// <summary>
	/// Returns 0 when the check query succeeds and every row has Code, DeliveryDate and
	/// CollectionDate. Otherwise it shows the DocNo of each incomplete row and returns how many
	/// there were.
	/// </summary>
	private int ValidateRecords()
	{
		string query = string.Empty;
		int result = 0;
		int missingCount = 0;
		query = "Call cs_brabetec_summary(";
		query += BuildFilterClause();
		query += BuildCashFilter();
		query += ", 'C')";
		queryRunner.SetCommand(query);
		AddQueryParameters();
		DataTable dataTable = null;
		result = queryRunner.FillTable("selectsummerysheet", ref dataTable, true);
		if (result > 0)
		{
			return result;
		}
		if (dataTable != null)
		{
			string deliveryDate = string.Empty;
			string code = string.Empty;
			string collectionDate = string.Empty;
			string message = string.Empty;
			string docNo = string.Empty;
			int count = 0;
			message = "Following Cases don't have Delivery Date or Collection Date or Do not have link with Customer code." + Environment.NewLine;
			foreach (DataRow row in dataTable.Rows)
			{
				code = ValueConverter.ToStr(row["Code"]);
				deliveryDate = ValueConverter.ToStr(row["DeliveryDate"]);
				collectionDate = ValueConverter.ToStr(row["CollectionDate"]);
				docNo = ValueConverter.ToStr(row["DocNo"]);
				// A row is listed if any one of the three values converts to an empty string.
				if (code.Equals(string.Empty) || deliveryDate.Equals(string.Empty) || collectionDate.Equals(string.Empty))
				{
					message = message + docNo + Environment.NewLine;
					count++;
				}
			}
			message += Environment.NewLine;
			if (count > 0)
			{
				missingCount = count;
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		return missingCount;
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
	/// Lays out the filter group and buttons, hides cboDateType, lblDateType and btnOpenTemplate,
	/// checks chkCashOnly by default and wires every event handler the form uses.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ReportExportForm3));
		txtDocNoTo = new DevExpress.XtraEditors.TextEdit();
		lblAgent = new DevExpress.XtraEditors.LabelControl();
		cboAgent = new DevExpress.XtraEditors.ComboBoxEdit();
		grpInformation = new System.Windows.Forms.GroupBox();
		cboDateType = new DevExpress.XtraEditors.ComboBoxEdit();
		lblDateType = new DevExpress.XtraEditors.LabelControl();
		lblCashNote = new DevExpress.XtraEditors.LabelControl();
		chkCashOnly = new DevExpress.XtraEditors.CheckEdit();
		lblGrouping = new DevExpress.XtraEditors.LabelControl();
		cboGrouping = new DevExpress.XtraEditors.ComboBoxEdit();
		lblSummaryType = new DevExpress.XtraEditors.LabelControl();
		cboSummaryType = new DevExpress.XtraEditors.ComboBoxEdit();
		lblCustomerTo = new DevExpress.XtraEditors.LabelControl();
		btnCustomerTo = new DevExpress.XtraEditors.SimpleButton();
		lkpCustomerTo = new DevExpress.XtraEditors.LookUpEdit();
		btnCustomerFrom = new DevExpress.XtraEditors.SimpleButton();
		lkpCustomerFrom = new DevExpress.XtraEditors.LookUpEdit();
		btnDocNoTo = new DevExpress.XtraEditors.SimpleButton();
		lblDocNoTo = new DevExpress.XtraEditors.LabelControl();
		btnDocNoFrom = new DevExpress.XtraEditors.SimpleButton();
		txtDocNoFrom = new DevExpress.XtraEditors.TextEdit();
		lblDocNoFrom = new DevExpress.XtraEditors.LabelControl();
		lblCustomerFrom = new DevExpress.XtraEditors.LabelControl();
		dtpDateTo = new DevExpress.XtraEditors.DateEdit();
		dtpDateFrom = new DevExpress.XtraEditors.DateEdit();
		lblDateFrom = new DevExpress.XtraEditors.LabelControl();
		lblDateTo = new DevExpress.XtraEditors.LabelControl();
		imageCollection = new DevExpress.Utils.ImageCollection(components);
		btnGenerate = new DevExpress.XtraEditors.SimpleButton();
		btnClose = new DevExpress.XtraEditors.SimpleButton();
		btnOpenTemplate = new DevExpress.XtraEditors.SimpleButton();
		saveFileDialog = new System.Windows.Forms.SaveFileDialog();
		((System.ComponentModel.ISupportInitialize)txtDocNoTo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)cboAgent.Properties).BeginInit();
		grpInformation.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)cboDateType.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)chkCashOnly.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)cboGrouping.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)cboSummaryType.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)lkpCustomerTo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)lkpCustomerFrom.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtDocNoFrom.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dtpDateTo.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dtpDateTo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dtpDateFrom.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dtpDateFrom.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
		SuspendLayout();
		txtDocNoTo.Location = new System.Drawing.Point(271, 49);
		txtDocNoTo.Name = "_fldPersonnelFilterEnd";
		txtDocNoTo.Size = new System.Drawing.Size(123, 20);
		txtDocNoTo.TabIndex = 78;
		lblAgent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblAgent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblAgent.Location = new System.Drawing.Point(7, 103);
		lblAgent.Name = "aboutNome";
		lblAgent.Size = new System.Drawing.Size(70, 13);
		lblAgent.TabIndex = 62;
		lblAgent.Text = "Agent Code";
		cboAgent.Location = new System.Drawing.Point(80, 100);
		cboAgent.Name = "cboAgent";
		cboAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		cboAgent.Size = new System.Drawing.Size(123, 20);
		cboAgent.TabIndex = 63;
		grpInformation.Controls.Add(cboDateType);
		grpInformation.Controls.Add(lblDateType);
		grpInformation.Controls.Add(lblCashNote);
		grpInformation.Controls.Add(chkCashOnly);
		grpInformation.Controls.Add(lblGrouping);
		grpInformation.Controls.Add(cboGrouping);
		grpInformation.Controls.Add(lblSummaryType);
		grpInformation.Controls.Add(cboSummaryType);
		grpInformation.Controls.Add(lblCustomerTo);
		grpInformation.Controls.Add(btnCustomerTo);
		grpInformation.Controls.Add(lkpCustomerTo);
		grpInformation.Controls.Add(btnCustomerFrom);
		grpInformation.Controls.Add(lkpCustomerFrom);
		grpInformation.Controls.Add(btnDocNoTo);
		grpInformation.Controls.Add(lblDocNoTo);
		grpInformation.Controls.Add(txtDocNoTo);
		grpInformation.Controls.Add(btnDocNoFrom);
		grpInformation.Controls.Add(txtDocNoFrom);
		grpInformation.Controls.Add(lblDocNoFrom);
		grpInformation.Controls.Add(lblCustomerFrom);
		grpInformation.Controls.Add(dtpDateTo);
		grpInformation.Controls.Add(dtpDateFrom);
		grpInformation.Controls.Add(lblDateFrom);
		grpInformation.Controls.Add(lblDateTo);
		grpInformation.Controls.Add(lblAgent);
		grpInformation.Controls.Add(cboAgent);
		grpInformation.Location = new System.Drawing.Point(12, 13);
		grpInformation.Name = "gInformation";
		grpInformation.Size = new System.Drawing.Size(435, 212);
		grpInformation.TabIndex = 74;
		grpInformation.TabStop = false;
		cboDateType.Location = new System.Drawing.Point(331, 163);
		cboDateType.Name = "cboCaseTypeDate";
		cboDateType.Properties.Appearance.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		cboDateType.Properties.Appearance.Options.UseFont = true;
		cboDateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		cboDateType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		cboDateType.Size = new System.Drawing.Size(63, 20);
		cboDateType.TabIndex = 118;
		cboDateType.Visible = false;
		lblDateType.Appearance.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		lblDateType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblDateType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblDateType.Location = new System.Drawing.Point(292, 166);
		lblDateType.Name = "LabelControl1";
		lblDateType.Size = new System.Drawing.Size(35, 13);
		lblDateType.TabIndex = 119;
		lblDateType.Text = "By Date";
		lblDateType.Visible = false;
		lblCashNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblCashNote.Location = new System.Drawing.Point(234, 126);
		lblCashNote.Name = "LabelControl6";
		lblCashNote.Size = new System.Drawing.Size(195, 13);
		lblCashNote.TabIndex = 117;
		lblCashNote.Text = "(Except - Do not have Cheque No or Bank Code)";
		chkCashOnly.EditValue = true;
		chkCashOnly.Location = new System.Drawing.Point(232, 102);
		chkCashOnly.Name = "_fldPersonnelFilterCashier";
		chkCashOnly.Properties.Caption = "<b><color=\"DarkBlue\">Cash Sales Only ?</color></b>";
		chkCashOnly.Size = new System.Drawing.Size(191, 19);
		chkCashOnly.TabIndex = 116;
		lblGrouping.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblGrouping.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblGrouping.Location = new System.Drawing.Point(7, 166);
		lblGrouping.Name = "LabelControl5";
		lblGrouping.Size = new System.Drawing.Size(70, 13);
		lblGrouping.TabIndex = 113;
		lblGrouping.Text = "Inventory Type";
		cboGrouping.Location = new System.Drawing.Point(80, 163);
		cboGrouping.Name = "cboStatus";
		cboGrouping.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		cboGrouping.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		cboGrouping.Size = new System.Drawing.Size(123, 20);
		cboGrouping.TabIndex = 114;
		lblSummaryType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblSummaryType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblSummaryType.Location = new System.Drawing.Point(7, 129);
		lblSummaryType.Name = "LabelControl3";
		lblSummaryType.Size = new System.Drawing.Size(70, 13);
		lblSummaryType.TabIndex = 111;
		lblSummaryType.Text = "Summary Type";
		cboSummaryType.Location = new System.Drawing.Point(80, 126);
		cboSummaryType.Name = "cboSummaryType";
		cboSummaryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		cboSummaryType.Size = new System.Drawing.Size(123, 20);
		cboSummaryType.TabIndex = 112;
		lblCustomerTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		lblCustomerTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblCustomerTo.Location = new System.Drawing.Point(234, 77);
		lblCustomerTo.Name = "gcm";
		lblCustomerTo.Size = new System.Drawing.Size(34, 13);
		lblCustomerTo.TabIndex = 85;
		lblCustomerTo.Text = "To [ * ]";
		btnCustomerTo.Image = (System.Drawing.Image)componentResourceManager.GetObject("atyq.Image");
		btnCustomerTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		btnCustomerTo.Location = new System.Drawing.Point(397, 73);
		btnCustomerTo.Name = "btnEditBranchEnd";
		btnCustomerTo.Size = new System.Drawing.Size(26, 23);
		btnCustomerTo.TabIndex = 84;
		btnCustomerTo.Click += new System.EventHandler(btnCustomerTo_Click);
		lkpCustomerTo.Location = new System.Drawing.Point(271, 74);
		lkpCustomerTo.Name = "_fldBranchLookupFilterCodeEnd";
		lkpCustomerTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		lkpCustomerTo.Properties.NullText = string.Empty;
		lkpCustomerTo.Size = new System.Drawing.Size(123, 20);
		lkpCustomerTo.TabIndex = 83;
		btnCustomerFrom.Image = (System.Drawing.Image)componentResourceManager.GetObject("atys.Image");
		btnCustomerFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		btnCustomerFrom.Location = new System.Drawing.Point(206, 73);
		btnCustomerFrom.Name = "btnEditBranchStart";
		btnCustomerFrom.Size = new System.Drawing.Size(26, 23);
		btnCustomerFrom.TabIndex = 82;
		btnCustomerFrom.Click += new System.EventHandler(btnCustomerFrom_Click);
		lkpCustomerFrom.Location = new System.Drawing.Point(80, 74);
		lkpCustomerFrom.Name = "_fldBranchLookupFilterCodeStart";
		lkpCustomerFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		lkpCustomerFrom.Properties.NullText = string.Empty;
		lkpCustomerFrom.Size = new System.Drawing.Size(123, 20);
		lkpCustomerFrom.TabIndex = 81;
		lkpCustomerFrom.EditValueChanged += new System.EventHandler(lkpCustomerFrom_EditValueChanged);
		btnDocNoTo.Image = (System.Drawing.Image)componentResourceManager.GetObject("atyn.Image");
		btnDocNoTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		btnDocNoTo.Location = new System.Drawing.Point(397, 48);
		btnDocNoTo.Name = "btnEditPersonnelEnd";
		btnDocNoTo.Size = new System.Drawing.Size(26, 23);
		btnDocNoTo.TabIndex = 80;
		btnDocNoTo.Click += new System.EventHandler(btnDocNoTo_Click);
		lblDocNoTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		lblDocNoTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblDocNoTo.Location = new System.Drawing.Point(234, 52);
		lblDocNoTo.Name = "LabelControl2";
		lblDocNoTo.Size = new System.Drawing.Size(34, 13);
		lblDocNoTo.TabIndex = 79;
		lblDocNoTo.Text = "To [ * ]";
		btnDocNoFrom.Image = (System.Drawing.Image)componentResourceManager.GetObject("atym.Image");
		btnDocNoFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		btnDocNoFrom.Location = new System.Drawing.Point(206, 48);
		btnDocNoFrom.Name = "btnEditPersonnelStart";
		btnDocNoFrom.Size = new System.Drawing.Size(26, 23);
		btnDocNoFrom.TabIndex = 77;
		btnDocNoFrom.Click += new System.EventHandler(btnDocNoFrom_Click);
		txtDocNoFrom.Location = new System.Drawing.Point(80, 49);
		txtDocNoFrom.Name = "_fldPersonnelFilterStart";
		txtDocNoFrom.Size = new System.Drawing.Size(123, 20);
		txtDocNoFrom.TabIndex = 76;
		txtDocNoFrom.EditValueChanged += new System.EventHandler(txtDocNoFrom_EditValueChanged);
		lblDocNoFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblDocNoFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblDocNoFrom.Location = new System.Drawing.Point(7, 52);
		lblDocNoFrom.Name = "LabelControl7";
		lblDocNoFrom.Size = new System.Drawing.Size(70, 13);
		lblDocNoFrom.TabIndex = 75;
		lblDocNoFrom.Text = "Doc. Number";
		lblCustomerFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblCustomerFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblCustomerFrom.Location = new System.Drawing.Point(7, 78);
		lblCustomerFrom.Name = "LabelControl8";
		lblCustomerFrom.Size = new System.Drawing.Size(70, 13);
		lblCustomerFrom.TabIndex = 74;
		lblCustomerFrom.Text = "Doc. Number";
		dtpDateTo.EditValue = null;
		dtpDateTo.Location = new System.Drawing.Point(271, 24);
		dtpDateTo.Name = "txtDateTimeEnd";
		dtpDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		dtpDateTo.Properties.ValidateOnEnterKey = true;
		dtpDateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		dtpDateTo.Size = new System.Drawing.Size(123, 20);
		dtpDateTo.TabIndex = 71;
		dtpDateFrom.EditValue = null;
		dtpDateFrom.Location = new System.Drawing.Point(80, 24);
		dtpDateFrom.Name = "txtDateTimeStart";
		dtpDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		dtpDateFrom.Properties.ValidateOnEnterKey = true;
		dtpDateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		dtpDateFrom.Size = new System.Drawing.Size(123, 20);
		dtpDateFrom.TabIndex = 70;
		lblDateFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblDateFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblDateFrom.Location = new System.Drawing.Point(7, 27);
		lblDateFrom.Name = "LabelControl9";
		lblDateFrom.Size = new System.Drawing.Size(70, 13);
		lblDateFrom.TabIndex = 72;
		lblDateFrom.Text = "From [ Date ]";
		lblDateTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		lblDateTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblDateTo.Location = new System.Drawing.Point(234, 27);
		lblDateTo.Name = "daatt";
		lblDateTo.Size = new System.Drawing.Size(34, 13);
		lblDateTo.TabIndex = 73;
		lblDateTo.Text = "To [ * ]";
		imageCollection.ImageSize = new System.Drawing.Size(32, 32);
		imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("atyx.ImageStream");
		imageCollection.Images.SetKeyName(0, "SaveExcel_1041_32x32.png");
		btnGenerate.Image = (System.Drawing.Image)componentResourceManager.GetObject("atza.Image");
		btnGenerate.Location = new System.Drawing.Point(470, 20);
		btnGenerate.Name = "btnOk";
		btnGenerate.Size = new System.Drawing.Size(135, 24);
		btnGenerate.TabIndex = 75;
		btnGenerate.Text = "Generate Excel";
		btnGenerate.Click += new System.EventHandler(btnGenerate_Click);
		btnClose.Image = (System.Drawing.Image)componentResourceManager.GetObject("atzb.Image");
		btnClose.Location = new System.Drawing.Point(470, 201);
		btnClose.Name = "btnCancel";
		btnClose.Size = new System.Drawing.Size(135, 24);
		btnClose.TabIndex = 76;
		btnClose.Text = "Close";
		btnClose.Click += new System.EventHandler(btnClose_Click);
		btnOpenTemplate.Appearance.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		btnOpenTemplate.Appearance.Options.UseFont = true;
		btnOpenTemplate.Image = (System.Drawing.Image)componentResourceManager.GetObject("atzc.Image");
		btnOpenTemplate.Location = new System.Drawing.Point(470, 50);
		btnOpenTemplate.Name = "btnExcelFileApp";
		btnOpenTemplate.Size = new System.Drawing.Size(135, 25);
		btnOpenTemplate.TabIndex = 77;
		btnOpenTemplate.Text = "Generate Excel";
		btnOpenTemplate.Visible = false;
		btnOpenTemplate.Click += new System.EventHandler(btnOpenTemplate_Click);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(617, 249);
		Controls.Add(btnOpenTemplate);
		Controls.Add(btnGenerate);
		Controls.Add(btnClose);
		Controls.Add(grpInformation);
		Name = "BrabeTecSummary";
		Text = "Collection Summary Report";
		Load += new System.EventHandler(ReportExportForm3_Load);
		((System.ComponentModel.ISupportInitialize)txtDocNoTo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)cboAgent.Properties).EndInit();
		grpInformation.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)cboDateType.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)chkCashOnly.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)cboGrouping.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)cboSummaryType.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)lkpCustomerTo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)lkpCustomerFrom.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtDocNoFrom.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)dtpDateTo.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)dtpDateTo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)dtpDateFrom.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)dtpDateFrom.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
		ResumeLayout(false);
	}
}
