/*
 * Runs reports from filter inputs. The group box collects a code range, a group, a type and a sort
 * order. The selector control lists report files from a folder under the startup path. When the
 * selector raises its chosen, opened or edited event, LoadReportData builds one of two query texts
 * from the filters and runs it through QueryRunner, with the filter values as parameters. It then
 * adds a second table of cached settings and hands the DataSet and report path to ControlBinder to
 * preview, print or show the report. The shared queryMode field must be set by a Build*Query
 * method before BuildFilterClause or GetSortClause reads it.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

#endregion

public sealed class ReportForm5 : XtraForm {
    #region Members

    private QueryRunner queryRunner;

    private AppDataService dataService;

    private ControlBinder binder;

    /// <summary>
    /// Set by InitializeForm to the first instant of the current month, and endDate to its last
    /// millisecond.
    /// </summary>
    private DateTime startDate;

    private DateTime endDate;

    private IContainer components;

    private System.Windows.Forms.GroupBox panelControl1;

    private DevExpress.XtraEditors.LabelControl labelCodeFrom;

    private DevExpress.XtraEditors.LabelControl labelCodeTo;

    private DevExpress.XtraEditors.TextEdit txtCodeTo;

    private DevExpress.XtraEditors.TextEdit txtCodeFrom;

    private DevExpress.XtraEditors.SimpleButton btnFindCodeTo;

    private DevExpress.XtraEditors.SimpleButton btnFindCodeFrom;

    private DevExpress.Utils.ImageCollection imageCollection1;

    private DevExpress.XtraEditors.SimpleButton btnFindGroup;

    private DevExpress.XtraEditors.LookUpEdit lookGroup;

    private DevExpress.XtraEditors.LabelControl labelGroup;

    private DevExpress.XtraEditors.CheckButton btnSortDescending;

    private DevExpress.XtraEditors.CheckButton btnSortAscending;

    private DevExpress.XtraEditors.LabelControl labelSort;

    private DevExpress.XtraEditors.ComboBoxEdit cboSort;

    private ImageListEditor reportSelector;

    private DevExpress.XtraEditors.LabelControl labelType;

    private DevExpress.XtraEditors.ComboBoxEdit cboType;

    /// <summary>
    /// Rebuilt on every LoadReportData call. It holds the query result, then the settings table, in
    /// that order.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.Get(1114684547));

    private UserSettings userSettings = new UserSettings();

    private String ownerName = String.Empty;

    /// <summary>
    /// Set only by BuildSummaryQuery or BuildDetailQuery. Empty until one of them runs, and while
    /// it is empty the filter and sort helpers return empty strings.
    /// </summary>
    private String queryMode = String.Empty;
    #endregion

    /// <summary>
    /// InitializeComponent must run first, because the later steps and the Load handler use the
    /// controls it creates. The runner and data service share ConfigValues.Session.
    /// </summary>
    public ReportForm5() {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        binder = new ControlBinder();
        userSettings.Load ();

        ownerName = StringTable.Get(1115272047);
    }

    /// <summary>
    /// Maps the visible sort option to the column text for the current queryMode. There are four
    /// known options per mode. Unrecognised text, including an empty combo, falls back to the first
    /// option's clause, which is also the combo default. If queryMode matches neither mode the
    /// result is empty.
    /// </summary>
    private String GetSortClause(String sortText) {
        String clause = String.Empty;

        if (queryMode.Equals(StringTable.Get(1115271957))) {
            if (sortText == StringTable.Get(1114737465)) {
                clause = StringTable.Get(1114878575);
            } else if (sortText == StringTable.Get(1114741786)) {
                clause = StringTable.Get(1115049661);
            } else if (sortText == StringTable.Get(1114700248)) {
                clause = StringTable.Get(1115049637);
            } else if (sortText == StringTable.Get(1114642658)) {
                clause = StringTable.Get(1115049802);
            } else {
                clause = StringTable.Get(1114878575);
            }

        } else if (queryMode.Equals(StringTable.Get(1115271995))) {
            if (sortText == StringTable.Get(1114737465)) {
                clause = StringTable.Get(1114663214);
            } else if (sortText == StringTable.Get(1114741786)) {
                clause = StringTable.Get(1114663420);
            } else if (sortText == StringTable.Get(1114700248)) {
                clause = StringTable.Get(1114676363);
            } else if (sortText == StringTable.Get(1114642658)) {
                clause = StringTable.Get(1114905879);
            } else {
                clause = StringTable.Get(1114663214);
            }

        }

        return clause;
    }

    /// <summary>
    /// Runs from the form's Load handler, once the controls exist. It fills the lookups and sort
    /// options and points the selector at the real database path, owner and folder. This replaces
    /// the empty placeholders set in InitializeComponent.
    /// </summary>
    private void InitializeForm() {
        dataService.SetupLookUpFiltered(lookGroup, StringTable.Get(1114698946));

        startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        // For example, any day in March gives a start of March 1 00:00:00.000 and an end of March
        // 31 23:59:59.999, because one month is added and one millisecond taken off.
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);

        dataService.FillAndSetEnabled(cboType, true);
        // The trailing empty entry lets the user clear the type. BuildFilterClause and
        // LoadReportData then skip the type filter and its parameter.
        cboType.Properties.Items.Add(String.Empty);

        cboSort.Properties.Items.Clear();

        cboSort.Properties.Items.Add(StringTable.Get(1114737465));

        cboSort.Properties.Items.Add(StringTable.Get(1114741786));

        cboSort.Properties.Items.Add(StringTable.Get(1114700248));

        cboSort.Properties.Items.Add(StringTable.Get(1114642658));

        cboSort.EditValue = StringTable.Get(1114737465);


        String databasePath = AppSettings.GetDatabasePath();
        String folder = Application.StartupPath + StringTable.Get(1115271973);

        reportSelector.SetDatabasePath(databasePath);
        reportSelector.SetOwner(ownerName);
        reportSelector.SetSelectedFolder(folder);

        reportSelector.SetEditEnabled(true);
        reportSelector.SetActionsEnabled(true);

        reportSelector.SetSeparator(AppSettings.Separator);

        // Items are reloaded while editing and actions are still enabled. They are turned off
        // afterwards if report editing is not allowed or the license level is Salon; either
        // condition is enough.
        reportSelector.ReloadItems();

        if (!AppSettings.AllowReportEdit) {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Salon) {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        reportSelector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

        reportSelector.MaximumSize = new Size(AppSettings.MaxPanelWidth, AppSettings.MaxPanelHeight);
        reportSelector.MinimumSize = new Size(AppSettings.MinPanelWidth, AppSettings.MinPanelHeight);
        // The group box is sized to the selector plus an 8-pixel margin, so the two panels line
        // up.
        panelControl1.Height = reportSelector.Height + 8;
    }

    /// <summary>
    /// queryMode is set before BuildFilterClause and GetSortClause run, because both branch on it.
    /// If the ascending button is unchecked, an extra suffix is added after the sort clause.
    /// </summary>
    private String BuildSummaryQuery() {
        String query = String.Empty;

        queryMode = StringTable.Get(1115271957);

        query = StringTable.Get(1115272129) + BuildFilterClause();

        if (btnSortAscending.Checked) {
            query = query + StringTable.Get(1115048136) + GetSortClause(cboSort.Text);
        } else {
            query = query + StringTable.Get(1115048136) + GetSortClause(cboSort.Text) + StringTable.Get(1114636898);
        }

        return query;
    }

    /// <summary>
    /// Same assembly as BuildSummaryQuery, but in the other mode, so every filter and sort fragment
    /// comes from that mode's strings.
    /// </summary>
    private String BuildDetailQuery() {
        String query = String.Empty;

        queryMode = StringTable.Get(1115271995);

        query = StringTable.Get(1115271200);

        query = query + BuildFilterClause();

        if (btnSortAscending.Checked) {
            query = query + StringTable.Get(1115048136) + GetSortClause(cboSort.Text);
        } else {
            query = query + StringTable.Get(1115048136) + GetSortClause(cboSort.Text) + StringTable.Get(1114636898);
        }

        return query;
    }

    /// <summary>
    /// Adds only fixed text per mode; the actual values are bound as parameters in LoadReportData.
    /// The code range is added only when both ends are non-blank after trimming. The group and type
    /// are each added when their own text is non-blank.
    /// </summary>
    private String BuildFilterClause() {
        String clause = String.Empty;

        if (!txtCodeFrom.Text.Trim().Equals(String.Empty) && !txtCodeTo.Text.Trim().Equals(String.Empty)) {
            if (queryMode.Equals(StringTable.Get(1115271957))) {
                clause = clause + StringTable.Get(1115275189);
            } else if (queryMode.Equals(StringTable.Get(1115271995))) {
                clause = clause + StringTable.Get(1115274357);
            }
        }

        if (!lookGroup.Text.Trim().Equals(String.Empty)) {
            if (queryMode.Equals(StringTable.Get(1115271957))) {
                clause = clause + StringTable.Get(1115274246);
            } else if (queryMode.Equals(StringTable.Get(1115271995))) {
                clause = clause + StringTable.Get(1115274449);
            }
        }

        if (!cboType.Text.Trim().Equals(String.Empty)) {
            if (queryMode.Equals(StringTable.Get(1115271957))) {
                clause = clause + StringTable.Get(1115274483);
            } else if (queryMode.Equals(StringTable.Get(1115271995))) {
                clause = clause + StringTable.Get(1115274373);
            }
        }

        return clause;
    }

    /// <summary>
    /// The mode comes from the selector's selected value; a value matching neither mode leaves the
    /// query empty. The code and group parameters are always added, even when blank. The type
    /// parameter is added only when its text is non-blank, which matches the clause
    /// BuildFilterClause adds.
    /// </summary>
    private void LoadReportData(String mode) {
        DataTable table;
        String query = String.Empty;
        reportData.Tables.Clear();

        if (mode.Equals(StringTable.Get(1115271957))) {
            query = BuildSummaryQuery();
        } else if (mode.Equals(StringTable.Get(1115271995))) {
            query = BuildDetailQuery();
        }

        queryRunner.SetCommandText(query);

        queryRunner.AddParameter(StringTable.Get(1115048184), txtCodeFrom.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115048181), txtCodeTo.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115048078), lookGroup.EditValue);

        if (!cboType.Text.Trim().Equals(String.Empty)) {
            queryRunner.AddParameter(StringTable.Get(1115088031), cboType.Text.Trim());
        }

        // table is passed by ref, so it is reset before FillTable fills it.
        table = null;

        // Any positive return makes the method stop here, leaving reportData with no tables for
        // the report that is shown next.
        if (queryRunner.FillTable(StringTable.Get(1114986427), ref table, true) > 0) {
            return;
        }

        reportData.Tables.Add(table);
        table = null;

        // The second table carries seven fields, each filled from AppSettingsCache, next to the
        // query result.
        EntryTable entries = new EntryTable();

        entries.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));

        entries.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));

        entries.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));

        entries.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));

        entries.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));

        entries.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));

        entries.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));

        table = entries.GetTable();

        reportData.Tables.Add(table);
    }

    private void ReportForm5_Load(Object sender, EventArgs e) {
        InitializeForm();
    }

    private void txtCodeFrom_KeyDown(Object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Return) {
            binder.BindTextValue(txtCodeFrom);
        }
    }

    private void btnFindCodeFrom_Click(Object sender, EventArgs e) {
        binder.FormatTextValue(txtCodeFrom);

        txtCodeTo.EditValue = txtCodeFrom.Text;
    }

    private void txtCodeFrom_EditValueChanged(Object sender, EventArgs e) {
        // Each edit of the start code copies it into the end code, so the range defaults to a
        // single code until the end field is changed.
        txtCodeTo.EditValue = txtCodeFrom.Text;
    }

    private void btnFindCodeTo_Click(Object sender, EventArgs e) {
        binder.FormatTextValue(txtCodeTo);
    }

    private void txtCodeTo_KeyDown(Object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Return) {
            binder.BindTextValue(txtCodeTo);
        }
    }

    /// <summary>
    /// Keeps the two sort buttons mutually exclusive. Changing one sets the other, whose handler
    /// then writes a value that already holds, so the pair settles after one round. Both buttons
    /// start hidden, with ascending checked.
    /// </summary>
    private void btnSortAscending_CheckedChanged(Object sender, EventArgs e) {

        if (btnSortAscending.Checked) {
            btnSortDescending.Checked = false;
        } else {
            btnSortDescending.Checked = true;
        }
    }

    private void btnSortDescending_CheckedChanged(Object sender, EventArgs e) {

        if (btnSortDescending.Checked) {
            btnSortAscending.Checked = false;
        } else {
            btnSortAscending.Checked = true;
        }
    }

    private void btnFindGroup_Click(Object sender, EventArgs e) {
        binder.BindEditByKey(lookGroup, StringTable.Get(1114698946));
    }

    private void reportSelector_Cancelled(Object sender, EventArgs e) {
        Close();
    }

    private void reportSelector_Edited(Object sender, EventArgs e) {
        String reportPath = reportSelector.GetFullSelectedPath();

        // Data is reloaded on every selector event so the report reflects the current filter
        // values.
        LoadReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    private void reportSelector_Opened(Object sender, EventArgs e) {
        String reportPath = reportSelector.GetFullSelectedPath();

        LoadReportData(reportSelector.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportData);
    }

    private void reportSelector_Chosen(Object sender, EventArgs e) {
        String reportPath = reportSelector.GetFullSelectedPath();

        LoadReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }

    private void reportSelector_Load(Object sender, EventArgs e) {

    }

    protected override void Dispose(Boolean disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls between BeginInit/EndInit and Suspend/ResumeLayout calls,
    /// and wires the event handlers. The selector gets empty path, owner and folder values here;
    /// InitializeForm sets the real ones.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm5));

        panelControl1 = new System.Windows.Forms.GroupBox();

        btnSortDescending = new DevExpress.XtraEditors.CheckButton();

        btnSortAscending = new DevExpress.XtraEditors.CheckButton();

        labelSort = new DevExpress.XtraEditors.LabelControl();

        cboSort = new DevExpress.XtraEditors.ComboBoxEdit();

        btnFindGroup = new DevExpress.XtraEditors.SimpleButton();

        lookGroup = new DevExpress.XtraEditors.LookUpEdit();

        labelGroup = new DevExpress.XtraEditors.LabelControl();

        btnFindCodeTo = new DevExpress.XtraEditors.SimpleButton();

        labelCodeTo = new DevExpress.XtraEditors.LabelControl();

        txtCodeTo = new DevExpress.XtraEditors.TextEdit();

        btnFindCodeFrom = new DevExpress.XtraEditors.SimpleButton();

        txtCodeFrom = new DevExpress.XtraEditors.TextEdit();

        labelCodeFrom = new DevExpress.XtraEditors.LabelControl();

        imageCollection1 = new DevExpress.Utils.ImageCollection(components);

        reportSelector = new ImageListEditor();

        labelType = new DevExpress.XtraEditors.LabelControl();

        cboType = new DevExpress.XtraEditors.ComboBoxEdit();

        panelControl1.SuspendLayout();

        ((System.ComponentModel.ISupportInitialize)(cboSort.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lookGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtCodeTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtCodeFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(imageCollection1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cboType.Properties)).BeginInit();

        SuspendLayout();

        panelControl1.Controls.Add(labelType);

        panelControl1.Controls.Add(cboType);

        panelControl1.Controls.Add(btnSortDescending);

        panelControl1.Controls.Add(btnSortAscending);

        panelControl1.Controls.Add(labelSort);

        panelControl1.Controls.Add(cboSort);

        panelControl1.Controls.Add(btnFindGroup);

        panelControl1.Controls.Add(lookGroup);

        panelControl1.Controls.Add(labelGroup);

        panelControl1.Controls.Add(btnFindCodeTo);

        panelControl1.Controls.Add(labelCodeTo);

        panelControl1.Controls.Add(txtCodeTo);

        panelControl1.Controls.Add(btnFindCodeFrom);

        panelControl1.Controls.Add(txtCodeFrom);

        panelControl1.Controls.Add(labelCodeFrom);

        panelControl1.Location = new System.Drawing.Point(12, 13);

        panelControl1.Name = StringTable.Get(1115079426);

        panelControl1.Size = new System.Drawing.Size(431, 313);

        panelControl1.TabIndex = 0;

        panelControl1.TabStop = false;

        btnSortDescending.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637131))));

        btnSortDescending.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;

        btnSortDescending.Location = new System.Drawing.Point(264, 116);

        btnSortDescending.Name = StringTable.Get(1114637170);

        btnSortDescending.Size = new System.Drawing.Size(27, 25);

        btnSortDescending.TabIndex = 8;

        btnSortDescending.Visible = false;
        btnSortDescending.CheckedChanged += new System.EventHandler(btnSortDescending_CheckedChanged);

        btnSortAscending.Checked = true;

        btnSortAscending.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637155))));

        btnSortAscending.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;

        btnSortAscending.Location = new System.Drawing.Point(237, 116);

        btnSortAscending.Name = StringTable.Get(1114637065);

        btnSortAscending.Size = new System.Drawing.Size(27, 25);

        btnSortAscending.TabIndex = 7;

        btnSortAscending.Visible = false;
        btnSortAscending.CheckedChanged += new System.EventHandler(btnSortAscending_CheckedChanged);

        labelSort.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelSort.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;

        labelSort.Location = new System.Drawing.Point(12, 122);

        labelSort.Name = StringTable.Get(1114685431);

        labelSort.Size = new System.Drawing.Size(90, 13);

        labelSort.TabIndex = 92;

        labelSort.Text = StringTable.Get(1115048399);

        labelSort.Visible = false;

        cboSort.Location = new System.Drawing.Point(108, 119);

        cboSort.Name = StringTable.Get(1115048437);

        cboSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

        cboSort.Size = new System.Drawing.Size(123, 20);

        cboSort.TabIndex = 6;

        cboSort.Visible = false;
        btnFindGroup.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114980906))));

        btnFindGroup.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;

        btnFindGroup.Location = new System.Drawing.Point(205, 53);

        btnFindGroup.Name = StringTable.Get(1114981073);

        btnFindGroup.Size = new System.Drawing.Size(26, 23);

        btnFindGroup.TabIndex = 5;
        btnFindGroup.Click += new System.EventHandler(btnFindGroup_Click);
        lookGroup.Location = new System.Drawing.Point(79, 54);

        lookGroup.Name = StringTable.Get(1115274586);

        lookGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

        lookGroup.Properties.NullText = String.Empty;

        lookGroup.Size = new System.Drawing.Size(123, 20);

        lookGroup.TabIndex = 4;

        labelGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;

        labelGroup.Location = new System.Drawing.Point(6, 58);

        labelGroup.Name = StringTable.Get(1114676483);

        labelGroup.Size = new System.Drawing.Size(70, 13);

        labelGroup.TabIndex = 85;

        labelGroup.Text = StringTable.Get(1114698961);

        btnFindCodeTo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115048418))));

        btnFindCodeTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;

        btnFindCodeTo.Location = new System.Drawing.Point(396, 25);

        btnFindCodeTo.Name = StringTable.Get(1114866325);

        btnFindCodeTo.Size = new System.Drawing.Size(26, 23);

        btnFindCodeTo.TabIndex = 3;
        btnFindCodeTo.Click += new System.EventHandler(btnFindCodeTo_Click);

        labelCodeTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        labelCodeTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;

        labelCodeTo.Location = new System.Drawing.Point(231, 29);

        labelCodeTo.Name = StringTable.Get(1114685097);

        labelCodeTo.Size = new System.Drawing.Size(37, 13);

        labelCodeTo.TabIndex = 84;

        labelCodeTo.Text = StringTable.Get(1114686796);

        txtCodeTo.Location = new System.Drawing.Point(270, 26);

        txtCodeTo.Name = StringTable.Get(1114866421);

        txtCodeTo.Size = new System.Drawing.Size(123, 20);

        txtCodeTo.TabIndex = 2;

        txtCodeTo.KeyDown += new System.Windows.Forms.KeyEventHandler(txtCodeTo_KeyDown);

        btnFindCodeFrom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115048330))));

        btnFindCodeFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;

        btnFindCodeFrom.Location = new System.Drawing.Point(205, 25);

        btnFindCodeFrom.Name = StringTable.Get(1114866311);

        btnFindCodeFrom.Size = new System.Drawing.Size(26, 23);

        btnFindCodeFrom.TabIndex = 1;
        btnFindCodeFrom.Click += new System.EventHandler(btnFindCodeFrom_Click);
        txtCodeFrom.Location = new System.Drawing.Point(79, 26);

        txtCodeFrom.Name = StringTable.Get(1114866405);

        txtCodeFrom.Size = new System.Drawing.Size(123, 20);

        txtCodeFrom.TabIndex = 0;
        txtCodeFrom.EditValueChanged += new System.EventHandler(txtCodeFrom_EditValueChanged);

        txtCodeFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(txtCodeFrom_KeyDown);

        labelCodeFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelCodeFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;

        labelCodeFrom.Location = new System.Drawing.Point(12, 29);

        labelCodeFrom.Name = StringTable.Get(1114676699);

        labelCodeFrom.Size = new System.Drawing.Size(63, 13);

        labelCodeFrom.TabIndex = 70;

        labelCodeFrom.Text = StringTable.Get(1115048370);

        imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(1114677190))));
        imageCollection1.Images.SetKeyName(0, StringTable.Get(1115092757));
        reportSelector.SetEditEnabled(true);

        reportSelector.SetActionsEnabled(true);

        reportSelector.SetDatabasePath(String.Empty);
        reportSelector.SetOwner(String.Empty);
        reportSelector.Location = new System.Drawing.Point(449, 21);

        reportSelector.Name = StringTable.Get(1115092792);

        reportSelector.SetSeparator(StringTable.Get(1114677127));

        reportSelector.Size = new System.Drawing.Size(327, 305);

        reportSelector.SetSelectedFolder(String.Empty);

        reportSelector.SetKind(StringTable.Get(1114673178));

        reportSelector.TabIndex = 118;

        reportSelector.AddChosenHandler(new EventHandler(reportSelector_Chosen));
        reportSelector.AddOpenedHandler(new EventHandler(reportSelector_Opened));
        reportSelector.AddEditedHandler(new EventHandler(reportSelector_Edited));
        reportSelector.AddCancelledHandler(new EventHandler(reportSelector_Cancelled));
        reportSelector.Load += new System.EventHandler(reportSelector_Load);

        labelType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;

        labelType.Location = new System.Drawing.Point(6, 84);

        labelType.Name = StringTable.Get(1115274583);

        labelType.Size = new System.Drawing.Size(70, 13);

        labelType.TabIndex = 122;

        labelType.Text = StringTable.Get(1114642706);
        cboType.Location = new System.Drawing.Point(79, 81);

        cboType.Name = StringTable.Get(1114642689);

        cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

        cboType.Size = new System.Drawing.Size(123, 20);

        cboType.TabIndex = 123;

        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        ClientSize = new System.Drawing.Size(788, 369);

        Controls.Add(reportSelector);

        Controls.Add(panelControl1);

        Name = StringTable.Get(1115274617);

        Text = StringTable.Get(1115274596);

        Load += new System.EventHandler(ReportForm5_Load);

        panelControl1.ResumeLayout(false);

        ((System.ComponentModel.ISupportInitialize)(cboSort.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lookGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(txtCodeTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(txtCodeFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(imageCollection1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cboType.Properties)).EndInit();

        ResumeLayout(false);
    }
}
