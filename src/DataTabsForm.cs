/*
 * Defines a fixed dialog that shows four grids on left-headed tabs, and a builder that assembles a
 * DataSet for one outlet. The form creates its controls first, then its query and data objects on
 * the shared session. Its Load event routes to loadForms and btnSave routes to doProcess.
 * TableSetBuilder runs three outlet-filtered queries into tables and links them into a parent,
 * child and grandchild chain with two relations. It then appends a table built from settings
 * values.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

public sealed class DataTabsForm : DevExpress.XtraEditors.XtraForm
{
    QueryRunner oQuery;
    AppDataService oDataService;
    UserSettings2 oUserSettings = new UserSettings2();
    System.Collections.ArrayList oMThreads;
    System.Collections.ArrayList oUThreads;

    private IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private OpenFileDialog openFileDialog1;
    private MRG.Controls.UI.LoadingCircle loadingCircle;
    private Label lblFill;
    private XtraTabControl tabData;
    private XtraTabPage tabMaster;
    private GridControl grdMaster;
    private GridView grdViewMaster;
    private GridView gridView2;
    private GridView gridView3;
    private XtraTabPage tabTransDtlGrouping;
    private GridControl grdTransDtlGrouping;
    private GridView grdViewTransDtlGrouping;
    private GridView gridView4;
    private XtraTabPage tabDiscount;
    private GridControl grdDiscount;
    private GridView grdDDiscount;
    private GridView gridView5;
    private GridView gridView6;
    private XtraTabPage tabAttributes;
    private GridControl grdAttributes;
    private GridView grdDAttributes;
    private GridView gridView7;
    private DevExpress.XtraEditors.CheckEdit chkAll;
    private DevExpress.XtraEditors.LabelControl lblSelectAll;
    private DevExpress.XtraEditors.LabelControl lblSeparator;
    private DevExpress.XtraEditors.LabelControl lblDetails;

    public DataTabsForm()
    {
        oMThreads = new System.Collections.ArrayList();
        oUThreads = new System.Collections.ArrayList();
        // InitializeComponent runs before the query objects exist, so designer setup cannot use
        // oQuery or oDataService; both are built on the same ConfigValues.Session.
        InitializeComponent();
        oQuery = new QueryRunner(ConfigValues.Session);
        oDataService = new AppDataService(ConfigValues.Session);
    }

    private void loadForms()
    {

    }

    private void doProcess()
    {

    }

    #region " Events "

    private void DataTabsForm_Load(object sender, EventArgs e)
    {
        loadForms();
    }
    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    /// <summary>
    /// InitializeComponent wires this handler to btnSave.Click, despite its name.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        doProcess();
    }

    #endregion

    /// <summary>
    /// components holds designer-created non-control components; controls placed in Controls are
    /// released by base.Dispose.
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
    /// Each tab, grid and view is put into BeginInit or SuspendLayout before its properties are
    /// set, and released by a matching EndInit or ResumeLayout at the end, so each control applies
    /// its settings in one pass; a control added here needs both calls of its pair.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DataTabsForm));
        GridLevelNode gridLevelNode1 = new GridLevelNode();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnSave = new DevExpress.XtraEditors.SimpleButton();
        this.openFileDialog1 = new OpenFileDialog();
        this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
        this.lblFill = new Label();
        this.tabData = new XtraTabControl();
        this.tabMaster = new XtraTabPage();
        this.grdMaster = new GridControl();
        this.grdViewMaster = new GridView();
        this.gridView2 = new GridView();
        this.gridView3 = new GridView();
        this.tabTransDtlGrouping = new XtraTabPage();
        this.grdTransDtlGrouping = new GridControl();
        this.grdViewTransDtlGrouping = new GridView();
        this.gridView4 = new GridView();
        this.tabDiscount = new XtraTabPage();
        this.grdDiscount = new GridControl();
        this.grdDDiscount = new GridView();
        this.gridView5 = new GridView();
        this.gridView6 = new GridView();
        this.tabAttributes = new XtraTabPage();
        this.grdAttributes = new GridControl();
        this.grdDAttributes = new GridView();
        this.gridView7 = new GridView();
        this.chkAll = new DevExpress.XtraEditors.CheckEdit();
        this.lblSelectAll = new DevExpress.XtraEditors.LabelControl();
        this.lblSeparator = new DevExpress.XtraEditors.LabelControl();
        this.lblDetails = new DevExpress.XtraEditors.LabelControl();
        ((ISupportInitialize)(this.tabData)).BeginInit();
        this.tabData.SuspendLayout();
        this.tabMaster.SuspendLayout();
        ((ISupportInitialize)(this.grdMaster)).BeginInit();
        ((ISupportInitialize)(this.grdViewMaster)).BeginInit();
        ((ISupportInitialize)(this.gridView2)).BeginInit();
        ((ISupportInitialize)(this.gridView3)).BeginInit();
        this.tabTransDtlGrouping.SuspendLayout();
        ((ISupportInitialize)(this.grdTransDtlGrouping)).BeginInit();
        ((ISupportInitialize)(this.grdViewTransDtlGrouping)).BeginInit();
        ((ISupportInitialize)(this.gridView4)).BeginInit();
        this.tabDiscount.SuspendLayout();
        ((ISupportInitialize)(this.grdDiscount)).BeginInit();
        ((ISupportInitialize)(this.grdDDiscount)).BeginInit();
        ((ISupportInitialize)(this.gridView5)).BeginInit();
        ((ISupportInitialize)(this.gridView6)).BeginInit();
        this.tabAttributes.SuspendLayout();
        ((ISupportInitialize)(this.grdAttributes)).BeginInit();
        ((ISupportInitialize)(this.grdDAttributes)).BeginInit();
        ((ISupportInitialize)(this.gridView7)).BeginInit();
        ((ISupportInitialize)(this.chkAll.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // btnClose
        // 
        this.btnClose.Image = (Image)resources.GetObject(StringTable.GetString(1114686932));
        this.btnClose.Location = new Point(568, 404);
        this.btnClose.Name = StringTable.GetString(1114686969);
        this.btnClose.Size = new Size(84, 24);
        this.btnClose.TabIndex = 3;
        this.btnClose.Text = StringTable.GetString(1114686952);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        // 
        // btnSave
        // 
        this.btnSave.Image = (Image)resources.GetObject(StringTable.GetString(1114737476));
        this.btnSave.Location = new Point(478, 404);
        this.btnSave.Name = StringTable.GetString(1114737512);
        this.btnSave.Size = new Size(84, 24);
        this.btnSave.TabIndex = 2;
        this.btnSave.Text = StringTable.GetString(1114676595);
        this.btnSave.Click += new EventHandler(this.simpleButton1_Click);
        // 
        // loadingCircle
        // 
        this.loadingCircle.Active = false;
        this.loadingCircle.Color = Color.CornflowerBlue;
        this.loadingCircle.InnerCircleRadius = 8;
        this.loadingCircle.Location = new Point(12, 399);
        this.loadingCircle.Name = StringTable.GetString(1115016788);
        this.loadingCircle.NumberSpoke = 24;
        this.loadingCircle.OuterCircleRadius = 9;
        this.loadingCircle.RotationSpeed = 100;
        this.loadingCircle.Size = new Size(27, 23);
        this.loadingCircle.SpokeThickness = 4;
        this.loadingCircle.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.IE7;
        this.loadingCircle.TabIndex = 3;
        this.loadingCircle.Visible = false;
        // 
        // lblFill
        // 
        this.lblFill.AutoSize = true;
        this.lblFill.Location = new Point(46, 404);
        this.lblFill.Name = StringTable.GetString(1115016774);
        this.lblFill.Size = new Size(159, 13);
        this.lblFill.TabIndex = 4;
        this.lblFill.Text = StringTable.GetString(1115016809);
        this.lblFill.Visible = false;
        // 
        // tabData
        // 
        this.tabData.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
        this.tabData.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
        this.tabData.Location = new Point(11, 91);
        this.tabData.Name = StringTable.GetString(1115016715);
        this.tabData.SelectedTabPage = this.tabMaster;
        this.tabData.Size = new Size(646, 305);
        this.tabData.TabIndex = 46;
        this.tabData.TabPages.AddRange(new XtraTabPage[] { this.tabMaster, this.tabTransDtlGrouping, this.tabDiscount, this.tabAttributes });
        // 
        // tabMaster
        // 
        this.tabMaster.Controls.Add(this.grdMaster);
        this.tabMaster.Name = StringTable.GetString(1114752902);
        this.tabMaster.Size = new Size(582, 303);
        this.tabMaster.Text = StringTable.GetString(1114747718);
        // 
        // grdMaster
        // 
        this.grdMaster.Dock = DockStyle.Fill;
        gridLevelNode1.RelationName = StringTable.GetString(1115016763);
        this.grdMaster.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
        this.grdMaster.Location = new Point(0, 0);
        this.grdMaster.MainView = this.grdViewMaster;
        this.grdMaster.Name = StringTable.GetString(1115016744);
        this.grdMaster.Size = new Size(582, 303);
        this.grdMaster.TabIndex = 3;
        this.grdMaster.ViewCollection.AddRange(new BaseView[] { this.grdViewMaster, this.gridView2, this.gridView3 });
        // 
        // grdViewMaster
        // 
        this.grdViewMaster.GridControl = this.grdMaster;
        this.grdViewMaster.Name = StringTable.GetString(1115016920);
        this.grdViewMaster.OptionsView.ColumnAutoWidth = false;
        this.grdViewMaster.OptionsView.ShowGroupPanel = false;
        // 
        // gridView2
        // 
        this.gridView2.GridControl = this.grdMaster;
        this.gridView2.Name = StringTable.GetString(1114701215);
        // 
        // gridView3
        // 
        this.gridView3.GridControl = this.grdMaster;
        this.gridView3.Name = StringTable.GetString(1115016905);
        // 
        // tabTransDtlGrouping
        // 
        this.tabTransDtlGrouping.Controls.Add(this.grdTransDtlGrouping);
        this.tabTransDtlGrouping.Name = StringTable.GetString(1115016953);
        this.tabTransDtlGrouping.Size = new Size(582, 303);
        this.tabTransDtlGrouping.Text = StringTable.GetString(1115011799);
        // 
        // grdTransDtlGrouping
        // 
        this.grdTransDtlGrouping.Dock = DockStyle.Fill;
        this.grdTransDtlGrouping.Location = new Point(0, 0);
        this.grdTransDtlGrouping.MainView = this.grdViewTransDtlGrouping;
        this.grdTransDtlGrouping.Name = StringTable.GetString(1115016940);
        this.grdTransDtlGrouping.Size = new Size(582, 303);
        this.grdTransDtlGrouping.TabIndex = 4;
        this.grdTransDtlGrouping.ViewCollection.AddRange(new BaseView[] { this.grdViewTransDtlGrouping, this.gridView4 });
        // 
        // grdViewTransDtlGrouping
        // 
        this.grdViewTransDtlGrouping.GridControl = this.grdTransDtlGrouping;
        this.grdViewTransDtlGrouping.Name = StringTable.GetString(1115016860);
        this.grdViewTransDtlGrouping.OptionsView.ColumnAutoWidth = false;
        this.grdViewTransDtlGrouping.OptionsView.ShowGroupPanel = false;
        // 
        // gridView4
        // 
        this.gridView4.GridControl = this.grdTransDtlGrouping;
        this.gridView4.Name = StringTable.GetString(1114787745);
        // 
        // tabDiscount
        // 
        this.tabDiscount.Controls.Add(this.grdDiscount);
        this.tabDiscount.Name = StringTable.GetString(1115016845);
        this.tabDiscount.Size = new Size(582, 303);
        this.tabDiscount.Text = StringTable.GetString(1114649547);
        // 
        // grdDiscount
        // 
        this.grdDiscount.Dock = DockStyle.Fill;
        this.grdDiscount.Location = new Point(0, 0);
        this.grdDiscount.MainView = this.grdDDiscount;
        this.grdDiscount.Name = StringTable.GetString(1115016880);
        this.grdDiscount.Size = new Size(582, 303);
        this.grdDiscount.TabIndex = 5;
        this.grdDiscount.ViewCollection.AddRange(new BaseView[] { this.grdDDiscount, this.gridView5, this.gridView6 });
        // 
        // grdDDiscount
        // 
        this.grdDDiscount.GridControl = this.grdDiscount;
        this.grdDDiscount.Name = StringTable.GetString(1115016864);
        this.grdDDiscount.OptionsView.ColumnAutoWidth = false;
        this.grdDDiscount.OptionsView.ShowGroupPanel = false;
        // 
        // gridView5
        // 
        this.gridView5.GridControl = this.grdDiscount;
        this.gridView5.Name = StringTable.GetString(1114787713);
        // 
        // gridView6
        // 
        this.gridView6.GridControl = this.grdDiscount;
        this.gridView6.Name = StringTable.GetString(1114641404);
        // 
        // tabAttributes
        // 
        this.tabAttributes.Controls.Add(this.grdAttributes);
        this.tabAttributes.Name = StringTable.GetString(1115017041);
        this.tabAttributes.Size = new Size(582, 303);
        this.tabAttributes.Text = StringTable.GetString(1115014666);
        // 
        // grdAttributes
        // 
        this.grdAttributes.Dock = DockStyle.Fill;
        this.grdAttributes.Location = new Point(0, 0);
        this.grdAttributes.MainView = this.grdDAttributes;
        this.grdAttributes.Name = StringTable.GetString(1115017028);
        this.grdAttributes.Size = new Size(582, 303);
        this.grdAttributes.TabIndex = 6;
        this.grdAttributes.ViewCollection.AddRange(new BaseView[] { this.grdDAttributes, this.gridView7 });
        // 
        // grdDAttributes
        // 
        this.grdDAttributes.GridControl = this.grdAttributes;
        this.grdDAttributes.Name = StringTable.GetString(1115017076);
        this.grdDAttributes.OptionsView.ColumnAutoWidth = false;
        this.grdDAttributes.OptionsView.ShowGroupPanel = false;
        // 
        // gridView7
        // 
        this.gridView7.GridControl = this.grdAttributes;
        this.gridView7.Name = StringTable.GetString(1114787761);
        // 
        // chkAll
        // 
        this.chkAll.Location = new Point(144, 12);
        this.chkAll.Name = StringTable.GetString(1115017061);
        this.chkAll.Properties.AutoHeight = false;
        this.chkAll.Properties.Caption = string.Empty;
        this.chkAll.Size = new Size(30, 19);
        this.chkAll.TabIndex = 63;
        // 
        // lblSelectAll
        // 
        this.lblSelectAll.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSelectAll.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblSelectAll.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSelectAll.Location = new Point(8, 6);
        this.lblSelectAll.Name = StringTable.GetString(1114676483);
        this.lblSelectAll.Size = new Size(113, 29);
        this.lblSelectAll.TabIndex = 64;
        this.lblSelectAll.Text = StringTable.GetString(1115016979);
        // 
        // lblSeparator
        // 
        this.lblSeparator.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblSeparator.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblSeparator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSeparator.Location = new Point(127, 11);
        this.lblSeparator.Name = StringTable.GetString(1114676699);
        this.lblSeparator.Size = new Size(17, 20);
        this.lblSeparator.TabIndex = 65;
        this.lblSeparator.Text = StringTable.GetString(1114673765);
        // 
        // lblDetails
        // 
        this.lblDetails.Location = new Point(11, 72);
        this.lblDetails.Name = StringTable.GetString(1114684504);
        this.lblDetails.Size = new Size(77, 13);
        this.lblDetails.TabIndex = 66;
        this.lblDetails.Text = StringTable.GetString(1115017011);
        // 
        // DataTabsForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(669, 440);
        this.Controls.Add(this.lblDetails);
        this.Controls.Add(this.lblSeparator);
        this.Controls.Add(this.lblSelectAll);
        this.Controls.Add(this.chkAll);
        this.Controls.Add(this.tabData);
        this.Controls.Add(this.lblFill);
        this.Controls.Add(this.loadingCircle);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnSave);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = (Icon)resources.GetObject(StringTable.GetString(1114676726));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetString(1115017178);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.GetString(1115017152);
        this.Load += new EventHandler(this.DataTabsForm_Load);
        ((ISupportInitialize)(this.tabData)).EndInit();
        this.tabData.ResumeLayout(false);
        this.tabMaster.ResumeLayout(false);
        ((ISupportInitialize)(this.grdMaster)).EndInit();
        ((ISupportInitialize)(this.grdViewMaster)).EndInit();
        ((ISupportInitialize)(this.gridView2)).EndInit();
        ((ISupportInitialize)(this.gridView3)).EndInit();
        this.tabTransDtlGrouping.ResumeLayout(false);
        ((ISupportInitialize)(this.grdTransDtlGrouping)).EndInit();
        ((ISupportInitialize)(this.grdViewTransDtlGrouping)).EndInit();
        ((ISupportInitialize)(this.gridView4)).EndInit();
        this.tabDiscount.ResumeLayout(false);
        ((ISupportInitialize)(this.grdDiscount)).EndInit();
        ((ISupportInitialize)(this.grdDDiscount)).EndInit();
        ((ISupportInitialize)(this.gridView5)).EndInit();
        ((ISupportInitialize)(this.gridView6)).EndInit();
        this.tabAttributes.ResumeLayout(false);
        ((ISupportInitialize)(this.grdAttributes)).EndInit();
        ((ISupportInitialize)(this.grdDAttributes)).EndInit();
        ((ISupportInitialize)(this.gridView7)).EndInit();
        ((ISupportInitialize)(this.chkAll.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

/// <summary>
/// The builder holds one DataSet for its whole lifetime, so every call returns the same object
/// rebuilt in place, and a caller keeping an earlier result sees it change.
/// </summary>
internal sealed class TableSetBuilder
{
    QueryRunner oQuery;
    string oOutlet_ = string.Empty;
    DataSet oDS = new DataSet(StringTable.GetString(1114684547));

    /// <summary>
    /// The outlet string is stored once and bound under the same parameter name to all three
    /// queries.
    /// </summary>
    public TableSetBuilder(string oOutlet)
    {
        oQuery = new QueryRunner(ConfigValues.Session);
        oOutlet_ = oOutlet;
    }

    public DataSet BuildDataSet()
    {
        // The builder reuses one DataSet across calls, so relations from a prior call, with the
        // constraints they added, are cleared first, then the tables.
        oDS.Reset();

        EntryTable oPara;
        DataTable dt;
        string sSQL = string.Empty;

        sSQL = StringTable.GetString(1115073148);
        oQuery.setSQL(sSQL);
        oQuery.doAddWPara(StringTable.GetString(1114735336), oOutlet_);
        dt = null;
        // A positive getData result makes the method return null at once; tables already added
        // stay in oDS until the next call resets it.
        if (oQuery.getData(StringTable.GetString(1114980466), ref dt, true) > 0) return null;
        // Only the first table is passed to NumberToWords.AddWordsColumn, and this happens before
        // it joins the set.
        NumberToWords.AddWordsColumn(dt, StringTable.GetString(1114982423));
        oDS.Tables.Add(dt);

        dt = null;
        sSQL = StringTable.GetString(1115072876);
        oQuery.setSQL(sSQL);
        oQuery.doAddWPara(StringTable.GetString(1114735336), oOutlet_);
        dt = null;
        if (oQuery.getData(StringTable.GetString(1114980717), ref dt, true) > 0) return null;
        oDS.Tables.Add(dt);

        dt = null;
        sSQL = StringTable.GetString(1114985297);
        oQuery.setSQL(sSQL);
        oQuery.doAddWPara(StringTable.GetString(1114735336), oOutlet_);
        dt = null;
        if (oQuery.getData(StringTable.GetString(1114986427), ref dt, true) > 0) return null;
        oDS.Tables.Add(dt);

        dt = null;
        DataRelation dRelation, dRelation2;
        // c1 and c2 share one column name across the first and second tables, and c4 and c3 share
        // another across the second and third.
        DataColumn c1 = oDS.Tables[StringTable.GetString(1114980466)].Columns[StringTable.GetString(1114684745)];
        DataColumn c2 = oDS.Tables[StringTable.GetString(1114980717)].Columns[StringTable.GetString(1114684745)];
        DataColumn c3 = oDS.Tables[StringTable.GetString(1114986427)].Columns[StringTable.GetString(1114644440)];
        DataColumn c4 = oDS.Tables[StringTable.GetString(1114980717)].Columns[StringTable.GetString(1114644440)];

        // dRelation makes the first table the parent of the second, and dRelation2 makes the
        // second the parent of the third. With default constraints, Relations.Add throws if a
        // parent column holds duplicates or a child value has no matching parent row.
        dRelation = new DataRelation(StringTable.GetString(1114980639), c1, c2);
        dRelation2 = new DataRelation(StringTable.GetString(1114986413), c4, c3);
        oDS.Relations.Add(dRelation);
        oDS.Relations.Add(dRelation2);

        dt = null;
        oPara = new EntryTable();
        // UseAccName chooses whether the account field comes from AppSettings or from the settings
        // cache.
        if (AppSettings.UseAccName)
        {
            oPara.UpdateField(StringTable.GetString(1114687375), AppSettings.AccName);
        }
        else
        {
            oPara.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }
        // The cache branch fills six company fields, one more than the AppSettings branch, so the
        // table's columns depend on this flag.
        if (AppSettings.UseCompanyInfo)
        {
            oPara.UpdateField(StringTable.GetString(1114687395), AppSettings.CompanyName);
            oPara.UpdateField(StringTable.GetString(1114686545), AppSettings.CompanyAdd2);
            oPara.UpdateField(StringTable.GetString(1114686543), AppSettings.CompanyAdd3);
            oPara.UpdateField(StringTable.GetString(1114833607), AppSettings.CompanyRegNo);
            oPara.UpdateField(StringTable.GetString(1114858166), AppSettings.CompanyTelFax);
        }
        else
        {
            oPara.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            oPara.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            oPara.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            oPara.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
            oPara.UpdateField(StringTable.GetString(1114833607), AppSettingsCache.GetValue2(StringTable.GetString(1114755646)));
            oPara.UpdateField(StringTable.GetString(1114858166), AppSettingsCache.GetValue2(StringTable.GetString(1114755630)));
        }
        // These two fields always come from the cache, whatever the flags say.
        oPara.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        oPara.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        // The settings table is added after the relations, so no relation links it to the query
        // tables.
        dt = oPara.GetTable();
        oDS.Tables.Add(dt);

        return oDS;
    }
}
