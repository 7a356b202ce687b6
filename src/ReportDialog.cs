/*
 * Hosts a fixed-size dialog around a report list control. On load it points the list at the report
 * database and at a folder under the application's startup path. When the user chooses, opens or
 * edits an entry, the dialog builds a DataSet for the selected entry and hands the path and data
 * to ControlBinder for preview, printing or the report window. LoadReportData picks one of many
 * builder classes by the entry's value and feeds it the criteria string and, for some entries, the
 * title and filter from the public setters. A caller that supplies its own DataSet through
 * SetReportData turns the builders off, and the setters are read only when the user acts, so they
 * must be called first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;

public sealed class ReportDialog : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;

    /// <summary>
    /// Uses the caption to look up the document type and leaves the criteria empty, so every
    /// builder that takes criteria receives an empty string.
    /// </summary>
    public ReportDialog(string caption)
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Connection);

        userSettings.Read();
        criteria = string.Empty;

        // Left false so LoadReportData builds data on each list action until SetReportData
        // supplies a dataset.
        dataLoaded = false;
        documentType = DocumentTypes.GetCode(caption);
    }

    /// <summary>
    /// Here the caption becomes the criteria passed to the builders and sCode picks the document
    /// type, unlike the one-argument constructor, where the caption picks the type.
    /// </summary>
    public ReportDialog(string caption, string sCode)
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Connection);

        userSettings.Read();
        criteria = caption;

        dataLoaded = false;
        documentType = DocumentTypes.GetCode(sCode);
    }

    #region Variables ...
    private System.ComponentModel.IContainer components = null;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private ImageListEditor reportList;

    private UserSettings userSettings = new UserSettings();
    private string criteria = string.Empty;
    /// <summary>
    /// Starts as an empty named DataSet; this is what reaches ControlBinder if the selected value
    /// matches no branch in LoadReportData and nothing was loaded before.
    /// </summary>
    private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.ains(1114684547));
    private string fileName = string.Empty;
    private string reportTitle = string.Empty;
    private string filterValue = string.Empty;
    private string extraArgument = string.Empty;
    /// <summary>
    /// Set only by SetReportData; once true, LoadReportData returns at once and every action reuses
    /// the supplied dataset.
    /// </summary>
    private bool dataLoaded;
    /// <summary>
    /// Owner code given to the report list and, for four sources, to ReportDataBuilder3.
    /// </summary>
    private string documentType = string.Empty;
    #endregion

    #region Public interface ...
    /// <summary>
    /// Replaces the dataset and marks it loaded, so later list actions show this data whatever
    /// entry is selected instead of building their own.
    /// </summary>
    public void SetReportData(System.Data.DataSet dsDataSource)
    {
        reportData = dsDataSource;
        dataLoaded = true;
    }

    /// <summary>
    /// Used as the search text by the ReportDataBuilder, ReportDataBuilder2 and QueryDataSetBuilder
    /// branches that start from empty criteria; it is read only when LoadReportData runs, so it
    /// must be set before the user acts.
    /// </summary>
    public void SetReportTitle(string strReportTitle)
    {
        reportTitle = strReportTitle;
    }

    /// <summary>
    /// Depending on the branch, this value becomes a status filter, a sort order or a list type; it
    /// is read at load time, not when set.
    /// </summary>
    public void SetFilterValue(string strFilterValue)
    {
        filterValue = strFilterValue;
    }

    public void SetExtraArgument(string strExtraArgument)
    {
        extraArgument = strExtraArgument;
    }

    /// <summary>
    /// Must be called before the form loads, because InitializeReportList appends it directly to
    /// the startup path to form the list's selected folder.
    /// </summary>
    public void SetFileName(string strFileName)
    {
        fileName = strFileName;
    }

    public string GetFileName()
    {
        return fileName;
    }

    #endregion


    #region Automatic behavior ...
    /// <summary>
    /// InitializeReportList always enables editing and actions, so the two checks that follow must
    /// run after it; either a disabled edit setting or the AMB license mode turns both off.
    /// </summary>
    private void ReportDialog_Load(object sender, EventArgs e)
    {
        InitializeReportList();
        if (!AppSettings.AllowReportListEdit)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.AMB)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
    }

    /// <summary>
    /// On close the settings are only read again; nothing is written from this form.
    /// </summary>
    private void ReportDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
        userSettings.Read();
    }

    /// <summary>
    /// Each of the three list handlers follows the same order: take the selected path, build or
    /// reuse the dataset for the selected value, then pass both to ControlBinder; this one opens
    /// the report window, Opened prints and Chosen previews.
    /// </summary>
    private void reportList_Edited(object sender, EventArgs e)
    {
        string selectedPath = reportList.GetFullSelectedPath();
        LoadReportData(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(selectedPath, reportData);
    }

    private void reportList_Opened(object sender, EventArgs e)
    {
        string selectedPath = reportList.GetFullSelectedPath();
        LoadReportData(reportList.GetSelectedValue());
        ControlBinder.PrintReport(selectedPath, reportData);
    }

    private void reportList_Chosen(object sender, EventArgs e)
    {
        string selectedPath = reportList.GetFullSelectedPath();
        LoadReportData(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(selectedPath, reportData);
    }

    /// <summary>
    /// Cancelling in the list closes the whole dialog.
    /// </summary>
    private void reportList_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }
    #endregion

    /// <summary>
    /// Configures the list from application settings and calls ReloadItems last, so the items load
    /// with the database path, owner, folder, separator and kind already in place.
    /// </summary>
    private void InitializeReportList()
    {
        string databasePath = AppSettings.GetReportDatabasePath();
        // No path separator is inserted; with an empty fileName the folder is the startup path
        // itself.
        string exeFolder = System.Windows.Forms.Application.StartupPath + this.fileName;
        this.reportList.SetDatabasePath(databasePath);
        this.reportList.SetOwner(documentType);
        this.reportList.SetSelectedFolder(exeFolder);
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.ReportFileSuffix);
        this.reportList.SetKind(StringTable.ains(1115241066));
        this.reportList.ReloadItems();
    }

    /// <summary>
    /// Compares the selected list value against string table entries in order and stores the
    /// DataSet of the first matching branch's builder in reportData. It returns at once when a
    /// caller-supplied dataset is present. When no branch matches, reportData keeps what it held,
    /// so the previous entry's data or the initial empty DataSet is shown. It never sets
    /// dataLoaded, so each list action builds its dataset again.
    /// </summary>
    private void LoadReportData(string strSource)
    {
        if (dataLoaded) return;

        if (strSource == StringTable.ains(1114680111) || strSource == StringTable.ains(1114679971) || strSource == StringTable.ains(1114680228)
            || strSource == StringTable.ains(1114679420) || strSource == StringTable.ains(1115066858))
        {
            // Five sources share ReportDataLoader3, which receives the source value itself to
            // choose what to load.
            ReportDataLoader3 loader = new ReportDataLoader3(criteria);
            this.reportData = loader.LoadDataSet(strSource);
        }
        else if (strSource == StringTable.ains(1115018074))
        {
            ReportDataBuilder4 builder = new ReportDataBuilder4(criteria);
            // The two ReportDataBuilder4 branches differ only in the flag passed to BuildDataSet.
            this.reportData = builder.BuildDataSet(false);
        }
        else if (strSource == StringTable.ains(1115240986))
        {
            ReportDataBuilder4 builder = new ReportDataBuilder4(criteria);
            this.reportData = builder.BuildDataSet(true);
        }
        else if (strSource == StringTable.ains(1114677674) || strSource == StringTable.ains(1114680924))
        {
            // StatementDataSetBuilder also receives the source value, so its two entries are told
            // apart inside the builder.
            StatementDataSetBuilder builder = new StatementDataSetBuilder(criteria);
            this.reportData = builder.BuildStatementDataSet(strSource);
        }
        else if (strSource == StringTable.ains(1114680952))
        {
            DataSetLoader loader = new DataSetLoader(criteria);
            this.reportData = loader.LoadData();
        }
        else if (strSource == StringTable.ains(1114677667) || strSource == StringTable.ains(1114680917))
        {
            ReportDataLoader6 loader = new ReportDataLoader6(criteria);
            this.reportData = loader.BuildReport();
        }
        else if (strSource == StringTable.ains(1115017960))
        {
            SummaryDataLoader loader = new SummaryDataLoader(criteria);
            this.reportData = loader.LoadDataSet();
        }
        else if (strSource == StringTable.ains(1114913686))
        {
            WorkTimeReportDataSet loader = new WorkTimeReportDataSet(criteria);
            this.reportData = loader.BuildDataSet();
        }
        else if (strSource == StringTable.ains(1115017981))
        {
            TableDataLoader loader = new TableDataLoader(criteria);
            this.reportData = loader.LoadDataSet();
        }
        else if (strSource == StringTable.ains(1114913729))
        {
            DataSetLoader2 loader = new DataSetLoader2(criteria);
            this.reportData = loader.LoadDataSet();
        }
        else if (strSource == StringTable.ains(1115017954))
        {
            ReportDataLoader loader = new ReportDataLoader(criteria);
            this.reportData = loader.BuildDataSet();
        }
        else if (strSource == StringTable.ains(1114680130) || strSource == StringTable.ains(1114680945)
            || strSource == StringTable.ains(1114870927) || strSource == StringTable.ains(1114679517))
        {
            // Four sources use ReportDataBuilder3 with the dialog's document type.
            ReportDataBuilder3 builder = new ReportDataBuilder3(criteria, documentType);
            this.reportData = builder.GetReport();
        }
        else if (strSource == StringTable.ains(1115240981))
        {
            // This source passes the first of the four string table keys above in place of
            // documentType and calls LoadReport with fixed flags.
            ReportDataBuilder3 builder = new ReportDataBuilder3(criteria, StringTable.ains(1114680130));
            this.reportData = builder.LoadReport(true, false);
        }
        else if (strSource == StringTable.ains(1115240975))
        {
            SalesReportReader wcReader = new SalesReportReader(criteria);
            // The four SalesReportReader branches use the same criteria and differ only in the
            // three LoadReport flags: (true, false, false) here, then (false, false, false),
            // (false, true, false) and (true, false, true).
            this.reportData = wcReader.LoadReport(true, false, false);
        }
        else if (strSource == StringTable.ains(1114680911))
        {
            SalesReportReader wcReader = new SalesReportReader(criteria);
            this.reportData = wcReader.LoadReport(false, false, false);
        }
        else if (strSource == StringTable.ains(1114677696))
        {
            SalesReportReader wcReader = new SalesReportReader(criteria);
            this.reportData = wcReader.LoadReport(false, true, false);
        }
        else if (strSource == StringTable.ains(1115241017))
        {
            SalesReportReader wcReader = new SalesReportReader(criteria);
            this.reportData = wcReader.LoadReport(true, false, true);
        }
        else if (strSource == StringTable.ains(1114680081))
        {
            ExtendedReportDataLoader loader = new ExtendedReportDataLoader(criteria);
            this.reportData = loader.LoadExtendedDataSet();
        }
        else if (strSource == StringTable.ains(1114870323))
        {
            TableSetBuilder builder = new TableSetBuilder(criteria);
            this.reportData = builder.BuildDataSet();
        }
        else if (strSource == StringTable.ains(1114638807))
        {
            ReportDataSource vzReader = new ReportDataSource(criteria);
            this.reportData = vzReader.BuildDataSet();
        }
        else if (strSource == StringTable.ains(1114680292))
        {
            ReportDataLoader4 loader = new ReportDataLoader4(criteria);
            this.reportData = loader.LoadDataSet();
        }
        else if (strSource == StringTable.ains(1114680248))
        {
            InterfaceDataSetBuilder builder = new InterfaceDataSetBuilder(criteria);
            this.reportData = builder.BuildDataSet();
        }
        else if (strSource == StringTable.ains(1114680221))
        {
            ReportDataLoader2 loader = new ReportDataLoader2(criteria);
            this.reportData = loader.LoadDataSet();
        }
        else if (strSource == StringTable.ains(1115017912) || strSource == StringTable.ains(1115017907) || strSource == StringTable.ains(1115017902))
        {
            SecondaryDataLoader loader = new SecondaryDataLoader(criteria);
            this.reportData = loader.BuildSecondaryDataSet();
        }
        else if (strSource == StringTable.ains(1114679390))
        {
            ReportDataSetBuilder builder = new ReportDataSetBuilder(criteria);
            this.reportData = builder.BuildDataSet();
        }
        else if (strSource == StringTable.ains(1114679414))
        {
            ReportDataLoader5 loader = new ReportDataLoader5(criteria);
            this.reportData = loader.GetDataSet();
        }
        else if (strSource == StringTable.ains(1115017885) || strSource == StringTable.ains(1115017878))
        {
            AltDataSetLoader loader = new AltDataSetLoader(criteria);
            this.reportData = loader.LoadDataSet();
        }
        else if (strSource == StringTable.ains(1115241012))
        {
            ReportDataBuilder builder = new ReportDataBuilder(criteria);
            // Uses the criteria and applies filterValue as a status filter.
            builder.SetStatusFilter(filterValue);
            this.reportData = builder.BuildReport();
        }
        else if (strSource == StringTable.ains(1115240996))
        {
            // Ignores the criteria and searches by reportTitle instead, with the same status
            // filter.
            ReportDataBuilder builder = new ReportDataBuilder(string.Empty);
            builder.SetSearchText(reportTitle);
            builder.SetStatusFilter(filterValue);
            this.reportData = builder.BuildFilteredReport();
        }
        else if (strSource == StringTable.ains(1115241172))
        {
            // Here filterValue is a sort order rather than a status filter.
            ReportDataBuilder2 builder = new ReportDataBuilder2(criteria);
            builder.SetSortOrder(filterValue);
            this.reportData = builder.BuildReport();
        }
        else if (strSource == StringTable.ains(1115241208))
        {
            // Search variant of the branch above: empty criteria, reportTitle as search text and
            // filterValue as sort order.
            ReportDataBuilder2 builder = new ReportDataBuilder2(string.Empty);
            builder.SetSearchText(reportTitle);
            builder.SetSortOrder(filterValue);
            this.reportData = builder.BuildFilteredReport();
        }
        else if (strSource == StringTable.ains(1115241196))
        {
            // The three QueryDataSetBuilder branches all start from empty criteria and search by
            // reportTitle; the detail and summary branches also pass filterValue as a list type,
            // and the raw branch passes none.
            QueryDataSetBuilder builder = new QueryDataSetBuilder(string.Empty);
            builder.SetSearchText(reportTitle);
            builder.SetListType(filterValue);
            this.reportData = builder.GetDetailDataSet();
        }
        else if (strSource == StringTable.ains(1115241119))
        {
            QueryDataSetBuilder builder = new QueryDataSetBuilder(string.Empty);
            builder.SetSearchText(reportTitle);
            builder.SetListType(filterValue);
            this.reportData = builder.GetSummaryDataSet();
        }
        else if (strSource == StringTable.ains(1115241090))
        {
            QueryDataSetBuilder builder = new QueryDataSetBuilder(string.Empty);
            builder.SetSearchText(reportTitle);
            this.reportData = builder.GetRawDataSet();
        }
    }

    /// <summary>
    /// The designer container owns the image collection, which was created with it, so disposing
    /// the container releases it before the base form cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed dialog layout, loads the 32×32 image strip from resources, and wires the
    /// four list handlers plus Load and FormClosing; the empty path, owner and folder and the
    /// separator and kind set here are all replaced by InitializeReportList on load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDialog));
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        this.SuspendLayout();
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection1.Images.SetKeyName(0, StringTable.ains(1115092757));
        this.imageCollection1.Images.SetKeyName(1, StringTable.ains(1115241141));
        this.imageCollection1.Images.SetKeyName(2, StringTable.ains(1115107289));
        // 
        // reportList
        // 
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new System.Drawing.Point(12, 12);
        this.reportList.Name = StringTable.ains(1115092792);
        this.reportList.SetSeparator(StringTable.ains(1114677127));
        this.reportList.Size = new System.Drawing.Size(320, 248);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.ains(1114673178));
        this.reportList.TabIndex = 5;
        this.reportList.AddChosenHandler(new System.EventHandler(this.reportList_Chosen));
        this.reportList.AddOpenedHandler(new System.EventHandler(this.reportList_Opened));
        this.reportList.AddEditedHandler(new System.EventHandler(this.reportList_Edited));
        this.reportList.AddCancelledHandler(new System.EventHandler(this.reportList_Cancelled));
        // 
        // ReportDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(333, 273);
        this.Controls.Add(this.reportList);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1115241306);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.ains(1115241294);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportDialog_FormClosing);
        this.Load += new System.EventHandler(this.ReportDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        this.ResumeLayout(false);
    }
}
