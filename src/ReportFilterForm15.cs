/*
 * Collects a code range, a lookup range, a date range, a source choice and a type choice, and
 * turns them into a report data set when a layout in the layout list is chosen, opened or edited.
 * On load, InitializeFilters fills the combos, sets the dates to the current month and points the
 * layout list at the report database. Each list event calls PrepareReportData, which clears the
 * shared reportData and, for one layout kind, runs SQL from BuildQuery bound to the filter values.
 * It always adds a header table, and the set then goes to a preview, print or report window. The
 * "from" editors copy their value into the "to" editors, so one pick fills both ends of a range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;

public sealed class ReportFilterForm15 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    /// <summary>
    /// Month bounds written by UpdatePeriod from the from-date through
    /// AppSettingsCache.GetMonthRange.
    /// </summary>
    DateTime monthStart;
    DateTime monthEnd;
    /// <summary>
    /// Range bounds; LoadQueryData rereads them from the date editors before binding them as query
    /// parameters, and LoadHeaderData prints them as the period text.
    /// </summary>
    DateTime dateFrom;
    DateTime dateTo;
    /// <summary>
    /// The single data set handed to every report call; PrepareReportData clears its tables first,
    /// so it holds only the latest run's tables.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));
    private UserSettings userSettings = new UserSettings();

    /// <summary>
    /// Passed to layoutList.SetOwner in InitializeFilters, replacing the empty owner set in
    /// InitializeComponent.
    /// </summary>
    private string reportOwner = string.Empty;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox filterGroup;
    private DevExpress.XtraEditors.LabelControl lookupFromLabel;
    private DevExpress.XtraEditors.SimpleButton lookupFromButton;
    private DevExpress.XtraEditors.LookUpEdit lookupFrom;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.LabelControl lookupToLabel;
    private DevExpress.XtraEditors.SimpleButton lookupToButton;
    private DevExpress.XtraEditors.LookUpEdit lookupTo;
    private DevExpress.XtraEditors.DateEdit dateToEdit;
    private DevExpress.XtraEditors.DateEdit dateFromEdit;
    private DevExpress.XtraEditors.LabelControl dateFromLabel;
    private DevExpress.XtraEditors.LabelControl dateToLabel;
    private DevExpress.XtraEditors.SimpleButton codeToButton;
    private DevExpress.XtraEditors.LabelControl codeToLabel;
    private DevExpress.XtraEditors.TextEdit codeTo;
    private DevExpress.XtraEditors.SimpleButton codeFromButton;
    private DevExpress.XtraEditors.TextEdit codeFrom;
    private DevExpress.XtraEditors.LabelControl codeFromLabel;
    private ImageListEditor layoutList;
    private DevExpress.XtraEditors.LabelControl sourceLabel;
    private DevExpress.XtraEditors.ComboBoxEdit sourceCombo;
    private DevExpress.XtraEditors.LabelControl typeLabel;
    private DevExpress.XtraEditors.ComboBoxEdit typeCombo;


    /// <summary>
    /// InitializeComponent must run first so the controls exist; the query runner and data service
    /// share ConfigValues.Session.
    /// </summary>
    public ReportFilterForm15()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        controlBinder = new ControlBinder();
        reportOwner = StringTable.ains(1115129684);
        userSettings.Read();
    }

    private void InitializeFilters()
    {
        // For today in month M, dateFrom is day 1 of M at midnight, and dateTo is day 1 of M+1
        // minus one millisecond, i.e. 23:59:59.999 on M's last day.
        dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);
        dateFromEdit.EditValue = dateFrom;
        dateToEdit.EditValue = dateTo;
        // Both lookups are bound with the same key and then emptied, so no lookup condition
        // applies until the user picks one.
        dataService.SetupLookUpPair(lookupFrom, lookupTo, StringTable.ains(1114698946));
        lookupFrom.EditValue = string.Empty;
        lookupTo.EditValue = string.Empty;
        // Clearing first keeps a repeat call from duplicating items; the order of the Adds fixes
        // the SelectedIndex values BuildQuery tests, and the default selects the third item, index
        // 2.
        sourceCombo.Properties.Items.Clear();
        sourceCombo.Properties.Items.Add(StringTable.ains(1114692665));
        sourceCombo.Properties.Items.Add(StringTable.ains(1114777200));
        sourceCombo.Properties.Items.Add(StringTable.ains(1114639145));
        sourceCombo.EditValue = StringTable.ains(1114639145);
        // The condition builders compare Text against the first three items; the fourth, selected
        // by default, is tested by neither, so by default no type condition is appended.
        typeCombo.Properties.Items.Clear();
        typeCombo.Properties.Items.Add(StringTable.ains(1115077417));
        typeCombo.Properties.Items.Add(StringTable.ains(1114679437));
        typeCombo.Properties.Items.Add(StringTable.ains(1115077510));
        typeCombo.Properties.Items.Add(StringTable.ains(1114639145));
        typeCombo.EditValue = StringTable.ains(1114639145);

        // All list settings are applied before ReloadItems so the items load with the path, owner,
        // folder and separator in place.
        string logLocation = AppSettings.GetReportDatabasePath();
        string logBackup = Application.StartupPath + StringTable.ains(1115054226);
        layoutList.SetDatabasePath(logLocation);
        layoutList.SetOwner(reportOwner);
        layoutList.SetSelectedFolder(logBackup);
        layoutList.SetEditEnabled(true);
        layoutList.SetActionsEnabled(true);
        layoutList.SetSeparator(AppSettings.ReportFileSuffix);
        layoutList.ReloadItems();

        // Either setting turned off or demo mode undoes the edit and action enabling done above;
        // the two checks are independent.
        if (!AppSettings.AllowReportListEdit)
        {
            layoutList.SetEditEnabled(false);
            layoutList.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo)
        {
            layoutList.SetEditEnabled(false);
            layoutList.SetActionsEnabled(false);
        }

        layoutList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        layoutList.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        layoutList.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // The filter group's height follows the list's height plus 8 pixels, so both panels line
        // up.
        filterGroup.Height = layoutList.Height + 8;
    }

    /// <summary>
    /// Runs on every from-date change and at the start of PrepareReportData, keeping dateFrom and
    /// the month bounds in step with the editor.
    /// </summary>
    private void UpdatePeriod()
    {
        dateFrom = dateFromEdit.DateTime;
        AppSettingsCache.GetMonthRange(dateFrom, out monthStart, out monthEnd);
    }

    /// <summary>
    /// SelectedIndex 0 gives the first part only, 1 the second part only, and 2 the first part, a
    /// joining text, then the second part; the closing text is appended in every case, so with no
    /// selection (-1) only that text is returned.
    /// </summary>
    private string BuildQuery()
    {
        string query = string.Empty;

        if (sourceCombo.SelectedIndex == 0 || sourceCombo.SelectedIndex == 2)
        {
            query = StringTable.ains(1115129723);
            query += BuildFirstConditions();            
        }

        if (sourceCombo.SelectedIndex == 1 || sourceCombo.SelectedIndex == 2)
        {
            if (sourceCombo.SelectedIndex == 2)
            {
                query += StringTable.ains(1115057850);
            }
            query += StringTable.ains(1115128960);
            query += BuildSecondConditions();
        }

        query += StringTable.ains(1115128515);
        return query;
    }

    /// <summary>
    /// Appends fixed fragments only; the filter values are not put in the text but bound as
    /// parameters in LoadQueryData. A range fragment is added only when both of its boxes are
    /// non-blank after Trim, and the else-if chain adds at most one type fragment.
    /// </summary>
    private string BuildFirstConditions()
    {
        string query = string.Empty;

        if (!codeFrom.Text.Trim().Equals(string.Empty) && !codeTo.Text.Trim().Equals(string.Empty))
        {
            query += StringTable.ains(1115128556);
        }

        if (!lookupFrom.Text.Trim().Equals(string.Empty) && !lookupTo.Text.Trim().Equals(string.Empty))
        {
            query += StringTable.ains(1115128495);
        }

        if (typeCombo.Text.Trim().Equals(StringTable.ains(1115077510)))
        {               
            query += StringTable.ains(1115128675);
        }
        else if (typeCombo.Text.Trim().Equals(StringTable.ains(1115077417)))
        {
            query += StringTable.ains(1115128626);
        }
        else if (typeCombo.Text.Trim().Equals(StringTable.ains(1114679437)))
        {
            query += StringTable.ains(1115128769);
        }

        return query;
    }

    /// <summary>
    /// Mirrors BuildFirstConditions with the second part's fragments; the same control tests decide
    /// both, so a new filter needs a branch in each.
    /// </summary>
    private string BuildSecondConditions()
    {
        string query = string.Empty;

        if (!codeFrom.Text.Trim().Equals(string.Empty) && !codeTo.Text.Trim().Equals(string.Empty))
        {
            query += StringTable.ains(1115128722);
        }

        if (!lookupFrom.Text.Trim().Equals(string.Empty) && !lookupTo.Text.Trim().Equals(string.Empty))
        {
            query += StringTable.ains(1115127882);
        }

        if (typeCombo.Text.Trim().Equals(StringTable.ains(1115077510)))
        {
            query += StringTable.ains(1115127811);
        }
        else if (typeCombo.Text.Trim().Equals(StringTable.ains(1115077417)))
        {
            query += StringTable.ains(1115128023);
        }
        else if (typeCombo.Text.Trim().Equals(StringTable.ains(1114679437)))
        {
            query += StringTable.ains(1115127963);
        }

        return query;

    }

    /// <summary>
    /// Binds six parameters in a fixed order, then runs the query; when Query returns more than
    /// zero the method ends without adding a table, so the report then gets only the header table.
    /// </summary>
    private void LoadQueryData(string query)
    {
        System.Data.DataTable table;

        string sql = string.Empty;
        dateFrom = dateFromEdit.DateTime;
        dateTo = dateToEdit.DateTime;

        sql = query;

        queryRunner.SetSql(sql);

        queryRunner.AddParameter(StringTable.ains(1114687450), dateFrom);
        queryRunner.AddParameter(StringTable.ains(1114683844), dateTo);
        // Raw EditValues are passed, so a lookup never picked still sends the empty string set in
        // InitializeFilters.
        queryRunner.AddParameter(StringTable.ains(1115087929), codeFrom.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114735336), codeTo.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087926), lookupFrom.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), lookupTo.EditValue);

        table = null;

        if (queryRunner.Query(StringTable.ains(1114982340), ref table, true) > 0)
        {
            return;
        }

        reportData.Tables.Add(table);
    }

    private void LoadHeaderData()
    {
        System.Data.DataTable table;

        // Builds the one-row header table; the period text is a prefix, the from date, a separator
        // and the to date, both dates in the same format.
        EntryTable entries = new EntryTable();
        string period = StringTable.ains(1114687390) + dateFrom.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + dateTo.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // The settings branch fills three fields, while the cache branch also fills a fourth field
        // that the settings branch leaves unset.
        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        // These last three fields, including the period, are set whichever branches ran above.
        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), period);

        table = entries.GetTable();

        reportData.Tables.Add(table);
    }

    /// <summary>
    /// Refreshes both dates before building anything, then clears the old tables; the query table
    /// is loaded only for one layout kind, but the header table is always added.
    /// </summary>
    private void PrepareReportData(string kind)
    {
        UpdatePeriod();
        dateTo = dateToEdit.DateTime;
        reportData.Tables.Clear();
        if (kind == StringTable.ains(1115127969))
        {
            LoadQueryData(BuildQuery());
        }
        LoadHeaderData();
    }

    private void ReportFilterForm15_Load(object sender, EventArgs e)
    {
        InitializeFilters();
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Copies the new pick into lookupTo, giving a one-value range unless the user then picks a
    /// different "to".
    /// </summary>
    private void lookupFromButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByKey(lookupFrom, StringTable.ains(1114698946));

        lookupTo.EditValue = lookupFrom.EditValue;
    }

    /// <summary>
    /// Any change to the "from" lookup overwrites the "to" lookup, so "to" must be picked after
    /// "from".
    /// </summary>
    private void lookupFrom_EditValueChanged(object sender, EventArgs e)
    {
        lookupTo.EditValue = lookupFrom.EditValue;
    }

    private void lookupToButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByKey(lookupTo, StringTable.ains(1114698946));
    }

    private void dateFromEdit_EditValueChanged(object sender, EventArgs e)
    {
        UpdatePeriod();
    }

    /// <summary>
    /// Like the lookups, typing or picking a "from" code resets the "to" code to the same value.
    /// </summary>
    private void codeFrom_EditValueChanged(object sender, EventArgs e)
    {
        codeTo.EditValue = codeFrom.EditValue;
    }

    private void codeFromButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(codeFrom, StringTable.ains(1114677674));
        codeTo.EditValue = codeFrom.EditValue;
    }

    private void codeToButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(codeTo, StringTable.ains(1114677674));
    }
    
    /// <summary>
    /// The selected path is read before PrepareReportData, and the selected value is the layout
    /// kind that decides whether the query runs; this one opens the report window.
    /// </summary>
    private void layoutList_Edited(object sender, EventArgs e)
    {
        string path = layoutList.GetFullSelectedPath();
        PrepareReportData(layoutList.GetSelectedValue());
        ControlBinder.ShowReportWindow(path, reportData);
    }

    /// <summary>
    /// Same preparation as layoutList_Edited, but the data set is sent straight to printing.
    /// </summary>
    private void layoutList_Opened(object sender, EventArgs e)
    {
        string path = layoutList.GetFullSelectedPath();
        PrepareReportData(layoutList.GetSelectedValue());
        ControlBinder.PrintReport(path, reportData);
    }

    /// <summary>
    /// Same preparation again, shown in a preview window.
    /// </summary>
    private void layoutList_Chosen(object sender, EventArgs e)
    {
        string path = layoutList.GetFullSelectedPath();
        PrepareReportData(layoutList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(path, reportData);
    }

    private void layoutList_Cancelled(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The components container owns imageCollection, so disposing it releases that collection
    /// along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls, sets their properties between BeginInit and EndInit, and wires the
    /// handlers, including the layout list's four Add*Handler calls; the empty list settings here
    /// are replaced in InitializeFilters at load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm15));
        this.filterGroup = new System.Windows.Forms.GroupBox();
        this.sourceLabel = new DevExpress.XtraEditors.LabelControl();
        this.sourceCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.codeToButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeToLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeTo = new DevExpress.XtraEditors.TextEdit();
        this.codeFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeFrom = new DevExpress.XtraEditors.TextEdit();
        this.codeFromLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateToEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateFromEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateFromLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateToLabel = new DevExpress.XtraEditors.LabelControl();
        this.lookupToLabel = new DevExpress.XtraEditors.LabelControl();
        this.lookupToButton = new DevExpress.XtraEditors.SimpleButton();
        this.lookupTo = new DevExpress.XtraEditors.LookUpEdit();
        this.lookupFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.lookupFrom = new DevExpress.XtraEditors.LookUpEdit();
        this.lookupFromLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.layoutList = new ImageListEditor();
        this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.filterGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sourceCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // filterGroup
        // 
        this.filterGroup.Controls.Add(this.typeLabel);
        this.filterGroup.Controls.Add(this.typeCombo);
        this.filterGroup.Controls.Add(this.sourceLabel);
        this.filterGroup.Controls.Add(this.sourceCombo);
        this.filterGroup.Controls.Add(this.codeToButton);
        this.filterGroup.Controls.Add(this.codeToLabel);
        this.filterGroup.Controls.Add(this.codeTo);
        this.filterGroup.Controls.Add(this.codeFromButton);
        this.filterGroup.Controls.Add(this.codeFrom);
        this.filterGroup.Controls.Add(this.codeFromLabel);
        this.filterGroup.Controls.Add(this.dateToEdit);
        this.filterGroup.Controls.Add(this.dateFromEdit);
        this.filterGroup.Controls.Add(this.dateFromLabel);
        this.filterGroup.Controls.Add(this.dateToLabel);
        this.filterGroup.Controls.Add(this.lookupToLabel);
        this.filterGroup.Controls.Add(this.lookupToButton);
        this.filterGroup.Controls.Add(this.lookupTo);
        this.filterGroup.Controls.Add(this.lookupFromButton);
        this.filterGroup.Controls.Add(this.lookupFrom);
        this.filterGroup.Controls.Add(this.lookupFromLabel);
        this.filterGroup.Location = new System.Drawing.Point(12, 13);
        this.filterGroup.Name = StringTable.ains(1115079426);
        this.filterGroup.Size = new System.Drawing.Size(435, 313);
        this.filterGroup.TabIndex = 0;
        this.filterGroup.TabStop = false;
        // 
        // sourceLabel
        // 
        this.sourceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sourceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sourceLabel.Location = new System.Drawing.Point(11, 123);
        this.sourceLabel.Name = StringTable.ains(1114676699);
        this.sourceLabel.Size = new System.Drawing.Size(70, 13);
        this.sourceLabel.TabIndex = 16;
        this.sourceLabel.Text = StringTable.ains(1115089327);
        // 
        // sourceCombo
        // 
        this.sourceCombo.Location = new System.Drawing.Point(84, 120);
        this.sourceCombo.Name = StringTable.ains(1115060702);
        this.sourceCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.sourceCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.sourceCombo.Size = new System.Drawing.Size(123, 20);
        this.sourceCombo.TabIndex = 17;
        // 
        // codeToButton
        // 
        this.codeToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092651))));
        this.codeToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.codeToButton.Location = new System.Drawing.Point(401, 25);
        this.codeToButton.Name = StringTable.ains(1115092817);
        this.codeToButton.Size = new System.Drawing.Size(26, 23);
        this.codeToButton.TabIndex = 5;
        this.codeToButton.Click += new System.EventHandler(this.codeToButton_Click);
        // 
        // codeToLabel
        // 
        this.codeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeToLabel.Location = new System.Drawing.Point(238, 29);
        this.codeToLabel.Name = StringTable.ains(1114685097);
        this.codeToLabel.Size = new System.Drawing.Size(34, 13);
        this.codeToLabel.TabIndex = 3;
        this.codeToLabel.Text = StringTable.ains(1114686796);
        // 
        // codeTo
        // 
        this.codeTo.Location = new System.Drawing.Point(275, 26);
        this.codeTo.Name = StringTable.ains(1115089281);
        this.codeTo.Size = new System.Drawing.Size(123, 20);
        this.codeTo.TabIndex = 4;
        // 
        // codeFromButton
        // 
        this.codeFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092801))));
        this.codeFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.codeFromButton.Location = new System.Drawing.Point(210, 25);
        this.codeFromButton.Name = StringTable.ains(1115092855);
        this.codeFromButton.Size = new System.Drawing.Size(26, 23);
        this.codeFromButton.TabIndex = 2;
        this.codeFromButton.Click += new System.EventHandler(this.codeFromButton_Click);
        // 
        // codeFrom
        // 
        this.codeFrom.Location = new System.Drawing.Point(84, 26);
        this.codeFrom.Name = StringTable.ains(1115092839);
        this.codeFrom.Size = new System.Drawing.Size(123, 20);
        this.codeFrom.TabIndex = 1;
        this.codeFrom.EditValueChanged += new System.EventHandler(this.codeFrom_EditValueChanged);
        // 
        // codeFromLabel
        // 
        this.codeFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeFromLabel.Location = new System.Drawing.Point(11, 29);
        this.codeFromLabel.Name = StringTable.ains(1114684504);
        this.codeFromLabel.Size = new System.Drawing.Size(70, 13);
        this.codeFromLabel.TabIndex = 0;
        this.codeFromLabel.Text = StringTable.ains(1114700705);
        // 
        // dateToEdit
        // 
        this.dateToEdit.EditValue = null;
        this.dateToEdit.Location = new System.Drawing.Point(275, 78);
        this.dateToEdit.Name = StringTable.ains(1114686818);
        this.dateToEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateToEdit.Properties.ValidateOnEnterKey = true;
        this.dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateToEdit.Size = new System.Drawing.Size(123, 20);
        this.dateToEdit.TabIndex = 15;
        // 
        // dateFromEdit
        // 
        this.dateFromEdit.EditValue = null;
        this.dateFromEdit.Location = new System.Drawing.Point(84, 78);
        this.dateFromEdit.Name = StringTable.ains(1114686740);
        this.dateFromEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateFromEdit.Properties.ValidateOnEnterKey = true;
        this.dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateFromEdit.Size = new System.Drawing.Size(123, 20);
        this.dateFromEdit.TabIndex = 13;
        this.dateFromEdit.EditValueChanged += new System.EventHandler(this.dateFromEdit_EditValueChanged);
        // 
        // dateFromLabel
        // 
        this.dateFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateFromLabel.Location = new System.Drawing.Point(11, 81);
        this.dateFromLabel.Name = StringTable.ains(1114685316);
        this.dateFromLabel.Size = new System.Drawing.Size(70, 13);
        this.dateFromLabel.TabIndex = 12;
        this.dateFromLabel.Text = StringTable.ains(1114686639);
        // 
        // dateToLabel
        // 
        this.dateToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateToLabel.Location = new System.Drawing.Point(238, 81);
        this.dateToLabel.Name = StringTable.ains(1114685431);
        this.dateToLabel.Size = new System.Drawing.Size(34, 13);
        this.dateToLabel.TabIndex = 14;
        this.dateToLabel.Text = StringTable.ains(1114686796);
        // 
        // lookupToLabel
        // 
        this.lookupToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lookupToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lookupToLabel.Location = new System.Drawing.Point(238, 55);
        this.lookupToLabel.Name = StringTable.ains(1114685154);
        this.lookupToLabel.Size = new System.Drawing.Size(34, 13);
        this.lookupToLabel.TabIndex = 9;
        this.lookupToLabel.Text = StringTable.ains(1114686796);
        // 
        // lookupToButton
        // 
        this.lookupToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115060621))));
        this.lookupToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.lookupToButton.Location = new System.Drawing.Point(401, 51);
        this.lookupToButton.Name = StringTable.ains(1115060660);
        this.lookupToButton.Size = new System.Drawing.Size(26, 23);
        this.lookupToButton.TabIndex = 11;
        this.lookupToButton.Click += new System.EventHandler(this.lookupToButton_Click);
        // 
        // lookupTo
        // 
        this.lookupTo.Location = new System.Drawing.Point(275, 52);
        this.lookupTo.Name = StringTable.ains(1115036435);
        this.lookupTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupTo.Properties.NullText = string.Empty;
        this.lookupTo.Size = new System.Drawing.Size(123, 20);
        this.lookupTo.TabIndex = 10;
        // 
        // lookupFromButton
        // 
        this.lookupFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114980906))));
        this.lookupFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.lookupFromButton.Location = new System.Drawing.Point(210, 51);
        this.lookupFromButton.Name = StringTable.ains(1114981073);
        this.lookupFromButton.Size = new System.Drawing.Size(26, 23);
        this.lookupFromButton.TabIndex = 8;
        this.lookupFromButton.Click += new System.EventHandler(this.lookupFromButton_Click);
        // 
        // lookupFrom
        // 
        this.lookupFrom.Location = new System.Drawing.Point(84, 52);
        this.lookupFrom.Name = StringTable.ains(1114981058);
        this.lookupFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupFrom.Properties.NullText = string.Empty;
        this.lookupFrom.Size = new System.Drawing.Size(123, 20);
        this.lookupFrom.TabIndex = 7;
        this.lookupFrom.EditValueChanged += new System.EventHandler(this.lookupFrom_EditValueChanged);
        // 
        // lookupFromLabel
        // 
        this.lookupFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lookupFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lookupFromLabel.Location = new System.Drawing.Point(11, 55);
        this.lookupFromLabel.Name = StringTable.ains(1114676483);
        this.lookupFromLabel.Size = new System.Drawing.Size(70, 13);
        this.lookupFromLabel.TabIndex = 6;
        this.lookupFromLabel.Text = StringTable.ains(1114698961);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // layoutList
        // 
        this.layoutList.SetEditEnabled(true);
        this.layoutList.SetActionsEnabled(true);
        this.layoutList.SetDatabasePath(string.Empty);
        this.layoutList.SetOwner(string.Empty);
        this.layoutList.Location = new System.Drawing.Point(455, 21);
        this.layoutList.Name = StringTable.ains(1115092792);
        this.layoutList.SetSeparator(StringTable.ains(1114677127));
        this.layoutList.Size = new System.Drawing.Size(325, 305);
        this.layoutList.SetSelectedFolder(string.Empty);
        this.layoutList.SetKind(StringTable.ains(1114673178));
        this.layoutList.TabIndex = 1;
        this.layoutList.AddChosenHandler(new System.EventHandler(this.layoutList_Chosen));
        this.layoutList.AddOpenedHandler(new System.EventHandler(this.layoutList_Opened));
        this.layoutList.AddEditedHandler(new System.EventHandler(this.layoutList_Edited));
        this.layoutList.AddCancelledHandler(new System.EventHandler(this.layoutList_Cancelled));
        // 
        // typeCombo
        // 
        this.typeCombo.Location = new System.Drawing.Point(84, 156);
        this.typeCombo.Name = StringTable.ains(1115128146);
        this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.typeCombo.Size = new System.Drawing.Size(123, 20);
        this.typeCombo.TabIndex = 18;
        // 
        // typeLabel
        // 
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(11, 159);
        this.typeLabel.Name = StringTable.ains(1114685228);
        this.typeLabel.Size = new System.Drawing.Size(70, 13);
        this.typeLabel.TabIndex = 19;
        this.typeLabel.Text = StringTable.ains(1115128132);
        // 
        // ReportFilterForm15
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.layoutList);
        this.Controls.Add(this.filterGroup);
        this.Name = StringTable.ains(1115128183);
        this.Text = StringTable.ains(1115128095);
        this.Load += new System.EventHandler(this.ReportFilterForm15_Load);
        this.filterGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.sourceCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
