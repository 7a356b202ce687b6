/*
 * Builds and edits one billing document, holding its lines and related data in in-memory
 * DataTables bound to a DevExpress grid. Each constructor picks an edit mode (new, or saved with a
 * documentId), creates the helper services and calls ApplyEditMode to set buttons and the title.
 * OnFormLoad then calls ResetForm, which may write a history entry, rereads settings through a
 * fresh JournalWriter3, clears the editors, rebuilds the tables and rebinds the grid. After that
 * it either fills default text for a new document or loads the saved one. LoadRecords, ForceReload
 * and the public SaveRecord let callers drive the form without a user by setting isInteractive,
 * isSilent, isForced and skipHistory before delegating, and many later members are property
 * aliases over the numbered fields, so both names share one storage slot.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class BillingForm : XtraForm
{
	/// <summary>
	/// Created in both constructors from ConfigValues.Session, together with the other service
	/// helpers below.
	/// </summary>
	private QueryRunner queryRunner;
	private QueryRunner DataAccess4 = new QueryRunner(ConfigValues.Session);
	private AppDataService appDataService;
	private JournalWriter3 journalWriter;
	private CacheEntryStore cacheEntryStore;
	private PriceCalculator3 priceCalculator;
	private ReportService reportService;
	private FeeCalculator feeCalculator;
	private ItemLookup2 itemLookup;
	/// <summary>
	/// Replaced by BuildLinesTable on every ResetForm and then bound to invoiceGrid, so any
	/// reference taken before a reset points at a table the grid no longer shows; itemTable reads
	/// and writes this same field.
	/// </summary>
	private DataTable linesTable;
	/// <summary>
	/// Rebuilt by BuildSerialTable on each reset; lineTable is an alias for this field.
	/// </summary>
	private DataTable serialTable;
	/// <summary>
	/// Rebuilt by BuildSerialDetailTable on each reset; itemTable2 is an alias for this field.
	/// </summary>
	private DataTable serialDetailTable;
	/// <summary>
	/// ResetForm does not rebuild this table, unlike the five other tables, so it keeps whatever
	/// BuildInvoiceSerialTable last produced, or stays null.
	/// </summary>
	private DataTable invoiceSerialTable;
	private DataTable scheduleTable;
	private DataTable scheduleHistoryTable;
	/// <summary>
	/// Set back to 0 whenever BuildLinesTable replaces the line table, so it always counts against
	/// the current table.
	/// </summary>
	private int lineCount;
	private int editCount;
	private bool stateFlag1;
	private bool stateFlag2;
	private decimal originalAmount;
	/// <summary>
	/// The four typeAmount fields are zeroed in ResetForm and are also reachable as baseAmount,
	/// discountAmount, level3Amount and balanceAmount.
	/// </summary>
	private decimal typeAmount1;
	private decimal typeAmount2;
	private decimal typeAmount3;
	private decimal typeAmount4;
	/// <summary>
	/// The eight typeCount fields back the errorCount and level Mode/Basis properties declared
	/// further down; ResetForm does not clear them.
	/// </summary>
	private int typeCount1;
	private int typeCount2;
	private int typeCount3;
	private int typeCount4;
	private int typeCount5;
	private int typeCount6;
	private int typeCount7;
	private int typeCount8;
	/// <summary>
	/// The sumValue fields back level1Rate, closingBalance, creditTotal and debitTotal.
	/// </summary>
	private decimal sumValue1;
	private decimal sumValue2;
	private decimal sumValue3;
	private decimal sumValue4;
	private decimal currentAmount;
	private PermissionChecker permissionChecker;
	private decimal amountA;
	private decimal amountB;
	private ValueConverter.EditMode editMode;
	private ValueConverter.ViewMode viewMode;
	/// <summary>
	/// Set by ForceReload and the public SaveRecord, and cleared again at the end of LoadRecords.
	/// </summary>
	private bool isSilent;
	private bool isForced;
	/// <summary>
	/// When true, ResetForm skips the SaveHistory call; LoadRecords and ForceReload set it, and
	/// ResetForm never clears it, so later resets on the same instance skip history too.
	/// </summary>
	private bool skipHistory;
	/// <summary>
	/// Filled through the out parameter of FillByMode in each ResetForm.
	/// </summary>
	private bool modeEnabled;
	private bool hasChanges;
	private decimal amountC;
	private decimal extraAmount;
	private IContainer components;
	private PanelControl panel2;
	private Panel panel1;
	private SimpleButton btXoaBo;
	private SimpleButton simpleButton1;
	private SimpleButton btBanHangA5;
	private GridControl dgvTMPHD;
	private GridView gridView2;
	private DateEdit dtNgay;
	private TextEdit textEdit1;
	private ComboBoxEdit comboBoxEdit1;
	private TextEdit textEdit2;
	private TextEdit txtHinhThuc;
	private TextEdit textEditEx7;
	private TextEdit textEditEx9;
	private TextEdit txtChietKhauChung3;
	private TextEdit textEditEx11;
	private TextEdit textEditEx10;
	private TextEdit txtTongHang;
	private LabelControl labelControl1;
	private LabelControl labelControl2;
	private LabelControl labelControl3;
	private LabelControl labelControl4;
	private GridColumn colIdsp;
	private GridColumn colMaHangHoa;
	private GridColumn colDVT;
	private GridColumn colDonGia;
	private GridColumn colTenThue;
	private GridColumn colChietKhau;
	private GridColumn colCKSauThue;
	private GridColumn colGhiChuSanPham;
	private SimpleButton simpleButton2;
	private SimpleButton btPhieuTamTinh;
	private SimpleButton btLuu;
	private SimpleButton btBanHangA4;
	private GridColumn gridColumn1;
	private GridColumn gridColumn2;
	private Timer timer1;
	private PictureEdit picImage;
	private TextEdit textEditEx8;
	private RepositoryItemTextEdit repositoryItemTextEdit1;
	private RepositoryItemTextEdit repositoryItemTextEdit2;
	private RepositoryItemTextEdit repositoryItemTextEdit3;
	private LabelControl labelControl5;
	private TextEdit textEdit26;
	private GridColumn colSoLuong;
	private RepositoryItemTextEdit repositoryItemTextEdit4;
	private TextEdit textEdit3;
	private SimpleButton btBanHangA4Placeholder;
	private GridColumn gridColumn3;
	private LookUpEdit leTenSanPham;
	private GridColumn gridColumn4;
	private Panel panel3;
	private Panel panel4;
	private Panel panel5;
	private Panel panelChietKhauChung2;
	private LabelControl labelControl6;
	private Panel panel6;
	private LabelControl labelControl7;
	private LabelControl labelControl8;
	private LabelControl labelControl9;
	private LabelControl labelControl10;
	private LabelControl labelControl11;
	private LabelControl labelControl12;
	private LabelControl labelControl13;
	private LabelControl labelControl14;
	private GridColumn colSourceModuleVAT;
	private TextEdit textEditEx12;
	private TextEdit txtNoVanChuyen;
	private TextEdit txtChietKhauChung5;
	private LabelControl labelControl15;
	private LabelControl labelControl16;
	private SimpleButton simpleButton3;
	private SimpleButton simpleButton4;
	private SimpleButton simpleButton5;
	private SimpleButton simpleButton6;
	private SimpleButton simpleButton7;
	private RepositoryItemTextEdit repositoryItemTextEdit5;
	private LabelControl labelControl17;
	private ComboBoxEdit cboloaiphieu;
	private RepositoryItemComboBox repositoryItemComboBox1;
	private RepositoryItemTextEdit repositoryItemTextEdit6;
	private LabelControl labelControl18;
	private LookUpEdit cboNhanVien;
	private SimpleButton simpleButton8;
	private Panel panel7;
	private GridColumn colTenSanPham_1;
	private GridColumn colTenSanPham_2;
	private GridColumn colTenSanPham_3;
	private RepositoryItemTextEdit repositoryItemTextEdit7;
	private RepositoryItemTextEdit repositoryItemTextEdit8;
	private RepositoryItemTextEdit repositoryItemTextEdit9;
	private SimpleButton btTraLai;
	private GridColumn gridColumn5;
	private SimpleButton simpleButton9;
	private SimpleButton simpleButton10;
	private SimpleButton simpleButton11;
	private SimpleButton simpleButton12;
	private TextEdit textEdit27;
	private LabelControl labelControl19;
	private MemoEdit txtMoTa;
	private TextEdit txtidkh;
	private LabelControl labelControl20;
	private SimpleButton btnTimSanPham;
	private SimpleButton btTTSPtomay;
	private GridColumn gridColumn6;
	private GridColumn colInvoiceSeriesIDVAT55;
	private GridColumn colInvoiceSeriesIdVAT;
	private ComboBoxEdit cboKho;
	private LabelControl labelControl21;
	private GridColumn colTenSanPham;
	private GridColumn colThanhTien;
	private GridColumn gridColumn7;
	private GridColumn gridColumn8;
	private GridColumn gridColumn9;
	private GridColumn gridColumn10;
	private GridColumn gridColumn11;
	private GridColumn gridColumn12;
	private SimpleButton simpleButton13;
	private LabelControl labelControl22;
	private TextEdit txtChietKhauChung4;
	private GridColumn gridColumn13;
	private GridColumn colInvoiceNoVAT;
	private GridColumn gridColumn14;
	private GridColumn colIssuedDateVAT;
	private RepositoryItemDateEdit repositoryItemDateEdit1;
	private GridColumn colExchangeRate;
	private GridColumn gridColumn15;
	private GridColumn gridColumn16;
	/// <summary>
	/// The key passed to SaveHistory at the start of ResetForm.
	/// </summary>
	private string historyKey = StringTable.ains(1114743747);
	private string keyText2 = StringTable.ains(1114743729);
	private string keyText3 = StringTable.ains(1114679925);
	/// <summary>
	/// The code passed to either constructor; it also seeds the CacheEntryStore.
	/// </summary>
	private string entryCode = string.Empty;
	private string keyText4 = StringTable.ains(1114680130);
	private string keyText5 = StringTable.ains(1114679517);
	/// <summary>
	/// Stays empty for a new document; the second constructor stores the saved document's id here
	/// before ApplyEditMode puts it in the title.
	/// </summary>
	private string documentId = string.Empty;
	/// <summary>
	/// originalKind, originalCustomer and originalDate hold a snapshot taken near the end of
	/// ResetForm, after kindEdit and dateEdit have been filled, so later values can be compared
	/// against them.
	/// </summary>
	private string originalKind = string.Empty;
	private string originalCustomer = string.Empty;
	private DateTime originalDate = DateTime.Now;
	private string keyText6 = StringTable.ains(1114674242);
	/// <summary>
	/// setting1 to setting12 are reread from a new JournalWriter3 on every reset, so a reload picks
	/// up changed values.
	/// </summary>
	private string setting1 = string.Empty;
	private string setting2 = string.Empty;
	private string setting3 = string.Empty;
	private string setting4 = string.Empty;
	private string setting5 = string.Empty;
	private string setting6 = string.Empty;
	/// <summary>
	/// A copy of setting6 taken at the same moment, so setting6 can change later while the value
	/// read at reset is kept.
	/// </summary>
	private string savedSetting6 = string.Empty;
	private string setting7 = string.Empty;
	private string setting8 = string.Empty;
	private string setting9 = string.Empty;
	private string setting10 = string.Empty;
	private string setting11 = string.Empty;
	private string setting12 = string.Empty;
	private string selectedText1 = string.Empty;
	private string selectedText2 = string.Empty;
	private string selectedText3 = string.Empty;
	private string selectedText4 = string.Empty;
	private string extraText1 = string.Empty;
	private string extraText2 = string.Empty;
	private string extraText3 = string.Empty;
	private string extraText4 = string.Empty;
	/// <summary>
	/// ResetForm restores this to the same initial text.
	/// </summary>
	private string codeText = StringTable.ains(1114669486);
	private string noteText = string.Empty;
	private LineItem currentLine = new LineItem();
	/// <summary>
	/// ResetForm restores this to the same initial text.
	/// </summary>
	private string statusText = StringTable.ains(1114675993);
	/// <summary>
	/// True for a form opened by a user; LoadRecords and ForceReload clear it before running the
	/// load path.
	/// </summary>
	private bool isInteractive = true;
	private string pendingText = string.Empty;
	public string ReportPath = string.Empty;

	/// <summary>
	/// Opens a new, unsaved document. InitializeComponent must run before ApplyEditMode, because
	/// ApplyEditMode sets properties on the designer-created buttons.
	/// </summary>
	public BillingForm(string code)
	{
		this.entryCode = code;
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.MoiHoaDon;
		this.viewMode = ValueConverter.ViewMode.CuaSoTaoHoaDonBan;
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.cacheEntryStore = new CacheEntryStore(code);
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.itemLookup = new ItemLookup2(ConfigValues.Session);
		this.journalWriter = new JournalWriter3();
		this.reportService = new ReportService();
		this.permissionChecker = new PermissionChecker();
		this.feeCalculator = new FeeCalculator();
		this.ApplyEditMode();
		// ApplyEditMode for this mode passes string.Empty to the title itself, so clearing
		// documentId afterwards does not change the title.
		this.documentId = string.Empty;
	}

	/// <summary>
	/// Opens a saved document. documentId is assigned before ApplyEditMode because the HoaDonDaLuu
	/// branch passes it to SetFormTitle, and OnFormLoad later loads it by that id.
	/// </summary>
	public BillingForm(string documentId, string code)
	{
		this.entryCode = code;
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.HoaDonDaLuu;
		this.viewMode = ValueConverter.ViewMode.CuaSoChinhSuaHoaDonBan;
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.cacheEntryStore = new CacheEntryStore(code);
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.itemLookup = new ItemLookup2(ConfigValues.Session);
		this.journalWriter = new JournalWriter3();
		this.reportService = new ReportService();
		this.permissionChecker = new PermissionChecker();
		this.feeCalculator = new FeeCalculator();
		this.documentId = documentId;
		this.ApplyEditMode();
	}

	/// <summary>
	/// Runs the load path directly instead of through the form's load event, passing null for
	/// sender and args. Because skipHistory is set first, ResetForm does not call SaveHistory, and
	/// isSilent is cleared only after the whole load finishes.
	/// </summary>
	public void LoadRecords()
	{
		this.isInteractive = false;
		this.skipHistory = true;
		this.OnFormLoad(null, null);
		this.isSilent = false;
	}

	/// <summary>
	/// Same load path as LoadRecords, but isSilent and isForced are set and stay true afterwards,
	/// so any later logic that reads them sees a forced, silent reload.
	/// </summary>
	public void ForceReload()
	{
		this.isInteractive = false;
		this.isSilent = true;
		this.isForced = true;
		this.skipHistory = true;
		this.OnFormLoad(null, null);
	}

	/// <summary>
	/// Switches editMode to HoaDonDaLuu and sets isSilent, then delegates to the two-argument
	/// overload with false. ApplyEditMode is not called here, so the buttons and title keep the
	/// state of the previous mode.
	/// </summary>
	public int SaveRecord(out string message)
	{
		// An out parameter must be assigned before use; the overload call below assigns it again.
		message = string.Empty;
		this.editMode = ValueConverter.EditMode.HoaDonDaLuu;
		this.isSilent = true;
		return this.SaveRecord(false, out message);
	}

	/// <summary>
	/// Also called directly by LoadRecords and ForceReload with null arguments, so neither
	/// parameter may be relied on.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		// ResetForm runs first so both branches start from cleared editors and freshly built
		// tables.
		this.ResetForm();
		// Only the new and saved modes are handled here; HoaDonHuy and HoaDonTraHang get the reset
		// and styling but neither default text nor a document load.
		if (this.editMode == ValueConverter.EditMode.MoiHoaDon)
		{
			this.SetDefaultText();
		}
		else if (this.editMode == ValueConverter.EditMode.HoaDonDaLuu)
		{
			// Editors are unlocked before LoadDocument so the loaded values go into writable
			// controls.
			this.SetEditorsReadOnly(false);
			this.LoadDocument(this.documentId);
		}

		// Without foreign currency, the status combo, rate editor and their two labels are hidden;
		// ResetForm still sets rateEdit to 0, so the hidden value is zero.
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			this.statusCombo.Visible = false;
			this.rateEdit.Visible = false;
			this.balanceLabel.Visible = false;
			this.discountLabel.Visible = false;
		}

		// Gives the memo the form's background and no border, so it reads as plain text rather
		// than an input box.
		this.memoEdit.BackColor = this.BackColor;
		this.memoEdit.BorderStyle = BorderStyles.NoBorder;


		#region SetButton
		// Styling only; these calls run after the data load and do not touch values.
		ValueConverter.ApplyButtonLook(this.topPanel);
		ValueConverter.ApplyButtonLook(this.deleteButton);
		ValueConverter.ApplyButtonLook(this.addLineButton);
		ValueConverter.ApplyButtonLook(this.previewButton);
		ValueConverter.ApplyButtonLook(this.editButton);
		ValueConverter.ApplyButtonLook(this.cancelButton);
		ValueConverter.ApplyButtonLook(this.newButton);

		ValueConverter.ApplyEditorLook(this.gridView);

		ValueConverter.ApplyStyle(this.codeColumn);
		ValueConverter.ApplyStyle(this.nameColumn2);
		ValueConverter.ApplyStyle(this.amountColumn);
		ValueConverter.ApplyStyle(this.unitColumn);
		ValueConverter.ApplyStyle(this.lineColumn);
		ValueConverter.ApplyStyle(this.nameColumn);
		ValueConverter.ApplyStyle(this.categoryColumn);
		ValueConverter.ApplyStyle(this.priceColumn);
		ValueConverter.ApplyStyle(this.groupColumn);
		ValueConverter.ApplyStyle(this.endColumn);
		ValueConverter.ApplyStyle(this.weightColumn);
		ValueConverter.ApplyStyle(this.amountColumn2);
		ValueConverter.ApplyStyle(this.amountColumn3);
		ValueConverter.ApplyStyle(this.discountColumn2);
		ValueConverter.ApplyStyle(this.totalColumn);
		ValueConverter.ApplyStyle(this.netColumn);
		ValueConverter.ApplyStyle(this.discountColumn);
		ValueConverter.ApplyStyle(this.approvalColumn);
		ValueConverter.ApplyStyle(this.createdColumn);
		ValueConverter.ApplyStyle(this.updatedColumn);
		#endregion
	}

	/// <summary>
	/// Columns added without a type hold strings; only the ones given typeof(decimal) or
	/// typeof(DateTime) are typed, so a value put into any other column is stored as text.
	/// </summary>
	private void BuildLinesTable()
	{
		// The field is dropped before the new table is made, so the grid, once rebound in
		// ResetForm, never sees the old rows.
		this.linesTable = null;
		this.linesTable = new DataTable(StringTable.ains(1114638785));
		this.linesTable.Columns.Add(StringTable.ains(1114679833));
		this.linesTable.Columns.Add(StringTable.ains(1114638846));
		this.linesTable.Columns.Add(StringTable.ains(1114769599));
		this.linesTable.Columns.Add(StringTable.ains(1114682231));
		this.linesTable.Columns.Add(StringTable.ains(1114698683));
		this.linesTable.Columns.Add(StringTable.ains(1114663675));
		this.linesTable.Columns.Add(StringTable.ains(1114645252));
		this.linesTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114663655));
		this.linesTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115372050));
		this.linesTable.Columns.Add(StringTable.ains(1115346733));
		this.linesTable.Columns.Add(StringTable.ains(1114663320));
		this.linesTable.Columns.Add(StringTable.ains(1114676363));
		this.linesTable.Columns.Add(StringTable.ains(1115415788));
		this.linesTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115303027));
		this.linesTable.Columns.Add(StringTable.ains(1114882093), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114882108));
		this.linesTable.Columns.Add(StringTable.ains(1114737381), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115302935), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115303243), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115439839), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1115303292), typeof(decimal));
		this.linesTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
		this.linesTable.Columns.Add(StringTable.ains(1114771203));
		this.linesTable.Columns.Add(StringTable.ains(1114887174));
		this.linesTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));
		// The line counter restarts with each new table.
		this.lineCount = 0;
	}

	/// <summary>
	/// Built from the same table-name argument as serialTable, with two extra text columns and one
	/// fewer; every column here is untyped.
	/// </summary>
	private void BuildSerialDetailTable()
	{
		this.serialDetailTable = null;
		this.serialDetailTable = new DataTable(StringTable.ains(1114796805));
		this.serialDetailTable.Columns.Add(StringTable.ains(1114679833));
		this.serialDetailTable.Columns.Add(StringTable.ains(1115346733));
		this.serialDetailTable.Columns.Add(StringTable.ains(1115379644));
		this.serialDetailTable.Columns.Add(StringTable.ains(1115379630));
		this.serialDetailTable.Columns.Add(StringTable.ains(1115378781));
		this.serialDetailTable.Columns.Add(StringTable.ains(1115393228));
		this.serialDetailTable.Columns.Add(StringTable.ains(1114638846));
		this.serialDetailTable.Columns.Add(StringTable.ains(1114663675));
		this.serialDetailTable.Columns.Add(StringTable.ains(1115342924));
		this.serialDetailTable.Columns.Add(StringTable.ains(1114663786));
	}

	/// <summary>
	/// Untyped columns throughout; ResetForm builds this table before the detail table.
	/// </summary>
	private void BuildSerialTable()
	{
		this.serialTable = null;
		this.serialTable = new DataTable(StringTable.ains(1114796805));
		this.serialTable.Columns.Add(StringTable.ains(1114679833));
		this.serialTable.Columns.Add(StringTable.ains(1115346733));
		this.serialTable.Columns.Add(StringTable.ains(1115393228));
		this.serialTable.Columns.Add(StringTable.ains(1114638846));
		this.serialTable.Columns.Add(StringTable.ains(1114663675));
		this.serialTable.Columns.Add(StringTable.ains(1115342924));
		this.serialTable.Columns.Add(StringTable.ains(1115378765));
		this.serialTable.Columns.Add(StringTable.ains(1114663786));
	}

	/// <summary>
	/// Mixes typed decimal columns with text columns. ResetForm does not call this builder.
	/// </summary>
	private void BuildInvoiceSerialTable()
	{
		this.invoiceSerialTable = null;
		this.invoiceSerialTable = new DataTable(StringTable.ains(1115463161));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114679833));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1115390203));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114769599));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114682231));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114638846));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114663675));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114773296));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114645252));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114663655));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1115463159));
		this.invoiceSerialTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
	}

	/// <summary>
	/// Holds one date column and three decimal columns besides the two text columns.
	/// </summary>
	private void BuildScheduleTable()
	{
		this.scheduleTable = null;
		this.scheduleTable = new DataTable(StringTable.ains(1115378802));
		this.scheduleTable.Columns.Add(StringTable.ains(1115326819));
		this.scheduleTable.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
		this.scheduleTable.Columns.Add(StringTable.ains(1114681173));
		this.scheduleTable.Columns.Add(StringTable.ains(1115302935), typeof(decimal));
		this.scheduleTable.Columns.Add(StringTable.ains(1115326738), typeof(decimal));
		this.scheduleTable.Columns.Add(StringTable.ains(1115326724), typeof(decimal));
	}

	/// <summary>
	/// Uses the same first five column arguments, in the same order, as scheduleTable, and leaves
	/// out its last decimal column.
	/// </summary>
	private void BuildScheduleHistoryTable()
	{
		this.scheduleHistoryTable = null;
		this.scheduleHistoryTable = new DataTable(StringTable.ains(1115474614));
		this.scheduleHistoryTable.Columns.Add(StringTable.ains(1115326819));
		this.scheduleHistoryTable.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
		this.scheduleHistoryTable.Columns.Add(StringTable.ains(1114681173));
		this.scheduleHistoryTable.Columns.Add(StringTable.ains(1115302935), typeof(decimal));
		this.scheduleHistoryTable.Columns.Add(StringTable.ains(1115326738), typeof(decimal));
	}

	/// <summary>
	/// Any mode value other than the four cases leaves the buttons and title as they are.
	/// </summary>
	private void ApplyEditMode()
	{
		switch (this.editMode)
		{
		// A new document cannot be deleted or edited yet; title style 1 gets no document id.
		case ValueConverter.EditMode.MoiHoaDon:
			this.deleteButton.Enabled = false;
			this.editButton.Enabled = false;
			this.previewButton.Enabled = true;
			this.addLineButton.Enabled = true;
			this.deleteButton2.Enabled = false;
			this.previewButton2.Enabled = false;
			this.previewButton.Image = (Image)iResLib.Properties.Resources.refresh_16;
			ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115441480), StringTable.ains(1115441535), string.Empty);
			this.previewButton.Text = StringTable.ains(1114684971);
			this.SetEditorsReadOnly(false);
			return;
		// The saved and cancelled branches leave deleteButton2 and previewButton2 untouched, so those two
		// keep whatever state they had before.
		case ValueConverter.EditMode.HoaDonDaLuu:
			// Title style 2 includes documentId, which is why the second constructor assigns it
			// before calling this method.
			this.deleteButton.Enabled = true;
			this.editButton.Enabled = true;
			this.previewButton.Enabled = true;
			this.addLineButton.Enabled = true;
			this.previewButton.Image = (Image)iResLib.Properties.Resources.delete;
			ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115441436), StringTable.ains(1115441535), this.documentId);
			this.previewButton.Text = StringTable.ains(1114676945);
			return;
		// A cancelled document keeps delete and edit enabled but blocks adding lines.
		case ValueConverter.EditMode.HoaDonHuy:
			this.deleteButton.Enabled = true;
			this.editButton.Enabled = true;
			this.previewButton.Enabled = true;
			this.addLineButton.Enabled = false;
			this.previewButton.Image = (Image)iResLib.Properties.Resources.delete;
			ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115441436), StringTable.ains(1115441535), this.documentId);
			this.previewButton.Text = StringTable.ains(1114676945);
			return;
		// This branch calls ResetForm, which runs SaveHistory unless skipHistory is set and
		// rebuilds all tables except invoiceSerialTable. It then locks the editors read-only and
		// shows a status message.
		case ValueConverter.EditMode.HoaDonTraHang:
			this.deleteButton.Enabled = true;
			this.editButton.Enabled = false;
			this.previewButton.Enabled = false;
			this.addLineButton.Enabled = false;
			this.deleteButton2.Enabled = false;
			this.previewButton2.Enabled = false;
			this.previewButton.Image = (Image)iResLib.Properties.Resources.refresh_16;
			ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115441480), StringTable.ains(1115441535), string.Empty);
			this.ResetForm();
			this.previewButton.Text = StringTable.ains(1114684971);
			this.SetEditorsReadOnly(true);
			ValueConverter.ShowStatus(UiHelper.LocalizedText18);
			return;
		}
	}

	/// <summary>
	/// With no customer id, lines can be added at the bottom of the grid and the product code is
	/// editable. With an id, new rows and code editing are shut off, and product search moves from
	/// addRowButton to removeRowButton.
	/// </summary>
	private void UpdateProductEntryState()
	{
		// Trim makes a whitespace-only customer id count as empty. categoryLookUp and addButton
		// end up enabled in both branches.
		if (this.customerEdit.Text.Trim().Equals(string.Empty))
		{
			this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			this.addRowButton.Enabled = true;
			this.removeRowButton.Enabled = false;
			this.categoryLookUp.Enabled = true;
			this.addButton.Enabled = true;
			this.amountColumn.OptionsColumn.AllowEdit = true;
			this.amountColumn.OptionsColumn.AllowFocus = true;
			return;
		}
		this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
		this.addRowButton.Enabled = false;
		this.removeRowButton.Enabled = true;
		this.categoryLookUp.Enabled = true;
		this.addButton.Enabled = true;
		this.amountColumn.OptionsColumn.AllowEdit = false;
		this.amountColumn.OptionsColumn.AllowFocus = false;
	}

	/// <summary>
	/// Rebuilds the form's state in a fixed order: history, settings, editor values, combo and
	/// lookup sources, tables, snapshots, formatting, grid binding, then OnKindChanged.
	/// </summary>
	private void ResetForm()
	{
		// History is written first, while documentId and the editors still describe the document
		// being left.
		if (!this.skipHistory)
		{
			this.appDataService.SaveHistory(this.documentId, this.historyKey, false, string.Empty, string.Empty);
		}
		// A new JournalWriter3 is created on each reset, so the settings below are read fresh each
		// time.
		this.journalWriter = new JournalWriter3();
		this.setting1 = this.journalWriter.FindIisValue(StringTable.ains(1114691463));
		this.setting2 = this.journalWriter.FindIisValue(StringTable.ains(1114691476));
		this.setting3 = this.journalWriter.FindIisValue(StringTable.ains(1114691581));
		this.setting4 = this.journalWriter.FindIisValue(StringTable.ains(1114691496));
		this.setting5 = this.journalWriter.FindIisValue(StringTable.ains(1114690679));
		this.setting6 = this.journalWriter.FindIisValue(StringTable.ains(1114691552));
		this.savedSetting6 = this.setting6;
		this.setting7 = this.journalWriter.FindIisValue(StringTable.ains(1114690651));
		this.setting8 = this.journalWriter.FindIisValue(StringTable.ains(1114690639));
		this.setting9 = this.journalWriter.FindIisValue(StringTable.ains(1114690989));
		this.setting10 = this.journalWriter.FindIisValue(StringTable.ains(1114688346));
		this.setting11 = this.journalWriter.FindIisValue(StringTable.ains(1114688130));
		this.setting12 = this.journalWriter.FindIisValue(StringTable.ains(1114688159));
		this.codeEdit.Text = string.Empty;
		this.codeEdit2.EditValue = AppSettings.OfficeCode;

		// An editable date gets the local clock; a read-only one gets the time from
		// priceCalculator's GetDatabaseTime.
		if (!this.dateEdit.Properties.ReadOnly)
		{
			this.dateEdit.EditValue = DateTime.Now;
		}
		else
		{
			this.dateEdit.EditValue = this.priceCalculator.GetDatabaseTime();
		}

		this.categoryLookUp.EditValue = string.Empty;
		this.statusCombo.Text = string.Empty;
		this.customerEdit.EditValue = string.Empty;
		this.rateEdit.EditValue = new decimal(0);
		this.percentEdit.EditValue = new decimal(0);
		this.amountEdit2.EditValue = new decimal(0);
		this.amountEdit.EditValue = new decimal(0);
		this.discountAmount2.EditValue = new decimal(0);
		this.amountEdit3.EditValue = new decimal(0);
		this.cashEdit.EditValue = new decimal(0);
		this.noteEdit.Text = string.Empty;
		// Unbinding before the tables are rebuilt keeps the grid from showing the old table while
		// it is replaced; it is bound again near the end.
		this.invoiceGrid.DataSource = null;
		this.statusEdit.EditValue = PermissionChecker.ChildSettings;
		this.paidEdit.EditValue = new decimal(0);
		this.picturePreview.Image = null;
		this.selectedText1 = string.Empty;
		this.selectedText2 = string.Empty;
		this.selectedText3 = string.Empty;
		this.selectedText4 = string.Empty;
		this.typeAmount1 = 0m;
		this.typeAmount2 = 0m;
		this.typeAmount3 = 0m;
		this.typeAmount4 = 0m;
		this.editCount = 0;
		this.memoEdit.Text = string.Empty;
		this.currentAmount = 0m;
		this.codeText = StringTable.ains(1114669486);
		this.pendingText = string.Empty;
		this.extraAmount = 0m;
		ValueConverter.ShowStatus(UiHelper.EmptyText);
		this.appDataService.FillCodeCombo(this.statusCombo);
		this.appDataService.SetupLookUpFiltered(this.categoryLookUp, StringTable.ains(1114699693));
		this.appDataService.SetupLookUpFiltered(this.categoryLookUp2, StringTable.ains(1114840329));
		// FillByMode fills kindEdit for the current editMode, so originalKind, read a few lines
		// later, captures the filled text.
		this.appDataService.FillByMode(this.kindEdit, this.editMode, out this.modeEnabled);
		this.appDataService.FillStatusCombo(this.discountTypeCombo);
		// The tables are rebuilt here and bound further down, so the grid is never bound to a
		// half-built table.
		this.BuildLinesTable();
		this.BuildSerialTable();
		this.BuildSerialDetailTable();
		this.BuildScheduleTable();
		this.BuildScheduleHistoryTable();
		this.originalKind = this.kindEdit.Text;
		// Taken after the date branch above, so the snapshot matches whichever time source was
		// used.
		this.originalDate = this.dateEdit.DateTime;
		this.originalCustomer = string.Empty;
		this.originalAmount = 0m;
		this.summaryPanel.Visible = AppSettings.ShowEntryPanel;
		this.discountEdit.EditValue = 0m;
		this.balanceEdit.EditValue = 0m;
		this.handlingEdit.EditValue = 0m;
		this.paidEdit2.EditValue = 0m;
		ValueConverter.FormatAmount(this.discountEdit, true);
		ValueConverter.FormatAmount(this.handlingEdit, true);
		ValueConverter.FormatAmount(this.paidEdit2, true);
		ValueConverter.FormatAmount(this.balanceEdit, true);
		ValueConverter.FormatRate(this.rateEdit);
		ValueConverter.ApplyEditorLook(this.percentEdit);
		ValueConverter.FormatAmount(this.amountEdit2, true);
		ValueConverter.FormatAmountComponent(this.amountEdit);
		ValueConverter.FormatAmount(this.discountAmount2, true);
		ValueConverter.FormatAmount(this.cashEdit, true);
		ValueConverter.FormatAmount(this.paidEdit, true);
		ValueConverter.FormatAmount(this.amountEdit3, true);
		ValueConverter.ApplyEditorLook(this.textRepository);
		ValueConverter.FormatAmountComponent(this.quantityRepository);
		ValueConverter.ApplyEditorLook(this.moneyRepository);
		ValueConverter.FormatAmount(this.priceRepository);
		ValueConverter.FormatAmount(this.discountRepository);
		ValueConverter.FormatAmount(this.totalRepository);
		ValueConverter.FormatAmount(this.netRepository);
		ValueConverter.FormatRate(this.descriptionRepository);
		ValueConverter.FormatQuantity(this.lineColumn);
		ValueConverter.FormatQuantity(this.nameColumn);
		ValueConverter.FormatQuantity(this.categoryColumn);
		ValueConverter.FormatAmount(this.amountColumn2);
		ValueConverter.FormatAmountComponent(this.amountColumn3);
		ValueConverter.FormatAmountComponent(this.discountColumn2);
		ValueConverter.FormatAmountComponent(this.totalColumn);
		ValueConverter.FormatAmountComponent(this.netColumn);
		ValueConverter.FormatAmount(this.discountColumn);
		ValueConverter.FormatRate(this.approvalColumn);
		// Only a new document gets the editor look on the date field; other modes get the button
		// look.
		if (this.editMode == ValueConverter.EditMode.MoiHoaDon)
		{
			ValueConverter.ApplyEditorLook(this.dateEdit);
		}
		else
		{
			ValueConverter.ApplyButtonLook(this.dateEdit);
		}
		// Re-enables editing of this column after a reset; UpdateProductEntryState can turn it off
		// again when a customer id is present.
		this.amountColumn.OptionsColumn.AllowEdit = true;
		// Binds the grid to the table just built by BuildLinesTable.
		this.invoiceGrid.DataSource = this.linesTable;
		this.statusText = StringTable.ains(1114675993);
		// Cleared only after all the programmatic value changes above, so those changes do not
		// count as user edits.
		this.hasChanges = false;
		this.approvalColumn.Visible = AppSettings.ShowEntryExtraColumn;
		this.weightColumn.Visible = AppSettings.ShowEntryColumn1;
		this.groupColumn.Visible = AppSettings.ShowEntryColumn2;
		this.endColumn.Visible = AppSettings.ShowEntryColumn3;
		this.createdColumn.Visible = AppSettings.ShowEntryColumnPair;
		this.updatedColumn.Visible = AppSettings.ShowEntryColumnPair;
		// Called last, with null arguments, so it sees the reset values and the bound grid.
		this.OnKindChanged(null, null);
	}
	private decimal adjustment;
	/// <summary>
	/// These properties only rename existing fields. For example, setting baseAmount to 5 makes
	/// typeAmount1 equal to 5, and ResetForm zeroing typeAmount1 also makes baseAmount read 0.
	/// </summary>
	private decimal balanceAmount { get { return this.typeAmount4; } set { this.typeAmount4 = value; } }
	private decimal baseAmount { get { return this.typeAmount1; } set { this.typeAmount1 = value; } }
	private decimal baseRate;
	private string calculationMethod;
	private string contactEmail { get { return this.selectedText4; } set { this.selectedText4 = value; } }
	private string contactName { get { return this.selectedText2; } set { this.selectedText2 = value; } }
	private string contactPhone { get { return this.selectedText3; } set { this.selectedText3 = value; } }
	private string customerName { get { return this.selectedText1; } set { this.selectedText1 = value; } }
	private string defaultStatus;
	private decimal discountAmount { get { return this.typeAmount2; } set { this.typeAmount2 = value; } }
	private string documentKey;
	private int errorCount { get { return this.typeCount4; } set { this.typeCount4 = value; } }
	private decimal exchangeRate;
	private bool hasChanges2;
	private bool isDirty;
	/// <summary>
	/// The getter reads the field each time, so after BuildLinesTable replaces the table this alias
	/// returns the new one.
	/// </summary>
	private DataTable itemTable { get { return this.linesTable; } set { this.linesTable = value; } }
	private DataTable itemTable2 { get { return this.serialDetailTable; } set { this.serialDetailTable = value; } }
	private ValueConverter.ViewMode itemEntryMode;
	private decimal lastAmount;
	private string lastFilter;
	private string lastSearch;
	private string lastSort;
	private decimal lastTotal;
	/// <summary>
	/// The level Mode and Basis properties map onto typeCount1 to typeCount8, which ResetForm does
	/// not clear, so their values carry over across resets.
	/// </summary>
	private int level1Basis { get { return this.typeCount5; } set { this.typeCount5 = value; } }
	private int level1Mode { get { return this.typeCount1; } set { this.typeCount1 = value; } }
	private int level2Basis { get { return this.typeCount6; } set { this.typeCount6 = value; } }
	private int level2Mode { get { return this.typeCount2; } set { this.typeCount2 = value; } }
	private decimal level1Rate { get { return this.sumValue1; } set { this.sumValue1 = value; } }
	private decimal closingBalance { get { return this.sumValue2; } set { this.sumValue2 = value; } }
	private decimal creditTotal { get { return this.sumValue3; } set { this.sumValue3 = value; } }
	private decimal debitTotal { get { return this.sumValue4; } set { this.sumValue4 = value; } }
	private decimal level3Amount { get { return this.typeAmount3; } set { this.typeAmount3 = value; } }
	private int level3Basis { get { return this.typeCount7; } set { this.typeCount7 = value; } }
	private int level3Mode { get { return this.typeCount3; } set { this.typeCount3 = value; } }
	private int level4Basis { get { return this.typeCount8; } set { this.typeCount8 = value; } }
	private int lineIndex;
	private DataTable lineTable { get { return this.serialTable; } set { this.serialTable = value; } }
	private string locationCode;
	private int mainRowCount;
	private decimal pendingAmount;
	private string rateKind;
	private DateTime recordDate;
	private string remarks;
}
