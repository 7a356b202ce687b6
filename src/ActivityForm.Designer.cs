using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;

public sealed partial class ActivityForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Builds every control on the form. Each BeginInit or SuspendLayout call near the top must
    /// keep a matching EndInit or ResumeLayout at the bottom, because settings made in between are
    /// held until then. The Fill-docked mainTabs is added to Controls before the Top-docked
    /// bottomPanel and the Bottom-docked topPanel, so it gets only the space those panels leave.
    /// Reordering those Add calls changes the layout. The seven tab grid views are locals,
    /// reachable afterwards only through each grid's MainView. In every view, the first and last
    /// columns never get Visible set, so they stay bound to their fields but hidden.
    /// </summary>
    private void InitializeComponent()
    {
        DevExpress.XtraGrid.Views.Grid.GridView summaryView, linksView, auditView, accountsView, contactsView, regionsView, unitsView;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityForm));
        this.summaryColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryGrid = new DevExpress.XtraGrid.GridControl();
        this.linksColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tagsColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linksGrid = new DevExpress.XtraGrid.GridControl();
        this.auditColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tagsColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auditGrid = new DevExpress.XtraGrid.GridControl();
        this.accountsColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tagsColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountsGrid = new DevExpress.XtraGrid.GridControl();
        this.contactsColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tagsColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactsGrid = new DevExpress.XtraGrid.GridControl();
        this.regionsColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tagsColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.regionsGrid = new DevExpress.XtraGrid.GridControl();
        this.unitsColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tagsColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitsGrid = new DevExpress.XtraGrid.GridControl();
        this.mainTabs = new DevExpress.XtraTab.XtraTabControl();
        this.generalPage = new DevExpress.XtraTab.XtraTabPage();
        this.linksPage = new DevExpress.XtraTab.XtraTabPage();
        this.extraPage1 = new DevExpress.XtraTab.XtraTabPage();
        this.extraPage2 = new DevExpress.XtraTab.XtraTabPage();
        this.extraPage3 = new DevExpress.XtraTab.XtraTabPage();
        this.extraPage4 = new DevExpress.XtraTab.XtraTabPage();
        this.extraPage5 = new DevExpress.XtraTab.XtraTabPage();
        this.detailPage = new DevExpress.XtraTab.XtraTabPage();
        this.modeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.historyGrid = new DevExpress.XtraGrid.GridControl();
        this.historyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.historyColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.modeLabel = new DevExpress.XtraEditors.LabelControl();
        this.remarksPage = new DevExpress.XtraTab.XtraTabPage();
        this.remarksGrid = new DevExpress.XtraGrid.GridControl();
        this.remarksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.remarksColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarksColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarksColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarksColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryPage = new DevExpress.XtraTab.XtraTabPage();
        this.detailGrid = new DevExpress.XtraGrid.GridControl();
        this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.detailColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.optionsPage = new DevExpress.XtraTab.XtraTabPage();
        this.optionLabel10 = new DevExpress.XtraEditors.LabelControl();
        this.levelFourLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.optionLabel11 = new DevExpress.XtraEditors.LabelControl();
        this.optionLabel9 = new DevExpress.XtraEditors.LabelControl();
        this.optionLabel7 = new DevExpress.XtraEditors.LabelControl();
        this.levelThreeLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.optionLabel8 = new DevExpress.XtraEditors.LabelControl();
        this.optionLabel5 = new DevExpress.XtraEditors.LabelControl();
        this.levelTwoLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.optionLabel6 = new DevExpress.XtraEditors.LabelControl();
        this.optionLabel4 = new DevExpress.XtraEditors.LabelControl();
        this.levelOneLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.optionLabel3 = new DevExpress.XtraEditors.LabelControl();
        this.optionLabel1 = new DevExpress.XtraEditors.LabelControl();
        this.optionLabel2 = new DevExpress.XtraEditors.LabelControl();
        this.activeCheck = new DevExpress.XtraEditors.CheckEdit();
        this.topPanel = new DevExpress.XtraEditors.PanelControl();
        this.buttonPanel = new System.Windows.Forms.Panel();
        this.applyButton = new DevExpress.XtraEditors.SimpleButton();
        this.actionButton = new DevExpress.XtraEditors.SimpleButton();
        this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
        this.saveItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.exportButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.groupLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        summaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        linksView = new DevExpress.XtraGrid.Views.Grid.GridView();
        auditView = new DevExpress.XtraGrid.Views.Grid.GridView();
        accountsView = new DevExpress.XtraGrid.Views.Grid.GridView();
        contactsView = new DevExpress.XtraGrid.Views.Grid.GridView();
        regionsView = new DevExpress.XtraGrid.Views.Grid.GridView();
        unitsView = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)(summaryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(linksView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(auditView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.auditGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(accountsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(contactsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(regionsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.regionsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(unitsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainTabs)).BeginInit();
        this.mainTabs.SuspendLayout();
        this.generalPage.SuspendLayout();
        this.linksPage.SuspendLayout();
        this.extraPage1.SuspendLayout();
        this.extraPage2.SuspendLayout();
        this.extraPage3.SuspendLayout();
        this.extraPage4.SuspendLayout();
        this.extraPage5.SuspendLayout();
        this.detailPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).BeginInit();
        this.remarksPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.remarksGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarksGridView)).BeginInit();
        this.summaryPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).BeginInit();
        this.optionsPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.levelFourLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.levelThreeLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.levelTwoLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.levelOneLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.activeCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // summaryView
        // 
        summaryView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.summaryColumn1, this.summaryColumn2, this.summaryColumn3, this.summaryColumn4,
            this.summaryColumn5, this.summaryColumn6, this.summaryColumn7});
        summaryView.GridControl = this.summaryGrid;
        summaryView.Name = StringTable.ains(1114653977);
        summaryView.OptionsView.ShowGroupPanel = false;
        summaryView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        summaryView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockGridPopupMenu);
        summaryView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.IgnoreCancel);
        summaryView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // summaryColumn1
        // 
        this.summaryColumn1.Caption = StringTable.ains(1115563414);
        this.summaryColumn1.FieldName = StringTable.ains(1115609171);
        this.summaryColumn1.Name = StringTable.ains(1115563396);
        this.summaryColumn1.Width = 72;
        // 
        // summaryColumn2
        // 
        this.summaryColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.summaryColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.summaryColumn2.Caption = StringTable.ains(1115563443);
        this.summaryColumn2.FieldName = StringTable.ains(1114679940);
        this.summaryColumn2.Name = StringTable.ains(1115563439);
        this.summaryColumn2.OptionsColumn.AllowEdit = false;
        this.summaryColumn2.OptionsColumn.AllowFocus = false;
        this.summaryColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.summaryColumn2.OptionsColumn.ReadOnly = true;
        this.summaryColumn2.OptionsFilter.AllowAutoFilter = false;
        this.summaryColumn2.OptionsFilter.AllowFilter = false;
        this.summaryColumn2.Visible = true;
        this.summaryColumn2.VisibleIndex = 0;
        this.summaryColumn2.Width = 90;
        // 
        // summaryColumn3
        // 
        this.summaryColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.summaryColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.summaryColumn3.Caption = StringTable.ains(1115562588);
        this.summaryColumn3.FieldName = StringTable.ains(1115611055);
        this.summaryColumn3.Name = StringTable.ains(1115562583);
        this.summaryColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.summaryColumn3.OptionsFilter.AllowAutoFilter = false;
        this.summaryColumn3.OptionsFilter.AllowFilter = false;
        this.summaryColumn3.Visible = true;
        this.summaryColumn3.VisibleIndex = 1;
        this.summaryColumn3.Width = 50;
        // 
        // summaryColumn4
        // 
        this.summaryColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.summaryColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.summaryColumn4.Caption = StringTable.ains(1114646826);
        this.summaryColumn4.FieldName = StringTable.ains(1115610141);
        this.summaryColumn4.Name = StringTable.ains(1115562563);
        this.summaryColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.summaryColumn4.OptionsFilter.AllowAutoFilter = false;
        this.summaryColumn4.OptionsFilter.AllowFilter = false;
        this.summaryColumn4.Visible = true;
        this.summaryColumn4.VisibleIndex = 2;
        this.summaryColumn4.Width = 50;
        // 
        // summaryColumn5
        // 
        this.summaryColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.summaryColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.summaryColumn5.Caption = StringTable.ains(1115562623);
        this.summaryColumn5.FieldName = StringTable.ains(1115610242);
        this.summaryColumn5.Name = StringTable.ains(1115562602);
        this.summaryColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.summaryColumn5.OptionsFilter.AllowAutoFilter = false;
        this.summaryColumn5.OptionsFilter.AllowFilter = false;
        this.summaryColumn5.Visible = true;
        this.summaryColumn5.VisibleIndex = 3;
        this.summaryColumn5.Width = 50;
        // 
        // summaryColumn6
        // 
        this.summaryColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.summaryColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.summaryColumn6.Caption = StringTable.ains(1114676945);
        this.summaryColumn6.FieldName = StringTable.ains(1115610327);
        this.summaryColumn6.Name = StringTable.ains(1115562598);
        this.summaryColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.summaryColumn6.OptionsFilter.AllowAutoFilter = false;
        this.summaryColumn6.OptionsFilter.AllowFilter = false;
        this.summaryColumn6.Visible = true;
        this.summaryColumn6.VisibleIndex = 4;
        this.summaryColumn6.Width = 50;
        // 
        // summaryColumn7
        // 
        this.summaryColumn7.Caption = StringTable.ains(1115562515);
        this.summaryColumn7.FieldName = StringTable.ains(1115618215);
        this.summaryColumn7.Name = StringTable.ains(1115562497);
        // 
        // summaryGrid
        // 
        this.summaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.summaryGrid.Location = new System.Drawing.Point(0, 0);
        this.summaryGrid.MainView = summaryView;
        this.summaryGrid.Name = StringTable.ains(1115616016);
        this.summaryGrid.Size = new System.Drawing.Size(624, 332);
        this.summaryGrid.TabIndex = 18;
        this.summaryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { summaryView });
        // 
        // linksView
        // 
        linksView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.linksColumn1, this.linksColumn2, this.linksColumn3, this.linksColumn4, this.linksColumn5,
            this.linksColumn6, this.linksColumn7, this.tagsColumn1, this.linksColumn8});
        linksView.GridControl = this.linksGrid;
        linksView.Name = StringTable.ains(1115562557);
        linksView.OptionsView.ShowGroupPanel = false;
        linksView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        linksView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockFilterPopupMenu);
        linksView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // linksColumn1
        // 
        this.linksColumn1.Caption = StringTable.ains(1115563414);
        this.linksColumn1.FieldName = StringTable.ains(1115609171);
        this.linksColumn1.Name = StringTable.ains(1115562540);
        this.linksColumn1.Width = 72;
        // 
        // linksColumn2
        // 
        this.linksColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.linksColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.linksColumn2.Caption = StringTable.ains(1115563443);
        this.linksColumn2.FieldName = StringTable.ains(1114679940);
        this.linksColumn2.Name = StringTable.ains(1115562719);
        this.linksColumn2.OptionsColumn.AllowEdit = false;
        this.linksColumn2.OptionsColumn.AllowFocus = false;
        this.linksColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.linksColumn2.OptionsColumn.ReadOnly = true;
        this.linksColumn2.OptionsFilter.AllowAutoFilter = false;
        this.linksColumn2.OptionsFilter.AllowFilter = false;
        this.linksColumn2.Visible = true;
        this.linksColumn2.VisibleIndex = 0;
        this.linksColumn2.Width = 130;
        // 
        // linksColumn3
        // 
        this.linksColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.linksColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.linksColumn3.Caption = StringTable.ains(1115562588);
        this.linksColumn3.FieldName = StringTable.ains(1115611055);
        this.linksColumn3.Name = StringTable.ains(1115562690);
        this.linksColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.linksColumn3.OptionsFilter.AllowAutoFilter = false;
        this.linksColumn3.OptionsFilter.AllowFilter = false;
        this.linksColumn3.Visible = true;
        this.linksColumn3.VisibleIndex = 1;
        this.linksColumn3.Width = 72;
        // 
        // linksColumn4
        // 
        this.linksColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.linksColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.linksColumn4.Caption = StringTable.ains(1114646826);
        this.linksColumn4.FieldName = StringTable.ains(1115610141);
        this.linksColumn4.Name = StringTable.ains(1115562741);
        this.linksColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.linksColumn4.OptionsFilter.AllowAutoFilter = false;
        this.linksColumn4.OptionsFilter.AllowFilter = false;
        this.linksColumn4.Visible = true;
        this.linksColumn4.VisibleIndex = 2;
        this.linksColumn4.Width = 72;
        // 
        // linksColumn5
        // 
        this.linksColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.linksColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.linksColumn5.Caption = StringTable.ains(1115562623);
        this.linksColumn5.FieldName = StringTable.ains(1115610242);
        this.linksColumn5.Name = StringTable.ains(1115562648);
        this.linksColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.linksColumn5.OptionsFilter.AllowAutoFilter = false;
        this.linksColumn5.OptionsFilter.AllowFilter = false;
        this.linksColumn5.Visible = true;
        this.linksColumn5.VisibleIndex = 3;
        this.linksColumn5.Width = 72;
        // 
        // linksColumn6
        // 
        this.linksColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.linksColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.linksColumn6.Caption = StringTable.ains(1114676945);
        this.linksColumn6.FieldName = StringTable.ains(1115610327);
        this.linksColumn6.Name = StringTable.ains(1115562635);
        this.linksColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.linksColumn6.OptionsFilter.AllowAutoFilter = false;
        this.linksColumn6.OptionsFilter.AllowFilter = false;
        this.linksColumn6.Visible = true;
        this.linksColumn6.VisibleIndex = 4;
        this.linksColumn6.Width = 72;
        // 
        // linksColumn7
        // 
        this.linksColumn7.AppearanceHeader.Options.UseTextOptions = true;
        this.linksColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.linksColumn7.Caption = StringTable.ains(1115562686);
        this.linksColumn7.FieldName = StringTable.ains(1115610493);
        this.linksColumn7.Name = StringTable.ains(1115562657);
        this.linksColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.linksColumn7.OptionsFilter.AllowAutoFilter = false;
        this.linksColumn7.OptionsFilter.AllowFilter = false;
        this.linksColumn7.Visible = true;
        this.linksColumn7.VisibleIndex = 5;
        this.linksColumn7.Width = 72;
        // 
        // tagsColumn1
        // 
        this.tagsColumn1.AppearanceHeader.Options.UseTextOptions = true;
        this.tagsColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tagsColumn1.Caption = StringTable.ains(1115562836);
        this.tagsColumn1.FieldName = StringTable.ains(1115610473);
        this.tagsColumn1.Name = StringTable.ains(1114831708);
        this.tagsColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.tagsColumn1.OptionsFilter.AllowAutoFilter = false;
        this.tagsColumn1.OptionsFilter.AllowFilter = false;
        this.tagsColumn1.Visible = true;
        this.tagsColumn1.VisibleIndex = 6;
        this.tagsColumn1.Width = 50;
        // 
        // linksColumn8
        // 
        this.linksColumn8.Caption = StringTable.ains(1115562515);
        this.linksColumn8.FieldName = StringTable.ains(1115618215);
        this.linksColumn8.Name = StringTable.ains(1115562872);
        // 
        // linksGrid
        // 
        this.linksGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.linksGrid.Location = new System.Drawing.Point(0, 0);
        this.linksGrid.MainView = linksView;
        this.linksGrid.Name = StringTable.ains(1115562859);
        this.linksGrid.Size = new System.Drawing.Size(624, 332);
        this.linksGrid.TabIndex = 19;
        this.linksGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { linksView });
        // 
        // auditView
        // 
        auditView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.auditColumn1, this.auditColumn2, this.auditColumn3, this.auditColumn4, this.auditColumn5,
            this.auditColumn6, this.auditColumn7, this.tagsColumn2, this.auditColumn8});
        auditView.GridControl = this.auditGrid;
        auditView.Name = StringTable.ains(1115562783);
        auditView.OptionsView.ShowGroupPanel = false;
        auditView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        auditView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockFilterPopupMenu);
        auditView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // auditColumn1
        // 
        this.auditColumn1.Caption = StringTable.ains(1115563414);
        this.auditColumn1.FieldName = StringTable.ains(1115609171);
        this.auditColumn1.Name = StringTable.ains(1115562766);
        this.auditColumn1.Width = 72;
        // 
        // auditColumn2
        // 
        this.auditColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.auditColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.auditColumn2.Caption = StringTable.ains(1115563443);
        this.auditColumn2.FieldName = StringTable.ains(1114679940);
        this.auditColumn2.Name = StringTable.ains(1115562801);
        this.auditColumn2.OptionsColumn.AllowEdit = false;
        this.auditColumn2.OptionsColumn.AllowFocus = false;
        this.auditColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.auditColumn2.OptionsColumn.ReadOnly = true;
        this.auditColumn2.OptionsFilter.AllowAutoFilter = false;
        this.auditColumn2.OptionsFilter.AllowFilter = false;
        this.auditColumn2.Visible = true;
        this.auditColumn2.VisibleIndex = 0;
        this.auditColumn2.Width = 130;
        // 
        // auditColumn3
        // 
        this.auditColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.auditColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.auditColumn3.Caption = StringTable.ains(1115562588);
        this.auditColumn3.FieldName = StringTable.ains(1115611055);
        this.auditColumn3.Name = StringTable.ains(1115562788);
        this.auditColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.auditColumn3.OptionsFilter.AllowAutoFilter = false;
        this.auditColumn3.OptionsFilter.AllowFilter = false;
        this.auditColumn3.Visible = true;
        this.auditColumn3.VisibleIndex = 1;
        this.auditColumn3.Width = 72;
        // 
        // auditColumn4
        // 
        this.auditColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.auditColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.auditColumn4.Caption = StringTable.ains(1114646826);
        this.auditColumn4.FieldName = StringTable.ains(1115610141);
        this.auditColumn4.Name = StringTable.ains(1115562967);
        this.auditColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.auditColumn4.OptionsFilter.AllowAutoFilter = false;
        this.auditColumn4.OptionsFilter.AllowFilter = false;
        this.auditColumn4.Visible = true;
        this.auditColumn4.VisibleIndex = 2;
        this.auditColumn4.Width = 72;
        // 
        // auditColumn5
        // 
        this.auditColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.auditColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.auditColumn5.Caption = StringTable.ains(1115562623);
        this.auditColumn5.FieldName = StringTable.ains(1115610242);
        this.auditColumn5.Name = StringTable.ains(1115563002);
        this.auditColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.auditColumn5.OptionsFilter.AllowAutoFilter = false;
        this.auditColumn5.OptionsFilter.AllowFilter = false;
        this.auditColumn5.Visible = true;
        this.auditColumn5.VisibleIndex = 3;
        this.auditColumn5.Width = 72;
        // 
        // auditColumn6
        // 
        this.auditColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.auditColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.auditColumn6.Caption = StringTable.ains(1114676945);
        this.auditColumn6.FieldName = StringTable.ains(1115610327);
        this.auditColumn6.Name = StringTable.ains(1115562989);
        this.auditColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.auditColumn6.OptionsFilter.AllowAutoFilter = false;
        this.auditColumn6.OptionsFilter.AllowFilter = false;
        this.auditColumn6.Visible = true;
        this.auditColumn6.VisibleIndex = 4;
        this.auditColumn6.Width = 72;
        // 
        // auditColumn7
        // 
        this.auditColumn7.AppearanceHeader.Options.UseTextOptions = true;
        this.auditColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.auditColumn7.Caption = StringTable.ains(1115562896);
        this.auditColumn7.FieldName = StringTable.ains(1115610493);
        this.auditColumn7.Name = StringTable.ains(1115562884);
        this.auditColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.auditColumn7.OptionsFilter.AllowAutoFilter = false;
        this.auditColumn7.OptionsFilter.AllowFilter = false;
        this.auditColumn7.Visible = true;
        this.auditColumn7.VisibleIndex = 5;
        this.auditColumn7.Width = 72;
        // 
        // tagsColumn2
        // 
        this.tagsColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.tagsColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tagsColumn2.Caption = StringTable.ains(1115562836);
        this.tagsColumn2.FieldName = StringTable.ains(1115610473);
        this.tagsColumn2.Name = StringTable.ains(1114831694);
        this.tagsColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.tagsColumn2.OptionsFilter.AllowAutoFilter = false;
        this.tagsColumn2.OptionsFilter.AllowFilter = false;
        this.tagsColumn2.Visible = true;
        this.tagsColumn2.VisibleIndex = 6;
        this.tagsColumn2.Width = 50;
        // 
        // auditColumn8
        // 
        this.auditColumn8.Caption = StringTable.ains(1115562515);
        this.auditColumn8.FieldName = StringTable.ains(1115618215);
        this.auditColumn8.Name = StringTable.ains(1115562935);
        // 
        // auditGrid
        // 
        this.auditGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.auditGrid.Location = new System.Drawing.Point(0, 0);
        this.auditGrid.MainView = auditView;
        this.auditGrid.Name = StringTable.ains(1115562074);
        this.auditGrid.Size = new System.Drawing.Size(624, 332);
        this.auditGrid.TabIndex = 20;
        this.auditGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { auditView });
        // 
        // accountsView
        // 
        accountsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.accountsColumn1, this.accountsColumn2, this.accountsColumn3, this.accountsColumn4, this.accountsColumn5,
            this.accountsColumn6, this.accountsColumn7, this.tagsColumn3, this.accountsColumn8});
        accountsView.GridControl = this.accountsGrid;
        accountsView.Name = StringTable.ains(1115562062);
        accountsView.OptionsView.ShowGroupPanel = false;
        accountsView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        accountsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockFilterPopupMenu);
        accountsView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // accountsColumn1
        // 
        this.accountsColumn1.Caption = StringTable.ains(1115563414);
        this.accountsColumn1.FieldName = StringTable.ains(1115609171);
        this.accountsColumn1.Name = StringTable.ains(1115562109);
        this.accountsColumn1.Width = 72;
        // 
        // accountsColumn2
        // 
        this.accountsColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.accountsColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.accountsColumn2.Caption = StringTable.ains(1115563443);
        this.accountsColumn2.FieldName = StringTable.ains(1114679940);
        this.accountsColumn2.Name = StringTable.ains(1115562080);
        this.accountsColumn2.OptionsColumn.AllowEdit = false;
        this.accountsColumn2.OptionsColumn.AllowFocus = false;
        this.accountsColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.accountsColumn2.OptionsColumn.ReadOnly = true;
        this.accountsColumn2.OptionsFilter.AllowAutoFilter = false;
        this.accountsColumn2.OptionsFilter.AllowFilter = false;
        this.accountsColumn2.Visible = true;
        this.accountsColumn2.VisibleIndex = 0;
        this.accountsColumn2.Width = 130;
        // 
        // accountsColumn3
        // 
        this.accountsColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.accountsColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.accountsColumn3.Caption = StringTable.ains(1115562588);
        this.accountsColumn3.FieldName = StringTable.ains(1115611055);
        this.accountsColumn3.Name = StringTable.ains(1115562003);
        this.accountsColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.accountsColumn3.OptionsFilter.AllowAutoFilter = false;
        this.accountsColumn3.OptionsFilter.AllowFilter = false;
        this.accountsColumn3.Visible = true;
        this.accountsColumn3.VisibleIndex = 1;
        this.accountsColumn3.Width = 72;
        // 
        // accountsColumn4
        // 
        this.accountsColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.accountsColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.accountsColumn4.Caption = StringTable.ains(1114646826);
        this.accountsColumn4.FieldName = StringTable.ains(1115610141);
        this.accountsColumn4.Name = StringTable.ains(1115561990);
        this.accountsColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.accountsColumn4.OptionsFilter.AllowAutoFilter = false;
        this.accountsColumn4.OptionsFilter.AllowFilter = false;
        this.accountsColumn4.Visible = true;
        this.accountsColumn4.VisibleIndex = 2;
        this.accountsColumn4.Width = 72;
        // 
        // accountsColumn5
        // 
        this.accountsColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.accountsColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.accountsColumn5.Caption = StringTable.ains(1115562623);
        this.accountsColumn5.FieldName = StringTable.ains(1115610242);
        this.accountsColumn5.Name = StringTable.ains(1115562025);
        this.accountsColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.accountsColumn5.OptionsFilter.AllowAutoFilter = false;
        this.accountsColumn5.OptionsFilter.AllowFilter = false;
        this.accountsColumn5.Visible = true;
        this.accountsColumn5.VisibleIndex = 3;
        this.accountsColumn5.Width = 72;
        // 
        // accountsColumn6
        // 
        this.accountsColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.accountsColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.accountsColumn6.Caption = StringTable.ains(1114676945);
        this.accountsColumn6.FieldName = StringTable.ains(1115610327);
        this.accountsColumn6.Name = StringTable.ains(1115562204);
        this.accountsColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.accountsColumn6.OptionsFilter.AllowAutoFilter = false;
        this.accountsColumn6.OptionsFilter.AllowFilter = false;
        this.accountsColumn6.Visible = true;
        this.accountsColumn6.VisibleIndex = 4;
        this.accountsColumn6.Width = 72;
        // 
        // accountsColumn7
        // 
        this.accountsColumn7.AppearanceHeader.Options.UseTextOptions = true;
        this.accountsColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.accountsColumn7.Caption = StringTable.ains(1115562896);
        this.accountsColumn7.FieldName = StringTable.ains(1115610493);
        this.accountsColumn7.Name = StringTable.ains(1115562191);
        this.accountsColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.accountsColumn7.OptionsFilter.AllowAutoFilter = false;
        this.accountsColumn7.OptionsFilter.AllowFilter = false;
        this.accountsColumn7.Visible = true;
        this.accountsColumn7.VisibleIndex = 5;
        this.accountsColumn7.Width = 72;
        // 
        // tagsColumn3
        // 
        this.tagsColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.tagsColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tagsColumn3.Caption = StringTable.ains(1115562836);
        this.tagsColumn3.FieldName = StringTable.ains(1115610473);
        this.tagsColumn3.Name = StringTable.ains(1114837394);
        this.tagsColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.tagsColumn3.OptionsFilter.AllowAutoFilter = false;
        this.tagsColumn3.OptionsFilter.AllowFilter = false;
        this.tagsColumn3.Visible = true;
        this.tagsColumn3.VisibleIndex = 6;
        this.tagsColumn3.Width = 50;
        // 
        // accountsColumn8
        // 
        this.accountsColumn8.Caption = StringTable.ains(1115562515);
        this.accountsColumn8.FieldName = StringTable.ains(1115618215);
        this.accountsColumn8.Name = StringTable.ains(1115562226);
        // 
        // accountsGrid
        // 
        this.accountsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.accountsGrid.Location = new System.Drawing.Point(0, 0);
        this.accountsGrid.MainView = accountsView;
        this.accountsGrid.Name = StringTable.ains(1115562213);
        this.accountsGrid.Size = new System.Drawing.Size(624, 332);
        this.accountsGrid.TabIndex = 21;
        this.accountsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { accountsView });
        // 
        // contactsView
        // 
        contactsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.contactsColumn1, this.contactsColumn2, this.contactsColumn3, this.contactsColumn4, this.contactsColumn5,
            this.contactsColumn6, this.contactsColumn7, this.tagsColumn4, this.contactsColumn8});
        contactsView.GridControl = this.contactsGrid;
        contactsView.Name = StringTable.ains(1115562121);
        contactsView.OptionsView.ShowGroupPanel = false;
        contactsView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        contactsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockFilterPopupMenu);
        contactsView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // contactsColumn1
        // 
        this.contactsColumn1.Caption = StringTable.ains(1115563414);
        this.contactsColumn1.FieldName = StringTable.ains(1115609171);
        this.contactsColumn1.Name = StringTable.ains(1115562168);
        this.contactsColumn1.Width = 72;
        // 
        // contactsColumn2
        // 
        this.contactsColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.contactsColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactsColumn2.Caption = StringTable.ains(1115563443);
        this.contactsColumn2.FieldName = StringTable.ains(1114679940);
        this.contactsColumn2.Name = StringTable.ains(1115562155);
        this.contactsColumn2.OptionsColumn.AllowEdit = false;
        this.contactsColumn2.OptionsColumn.AllowFocus = false;
        this.contactsColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.contactsColumn2.OptionsColumn.ReadOnly = true;
        this.contactsColumn2.OptionsFilter.AllowAutoFilter = false;
        this.contactsColumn2.OptionsFilter.AllowFilter = false;
        this.contactsColumn2.Visible = true;
        this.contactsColumn2.VisibleIndex = 0;
        this.contactsColumn2.Width = 130;
        // 
        // contactsColumn3
        // 
        this.contactsColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.contactsColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactsColumn3.Caption = StringTable.ains(1115562588);
        this.contactsColumn3.FieldName = StringTable.ains(1115611055);
        this.contactsColumn3.Name = StringTable.ains(1115562334);
        this.contactsColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.contactsColumn3.OptionsFilter.AllowAutoFilter = false;
        this.contactsColumn3.OptionsFilter.AllowFilter = false;
        this.contactsColumn3.Visible = true;
        this.contactsColumn3.VisibleIndex = 1;
        this.contactsColumn3.Width = 72;
        // 
        // contactsColumn4
        // 
        this.contactsColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.contactsColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactsColumn4.Caption = StringTable.ains(1114646826);
        this.contactsColumn4.FieldName = StringTable.ains(1115610141);
        this.contactsColumn4.Name = StringTable.ains(1115562305);
        this.contactsColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.contactsColumn4.OptionsFilter.AllowAutoFilter = false;
        this.contactsColumn4.OptionsFilter.AllowFilter = false;
        this.contactsColumn4.Visible = true;
        this.contactsColumn4.VisibleIndex = 2;
        this.contactsColumn4.Width = 72;
        // 
        // contactsColumn5
        // 
        this.contactsColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.contactsColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactsColumn5.Caption = StringTable.ains(1115562623);
        this.contactsColumn5.FieldName = StringTable.ains(1115610242);
        this.contactsColumn5.Name = StringTable.ains(1115562356);
        this.contactsColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.contactsColumn5.OptionsFilter.AllowAutoFilter = false;
        this.contactsColumn5.OptionsFilter.AllowFilter = false;
        this.contactsColumn5.Visible = true;
        this.contactsColumn5.VisibleIndex = 3;
        this.contactsColumn5.Width = 72;
        // 
        // contactsColumn6
        // 
        this.contactsColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.contactsColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactsColumn6.Caption = StringTable.ains(1114676945);
        this.contactsColumn6.FieldName = StringTable.ains(1115610327);
        this.contactsColumn6.Name = StringTable.ains(1115562343);
        this.contactsColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.contactsColumn6.OptionsFilter.AllowAutoFilter = false;
        this.contactsColumn6.OptionsFilter.AllowFilter = false;
        this.contactsColumn6.Visible = true;
        this.contactsColumn6.VisibleIndex = 4;
        this.contactsColumn6.Width = 72;
        // 
        // contactsColumn7
        // 
        this.contactsColumn7.AppearanceHeader.Options.UseTextOptions = true;
        this.contactsColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactsColumn7.Caption = StringTable.ains(1115562896);
        this.contactsColumn7.FieldName = StringTable.ains(1115610493);
        this.contactsColumn7.Name = StringTable.ains(1115562250);
        this.contactsColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.contactsColumn7.OptionsFilter.AllowAutoFilter = false;
        this.contactsColumn7.OptionsFilter.AllowFilter = false;
        this.contactsColumn7.Visible = true;
        this.contactsColumn7.VisibleIndex = 5;
        this.contactsColumn7.Width = 72;
        // 
        // tagsColumn4
        // 
        this.tagsColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.tagsColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tagsColumn4.Caption = StringTable.ains(1115562836);
        this.tagsColumn4.FieldName = StringTable.ains(1115610473);
        this.tagsColumn4.Name = StringTable.ains(1114831645);
        this.tagsColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.tagsColumn4.OptionsFilter.AllowAutoFilter = false;
        this.tagsColumn4.OptionsFilter.AllowFilter = false;
        this.tagsColumn4.Visible = true;
        this.tagsColumn4.VisibleIndex = 6;
        this.tagsColumn4.Width = 50;
        // 
        // contactsColumn8
        // 
        this.contactsColumn8.Caption = StringTable.ains(1115562515);
        this.contactsColumn8.FieldName = StringTable.ains(1115618215);
        this.contactsColumn8.Name = StringTable.ains(1115562301);
        // 
        // contactsGrid
        // 
        this.contactsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contactsGrid.Location = new System.Drawing.Point(0, 0);
        this.contactsGrid.MainView = contactsView;
        this.contactsGrid.Name = StringTable.ains(1115562272);
        this.contactsGrid.Size = new System.Drawing.Size(624, 332);
        this.contactsGrid.TabIndex = 22;
        this.contactsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { contactsView });
        // 
        // regionsView
        // 
        regionsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.regionsColumn1, this.regionsColumn2, this.regionsColumn3, this.regionsColumn4, this.regionsColumn5,
            this.regionsColumn6, this.regionsColumn7, this.tagsColumn5, this.regionsColumn8});
        regionsView.GridControl = this.regionsGrid;
        regionsView.Name = StringTable.ains(1115562448);
        regionsView.OptionsView.ShowGroupPanel = false;
        regionsView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        regionsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockFilterPopupMenu);
        regionsView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // regionsColumn1
        // 
        this.regionsColumn1.Caption = StringTable.ains(1115563414);
        this.regionsColumn1.FieldName = StringTable.ains(1115609171);
        this.regionsColumn1.Name = StringTable.ains(1115562432);
        this.regionsColumn1.Width = 72;
        // 
        // regionsColumn2
        // 
        this.regionsColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.regionsColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.regionsColumn2.Caption = StringTable.ains(1115563443);
        this.regionsColumn2.FieldName = StringTable.ains(1114679940);
        this.regionsColumn2.Name = StringTable.ains(1115562483);
        this.regionsColumn2.OptionsColumn.AllowEdit = false;
        this.regionsColumn2.OptionsColumn.AllowFocus = false;
        this.regionsColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.regionsColumn2.OptionsColumn.ReadOnly = true;
        this.regionsColumn2.OptionsFilter.AllowAutoFilter = false;
        this.regionsColumn2.OptionsFilter.AllowFilter = false;
        this.regionsColumn2.Visible = true;
        this.regionsColumn2.VisibleIndex = 0;
        this.regionsColumn2.Width = 130;
        // 
        // regionsColumn3
        // 
        this.regionsColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.regionsColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.regionsColumn3.Caption = StringTable.ains(1115562588);
        this.regionsColumn3.FieldName = StringTable.ains(1115611055);
        this.regionsColumn3.Name = StringTable.ains(1115562470);
        this.regionsColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.regionsColumn3.OptionsFilter.AllowAutoFilter = false;
        this.regionsColumn3.OptionsFilter.AllowFilter = false;
        this.regionsColumn3.Visible = true;
        this.regionsColumn3.VisibleIndex = 1;
        this.regionsColumn3.Width = 72;
        // 
        // regionsColumn4
        // 
        this.regionsColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.regionsColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.regionsColumn4.Caption = StringTable.ains(1114646826);
        this.regionsColumn4.FieldName = StringTable.ains(1115610141);
        this.regionsColumn4.Name = StringTable.ains(1115562377);
        this.regionsColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.regionsColumn4.OptionsFilter.AllowAutoFilter = false;
        this.regionsColumn4.OptionsFilter.AllowFilter = false;
        this.regionsColumn4.Visible = true;
        this.regionsColumn4.VisibleIndex = 2;
        this.regionsColumn4.Width = 72;
        // 
        // regionsColumn5
        // 
        this.regionsColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.regionsColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.regionsColumn5.Caption = StringTable.ains(1115562623);
        this.regionsColumn5.FieldName = StringTable.ains(1115610242);
        this.regionsColumn5.Name = StringTable.ains(1115562428);
        this.regionsColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.regionsColumn5.OptionsFilter.AllowAutoFilter = false;
        this.regionsColumn5.OptionsFilter.AllowFilter = false;
        this.regionsColumn5.Visible = true;
        this.regionsColumn5.VisibleIndex = 3;
        this.regionsColumn5.Width = 72;
        // 
        // regionsColumn6
        // 
        this.regionsColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.regionsColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.regionsColumn6.Caption = StringTable.ains(1114676945);
        this.regionsColumn6.FieldName = StringTable.ains(1115610327);
        this.regionsColumn6.Name = StringTable.ains(1115562415);
        this.regionsColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.regionsColumn6.OptionsFilter.AllowAutoFilter = false;
        this.regionsColumn6.OptionsFilter.AllowFilter = false;
        this.regionsColumn6.Visible = true;
        this.regionsColumn6.VisibleIndex = 4;
        this.regionsColumn6.Width = 72;
        // 
        // regionsColumn7
        // 
        this.regionsColumn7.AppearanceHeader.Options.UseTextOptions = true;
        this.regionsColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.regionsColumn7.Caption = StringTable.ains(1115562896);
        this.regionsColumn7.FieldName = StringTable.ains(1115610493);
        this.regionsColumn7.Name = StringTable.ains(1115565650);
        this.regionsColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.regionsColumn7.OptionsFilter.AllowAutoFilter = false;
        this.regionsColumn7.OptionsFilter.AllowFilter = false;
        this.regionsColumn7.Visible = true;
        this.regionsColumn7.VisibleIndex = 5;
        this.regionsColumn7.Width = 72;
        // 
        // tagsColumn5
        // 
        this.tagsColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.tagsColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tagsColumn5.Caption = StringTable.ains(1115562836);
        this.tagsColumn5.FieldName = StringTable.ains(1115610473);
        this.tagsColumn5.Name = StringTable.ains(1115451120);
        this.tagsColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.tagsColumn5.OptionsFilter.AllowAutoFilter = false;
        this.tagsColumn5.OptionsFilter.AllowFilter = false;
        this.tagsColumn5.Visible = true;
        this.tagsColumn5.VisibleIndex = 6;
        this.tagsColumn5.Width = 50;
        // 
        // regionsColumn8
        // 
        this.regionsColumn8.Caption = StringTable.ains(1115562515);
        this.regionsColumn8.FieldName = StringTable.ains(1115618215);
        this.regionsColumn8.Name = StringTable.ains(1115565637);
        // 
        // regionsGrid
        // 
        this.regionsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.regionsGrid.Location = new System.Drawing.Point(0, 0);
        this.regionsGrid.MainView = regionsView;
        this.regionsGrid.Name = StringTable.ains(1115565672);
        this.regionsGrid.Size = new System.Drawing.Size(624, 332);
        this.regionsGrid.TabIndex = 22;
        this.regionsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { regionsView });
        // 
        // unitsView
        // 
        unitsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.unitsColumn1, this.unitsColumn2, this.unitsColumn3, this.unitsColumn4, this.unitsColumn5,
            this.unitsColumn6, this.unitsColumn7, this.tagsColumn6, this.unitsColumn8});
        unitsView.GridControl = this.unitsGrid;
        unitsView.Name = StringTable.ains(1115565597);
        unitsView.OptionsView.ShowGroupPanel = false;
        unitsView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        unitsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockFilterPopupMenu);
        unitsView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // unitsColumn1
        // 
        this.unitsColumn1.Caption = StringTable.ains(1115563414);
        this.unitsColumn1.FieldName = StringTable.ains(1115609171);
        this.unitsColumn1.Name = StringTable.ains(1115565581);
        this.unitsColumn1.Width = 72;
        // 
        // unitsColumn2
        // 
        this.unitsColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.unitsColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitsColumn2.Caption = StringTable.ains(1115563443);
        this.unitsColumn2.FieldName = StringTable.ains(1114679940);
        this.unitsColumn2.Name = StringTable.ains(1115565616);
        this.unitsColumn2.OptionsColumn.AllowEdit = false;
        this.unitsColumn2.OptionsColumn.AllowFocus = false;
        this.unitsColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitsColumn2.OptionsColumn.ReadOnly = true;
        this.unitsColumn2.OptionsFilter.AllowAutoFilter = false;
        this.unitsColumn2.OptionsFilter.AllowFilter = false;
        this.unitsColumn2.Visible = true;
        this.unitsColumn2.VisibleIndex = 0;
        this.unitsColumn2.Width = 130;
        // 
        // unitsColumn3
        // 
        this.unitsColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.unitsColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitsColumn3.Caption = StringTable.ains(1115562588);
        this.unitsColumn3.FieldName = StringTable.ains(1115611055);
        this.unitsColumn3.Name = StringTable.ains(1115565603);
        this.unitsColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitsColumn3.OptionsFilter.AllowAutoFilter = false;
        this.unitsColumn3.OptionsFilter.AllowFilter = false;
        this.unitsColumn3.Visible = true;
        this.unitsColumn3.VisibleIndex = 1;
        this.unitsColumn3.Width = 72;
        // 
        // unitsColumn4
        // 
        this.unitsColumn4.AppearanceHeader.Options.UseTextOptions = true;
        this.unitsColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitsColumn4.Caption = StringTable.ains(1114646826);
        this.unitsColumn4.FieldName = StringTable.ains(1115610141);
        this.unitsColumn4.Name = StringTable.ains(1115565782);
        this.unitsColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitsColumn4.OptionsFilter.AllowAutoFilter = false;
        this.unitsColumn4.OptionsFilter.AllowFilter = false;
        this.unitsColumn4.Visible = true;
        this.unitsColumn4.VisibleIndex = 2;
        this.unitsColumn4.Width = 72;
        // 
        // unitsColumn5
        // 
        this.unitsColumn5.AppearanceHeader.Options.UseTextOptions = true;
        this.unitsColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitsColumn5.Caption = StringTable.ains(1115562623);
        this.unitsColumn5.FieldName = StringTable.ains(1115610242);
        this.unitsColumn5.Name = StringTable.ains(1115565817);
        this.unitsColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitsColumn5.OptionsFilter.AllowAutoFilter = false;
        this.unitsColumn5.OptionsFilter.AllowFilter = false;
        this.unitsColumn5.Visible = true;
        this.unitsColumn5.VisibleIndex = 3;
        this.unitsColumn5.Width = 72;
        // 
        // unitsColumn6
        // 
        this.unitsColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.unitsColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitsColumn6.Caption = StringTable.ains(1114676945);
        this.unitsColumn6.FieldName = StringTable.ains(1115610327);
        this.unitsColumn6.Name = StringTable.ains(1115565804);
        this.unitsColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitsColumn6.OptionsFilter.AllowAutoFilter = false;
        this.unitsColumn6.OptionsFilter.AllowFilter = false;
        this.unitsColumn6.Visible = true;
        this.unitsColumn6.VisibleIndex = 4;
        this.unitsColumn6.Width = 72;
        // 
        // unitsColumn7
        // 
        this.unitsColumn7.AppearanceHeader.Options.UseTextOptions = true;
        this.unitsColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitsColumn7.Caption = StringTable.ains(1115562896);
        this.unitsColumn7.FieldName = StringTable.ains(1115610493);
        this.unitsColumn7.Name = StringTable.ains(1115565727);
        this.unitsColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitsColumn7.OptionsFilter.AllowAutoFilter = false;
        this.unitsColumn7.OptionsFilter.AllowFilter = false;
        this.unitsColumn7.Visible = true;
        this.unitsColumn7.VisibleIndex = 5;
        this.unitsColumn7.Width = 72;
        // 
        // tagsColumn6
        // 
        this.tagsColumn6.AppearanceHeader.Options.UseTextOptions = true;
        this.tagsColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tagsColumn6.Caption = StringTable.ains(1115562836);
        this.tagsColumn6.FieldName = StringTable.ains(1115610473);
        this.tagsColumn6.Name = StringTable.ains(1115449524);
        this.tagsColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.tagsColumn6.OptionsFilter.AllowAutoFilter = false;
        this.tagsColumn6.OptionsFilter.AllowFilter = false;
        this.tagsColumn6.Visible = true;
        this.tagsColumn6.VisibleIndex = 6;
        this.tagsColumn6.Width = 50;
        // 
        // unitsColumn8
        // 
        this.unitsColumn8.Caption = StringTable.ains(1115562515);
        this.unitsColumn8.FieldName = StringTable.ains(1115618215);
        this.unitsColumn8.Name = StringTable.ains(1115565698);
        // 
        // unitsGrid
        // 
        this.unitsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.unitsGrid.Location = new System.Drawing.Point(0, 0);
        this.unitsGrid.MainView = unitsView;
        this.unitsGrid.Name = StringTable.ains(1115565749);
        this.unitsGrid.Size = new System.Drawing.Size(624, 332);
        this.unitsGrid.TabIndex = 22;
        this.unitsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { unitsView });
        // 
        // mainTabs
        // 
        this.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTabs.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
        this.mainTabs.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
        this.mainTabs.Location = new System.Drawing.Point(0, 44);
        this.mainTabs.Name = StringTable.ains(1115565913);
        this.mainTabs.SelectedTabPage = this.generalPage;
        this.mainTabs.Size = new System.Drawing.Size(758, 334);
        this.mainTabs.TabIndex = 1;
        this.mainTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalPage, this.linksPage, this.extraPage1, this.extraPage2, this.extraPage3, this.extraPage4,
            this.extraPage5, this.detailPage, this.remarksPage, this.summaryPage, this.optionsPage});
        // 
        // generalPage
        // 
        this.generalPage.Controls.Add(this.summaryGrid);
        this.generalPage.Name = StringTable.ains(1115565897);
        this.generalPage.Size = new System.Drawing.Size(624, 332);
        this.generalPage.Text = StringTable.ains(1115565895);
        // 
        // linksPage
        // 
        this.linksPage.Controls.Add(this.linksGrid);
        this.linksPage.Name = StringTable.ains(1115565929);
        this.linksPage.Size = new System.Drawing.Size(624, 332);
        this.linksPage.Text = StringTable.ains(1114692665);
        // 
        // extraPage1
        // 
        this.extraPage1.Controls.Add(this.auditGrid);
        this.extraPage1.Name = StringTable.ains(1115565850);
        this.extraPage1.Size = new System.Drawing.Size(624, 332);
        this.extraPage1.Text = StringTable.ains(1114643557);
        // 
        // extraPage2
        // 
        this.extraPage2.Controls.Add(this.accountsGrid);
        this.extraPage2.Name = StringTable.ains(1115565835);
        this.extraPage2.Size = new System.Drawing.Size(624, 332);
        this.extraPage2.Text = StringTable.ains(1115018918);
        // 
        // extraPage3
        // 
        this.extraPage3.Controls.Add(this.contactsGrid);
        this.extraPage3.Name = StringTable.ains(1115565884);
        this.extraPage3.Size = new System.Drawing.Size(624, 332);
        this.extraPage3.Text = StringTable.ains(1114694629);
        // 
        // extraPage4
        // 
        this.extraPage4.Controls.Add(this.regionsGrid);
        this.extraPage4.Name = StringTable.ains(1114649256);
        this.extraPage4.Size = new System.Drawing.Size(624, 332);
        this.extraPage4.Text = StringTable.ains(1114643477);
        // 
        // extraPage5
        // 
        this.extraPage5.Controls.Add(this.unitsGrid);
        this.extraPage5.Name = StringTable.ains(1114649562);
        this.extraPage5.Size = new System.Drawing.Size(624, 332);
        this.extraPage5.Text = StringTable.ains(1114649547);
        // 
        // detailPage
        // 
        this.detailPage.Controls.Add(this.modeCombo);
        this.detailPage.Controls.Add(this.historyGrid);
        this.detailPage.Controls.Add(this.modeLabel);
        this.detailPage.Name = StringTable.ains(1115565870);
        this.detailPage.Size = new System.Drawing.Size(624, 332);
        this.detailPage.Text = StringTable.ains(1115432614);
        // 
        // modeCombo
        // 
        this.modeCombo.Location = new System.Drawing.Point(509, 34);
        this.modeCombo.Name = StringTable.ains(1115566045);
        this.modeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.modeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.modeCombo.Size = new System.Drawing.Size(100, 20);
        this.modeCombo.TabIndex = 36;
        this.modeCombo.SelectedIndexChanged += new System.EventHandler(this.OnRefreshClicked);
        // 
        // historyGrid
        // 
        this.historyGrid.Dock = System.Windows.Forms.DockStyle.Left;
        this.historyGrid.Location = new System.Drawing.Point(0, 0);
        this.historyGrid.MainView = this.historyGridView;
        this.historyGrid.Name = StringTable.ains(1115566028);
        this.historyGrid.Size = new System.Drawing.Size(500, 332);
        this.historyGrid.TabIndex = 21;
        this.historyGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.historyGridView });
        // 
        // historyGridView
        // 
        this.historyGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.historyColumn1, this.historyColumn2, this.historyColumn3, this.historyColumn4});
        this.historyGridView.GridControl = this.historyGrid;
        this.historyGridView.Name = StringTable.ains(1115566075);
        this.historyGridView.OptionsView.ShowGroupPanel = false;
        this.historyGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockRowPopupMenu);
        this.historyGridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // historyColumn1
        // 
        this.historyColumn1.Caption = StringTable.ains(1115563414);
        this.historyColumn1.FieldName = StringTable.ains(1115609171);
        this.historyColumn1.Name = StringTable.ains(1115566058);
        this.historyColumn1.Width = 72;
        // 
        // historyColumn2
        // 
        this.historyColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.historyColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.historyColumn2.Caption = StringTable.ains(1115563443);
        this.historyColumn2.FieldName = StringTable.ains(1114679940);
        this.historyColumn2.Name = StringTable.ains(1115565981);
        this.historyColumn2.OptionsColumn.AllowEdit = false;
        this.historyColumn2.OptionsColumn.AllowFocus = false;
        this.historyColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.historyColumn2.OptionsColumn.ReadOnly = true;
        this.historyColumn2.OptionsFilter.AllowAutoFilter = false;
        this.historyColumn2.OptionsFilter.AllowFilter = false;
        this.historyColumn2.Visible = true;
        this.historyColumn2.VisibleIndex = 0;
        this.historyColumn2.Width = 80;
        // 
        // historyColumn3
        // 
        this.historyColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.historyColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.historyColumn3.Caption = StringTable.ains(1115562588);
        this.historyColumn3.FieldName = StringTable.ains(1115611055);
        this.historyColumn3.Name = StringTable.ains(1115565952);
        this.historyColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.historyColumn3.OptionsFilter.AllowAutoFilter = false;
        this.historyColumn3.OptionsFilter.AllowFilter = false;
        this.historyColumn3.Visible = true;
        this.historyColumn3.VisibleIndex = 1;
        this.historyColumn3.Width = 20;
        // 
        // historyColumn4
        // 
        this.historyColumn4.Caption = StringTable.ains(1115562515);
        this.historyColumn4.FieldName = StringTable.ains(1115618215);
        this.historyColumn4.Name = StringTable.ains(1115566003);
        // 
        // modeLabel
        // 
        this.modeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.modeLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.modeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.modeLabel.Location = new System.Drawing.Point(509, 4);
        this.modeLabel.Name = StringTable.ains(1115565990);
        this.modeLabel.Size = new System.Drawing.Size(106, 29);
        this.modeLabel.TabIndex = 22;
        this.modeLabel.Text = StringTable.ains(1115565130);
        // 
        // remarksPage
        // 
        this.remarksPage.Controls.Add(this.remarksGrid);
        this.remarksPage.Name = StringTable.ains(1115565173);
        this.remarksPage.Size = new System.Drawing.Size(624, 332);
        this.remarksPage.Text = StringTable.ains(1115565154);
        // 
        // remarksGrid
        // 
        this.remarksGrid.Dock = System.Windows.Forms.DockStyle.Left;
        this.remarksGrid.Location = new System.Drawing.Point(0, 0);
        this.remarksGrid.MainView = this.remarksGridView;
        this.remarksGrid.Name = StringTable.ains(1115565078);
        this.remarksGrid.Size = new System.Drawing.Size(500, 332);
        this.remarksGrid.TabIndex = 21;
        this.remarksGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.remarksGridView });
        // 
        // remarksGridView
        // 
        this.remarksGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.remarksColumn1, this.remarksColumn2, this.remarksColumn3, this.remarksColumn4});
        this.remarksGridView.GridControl = this.remarksGrid;
        this.remarksGridView.Name = StringTable.ains(1115565061);
        this.remarksGridView.OptionsView.ShowGroupPanel = false;
        this.remarksGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockFooterPopupMenu);
        this.remarksGridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // remarksColumn1
        // 
        this.remarksColumn1.Caption = StringTable.ains(1115563414);
        this.remarksColumn1.FieldName = StringTable.ains(1115609171);
        this.remarksColumn1.Name = StringTable.ains(1115565108);
        this.remarksColumn1.Width = 80;
        // 
        // remarksColumn2
        // 
        this.remarksColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.remarksColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.remarksColumn2.Caption = StringTable.ains(1115563443);
        this.remarksColumn2.FieldName = StringTable.ains(1114679940);
        this.remarksColumn2.Name = StringTable.ains(1115565095);
        this.remarksColumn2.OptionsColumn.AllowEdit = false;
        this.remarksColumn2.OptionsColumn.AllowFocus = false;
        this.remarksColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.remarksColumn2.OptionsColumn.ReadOnly = true;
        this.remarksColumn2.OptionsFilter.AllowAutoFilter = false;
        this.remarksColumn2.OptionsFilter.AllowFilter = false;
        this.remarksColumn2.Visible = true;
        this.remarksColumn2.VisibleIndex = 0;
        this.remarksColumn2.Width = 80;
        // 
        // remarksColumn3
        // 
        this.remarksColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.remarksColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.remarksColumn3.Caption = StringTable.ains(1114795290);
        this.remarksColumn3.FieldName = StringTable.ains(1115611055);
        this.remarksColumn3.Name = StringTable.ains(1115565258);
        this.remarksColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.remarksColumn3.OptionsFilter.AllowAutoFilter = false;
        this.remarksColumn3.OptionsFilter.AllowFilter = false;
        this.remarksColumn3.Visible = true;
        this.remarksColumn3.VisibleIndex = 1;
        this.remarksColumn3.Width = 20;
        // 
        // remarksColumn4
        // 
        this.remarksColumn4.Caption = StringTable.ains(1115562515);
        this.remarksColumn4.FieldName = StringTable.ains(1115618215);
        this.remarksColumn4.Name = StringTable.ains(1115565309);
        // 
        // summaryPage
        // 
        this.summaryPage.Controls.Add(this.detailGrid);
        this.summaryPage.Name = StringTable.ains(1115565280);
        this.summaryPage.Size = new System.Drawing.Size(624, 332);
        this.summaryPage.Text = StringTable.ains(1115565202);
        // 
        // detailGrid
        // 
        this.detailGrid.Dock = System.Windows.Forms.DockStyle.Left;
        this.detailGrid.Location = new System.Drawing.Point(0, 0);
        this.detailGrid.MainView = this.detailGridView;
        this.detailGrid.Name = StringTable.ains(1115565247);
        this.detailGrid.Size = new System.Drawing.Size(500, 332);
        this.detailGrid.TabIndex = 20;
        this.detailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.detailGridView });
        // 
        // detailGridView
        // 
        this.detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.detailColumn1, this.detailColumn2, this.detailColumn3, this.detailColumn4});
        this.detailGridView.GridControl = this.detailGrid;
        this.detailGridView.Name = StringTable.ains(1115565230);
        this.detailGridView.OptionsView.ShowGroupPanel = false;
        this.detailGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockGroupPopupMenu);
        this.detailGridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRowFilter);
        // 
        // detailColumn1
        // 
        this.detailColumn1.Caption = StringTable.ains(1115563414);
        this.detailColumn1.FieldName = StringTable.ains(1115609171);
        this.detailColumn1.Name = StringTable.ains(1115565405);
        this.detailColumn1.Width = 72;
        // 
        // detailColumn2
        // 
        this.detailColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.detailColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailColumn2.Caption = StringTable.ains(1115563443);
        this.detailColumn2.FieldName = StringTable.ains(1114679940);
        this.detailColumn2.Name = StringTable.ains(1115565391);
        this.detailColumn2.OptionsColumn.AllowEdit = false;
        this.detailColumn2.OptionsColumn.AllowFocus = false;
        this.detailColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailColumn2.OptionsColumn.ReadOnly = true;
        this.detailColumn2.OptionsFilter.AllowAutoFilter = false;
        this.detailColumn2.OptionsFilter.AllowFilter = false;
        this.detailColumn2.Visible = true;
        this.detailColumn2.VisibleIndex = 0;
        this.detailColumn2.Width = 80;
        // 
        // detailColumn3
        // 
        this.detailColumn3.AppearanceHeader.Options.UseTextOptions = true;
        this.detailColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailColumn3.Caption = StringTable.ains(1115616249);
        this.detailColumn3.FieldName = StringTable.ains(1115611055);
        this.detailColumn3.Name = StringTable.ains(1115565425);
        this.detailColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailColumn3.OptionsFilter.AllowAutoFilter = false;
        this.detailColumn3.OptionsFilter.AllowFilter = false;
        this.detailColumn3.Visible = true;
        this.detailColumn3.VisibleIndex = 1;
        this.detailColumn3.Width = 20;
        // 
        // detailColumn4
        // 
        this.detailColumn4.Caption = StringTable.ains(1115562515);
        this.detailColumn4.FieldName = StringTable.ains(1115618215);
        this.detailColumn4.Name = StringTable.ains(1115565412);
        // 
        // optionsPage
        // 
        this.optionsPage.Controls.Add(this.optionLabel10);
        this.optionsPage.Controls.Add(this.levelFourLookUp);
        this.optionsPage.Controls.Add(this.optionLabel11);
        this.optionsPage.Controls.Add(this.optionLabel9);
        this.optionsPage.Controls.Add(this.optionLabel7);
        this.optionsPage.Controls.Add(this.levelThreeLookUp);
        this.optionsPage.Controls.Add(this.optionLabel8);
        this.optionsPage.Controls.Add(this.optionLabel5);
        this.optionsPage.Controls.Add(this.levelTwoLookUp);
        this.optionsPage.Controls.Add(this.optionLabel6);
        this.optionsPage.Controls.Add(this.optionLabel4);
        this.optionsPage.Controls.Add(this.levelOneLookUp);
        this.optionsPage.Controls.Add(this.optionLabel3);
        this.optionsPage.Controls.Add(this.optionLabel1);
        this.optionsPage.Controls.Add(this.optionLabel2);
        this.optionsPage.Controls.Add(this.activeCheck);
        this.optionsPage.Name = StringTable.ains(1115565335);
        this.optionsPage.Size = new System.Drawing.Size(624, 332);
        this.optionsPage.Text = StringTable.ains(1115565370);
        // 
        // optionLabel10
        // 
        this.optionLabel10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.optionLabel10.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.optionLabel10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel10.Location = new System.Drawing.Point(142, 144);
        this.optionLabel10.Name = StringTable.ains(1114757321);
        this.optionLabel10.Size = new System.Drawing.Size(16, 19);
        this.optionLabel10.TabIndex = 14;
        this.optionLabel10.Text = StringTable.ains(1114673765);
        // 
        // levelFourLookUp
        // 
        this.levelFourLookUp.Location = new System.Drawing.Point(164, 144);
        this.levelFourLookUp.Name = StringTable.ains(1115565350);
        this.levelFourLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.levelFourLookUp.Properties.NullText = string.Empty;
        this.levelFourLookUp.Size = new System.Drawing.Size(123, 20);
        this.levelFourLookUp.TabIndex = 15;
        // 
        // optionLabel11
        // 
        this.optionLabel11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel11.Location = new System.Drawing.Point(61, 147);
        this.optionLabel11.Name = StringTable.ains(1114757262);
        this.optionLabel11.Size = new System.Drawing.Size(75, 13);
        this.optionLabel11.TabIndex = 13;
        this.optionLabel11.Text = StringTable.ains(1115565513);
        // 
        // optionLabel9
        // 
        this.optionLabel9.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.optionLabel9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel9.Location = new System.Drawing.Point(196, 23);
        this.optionLabel9.Name = StringTable.ains(1114641818);
        this.optionLabel9.Size = new System.Drawing.Size(382, 17);
        this.optionLabel9.TabIndex = 3;
        this.optionLabel9.Text = StringTable.ains(1115565564);
        // 
        // optionLabel7
        // 
        this.optionLabel7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.optionLabel7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.optionLabel7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel7.Location = new System.Drawing.Point(142, 118);
        this.optionLabel7.Name = StringTable.ains(1114700685);
        this.optionLabel7.Size = new System.Drawing.Size(16, 19);
        this.optionLabel7.TabIndex = 11;
        this.optionLabel7.Text = StringTable.ains(1114673765);
        // 
        // levelThreeLookUp
        // 
        this.levelThreeLookUp.Location = new System.Drawing.Point(164, 118);
        this.levelThreeLookUp.Name = StringTable.ains(1115565491);
        this.levelThreeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.levelThreeLookUp.Properties.NullText = string.Empty;
        this.levelThreeLookUp.Size = new System.Drawing.Size(123, 20);
        this.levelThreeLookUp.TabIndex = 12;
        // 
        // optionLabel8
        // 
        this.optionLabel8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel8.Location = new System.Drawing.Point(61, 121);
        this.optionLabel8.Name = StringTable.ains(1114757481);
        this.optionLabel8.Size = new System.Drawing.Size(75, 13);
        this.optionLabel8.TabIndex = 10;
        this.optionLabel8.Text = StringTable.ains(1115565478);
        // 
        // optionLabel5
        // 
        this.optionLabel5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.optionLabel5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.optionLabel5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel5.Location = new System.Drawing.Point(142, 92);
        this.optionLabel5.Name = StringTable.ains(1114685097);
        this.optionLabel5.Size = new System.Drawing.Size(16, 19);
        this.optionLabel5.TabIndex = 8;
        this.optionLabel5.Text = StringTable.ains(1114673765);
        // 
        // levelTwoLookUp
        // 
        this.levelTwoLookUp.Location = new System.Drawing.Point(164, 92);
        this.levelTwoLookUp.Name = StringTable.ains(1115564617);
        this.levelTwoLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.levelTwoLookUp.Properties.NullText = string.Empty;
        this.levelTwoLookUp.Size = new System.Drawing.Size(123, 20);
        this.levelTwoLookUp.TabIndex = 9;
        // 
        // optionLabel6
        // 
        this.optionLabel6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel6.Location = new System.Drawing.Point(61, 95);
        this.optionLabel6.Name = StringTable.ains(1114685154);
        this.optionLabel6.Size = new System.Drawing.Size(75, 13);
        this.optionLabel6.TabIndex = 7;
        this.optionLabel6.Text = StringTable.ains(1115564668);
        // 
        // optionLabel4
        // 
        this.optionLabel4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.optionLabel4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.optionLabel4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel4.Location = new System.Drawing.Point(142, 66);
        this.optionLabel4.Name = StringTable.ains(1114685431);
        this.optionLabel4.Size = new System.Drawing.Size(16, 19);
        this.optionLabel4.TabIndex = 5;
        this.optionLabel4.Text = StringTable.ains(1114673765);
        // 
        // levelOneLookUp
        // 
        this.levelOneLookUp.Location = new System.Drawing.Point(164, 66);
        this.levelOneLookUp.Name = StringTable.ains(1115564655);
        this.levelOneLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.levelOneLookUp.Properties.NullText = string.Empty;
        this.levelOneLookUp.Size = new System.Drawing.Size(123, 20);
        this.levelOneLookUp.TabIndex = 6;
        // 
        // optionLabel3
        // 
        this.optionLabel3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel3.Location = new System.Drawing.Point(61, 69);
        this.optionLabel3.Name = StringTable.ains(1114685316);
        this.optionLabel3.Size = new System.Drawing.Size(75, 13);
        this.optionLabel3.TabIndex = 4;
        this.optionLabel3.Text = StringTable.ains(1115564562);
        // 
        // optionLabel1
        // 
        this.optionLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.optionLabel1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.optionLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel1.Location = new System.Drawing.Point(142, 20);
        this.optionLabel1.Name = StringTable.ains(1114684504);
        this.optionLabel1.Size = new System.Drawing.Size(16, 19);
        this.optionLabel1.TabIndex = 1;
        this.optionLabel1.Text = StringTable.ains(1114673765);
        // 
        // optionLabel2
        // 
        this.optionLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.optionLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel2.Location = new System.Drawing.Point(16, 20);
        this.optionLabel2.Name = StringTable.ains(1114676483);
        this.optionLabel2.Size = new System.Drawing.Size(120, 29);
        this.optionLabel2.TabIndex = 0;
        this.optionLabel2.Text = StringTable.ains(1115564549);
        // 
        // activeCheck
        // 
        this.activeCheck.Location = new System.Drawing.Point(162, 21);
        this.activeCheck.Name = StringTable.ains(1115564753);
        this.activeCheck.Properties.Caption = string.Empty;
        this.activeCheck.Size = new System.Drawing.Size(28, 19);
        this.activeCheck.TabIndex = 2;
        this.activeCheck.CheckedChanged += new System.EventHandler(this.OnExportClicked);
        // 
        // topPanel
        // 
        this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.topPanel.Controls.Add(this.buttonPanel);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.topPanel.Location = new System.Drawing.Point(0, 378);
        this.topPanel.Name = StringTable.ains(1114686948);
        this.topPanel.Size = new System.Drawing.Size(758, 36);
        this.topPanel.TabIndex = 2;
        // 
        // buttonPanel
        // 
        this.buttonPanel.Controls.Add(this.applyButton);
        this.buttonPanel.Controls.Add(this.actionButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.buttonPanel.Location = new System.Drawing.Point(572, 0);
        this.buttonPanel.Name = StringTable.ains(1114696445);
        this.buttonPanel.Size = new System.Drawing.Size(186, 36);
        this.buttonPanel.TabIndex = 6;
        // 
        // applyButton
        // 
        this.applyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.applyButton.Location = new System.Drawing.Point(95, 6);
        this.applyButton.Name = StringTable.ains(1114686969);
        this.applyButton.Size = new System.Drawing.Size(84, 24);
        this.applyButton.TabIndex = 1;
        this.applyButton.Text = StringTable.ains(1114686952);
        this.applyButton.Click += new System.EventHandler(this.OnCloseClicked);
        // 
        // actionButton
        // 
        this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.actionButton.Location = new System.Drawing.Point(5, 6);
        this.actionButton.Name = StringTable.ains(1114676547);
        this.actionButton.Size = new System.Drawing.Size(84, 24);
        this.actionButton.TabIndex = 0;
        this.actionButton.Text = StringTable.ains(1114676595);
        this.actionButton.Click += new System.EventHandler(this.OnSaveClicked);
        // 
        // bottomPanel
        // 
        this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.bottomPanel.Controls.Add(this.saveItemButton);
        this.bottomPanel.Controls.Add(this.exportButton);
        this.bottomPanel.Controls.Add(this.deleteButton);
        this.bottomPanel.Controls.Add(this.groupLabel);
        this.bottomPanel.Controls.Add(this.codeComboBox);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.bottomPanel.Location = new System.Drawing.Point(0, 0);
        this.bottomPanel.Name = StringTable.ains(1114636634);
        this.bottomPanel.Size = new System.Drawing.Size(758, 44);
        this.bottomPanel.TabIndex = 0;
        // 
        // saveItemButton
        // 
        this.saveItemButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689039))));
        this.saveItemButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.saveItemButton.Location = new System.Drawing.Point(392, 10);
        this.saveItemButton.Name = StringTable.ains(1114689075);
        this.saveItemButton.Size = new System.Drawing.Size(32, 24);
        this.saveItemButton.TabIndex = 15;
        this.saveItemButton.Click += new System.EventHandler(this.SaveEditedItem);
        // 
        // exportButton
        // 
        this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114689233))));
        this.exportButton.Location = new System.Drawing.Point(273, 10);
        this.exportButton.Name = StringTable.ains(1114689221);
        this.exportButton.Size = new System.Drawing.Size(113, 24);
        this.exportButton.TabIndex = 14;
        this.exportButton.Text = StringTable.ains(1115564736);
        this.exportButton.Click += new System.EventHandler(this.AddItem);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.deleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.deleteButton.Location = new System.Drawing.Point(430, 10);
        this.deleteButton.Name = StringTable.ains(1114676770);
        this.deleteButton.Size = new System.Drawing.Size(31, 24);
        this.deleteButton.TabIndex = 13;
        this.deleteButton.Click += new System.EventHandler(this.DeleteItem);
        // 
        // groupLabel
        // 
        this.groupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.groupLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.groupLabel.Location = new System.Drawing.Point(12, 15);
        this.groupLabel.Name = StringTable.ains(1114676699);
        this.groupLabel.Size = new System.Drawing.Size(86, 13);
        this.groupLabel.TabIndex = 12;
        this.groupLabel.Text = StringTable.ains(1115618845);
        // 
        // codeComboBox
        // 
        this.codeComboBox.Location = new System.Drawing.Point(109, 12);
        this.codeComboBox.Name = StringTable.ains(1114842938);
        this.codeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.codeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.codeComboBox.Size = new System.Drawing.Size(158, 20);
        this.codeComboBox.TabIndex = 0;
        this.codeComboBox.SelectedValueChanged += new System.EventHandler(this.OnLoadButtonClick);
        // 
        // ActivityForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(758, 414);
        this.Controls.Add(this.mainTabs);
        this.Controls.Add(this.bottomPanel);
        this.Controls.Add(this.topPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.Name = StringTable.ains(1115564788);
        this.Text = StringTable.ains(1115564775);
        this.Load += new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(summaryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(linksView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(auditView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.auditGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(accountsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(contactsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(regionsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.regionsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(unitsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainTabs)).EndInit();
        this.mainTabs.ResumeLayout(false);
        this.generalPage.ResumeLayout(false);
        this.linksPage.ResumeLayout(false);
        this.extraPage1.ResumeLayout(false);
        this.extraPage2.ResumeLayout(false);
        this.extraPage3.ResumeLayout(false);
        this.extraPage4.ResumeLayout(false);
        this.extraPage5.ResumeLayout(false);
        this.detailPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.modeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).EndInit();
        this.remarksPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.remarksGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarksGridView)).EndInit();
        this.summaryPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).EndInit();
        this.optionsPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.levelFourLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.levelThreeLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.levelTwoLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.levelOneLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.activeCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.SimpleButton saveItemButton;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
}
