/*
 * A WinForms report form: the user sets a date range, checks entries in Couriers_list and picks a
 * layout in imageListEditor. When the editor raises its chosen, opened or edited event, the form
 * rebuilds reportData from the database and the settings, then passes it with the layout path to
 * ControlBinder to preview, print or show. The Load event fills in the defaults before any of this
 * can run. reportData is shared across requests and is cleared each time, and the dates are read
 * from the editors only at the moment a request is made.
 */
using System;

using System.Collections.Generic;



using DevExpress.XtraEditors;

using System.Data;

using Newtonsoft.Json;

using System.Windows.Forms;

using sl = System.IO;

using System.Drawing.Printing;




public sealed class ReportForm4 : XtraForm {



    QueryRunner queryRunner;

    AppDataService dataService;

    PermissionChecker permissionChecker;

    ControlBinder controlBinder;



    /// <summary>
    /// Holds the tables handed to ControlBinder. PrepareData empties and refills it on every
    /// request, so it only ever holds the data for the latest request.
    /// </summary>
    DataSet reportData = new DataSet(StringTable.ains(1114684547));

    UserSettings userSettings = new UserSettings();

    string reportOwner = string.Empty;



    /// <summary>
    /// Working copies of the date editors. InitializeForm seeds them and ReadDates refreshes them;
    /// LoadCourierData and LoadParameters read them.
    /// </summary>
    DateTime startDateValue;

    DateTime finishDateValue;



    PriceCalculator3 priceCalculator;



    System.ComponentModel.IContainer components;

    System.Windows.Forms.GroupBox panel_ml;

    DevExpress.XtraEditors.DateEdit finishDate;

    DevExpress.XtraEditors.DateEdit startDate;

    DevExpress.XtraEditors.LabelControl startDate_label;

    DevExpress.XtraEditors.LabelControl finishDate_label;

    DevExpress.XtraEditors.LabelControl dateinterval_label;

    DevExpress.Utils.ImageCollection simpleButtonImageCollection_list;

    DevExpress.XtraEditors.CheckedListBoxControl Couriers_list;

    ImageListEditor imageListEditor;

    DevExpress.XtraEditors.SimpleButton allunselect_button;

    DevExpress.XtraEditors.SimpleButton allselect_button;



    /// <summary>
    /// The services all share ConfigValues.Session. The controls and the list are not filled here;
    /// that waits for Report_Load, once the form's handle and layout exist.
    /// </summary>
    public ReportForm4() {

        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);

        dataService = new AppDataService(ConfigValues.Session);

        permissionChecker = new PermissionChecker();

        priceCalculator = new PriceCalculator3(ConfigValues.Session);

        controlBinder = new ControlBinder();

        reportOwner = StringTable.ains(1115157308);

