using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;

public sealed class ReportExportForm : DevExpress.XtraEditors.XtraForm
{
	private QueryRunner queryRunner;
	private PriceCalculator3 priceCalculator;
	private AppDataService appDataService;
	private System.Data.DataTable reportTable;
	private string rekapNo;
	private System.ComponentModel.IContainer components = null;
	private DevExpress.XtraEditors.LabelControl labelLocation;
	private DevExpress.XtraEditors.ComboBoxEdit listLocation;
	private DevExpress.XtraEditors.ComboBoxEdit listTransType;
	private DevExpress.XtraEditors.LabelControl labelTransType;
	private DevExpress.XtraEditors.SimpleButton btnProcess;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private DevExpress.XtraEditors.SimpleButton btnSetup;
	private DevExpress.Utils.ImageCollection imageCollection1;
	private DevExpress.XtraGrid.GridControl gridDetil;
	private DevExpress.XtraGrid.Views.Grid.GridView gvwDetil;
	private DevExpress.XtraGrid.Columns.GridColumn colCOMPANY;
	private DevExpress.XtraGrid.Columns.GridColumn colLOCATION_NOTE;
	private DevExpress.XtraGrid.Columns.GridColumn colTRANSFER_DATE;
	private DevExpress.XtraGrid.Columns.GridColumn colTRANSACTION_GROUP;
	private DevExpress.XtraGrid.Columns.GridColumn colSUPPLIER_NAME;
	private DevExpress.XtraGrid.Columns.GridColumn colCUSTOMER_NAME;
	private DevExpress.XtraGrid.Columns.GridColumn colSALESMAN_NAME;
	private DevExpress.XtraGrid.Columns.GridColumn colCASH_PAY_OUT;
	private DevExpress.XtraGrid.Columns.GridColumn colVALUE_DEBET;
	private DevExpress.XtraGrid.Columns.GridColumn colVALUE_CREDIT;
	private DevExpress.XtraGrid.Columns.GridColumn colVALUE_DUE;
	private DevExpress.XtraGrid.Columns.GridColumn colVALUE_CHEQUE;
	private DevExpress.XtraEditors.SimpleButton btnValidasi;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteNO_URUT;
	private DevExpress.XtraGrid.Columns.GridColumn colNo;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
	private DevExpress.XtraEditors.RadioGroup rgpCompany;
	private DevExpress.XtraEditors.RadioGroup rgpOutlet;
	private DevExpress.XtraEditors.LabelControl labelAmount;
	private DevExpress.XtraEditors.SpinEdit spnNoAmount;
	private UserSettings2 userSettings = new UserSettings2();
	private string templateExtension = string.Empty;
	private string templateFolder = string.Empty;
	
	public ReportExportForm(string atRekapNo)
	{
		InitializeComponent();
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		appDataService = new AppDataService(ConfigValues.Session);
		userSettings.Load();
		rekapNo = atRekapNo;
	}
	
	private void ReportExportForm_Load(object sender, System.EventArgs e)
	{
		InitializeForm();
	}
	
	private void LoadDetail()
	{
		queryRunner = new QueryRunner(ConfigValues.Session);
		queryRunner.SetSql(StringTable.Get(1114735974));
		queryRunner.AddParameter(StringTable.Get(1114735336), (object)rekapNo);
		System.Data.DataTable table = null;
		queryRunner.FillTable(StringTable.Get(1114684547), ref table, true);
		string unit, itemCode;
		decimal price;
		price = 0;
		unit = string.Empty;
		itemCode = string.Empty;
		
		foreach (System.Data.DataRow row in table.Rows)
		{
			itemCode = ValueConverter.ToStringValue(row[StringTable.Get(1114663214)]);
			unit = ValueConverter.ToStringValue(row[StringTable.Get(1114663403)]);
			price = priceCalculator.GetPrice(itemCode, string.Empty, unit, 1, AppSettings.PriceLevel, 1);
			row[StringTable.Get(1114666594)] = price;
		}
		
		gridDetil.DataSource = table;
	}
	
	private void InitializeForm()
	{
		templateExtension = StringTable.Get(1114666931);
		templateFolder = StringTable.Get(1114665706);
		listTransType.Properties.Items.Clear();
		listTransType.Properties.Items.Add(StringTable.Get(1114663675));
		listTransType.Properties.Items.Add(StringTable.Get(1114663625));
		UpdateMode();
		ValueConverter.FormatIntegerColumn(colCASH_PAY_OUT);
		ValueConverter.FormatDecimalColumn(colCUSTOMER_NAME);
		ValueConverter.FormatNumericEdit(riteNO_URUT);
		rgpCompany.EditValue = StringTable.Get(1114680445);
		rgpOutlet.EditValue = StringTable.Get(1114666542);
		rgpOutlet.Visible = false;
		listLocation.EditValue = AppSettings.LabelTemplate;
		listTransType.EditValue = AppSettings.LabelCodeType;
		rgpCompany.EditValue = AppSettings.LabelMode;
		rgpOutlet.EditValue = AppSettings.LabelPriceType;
		LoadDetail();
		CreateReportTable();
	}
	
