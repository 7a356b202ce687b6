/// <summary>
/// Windows form that gathers report filters (number range, code range, date range and an optional
/// status), lets the user pick a report from a list editor, and fills a shared DataSet for it. On
/// Load, InitializeFilters sets the dates to the current month and configures the list editor,
/// replacing the empty settings InitializeComponent gave it. When the list editor raises its
/// chosen, opened or edited event, LoadReportData rebuilds reportData from the BuildQuery query
/// plus a table of company header fields. The matching ControlBinder call then previews, prints or
/// shows the report. Text typed into a From editor is copied into its To editor.
/// </summary>
public sealed class ReportForm32 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Both queryRunner and dataService are built on the same ConfigValues.Session in the
    /// constructor; queryRunner runs the report query and dataService fills the status list.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private ControlBinder binder;
    /// <summary>
    /// Hold the current month range after InitializeFilters; LoadReportData overwrites them from
    /// the date editors before each query.
    /// </summary>
    private System.DateTime startDate;
    private System.DateTime endDate;
    /// <summary>
    /// Reused across loads: LoadReportData clears its tables, then adds the query result and the
    /// header table, in that order.
    /// </summary>
    private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.Get(1114684547));
    private UserSettings userSettings = new UserSettings();
    /// <summary>
    /// Set in the constructor and handed to the list editor by InitializeFilters.
    /// </summary>
    private string reportOwner = string.Empty;


    /// <summary>
    /// InitializeComponent runs first so the controls exist; it also wires ReportForm_Load, which
    /// finishes the setup.
    /// </summary>
    public ReportForm32()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        binder = new ControlBinder();
        userSettings.Load();
        reportOwner = StringTable.Get(1115282274);
    }
    private void InitializeFilters()
    {
        startDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        // Last millisecond of the current month: the first of this month, plus one month, minus 1
        // ms. For a 30-day month that is day 30 at 23:59:59.999.
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);

        dateFromEdit.EditValue = startDate;
        dateToEdit.EditValue = endDate;

        dataService.FillAndSetEnabled(statusComboBox, true);
        // Adds a blank choice; when the status text is blank, neither the status filter nor its
        // parameter is used.
        statusComboBox.Properties.Items.Add(string.Empty);

        string databasePath = AppSettings.GetDatabasePath();
        string folder = System.Windows.Forms.Application.StartupPath + StringTable.Get(1115271973);

        reportListEditor.SetDatabasePath(databasePath);
        reportListEditor.SetOwner(reportOwner);
        reportListEditor.SetSelectedFolder(folder);
        reportListEditor.SetEditEnabled(true);
        reportListEditor.SetActionsEnabled(true);
        reportListEditor.SetSeparator(AppSettings.Separator);
        reportListEditor.ReloadItems();

        // Either restriction alone turns off editing and actions, overriding the true values set
        // above.
        if (!AppSettings.ReportEditAllowed)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }
        reportListEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                     | System.Windows.Forms.AnchorStyles.Right;
        reportListEditor.MaximumSize =
          new System.Drawing.Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
        reportListEditor.MinimumSize = new System.Drawing.Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);
        // Read after the size limits are applied, so the filter group is 8 pixels taller than the
        // list editor's possibly clamped height.
        filterGroup.Height = reportListEditor.Height + 8;
    }
    /// <summary>
    /// Joins the table names with the same fragment between them. It then interleaves fixed query
    /// fragments with GetRangeFilter seven times and GetStatusFilter once at the end. Each call
    /// re-reads the editors, so the text matches their state at call time.
    /// </summary>
    private string BuildQuery()
    {
        string firstTables = DocumentTypes.GetTableName(StringTable.Get(1114680292))
                     + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114677674))
                     + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114680924));
        string secondTables = DocumentTypes.GetTableName(StringTable.Get(1114679517)) + StringTable.Get(1114675228)
                    + DocumentTypes.GetTableName(StringTable.Get(1114870927));
        string thirdTables = DocumentTypes.GetTableName(StringTable.Get(1114677667)) + StringTable.Get(1114675228)
                     + DocumentTypes.GetTableName(StringTable.Get(1114680917));
        string fourthTables = DocumentTypes.GetTableName(StringTable.Get(1114680248)) + StringTable.Get(1114675228)
                     + DocumentTypes.GetTableName(StringTable.Get(1114680130)) + StringTable.Get(1114675228)
                     + DocumentTypes.GetTableName(StringTable.Get(1114680081)) + StringTable.Get(1114675228)
                     + DocumentTypes.GetTableName(StringTable.Get(1114680945)) + StringTable.Get(1114675228)
                     + DocumentTypes.GetTableName(StringTable.Get(1114680911));
        return StringTable.Get(1115282187) + GetRangeFilter() + StringTable.Get(1115281443) + firstTables + StringTable.Get(1115088555) + GetRangeFilter()
               + StringTable.Get(1115281700) + secondTables + StringTable.Get(1115088555) + GetRangeFilter() + StringTable.Get(1115285028)
               + GetRangeFilter() + StringTable.Get(1115285293) + GetRangeFilter() + StringTable.Get(1115281443)
               + thirdTables + StringTable.Get(1115088555) + GetRangeFilter() + StringTable.Get(1115284530) + fourthTables
               + StringTable.Get(1115088555) + GetRangeFilter() + StringTable.Get(1115284786) + GetStatusFilter() + StringTable.Get(1115284894);
    }
    public string GetStatusFilter()
    {
        string filter = string.Empty;
        // Blank or whitespace means no status filter. LoadReportData uses the same test before
        // adding the status parameter, so the two must change together.
        if (!statusComboBox.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.Get(1115284870);
        }
        return filter;
    }
    private string GetRangeFilter()
    {
        string filter = string.Empty;
        // Each range fragment is added only when both ends are non-blank; one filled end alone
        // adds nothing.
        if (!codeFromEdit.Text.Trim().Equals(string.Empty) && !codeToEdit.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.Get(1115284061);
        }
        if (!numberFromEdit.Text.Trim().Equals(string.Empty) && !numberToEdit.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.Get(1115283999);
        }
        return filter;
    }
    /// <summary>
    /// Does nothing unless selectedValue equals one specific table string; otherwise reportData
    /// keeps whatever the previous call left.
    /// </summary>
    private void LoadReportData(string selectedValue)
    {
        System.Data.DataTable resultTable;
        string query = string.Empty;

        startDate = dateFromEdit.DateTime;
        endDate = dateToEdit.DateTime;
        if (selectedValue.Equals(StringTable.Get(1115284179)))
        {
            // Cleared before the query, so on an early return reportData has no tables, and the
            // callers still pass it on.
            reportData.Tables.Clear();
            query = BuildQuery();
            queryRunner.SetQuery(query);
            // The four range parameters are added on every call, whether or not GetRangeFilter
            // included their fragments.
            queryRunner.AddParameter(StringTable.Get(1115048184), codeFromEdit.EditValue);
            queryRunner.AddParameter(StringTable.Get(1115048181), codeToEdit.EditValue);
            queryRunner.AddParameter(StringTable.Get(1115284221), numberFromEdit.EditValue);
            queryRunner.AddParameter(StringTable.Get(1115284203), numberToEdit.EditValue);
            queryRunner.AddParameter(StringTable.Get(1114687450), startDate);
            queryRunner.AddParameter(StringTable.Get(1114683844), endDate);
            if (!statusComboBox.Text.Trim().Equals(string.Empty))
            {
                queryRunner.AddParameter(StringTable.Get(1115088031), statusComboBox.Text);
            }
            resultTable = null;
            // A result above zero ends the load; only zero or less goes on to add the result
            // table.
            if (queryRunner.Execute(StringTable.Get(1114986427), ref resultTable, true) > 0)
            {
                return;
            }
            reportData.Tables.Add(resultTable);
            resultTable = null;
            // The second table holds header fields. Each comes from AppSettings when the matching
            // override flag is set, otherwise from AppSettingsCache.
            EntryTable entries = new EntryTable();
            if (AppSettings.OverrideCompanyName)
            {
                entries.UpdateField(StringTable.Get(1114687375), AppSettings.CompanyName);
            }
            else
            {
                entries.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
            }
            if (AppSettings.OverrideCompanyAddress)
            {
                entries.UpdateField(StringTable.Get(1114687395), AppSettings.AddressLine1);
                entries.UpdateField(StringTable.Get(1114686545), AppSettings.AddressLine2);
                entries.UpdateField(StringTable.Get(1114686543), AppSettings.AddressLine3);
            }
            else
            {
                // The cached branch fills four address fields, the override branch three.
                entries.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
                entries.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
                entries.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
                entries.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
            }
            // These two fields always come from the cache, whatever the override flags are.
            entries.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
            entries.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
            resultTable = entries.GetTable();
            reportData.Tables.Add(resultTable);
        }
    }

    private void ReportForm_Load(object sender, System.EventArgs e)
    {
        InitializeFilters();
    }

    private void CloseButton_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Return binds the typed text through binder; other keys do nothing here.
    /// </summary>
    private void CodeFromEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            binder.BindTextValue(codeFromEdit);
        }
    }

    /// <summary>
    /// Formats the From code, then copies it into To, so the range covers that single code until To
    /// is changed.
    /// </summary>
    private void CodeFromButton_Click(object sender, System.EventArgs e)
    {
        binder.FormatTextValue(codeFromEdit);
        codeToEdit.EditValue = codeFromEdit.Text;
    }

    /// <summary>
    /// Every edit of From overwrites To, so To has to be set after From to give a wider range.
    /// </summary>
    private void CodeFromEdit_EditValueChanged(object sender, System.EventArgs e)
    {
        codeToEdit.EditValue = codeFromEdit.Text;
    }

    private void CodeToButton_Click(object sender, System.EventArgs e)
    {
        binder.FormatTextValue(codeToEdit);
    }

    private void CodeToEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            binder.BindTextValue(codeToEdit);
        }
    }

    /// <summary>
    /// Same copying as for codes; the number editors have no button or Return handler.
    /// </summary>
    private void NumberFromEdit_EditValueChanged(object sender, System.EventArgs e)
    {
        numberToEdit.EditValue = numberFromEdit.Text;
    }

    private void ReportListEditor_Cancelled(object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Each report event reloads data from the current filters, then hands the selected path and
    /// reportData to ControlBinder; this one shows the report window.
    /// </summary>
    private void ReportListEditor_Edited(object sender, System.EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();

        LoadReportData(reportListEditor.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    /// <summary>
    /// Same reload, then prints the report instead of showing it.
    /// </summary>
    private void ReportListEditor_Opened(object sender, System.EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();

        LoadReportData(reportListEditor.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportData);
    }

    /// <summary>
    /// Same reload, then opens the preview window.
    /// </summary>
    private void ReportListEditor_Chosen(object sender, System.EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();

        LoadReportData(reportListEditor.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox filterGroup;

    private DevExpress.XtraEditors.LabelControl codeLabel;

    private DevExpress.XtraEditors.LabelControl codeToLabel;

    private DevExpress.XtraEditors.TextEdit codeToEdit;

    private DevExpress.XtraEditors.TextEdit codeFromEdit;

    private DevExpress.XtraEditors.SimpleButton codeToButton;

    private DevExpress.XtraEditors.SimpleButton codeFromButton;

    private DevExpress.Utils.ImageCollection imageCollection;

    private DevExpress.XtraEditors.LabelControl numberToLabel;

    private DevExpress.XtraEditors.TextEdit numberToEdit;

    private DevExpress.XtraEditors.TextEdit numberFromEdit;

    private DevExpress.XtraEditors.LabelControl numberLabel;
    private DevExpress.XtraEditors.DateEdit dateToEdit;


    private DevExpress.XtraEditors.DateEdit dateFromEdit;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl dateToLabel;
    private ImageListEditor reportListEditor;

    private DevExpress.XtraEditors.LabelControl statusLabel;

    private DevExpress.XtraEditors.ComboBoxEdit statusComboBox;

    /// <summary>
    /// Disposes components, which owns imageCollection, only on explicit disposal, then lets the
    /// base form release the rest.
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
    /// Creates and lays out every control between the SuspendLayout and BeginInit calls and their
    /// matching EndInit and ResumeLayout calls, and wires all event handlers. It gives the list
    /// editor an empty path, owner and folder, which InitializeFilters replaces on Load.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm32));
        filterGroup = new System.Windows.Forms.GroupBox();
        dateToEdit = new DevExpress.XtraEditors.DateEdit();
        dateFromEdit = new DevExpress.XtraEditors.DateEdit();
        dateLabel = new DevExpress.XtraEditors.LabelControl();
        dateToLabel = new DevExpress.XtraEditors.LabelControl();
        numberToLabel = new DevExpress.XtraEditors.LabelControl();
        numberToEdit = new DevExpress.XtraEditors.TextEdit();
        numberFromEdit = new DevExpress.XtraEditors.TextEdit();
        numberLabel = new DevExpress.XtraEditors.LabelControl();
        codeToButton = new DevExpress.XtraEditors.SimpleButton();
        codeToLabel = new DevExpress.XtraEditors.LabelControl();
        codeToEdit = new DevExpress.XtraEditors.TextEdit();
        codeFromButton = new DevExpress.XtraEditors.SimpleButton();
        codeFromEdit = new DevExpress.XtraEditors.TextEdit();
        codeLabel = new DevExpress.XtraEditors.LabelControl();
        reportListEditor = new ImageListEditor();
        imageCollection = new DevExpress.Utils.ImageCollection(components);
        statusLabel = new DevExpress.XtraEditors.LabelControl();
        statusComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        filterGroup.SuspendLayout();
        dateToEdit.Properties.VistaTimeProperties.BeginInit();
        dateToEdit.Properties.BeginInit();
        dateFromEdit.Properties.VistaTimeProperties.BeginInit();
        dateFromEdit.Properties.BeginInit();
        numberToEdit.Properties.BeginInit();
        numberFromEdit.Properties.BeginInit();
        codeToEdit.Properties.BeginInit();
        codeFromEdit.Properties.BeginInit();
        imageCollection.BeginInit();
        statusComboBox.Properties.BeginInit();
        SuspendLayout();

        // filterGroup
        filterGroup.Controls.Add(statusLabel);
        filterGroup.Controls.Add(statusComboBox);
        filterGroup.Controls.Add(dateToEdit);
        filterGroup.Controls.Add(dateFromEdit);
        filterGroup.Controls.Add(dateLabel);
        filterGroup.Controls.Add(dateToLabel);
        filterGroup.Controls.Add(numberToLabel);
        filterGroup.Controls.Add(numberToEdit);
        filterGroup.Controls.Add(numberFromEdit);
        filterGroup.Controls.Add(numberLabel);
        filterGroup.Controls.Add(codeToButton);
        filterGroup.Controls.Add(codeToLabel);
        filterGroup.Controls.Add(codeToEdit);
        filterGroup.Controls.Add(codeFromButton);
        filterGroup.Controls.Add(codeFromEdit);
        filterGroup.Controls.Add(codeLabel);
        filterGroup.Location = new System.Drawing.Point(12, 13);
        filterGroup.Name = StringTable.Get(1115079426);
        filterGroup.Size = new System.Drawing.Size(431, 313);
        filterGroup.TabIndex = 0;
        filterGroup.TabStop = false;

        // dateToEdit
        dateToEdit.EditValue = null;
        dateToEdit.Location = new System.Drawing.Point(269, 78);
        dateToEdit.Name = StringTable.Get(1114686818);
        dateToEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        dateToEdit.Properties.ValidateOnEnterKey = true;
        dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton()});
        dateToEdit.Size = new System.Drawing.Size(123, 20);
        dateToEdit.TabIndex = 7;

        // dateFromEdit
        dateFromEdit.EditValue = null;
        dateFromEdit.Location = new System.Drawing.Point(78, 78);
        dateFromEdit.Name = StringTable.Get(1114686740);
        dateFromEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        dateFromEdit.Properties.ValidateOnEnterKey = true;
        dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton()});
        dateFromEdit.Size = new System.Drawing.Size(123, 20);
        dateFromEdit.TabIndex = 6;

        // dateLabel
        dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        dateLabel.Location = new System.Drawing.Point(5, 81);
        dateLabel.Name = StringTable.Get(1114685316);
        dateLabel.Size = new System.Drawing.Size(70, 13);
        dateLabel.TabIndex = 93;
        dateLabel.Text = StringTable.Get(1114686639);

        // dateToLabel
        dateToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dateToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        dateToLabel.Location = new System.Drawing.Point(232, 81);
        dateToLabel.Name = StringTable.Get(1114685431);
        dateToLabel.Size = new System.Drawing.Size(34, 13);
        dateToLabel.TabIndex = 94;
        dateToLabel.Text = StringTable.Get(1114686796);

        // numberToLabel
        numberToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        numberToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        numberToLabel.Location = new System.Drawing.Point(230, 29);
        numberToLabel.Name = StringTable.Get(1114676483);
        numberToLabel.Size = new System.Drawing.Size(37, 13);
        numberToLabel.TabIndex = 89;
        numberToLabel.Text = StringTable.Get(1114686796);

        // numberToEdit
        numberToEdit.Location = new System.Drawing.Point(269, 26);
        numberToEdit.Name = StringTable.Get(1115284121);
        numberToEdit.Size = new System.Drawing.Size(123, 20);
        numberToEdit.TabIndex = 1;

        // numberFromEdit
        numberFromEdit.Location = new System.Drawing.Point(78, 26);
        numberFromEdit.Name = StringTable.Get(1115284104);
        numberFromEdit.Size = new System.Drawing.Size(123, 20);
        numberFromEdit.TabIndex = 0;
        numberFromEdit.EditValueChanged += new System.EventHandler(NumberFromEdit_EditValueChanged);

        // numberLabel
        numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        numberLabel.Location = new System.Drawing.Point(11, 29);
        numberLabel.Name = StringTable.Get(1114684504);
        numberLabel.Size = new System.Drawing.Size(63, 13);
        numberLabel.TabIndex = 86;
        numberLabel.Text = StringTable.Get(1115284103);

        // codeToButton
        codeToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115048418))));
        codeToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        codeToButton.Location = new System.Drawing.Point(395, 51);
        codeToButton.Name = StringTable.Get(1114866325);
        codeToButton.Size = new System.Drawing.Size(26, 23);
        codeToButton.TabIndex = 5;
        codeToButton.Click += new System.EventHandler(CodeToButton_Click);

        // codeToLabel
        codeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        codeToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        codeToLabel.Location = new System.Drawing.Point(230, 55);
        codeToLabel.Name = StringTable.Get(1114685097);
        codeToLabel.Size = new System.Drawing.Size(37, 13);
        codeToLabel.TabIndex = 84;
        codeToLabel.Text = StringTable.Get(1114686796);

        // codeToEdit
        codeToEdit.Location = new System.Drawing.Point(269, 52);
        codeToEdit.Name = StringTable.Get(1114866421);
        codeToEdit.Size = new System.Drawing.Size(123, 20);
        codeToEdit.TabIndex = 4;
        codeToEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(CodeToEdit_KeyDown);

        // codeFromButton
        codeFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115048330))));
        codeFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        codeFromButton.Location = new System.Drawing.Point(204, 51);
        codeFromButton.Name = StringTable.Get(1114866311);
        codeFromButton.Size = new System.Drawing.Size(26, 23);
        codeFromButton.TabIndex = 3;
        codeFromButton.Click += new System.EventHandler(CodeFromButton_Click);

        // codeFromEdit
        codeFromEdit.Location = new System.Drawing.Point(78, 52);
        codeFromEdit.Name = StringTable.Get(1114866405);
        codeFromEdit.Size = new System.Drawing.Size(123, 20);
        codeFromEdit.TabIndex = 2;
        codeFromEdit.EditValueChanged += new System.EventHandler(CodeFromEdit_EditValueChanged);
        codeFromEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(CodeFromEdit_KeyDown);

        // codeLabel
        codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        codeLabel.Location = new System.Drawing.Point(11, 55);
        codeLabel.Name = StringTable.Get(1114676699);
        codeLabel.Size = new System.Drawing.Size(63, 13);
        codeLabel.TabIndex = 70;
        codeLabel.Text = StringTable.Get(1115048370);

        // reportListEditor
        reportListEditor.SetEditEnabled(true);
        reportListEditor.SetActionsEnabled(true);
        reportListEditor.SetDatabasePath(string.Empty);
        reportListEditor.SetOwner(string.Empty);
        reportListEditor.Location = new System.Drawing.Point(449, 21);
        reportListEditor.Name = StringTable.Get(1115092792);
        reportListEditor.SetSeparator(StringTable.Get(1114677127));
        reportListEditor.Size = new System.Drawing.Size(327, 305);
        reportListEditor.SetSelectedFolder(string.Empty);
        reportListEditor.SetKind(StringTable.Get(1114673178));
        reportListEditor.TabIndex = 119;
        reportListEditor.AddChosenHandler(new System.EventHandler(ReportListEditor_Chosen));
        reportListEditor.AddOpenedHandler(new System.EventHandler(ReportListEditor_Opened));
        reportListEditor.AddEditedHandler(new System.EventHandler(ReportListEditor_Edited));
        reportListEditor.AddCancelledHandler(new System.EventHandler(ReportListEditor_Cancelled));

        // imageCollection
        imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(1114677190))));
        imageCollection.Images.SetKeyName(0, StringTable.Get(1115092757));

        // statusLabel
        statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel.Location = new System.Drawing.Point(4, 108);
        statusLabel.Name = StringTable.Get(1115274583);
        statusLabel.Size = new System.Drawing.Size(70, 13);
        statusLabel.TabIndex = 120;
        statusLabel.Text = StringTable.Get(1114642706);

        // statusComboBox
        statusComboBox.Location = new System.Drawing.Point(77, 105);
        statusComboBox.Name = StringTable.Get(1114642689);
        statusComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        statusComboBox.Size = new System.Drawing.Size(123, 20);
        statusComboBox.TabIndex = 121;

        // ReportForm32
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(788, 369);
        Controls.Add(reportListEditor);
        Controls.Add(filterGroup);
        Name = StringTable.Get(1115284137);
        Text = StringTable.Get(1115284311);
        Load += new System.EventHandler(ReportForm_Load);
        filterGroup.ResumeLayout(false);
        dateToEdit.Properties.VistaTimeProperties.EndInit();
        dateToEdit.Properties.EndInit();
        dateFromEdit.Properties.VistaTimeProperties.EndInit();
        dateFromEdit.Properties.EndInit();
        numberToEdit.Properties.EndInit();
        numberFromEdit.Properties.EndInit();
        codeToEdit.Properties.EndInit();
        codeFromEdit.Properties.EndInit();
        imageCollection.EndInit();
        statusComboBox.Properties.EndInit();
        ResumeLayout(false);
    }
}
