/*
 * Lets the user set a date range, a code range and a name, then pick a report from a list editor;
 * choosing, opening or editing a report fills reportDataSet and passes it, with the report's file
 * path, to a preview, print or report-window call. Load runs InitializeFilter to set default
 * filter values and configure the list editor. Each list event runs PrepareReport, which reads the
 * dates, clears the data set, builds the query for the selected report, loads its result and then
 * adds a header table. The query text is built from the filter controls at run time, so its
 * optional conditions follow whichever filters are filled.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

public sealed class ReportFilterForm3 : XtraForm
{

    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    /// <summary>
    /// Set to defaults by InitializeFilter, then overwritten from the date editors by ReadDateRange
    /// before every report run; LoadReportData binds them as query parameters.
    /// </summary>
    private DateTime startDate;
    private DateTime endDate;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// One data set is reused for every run; PrepareReport clears its tables first so tables from
    /// earlier runs do not pile up.
    /// </summary>
    private DataSet reportDataSet = new DataSet(StringTable.ains(1114684547));
    private IContainer components;
    private GroupBox filterGroupBox;
    private DateEdit endDateEdit;
    private DateEdit startDateEdit;
    private LabelControl dateLabel;
    private LabelControl dateToLabel;
    private LabelControl codeLabel;
    private LabelControl codeToLabel;
    private SimpleButton endCodeButton;
    private LookUpEdit endCodeLookUp;
    private SimpleButton startCodeButton;
    private LookUpEdit startCodeLookUp;
    private LabelControl nameLabel;
    private UserSettings userSettings = new UserSettings();
    private string reportOwner = string.Empty;
    private DevExpress.Utils.ImageCollection imageCollection;
    private ImageListEditor reportListEditor;
    private DevExpress.XtraEditors.ComboBoxEdit nameComboBox;

    /// <summary>
    /// InitializeComponent runs first so the controls exist; each data service is built on the same
    /// ConfigValues.Session.
    /// </summary>
    public ReportFilterForm3()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        reportOwner = StringTable.ains(1115104796);
        userSettings.Read();
    }


    private void OnFormLoad(object sender, EventArgs e)
    {
        InitializeFilter();
    }

    private void InitializeFilter()
    {
        // Example: on 15 March, startDate is 1 March 00:00 and endDate is 1 April minus 1 ms,
        // which is 31 March 23:59:59.999. AddMonths makes this cover the whole current month
        // whatever its length.
        startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);
        startDateEdit.EditValue = startDate;
        endDateEdit.EditValue = endDate;


        appDataService.SetupLookUpPair(startCodeLookUp, endCodeLookUp, StringTable.ains(1114699693));
        appDataService.FillNamesCombo(nameComboBox);
        // An empty name makes BuildWhereClause leave out the name condition.
        nameComboBox.EditValue = string.Empty;

        string databasePath = AppSettings.GetReportDatabasePath();
        string folder = Application.StartupPath + StringTable.ains(1115147720);
        reportListEditor.SetDatabasePath(databasePath);
        reportListEditor.SetOwner(reportOwner);
        reportListEditor.SetSelectedFolder(folder);
        reportListEditor.SetEditEnabled(true);
        reportListEditor.SetActionsEnabled(true);
        reportListEditor.SetSeparator(AppSettings.ReportFileSuffix);
        // Reload after all setters so the list reflects the path, owner, folder and separator set
        // above.
        reportListEditor.ReloadItems();

        // Both checks run after editing was enabled, so either condition turns editing and actions
        // off; nothing here turns them back on.
        if (!AppSettings.AllowReportListEdit)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Restricted)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }
        reportListEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportListEditor.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportListEditor.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // Run after the size limits are applied, so the group box height is the editor's height
        // plus 8.
        filterGroupBox.Height = reportListEditor.Height + 8;

    }

    private void ReadDateRange()
    {
        startDate = startDateEdit.DateTime;
        endDate = endDateEdit.DateTime;
    }

    /// <summary>
    /// Joins fixed fragments with two clauses: one for an alias limited to two document-type codes
    /// joined together, and one for an alias limited to a single type code. BuildSecondQuery has
    /// the same shape with different fragments.
    /// </summary>
    private string BuildFirstQuery()
    {
        string qa = string.Empty;

        qa += StringTable.ains(1115104770) + StringTable.ains(1115105110);
        qa += BuildWhereClause(StringTable.ains(1114743747), DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081))) + StringTable.ains(1115104315) + StringTable.ains(1114683342);
        qa += StringTable.ains(1115104482) + BuildWhereClause(StringTable.ains(1115153126), DocumentTypes.GetCode(StringTable.ains(1114870323))) + StringTable.ains(1115104315) + StringTable.ains(1115143115);
        qa += StringTable.ains(1115103831) + StringTable.ains(1115103849);

        return qa;
    }

    private string BuildSecondQuery()
    {
        string qa = string.Empty;

        qa += StringTable.ains(1115103760) + StringTable.ains(1115104083);
        qa += BuildWhereClause(StringTable.ains(1114743747), DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081))) + StringTable.ains(1115103283) + StringTable.ains(1114683342);
        qa += StringTable.ains(1115103388) + BuildWhereClause(StringTable.ains(1115153126), DocumentTypes.GetCode(StringTable.ains(1114870323))) + StringTable.ains(1115106940) + StringTable.ains(1115143115);
        qa += StringTable.ains(1115106855) + StringTable.ains(1115107060);

        return qa;
    }

    /// <summary>
    /// The alias and type condition is always added. The code-range condition is added only when
    /// both lookups have non-blank text, so with one side blank there is no code filter at all. The
    /// name condition depends only on the combo text.
    /// </summary>
    private string BuildWhereClause(string alias, string types)
    {
        string rew = string.Empty;
        rew += StringTable.ains(1114665876) + alias + StringTable.ains(1115106966) + types + StringTable.ains(1115088555);

        if (!startCodeLookUp.Text.Trim().Equals(string.Empty) && !endCodeLookUp.Text.Trim().Equals(string.Empty))
        {
            rew += StringTable.ains(1114665876) + alias + StringTable.ains(1115106951);
        }
        if (!nameComboBox.Text.Trim().Equals(string.Empty))
        {
            rew += StringTable.ains(1115107158);
        }

        return rew;
    }

    private void LoadReportData(string sql)
    {
        DataTable table = null;

        string query = string.Empty;
        query = sql;

        // All five parameters are bound on every run, even when BuildWhereClause left their
        // conditions out of the SQL.
        queryRunner.SetSql(query);
        queryRunner.AddParameter(StringTable.ains(1114687450), startDate);
        queryRunner.AddParameter(StringTable.ains(1114683844), endDate);
        queryRunner.AddParameter(StringTable.ains(1115087926), startCodeLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), endCodeLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115107180), nameComboBox.EditValue);

        table = null;
        // If Query returns a value above zero, no table is added, and the data set ends up with
        // only the header table.
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
        {
            return;
        }

        reportDataSet.Tables.Add(table);
    }

    /// <summary>
    /// Builds the header fields. The store and merchant values come either from AppSettings or from
    /// AppSettingsCache, depending on the two flags. Only the cache branch fills the extra field
    /// keyed 1114686571. The last two cache fields and the period are always set.
    /// </summary>
    private void LoadReportHeader()
    {

        DataTable table = null;
        EntryTable entries = new EntryTable();

        // Both dates use the same format string, so the period reads start, separator, end.
        string period = StringTable.ains(1114687390) + startDate.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + endDate.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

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

        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), period);

        table = entries.GetTable();
        reportDataSet.Tables.Add(table);

    }

    /// <summary>
    /// Order matters. The dates are read before the queries run because LoadReportData binds the
    /// fields, and the tables are cleared before anything is added. A report name that matches
    /// neither value gets no data table. The header table is always added last.
    /// </summary>
    private void PrepareReport(string reportName)
    {
        ReadDateRange();

        reportDataSet.Tables.Clear();

        if (reportName == StringTable.ains(1115107096))
        {
            LoadReportData(BuildFirstQuery());
        }
        else if (reportName == StringTable.ains(1115107074))
        {
            LoadReportData(BuildSecondQuery());
        }


        LoadReportHeader();
    }

    private void StartCodeButton_Click(object sender, EventArgs e)
    {

        controlBinder.BindLookupValue(startCodeLookUp);
        // After binding, the start value is copied into the end lookup, so the range defaults to a
        // single code until the end is changed.
        endCodeLookUp.EditValue = startCodeLookUp.EditValue.ToString();
    }

    private void EndCodeButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindLookupValue(endCodeLookUp);
    }

    /// <summary>
    /// Cancelling the list closes the whole form.
    /// </summary>
    private void ReportListCancelled(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The three list handlers share the same steps: read the path, prepare the data, then make one
    /// call. This one opens the report window; the others print or preview.
    /// </summary>
    private void ReportListEdited(object sender, EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();
        PrepareReport(reportListEditor.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportDataSet);
    }

    private void ReportListOpened(object sender, EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();
        PrepareReport(reportListEditor.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportDataSet);
    }

    private void ReportListChosen(object sender, EventArgs e)
    {
        string reportPath = reportListEditor.GetFullSelectedPath();
        PrepareReport(reportListEditor.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportDataSet);
    }

    /// <summary>
    /// Disposes the designer container, including imageCollection, which was created with it.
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
    /// Builds the layout and registers the four list-editor handlers. The path, owner, folder and
    /// separator set here on reportListEditor are set again by InitializeFilter when the form
    /// loads.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm3));
        filterGroupBox = new GroupBox();
        nameLabel = new LabelControl();
        codeToLabel = new LabelControl();
        endCodeButton = new SimpleButton();
        endCodeLookUp = new LookUpEdit();
        startCodeButton = new SimpleButton();
        startCodeLookUp = new LookUpEdit();
        codeLabel = new LabelControl();
        endDateEdit = new DateEdit();
        startDateEdit = new DateEdit();
        dateLabel = new LabelControl();
        dateToLabel = new LabelControl();
        nameComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        imageCollection = new DevExpress.Utils.ImageCollection(components);
        reportListEditor = new ImageListEditor();

        filterGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)endCodeLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)startCodeLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)nameComboBox.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();

                SuspendLayout();

        filterGroupBox.Controls.Add(nameLabel);
        filterGroupBox.Controls.Add(codeToLabel);
        filterGroupBox.Controls.Add(endCodeButton);
        filterGroupBox.Controls.Add(endCodeLookUp);
        filterGroupBox.Controls.Add(startCodeButton);
        filterGroupBox.Controls.Add(startCodeLookUp);
        filterGroupBox.Controls.Add(codeLabel);
        filterGroupBox.Controls.Add(endDateEdit);
        filterGroupBox.Controls.Add(startDateEdit);
        filterGroupBox.Controls.Add(dateLabel);
        filterGroupBox.Controls.Add(dateToLabel);
        filterGroupBox.Controls.Add(nameComboBox);
        filterGroupBox.Location = new Point(12, 13);
        filterGroupBox.Name = StringTable.ains(1115079426);
        filterGroupBox.Size = new Size(435, 306);
        filterGroupBox.TabIndex = 0;
        filterGroupBox.TabStop = false;

        nameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
        nameLabel.Location = new Point(8, 82);
        nameLabel.Name = StringTable.ains(1114676699);
        nameLabel.Size = new Size(70, 13);
        nameLabel.TabIndex = 10;
        nameLabel.Text = StringTable.ains(1115107116);

        codeToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        codeToLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeToLabel.Location = new Point(235, 55);
        codeToLabel.Name = StringTable.ains(1114685154);
        codeToLabel.Size = new Size(34, 13);
        codeToLabel.TabIndex = 7;
        codeToLabel.Text = StringTable.ains(1114686796);

        endCodeButton.Image = (Image)resources.GetObject(StringTable.ains(1115092681));
        endCodeButton.ImageLocation = ImageLocation.MiddleCenter;
        endCodeButton.Location = new Point(401, 51);
        endCodeButton.Name = StringTable.ains(1115092734);
        endCodeButton.Size = new Size(26, 23);
        endCodeButton.TabIndex = 9;
        endCodeButton.Click += new EventHandler(EndCodeButton_Click);

        endCodeLookUp.Location = new Point(272, 52);
        endCodeLookUp.Name = StringTable.ains(1115092717);
        endCodeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        endCodeLookUp.Properties.NullText = string.Empty;
        endCodeLookUp.Size = new Size(123, 20);
        endCodeLookUp.TabIndex = 8;

        startCodeButton.Image = (Image)resources.GetObject(StringTable.ains(1115092634));
        startCodeButton.ImageLocation = ImageLocation.MiddleCenter;
        startCodeButton.Location = new Point(207, 51);
        startCodeButton.Name = StringTable.ains(1115092623);
        startCodeButton.Size = new Size(26, 23);
        startCodeButton.TabIndex = 6;
        startCodeButton.Click += new EventHandler(StartCodeButton_Click);

        startCodeLookUp.Location = new Point(81, 52);
        startCodeLookUp.Name = StringTable.ains(1115092670);
        startCodeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        startCodeLookUp.Properties.NullText = string.Empty;
        startCodeLookUp.Size = new Size(123, 20);
        startCodeLookUp.TabIndex = 5;

        codeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeLabel.Location = new Point(8, 56);
        codeLabel.Name = StringTable.ains(1114676483);
        codeLabel.Size = new Size(70, 13);
        codeLabel.TabIndex = 4;
        codeLabel.Text = StringTable.ains(1114699707);

        endDateEdit.EditValue = null;
        endDateEdit.Location = new Point(272, 26);
        endDateEdit.Name = StringTable.ains(1114686818);
        endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        endDateEdit.Properties.ValidateOnEnterKey = true;
        endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        endDateEdit.Size = new Size(123, 20);
        endDateEdit.TabIndex = 3;

        startDateEdit.EditValue = null;
        startDateEdit.Location = new Point(81, 26);
        startDateEdit.Name = StringTable.ains(1114686740);
        startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        startDateEdit.Properties.ValidateOnEnterKey = true;
        startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        startDateEdit.Size = new Size(123, 20);
        startDateEdit.TabIndex = 1;

        dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateLabel.Location = new Point(8, 29);
        dateLabel.Name = StringTable.ains(1114685316);
        dateLabel.Size = new Size(70, 13);
        dateLabel.TabIndex = 0;
        dateLabel.Text = StringTable.ains(1114686639);

        dateToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        dateToLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateToLabel.Location = new Point(235, 29);
        dateToLabel.Name = StringTable.ains(1114685431);
        dateToLabel.Size = new Size(34, 13);
        dateToLabel.TabIndex = 2;
        dateToLabel.Text = StringTable.ains(1114686796);

        nameComboBox.Location = new Point(81, 78);
        nameComboBox.Name = StringTable.ains(1114842938);
        nameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        nameComboBox.Properties.PopupSizeable = true;
        nameComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        nameComboBox.Size = new Size(123, 20);
        nameComboBox.TabIndex = 11;


        imageCollection.ImageStream =
            (DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190)));
        imageCollection.Images.SetKeyName(0, StringTable.ains(1115107289));

        reportListEditor.SetEditEnabled(true);
        reportListEditor.SetActionsEnabled(true);
        reportListEditor.SetDatabasePath(string.Empty);
        reportListEditor.SetOwner(string.Empty);
        reportListEditor.Location = new Point(453, 20);
        reportListEditor.Name = StringTable.ains(1115092792);
        reportListEditor.SetSeparator(StringTable.ains(1114677127));
        reportListEditor.Size = new Size(327, 299);
        reportListEditor.SetSelectedFolder(string.Empty);
        reportListEditor.SetKind(StringTable.ains(1114673178));
        reportListEditor.TabIndex = 128;

        reportListEditor.AddChosenHandler(new EventHandler(ReportListChosen));
        reportListEditor.AddOpenedHandler(new EventHandler(ReportListOpened));
        reportListEditor.AddEditedHandler(new EventHandler(ReportListEdited));
        reportListEditor.AddCancelledHandler(new EventHandler(ReportListCancelled));


        base.AutoScaleDimensions = new SizeF(6F, 13F);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(792, 340);

        base.Controls.Add(reportListEditor);
        base.Controls.Add(filterGroupBox);

        base.Name = StringTable.ains(1115107278);

        Text = StringTable.ains(1115107310);
        Load += new EventHandler(OnFormLoad);

        filterGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)endCodeLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)startCodeLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)nameComboBox.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
        ResumeLayout(false);
    }

}