	private void SaveSetup()
	{
		AppSettings.LabelTemplate = listLocation.EditValue.ToString();
		AppSettings.LabelCodeType = listTransType.EditValue.ToString();
		AppSettings.LabelMode = rgpCompany.EditValue.ToString();
		AppSettings.LabelPriceType = rgpOutlet.EditValue.ToString();
		userSettings.Clear();
		userSettings.SetValue(StringTable.Get(1114735333), AppSettings.LabelTemplate);
		userSettings.SetValue(StringTable.Get(1114735246), AppSettings.LabelCodeType);
		userSettings.SetValue(StringTable.Get(1114735285), AppSettings.LabelMode);
		userSettings.SetValue(StringTable.Get(1114735452), AppSettings.LabelPriceType);
		int result;
		result = userSettings.Save();

		if(result==0)
		{
			MessageBox.Show(StringTable.Get(1114690238), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else
		{
			MessageBox.Show(StringTable.Get(1114690399), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
	
	private void LoadTemplates()
	{
		string folder;
		string[] files;
		folder = System.Windows.Forms.Application.StartupPath + templateFolder;
		
		try
		{
			files = Directory.GetFiles(folder, StringTable.Get(1114672993) + templateExtension);
		}
		catch (System.Exception ex)
		{
			MessageBox.Show(StringTable.Get(1114666373) + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}
		
		listLocation.Properties.Items.Clear();
		
		foreach (string file in files)
		{
			listLocation.Properties.Items.Add(System.IO.Path.GetFileNameWithoutExtension(file));
		}
		
		listLocation.SelectedIndex = 0;
	}
	
	private void ExportItems(bool atPending)
	{
		string code, itemCode, barcode, itemName, unit, attribute1, attribute2, attribute3, extra1, extra2, note;
		decimal price, priceValue;
		price = 0;
		priceValue = 0;
		int copies = 0;
		itemName = string.Empty;
		unit = string.Empty;
		code = string.Empty;
		note = string.Empty;
		attribute2 = string.Empty;
		attribute1 = string.Empty;
		extra1 = string.Empty;
		extra2 = string.Empty;
		attribute3 = string.Empty;
		itemCode = string.Empty;
		barcode = string.Empty;
		System.Data.DataTable table = (System.Data.DataTable)gridDetil.DataSource;
		ReportBuilder2 builder = new ReportBuilder2();
		builder.ClearSummaryRows();
		
		if (atPending)
		{
			builder.ValidateExportFile();
		}

		foreach (System.Data.DataRow row in table.Rows)
		{
			if (listTransType.EditValue.ToString().Equals(StringTable.Get(1114663675)))
			{
				code = ValueConverter.ToStringValue(row[StringTable.Get(1114663214)]);
			}
			else
			{
				code = ValueConverter.ToStringValue(row[StringTable.Get(1114663370)]);
			}

			itemCode = ValueConverter.ToStringValue(row[StringTable.Get(1114663214)]);
			barcode = ValueConverter.ToStringValue(row[StringTable.Get(1114663370)]);
			itemName = ValueConverter.ToStringValue(row[StringTable.Get(1114663420)]);
			unit = ValueConverter.ToStringValue(row[StringTable.Get(1114663403)]);
			attribute1 = ValueConverter.ToStringValue(row[StringTable.Get(1114676363)]);
			attribute2 = ValueConverter.ToStringValue(row[StringTable.Get(1114663320)]);
			attribute3 = ValueConverter.ToStringValue(row[StringTable.Get(1114663316)]);
			extra1 = ValueConverter.ToStringValue(row[StringTable.Get(1114735428)]);
			extra2 = ValueConverter.ToStringValue(row[StringTable.Get(1114735476)]);
			note = ValueConverter.ToStringValue(row[StringTable.Get(1114680024)]);
			price = ValueConverter.ToDecimalValue(row[StringTable.Get(1114666594)]);
			priceValue = Math.Round(ValueConverter.ToDecimalValue(row[StringTable.Get(1114666534)]), AppSettings.DecimalPlaces);
			copies = ValueConverter.ToIntValue(row[StringTable.Get(1114679962)]);

			if (atPending)
			{
				builder.ExportRecord(barcode, itemCode, code, itemName, unit, attribute1, attribute2, attribute3, extra1, extra2, note, appDataService.BuildCodeFromChars(System.Convert.ToString(priceValue)), string.Empty, StringTable.Get(1114663330), price, copies);
			}
			else
			{
				builder.AddSummaryRows(barcode, itemCode, code, itemName, unit, attribute1, attribute2, attribute3, extra1, extra2, note, appDataService.BuildCodeFromChars(System.Convert.ToString(priceValue)), string.Empty, StringTable.Get(1114663330), price, copies);
			}
		}
		
		builder.BindSummaryTable();

		if (atPending)
		{
			ReportBuilder2.OpenTemplateFile();
		}
		else
		{
			System.Data.DataSet data = builder.GetDataSet();
			string template = listLocation.EditValue.ToString();
			ControlBinder.ShowPreviewWindow(System.Windows.Forms.Application.StartupPath + templateFolder + StringTable.Get(1114673164) + template + templateExtension, data);
		}
	}
	
	private void CreateReportTable()
	{
		reportTable = null;
		reportTable = new System.Data.DataTable(StringTable.Get(1114663782));
		reportTable.Columns.Add(StringTable.Get(1114663675));
		reportTable.Columns.Add(StringTable.Get(1114663625));
		reportTable.Columns.Add(StringTable.Get(1114645252));
		reportTable.Columns.Add(StringTable.Get(1114663655));
		reportTable.Columns.Add(StringTable.Get(1114700248));
		reportTable.Columns.Add(StringTable.Get(1114663572));
		reportTable.Columns.Add(StringTable.Get(1114663552));
		reportTable.Columns.Add(StringTable.Get(1114663688));
		reportTable.Columns.Add(StringTable.Get(1114663686));
		reportTable.Columns.Add(StringTable.Get(1114663732));
		reportTable.Columns.Add(StringTable.Get(1114663714));
		reportTable.Columns.Add(StringTable.Get(1114663888));
		reportTable.Columns.Add(StringTable.Get(1114663878));
		reportTable.Columns.Add(StringTable.Get(1114663916));
		reportTable.Columns.Add(StringTable.Get(1114663826));
		reportTable.Columns.Add(StringTable.Get(1114663774));
		reportTable.Columns.Add(StringTable.Get(1114663034), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114663031), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114663012), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114662929), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114662926), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114662972), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114662954), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114663128), typeof(decimal));
		reportTable.Columns.Add(StringTable.Get(1114686122));
		reportTable.Columns.Add(StringTable.Get(1114698715), typeof(int));
	}
	
	private void ExportDetail(bool atPending)
	{
		System.Data.DataRow newRow;
		string itemCode = string.Empty;
		string barcode = string.Empty;
		string itemName = string.Empty;
		string unit = string.Empty;
		string note = string.Empty;
		string attribute2 = string.Empty;
		string attribute1 = string.Empty;
		string attribute3;
		decimal price;
		string priceType, query;
		System.Data.DataTable table;
		ReportBuilder2 builder;
		string text1 = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		string text6 = string.Empty;
		string text7 = string.Empty;
		string text8 = string.Empty;
		int index;
		decimal value1, value2, value3, value4, value5, value6, value7, value8;
		value1 = 0;
		value2 = 0;
		value3 = 0;
		value4 = 0;
		price = 0;
		value5 = 0;
		value6 = 0;
		value7 = 0;
		value8 = 0;
		attribute3 = string.Empty;
		query = string.Empty;
		string tableName = StringTable.Get(1114665182);
		table = (System.Data.DataTable)gridDetil.DataSource;
		priceType = rgpOutlet.EditValue.ToString();
		queryRunner = new QueryRunner(ConfigValues.Session);
		System.Data.DataSet data;
		int copies;
		string template;

		foreach (System.Data.DataRow gridRow in table.Rows)
		{
			itemCode = ValueConverter.ToStringValue(gridRow[StringTable.Get(1114663214)]);
			barcode = ValueConverter.ToStringValue(gridRow[StringTable.Get(1114663370)]);
			unit = ValueConverter.ToStringValue(gridRow[StringTable.Get(1114663403)]);
			
			if (priceType == StringTable.Get(1114666542))
			{
				query = StringTable.Get(1114735460) + BuildPriceQuery();
			}
			else if (priceType == StringTable.Get(1114674986))
			{
				query = StringTable.Get(1114734621) + BuildPriceQuery();
			}
			else if (priceType == StringTable.Get(1114675122))
			{
				query = StringTable.Get(1114734949) + BuildPriceQuery() + StringTable.Get(1114668202);
			}
			else if (priceType == StringTable.Get(1114675074))
			{
				query = StringTable.Get(1114738337) + BuildPriceQuery() + StringTable.Get(1114667036);
			}

			queryRunner.SetSql(query);
			queryRunner.AddParameter(StringTable.Get(1114667153), (object)itemCode);
			queryRunner.AddParameter(StringTable.Get(1114667137), (object)barcode);
			queryRunner.AddParameter(StringTable.Get(1114667169), (object)unit);
			table = null;
			queryRunner.FillTable(tableName, ref table, true);
			queryRunner = null;
			queryRunner = new QueryRunner(ConfigValues.Session);
			
			if (priceType == StringTable.Get(1114666542))
			{
				foreach (System.Data.DataRow priceRow in table.Rows)
				{
					barcode = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663370)]);
					itemCode = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663214)]);
					itemName = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663420)]);
					attribute1 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114676363)]);
					attribute2 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663320)]);
					attribute3 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663316)]);
					price = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114666534)]);
					note = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114680024)]);
					unit = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663403)]);
					newRow = reportTable.NewRow();
					newRow[StringTable.Get(1114663625)] = barcode;
					newRow[StringTable.Get(1114663675)] = itemCode;
					newRow[StringTable.Get(1114645252)] = itemName;
					newRow[StringTable.Get(1114700248)] = attribute1;
					newRow[StringTable.Get(1114663572)] = attribute2;
					newRow[StringTable.Get(1114663552)] = attribute3;
					newRow[StringTable.Get(1114663655)] = unit;
					newRow[StringTable.Get(1114663688)] = string.Empty;
					newRow[StringTable.Get(1114663686)] = string.Empty;
					newRow[StringTable.Get(1114663732)] = string.Empty;
					newRow[StringTable.Get(1114663714)] = string.Empty;
					newRow[StringTable.Get(1114663774)] = price;
					newRow[StringTable.Get(1114663034)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663034)]);
					newRow[StringTable.Get(1114663031)] = 0;
					newRow[StringTable.Get(1114663012)] = 0;
					newRow[StringTable.Get(1114662929)] = 0;
					newRow[StringTable.Get(1114686122)] = note;
					newRow[StringTable.Get(1114698715)] = spnNoAmount.Value;
					reportTable.Rows.Add(newRow);
				}
			}
			else if (priceType == StringTable.Get(1114674986))
			{
				foreach (System.Data.DataRow priceRow in table.Rows)
				{
					string gridItemCode = ValueConverter.ToStringValue(gridRow[StringTable.Get(1114663214)]);
					query = StringTable.Get(1114738125);
					queryRunner.SetSql(query);
					queryRunner.AddParameter(StringTable.Get(1114667153), (object)gridItemCode);
					System.Data.DataTable unitTable = null;
					queryRunner.FillTable(tableName, ref unitTable, true);
					barcode = string.Empty;
					itemCode = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663214)]);
					itemName = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663420)]);
					attribute1 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114676363)]);
					attribute2 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663320)]);
					attribute3 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663316)]);
					price = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114666534)]);
					note = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114680024)]);
					newRow = reportTable.NewRow();
					newRow[StringTable.Get(1114663625)] = StringTable.Get(1114737365);
					newRow[StringTable.Get(1114663675)] = itemCode;
					newRow[StringTable.Get(1114645252)] = itemName;
					newRow[StringTable.Get(1114700248)] = attribute1;
					newRow[StringTable.Get(1114663572)] = attribute2;
					newRow[StringTable.Get(1114663552)] = attribute3;
					newRow[StringTable.Get(1114663688)] = string.Empty;
					newRow[StringTable.Get(1114663686)] = string.Empty;
					newRow[StringTable.Get(1114663732)] = string.Empty;
					newRow[StringTable.Get(1114663714)] = string.Empty;
					newRow[StringTable.Get(1114663888)] = string.Empty;
					newRow[StringTable.Get(1114663878)] = string.Empty;
					newRow[StringTable.Get(1114663916)] = string.Empty;
					newRow[StringTable.Get(1114663826)] = string.Empty;
					newRow[StringTable.Get(1114663774)] = price;
					newRow[StringTable.Get(1114663034)] = 0;
					newRow[StringTable.Get(1114663031)] = 0;
					newRow[StringTable.Get(1114663012)] = 0;
					newRow[StringTable.Get(1114662929)] = 0;
					newRow[StringTable.Get(1114686122)] = note;
					newRow[StringTable.Get(1114698715)] = spnNoAmount.Value;
					index = 1;
					
					foreach (System.Data.DataRow unitRow in unitTable.Rows)
					{
						newRow[StringTable.Get(1114737392) + index.ToString()] = ValueConverter.ToStringValue(unitRow[StringTable.Get(1114663370)]);
						newRow[StringTable.Get(1114663655) + index.ToString()] = ValueConverter.ToStringValue(unitRow[StringTable.Get(1114663403)]);
						newRow[StringTable.Get(1114663786) + index.ToString()] = ValueConverter.ToDecimalValue(unitRow[StringTable.Get(1114737381)]);
						
						if (index == 4)
						{
							break;
						}

						index++;
					}

					reportTable.Rows.Add(newRow);
				}
			}
			else if (priceType == StringTable.Get(1114675122))
			{
				foreach (System.Data.DataRow priceRow in table.Rows)
				{
					barcode = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663370)]);
					itemCode = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663214)]);
					itemName = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663420)]);
					attribute1 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114676363)]);
					attribute2 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663320)]);
					attribute3 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663316)]);
					unit = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663403)]);
					price = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114666534)]);
					note = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114680024)]);
					newRow = reportTable.NewRow();
					newRow[StringTable.Get(1114663625)] = barcode;
					newRow[StringTable.Get(1114663675)] = itemCode;
					newRow[StringTable.Get(1114645252)] = itemName;
					newRow[StringTable.Get(1114700248)] = attribute1;
					newRow[StringTable.Get(1114663572)] = attribute2;
					newRow[StringTable.Get(1114663552)] = attribute3;
					newRow[StringTable.Get(1114663655)] = unit;
					newRow[StringTable.Get(1114663688)] = string.Empty;
					newRow[StringTable.Get(1114663686)] = string.Empty;
					newRow[StringTable.Get(1114663732)] = string.Empty;
					newRow[StringTable.Get(1114663714)] = string.Empty;
					newRow[StringTable.Get(1114663774)] = price;
					newRow[StringTable.Get(1114663034)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663034)]);
					newRow[StringTable.Get(1114663031)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663031)]);
					newRow[StringTable.Get(1114663012)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663012)]);
					newRow[StringTable.Get(1114662929)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114662929)]);
					newRow[StringTable.Get(1114686122)] = note;
					newRow[StringTable.Get(1114698715)] = spnNoAmount.Value;
					reportTable.Rows.Add(newRow);
				}
			}
			else if (priceType == StringTable.Get(1114675074))
			{
				foreach (System.Data.DataRow priceRow in table.Rows)
				{
					barcode = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663370)]);
					itemCode = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663214)]);
					itemName = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663420)]);
					attribute1 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114676363)]);
					attribute2 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663320)]);
					attribute3 = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663316)]);
					unit = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114663403)]);
					price = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114666534)]);
					note = ValueConverter.ToStringValue(priceRow[StringTable.Get(1114680024)]);
					newRow = reportTable.NewRow();
					newRow[StringTable.Get(1114663625)] = barcode;
					newRow[StringTable.Get(1114663675)] = itemCode;
					newRow[StringTable.Get(1114645252)] = itemName;
					newRow[StringTable.Get(1114700248)] = attribute1;
					newRow[StringTable.Get(1114663572)] = attribute2;
					newRow[StringTable.Get(1114663552)] = attribute3;
					newRow[StringTable.Get(1114663655)] = unit;
					newRow[StringTable.Get(1114663688)] = string.Empty;
					newRow[StringTable.Get(1114663686)] = string.Empty;
					newRow[StringTable.Get(1114663732)] = string.Empty;
					newRow[StringTable.Get(1114663714)] = string.Empty;
					newRow[StringTable.Get(1114663774)] = price;
					newRow[StringTable.Get(1114663034)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663034)]);
					newRow[StringTable.Get(1114663031)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663031)]);
					newRow[StringTable.Get(1114663012)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663012)]);
					newRow[StringTable.Get(1114662929)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114662929)]);
					newRow[StringTable.Get(1114662926)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114662926)]);
					newRow[StringTable.Get(1114662972)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114662972)]);
					newRow[StringTable.Get(1114662954)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114662954)]);
					newRow[StringTable.Get(1114663128)] = ValueConverter.ToDecimalValue(priceRow[StringTable.Get(1114663128)]);
					newRow[StringTable.Get(1114686122)] = note;
					newRow[StringTable.Get(1114698715)] = spnNoAmount.Value;
					reportTable.Rows.Add(newRow);
				}
			}
		}

		builder = new ReportBuilder2();
		builder.ClearDetailRows();
			
		if (atPending)
		{
			builder.ValidateExportFile();
		}
		
		foreach (System.Data.DataRow row in reportTable.Rows)
		{
			copies = ValueConverter.ToIntValue(row[StringTable.Get(1114698715)]);
			barcode = ValueConverter.ToStringValue(row[StringTable.Get(1114663625)]);
			itemCode = ValueConverter.ToStringValue(row[StringTable.Get(1114663675)]);
			itemName = ValueConverter.ToStringValue(row[StringTable.Get(1114645252)]);
			unit = ValueConverter.ToStringValue(row[StringTable.Get(1114663655)]);
			note = ValueConverter.ToStringValue(row[StringTable.Get(1114686122)]);
			attribute2 = ValueConverter.ToStringValue(row[StringTable.Get(1114663572)]);
			attribute1 = ValueConverter.ToStringValue(row[StringTable.Get(1114700248)]);
			attribute3 = ValueConverter.ToStringValue(row[StringTable.Get(1114663552)]);
			price = Math.Round(ValueConverter.ToDecimalValue(row[StringTable.Get(1114663774)]), AppSettings.DecimalPlaces);
			value1 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114663034)]);
			value2 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114663031)]);
			value3 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114663012)]);
			value4 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114662929)]);
			text1 = ValueConverter.ToStringValue(row[StringTable.Get(1114663688)]);
			text2 = ValueConverter.ToStringValue(row[StringTable.Get(1114663686)]);
			text3 = ValueConverter.ToStringValue(row[StringTable.Get(1114663732)]);
			text4 = ValueConverter.ToStringValue(row[StringTable.Get(1114663714)]);
			text5 = ValueConverter.ToStringValue(row[StringTable.Get(1114663888)]);
			text6 = ValueConverter.ToStringValue(row[StringTable.Get(1114663878)]);
			text7 = ValueConverter.ToStringValue(row[StringTable.Get(1114663916)]);
			text8 = ValueConverter.ToStringValue(row[StringTable.Get(1114663826)]);
			value5 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114662926)]);
			value6 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114662972)]);
			value7 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114662954)]);
			value8 = ValueConverter.ToDecimalValue(row[StringTable.Get(1114663128)]);
			
			if (atPending)
			{
				builder.ExportDetailRecord(barcode, itemCode, itemName, unit, attribute1, attribute2, attribute3, note, text1, text2, text3, text4, appDataService.BuildCodeFromChars(System.Convert.ToString(price)), string.Empty, string.Empty, string.Empty, string.Empty, StringTable.Get(1114663330), value1, value2, value3, value4, text5, text6, text7, text8, copies, value5, value6, value7, value8);
			}
			else
			{
				builder.AddDetailRows(barcode, itemCode, itemName, unit, attribute1, attribute2, attribute3, note, text1, text2, text3, text4, appDataService.BuildCodeFromChars(System.Convert.ToString(price)), string.Empty, string.Empty, string.Empty, string.Empty, StringTable.Get(1114663330), value1, value2, value3, value4, text5, text6, text7, text8, copies, value5, value6, value7, value8);
			}
		}
		
		builder.BindDetailTable();
		data = new System.Data.DataSet();
		data = builder.GetDataSet();
		
		if (atPending)
		{
			ReportBuilder2.OpenTemplateFile();
		}
		else
		{
			template = listLocation.EditValue.ToString();
			ControlBinder.ShowPreviewWindow(System.Windows.Forms.Application.StartupPath + templateFolder + StringTable.Get(1114673164) + template + templateExtension, data);
		}
	}
	
	private string BuildPriceQuery()
	{
		string priceType;
		string where = string.Empty;
		string result = string.Empty;
		string fields = string.Empty;
		string select = string.Empty;
		priceType = rgpOutlet.EditValue.ToString();
		select = select + StringTable.Get(1114737301);

		if (priceType == StringTable.Get(1114665635) || priceType == StringTable.Get(1114666542))
		{
			fields = fields + StringTable.Get(1114665820);
		}
		else if (priceType != StringTable.Get(1114674986))
		{
			fields = fields + StringTable.Get(1114665931);
		}

		where = select + fields;
		where = where.Trim();
		where = where.Substring(0, where.Length - 3);
		result = StringTable.Get(1114665876) + where + StringTable.Get(1114665857);

		if (priceType == StringTable.Get(1114674986) || priceType == StringTable.Get(1114666542) || priceType == StringTable.Get(1114675074) || priceType == StringTable.Get(1114675122))
		{
			if (priceType == StringTable.Get(1114665635) || priceType == StringTable.Get(1114666542))
			{
				result = result + StringTable.Get(1114665915);
			}
			else
			{
				result = result + StringTable.Get(1114665042);
			}
		}

		return result;
	}
	
	private void btnProcess_Click(object sender, System.EventArgs e)
	{
		if (rgpCompany.EditValue.ToString().Equals(StringTable.Get(1114680445)))
		{
			ExportItems(false);
		}
		else if (rgpCompany.EditValue.ToString().Equals(StringTable.Get(1114674242)))
		{
			ExportDetail(false);
			reportTable.Rows.Clear();
		}
	}
	
	private void btnSetup_Click(object sender, System.EventArgs e)
	{
		SaveSetup();
	}
	
	private void btnValidasi_Click(object sender, System.EventArgs e)
	{
		if (rgpCompany.EditValue.ToString().Equals(StringTable.Get(1114680445)))
		{
			ExportItems(true);
		}
		else if (rgpCompany.EditValue.ToString().Equals(StringTable.Get(1114674242)))
		{
			ExportDetail(true);
			reportTable.Rows.Clear();
		}
	}
	
	private void UpdateMode()
	{
		if (rgpCompany.EditValue.ToString().Equals(StringTable.Get(1114680445)))
		{
			labelLocation.Visible = true;
			listLocation.Visible = true;
			labelTransType.Visible = true;
			listTransType.Visible = true;
			btnSetup.Visible = true;
			rgpOutlet.Visible = false;
			labelAmount.Visible = false;
			spnNoAmount.Visible = false;
			colCASH_PAY_OUT.Visible = true;
			colCUSTOMER_NAME.Visible = true;
			templateFolder = StringTable.Get(1114665706);
		}
		else if (rgpCompany.EditValue.ToString().Equals(StringTable.Get(1114674242)))
		{
			labelLocation.Visible = true;
			listLocation.Visible = true;
			labelTransType.Visible = false;
			listTransType.Visible = false;
			btnSetup.Visible = true;
			rgpOutlet.Visible = true;
			labelAmount.Visible = true;
			spnNoAmount.Visible = true;
			colCASH_PAY_OUT.Visible = false;
			colCUSTOMER_NAME.Visible = false;
			templateFolder = StringTable.Get(1114665625);
		}

		LoadTemplates();
	}
	
	private void rgpCompany_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		UpdateMode();
	}
	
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportExportForm));
		this.labelLocation = new DevExpress.XtraEditors.LabelControl();
		this.listLocation = new DevExpress.XtraEditors.ComboBoxEdit();
		this.listTransType = new DevExpress.XtraEditors.ComboBoxEdit();
		this.labelTransType = new DevExpress.XtraEditors.LabelControl();
		this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.btnSetup = new DevExpress.XtraEditors.SimpleButton();
		this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
		this.gridDetil = new DevExpress.XtraGrid.GridControl();
		this.gvwDetil = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.colNo = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colCOMPANY = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colTRANSFER_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colLOCATION_NOTE = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colTRANSACTION_GROUP = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colCASH_PAY_OUT = new DevExpress.XtraGrid.Columns.GridColumn();
		this.riteNO_URUT = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.colSALESMAN_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colCUSTOMER_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colSUPPLIER_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colVALUE_DEBET = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colVALUE_CREDIT = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colVALUE_DUE = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colVALUE_CHEQUE = new DevExpress.XtraGrid.Columns.GridColumn();
		this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
		this.btnValidasi = new DevExpress.XtraEditors.SimpleButton();
		this.rgpCompany = new DevExpress.XtraEditors.RadioGroup();
		this.rgpOutlet = new DevExpress.XtraEditors.RadioGroup();
		this.labelAmount = new DevExpress.XtraEditors.LabelControl();
		this.spnNoAmount = new DevExpress.XtraEditors.SpinEdit();
		((System.ComponentModel.ISupportInitialize)(this.listLocation.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.listTransType.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridDetil)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gvwDetil)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.riteNO_URUT)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rgpCompany.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rgpOutlet.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spnNoAmount.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// labelLocation
		// 
		this.labelLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labelLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelLocation.Location = new System.Drawing.Point(281, 10);
		this.labelLocation.Name = StringTable.Get(1114676483);
		this.labelLocation.Size = new System.Drawing.Size(106, 13);
		this.labelLocation.TabIndex = 7;
		this.labelLocation.Text = StringTable.Get(1114737327);
		// 
		// listLocation
		// 
		this.listLocation.Location = new System.Drawing.Point(399, 9);
		this.listLocation.Name = StringTable.Get(1114737494);
		this.listLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.listLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.listLocation.Size = new System.Drawing.Size(123, 20);
		this.listLocation.TabIndex = 8;
		// 
		// listTransType
		// 
		this.listTransType.Location = new System.Drawing.Point(399, 35);
		this.listTransType.Name = StringTable.Get(1114667516);
		this.listTransType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.listTransType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.listTransType.Size = new System.Drawing.Size(123, 20);
		this.listTransType.TabIndex = 10;
		// 
		// labelTransType
		// 
		this.labelTransType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labelTransType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelTransType.Location = new System.Drawing.Point(281, 36);
		this.labelTransType.Name = StringTable.Get(1114676699);
		this.labelTransType.Size = new System.Drawing.Size(106, 13);
		this.labelTransType.TabIndex = 9;
		this.labelTransType.Text = StringTable.Get(1114667403);
		// 
		// btnProcess
		// 
		this.btnProcess.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnProcess.Appearance.Options.UseFont = true;
		this.btnProcess.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686724))));
		this.btnProcess.Location = new System.Drawing.Point(244, 334);
		this.btnProcess.Name = StringTable.Get(1114686761);
		this.btnProcess.Size = new System.Drawing.Size(144, 30);
		this.btnProcess.TabIndex = 13;
		this.btnProcess.Text = StringTable.Get(1114735863);
		this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
		this.btnCancel.Location = new System.Drawing.Point(570, 334);
		this.btnCancel.Name = StringTable.Get(1114686969);
		this.btnCancel.Size = new System.Drawing.Size(78, 30);
		this.btnCancel.TabIndex = 14;
		this.btnCancel.Text = StringTable.Get(1114686952);
		// 
		// btnSetup
		// 
		this.btnSetup.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114737476))));
		this.btnSetup.Location = new System.Drawing.Point(530, 7);
		this.btnSetup.Name = StringTable.Get(1114737512);
		this.btnSetup.Size = new System.Drawing.Size(118, 24);
		this.btnSetup.TabIndex = 16;
		this.btnSetup.Text = StringTable.Get(1114737510);
		this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
		// 
		// imageCollection1
		// 
		this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(1114677190))));
		// 
		// gridDetil
		// 
		this.gridDetil.Location = new System.Drawing.Point(16, 85);
		this.gridDetil.MainView = this.gvwDetil;
		this.gridDetil.Name = StringTable.Get(1114686157);
		this.gridDetil.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.riteNO_URUT});
		this.gridDetil.Size = new System.Drawing.Size(632, 243);
		this.gridDetil.TabIndex = 17;
		this.gridDetil.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvwDetil});
		// 
		// gvwDetil
		// 
		this.gvwDetil.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colNo,
        this.colCOMPANY,
        this.colTRANSFER_DATE,
        this.colLOCATION_NOTE,
        this.colTRANSACTION_GROUP,
        this.colCASH_PAY_OUT,
        this.colSALESMAN_NAME,
        this.colCUSTOMER_NAME,
        this.colSUPPLIER_NAME,
        this.colVALUE_DEBET,
        this.colVALUE_CREDIT,
        this.colVALUE_DUE,
        this.colVALUE_CHEQUE,
        this.gridColumn1});
		this.gvwDetil.GridControl = this.gridDetil;
		this.gvwDetil.Name = StringTable.Get(1114686202);
		this.gvwDetil.OptionsNavigation.AutoMoveRowFocus = false;
		this.gvwDetil.OptionsNavigation.UseTabKey = false;
		this.gvwDetil.OptionsSelection.MultiSelect = true;
		this.gvwDetil.OptionsView.ShowGroupPanel = false;
		// 
		// colNo
		// 
		this.colNo.AppearanceHeader.Options.UseTextOptions = true;
		this.colNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colNo.Caption = StringTable.Get(1114640960);
		this.colNo.FieldName = StringTable.Get(1114737419);
		this.colNo.Name = StringTable.Get(1114641017);
		this.colNo.OptionsColumn.AllowEdit = false;
		this.colNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colNo.OptionsColumn.ReadOnly = true;
		this.colNo.OptionsFilter.AllowAutoFilter = false;
		this.colNo.OptionsFilter.AllowFilter = false;
		this.colNo.Visible = true;
		this.colNo.VisibleIndex = 0;
		this.colNo.Width = 35;
		// 
		// colCOMPANY
		// 
		this.colCOMPANY.AppearanceHeader.Options.UseTextOptions = true;
		this.colCOMPANY.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colCOMPANY.Caption = StringTable.Get(1114737465);
		this.colCOMPANY.FieldName = StringTable.Get(1114663214);
		this.colCOMPANY.Name = StringTable.Get(1114737449);
		this.colCOMPANY.OptionsColumn.AllowEdit = false;
		this.colCOMPANY.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colCOMPANY.OptionsColumn.ReadOnly = true;
		this.colCOMPANY.OptionsFilter.AllowAutoFilter = false;
		this.colCOMPANY.OptionsFilter.AllowFilter = false;
		this.colCOMPANY.Visible = true;
		this.colCOMPANY.VisibleIndex = 1;
		this.colCOMPANY.Width = 74;
		// 
		// colTRANSFER_DATE
		// 
		this.colTRANSFER_DATE.AppearanceHeader.Options.UseTextOptions = true;
		this.colTRANSFER_DATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colTRANSFER_DATE.Caption = StringTable.Get(1114735976);
		this.colTRANSFER_DATE.FieldName = StringTable.Get(1114663370);
		this.colTRANSFER_DATE.Name = StringTable.Get(1114737630);
		this.colTRANSFER_DATE.OptionsColumn.AllowEdit = false;
		this.colTRANSFER_DATE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colTRANSFER_DATE.OptionsColumn.ReadOnly = true;
		this.colTRANSFER_DATE.OptionsFilter.AllowAutoFilter = false;
		this.colTRANSFER_DATE.OptionsFilter.AllowFilter = false;
		this.colTRANSFER_DATE.Visible = true;
		this.colTRANSFER_DATE.VisibleIndex = 2;
		this.colTRANSFER_DATE.Width = 70;
		// 
		// colLOCATION_NOTE
		// 
		this.colLOCATION_NOTE.AppearanceHeader.Options.UseTextOptions = true;
		this.colLOCATION_NOTE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colLOCATION_NOTE.Caption = StringTable.Get(1114686122);
		this.colLOCATION_NOTE.FieldName = StringTable.Get(1114663420);
		this.colLOCATION_NOTE.Name = StringTable.Get(1114643526);
		this.colLOCATION_NOTE.OptionsColumn.AllowEdit = false;
		this.colLOCATION_NOTE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colLOCATION_NOTE.OptionsColumn.ReadOnly = true;
		this.colLOCATION_NOTE.OptionsFilter.AllowAutoFilter = false;
		this.colLOCATION_NOTE.OptionsFilter.AllowFilter = false;
		this.colLOCATION_NOTE.Visible = true;
		this.colLOCATION_NOTE.VisibleIndex = 3;
		this.colLOCATION_NOTE.Width = 151;
		// 
		// colTRANSACTION_GROUP
		// 
		this.colTRANSACTION_GROUP.AppearanceHeader.Options.UseTextOptions = true;
		this.colTRANSACTION_GROUP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colTRANSACTION_GROUP.Caption = StringTable.Get(1114663572);
		this.colTRANSACTION_GROUP.FieldName = StringTable.Get(1114663320);
		this.colTRANSACTION_GROUP.Name = StringTable.Get(1114737602);
		this.colTRANSACTION_GROUP.OptionsColumn.AllowEdit = false;
		this.colTRANSACTION_GROUP.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colTRANSACTION_GROUP.OptionsColumn.ReadOnly = true;
		this.colTRANSACTION_GROUP.OptionsFilter.AllowAutoFilter = false;
		this.colTRANSACTION_GROUP.OptionsFilter.AllowFilter = false;
		this.colTRANSACTION_GROUP.Visible = true;
		this.colTRANSACTION_GROUP.VisibleIndex = 4;
		this.colTRANSACTION_GROUP.Width = 62;
		// 
		// colCASH_PAY_OUT
		// 
		this.colCASH_PAY_OUT.AppearanceHeader.Options.UseTextOptions = true;
		this.colCASH_PAY_OUT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colCASH_PAY_OUT.Caption = StringTable.Get(1114698715);
		this.colCASH_PAY_OUT.ColumnEdit = this.riteNO_URUT;
		this.colCASH_PAY_OUT.DisplayFormat.FormatString = StringTable.Get(1114674954);
		this.colCASH_PAY_OUT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.colCASH_PAY_OUT.FieldName = StringTable.Get(1114679962);
		this.colCASH_PAY_OUT.Name = StringTable.Get(1114737652);
		this.colCASH_PAY_OUT.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colCASH_PAY_OUT.OptionsFilter.AllowAutoFilter = false;
		this.colCASH_PAY_OUT.OptionsFilter.AllowFilter = false;
		this.colCASH_PAY_OUT.Visible = true;
		this.colCASH_PAY_OUT.VisibleIndex = 5;
		this.colCASH_PAY_OUT.Width = 49;
		// 
		// riteNO_URUT
		// 
		this.riteNO_URUT.AutoHeight = false;
		this.riteNO_URUT.Name = StringTable.Get(1114737636);
		// 
		// colSALESMAN_NAME
		// 
		this.colSALESMAN_NAME.AppearanceHeader.Options.UseTextOptions = true;
		this.colSALESMAN_NAME.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colSALESMAN_NAME.Caption = StringTable.Get(1114663655);
		this.colSALESMAN_NAME.FieldName = StringTable.Get(1114663403);
		this.colSALESMAN_NAME.Name = StringTable.Get(1114737553);
		this.colSALESMAN_NAME.OptionsColumn.AllowEdit = false;
		this.colSALESMAN_NAME.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colSALESMAN_NAME.OptionsColumn.ReadOnly = true;
		this.colSALESMAN_NAME.OptionsFilter.AllowAutoFilter = false;
		this.colSALESMAN_NAME.OptionsFilter.AllowFilter = false;
		this.colSALESMAN_NAME.Visible = true;
		this.colSALESMAN_NAME.VisibleIndex = 6;
		this.colSALESMAN_NAME.Width = 35;
		// 
		// colCUSTOMER_NAME
		// 
		this.colCUSTOMER_NAME.AppearanceHeader.Options.UseTextOptions = true;
		this.colCUSTOMER_NAME.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colCUSTOMER_NAME.Caption = StringTable.Get(1114736399);
		this.colCUSTOMER_NAME.DisplayFormat.FormatString = StringTable.Get(1114674954);
		this.colCUSTOMER_NAME.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.colCUSTOMER_NAME.FieldName = StringTable.Get(1114666594);
		this.colCUSTOMER_NAME.Name = StringTable.Get(1114737540);
		this.colCUSTOMER_NAME.OptionsColumn.AllowEdit = false;
		this.colCUSTOMER_NAME.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.colCUSTOMER_NAME.OptionsColumn.ReadOnly = true;
		this.colCUSTOMER_NAME.OptionsFilter.AllowAutoFilter = false;
		this.colCUSTOMER_NAME.OptionsFilter.AllowFilter = false;
		this.colCUSTOMER_NAME.Visible = true;
		this.colCUSTOMER_NAME.VisibleIndex = 7;
		this.colCUSTOMER_NAME.Width = 98;
		// 
		// colSUPPLIER_NAME
		// 
		this.colSUPPLIER_NAME.Caption = StringTable.Get(1114700248);
		this.colSUPPLIER_NAME.FieldName = StringTable.Get(1114676363);
		this.colSUPPLIER_NAME.Name = StringTable.Get(1114737590);
		// 
		// colVALUE_DEBET
		// 
		this.colVALUE_DEBET.Caption = StringTable.Get(1114663552);
		this.colVALUE_DEBET.FieldName = StringTable.Get(1114663316);
		this.colVALUE_DEBET.Name = StringTable.Get(1114736728);
		// 
		// colVALUE_CREDIT
		// 
		this.colVALUE_CREDIT.Caption = StringTable.Get(1114686122);
		this.colVALUE_CREDIT.FieldName = StringTable.Get(1114680024);
		this.colVALUE_CREDIT.Name = StringTable.Get(1114736712);
		// 
		// colVALUE_DUE
		// 
		this.colVALUE_DUE.Caption = StringTable.Get(1114642658);
		this.colVALUE_DUE.FieldName = StringTable.Get(1114735428);
		this.colVALUE_DUE.Name = StringTable.Get(1114736764);
		// 
		// colVALUE_CHEQUE
		// 
		this.colVALUE_CHEQUE.Caption = StringTable.Get(1114736748);
		this.colVALUE_CHEQUE.FieldName = StringTable.Get(1114735476);
		this.colVALUE_CHEQUE.Name = StringTable.Get(1114736670);
		this.colVALUE_CHEQUE.OptionsColumn.AllowEdit = false;
		this.colVALUE_CHEQUE.OptionsColumn.ReadOnly = true;
		this.colVALUE_CHEQUE.Visible = true;
		this.colVALUE_CHEQUE.VisibleIndex = 8;
		// 
		// gridColumn1
		// 
		this.gridColumn1.Caption = StringTable.Get(1114736413);
		this.gridColumn1.FieldName = StringTable.Get(1114666534);
		this.gridColumn1.Name = StringTable.Get(1114736641);
		// 
		// btnValidasi
		// 
		this.btnValidasi.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnValidasi.Appearance.Options.UseFont = true;
		this.btnValidasi.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114736680))));
		this.btnValidasi.Location = new System.Drawing.Point(394, 334);
		this.btnValidasi.Name = StringTable.Get(1114736854);
		this.btnValidasi.Size = new System.Drawing.Size(170, 30);
		this.btnValidasi.TabIndex = 18;
		this.btnValidasi.Text = StringTable.Get(1114736894);
		this.btnValidasi.Click += new System.EventHandler(this.btnValidasi_Click);
		// 
		// rgpCompany
		// 
		this.rgpCompany.EditValue = StringTable.Get(1114680445);
		this.rgpCompany.Location = new System.Drawing.Point(16, 7);
		this.rgpCompany.Name = StringTable.Get(1114736147);
		this.rgpCompany.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.rgpCompany.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.rgpCompany.Properties.Appearance.Options.UseBackColor = true;
		this.rgpCompany.Properties.Appearance.Options.UseFont = true;
		this.rgpCompany.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.rgpCompany.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114680445), StringTable.Get(1114736793)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674242), StringTable.Get(1114736827))});
		this.rgpCompany.Size = new System.Drawing.Size(267, 61);
		this.rgpCompany.TabIndex = 19;
		this.rgpCompany.SelectedIndexChanged += new System.EventHandler(this.rgpCompany_SelectedIndexChanged);
		// 
		// rgpOutlet
		// 
		this.rgpOutlet.EditValue = StringTable.Get(1114666542);
		this.rgpOutlet.Location = new System.Drawing.Point(289, 56);
		this.rgpOutlet.Name = StringTable.Get(1114736620);
		this.rgpOutlet.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.rgpOutlet.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.rgpOutlet.Properties.Appearance.Options.UseBackColor = true;
		this.rgpOutlet.Properties.Appearance.Options.UseFont = true;
		this.rgpOutlet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.rgpOutlet.Properties.Columns = 5;
		this.rgpOutlet.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114666542), StringTable.Get(1114736541)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674986), StringTable.Get(1114663655)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114675074), StringTable.Get(1114698715)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114675122), StringTable.Get(1114736526))});
		this.rgpOutlet.Size = new System.Drawing.Size(359, 25);
		this.rgpOutlet.TabIndex = 20;
		// 
		// labelAmount
		// 
		this.labelAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labelAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelAmount.Location = new System.Drawing.Point(287, 37);
		this.labelAmount.Name = StringTable.Get(1114685431);
		this.labelAmount.Size = new System.Drawing.Size(100, 13);
		this.labelAmount.TabIndex = 21;
		this.labelAmount.Text = StringTable.Get(1114736250);
		// 
		// spnNoAmount
		// 
		this.spnNoAmount.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
		this.spnNoAmount.Location = new System.Drawing.Point(399, 35);
		this.spnNoAmount.Name = StringTable.Get(1114736225);
		this.spnNoAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
		this.spnNoAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114642796);
		this.spnNoAmount.Properties.Mask.EditMask = StringTable.Get(1114642796);
		this.spnNoAmount.Properties.MaxLength = 4;
		this.spnNoAmount.Properties.MaxValue = new decimal(new int[] {
        9999,
        0,
        0,
        0});
		this.spnNoAmount.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
		this.spnNoAmount.Size = new System.Drawing.Size(66, 20);
		this.spnNoAmount.TabIndex = 22;
		// 
		// ReportExportForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(660, 377);
		this.Controls.Add(this.labelAmount);
		this.Controls.Add(this.spnNoAmount);
		this.Controls.Add(this.rgpOutlet);
		this.Controls.Add(this.rgpCompany);
		this.Controls.Add(this.btnValidasi);
		this.Controls.Add(this.gridDetil);
		this.Controls.Add(this.btnSetup);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnProcess);
		this.Controls.Add(this.listTransType);
		this.Controls.Add(this.labelTransType);
		this.Controls.Add(this.listLocation);
		this.Controls.Add(this.labelLocation);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(1114736987);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.Get(1114736965);
		this.Load += new System.EventHandler(this.ReportExportForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.listLocation.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.listTransType.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridDetil)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gvwDetil)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.riteNO_URUT)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rgpCompany.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rgpOutlet.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spnNoAmount.Properties)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
