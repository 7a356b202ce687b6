/*
 * Lists report layout files found under the application startup path and fills the selected one
 * with data, either to preview it or to export it to a template. The sgFinancialReportType radio
 * group picks one of four report types. mpalletteLaporanJenis then swaps the visible input panels,
 * sets listFolder and reloads the file list through mRefreshListReportF, which searches with
 * fileExtension. The display button and the export button use the same four-way dispatch to
 * lCallRefNeraca, mQueryJenisLaporan, lCallRefLabaRugi or lCallRefPerubahanModal, passing false or
 * true. Each of these builds a DataSet through ReportBuilder2 or QueryRunner. The tables laaResult
 * and loMasterSel are created empty at load and are replaced only through mbtnEditData. All setup
 * runs from the Load event, and fileExtension has to be set before the first list refresh.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Digunakan untuk membuat pengatur layout report.
/// </summary>
/// 
/// <remarks>
/// Digunakan untuk membuat pengatur layout report.
/// </remarks>
public sealed class DocumentManagerForm : DevExpress.XtraEditors.XtraForm
{
	#region Variable Required
	/// <summary>
	/// A new instance replaces this one at the start of each mQueryJenisLaporan call, so the
	/// parameters added for one query are not added again to the same object on the next run.
	/// </summary>
	private QueryRunner datasetFunc; 				// dataset function terhubung dengan report

	/// <summary>
	/// Performs the account lookups: LoadItemFieldsByCode when Enter is pressed in teAccCode, and
	/// LookupItemFull or LookupItemFullSummary in lCallRefNeraca; both callers treat a returned 0
	/// or 1 as a hit.
	/// </summary>
	private ItemLookup2 globalFunc; 				// global function

	/// <summary>
	/// Used only by lCallRefNeraca, to price the looked-up account in AppSettings.LocalCurrency
	/// once the lookup has succeeded.
	/// </summary>
	private PriceCalculator3 calculateFunc;

	/// <summary>
	/// Fills the crIRA, seRef, seClass and crClassCode combos, and turns each rounded amount string
	/// into the text stored in report rows through BuildCodeFromChars.
	/// </summary>
	private AppDataService lormConvert;

	/// <summary>
	/// Set in mInitialize from AppSettings.ReportViewerKind. It is appended to the list search
	/// pattern and to every report path built here, so the listed names and the files opened or
	/// deleted later share one extension.
	/// </summary>
	private string fileExtension = string.Empty;	// berkas extensi

	/// <summary>
	/// Set by mpalletteLaporanJenis: the first and third report types use one folder value, and the
	/// second and fourth use the other. It is concatenated straight onto Application.StartupPath
	/// and is also handed to FileSelectorDialog.
	/// </summary>
	private string listFolder = string.Empty;		// letak berkas report

	/// <summary>
	/// Source rows for lCallRefLabaRugi, one report line per row. It is created empty with 15
	/// columns: the column read into ldBudget is decimal, the column read into liLevel is int, and
	/// the rest are untyped strings.
	/// </summary>
	private DataTable laaResult;
	/// <summary>
	/// Source rows for lCallRefPerubahanModal, created empty with 30 columns. The eight columns
	/// read into ldRate1 to ldRate8 are decimal and the column read into liLevel is int. The rest,
	/// including the five amount columns, are strings that ValueConverter.ToDecimal parses at use.
	/// </summary>
	private DataTable loMasterSel;
	#endregion

	#region Controls
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Holds the layout file names without their extension. Every caller rebuilds the full path as
	/// StartupPath + listFolder + a fixed StringTable string + name + fileExtension.
	/// </summary>
	private DevExpress.XtraEditors.ImageListBoxControl lbeFReport;
	private DevExpress.Utils.ImageCollection imageCollection;
	private DevExpress.XtraEditors.SimpleButton btnFolder;
	private DevExpress.XtraEditors.SimpleButton btnReportOption;
	private DevExpress.XtraEditors.SimpleButton btnDisplayReport;
	private DevExpress.XtraEditors.PanelControl panelBottom;
	private System.Windows.Forms.Panel panelRight;
	private DevExpress.XtraEditors.SimpleButton btnClose;
	private DevExpress.XtraEditors.LabelControl labKolomAccCode;
	/// <summary>
	/// Chooses how lCallRefNeraca looks up the account. The first item added in mInitialize uses
	/// teAccCode directly and hides the class code controls. The other item requires a class code
	/// from crClassCode.
	/// </summary>
	private DevExpress.XtraEditors.ComboBoxEdit sbeAccCode;
	/// <summary>
	/// Its text drives the lookups and, through mJenisQuery, adds an account filter to the query.
	/// Enter triggers mWizLanguage, and blanking it clears teKlasifikasi.
	/// </summary>
	private DevExpress.XtraEditors.TextEdit teAccCode;
	private DevExpress.XtraEditors.SimpleButton ebBuatLayout;
	/// <summary>
	/// Read-only for the user. It is written by the lookups and the search dialog, and cleared when
	/// the account code goes blank or a lookup misses.
	/// </summary>
	private DevExpress.XtraEditors.TextEdit teKlasifikasi;
	private DevExpress.XtraEditors.LabelControl labAccCodeType;
	private DevExpress.XtraEditors.LabelControl raClassCode;
	/// <summary>
	/// Filled by lRefClassCode from the trimmed account code. Its text is the lookup key for
	/// LookupItemFull when the second sbeAccCode item is selected.
	/// </summary>
	private DevExpress.XtraEditors.ComboBoxEdit crClassCode;
	private DevExpress.XtraEditors.SimpleButton btnDelete;
	private DevExpress.XtraEditors.LabelControl labRowCount;
	/// <summary>
	/// The designer limits it to 1 through 9999 with a default of 10. lCallRefNeraca converts Value
	/// with Convert.ToInt32 and passes the result to ExportSummaryRow, so the default arrives as
	/// the int 10.
	/// </summary>
	private DevExpress.XtraEditors.SpinEdit seRowCount;
	private DevExpress.XtraEditors.LabelControl laLStatement;
	/// <summary>
	/// Its EditValue string selects the report type everywhere: the panel layout, listFolder, which
	/// build method runs and the mode string given to DataSyncService. The designer starts it on
	/// its first item.
	/// </summary>
	private DevExpress.XtraEditors.RadioGroup sgFinancialReportType;
	private DevExpress.XtraEditors.LabelControl labReportType;
	/// <summary>
	/// Panel holding the account-code mode, class code and row count inputs; mpalletteLaporanJenis
	/// shows it only for the first report type.
	/// </summary>
	private System.Windows.Forms.Panel scSkrollPageBS;
	/// <summary>
	/// Panel holding the reference, class, filter and group-option inputs read by mJenisQuery and
	/// mQueryJenisLaporan; it is visible only for the second report type.
	/// </summary>
	private System.Windows.Forms.Panel scSkrollPageInc;
	private DevExpress.XtraEditors.LabelControl labClass;
	private DevExpress.XtraEditors.ComboBoxEdit seClass;
	private DevExpress.XtraEditors.LabelControl labRef;
	private DevExpress.XtraEditors.ComboBoxEdit seRef;
	private System.Windows.Forms.Label labGroupOption;
	private DevExpress.XtraEditors.LabelControl labIRA;
	private DevExpress.XtraEditors.ComboBoxEdit crIRA;
	/// <summary>
	/// A SimpleButton whose Click opens the table editor in mbtnEditData. It is shown only for the
	/// third and fourth report types, whose build methods read laaResult and loMasterSel.
	/// </summary>
	private DevExpress.XtraEditors.SimpleButton plGroupOption;
	/// <summary>
	/// Selects which of four SQL bodies mQueryJenisLaporan uses and which formatted columns it
	/// fills. It also switches the filter column text chosen in mJenisQuery.
	/// </summary>
	private DevExpress.XtraEditors.RadioGroup rgGroupOption;
	/// <summary>
	/// Its Click runs mbtnEditReport, the export path, which passes true to the same build methods
	/// that the display button calls with false.
	/// </summary>
	private DevExpress.XtraEditors.SimpleButton btnExport;
	private DevExpress.XtraEditors.SimpleButton btnOpenReference;
	/// <summary>
	/// Arrange option read by every build method. The first value fills only the first amount slot,
	/// the second fills only the later slots, and any other value fills all of them; mInitialize
	/// forces index 0.
	/// </summary>
	private DevExpress.XtraEditors.RadioGroup sgArrangeReportBy;
	private DevExpress.XtraEditors.LabelControl labArrangeBy;
	#endregion

	#region Konstruktor Class
	/// <summary>
	/// Konstruktor Class
	/// </summary>
	/// 
	/// <remarks>
	/// Digunakan untuk inisialisasi objek-objek class
	/// </remarks>
	public DocumentManagerForm()
	{
		// Controls are created before the helper services below. Each service takes
		// ConfigValues.Session, and the form's data setup waits for the Load event, which calls
		// mInitialize.
		InitializeComponent();

		datasetFunc = new QueryRunner(ConfigValues.Session);
		globalFunc = new ItemLookup2(ConfigValues.Session);
		lormConvert = new AppDataService(ConfigValues.Session);
		calculateFunc = new PriceCalculator3(ConfigValues.Session);
	}
	#endregion

	/// <summary>
	/// Called from the Load event, and the order of steps matters. fileExtension is chosen first
	/// because mpalletteLaporanJenis ends in mRefreshListReportF, whose search pattern appends it.
	/// The tables exist before any button can use them. sbeAccCode gets its items before
	/// lSelectAccCode casts its EditValue to a string.
	/// </summary>
	private void mInitialize()
	{
		// Inisiasi fileExtension
		if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666901)))
		{
			// When ReportViewerKind matches neither value, fileExtension keeps its field
			// initializer value and the list search uses only the fixed prefix.
			fileExtension = StringTable.ains(1114666894);
		}
		else if (AppSettings.ReportViewerKind.Equals(StringTable.ains(1114666938)))
		{
			fileExtension = StringTable.ains(1114666931);
		}

		// initialize variable required
		initializeVariableRequired();

		// mengatur tampilan sesuai jenis laporan
		mpalletteLaporanJenis();

		// memanggil Items File Laporan Keuangan
		mRefreshListReportF();

		// Replaces the designer's EditValue so that the first arrange item is current from the
		// start.
		sgArrangeReportBy.SelectedIndex = 0;
		// The combo is cleared and then given exactly these two choices. The EditValue set next is
		// the value that makes lSelectAccCode hide the class code controls at start.
		sbeAccCode.Properties.Items.Clear();
		sbeAccCode.Properties.Items.Add(StringTable.ains(1114663675));
		sbeAccCode.Properties.Items.Add(StringTable.ains(1114663625));
		sbeAccCode.EditValue = StringTable.ains(1114663675);

		lSelectAccCode();

		laLStatement.Text = StringTable.ains(1114666927);

		// Each filter combo is filled and then blanked, so mJenisQuery adds no fragment for it
		// until the user picks a value.
		lormConvert.FillLfeCombo(crIRA);
		crIRA.EditValue = string.Empty;

		lormConvert.FillLfnCombo(seRef);
		seRef.EditValue = string.Empty;

		lormConvert.FillLfrCombo(seClass);
		seClass.EditValue = string.Empty;

		// btnReportOption, which runs lCallRefNasionalLuarNegeri, is disabled when list editing is
		// not allowed or when AppState is in the Posing license mode; either condition alone
		// disables it.
		if (!AppSettings.AllowReportListEdit)
		{
			btnReportOption.Enabled = false;
		}

		if (AppState.CurrentMode == AppState.LicenseLevel.Posing)
		{
			btnReportOption.Enabled = false;
		}
	}

	#region Initialize Variable Required
	/// <summary>
	/// Initialize Variable Required
	/// </summary>
	/// 
	/// <remarks>
	/// Function ini digunakan sebagai initialize variable yang akan digunakan pada Layout Report
	/// dan Ubah Layout.
	/// </remarks>
	private void initializeVariableRequired()
	{
		// initialize table
		laaResult = null;
		// Each call replaces the table with a new empty one. The column names are the keys
		// lCallRefLabaRugi reads by, so a name changed here must also be changed there.
		laaResult = new DataTable(StringTable.ains(1114664327));
		laaResult.Columns.Add(StringTable.ains(1114663625));
		laaResult.Columns.Add(StringTable.ains(1114663675));
		laaResult.Columns.Add(StringTable.ains(1114663658));
		laaResult.Columns.Add(StringTable.ains(1114645252));
		laaResult.Columns.Add(StringTable.ains(1114663655));
		laaResult.Columns.Add(StringTable.ains(1114700248));
		laaResult.Columns.Add(StringTable.ains(1114663572));
		laaResult.Columns.Add(StringTable.ains(1114663552));
		laaResult.Columns.Add(StringTable.ains(1114663610));
		laaResult.Columns.Add(StringTable.ains(1114663594));
		laaResult.Columns.Add(StringTable.ains(1114663774));
		laaResult.Columns.Add(StringTable.ains(1114663748));
		// The only decimal column in this table. lCallRefLabaRugi rounds it to
		// AppSettings.MoneyRoundingDecimals and also passes the rounded number unformatted to the
		// builder in every branch.
		laaResult.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
		laaResult.Columns.Add(StringTable.ains(1114686122));
		// Typed int and read into liLevel. Both tables end with this column and the untyped column
		// just before it, which the builders read into lsFormat.
		laaResult.Columns.Add(StringTable.ains(1114698715), typeof(int));

		loMasterSel = null;
		// Same replace-on-call rule as laaResult. lCallRefPerubahanModal reads these names, and
		// several of them repeat names used in laaResult, so both builders read those fields by
		// the same keys.
		loMasterSel = new DataTable(StringTable.ains(1114663782));
		loMasterSel.Columns.Add(StringTable.ains(1114663675));
		loMasterSel.Columns.Add(StringTable.ains(1114663625));
		loMasterSel.Columns.Add(StringTable.ains(1114645252));
		loMasterSel.Columns.Add(StringTable.ains(1114663655));
		loMasterSel.Columns.Add(StringTable.ains(1114700248));
		loMasterSel.Columns.Add(StringTable.ains(1114663572));
		loMasterSel.Columns.Add(StringTable.ains(1114663552));
		loMasterSel.Columns.Add(StringTable.ains(1114663688));
		loMasterSel.Columns.Add(StringTable.ains(1114663686));
		loMasterSel.Columns.Add(StringTable.ains(1114663732));
		loMasterSel.Columns.Add(StringTable.ains(1114663714));
		loMasterSel.Columns.Add(StringTable.ains(1114663888));
		loMasterSel.Columns.Add(StringTable.ains(1114663878));
		loMasterSel.Columns.Add(StringTable.ains(1114663916));
		loMasterSel.Columns.Add(StringTable.ains(1114663826));
		loMasterSel.Columns.Add(StringTable.ains(1114663774));
		loMasterSel.Columns.Add(StringTable.ains(1114663748));
		loMasterSel.Columns.Add(StringTable.ains(1114663864));
		loMasterSel.Columns.Add(StringTable.ains(1114663854));
		loMasterSel.Columns.Add(StringTable.ains(1114662996));
		// These eight decimal columns are read unrounded into ldRate1 to ldRate8, whereas the five
		// string amount columns are rounded before use.
		loMasterSel.Columns.Add(StringTable.ains(1114663034), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114663031), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114663012), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114662929), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114662926), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114662972), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114662954), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114663128), typeof(decimal));
		loMasterSel.Columns.Add(StringTable.ains(1114686122));
		loMasterSel.Columns.Add(StringTable.ains(1114698715), typeof(int));
	}
	#endregion

	#region Ref Items File Laporan Keuangan
	/// <summary>
	/// Ref Items File Laporan Keuangan
	/// </summary>
	/// 
	/// <remarks>
	/// Function ini digunakan untuk memanggil items file laporan keuangan
	/// </remarks>
	private void mRefreshListReportF()
	{
		// mendapatkan path items Laporan
		string lsimpanPath = System.Windows.Forms.Application.StartupPath + listFolder;

		// mendapatkan file pada items Laporan
		string[] filePaths;

		try
		{
			// The pattern is a fixed prefix followed by fileExtension, so only files with the
			// current extension are listed. If the folder is missing or unreadable, the warning
			// shows the exception text and the method returns before Clear, leaving the previous
			// list in place.
			filePaths = Directory.GetFiles(lsimpanPath, StringTable.ains(1114672993) + fileExtension);
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringTable.ains(1114666373) + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}

		// clear items sebelum di tambah items yang baru
		lbeFReport.Items.Clear();

		// menambahkan file items pada listbox
		foreach (string loFilePath in filePaths)
		{
			string loItemName = Path.GetFileNameWithoutExtension(loFilePath);
			// Stores the bare name with image index 0 from imageCollection.
			// Path.GetFileNameWithoutExtension strips only the last extension, so Q1.part.ext is
			// listed as Q1.part, and callers append fileExtension again.
			lbeFReport.Items.Add(loItemName, 0);
		}
	}
	#endregion

	#region Wizard Languange
	/// <summary>
	/// Wizard Languange
	/// </summary>
	/// 
	/// <remarks>
	/// Function ini digunakan untuk mencari data account code yang diketik
	/// dan mengisi klasifikasinya.
	/// </remarks>
	private void mWizLanguage()
	{
		// Looks up teAccCode.Text through LoadItemFieldsByCode. Every ref output starts empty or
		// zero, so a miss cannot leave values from an earlier call.
		int liIndicator;
		string lsStandar, lsCashtype, lsKlasifikasi, lsClassCode, lsClassName, lsOption;
		decimal liSequenceNumber;
		liSequenceNumber = 0;
		lsStandar = string.Empty;
		lsClassCode = string.Empty;
		lsCashtype = string.Empty;
		lsKlasifikasi = string.Empty;
		lsClassName = string.Empty;
		lsOption = string.Empty;

		string lsFormTitle;
		lsFormTitle = teAccCode.Text;

		liIndicator = globalFunc.LoadItemFieldsByCode(lsFormTitle, string.Empty, ref lsStandar, ref lsCashtype, ref lsKlasifikasi, ref lsClassCode, ref liSequenceNumber, ref lsClassName, ref lsOption);

		// An indicator of 0 or 1 counts as found: the code is replaced by lsStandar and the
		// classification is filled. Setting teAccCode.Text can fire mClearingAccCode before
		// teKlasifikasi is written, so the classification set on the next line survives even when
		// lsStandar is empty.
		if (liIndicator == 0 || liIndicator == 1)
		{
			teAccCode.Text = lsStandar;
			teKlasifikasi.Text = lsKlasifikasi;
		}
		else
		{
			// Any other indicator clears only the classification and leaves the typed code for the
			// user to correct.
			teKlasifikasi.Text = string.Empty;
		}

		// Refreshes the class code list for the account code, which may have been replaced just
		// above.
		lSelectAccCode();
	}
	#endregion

	#region Wizard Code Standar
	/// <summary>
	/// Wizard Code Standar
	/// </summary>
	/// 
	/// <remarks>
	/// Function ini digunakan untuk menampilkan atau menyembunyikan pilihan class code
	/// </remarks>
	private void lSelectAccCode()
	{
		// The cast EditValue must be a non-null string. The first sbeAccCode item hides the class
		// code controls; any other value shows them and refills crClassCode.
		if (((string)sbeAccCode.EditValue).ToString().Equals(StringTable.ains(1114663675)))
		{
			raClassCode.Visible = false;
			crClassCode.Visible = false;
		}
		else
		{
			raClassCode.Visible = true;
			crClassCode.Visible = true;

			lRefClassCode();
		}
	}
	#endregion

	#region Class Code Ref
	/// <summary>
	/// Class Code Ref
	/// </summary>
	/// 
	/// <remarks>
	/// Function ini digunakan untuk memanggil Class Code pada account code
	/// </remarks>
	private void lRefClassCode()
	{
		// With a blank account code the fill is skipped, so the combo keeps whatever items it
		// already had.
		if (teAccCode.Text.Trim().Equals(string.Empty))
		{
			return;
		}

		lormConvert.FillFromQueryBy(crClassCode, teAccCode.Text.Trim());
	}
	#endregion

	#region Reference method
	private void lCallRefNasionalLuarNegeri()
	{
		// Nothing happens when no layout file is selected.
		if (lbeFReport.SelectedIndex == -1)
		{
			return;
		}

		DataSet loAcc = new DataSet();

		ReportBuilder2 locall = new ReportBuilder2();

		// The form's tables are not read here. The first and third report types give the builder
		// summary rows and the other types detail rows, with the count 10 in either case.
		locall.FillSummaryRows(10);

		if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114680445)) || ((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674298)))
		{
			locall.FillSummaryRows(10);
		}
		else
		{
			locall.FillDetailRows(10);
		}

		loAcc = locall.GetDataSet();

		// mendapatkan file laporan yang akan di tampilkan
		string lssimpan = lbeFReport.SelectedItem.ToString();

		// Opens the file through ShowReportWindow, whereas the display path uses
		// ShowPreviewWindow; the path is built the same way in both.
		ControlBinder.ShowReportWindow(System.Windows.Forms.Application.StartupPath + listFolder + StringTable.ains(1114673164) + lssimpan + fileExtension, loAcc);
	}

	/// <summary>
	/// Builds the third report type from laaResult. With lberinama true, the rows go to
	/// ExportRecord after ValidateExportFile; the template then opens and the method returns
	/// without needing a selected layout. With false, the rows go to AddSummaryRows and the
	/// selected layout is previewed. An empty laaResult produces no rows.
	/// </summary>
	private void lCallRefLabaRugi(bool lberinama)
	{
		decimal ldBudget;
		ldBudget = 0;

		ReportBuilder2 locall;
		string lsArrange, lsAccCode, lsNo, lsName, lsType, lsDesc, lsFormat, lsGroup, lsHeader, lsClass, lsFooter;
		int liLevel;
		decimal ldValue;
		ldValue = 0;

		lsAccCode = string.Empty; lsNo = string.Empty; lsName = string.Empty; lsType = string.Empty; lsDesc = string.Empty;
		lsFormat = string.Empty; lsGroup = string.Empty; lsHeader = string.Empty; lsClass = string.Empty; lsFooter = string.Empty;

		DataSet loAcc = new DataSet();

		locall = new ReportBuilder2();

		// Read once before the loop, so every row uses the same arrange option.
		lsArrange = ((string)sgArrangeReportBy.EditValue).ToString();

		if (lberinama)
		{
			locall.ValidateExportFile();
		}

		locall.ClearSummaryRows();

		foreach (DataRow lodrRow in laaResult.Rows)
		{
			liLevel = ValueConverter.ToInt(lodrRow[StringTable.ains(1114698715)]);
			lsNo = ValueConverter.ToText(lodrRow[StringTable.ains(1114663625)]);
			lsAccCode = ValueConverter.ToText(lodrRow[StringTable.ains(1114663675)]);
			lsDesc = ValueConverter.ToText(lodrRow[StringTable.ains(1114663658)]);
			lsName = ValueConverter.ToText(lodrRow[StringTable.ains(1114645252)]);
			lsType = ValueConverter.ToText(lodrRow[StringTable.ains(1114663655)]);
			lsFormat = ValueConverter.ToText(lodrRow[StringTable.ains(1114686122)]);
			lsGroup = ValueConverter.ToText(lodrRow[StringTable.ains(1114663572)]);
			lsHeader = ValueConverter.ToText(lodrRow[StringTable.ains(1114700248)]);
			lsClass = ValueConverter.ToText(lodrRow[StringTable.ains(1114663610)]);
			lsFooter = ValueConverter.ToText(lodrRow[StringTable.ains(1114663552)]);
			// Amounts are rounded to AppSettings.MoneyRoundingDecimals decimals with Math.Round's default to-even
			// rule. With 2 decimals, 1234.565 becomes 1234.56 and 1234.575 becomes 1234.58.
			ldBudget = System.Math.Round(ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663786)]), AppSettings.MoneyRoundingDecimals);
			ldValue = System.Math.Round(ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663774)]), AppSettings.MoneyRoundingDecimals);

			// Both modes send the same arguments, and the arrange option decides which amount text
			// slot gets BuildCodeFromChars output and which gets an empty string. Example: under
			// the first option a value of 250.5 fills the value slot with
			// BuildCodeFromChars("250.5") in a dot-decimal culture, the budget slot stays empty,
			// and the rounded budget decimal is still passed.
			if (lberinama)
			{
				if (lsArrange == StringTable.ains(1114663330))
				{
					locall.ExportRecord(lsNo, lsAccCode, lsDesc, lsName, lsType, lsHeader, lsGroup, lsFooter, lsClass, string.Empty, lsFormat, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue)), string.Empty, lsArrange, ldBudget, liLevel);
				}
				else if (lsArrange == StringTable.ains(1114666588))
				{
					locall.ExportRecord(lsNo, lsAccCode, lsDesc, lsName, lsType, lsHeader, lsGroup, lsFooter, lsClass, string.Empty, lsFormat, string.Empty, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldBudget)), lsArrange, ldBudget, liLevel);
				}
				else
				{
					locall.ExportRecord(lsNo, lsAccCode, lsDesc, lsName, lsType, lsHeader, lsGroup, lsFooter, lsClass, string.Empty, lsFormat, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldBudget)), lsArrange, ldBudget, liLevel);
				}
			}
			else
			{
				if (lsArrange == StringTable.ains(1114663330))
				{
					locall.AddSummaryRows(lsNo, lsAccCode, lsDesc, lsName, lsType, lsHeader, lsGroup, lsFooter, lsClass, string.Empty, lsFormat, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue)), string.Empty, lsArrange, ldBudget, liLevel);
				}
				else if (lsArrange == StringTable.ains(1114666588))
				{
					locall.AddSummaryRows(lsNo, lsAccCode, lsDesc, lsName, lsType, lsHeader, lsGroup, lsFooter, lsClass, string.Empty, lsFormat, string.Empty, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldBudget)), lsArrange, ldBudget, liLevel);
				}
				else
				{
					locall.AddSummaryRows(lsNo, lsAccCode, lsDesc, lsName, lsType, lsHeader, lsGroup, lsFooter, lsClass, string.Empty, lsFormat, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldBudget)), lsArrange, ldBudget, liLevel);
				}
			}
		}

		// Binding happens after all rows are added, and GetDataSet is read only afterwards.
		locall.BindSummaryTable();

		loAcc = locall.GetDataSet();

		// Export mode ends here: the built DataSet is not previewed, and the static
		// OpenTemplateFile is called instead.
		if (lberinama)
		{
			ReportBuilder2.OpenTemplateFile();
			return;
		}

		// Display mode checks the selection only after building, so with no layout chosen the rows
		// are built and nothing is shown.
		if (lbeFReport.SelectedIndex == -1)
		{
			return;
		}

		// mendapatkan file laporan yang akan di tampilkan
		string lssimpan = lbeFReport.SelectedItem.ToString();

		ControlBinder.ShowPreviewWindow(System.Windows.Forms.Application.StartupPath + listFolder + StringTable.ains(1114673164) + lssimpan + fileExtension, loAcc);
	}

	/// <summary>
	/// Builds the fourth report type from loMasterSel. It follows the same export and display split
	/// as lCallRefLabaRugi, but with detail rows carrying five rounded amounts, eight unrounded
	/// rates, eight info texts and the level.
	/// </summary>
	private void lCallRefPerubahanModal(bool lberinama)
	{
		ReportBuilder2 locall;
		string lsArrange;
		string lsAccCode = string.Empty;
		string lsNo = string.Empty;
		string lsName = string.Empty;
		string lsType = string.Empty;
		string lsFormat = string.Empty;
		string lsGroup = string.Empty;
		string lsHeader = string.Empty;
		string lsInfo1 = string.Empty;
		string lsInfo2 = string.Empty;
		string lsInfo3 = string.Empty;
		string lsInfo4 = string.Empty;
		string lsInfo5 = string.Empty;
		string lsInfo6 = string.Empty;
		string lsInfo7 = string.Empty;
		string lsInfo8 = string.Empty;
		string lsFooter;
		decimal ldRate1, ldRate2, ldRate3, ldRate4, ldRate5, ldRate6, ldRate7, ldRate8;
		decimal ldValue1, ldValue2, ldValue3, ldValue4, ldValue5;
		int liLevel;

		ldRate1 = 0; ldRate2 = 0; ldRate3 = 0; ldRate4 = 0; ldRate5 = 0; ldRate6 = 0; ldRate7 = 0; ldRate8 = 0;
		ldValue1 = 0; ldValue2 = 0; ldValue3 = 0; ldValue4 = 0; ldValue5 = 0;
		lsFooter = string.Empty;

		DataSet loAcc = new DataSet();

		locall = new ReportBuilder2();

		lsArrange = ((string)sgArrangeReportBy.EditValue).ToString();

		if (lberinama)
		{
			locall.ValidateExportFile();
		}

		locall.ClearDetailRows();

		foreach (DataRow lodrRow in loMasterSel.Rows)
		{
			liLevel = ValueConverter.ToInt(lodrRow[StringTable.ains(1114698715)]);
			lsNo = ValueConverter.ToText(lodrRow[StringTable.ains(1114663625)]);
			lsAccCode = ValueConverter.ToText(lodrRow[StringTable.ains(1114663675)]);
			lsName = ValueConverter.ToText(lodrRow[StringTable.ains(1114645252)]);
			lsType = ValueConverter.ToText(lodrRow[StringTable.ains(1114663655)]);
			lsFormat = ValueConverter.ToText(lodrRow[StringTable.ains(1114686122)]);
			lsGroup = ValueConverter.ToText(lodrRow[StringTable.ains(1114663572)]);
			lsHeader = ValueConverter.ToText(lodrRow[StringTable.ains(1114700248)]);
			lsFooter = ValueConverter.ToText(lodrRow[StringTable.ains(1114663552)]);
			// Only the five amount columns are rounded to AppSettings.MoneyRoundingDecimals; the
			// rate columns read below keep full precision.
			ldValue1 = System.Math.Round(ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663774)]), AppSettings.MoneyRoundingDecimals);
			ldValue2 = System.Math.Round(ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663748)]), AppSettings.MoneyRoundingDecimals);
			ldValue3 = System.Math.Round(ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663864)]), AppSettings.MoneyRoundingDecimals);
			ldValue4 = System.Math.Round(ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663854)]), AppSettings.MoneyRoundingDecimals);
			ldValue5 = System.Math.Round(ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114662996)]), AppSettings.MoneyRoundingDecimals);
			ldRate1 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663034)]);
			ldRate2 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663031)]);
			ldRate3 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663012)]);
			ldRate4 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114662929)]);
			lsInfo1 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663688)]);
			lsInfo2 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663686)]);
			lsInfo3 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663732)]);
			lsInfo4 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663714)]);
			lsInfo5 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663888)]);
			lsInfo6 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663878)]);
			lsInfo7 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663916)]);
			lsInfo8 = ValueConverter.ToText(lodrRow[StringTable.ains(1114663826)]);
			ldRate5 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114662926)]);
			ldRate6 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114662972)]);
			ldRate7 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114662954)]);
			ldRate8 = ValueConverter.ToDecimal(lodrRow[StringTable.ains(1114663128)]);

			// The first arrange option fills only the first amount slot. The second leaves the
			// first slot empty and fills the other four. Any other value fills all five. Example:
			// a row with amounts 10, 20, 30, 40 and 50 under the second option passes an empty
			// string, then the formatted 20, 30, 40 and 50.
			if (lberinama)
			{
				if (lsArrange == StringTable.ains(1114663330))
				{
					locall.ExportDetailRecord(lsNo, lsAccCode, lsName, lsType, lsHeader, lsGroup, lsFooter, lsFormat, lsInfo1, lsInfo2, lsInfo3, lsInfo4, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue1)), string.Empty, string.Empty, string.Empty, string.Empty, lsArrange, ldRate1, ldRate2, ldRate3, ldRate4, lsInfo5, lsInfo6, lsInfo7, lsInfo8, liLevel, ldRate5, ldRate6, ldRate7, ldRate8);
				}
				else if (lsArrange == StringTable.ains(1114666588))
				{
					locall.ExportDetailRecord(lsNo, lsAccCode, lsName, lsType, lsHeader, lsGroup, lsFooter, lsFormat, lsInfo1, lsInfo2, lsInfo3, lsInfo4, string.Empty, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue2)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue3)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue4)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue5)), lsArrange, ldRate1, ldRate2, ldRate3, ldRate4, lsInfo5, lsInfo6, lsInfo7, lsInfo8, liLevel, ldRate5, ldRate6, ldRate7, ldRate8);
				}
				else
				{
					locall.ExportDetailRecord(lsNo, lsAccCode, lsName, lsType, lsHeader, lsGroup, lsFooter, lsFormat, lsInfo1, lsInfo2, lsInfo3, lsInfo4, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue1)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue2)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue3)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue4)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue5)), lsArrange, ldRate1, ldRate2, ldRate3, ldRate4, lsInfo5, lsInfo6, lsInfo7, lsInfo8, liLevel, ldRate5, ldRate6, ldRate7, ldRate8);
				}
			}
			else
			{
				if (lsArrange == StringTable.ains(1114663330))
				{
					locall.AddDetailRows(lsNo, lsAccCode, lsName, lsType, lsHeader, lsGroup, lsFooter, lsFormat, lsInfo1, lsInfo2, lsInfo3, lsInfo4, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue1)), string.Empty, string.Empty, string.Empty, string.Empty, lsArrange, ldRate1, ldRate2, ldRate3, ldRate4, lsInfo5, lsInfo6, lsInfo7, lsInfo8, liLevel, ldRate5, ldRate6, ldRate7, ldRate8);
				}
				else if (lsArrange == StringTable.ains(1114666588))
				{
					locall.AddDetailRows(lsNo, lsAccCode, lsName, lsType, lsHeader, lsGroup, lsFooter, lsFormat, lsInfo1, lsInfo2, lsInfo3, lsInfo4, string.Empty, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue2)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue3)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue4)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue5)), lsArrange, ldRate1, ldRate2, ldRate3, ldRate4, lsInfo5, lsInfo6, lsInfo7, lsInfo8, liLevel, ldRate5, ldRate6, ldRate7, ldRate8);
				}
				else
				{
					locall.AddDetailRows(lsNo, lsAccCode, lsName, lsType, lsHeader, lsGroup, lsFooter, lsFormat, lsInfo1, lsInfo2, lsInfo3, lsInfo4, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue1)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue2)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue3)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue4)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldValue5)), lsArrange, ldRate1, ldRate2, ldRate3, ldRate4, lsInfo5, lsInfo6, lsInfo7, lsInfo8, liLevel, ldRate5, ldRate6, ldRate7, ldRate8);
				}
			}
		}

		// Pairs with ClearDetailRows and the AddDetailRows calls above; the summary-table calls
		// are not used on this path.
		locall.BindDetailTable();

		loAcc = locall.GetDataSet();

		if (lberinama)
		{
			ReportBuilder2.OpenTemplateFile();
			return;
		}

		if (lbeFReport.SelectedIndex == -1)
		{
			return;
		}

		string lssimpan = lbeFReport.SelectedItem.ToString();

		ControlBinder.ShowPreviewWindow(System.Windows.Forms.Application.StartupPath + listFolder + StringTable.ains(1114673164) + lssimpan + fileExtension, loAcc);
	}

	/// <summary>
	/// Builds the first report type from a single account taken from the inputs, not from the
	/// form's tables. It returns at once when no layout file is selected, even in export mode. It
	/// stops with a warning and moves focus when the account code is blank, or the class code is
	/// blank in class code mode.
	/// </summary>
	private void lCallRefNeraca(bool lberinama)
	{
		if (lbeFReport.SelectedIndex == -1)
		{
			return;
		}

		string lsCode, lsAccCode, lsClassCode, lsArrange;
		decimal ldValue;
		string lsKlasifikasi;
		int liIndicator;
		ReportBuilder2 locall;
		string lsAccName, lsOption, lsInfo2, lsInfo1, lsInfo4, lsInfo3;
		DataSet loAcc = new DataSet();
		ldValue = 0;
		decimal ldFirst;
		ldFirst = 0;
		decimal ldLast;
		ldLast = 0;
		lsAccCode = string.Empty;
		lsAccName = string.Empty;
		lsKlasifikasi = string.Empty;
		lsClassCode = string.Empty;
		string lssimpan;
		string lsClassName = string.Empty;
		string lsCashType = string.Empty;
		lsCode = string.Empty;
		lsOption = string.Empty;
		lsInfo2 = string.Empty;
		lsInfo1 = string.Empty;
		lsInfo4 = string.Empty;
		lsInfo3 = string.Empty;

		lsArrange = ((string)sgArrangeReportBy.EditValue).ToString();

		if (teAccCode.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(StringTable.ains(1114665545), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			teAccCode.Focus();
			return;
		}

		// Starts at -1, so the pricing step below runs only when a lookup actually reports 0 or 1.
		liIndicator = -1;

		// In account mode the typed code goes to LookupItemFullSummary; otherwise the class code
		// text goes to LookupItemFull. lsCode keeps whichever key was used and is passed on to
		// ExportSummaryRow.
		if (((string)sbeAccCode.EditValue).ToString().Equals(StringTable.ains(1114663675)))
		{
			lsCode = teAccCode.Text;
			liIndicator = globalFunc.LookupItemFullSummary(lsCode, ref lsAccCode, ref lsAccName, ref lsKlasifikasi, ref lsClassCode, ref ldValue, ref lsCashType, ref lsClassName, ref lsOption, ref lsInfo1, ref lsInfo2, ref lsInfo3, ref lsInfo4);
		}
		else
		{
			lsCode = crClassCode.Text;

			if (crClassCode.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show(StringTable.ains(1114665577), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				crClassCode.Focus();
				return;
			}

			liIndicator = globalFunc.LookupItemFull(lsCode, ref lsAccCode, ref lsAccName, ref lsKlasifikasi, ref lsClassCode, ref ldValue, ref lsCashType, ref lsClassName, ref lsOption, ref lsInfo1, ref lsInfo2, ref lsInfo3, ref lsInfo4);
		}

		// On a hit, the inputs are overwritten with the found account and classification, ldValue
		// becomes the GetItemPrice result, and ldFirst and ldLast hold rounded prices. On a miss,
		// ldFirst and ldLast stay 0, so the filled slots get BuildCodeFromChars("0"), while
		// ldValue keeps whatever the lookup wrote through ref.
		if (liIndicator == 0 || liIndicator == 1)
		{
			teAccCode.Text = lsAccCode;
			teKlasifikasi.Text = lsKlasifikasi;

			ldValue = calculateFunc.GetItemPrice(lsAccCode, string.Empty, lsClassCode, decimal.One, AppSettings.LocalCurrency, decimal.One);
			ldFirst = System.Math.Round(calculateFunc.GetUnitPriceInCurrency(lsAccCode, lsClassCode, AppSettings.LocalCurrency, decimal.One), AppSettings.MoneyRoundingDecimals);
			ldLast = System.Math.Round(ldValue, AppSettings.MoneyRoundingDecimals);
		}

		locall = new ReportBuilder2();

		// The arrange option picks which of the two amount slots is filled, as in the other
		// builders. Unlike them, one builder method serves both modes and receives seRowCount and
		// lberinama itself.
		if (lsArrange == StringTable.ains(1114663330))
		{
			locall.ExportSummaryRow(lsAccName, lsAccCode, lsCode, lsKlasifikasi, lsClassCode, lsInfo1, lsInfo2, lsInfo3, lsInfo4, lsOption, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldFirst)), string.Empty, lsArrange, ldValue, System.Convert.ToInt32(seRowCount.Value), lberinama);
		}
		else if (lsArrange == StringTable.ains(1114666588))
		{
			locall.ExportSummaryRow(lsAccName, lsAccCode, lsCode, lsKlasifikasi, lsClassCode, lsInfo1, lsInfo2, lsInfo3, lsInfo4, lsOption, string.Empty, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldLast)), lsArrange, ldValue, System.Convert.ToInt32(seRowCount.Value), lberinama);
		}
		else
		{
			locall.ExportSummaryRow(lsAccName, lsAccCode, lsCode, lsKlasifikasi, lsClassCode, lsInfo1, lsInfo2, lsInfo3, lsInfo4, lsOption, lormConvert.BuildCodeFromChars(System.Convert.ToString(ldFirst)), lormConvert.BuildCodeFromChars(System.Convert.ToString(ldLast)), lsArrange, ldValue, System.Convert.ToInt32(seRowCount.Value), lberinama);
		}

		loAcc = locall.GetDataSet();

		// Export mode opens the template and returns; the layout selection was already checked at
		// the top.
		if (lberinama)
		{
			ReportBuilder2.OpenTemplateFile();
			return;
		}

		lssimpan = lbeFReport.SelectedItem.ToString();

		ControlBinder.ShowPreviewWindow(System.Windows.Forms.Application.StartupPath + listFolder + StringTable.ains(1114673164) + lssimpan + fileExtension, loAcc);
	}
	#endregion

	#region Method hapus item laporan
	// Method hapus item laporan
	//======
	private void mUbahLayout()
	{
		// Deletes the selected layout file after a Yes/No confirmation; nothing happens when no
		// file is selected.
		if (lbeFReport.SelectedIndex == -1)
		{
			return;
		}

		// Mendapatkan nama item yang dipilih pada list box
		string loselected = lbeFReport.SelectedItem.ToString();

		// The path is rebuilt from the list entry, so the file deleted is the one under the
		// current listFolder with the current fileExtension.
		string lssimpan = System.Windows.Forms.Application.StartupPath + listFolder + StringTable.ains(1114673164) + loselected + fileExtension;

		// konfirmasi penghapusan laporan yang dipilih
		if (MessageBox.Show(StringTable.ains(1114665484) + loselected + StringTable.ains(1114665527), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		{
			return;
		}

		// File.Delete does not throw for a file that is already gone, so the list is refreshed in
		// that case too. Any other exception goes to ErrorReporter with the item name and skips
		// the refresh.
		try
		{
			// proses penghapusan file, sesuai dengan file yang dipilih
			System.IO.File.Delete(lssimpan);

			// mereset items dalam list box
			mRefreshListReportF();
		}
		catch (System.Exception ex)
		{
			ErrorReporter.Show(string.Format(StringTable.ains(1114665693), loselected), ex.Message);
		}
	}
	#endregion

	#region Method paletteLaporanJenis
	/// <summary>
	/// Shows the inputs for the chosen report type and sets listFolder, then reloads the file list
	/// from that folder. The first two types show the account code inputs and one of the two
	/// panels; the third and fourth hide both and show plGroupOption. A value matching none of the
	/// four changes nothing but still refreshes the list.
	/// </summary>
	private void mpalletteLaporanJenis()
	{
		if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114680445)))
		{
			labKolomAccCode.Visible = true;
			teAccCode.Visible = true;
			teKlasifikasi.Visible = true;
			ebBuatLayout.Visible = true;
			plGroupOption.Visible = false;

			scSkrollPageBS.Visible = true;
			scSkrollPageInc.Visible = false;

			listFolder = StringTable.ains(1114665706);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674242)))
		{
			labKolomAccCode.Visible = true;
			teAccCode.Visible = true;
			teKlasifikasi.Visible = true;
			ebBuatLayout.Visible = true;
			plGroupOption.Visible = false;

			scSkrollPageBS.Visible = false;
			scSkrollPageInc.Visible = true;

			listFolder = StringTable.ains(1114665625);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674298)))
		{
			labKolomAccCode.Visible = false;
			teAccCode.Visible = false;
			teKlasifikasi.Visible = false;
			ebBuatLayout.Visible = false;
			plGroupOption.Visible = true;

			scSkrollPageBS.Visible = false;
			scSkrollPageInc.Visible = false;

			listFolder = StringTable.ains(1114665706);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674290)))
		{
			labKolomAccCode.Visible = false;
			teAccCode.Visible = false;
			teKlasifikasi.Visible = false;
			ebBuatLayout.Visible = false;
			plGroupOption.Visible = true;

			scSkrollPageBS.Visible = false;
			scSkrollPageInc.Visible = false;

			listFolder = StringTable.ains(1114665625);
		}

		mRefreshListReportF();
	}

	/// <summary>
	/// Builds the filter text that mQueryJenisLaporan splices into its SQL, from the filter inputs
	/// that are not blank. Only fixed StringTable fragments are concatenated; the user's values
	/// reach the query as parameters.
	/// </summary>
	private string mJenisQuery()
	{
		string lsResult;
		string lsCondition = string.Empty;
		lsResult = string.Empty;
		string lsColumn, lsGroupType;
		string lsPrefix = string.Empty;
		lsColumn = string.Empty;

		lsGroupType = ((string)rgGroupOption.EditValue).ToString();

		if (!teAccCode.Text.Trim().Equals(string.Empty))
		{
			// The account filter is the prefix plus a column text chosen by group type. After
			// trimming, its last three characters are cut and the remainder is wrapped in two
			// fixed strings. A combined text of 20 characters keeps its first 17, and one shorter
			// than three characters would make Substring throw.
			lsPrefix += StringTable.ains(1114665609);

			if (lsGroupType == StringTable.ains(1114665635) || lsGroupType == StringTable.ains(1114666542))
			{
				lsColumn += StringTable.ains(1114665820);
			}
			else
			{
				lsColumn += StringTable.ains(1114665931);
			}

			lsCondition = lsPrefix + lsColumn;
			lsCondition = lsCondition.Trim();
			lsCondition = lsCondition.Substring(0, lsCondition.Length - 3);
			lsResult = StringTable.ains(1114665876) + lsCondition + StringTable.ains(1114665857);
		}

		// Each remaining filter appends a fixed fragment when its combo text is non-blank, whether
		// or not the account filter was added. Only crIRA's fragment depends on the group type.
		if (!crIRA.Text.Trim().Equals(string.Empty))
		{
			if (lsGroupType == StringTable.ains(1114665635) || lsGroupType == StringTable.ains(1114666542))
			{
				lsResult += StringTable.ains(1114665915);
			}
			else
			{
				lsResult += StringTable.ains(1114665042);
			}
		}

		if (!seRef.Text.Trim().Equals(string.Empty))
		{
			lsResult += StringTable.ains(1114665058);
		}

		if (!seClass.Text.Trim().Equals(string.Empty))
		{
			lsResult += StringTable.ains(1114665016);
		}

		return lsResult;
	}

	/// <summary>
	/// Builds the second report type by running SQL. rgGroupOption chooses the body, with
	/// mJenisQuery's filter spliced in, and the last two group options also append a suffix. All
	/// five filter values are bound as parameters, whichever fragments are present.
	/// </summary>
	private void mQueryJenisLaporan(bool lberinama)
	{
		DataTable loResult;
		string lsLapJenis, lsArrange;
		string lsGroupOptionJenLaporan = string.Empty;
		DataSet locall13;
		string lsQueryName = StringTable.ains(1114665182);

		lsLapJenis = ((string)rgGroupOption.EditValue).ToString();

		// A fresh QueryRunner per call keeps SQL and parameters from an earlier run out of this
		// query.
		datasetFunc = new QueryRunner(ConfigValues.Session);

		if (lsLapJenis == StringTable.ains(1114666542))
		{
			lsGroupOptionJenLaporan = StringTable.ains(1114665165) + mJenisQuery();
		}
		else if (lsLapJenis == StringTable.ains(1114674986))
		{
			lsGroupOptionJenLaporan = StringTable.ains(1114665457) + mJenisQuery();
		}
		else if (lsLapJenis == StringTable.ains(1114675122))
		{
			lsGroupOptionJenLaporan = StringTable.ains(1114668924) + mJenisQuery() + StringTable.ains(1114668202);
		}
		else if (lsLapJenis == StringTable.ains(1114675074))
		{
			lsGroupOptionJenLaporan = StringTable.ains(1114668490) + mJenisQuery() + StringTable.ains(1114667036);
		}

		datasetFunc.SetSql(lsGroupOptionJenLaporan);
		datasetFunc.AddParameter(StringTable.ains(1114667153), teAccCode.Text);
		datasetFunc.AddParameter(StringTable.ains(1114667137), teAccCode.Text);
		datasetFunc.AddParameter(StringTable.ains(1114667188), seRef.Text);
		datasetFunc.AddParameter(StringTable.ains(1114667169), crIRA.Text);
		datasetFunc.AddParameter(StringTable.ains(1114667359), seClass.Text);

		loResult = null;

		// loResult starts null and is filled by Query through ref; everything below reads it
		// directly.
		datasetFunc.Query(lsQueryName, ref loResult, true);

		lsArrange = ((string)sgArrangeReportBy.EditValue).ToString();

		// Export mode hands the raw query result to ExportTable together with the arrange and
		// group values, then opens the template. The column formatting below applies only to
		// display.
		if (lberinama)
		{
			ReportBuilder2 loExport = new ReportBuilder2();
			loExport.ExportTable(loResult, lsArrange, lsLapJenis);
			ReportBuilder2.OpenTemplateFile();
			return;
		}

		// ---------------------------------
		//  @@updateReportGrouping
		if (lsLapJenis == StringTable.ains(1114666542))
		{
			// For the first two group options at most two text columns are written, each from its
			// own numeric source column. Each value is rounded, converted to a string and passed
			// through BuildCodeFromChars. With 2 decimals, 12.345 becomes 12.34 and then
			// BuildCodeFromChars("12.34") in a dot-decimal culture.
			if (lsArrange.Equals(StringTable.ains(1114663330)))
			{
				foreach (DataRow locall1 in loResult.Rows)
				{
					locall1[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall1[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else if (lsArrange.Equals(StringTable.ains(1114666588)))
			{
				foreach (DataRow locall2 in loResult.Rows)
				{
					locall2[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall2[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else
			{
				foreach (DataRow locall3 in loResult.Rows)
				{
					locall3[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall3[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
					locall3[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall3[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
		}
		// ---------------------------------
		//  @@incomeStatementReportGrouping
		else if (lsLapJenis == StringTable.ains(1114674986))
		{
			if (lsArrange.Equals(StringTable.ains(1114663330)))
			{
				foreach (DataRow locall4 in loResult.Rows)
				{
					locall4[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall4[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else if (lsArrange.Equals(StringTable.ains(1114666588)))
			{
				foreach (DataRow locall5 in loResult.Rows)
				{
					locall5[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall5[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else
			{
				foreach (DataRow locall6 in loResult.Rows)
				{
					locall6[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall6[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
					locall6[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall6[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
		}
		// ------------------------------------
		//  @@equityReportGrouping
		else if (lsLapJenis == StringTable.ains(1114675122))
		{
			// The last two group options write three more columns, from three further sources.
			// Here the second arrange option writes the four later columns and leaves the first
			// untouched, while the default writes all five.
			if (lsArrange.Equals(StringTable.ains(1114663330)))
			{
				foreach (DataRow locall7 in loResult.Rows)
				{
					locall7[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall7[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else if (lsArrange.Equals(StringTable.ains(1114666588)))
			{
				foreach (DataRow locall8 in loResult.Rows)
				{
					locall8[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall8[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
					locall8[StringTable.ains(1114663864)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall8[StringTable.ains(1114666630)]), AppSettings.MoneyRoundingDecimals)));
					locall8[StringTable.ains(1114663854)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall8[StringTable.ains(1114666675)]), AppSettings.MoneyRoundingDecimals)));
					locall8[StringTable.ains(1114662996)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall8[StringTable.ains(1114666656)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else
			{
				foreach (DataRow locall9 in loResult.Rows)
				{
					locall9[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall9[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
					locall9[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall9[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
					locall9[StringTable.ains(1114663864)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall9[StringTable.ains(1114666630)]), AppSettings.MoneyRoundingDecimals)));
					locall9[StringTable.ains(1114663854)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall9[StringTable.ains(1114666675)]), AppSettings.MoneyRoundingDecimals)));
					locall9[StringTable.ains(1114662996)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall9[StringTable.ains(1114666656)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
		}
		// --------------------------------
		//  @@cashFlowReportGrouping
		else if (lsLapJenis == StringTable.ains(1114675074))
		{
			if (lsArrange.Equals(StringTable.ains(1114663330)))
			{
				foreach (DataRow locall10 in loResult.Rows)
				{
					locall10[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall10[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else if (lsArrange.Equals(StringTable.ains(1114666588)))
			{
				foreach (DataRow locall11 in loResult.Rows)
				{
					locall11[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall11[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
					locall11[StringTable.ains(1114663864)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall11[StringTable.ains(1114666630)]), AppSettings.MoneyRoundingDecimals)));
					locall11[StringTable.ains(1114663854)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall11[StringTable.ains(1114666675)]), AppSettings.MoneyRoundingDecimals)));
					locall11[StringTable.ains(1114662996)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall11[StringTable.ains(1114666656)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
			else
			{
				foreach (DataRow locall12 in loResult.Rows)
				{
					locall12[StringTable.ains(1114663774)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall12[StringTable.ains(1114666534)]), AppSettings.MoneyRoundingDecimals)));
					locall12[StringTable.ains(1114663748)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall12[StringTable.ains(1114666711)]), AppSettings.MoneyRoundingDecimals)));
					locall12[StringTable.ains(1114663864)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall12[StringTable.ains(1114666630)]), AppSettings.MoneyRoundingDecimals)));
					locall12[StringTable.ains(1114663854)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall12[StringTable.ains(1114666675)]), AppSettings.MoneyRoundingDecimals)));
					locall12[StringTable.ains(1114662996)] = lormConvert.BuildCodeFromChars(System.Convert.ToString(System.Math.Round(ValueConverter.ToDecimal(locall12[StringTable.ains(1114666656)]), AppSettings.MoneyRoundingDecimals)));
				}
			}
		}
		// ------------------------------------------

		// bentuk dataset baru dari table yang telah dimodifikasi
		locall13 = new DataSet();

		// The modified table goes into a new DataSet, and that DataSet is what ShowPreviewWindow
		// receives.
		locall13.Tables.Add(loResult);

		// The selection is checked only after the query and formatting, so with nothing selected
		// the query still runs and nothing is shown.
		if (lbeFReport.SelectedIndex == -1)
		{
			return;
		}

		// format file laporan dan menampilkannya
		string lsSelectedItems = lbeFReport.SelectedItem.ToString();
		ControlBinder.ShowPreviewWindow(System.Windows.Forms.Application.StartupPath + listFolder + StringTable.ains(1114673164) + lsSelectedItems + fileExtension, locall13);
	}
	#endregion

	#region Event Handling
	/// <summary>
	/// All data and control setup is deferred to the Load event.
	/// </summary>
	private void mFormLoad(object sender, System.EventArgs e)
	{
		mInitialize();
	}

	#region Method buatkan layout
	/// <summary>
	/// Opens RecordSearchForm with the current code as caption. On a result of 1, the chosen id and
	/// title replace the account code and classification. lSelectAccCode runs even after a cancel
	/// and refreshes the class codes for whatever code is now present.
	/// </summary>
	private void mBuatLayout(object sender, System.EventArgs e)
	{
		// inisialisasi window pencarian
		RecordSearchForm lockn = new RecordSearchForm(true, true, true, true, true, true, ValueConverter.SearchScope.UMUM, string.Empty);

		lockn.SetCaption(teAccCode.Text);

		if (lockn.ShowSelectionDialog() == 1)
		{
			// mendapatkan hasil yang dipilih di window pencarian
			teAccCode.Text = lockn.GetSelectedId();
			teKlasifikasi.Text = lockn.GetSelectedTitle();
		}

		lSelectAccCode();
	}
	#endregion

	#region Method teAccCode
	/// <summary>
	/// Only Enter with non-blank text triggers the lookup; other keys are left to the control.
	/// </summary>
	private void teAccCode_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			if (!teAccCode.Text.Trim().Equals(string.Empty))
			{
				mWizLanguage();
			}
		}
	}
	#endregion

	#region Method untuk lSelectAccCode
	/// <summary>
	/// Overload wired to sbeAccCode.SelectedIndexChanged; it forwards to the parameterless version
	/// so that a mode change shows or hides the class code controls.
	/// </summary>
	private void lSelectAccCode(object sender, System.EventArgs e)
	{
		lSelectAccCode();
	}
	#endregion

	#region Method Ref
	// btn Ref
	//=========================================
	private void mbtnResult(object sender, System.EventArgs e)
	{
		// The only action of btnReportOption, which mInitialize may have disabled.
		lCallRefNasionalLuarNegeri();
	}
	#endregion

	#region Method Refresh Items Laporan
	// Refresh Items Laporan
	//===========
	private void mRefreshListFReport(object sender, System.EventArgs e)
	{
		// memanggil config folder
		FileSelectorDialog loFolder = new FileSelectorDialog(listFolder);

		// The list reloads only when the dialog returns 1; any other result leaves it as it was.
		if (loFolder.ShowAndGetResult() == 1)
		{
			mRefreshListReportF();
		}
	}
	#endregion

	/// <summary>
	/// Bound to btnClose, whose DialogResult is Cancel.
	/// </summary>
	private void mbtnexit(object sender, System.EventArgs e)
	{
		// Menutup Window
		this.Close();
	}

	private void mbtnDeleteReport(object sender, System.EventArgs e)
	{
		// btnDelete forwards to mUbahLayout, which asks for confirmation before deleting.
		mUbahLayout();
	}

	#region Method btnDisplayReport
	/// <summary>
	/// Display dispatch: each report type value maps to one builder called with false, and a value
	/// matching none of them does nothing.
	/// </summary>
	private void mbtnDisplayReport2(object sender, System.EventArgs e)
	{
		if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114680445)))
		{
			lCallRefNeraca(false);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674298)))
		{
			lCallRefLabaRugi(false);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674290)))
		{
			lCallRefPerubahanModal(false);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674242)))
		{
			mQueryJenisLaporan(false);
		}
	}
	#endregion

	/// <summary>
	/// Forwards a report type change, so the panels, listFolder and the file list follow the new
	/// selection.
	/// </summary>
	private void mpaletteLaporanJenis(object sender, System.EventArgs e)
	{
		mpalletteLaporanJenis();
	}

	#region Membatalkan account pada edAccCode
	/// <summary>
	/// Only clears the classification. A non-blank code leaves it as it is, even if it no longer
	/// matches.
	/// </summary>
	private void mClearingAccCode(object sender, System.EventArgs e)
	{
		if (teAccCode.Text.Trim().Equals(string.Empty))
		{
			teKlasifikasi.EditValue = string.Empty;
		}
	}
	#endregion

	/// <summary>
	/// Passes the report type string and both tables to DataSyncService. The tables it returns are
	/// taken back only when ShowTables returns 0; otherwise the fields keep their current
	/// references.
	/// </summary>
	private void mbtnEditData(object sender, System.EventArgs e)
	{
		DataSyncService loSync = new DataSyncService(((string)sgFinancialReportType.EditValue).ToString());
		loSync.SetResultTable(laaResult);
		loSync.SetMasterTable(loMasterSel);

		if (loSync.ShowTables() == 0)
		{
			laaResult = loSync.GetResultTable();
			loMasterSel = loSync.GetMasterTable();
		}
	}

	/// <summary>
	/// Export dispatch with the same mapping as mbtnDisplayReport2, but passing true, so each
	/// builder exports instead of previewing.
	/// </summary>
	private void mbtnEditReport(object sender, System.EventArgs e)
	{
		if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114680445)))
		{
			lCallRefNeraca(true);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674298)))
		{
			lCallRefLabaRugi(true);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674290)))
		{
			lCallRefPerubahanModal(true);
		}
		else if (((string)sgFinancialReportType.EditValue).ToString().Equals(StringTable.ains(1114674242)))
		{
			mQueryJenisLaporan(true);
		}
	}

	#region Method Buka Form Referensi
	/// <summary>
	/// Requires access under the given StringTable key at the UMUM level before the reference form
	/// is opened as an MDI child of ParentForm.
	/// </summary>
	private void mbtnOpenReference(object sender, System.EventArgs e)
	{
		PermissionChecker loAkses = new PermissionChecker();
		if (!loAkses.HasAccess(StringTable.ains(1114667340), PermissionChecker.AccessLevel.UMUM, true))
		{
			return;
		}

		// The instance is created before the open check. If IsFormOpen reports true, it is never
		// shown and the method returns.
		ChildForm4 locall = new ChildForm4();

		// Cari apakah form anak ini sudah terbuka di dalam parent-nya.
		if (ValueConverter.IsFormOpen(locall, ParentForm))
			return;

		// Buka form jika belum ada yang sama.
		locall.MdiParent = ParentForm;
		locall.Show();
	}
	#endregion
	#endregion

	/// <summary>
	/// Designer components are disposed only when called with disposing true; the base form then
	/// releases its own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Designer setup: creates and places the controls and wires the events. Load goes to
	/// mFormLoad, the report type group to mpaletteLaporanJenis, sbeAccCode to lSelectAccCode,
	/// teAccCode to mClearingAccCode and teAccCode_KeyDown, and each button to its handler. Control
	/// names and texts come from StringTable.ains.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentManagerForm));
		this.lbeFReport = new DevExpress.XtraEditors.ImageListBoxControl();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.panelBottom = new DevExpress.XtraEditors.PanelControl();
		this.btnOpenReference = new DevExpress.XtraEditors.SimpleButton();
		this.panelRight = new System.Windows.Forms.Panel();
		this.btnClose = new DevExpress.XtraEditors.SimpleButton();
		this.labKolomAccCode = new DevExpress.XtraEditors.LabelControl();
		this.sbeAccCode = new DevExpress.XtraEditors.ComboBoxEdit();
		this.teAccCode = new DevExpress.XtraEditors.TextEdit();
		this.teKlasifikasi = new DevExpress.XtraEditors.TextEdit();
		this.labAccCodeType = new DevExpress.XtraEditors.LabelControl();
		this.raClassCode = new DevExpress.XtraEditors.LabelControl();
		this.crClassCode = new DevExpress.XtraEditors.ComboBoxEdit();
		this.labRowCount = new DevExpress.XtraEditors.LabelControl();
		this.seRowCount = new DevExpress.XtraEditors.SpinEdit();
		this.laLStatement = new DevExpress.XtraEditors.LabelControl();
		this.sgFinancialReportType = new DevExpress.XtraEditors.RadioGroup();
		this.labReportType = new DevExpress.XtraEditors.LabelControl();
		this.scSkrollPageBS = new System.Windows.Forms.Panel();
		this.sgArrangeReportBy = new DevExpress.XtraEditors.RadioGroup();
		this.scSkrollPageInc = new System.Windows.Forms.Panel();
		this.labIRA = new DevExpress.XtraEditors.LabelControl();
		this.crIRA = new DevExpress.XtraEditors.ComboBoxEdit();
		this.rgGroupOption = new DevExpress.XtraEditors.RadioGroup();
		this.labGroupOption = new System.Windows.Forms.Label();
		this.labClass = new DevExpress.XtraEditors.LabelControl();
		this.seClass = new DevExpress.XtraEditors.ComboBoxEdit();
		this.labRef = new DevExpress.XtraEditors.LabelControl();
		this.seRef = new DevExpress.XtraEditors.ComboBoxEdit();
		this.btnExport = new DevExpress.XtraEditors.SimpleButton();
		this.plGroupOption = new DevExpress.XtraEditors.SimpleButton();
		this.btnDisplayReport = new DevExpress.XtraEditors.SimpleButton();
		this.ebBuatLayout = new DevExpress.XtraEditors.SimpleButton();
		this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
		this.btnReportOption = new DevExpress.XtraEditors.SimpleButton();
		this.btnFolder = new DevExpress.XtraEditors.SimpleButton();
		this.labArrangeBy = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.lbeFReport)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
		this.panelBottom.SuspendLayout();
		this.panelRight.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.sbeAccCode.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.teAccCode.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.teKlasifikasi.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.crClassCode.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.seRowCount.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.sgFinancialReportType.Properties)).BeginInit();
		this.scSkrollPageBS.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.sgArrangeReportBy.Properties)).BeginInit();
		this.scSkrollPageInc.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.crIRA.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rgGroupOption.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.seClass.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.seRef.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// lbeFReport
		// 
		this.lbeFReport.ImageList = this.imageCollection;
		this.lbeFReport.Location = new System.Drawing.Point(24, 131);
		this.lbeFReport.Name = StringTable.ains(1114667385);
		this.lbeFReport.Size = new System.Drawing.Size(279, 152);
		this.lbeFReport.TabIndex = 2;
		// 
		// imageCollection
		// 
		this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
		this.imageCollection.Images.SetKeyName(0, StringTable.ains(1114667382));
		// 
		// panelBottom
		// 
		this.panelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.panelBottom.Controls.Add(this.btnOpenReference);
		this.panelBottom.Controls.Add(this.panelRight);
		this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelBottom.Location = new System.Drawing.Point(0, 487);
		this.panelBottom.Name = StringTable.ains(1114642577);
		this.panelBottom.Size = new System.Drawing.Size(826, 39);
		this.panelBottom.TabIndex = 13;
		// 
		// btnOpenReference
		// 
		this.btnOpenReference.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114667295))));
		this.btnOpenReference.Location = new System.Drawing.Point(12, 3);
		this.btnOpenReference.Name = StringTable.ains(1114667268);
		this.btnOpenReference.Size = new System.Drawing.Size(140, 30);
		this.btnOpenReference.TabIndex = 1;
		this.btnOpenReference.Text = StringTable.ains(1114667315);
		this.btnOpenReference.Click += new System.EventHandler(this.mbtnOpenReference);
		// 
		// panelRight
		// 
		this.panelRight.Controls.Add(this.btnClose);
		this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
		this.panelRight.Location = new System.Drawing.Point(722, 0);
		this.panelRight.Name = StringTable.ains(1114696445);
		this.panelRight.Size = new System.Drawing.Size(104, 39);
		this.panelRight.TabIndex = 0;
		// 
		// btnClose
		// 
		this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
		this.btnClose.Location = new System.Drawing.Point(12, 3);
		this.btnClose.Name = StringTable.ains(1114686969);
		this.btnClose.Size = new System.Drawing.Size(84, 30);
		this.btnClose.TabIndex = 0;
		this.btnClose.Text = StringTable.ains(1114686952);
		this.btnClose.Click += new System.EventHandler(this.mbtnexit);
		// 
		// labKolomAccCode
		// 
		this.labKolomAccCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labKolomAccCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labKolomAccCode.Location = new System.Drawing.Point(327, 18);
		this.labKolomAccCode.Name = StringTable.ains(1114667482);
		this.labKolomAccCode.Size = new System.Drawing.Size(106, 13);
		this.labKolomAccCode.TabIndex = 6;
		this.labKolomAccCode.Text = StringTable.ains(1114667466);
		// 
		// sbeAccCode
		// 
		this.sbeAccCode.Location = new System.Drawing.Point(141, 3);
		this.sbeAccCode.Name = StringTable.ains(1114667516);
		this.sbeAccCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.sbeAccCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		this.sbeAccCode.Size = new System.Drawing.Size(123, 20);
		this.sbeAccCode.TabIndex = 5;
		this.sbeAccCode.SelectedIndexChanged += new System.EventHandler(this.lSelectAccCode);
		// 
		// teAccCode
		// 
		this.teAccCode.Location = new System.Drawing.Point(450, 15);
		this.teAccCode.Name = StringTable.ains(1114667499);
		this.teAccCode.Properties.MaxLength = 100;
		this.teAccCode.Size = new System.Drawing.Size(123, 20);
		this.teAccCode.TabIndex = 7;
		this.teAccCode.EditValueChanged += new System.EventHandler(this.mClearingAccCode);
		this.teAccCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teAccCode_KeyDown);
		// 
		// teKlasifikasi
		// 
		this.teKlasifikasi.Location = new System.Drawing.Point(450, 41);
		this.teKlasifikasi.Name = StringTable.ains(1114667419);
		this.teKlasifikasi.Properties.MaxLength = 100;
		this.teKlasifikasi.Properties.ReadOnly = true;
		this.teKlasifikasi.Size = new System.Drawing.Size(321, 20);
		this.teKlasifikasi.TabIndex = 9;
		// 
		// labAccCodeType
		// 
		this.labAccCodeType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labAccCodeType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labAccCodeType.Location = new System.Drawing.Point(18, 7);
		this.labAccCodeType.Name = StringTable.ains(1114676699);
		this.labAccCodeType.Size = new System.Drawing.Size(106, 13);
		this.labAccCodeType.TabIndex = 4;
		this.labAccCodeType.Text = StringTable.ains(1114667403);
		// 
		// raClassCode
		// 
		this.raClassCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.raClassCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.raClassCode.Location = new System.Drawing.Point(18, 31);
		this.raClassCode.Name = StringTable.ains(1114667446);
		this.raClassCode.Size = new System.Drawing.Size(106, 13);
		this.raClassCode.TabIndex = 6;
		this.raClassCode.Text = StringTable.ains(1114667428);
		// 
		// crClassCode
		// 
		this.crClassCode.Location = new System.Drawing.Point(141, 29);
		this.crClassCode.Name = StringTable.ains(1114736201);
		this.crClassCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.crClassCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		this.crClassCode.Size = new System.Drawing.Size(123, 20);
		this.crClassCode.TabIndex = 7;
		// 
		// labRowCount
		// 
		this.labRowCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labRowCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labRowCount.Location = new System.Drawing.Point(18, 58);
		this.labRowCount.Name = StringTable.ains(1114685431);
		this.labRowCount.Size = new System.Drawing.Size(106, 13);
		this.labRowCount.TabIndex = 8;
		this.labRowCount.Text = StringTable.ains(1114736250);
		// 
		// seRowCount
		// 
		this.seRowCount.EditValue = new decimal(new int[] {
			10,
			0,
			0,
			0});
		this.seRowCount.Location = new System.Drawing.Point(141, 55);
		this.seRowCount.Name = StringTable.ains(1114736225);
		this.seRowCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
		this.seRowCount.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
		this.seRowCount.Properties.Mask.EditMask = StringTable.ains(1114642796);
		this.seRowCount.Properties.MaxLength = 4;
		this.seRowCount.Properties.MaxValue = new decimal(new int[] {
			9999,
			0,
			0,
			0});
		this.seRowCount.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
		this.seRowCount.Size = new System.Drawing.Size(72, 20);
		this.seRowCount.TabIndex = 9;
		// 
		// laLStatement
		// 
		this.laLStatement.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.laLStatement.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.laLStatement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laLStatement.Location = new System.Drawing.Point(338, 257);
		this.laLStatement.Name = StringTable.ains(1114637205);
		this.laLStatement.Size = new System.Drawing.Size(468, 218);
		this.laLStatement.TabIndex = 12;
		this.laLStatement.Text = StringTable.ains(1114678098);
		// 
		// sgFinancialReportType
		// 
		this.sgFinancialReportType.EditValue = StringTable.ains(1114680445);
		this.sgFinancialReportType.Location = new System.Drawing.Point(22, 31);
		this.sgFinancialReportType.Name = StringTable.ains(1114736147);
		this.sgFinancialReportType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.sgFinancialReportType.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.sgFinancialReportType.Properties.Appearance.Options.UseBackColor = true;
		this.sgFinancialReportType.Properties.Appearance.Options.UseFont = true;
		this.sgFinancialReportType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.sgFinancialReportType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114680445), StringTable.ains(1114736132)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674242), StringTable.ains(1114736349)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674298), StringTable.ains(1114736363)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674290), StringTable.ains(1114736261))});
		this.sgFinancialReportType.Size = new System.Drawing.Size(300, 94);
		this.sgFinancialReportType.TabIndex = 1;
		this.sgFinancialReportType.SelectedIndexChanged += new System.EventHandler(this.mpaletteLaporanJenis);
		// 
		// labReportType
		// 
		this.labReportType.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labReportType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labReportType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labReportType.Location = new System.Drawing.Point(24, 12);
		this.labReportType.Name = StringTable.ains(1114684504);
		this.labReportType.Size = new System.Drawing.Size(106, 13);
		this.labReportType.TabIndex = 0;
		this.labReportType.Text = StringTable.ains(1114736465);
		// 
		// scSkrollPageBS
		// 
		this.scSkrollPageBS.Controls.Add(this.sbeAccCode);
		this.scSkrollPageBS.Controls.Add(this.labAccCodeType);
		this.scSkrollPageBS.Controls.Add(this.labRowCount);
		this.scSkrollPageBS.Controls.Add(this.crClassCode);
		this.scSkrollPageBS.Controls.Add(this.seRowCount);
		this.scSkrollPageBS.Controls.Add(this.raClassCode);
		this.scSkrollPageBS.Location = new System.Drawing.Point(309, 65);
		this.scSkrollPageBS.Name = StringTable.ains(1114736508);
		this.scSkrollPageBS.Size = new System.Drawing.Size(497, 81);
		this.scSkrollPageBS.TabIndex = 10;
		// 
		// sgArrangeReportBy
		// 
		this.sgArrangeReportBy.EditValue = StringTable.ains(1114666542);
		this.sgArrangeReportBy.Location = new System.Drawing.Point(450, 168);
		this.sgArrangeReportBy.Name = StringTable.ains(1114736490);
		this.sgArrangeReportBy.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.sgArrangeReportBy.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.sgArrangeReportBy.Properties.Appearance.Options.UseBackColor = true;
		this.sgArrangeReportBy.Properties.Appearance.Options.UseFont = true;
		this.sgArrangeReportBy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.sgArrangeReportBy.Properties.Columns = 5;
		this.sgArrangeReportBy.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114663330), StringTable.ains(1114736413)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114666588), StringTable.ains(1114736399)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114736432), StringTable.ains(1114736428))});
		this.sgArrangeReportBy.Size = new System.Drawing.Size(335, 25);
		this.sgArrangeReportBy.TabIndex = 11;
		// 
		// scSkrollPageInc
		// 
		this.scSkrollPageInc.Controls.Add(this.labIRA);
		this.scSkrollPageInc.Controls.Add(this.crIRA);
		this.scSkrollPageInc.Controls.Add(this.rgGroupOption);
		this.scSkrollPageInc.Controls.Add(this.labGroupOption);
		this.scSkrollPageInc.Controls.Add(this.labClass);
		this.scSkrollPageInc.Controls.Add(this.seClass);
		this.scSkrollPageInc.Controls.Add(this.labRef);
		this.scSkrollPageInc.Controls.Add(this.seRef);
		this.scSkrollPageInc.Location = new System.Drawing.Point(309, 67);
		this.scSkrollPageInc.Name = StringTable.ains(1114736593);
		this.scSkrollPageInc.Size = new System.Drawing.Size(505, 95);
		this.scSkrollPageInc.TabIndex = 11;
		// 
		// labIRA
		// 
		this.labIRA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labIRA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labIRA.Location = new System.Drawing.Point(271, 6);
		this.labIRA.Name = StringTable.ains(1114685097);
		this.labIRA.Size = new System.Drawing.Size(53, 13);
		this.labIRA.TabIndex = 4;
		this.labIRA.Text = StringTable.ains(1114736591);
		// 
		// crIRA
		// 
		this.crIRA.Location = new System.Drawing.Point(339, 4);
		this.crIRA.Name = StringTable.ains(1114736638);
		this.crIRA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.crIRA.Size = new System.Drawing.Size(123, 20);
		this.crIRA.TabIndex = 5;
		// 
		// rgGroupOption
		// 
		this.rgGroupOption.EditValue = StringTable.ains(1114666542);
		this.rgGroupOption.Location = new System.Drawing.Point(141, 56);
		this.rgGroupOption.Name = StringTable.ains(1114736620);
		this.rgGroupOption.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.rgGroupOption.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.rgGroupOption.Properties.Appearance.Options.UseBackColor = true;
		this.rgGroupOption.Properties.Appearance.Options.UseFont = true;
		this.rgGroupOption.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.rgGroupOption.Properties.Columns = 5;
		this.rgGroupOption.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114666542), StringTable.ains(1114736541)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674986), StringTable.ains(1114663655)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114675074), StringTable.ains(1114698715)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114675122), StringTable.ains(1114736526))});
		this.rgGroupOption.Size = new System.Drawing.Size(361, 25);
		this.rgGroupOption.TabIndex = 7;
		// 
		// labGroupOption
		// 
		this.labGroupOption.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labGroupOption.Location = new System.Drawing.Point(22, 60);
		this.labGroupOption.Name = StringTable.ains(1114692529);
		this.labGroupOption.Size = new System.Drawing.Size(106, 18);
		this.labGroupOption.TabIndex = 6;
		this.labGroupOption.Text = StringTable.ains(1114736560);
		this.labGroupOption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// labClass
		// 
		this.labClass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labClass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labClass.Location = new System.Drawing.Point(54, 33);
		this.labClass.Name = StringTable.ains(1114685316);
		this.labClass.Size = new System.Drawing.Size(70, 13);
		this.labClass.TabIndex = 2;
		this.labClass.Text = StringTable.ains(1114735704);
		// 
		// seClass
		// 
		this.seClass.Location = new System.Drawing.Point(141, 31);
		this.seClass.Name = StringTable.ains(1114735702);
		this.seClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.seClass.Size = new System.Drawing.Size(123, 20);
		this.seClass.TabIndex = 3;
		// 
		// labRef
		// 
		this.labRef.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labRef.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labRef.Location = new System.Drawing.Point(54, 6);
		this.labRef.Name = StringTable.ains(1114686650);
		this.labRef.Size = new System.Drawing.Size(70, 13);
		this.labRef.TabIndex = 0;
		this.labRef.Text = StringTable.ains(1114641871);
		// 
		// seRef
		// 
		this.seRef.Location = new System.Drawing.Point(141, 4);
		this.seRef.Name = StringTable.ains(1114700666);
		this.seRef.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.seRef.Size = new System.Drawing.Size(123, 20);
		this.seRef.TabIndex = 1;
		// 
		// btnExport
		// 
		this.btnExport.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnExport.Appearance.Options.UseFont = true;
		this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114735683))));
		this.btnExport.Location = new System.Drawing.Point(599, 201);
		this.btnExport.Name = StringTable.ains(1114735713);
		this.btnExport.Size = new System.Drawing.Size(170, 36);
		this.btnExport.TabIndex = 15;
		this.btnExport.Text = StringTable.ains(1114735625);
		this.btnExport.Click += new System.EventHandler(this.mbtnEditReport);
		// 
		// plGroupOption
		// 
		this.plGroupOption.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.plGroupOption.Appearance.Options.UseFont = true;
		this.plGroupOption.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114735668))));
		this.plGroupOption.Location = new System.Drawing.Point(451, 54);
		this.plGroupOption.Name = StringTable.ains(1114735837);
		this.plGroupOption.Size = new System.Drawing.Size(198, 36);
		this.plGroupOption.TabIndex = 14;
		this.plGroupOption.Text = StringTable.ains(1114735808);
		this.plGroupOption.Click += new System.EventHandler(this.mbtnEditData);
		// 
		// btnDisplayReport
		// 
		this.btnDisplayReport.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnDisplayReport.Appearance.Options.UseFont = true;
		this.btnDisplayReport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
		this.btnDisplayReport.Location = new System.Drawing.Point(352, 201);
		this.btnDisplayReport.Name = StringTable.ains(1114686761);
		this.btnDisplayReport.Size = new System.Drawing.Size(170, 36);
		this.btnDisplayReport.TabIndex = 12;
		this.btnDisplayReport.Text = StringTable.ains(1114735863);
		this.btnDisplayReport.Click += new System.EventHandler(this.mbtnDisplayReport2);
		// 
		// ebBuatLayout
		// 
		this.ebBuatLayout.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114735773))));
		this.ebBuatLayout.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.ebBuatLayout.Location = new System.Drawing.Point(580, 11);
		this.ebBuatLayout.Name = StringTable.ains(1114735745);
		this.ebBuatLayout.Size = new System.Drawing.Size(29, 24);
		this.ebBuatLayout.TabIndex = 8;
		this.ebBuatLayout.Click += new System.EventHandler(this.mBuatLayout);
		// 
		// btnDelete
		// 
		this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676797))));
		this.btnDelete.Location = new System.Drawing.Point(211, 289);
		this.btnDelete.Name = StringTable.ains(1114676770);
		this.btnDelete.Size = new System.Drawing.Size(84, 30);
		this.btnDelete.TabIndex = 5;
		this.btnDelete.Text = StringTable.ains(1114676945);
		this.btnDelete.Click += new System.EventHandler(this.mbtnDeleteReport);
		// 
		// btnReportOption
		// 
		this.btnReportOption.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676909))));
		this.btnReportOption.Location = new System.Drawing.Point(121, 289);
		this.btnReportOption.Name = StringTable.ains(1114677075);
		this.btnReportOption.Size = new System.Drawing.Size(84, 30);
		this.btnReportOption.TabIndex = 4;
		this.btnReportOption.Text = StringTable.ains(1114677059);
		this.btnReportOption.Click += new System.EventHandler(this.mbtnResult);
		// 
		// btnFolder
		// 
		this.btnFolder.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689233))));
		this.btnFolder.Location = new System.Drawing.Point(31, 289);
		this.btnFolder.Name = StringTable.ains(1114689221);
		this.btnFolder.Size = new System.Drawing.Size(84, 30);
		this.btnFolder.TabIndex = 3;
		this.btnFolder.Text = StringTable.ains(1114735807);
		this.btnFolder.Click += new System.EventHandler(this.mRefreshListFReport);
		// 
		// labArrangeBy
		// 
		this.labArrangeBy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.labArrangeBy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labArrangeBy.Location = new System.Drawing.Point(330, 174);
		this.labArrangeBy.Name = StringTable.ains(1114735787);
		this.labArrangeBy.Size = new System.Drawing.Size(106, 13);
		this.labArrangeBy.TabIndex = 11;
		this.labArrangeBy.Text = StringTable.ains(1114735965);
		// 
		// DocumentManagerForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(826, 526);
		this.Controls.Add(this.labArrangeBy);
		this.Controls.Add(this.btnExport);
		this.Controls.Add(this.plGroupOption);
		this.Controls.Add(this.scSkrollPageInc);
		this.Controls.Add(this.scSkrollPageBS);
		this.Controls.Add(this.sgArrangeReportBy);
		this.Controls.Add(this.btnDisplayReport);
		this.Controls.Add(this.teAccCode);
		this.Controls.Add(this.labKolomAccCode);
		this.Controls.Add(this.labReportType);
		this.Controls.Add(this.teKlasifikasi);
		this.Controls.Add(this.sgFinancialReportType);
		this.Controls.Add(this.ebBuatLayout);
		this.Controls.Add(this.btnDelete);
		this.Controls.Add(this.btnReportOption);
		this.Controls.Add(this.btnFolder);
		this.Controls.Add(this.panelBottom);
		this.Controls.Add(this.lbeFReport);
		this.Controls.Add(this.laLStatement);
		this.Name = StringTable.ains(1114735938);
		this.Text = StringTable.ains(1114735976);
		this.Load += new System.EventHandler(this.mFormLoad);
		((System.ComponentModel.ISupportInitialize)(this.lbeFReport)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
		this.panelBottom.ResumeLayout(false);
		this.panelRight.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.sbeAccCode.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.teAccCode.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.teKlasifikasi.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.crClassCode.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.seRowCount.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.sgFinancialReportType.Properties)).EndInit();
		this.scSkrollPageBS.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.sgArrangeReportBy.Properties)).EndInit();
		this.scSkrollPageInc.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.crIRA.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rgGroupOption.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.seClass.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.seRef.Properties)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}
