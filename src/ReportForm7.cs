/*
 * Collects report filters (a date range, two from/to pairs and two combo boxes), builds one of
 * three SQL texts from fixed fragments, runs it with every filter value as a parameter, and passes
 * the resulting DataSet to a report window, printer or preview. The constructor creates the
 * controls and services, and Form_Load then sets up the filters and the report list. Each
 * reportList event reads the dates, rebuilds reportData through PrepareReport (data table first,
 * then header table) and hands it to ControlBinder with the selected report path. The reportData
 * DataSet and the dateFrom/dateTo fields are shared state, rewritten on every report request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class ReportForm7 : DevExpress.XtraEditors.XtraForm {
   public ReportForm7() {
      // Must run first, since the designer code creates every control that the rest of the form
      // uses.
      InitializeComponent();
      queryRunner = new QueryRunner(ConfigValues.Session);
      appData = new AppDataService(ConfigValues.Session);
      permissions = new PermissionChecker();
      priceCalculator = new PriceCalculator3(ConfigValues.Session);
      binder = new ControlBinder();

      // Kept here and only applied to reportList in InitializeForm, because the designer code
      // gives the list an empty owner.
      reportOwner = StringTable.ains(1115045993); // CodeReports.CommonReportNonStock
      userSettings.Read();
   }

   private void InitializeForm() {
      // Both dates start as day 1 of the current month at midnight. dateTo then moves one month
      // ahead and back 1 ms. In a 30-day month that makes it day 30 at 23:59:59.999. AddMonths
      // also rolls December into the next year.
      dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
      dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
      dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);

      dtFrom.EditValue = dateFrom;
      dtTo.EditValue = dateTo;

      appData.SetupLookUpPair(txtRestaurant, txtRestaurantTo, StringTable.ains(1114698946));
      appData.FillAndSetEnabled(cboComisionist, true);

      permissions.FillAllowedItems(cboDocumentType);

      string databasePath = AppSettings.GetReportDatabasePath();
      string reportsFolder = System.Windows.Forms.Application.StartupPath + StringTable.ains(1115033603); // \Reports
      reportList.SetDatabasePath(databasePath);
      reportList.SetOwner(reportOwner);
      reportList.SetSelectedFolder(reportsFolder);
      reportList.SetEditEnabled(true);
      reportList.SetActionsEnabled(true);
      reportList.SetSeparator(AppSettings.ReportFileSuffix);

      // Items load while editing and actions are still enabled. The two checks below can then turn
      // both off, and either check alone is enough.
      reportList.ReloadItems();

      if (!AppSettings.AllowReportListEdit) {
         reportList.SetEditEnabled(false);
         reportList.SetActionsEnabled(false);
      }

      if (AppState.CurrentMode == AppState.LicenseLevel.Limited) {
         reportList.SetEditEnabled(false);
         reportList.SetActionsEnabled(false);
      }

      reportList.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
      reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
      reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

      // The group height follows the list height plus 8 pixels. With the designer height of 306
      // that gives 314, unless the size limits just set change the list height.
      grpFilters.Height = (int)(reportList.Height + 8);
   }

   private void ReadDates() {
      // Re-read at report time, so edits made after Form_Load are the ones used in the parameters
      // and the header period.
      dateFrom = dtFrom.DateTime;
      dateTo = dtTo.DateTime;
   }

   private string BuildRestaurantQuery() {
      // Each builder joins fixed fragments around documentTypeFilter and BuildFilterClause. The
      // three builders differ only in the fragments around them, and the monthly one ends with two
      // trailing fragments.
      return StringTable.ains(1115036658) + documentTypeFilter +
             StringTable.ains(1115088555) + BuildFilterClause() +
             StringTable.ains(1115035932);
   }

   private string BuildFamilyQuery() {
      return StringTable.ains(1115045990)
             + documentTypeFilter +
             StringTable.ains(1115088555) + BuildFilterClause() +
             StringTable.ains(1115049539);
   }

   private string BuildMonthlyQuery() {
      return StringTable.ains(1115039696)
             + documentTypeFilter +
             StringTable.ains(1114871582) + BuildFilterClause() +
             StringTable.ains(1115038970) +
             StringTable.ains(1115038863);
   }

   private string BuildFilterClause() {
      string rslt = string.Empty;

      // A range fragment is appended only when both of its ends are non-blank after Trim, so a
      // field holding only spaces counts as empty. The combo fragments need just their own text.
      if (!txtProdFrom.Text.Trim().Equals(string.Empty) && !txtProdTo.Text.Trim().Equals(string.Empty)) {
         rslt += StringTable.ains(1115039060);// HDateRange;
      }

      if (!txtRestaurant.Text.Trim().Equals(string.Empty) && !txtRestaurantTo.Text.Trim().Equals(string.Empty)) {
         rslt += StringTable.ains(1115038993);// HRestaurant;
      }

      if (!cboComisionist.Text.Trim().Equals(string.Empty)) {
         rslt += StringTable.ains(1115039198);// HBusinessPoint;
      }

      if (!cboDocumentType.Text.Trim().Equals(string.Empty)) {
         rslt += StringTable.ains(1115039212);// HDocType;
      }

      return rslt;
   }

   private void LoadReportData(string query) {
      DataTable table;
      string sql = string.Empty;

      // Drops earlier tables so reportData holds no rows left over from a previous report.
      reportData.Tables.Clear();

      sql = query;
      queryRunner.SetSql(sql);

      // All eight parameters are added every time, whichever fragments BuildFilterClause appended
      // to the query text.
      queryRunner.AddParameter(StringTable.ains(1114687450), dateFrom);
      queryRunner.AddParameter(StringTable.ains(1114683844), dateTo);
      queryRunner.AddParameter(StringTable.ains(1115087929), txtProdFrom.EditValue);
      queryRunner.AddParameter(StringTable.ains(1114735336), txtProdTo.EditValue);
      queryRunner.AddParameter(StringTable.ains(1115087926), txtRestaurant.EditValue);
      queryRunner.AddParameter(StringTable.ains(1115087908), txtRestaurantTo.EditValue);
      queryRunner.AddParameter(StringTable.ains(1115088031), cboComisionist.EditValue);
      queryRunner.AddParameter(StringTable.ains(1114748287), cboDocumentType.EditValue);

      table = null;
      // A positive result from Query returns early, leaving no data table in reportData.
      // PrepareReport then adds only the header table.
      if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0) {
         return;
      }

      reportData.Tables.Add(table);
   }

   private void AddHeaderTable() {
      DataTable table = null;
      EntryTable header = new EntryTable();

      // Both dates use the same format string and are joined by fixed prefix and separator
      // fragments into a single period field.
      string period = StringTable.ains(1114687390) //BETWEEN 
                      + dateFrom.ToString(StringTable.ains(1114852590)) + // 'yyyy-MM-dd'
                      StringTable.ains(1114680792) // AND
                      + dateTo.ToString(StringTable.ains(1114852590)); // 'yyyy-MM-dd'

      // Each branch fills the same header field from a different source: fixed application
      // settings or cached values.
      if (AppSettings.UseReportStoreName) {
         header.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
      } else {
         header.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412))); // 'ComisionistCode'
      }

      if (AppSettings.UseReportMerchantFields) {
         header.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
         header.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
         header.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
      } else {
         header.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
         header.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
         header.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
         header.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
      }

      header.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));

      header.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
      header.UpdateField(StringTable.ains(1114686718), period); // 'DateRange'

      // GetTable turns the collected fields into the table that is added after any data table.
      table = header.GetTable();

      reportData.Tables.Add(table);
   }

   private void PrepareReport(string reportCode) {
      ReadDates();

      // A reportCode that matches none of the three codes loads no data, so the report gets only
      // the header table.
      reportData.Tables.Clear();
      if (reportCode.Equals(StringTable.ains(1115049531))) {// CodeReports.MonthSalesByRestaurant
         LoadReportData(BuildRestaurantQuery());
      } else if (reportCode.Equals(StringTable.ains(1115049516))) { // CodeReports.MonthSalesByFamily
         LoadReportData(BuildFamilyQuery());
      } else if (reportCode.Equals(StringTable.ains(1115049692))) { //CodeReports.MonthlySales
         LoadReportData(BuildMonthlyQuery());
      }

      AddHeaderTable();
   }

   private void Form_Load(object sender, System.EventArgs e) {
      InitializeForm();
   }

   private void btnRestaurant_Click(object sender, EventArgs e) {
      binder.BindEditByKey(txtRestaurant, StringTable.ains(1114698946));
      // Copying the pick into the upper bound makes a single choice a one-value range.
      // btnRestaurantTo can then widen it.
      txtRestaurantTo.EditValue = txtRestaurant.EditValue;
   }

   private void txtRestaurant_EditValueChanged(object sender, EventArgs e) {
      // Any change to the lower bound overwrites the upper bound, so set the lower bound first and
      // then pick the upper bound.
      txtRestaurantTo.EditValue = txtRestaurant.EditValue;
   }

   private void btnRestaurantTo_Click(object sender, EventArgs e) {
      binder.BindEditByKey(txtRestaurantTo, StringTable.ains(1114698946));
   }

   private void btnProdFrom_Click(object sender, EventArgs e) {
      binder.BindEditByName(txtProdFrom, StringTable.ains(1114680924)); // MR
      // Fills the upper product bound right after the lower one is bound.
      txtProdTo.EditValue = txtProdFrom.Text;
   }

   private void txtProdFrom_EditValueChanged(object sender, EventArgs e) {
      txtProdTo.EditValue = txtProdFrom.EditValue;
   }

   private void btnProdTo_Click(object sender, EventArgs e) {
      binder.BindEditByName(txtProdTo, StringTable.ains(1114680924)); // MR
   }

   private void reportList_Cancelled(object sender, EventArgs e) {
      Close();
   }

   private void reportList_Edited(object sender, EventArgs e) {
      // The path is read before PrepareReport, and the prepared reportData goes with it to the
      // viewer. The Opened and Chosen handlers follow the same order and differ only in the final
      // ControlBinder call.
      string reportPath = reportList.GetFullSelectedPath();
      PrepareReport(reportList.GetSelectedValue());

      ControlBinder.ShowReportWindow(reportPath, reportData);
   }

   private void reportList_Opened(object sender, EventArgs e) {
      string reportPath = reportList.GetFullSelectedPath();
      PrepareReport(reportList.GetSelectedValue());

      ControlBinder.PrintReport(reportPath, reportData);
   }

   private void reportList_Chosen(object sender, EventArgs e) {
      string reportPath = reportList.GetFullSelectedPath();
      PrepareReport(reportList.GetSelectedValue());

      ControlBinder.ShowPreviewWindow(reportPath, reportData);
   }

   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose(bool disposing) {
      // components holds the container-owned parts, such as the ilSmall image collection.
      if (disposing && (components != null)) {
         components.Dispose();
      }
      base.Dispose(disposing);
   }

   private IContainer components;

   /// <summary>
   /// A single DataSet is reused across report requests. PrepareReport clears it each time before
   /// refilling it.
   /// </summary>
   private DataSet reportData = new DataSet(StringTable.ains(1114684547)); // Reports
   private QueryRunner queryRunner;
   private AppDataService appData;
   private PermissionChecker permissions;
   private ControlBinder binder;
   private DateTime dateFrom;
   private DateTime dateTo;
   private UserSettings userSettings = new UserSettings();
   private PriceCalculator3 priceCalculator;
   private string reportOwner = string.Empty;
   /// <summary>
   /// Computed once when the field is initialised and placed into every query text.
   /// </summary>
   private string documentTypeFilter = DocumentTypes.GetCode(StringTable.ains(1114680924)); // MR
   private LabelControl lblComisionist;
   private ComboBoxEdit cboComisionist;
   private GroupBox grpFilters;
   private DateEdit dtTo;
   private DateEdit dtFrom;
   private LabelControl lblFrom;
   private LabelControl lblDateTo;
   private LabelControl lblProdFrom;
   private LabelControl lblRestaurant;
   private TextEdit txtProdFrom;
   private SimpleButton btnProdFrom;
   private SimpleButton btnProdTo;
   private LabelControl lblProdTo;
   private LabelControl lblRestaurantTo;
   private SimpleButton btnRestaurantTo;
   private LookUpEdit txtRestaurantTo;
   private LookUpEdit txtRestaurant;
   private TextEdit txtProdTo;
   private LabelControl lblDocumentType;
   private ComboBoxEdit cboDocumentType;
   private DevExpress.Utils.ImageCollection ilSmall;
   private ImageListEditor reportList;

   #region Windows Form Designer generated code

   /// <summary>
   /// Builds and positions the controls. btnRestaurant is a local, reachable only through
   /// grpFilters.Controls and its Click handler. The report list gets empty placeholders here that
   /// InitializeForm replaces, and its four events are wired through the Add*Handler calls.
   /// Form_Load is hooked to the Load event.
   /// </summary>
   private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraEditors.SimpleButton btnRestaurant;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm7));
      this.txtProdTo = new DevExpress.XtraEditors.TextEdit();
      this.lblComisionist = new DevExpress.XtraEditors.LabelControl();
      this.cboComisionist = new DevExpress.XtraEditors.ComboBoxEdit();
      this.grpFilters = new System.Windows.Forms.GroupBox();
      this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
      this.cboDocumentType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblRestaurantTo = new DevExpress.XtraEditors.LabelControl();
      this.btnRestaurantTo = new DevExpress.XtraEditors.SimpleButton();
      this.txtRestaurantTo = new DevExpress.XtraEditors.LookUpEdit();
      this.txtRestaurant = new DevExpress.XtraEditors.LookUpEdit();
      this.btnProdTo = new DevExpress.XtraEditors.SimpleButton();
      this.lblProdTo = new DevExpress.XtraEditors.LabelControl();
      this.btnProdFrom = new DevExpress.XtraEditors.SimpleButton();
      this.txtProdFrom = new DevExpress.XtraEditors.TextEdit();
      this.lblProdFrom = new DevExpress.XtraEditors.LabelControl();
      this.lblRestaurant = new DevExpress.XtraEditors.LabelControl();
      this.dtTo = new DevExpress.XtraEditors.DateEdit();
      this.dtFrom = new DevExpress.XtraEditors.DateEdit();
      this.lblFrom = new DevExpress.XtraEditors.LabelControl();
      this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
      this.ilSmall = new DevExpress.Utils.ImageCollection(this.components);
      this.reportList = new ImageListEditor();
      btnRestaurant = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.txtProdTo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboComisionist.Properties)).BeginInit();
      this.grpFilters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboDocumentType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRestaurantTo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRestaurant.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProdFrom.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ilSmall)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButton2
      // 
      btnRestaurant.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114980906))));//"simpleButton2.Image");
      btnRestaurant.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      btnRestaurant.Location = new System.Drawing.Point(206, 73);
      btnRestaurant.Name = StringTable.ains(1114981073);//"simpleButton2");
      btnRestaurant.Size = new System.Drawing.Size(26, 23);
      btnRestaurant.TabIndex = 12;
      btnRestaurant.Click += new System.EventHandler(this.btnRestaurant_Click);
      // 
      // txtProd
      // 
      this.txtProdTo.Location = new System.Drawing.Point(271, 49);
      this.txtProdTo.Name = StringTable.ains(1115089281);//"txtProd");
      this.txtProdTo.Size = new System.Drawing.Size(123, 20);
      this.txtProdTo.TabIndex = 8;
      // 
      // lblRestaurant
      // 
      this.lblComisionist.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblComisionist.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblComisionist.Location = new System.Drawing.Point(7, 103);
      this.lblComisionist.Name = StringTable.ains(1114686650);//"lblRestaurant");
      this.lblComisionist.Size = new System.Drawing.Size(70, 13);
      this.lblComisionist.TabIndex = 16;
      this.lblComisionist.Text = StringTable.ains(1114642706);//"Comisionista:";
                                                               // 
                                                               // txtComisionista
                                                               // 
      this.cboComisionist.Location = new System.Drawing.Point(80, 100);
      this.cboComisionist.Name = StringTable.ains(1114642689);//"txtComisionista");
      this.cboComisionist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cboComisionist.Size = new System.Drawing.Size(123, 20);
      this.cboComisionist.TabIndex = 17;
      // 
      // grpPromotions
      // 
      this.grpFilters.Controls.Add(this.lblDocumentType);
      this.grpFilters.Controls.Add(this.cboDocumentType);
      this.grpFilters.Controls.Add(this.lblRestaurantTo);
      this.grpFilters.Controls.Add(this.btnRestaurantTo);
      this.grpFilters.Controls.Add(this.txtRestaurantTo);
      this.grpFilters.Controls.Add(btnRestaurant);
      this.grpFilters.Controls.Add(this.txtRestaurant);
      this.grpFilters.Controls.Add(this.btnProdTo);
      this.grpFilters.Controls.Add(this.lblProdTo);
      this.grpFilters.Controls.Add(this.txtProdTo);
      this.grpFilters.Controls.Add(this.btnProdFrom);
      this.grpFilters.Controls.Add(this.txtProdFrom);
      this.grpFilters.Controls.Add(this.lblProdFrom);
      this.grpFilters.Controls.Add(this.lblRestaurant);
      this.grpFilters.Controls.Add(this.dtTo);
      this.grpFilters.Controls.Add(this.dtFrom);
      this.grpFilters.Controls.Add(this.lblFrom);
      this.grpFilters.Controls.Add(this.lblDateTo);
      this.grpFilters.Controls.Add(this.lblComisionist);
      this.grpFilters.Controls.Add(this.cboComisionist);
      this.grpFilters.Location = new System.Drawing.Point(12, 13);
      this.grpFilters.Name = StringTable.ains(1115079426);//"grpPromotions");
      this.grpFilters.Size = new System.Drawing.Size(435, 313);
      this.grpFilters.TabIndex = 0;
      this.grpFilters.TabStop = false;
      // 
      // lblDocumentType
      // 
      this.lblDocumentType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblDocumentType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblDocumentType.Location = new System.Drawing.Point(7, 129);
      this.lblDocumentType.Name = StringTable.ains(1114777795);//"lblDocumentType");
      this.lblDocumentType.Size = new System.Drawing.Size(70, 13);
      this.lblDocumentType.TabIndex = 18;
      this.lblDocumentType.Text = StringTable.ains(1114699881);//"Tipo Documento:";
                                                               // 
                                                               // txtDocumentType
                                                               // 
      this.cboDocumentType.Location = new System.Drawing.Point(80, 126);
      this.cboDocumentType.Name = StringTable.ains(1115092573);//"txtDocumentType");
      this.cboDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cboDocumentType.Size = new System.Drawing.Size(123, 20);
      this.cboDocumentType.TabIndex = 19;
      // 
      // lbl5
      // 
      this.lblRestaurantTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblRestaurantTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblRestaurantTo.Location = new System.Drawing.Point(234, 77);
      this.lblRestaurantTo.Name = StringTable.ains(1114685154);//"lbl5");
      this.lblRestaurantTo.Size = new System.Drawing.Size(34, 13);
      this.lblRestaurantTo.TabIndex = 13;
      this.lblRestaurantTo.Text = StringTable.ains(1114686796);//"Hasta:";
                                                               // 
                                                               // btnRestaurantAll
                                                               // 
      this.btnRestaurantTo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092681))));//"btnRestaurantAll.Image");
      this.btnRestaurantTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.btnRestaurantTo.Location = new System.Drawing.Point(397, 73);
      this.btnRestaurantTo.Name = StringTable.ains(1115092734);//"btnRestaurantAll");
      this.btnRestaurantTo.Size = new System.Drawing.Size(26, 23);
      this.btnRestaurantTo.TabIndex = 15;
      this.btnRestaurantTo.Click += new System.EventHandler(this.btnRestaurantTo_Click);
      // 
      // txtRestaurantTo
      // 
      this.txtRestaurantTo.Location = new System.Drawing.Point(271, 74);
      this.txtRestaurantTo.Name = StringTable.ains(1115036435);//"txtRestaurantTo");
      this.txtRestaurantTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.txtRestaurantTo.Properties.NullText = string.Empty;
      this.txtRestaurantTo.Size = new System.Drawing.Size(123, 20);
      this.txtRestaurantTo.TabIndex = 14;
      // 
      // txtRestaurant
      // 
      this.txtRestaurant.Location = new System.Drawing.Point(80, 74);
      this.txtRestaurant.Name = StringTable.ains(1114981058);//"txtRestaurant");
      this.txtRestaurant.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.txtRestaurant.Properties.NullText = string.Empty;
      this.txtRestaurant.Size = new System.Drawing.Size(123, 20);
      this.txtRestaurant.TabIndex = 11;
      this.txtRestaurant.EditValueChanged += new System.EventHandler(this.txtRestaurant_EditValueChanged);
      // 
      // btnTransaccionCodeAll
      // 
      this.btnProdTo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092651))));//"btnTransaccionCodeAll.Image");
      this.btnProdTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.btnProdTo.Location = new System.Drawing.Point(397, 48);
      this.btnProdTo.Name = StringTable.ains(1115092817);//"btnTransaccionCodeAll");
      this.btnProdTo.Size = new System.Drawing.Size(26, 23);
      this.btnProdTo.TabIndex = 9;
      this.btnProdTo.Click += new System.EventHandler(this.btnProdTo_Click);
      // 
      // lbl4
      // 
      this.lblProdTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblProdTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblProdTo.Location = new System.Drawing.Point(234, 52);
      this.lblProdTo.Name = StringTable.ains(1114685097);//"lbl4");
      this.lblProdTo.Size = new System.Drawing.Size(34, 13);
      this.lblProdTo.TabIndex = 7;
      this.lblProdTo.Text = StringTable.ains(1114686796);//"Hasta:";
                                                         // 
                                                         // btnTransaccionCode
                                                         // 
      this.btnProdFrom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092801))));//"btnTransaccionCode.Image");
      this.btnProdFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.btnProdFrom.Location = new System.Drawing.Point(206, 48);
      this.btnProdFrom.Name = StringTable.ains(1115092855);//"btnTransaccionCode");
      this.btnProdFrom.Size = new System.Drawing.Size(26, 23);
      this.btnProdFrom.TabIndex = 6;
      this.btnProdFrom.Click += new System.EventHandler(this.btnProdFrom_Click);
      // 
      // txtProdFrom
      // 
      this.txtProdFrom.Location = new System.Drawing.Point(80, 49);
      this.txtProdFrom.Name = StringTable.ains(1115092839);//"txtProdFrom");
      this.txtProdFrom.Size = new System.Drawing.Size(123, 20);
      this.txtProdFrom.TabIndex = 5;
      this.txtProdFrom.EditValueChanged += new System.EventHandler(this.txtProdFrom_EditValueChanged);
      // 
      // lbl3
      // 
      this.lblProdFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblProdFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblProdFrom.Location = new System.Drawing.Point(7, 52);
      this.lblProdFrom.Name = StringTable.ains(1114684504);//"lbl3");
      this.lblProdFrom.Size = new System.Drawing.Size(70, 13);
      this.lblProdFrom.TabIndex = 4;
      this.lblProdFrom.Text = StringTable.ains(1114700705);//"Mercadería, de:";
                                                           // 
                                                           // lblRestaurant2
                                                           // 
      this.lblRestaurant.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblRestaurant.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblRestaurant.Location = new System.Drawing.Point(7, 78);
      this.lblRestaurant.Name = StringTable.ains(1114676483);//"lblRestaurant2");
      this.lblRestaurant.Size = new System.Drawing.Size(70, 13);
      this.lblRestaurant.TabIndex = 10;
      this.lblRestaurant.Text = StringTable.ains(1114698961);//"Restaurante:";
                                                             // 
                                                             // dtTo
                                                             // 
      this.dtTo.EditValue = null;
      this.dtTo.Location = new System.Drawing.Point(271, 24);
      this.dtTo.Name = StringTable.ains(1114686818);//"dtTo");
      this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dtTo.Properties.ValidateOnEnterKey = true;
      this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dtTo.Size = new System.Drawing.Size(123, 20);
      this.dtTo.TabIndex = 3;
      // 
      // dtFrom
      // 
      this.dtFrom.EditValue = null;
      this.dtFrom.Location = new System.Drawing.Point(80, 24);
      this.dtFrom.Name = StringTable.ains(1114686740);//"dtFrom");
      this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dtFrom.Properties.ValidateOnEnterKey = true;
      this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dtFrom.Size = new System.Drawing.Size(123, 20);
      this.dtFrom.TabIndex = 1;
      // 
      // lbl1
      // 
      this.lblFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblFrom.Location = new System.Drawing.Point(7, 27);
      this.lblFrom.Name = StringTable.ains(1114685316);//"lbl1");
      this.lblFrom.Size = new System.Drawing.Size(70, 13);
      this.lblFrom.TabIndex = 0;
      this.lblFrom.Text = StringTable.ains(1114686639);//"Desde:";
                                                       // 
                                                       // lbl2
                                                       // 
      this.lblDateTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblDateTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblDateTo.Location = new System.Drawing.Point(234, 27);
      this.lblDateTo.Name = StringTable.ains(1114685431);//"lbl2");
      this.lblDateTo.Size = new System.Drawing.Size(34, 13);
      this.lblDateTo.TabIndex = 2;
      this.lblDateTo.Text = StringTable.ains(1114686796);//"Hasta:";
                                                         // 
                                                         // ilSmall
                                                         // 
      this.ilSmall.ImageSize = new System.Drawing.Size(32, 32);
      this.ilSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));//"ilSmall.ImageStream"));
      this.ilSmall.Images.SetKeyName(0, StringTable.ains(1115092757));//"refresh-icon2.png");
                                                                      // 
                                                                      // pdfViewer1
                                                                      // 
      this.reportList.SetEditEnabled(true);
      this.reportList.SetActionsEnabled(true);
      this.reportList.SetDatabasePath(string.Empty);
      this.reportList.SetOwner(string.Empty);
      this.reportList.Location = new System.Drawing.Point(453, 20);
      this.reportList.Name = StringTable.ains(1115092792);//"pdfViewer1");
      this.reportList.SetSeparator(StringTable.ains(1114677127));
      this.reportList.Size = new System.Drawing.Size(327, 306);
      this.reportList.SetSelectedFolder(string.Empty);
      this.reportList.SetKind(StringTable.ains(1114673178));
      this.reportList.TabIndex = 1;
      this.reportList.AddChosenHandler(new System.EventHandler(this.reportList_Chosen));
      this.reportList.AddOpenedHandler(new System.EventHandler(this.reportList_Opened));
      this.reportList.AddEditedHandler(new System.EventHandler(this.reportList_Edited));
      this.reportList.AddCancelledHandler(new System.EventHandler(this.reportList_Cancelled));
      // 
      // UiPeriodo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(792, 351);
      this.Controls.Add(this.reportList);
      this.Controls.Add(this.grpFilters);
      this.Name = StringTable.ains(1115049677);
      this.Text = StringTable.ains(1115049705);//"Ventas Por Periodo";
      this.Load += new System.EventHandler(this.Form_Load);
      ((System.ComponentModel.ISupportInitialize)(this.txtProdTo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboComisionist.Properties)).EndInit();
      this.grpFilters.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cboDocumentType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRestaurantTo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRestaurant.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProdFrom.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ilSmall)).EndInit();
      this.ResumeLayout(false);

   }
   #endregion
}