        userSettings.Read();

    }



    /// <summary>
    /// Runs once on Load. It sets the default period, fills the checklist and configures the layout
    /// selector, overwriting the empty values the designer gave it.
    /// </summary>
    void InitializeForm() {



        // The default range is the whole current month. In a 30-day month, start is day 1 at 00:00
        // and finish is day 1 of the next month minus 1 ms, which is day 30 at 23:59:59.999.
        startDateValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        finishDateValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        finishDateValue = finishDateValue.AddMonths(1).AddMilliseconds(-1);



        startDate.EditValue = startDateValue;

        finishDate.EditValue = finishDateValue;



        dataService.FillCheckedListByQuery(Couriers_list, StringTable.ains(1114840329));



        string connString = AppSettings.GetReportDatabasePath();



        string rPath = System.Windows.Forms.Application.StartupPath + StringTable.ains(1115147720);



        imageListEditor.SetDatabasePath(connString);

        imageListEditor.SetOwner(reportOwner);

        imageListEditor.SetSelectedFolder(rPath);



        imageListEditor.SetEditEnabled(true);

        imageListEditor.SetActionsEnabled(true);



        imageListEditor.SetSeparator(AppSettings.ReportFileSuffix);



        // Reloads only after the path, owner, folder and separator are set, so the list is read
        // with the final settings.
        imageListEditor.ReloadItems();



        // These checks come after the unconditional enabling above. Either the setting or demo
        // mode turns editing and actions off, and nothing later turns them back on.
        if (AppSettings.AllowReportListEdit == false) {

            imageListEditor.SetEditEnabled(false);

            imageListEditor.SetActionsEnabled(false);

        }



        if (AppState.CurrentMode == AppState.LicenseLevel.Demo) {

            imageListEditor.SetEditEnabled(false);

            imageListEditor.SetActionsEnabled(false);

        }



        imageListEditor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));

        imageListEditor.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);

        imageListEditor.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);



        // Sizes the left group box to the selector's height plus 8 pixels, as measured after the
        // size limits are applied.
        panel_ml.Height = imageListEditor.Height + 8;



    }



    /// <summary>
    /// Must run before any query so that the parameters and LoadParameters use what the editors
    /// show now, not the Load-time defaults.
    /// </summary>
    void ReadDates() {

        startDateValue = startDate.DateTime;

        finishDateValue = finishDate.DateTime;

    }



    /// <summary>

    /// Sətirlərdan xidmətlər üçün where hissəsi yığılır (yalnız checked olan sətirlər üzrə)

    /// </summary>

    string BuildQuery() {



        // The filter from BuildCourierFilter sits between two fixed fragments from the string
        // table.
        return StringTable.ains(1115157283) + BuildCourierFilter() + StringTable.ains(1115156671);



    }



    /// <summary>
    /// For each checked item it appends an opening fragment, the escaped value and a closing
    /// fragment. If at least one item was checked, the final character of the joined text is
    /// dropped and the result is wrapped in two more fragments; if none is checked, a fixed
    /// fallback fragment is used instead. For example, two checked items give two appended pieces,
    /// one trimmed character, then the wrapper.
    /// </summary>
    string BuildCourierFilter() {



        string retVal = string.Empty;



        int sendStatusCount = default(int);



        for (int i = 0; i < Couriers_list.Items.Count; i++) {

            if (Couriers_list.Items[i].CheckState == CheckState.Checked) {

                retVal += StringTable.ains(1114670149) + EscapeValue(Couriers_list.Items[i].Value.ToString()) + StringTable.ains(1115154336);

                sendStatusCount += 1;

            }

        }



        if (sendStatusCount > 0) {

            retVal = StringTable.ains(1115153497) + retVal.Substring(0, retVal.Length - 1) + StringTable.ains(1114675220);

        } else {

            retVal = StringTable.ains(1115153493);

        }



        return retVal;

    }



    /// <summary>
    /// Returns empty for null or empty input. Otherwise it replaces each occurrence of the same
    /// fragment BuildCourierFilter puts before every value with another table string.
    /// </summary>
    string EscapeValue(string val) {

        string retVal = string.Empty;

        if (val == null || val == string.Empty) {

            return retVal;

        }

        retVal = val.Replace(StringTable.ains(1114670149), StringTable.ains(1115153475));

        return retVal;

    }



    /// <summary>
    /// Runs sqls with the start and finish dates bound as parameters, then copies each result row
    /// into a new table, adding a cost computed from a second, per-row lookup.
    /// </summary>
    void LoadCourierData(string sqls) {



        DataTable dtMachine;



        string query = String.Empty;



        decimal cost = default(decimal);

        decimal lndm = default(decimal);



        string id = string.Empty;

        string sbm = string.Empty;

        string drctr = string.Empty;

        string cn = string.Empty;

        string ct = string.Empty;

        string dep = string.Empty;

        string chn = string.Empty;

        string prtn = string.Empty;

        string dstn = string.Empty;

        string svc = string.Empty;

        decimal kmv = default(decimal);



        DataTable tl = null;

        DataTable rateTable = null;

        DataRow ddrow;



        query = sqls;



        queryRunner.SetSql(query);

        queryRunner.AddParameter(StringTable.ains(1114687450), startDateValue);

        queryRunner.AddParameter(StringTable.ains(1114683844), finishDateValue);

        tl = null;

        // A result above zero from Query makes the method return before any table is built, so
        // only the parameters table reaches the report.
        if (queryRunner.Query(StringTable.ains(1115157179), ref tl, true) > 0) { return; }



        // The result table is created fresh on each call. PrepareData clears reportData first, so
        // adding it under the same name does not collide.
        dtMachine = new DataTable(StringTable.ains(1115157179));



        //Fill in the column names to display in the appearance table

        dtMachine.Columns.Add(StringTable.ains(1114684745), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114679850), typeof(DateTime));

        dtMachine.Columns.Add(StringTable.ains(1114687429), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114663214), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114663420), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114676363), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114663320), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114663403), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114915258), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1114911186), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1115160180), typeof(string));

        dtMachine.Columns.Add(StringTable.ains(1115160164), typeof(decimal));

        dtMachine.Columns.Add(StringTable.ains(1115160085), typeof(string));



        foreach (DataRow r in tl.Rows) {

            // Values go through ValueConverter rather than direct casts, so each column is read
            // with that helper's conversion.
            id = ValueConverter.ToText(r[StringTable.ains(1114684745)]);
            DateTime dtm = ValueConverter.ToDateTime(r[StringTable.ains(1114679850)]);
            sbm = ValueConverter.ToText(r[StringTable.ains(1114687429)]);
            drctr = ValueConverter.ToText(r[StringTable.ains(1114663214)]);
            cn = ValueConverter.ToText(r[StringTable.ains(1114663420)]);
            ct = ValueConverter.ToText(r[StringTable.ains(1114676363)]);
            dep = ValueConverter.ToText(r[StringTable.ains(1114663320)]);
            chn = ValueConverter.ToText(r[StringTable.ains(1114663403)]);
            prtn = ValueConverter.ToText(r[StringTable.ains(1114915258)]);
            dstn = ValueConverter.ToText(r[StringTable.ains(1114911186)]);
            svc = ValueConverter.ToText(r[StringTable.ains(1115160180)]);
            kmv = ValueConverter.ToDecimal(r[StringTable.ains(1115160085)]);
            // A separate lookup runs for each result row, keyed by prtn. It reuses queryRunner
            // after the main query has finished with it.
            queryRunner.SetSql(StringTable.ains(1115160071));

            queryRunner.AddParameter(StringTable.ains(1114744429), (object)prtn);

            rateTable = null;

            // rateTable is set to null just above, so every row starts from a fresh lookup result.
            queryRunner.Query(StringTable.ains(1114690404), ref rateTable, true);

            lndm = default(decimal);

            foreach (DataRow rs in rateTable.Rows) {

                lndm = ValueConverter.ToDecimal(rs[StringTable.ains(1115140363)]);

            }



            // lndm keeps the value from the last row of the rate lookup only; it is reset for each
            // record, and when the lookup returns no rows or a zero rate the cost is left at zero.
            // For example kmv 120 and lndm 8 give a cost of 15.
            cost = lndm != 0 ? kmv / lndm : default(decimal);



            ddrow = dtMachine.NewRow();

            ddrow[StringTable.ains(1114684745)] = id;

            ddrow[StringTable.ains(1114679850)] = dtm;

            ddrow[StringTable.ains(1114687429)] = sbm;

            ddrow[StringTable.ains(1114663214)] = drctr;

            ddrow[StringTable.ains(1114663420)] = cn;

            ddrow[StringTable.ains(1114676363)] = ct;

            ddrow[StringTable.ains(1114663320)] = dep;

            ddrow[StringTable.ains(1114663403)] = chn;

            ddrow[StringTable.ains(1114915258)] = prtn;

            ddrow[StringTable.ains(1114911186)] = dstn;

            ddrow[StringTable.ains(1115160180)] = svc;

            // The cost column is the only value not copied from the source row. kmv is stored
            // beside it as well.
            ddrow[StringTable.ains(1115160164)] = cost;

            ddrow[StringTable.ains(1115160085)] = kmv;

            dtMachine.Rows.Add(ddrow);

        }



        reportData.Tables.Add(dtMachine);



    }



    /// <summary>
    /// Builds a one-table set of name/value fields for the report header. Each field comes either
    /// from explicit AppSettings values or from AppSettingsCache, depending on two switches.
    /// </summary>
    void LoadParameters() {



        DataTable dt = null;



        EntryTable pa = new EntryTable();



        // Both dates are formatted with the same format string and joined by two table fragments
        // into one field value.
        string xolKey = StringTable.ains(1114687390) + startDateValue.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + finishDateValue.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName == true) {

            pa.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);

        } else {

            pa.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));

        }



        if (AppSettings.UseReportMerchantFields == true) {

            pa.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);

            pa.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);

            pa.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);

        } else {

            // The cache branch sets one more field than the settings branch. When the settings
            // branch is used, that field is simply not written.
            pa.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));

            pa.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));

            pa.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));

            pa.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));

        }



        // These three fields are set whichever branch ran above.
        pa.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));

        pa.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));

        pa.UpdateField(StringTable.ains(1114686718), xolKey);



        dt = pa.GetTable();



        reportData.Tables.Add(dt);

    }



    /// <summary>
    /// Clearing first matters: DataSet.Tables.Add throws if a table with the same name is already
    /// present, and each editor event calls this again. The courier table is loaded only for one
    /// particular selected value, while the parameters table is always added last.
    /// </summary>
    void PrepareData(string opv) {

        ReadDates();



        reportData.Tables.Clear();



        if (opv == StringTable.ains(1115160213)) {

            LoadCourierData(BuildQuery());

        }



        LoadParameters();

    }



    void Report_Load(object sender, EventArgs e) {

        InitializeForm();

    }



    /// <summary>
    /// Closing the form is the editor's cancel action.
    /// </summary>
    private void Editor_Cancelled(object sender, EventArgs e) {

        this.Close();

    }



    /// <summary>
    /// Every editor handler reads the selected path first, then rebuilds the data, then passes both
    /// to ControlBinder. Here the result goes to the report window.
    /// </summary>
    private void Editor_Edited(object sender, EventArgs e) {

        string fa = imageListEditor.GetFullSelectedPath();

        PrepareData(imageListEditor.GetSelectedValue());

        ControlBinder.ShowReportWindow(fa, reportData);

    }



    /// <summary>
    /// The same steps as the other handlers, but the output is sent to printing.
    /// </summary>
    private void Editor_Opened(object sender, EventArgs e) {

        string fa = imageListEditor.GetFullSelectedPath();

        PrepareData(imageListEditor.GetSelectedValue());

        ControlBinder.PrintReport(fa, reportData);

    }



    /// <summary>
    /// Checking or unchecking everything only takes effect at the next report request, when
    /// BuildCourierFilter reads the check states.
    /// </summary>
    private void SelectAll_Click(object sender, EventArgs e) {

        Couriers_list.CheckAll();

    }



    private void UnselectAll_Click(object sender, EventArgs e) {

        Couriers_list.UnCheckAll();

    }



    /// <summary>
    /// The same steps as the other handlers, but the output is shown in the preview window.
    /// </summary>
    private void Editor_Chosen(object sender, EventArgs e) {

        string fa = imageListEditor.GetFullSelectedPath();

        PrepareData(imageListEditor.GetSelectedValue());

        ControlBinder.ShowPreviewWindow(fa, reportData);

    }



    /// <summary>
    /// Disposes the designer container, which owns the image collection, and then the base form.
    /// </summary>
    protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }



    /// <summary>
    /// Designer layout code. Besides placing controls, it wires Report_Load and the buttons' click
    /// handlers, and routes the selector's four events to the handlers above through its
    /// Add*Handler methods.
    /// </summary>
    private void InitializeComponent() {

        components = new System.ComponentModel.Container();

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm4));
        panel_ml = new System.Windows.Forms.GroupBox();
        allunselect_button = new DevExpress.XtraEditors.SimpleButton();
        Couriers_list = new DevExpress.XtraEditors.CheckedListBoxControl();
        allselect_button = new DevExpress.XtraEditors.SimpleButton();
        dateinterval_label = new DevExpress.XtraEditors.LabelControl();
        finishDate = new DevExpress.XtraEditors.DateEdit();
        startDate = new DevExpress.XtraEditors.DateEdit();
        startDate_label = new DevExpress.XtraEditors.LabelControl();
        finishDate_label = new DevExpress.XtraEditors.LabelControl();
        simpleButtonImageCollection_list = new DevExpress.Utils.ImageCollection(components);
        imageListEditor = new ImageListEditor();
        panel_ml.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Couriers_list)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.finishDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.finishDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.simpleButtonImageCollection_list)).BeginInit();
        this.SuspendLayout();

        this.panel_ml.Controls.Add(this.allunselect_button);
        this.panel_ml.Controls.Add(this.Couriers_list);
        this.panel_ml.Controls.Add(this.allselect_button);
        this.panel_ml.Controls.Add(this.dateinterval_label);
        this.panel_ml.Controls.Add(this.finishDate);
        this.panel_ml.Controls.Add(this.startDate);
        this.panel_ml.Controls.Add(this.startDate_label);
        this.panel_ml.Controls.Add(this.finishDate_label);
        this.panel_ml.Location = new System.Drawing.Point(12, 13);
        this.panel_ml.Name = StringTable.ains(1115079426);
        this.panel_ml.Size = new System.Drawing.Size(435, 313);
        this.panel_ml.TabIndex = 74;
        this.panel_ml.TabStop = false;
        // 
        // allunselect_button
        // 
        this.allunselect_button.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.allunselect_button.Appearance.Options.UseFont = true;
        this.allunselect_button.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114798556))));
        this.allunselect_button.Location = new System.Drawing.Point(308, 80);
        this.allunselect_button.Name = StringTable.ains(1114798534);
        this.allunselect_button.Size = new System.Drawing.Size(115, 24);
        this.allunselect_button.TabIndex = 131;
        this.allunselect_button.Text = StringTable.ains(1114798570);
        this.allunselect_button.Click += new System.EventHandler(this.UnselectAll_Click);
        // 
        // Couriers_list
        // 
        this.Couriers_list.Location = new System.Drawing.Point(80, 50);
        this.Couriers_list.Name = StringTable.ains(1115157319);
        this.Couriers_list.Size = new System.Drawing.Size(222, 177);
        this.Couriers_list.TabIndex = 127;
        // 
        // allselect_button
        // 
        this.allselect_button.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.allselect_button.Appearance.Options.UseFont = true;
        this.allselect_button.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114798492))));
        this.allselect_button.Location = new System.Drawing.Point(308, 50);
        this.allselect_button.Name = StringTable.ains(1114798470);
        this.allselect_button.Size = new System.Drawing.Size(115, 24);
        this.allselect_button.TabIndex = 130;
        this.allselect_button.Text = StringTable.ains(1114798506);
        this.allselect_button.Click += new System.EventHandler(this.SelectAll_Click);
        // 
        // dateinterval_label
        // 
        this.dateinterval_label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateinterval_label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateinterval_label.Location = new System.Drawing.Point(7, 54);
        this.dateinterval_label.Name = StringTable.ains(1114676699);
        this.dateinterval_label.Size = new System.Drawing.Size(70, 13);
        this.dateinterval_label.TabIndex = 86;
        this.dateinterval_label.Text = StringTable.ains(1114842844);
        // 
        // finishDate
        // 
        this.finishDate.EditValue = null;
        this.finishDate.Location = new System.Drawing.Point(271, 24);
        this.finishDate.Name = StringTable.ains(1114686818);
        this.finishDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.finishDate.Properties.ValidateOnEnterKey = true;
        this.finishDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton()});
        this.finishDate.Size = new System.Drawing.Size(123, 20);
        this.finishDate.TabIndex = 71;
        // 
        // startDate
        // 
        this.startDate.EditValue = null;
        this.startDate.Location = new System.Drawing.Point(80, 24);
        this.startDate.Name = StringTable.ains(1114686740);
        this.startDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.startDate.Properties.ValidateOnEnterKey = true;
        this.startDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton()});
        this.startDate.Size = new System.Drawing.Size(123, 20);
        this.startDate.TabIndex = 70;
        // 
        // startDate_label
        // 
        this.startDate_label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.startDate_label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.startDate_label.Location = new System.Drawing.Point(7, 27);
        this.startDate_label.Name = StringTable.ains(1114685316);
        this.startDate_label.Size = new System.Drawing.Size(70, 13);
        this.startDate_label.TabIndex = 72;
        this.startDate_label.Text = StringTable.ains(1114686639);
        // 
        // finishDate_label
        // 
        this.finishDate_label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.finishDate_label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.finishDate_label.Location = new System.Drawing.Point(219, 27);
        this.finishDate_label.Name = StringTable.ains(1114685431);
        this.finishDate_label.Size = new System.Drawing.Size(34, 13);
        this.finishDate_label.TabIndex = 73;
        this.finishDate_label.Text = StringTable.ains(1114686796);
        // 
        // simpleButtonImageCollection_list
        // 
        this.simpleButtonImageCollection_list.ImageSize = new System.Drawing.Size(32, 32);
        this.simpleButtonImageCollection_list.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.simpleButtonImageCollection_list.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // imageListEditor
        // 
        this.imageListEditor.SetEditEnabled(true);
        this.imageListEditor.SetActionsEnabled(true);
        this.imageListEditor.SetDatabasePath("");
        this.imageListEditor.SetOwner("");
        this.imageListEditor.Location = new System.Drawing.Point(453, 22);
        this.imageListEditor.Name = StringTable.ains(1115092792);
        this.imageListEditor.SetSeparator(StringTable.ains(1114677127));
        this.imageListEditor.Size = new System.Drawing.Size(327, 304);
        this.imageListEditor.SetSelectedFolder("");
        this.imageListEditor.SetKind(StringTable.ains(1114673178));
        this.imageListEditor.TabIndex = 129;
        this.imageListEditor.AddChosenHandler(new System.EventHandler(this.Editor_Chosen));
        this.imageListEditor.AddOpenedHandler(new System.EventHandler(this.Editor_Opened));
        this.imageListEditor.AddEditedHandler(new System.EventHandler(this.Editor_Edited));
        this.imageListEditor.AddCancelledHandler(new System.EventHandler(this.Editor_Cancelled));
        // 
        // Report
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.imageListEditor);
        this.Controls.Add(this.panel_ml);
        this.Name = StringTable.ains(1115160254);
        this.Text = StringTable.ains(1115160409);
        this.Load += new System.EventHandler(this.Report_Load);

        this.panel_ml.ResumeLayout(false);

        ((System.ComponentModel.ISupportInitialize)(this.Couriers_list)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.finishDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.finishDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.simpleButtonImageCollection_list)).EndInit();
        this.ResumeLayout(false);
    }
}
