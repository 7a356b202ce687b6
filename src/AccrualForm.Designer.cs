using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

partial class AccrualForm
{
    /// <summary> Required designer variable. </summary>
    private IContainer components = null;

    /// <summary> Clean up any resources being used. /// true if managed resources should be disposed; otherwise, false.</summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    private LabelControl openingLabel;
    private LabelControl adjustmentLabel;
    private System.Windows.Forms.Panel bottomPanel;
    private PanelControl buttonPanel;
    private SimpleButton executeButton;
    private System.Windows.Forms.Panel closePanel;
    private SimpleButton closeButton;
    private SimpleButton setupButton;
    private TextEdit availableEdit;
    private LabelControl availableLabel;
    private TextEdit sellingEdit;
    private LabelControl sellingLabel;
    private GridControl openingGrid;
    private GridView openingView;
    private GridColumn openingKeyColumn;
    private GridColumn openingSellingPriceColumn;
    private GridColumn openingItemCodeColumn;
    private GridColumn openingUnitColumn;
    private GridColumn openingQuantityColumn;
    private RepositoryItemTextEdit openingQuantityEdit;
    private GridColumn openingSrpColumn;
    private RepositoryItemTextEdit openingSrpEdit;
    private GridControl adjustmentGrid;
    private GridView adjustmentView;
    private GridColumn adjustmentKeyColumn;
    private GridColumn adjustmentSellingPriceColumn;
    private GridColumn adjustmentItemCodeColumn;
    private GridColumn adjustmentUnitColumn;
    private GridColumn adjustmentQuantityColumn;
    private GridColumn adjustmentSrpColumn;
    private RepositoryItemLookUpEdit lookUpEdit;
    private RepositoryItemTextEdit adjustmentQuantityEdit;
    private RepositoryItemTextEdit adjustmentSrpEdit;
    private GridColumn openingDescriptionColumn;
    private GridColumn adjustmentDescriptionColumn;
    private LabelControl dateLabel;
    private SimpleButton clearButton;
    private LabelControl noteLabel;
    private SplitContainerControl splitContainer;
    private System.Windows.Forms.Panel openingHeaderPanel;
    private System.Windows.Forms.Panel adjustmentHeaderPanel;
    private System.Windows.Forms.Panel openingFooterPanel;
    private System.Windows.Forms.Panel sellingPanel;
    private System.Windows.Forms.Panel adjustmentFooterPanel;
    private System.Windows.Forms.Panel availablePanel;
    private SimpleButton selectDateButton;
    
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccrualForm));
        this.lookUpEdit = new RepositoryItemLookUpEdit();
        this.adjustmentQuantityEdit = new RepositoryItemTextEdit();
        this.adjustmentSrpEdit = new RepositoryItemTextEdit();
        this.openingLabel = new DevExpress.XtraEditors.LabelControl();
        this.adjustmentLabel = new DevExpress.XtraEditors.LabelControl();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.selectDateButton = new DevExpress.XtraEditors.SimpleButton();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.executeButton = new DevExpress.XtraEditors.SimpleButton();
        this.closePanel = new System.Windows.Forms.Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.setupButton = new DevExpress.XtraEditors.SimpleButton();
        this.availableEdit = new DevExpress.XtraEditors.TextEdit();
        this.availableLabel = new DevExpress.XtraEditors.LabelControl();
        this.sellingEdit = new DevExpress.XtraEditors.TextEdit();
        this.sellingLabel = new DevExpress.XtraEditors.LabelControl();
        this.openingGrid = new DevExpress.XtraGrid.GridControl();
        this.openingView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.openingKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingSellingPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingItemCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingUnitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingQuantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingQuantityEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.openingSrpColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.openingSrpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.adjustmentGrid = new DevExpress.XtraGrid.GridControl();
        this.adjustmentView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.adjustmentKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.adjustmentSellingPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.adjustmentDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.adjustmentItemCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.adjustmentUnitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.adjustmentQuantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.adjustmentSrpColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        this.openingFooterPanel = new System.Windows.Forms.Panel();
        this.sellingPanel = new System.Windows.Forms.Panel();
        this.openingHeaderPanel = new System.Windows.Forms.Panel();
        this.adjustmentFooterPanel = new System.Windows.Forms.Panel();
        this.availablePanel = new System.Windows.Forms.Panel();
        this.adjustmentHeaderPanel = new System.Windows.Forms.Panel();
        ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentQuantityEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentSrpEdit)).BeginInit();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.availableEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sellingEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingQuantityEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingSrpEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.SuspendLayout();
        this.openingFooterPanel.SuspendLayout();
        this.sellingPanel.SuspendLayout();
        this.openingHeaderPanel.SuspendLayout();
        this.adjustmentFooterPanel.SuspendLayout();
        this.availablePanel.SuspendLayout();
        this.adjustmentHeaderPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // lookUpEdit
        // 
        this.lookUpEdit.AutoHeight = false;
        this.lookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit.Name = "aqdr";
        this.lookUpEdit.NullText = "";
        // 
        // adjustmentQuantityEdit
        // 
        this.adjustmentQuantityEdit.AutoHeight = false;
        this.adjustmentQuantityEdit.Name = "aqds";
        // 
        // adjustmentSrpEdit
        // 
        this.adjustmentSrpEdit.AutoHeight = false;
        this.adjustmentSrpEdit.DisplayFormat.FormatString = "#,#.0000";
        this.adjustmentSrpEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.adjustmentSrpEdit.Mask.EditMask = "#,#.0000";
        this.adjustmentSrpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.adjustmentSrpEdit.Name = "aqdt";
        // 
        // openingLabel
        // 
        this.openingLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.openingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.openingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.openingLabel.Location = new System.Drawing.Point(12, 6);
        this.openingLabel.Name = "aqcn";
        this.openingLabel.Size = new System.Drawing.Size(104, 18);
        this.openingLabel.TabIndex = 84;
        this.openingLabel.Text = "Opening Balance";
        // 
        // adjustmentLabel
        // 
        this.adjustmentLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.adjustmentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.adjustmentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.adjustmentLabel.Location = new System.Drawing.Point(13, 6);
        this.adjustmentLabel.Name = "aqco";
        this.adjustmentLabel.Size = new System.Drawing.Size(156, 18);
        this.adjustmentLabel.TabIndex = 85;
        this.adjustmentLabel.Text = "Purchase Adjustments";
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.noteLabel);
        this.bottomPanel.Controls.Add(this.dateLabel);
        this.bottomPanel.Controls.Add(this.buttonPanel);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 518);
        this.bottomPanel.Name = "aqcp";
        this.bottomPanel.Size = new System.Drawing.Size(822, 79);
        this.bottomPanel.TabIndex = 86;
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noteLabel.Appearance.ForeColor = System.Drawing.Color.Firebrick;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(6, 25);
        this.noteLabel.Name = "aqdy";
        this.noteLabel.Size = new System.Drawing.Size(759, 13);
        this.noteLabel.TabIndex = 35;
        this.noteLabel.Text = "-";
        this.noteLabel.Visible = false;
        // 
        // dateLabel
        // 
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(6, 6);
        this.dateLabel.Name = "aqdw";
        this.dateLabel.Size = new System.Drawing.Size(759, 13);
        this.dateLabel.TabIndex = 34;
        this.dateLabel.Text = "-";
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.selectDateButton);
        this.buttonPanel.Controls.Add(this.clearButton);
        this.buttonPanel.Controls.Add(this.executeButton);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.setupButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 43);
        this.buttonPanel.Name = "aqcq";
        this.buttonPanel.Size = new System.Drawing.Size(822, 36);
        this.buttonPanel.TabIndex = 5;
        // 
        // selectDateButton
        // 
        this.selectDateButton.Image = ((System.Drawing.Image)(resources.GetObject("aqeg.Image")));
        this.selectDateButton.Location = new System.Drawing.Point(342, 6);
        this.selectDateButton.Name = "aqeg";
        this.selectDateButton.Size = new System.Drawing.Size(191, 24);
        this.selectDateButton.TabIndex = 8;
        this.selectDateButton.Text = "Select as of Date...";
        this.selectDateButton.Click += new System.EventHandler(this.SelectDateButton_Click);
        // 
        // clearButton
        // 
        this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject("aqdx.Image")));
        this.clearButton.Location = new System.Drawing.Point(217, 6);
        this.clearButton.Name = "aqdx";
        this.clearButton.Size = new System.Drawing.Size(109, 24);
        this.clearButton.TabIndex = 6;
        this.clearButton.Text = "Clear";
        this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
        // 
        // executeButton
        // 
        this.executeButton.Image = ((System.Drawing.Image)(resources.GetObject("aqcr.Image")));
        this.executeButton.Location = new System.Drawing.Point(96, 6);
        this.executeButton.Name = "aqcr";
        this.executeButton.Size = new System.Drawing.Size(84, 24);
        this.executeButton.TabIndex = 2;
        this.executeButton.Text = "Execute";
        this.executeButton.Click += new System.EventHandler(this.ExecuteButton_Click);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(720, 0);
        this.closePanel.Name = "aqcs";
        this.closePanel.Size = new System.Drawing.Size(102, 36);
        this.closePanel.TabIndex = 5;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("aqct.Image")));
        this.closeButton.Location = new System.Drawing.Point(12, 6);
        this.closeButton.Name = "aqct";
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = "&Close";
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // setupButton
        // 
        this.setupButton.Image = ((System.Drawing.Image)(resources.GetObject("aqcu.Image")));
        this.setupButton.Location = new System.Drawing.Point(6, 6);
        this.setupButton.Name = "aqcu";
        this.setupButton.Size = new System.Drawing.Size(84, 24);
        this.setupButton.TabIndex = 1;
        this.setupButton.Text = "&Setup";
        this.setupButton.Click += new System.EventHandler(this.SetupButton_Click);
        // 
        // availableEdit
        // 
        this.availableEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.availableEdit.Enabled = false;
        this.availableEdit.Location = new System.Drawing.Point(143, 6);
        this.availableEdit.Name = "aqcv";
        this.availableEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.availableEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
        this.availableEdit.Properties.Appearance.Options.UseFont = true;
        this.availableEdit.Properties.Appearance.Options.UseForeColor = true;
        this.availableEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.availableEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.availableEdit.Properties.DisplayFormat.FormatString = "#,#.0000";
        this.availableEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.availableEdit.Properties.Mask.EditMask = "#,#.0000";
        this.availableEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.availableEdit.Size = new System.Drawing.Size(165, 20);
        this.availableEdit.TabIndex = 32;
        // 
        // availableLabel
        // 
        this.availableLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.availableLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.availableLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.availableLabel.Location = new System.Drawing.Point(24, 9);
        this.availableLabel.Name = "aqcw";
        this.availableLabel.Size = new System.Drawing.Size(112, 13);
        this.availableLabel.TabIndex = 33;
        this.availableLabel.Text = "Allocation Key - Avail";
        // 
        // sellingEdit
        // 
        this.sellingEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.sellingEdit.Enabled = false;
        this.sellingEdit.Location = new System.Drawing.Point(170, 6);
        this.sellingEdit.Name = "aqcx";
        this.sellingEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sellingEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
        this.sellingEdit.Properties.Appearance.Options.UseFont = true;
        this.sellingEdit.Properties.Appearance.Options.UseForeColor = true;
        this.sellingEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.sellingEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sellingEdit.Properties.DisplayFormat.FormatString = "#,#.0000";
        this.sellingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.sellingEdit.Properties.Mask.EditMask = "#,#.0000";
        this.sellingEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.sellingEdit.Size = new System.Drawing.Size(165, 20);
        this.sellingEdit.TabIndex = 30;
        // 
        // sellingLabel
        // 
        this.sellingLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sellingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sellingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sellingLabel.Location = new System.Drawing.Point(34, 9);
        this.sellingLabel.Name = "aqcy";
        this.sellingLabel.Size = new System.Drawing.Size(130, 13);
        this.sellingLabel.TabIndex = 31;
        this.sellingLabel.Text = "Allocation Key - Avail";
        // 
        // openingGrid
        // 
        this.openingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.openingGrid.Location = new System.Drawing.Point(0, 32);
        this.openingGrid.MainView = this.openingView;
        this.openingGrid.Name = "aqcz";
        this.openingGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.openingSrpEdit,
        this.openingQuantityEdit});
        this.openingGrid.Size = new System.Drawing.Size(419, 454);
        this.openingGrid.TabIndex = 87;
        this.openingGrid.TabStop = false;
        this.openingGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.openingView});
        // 
        // openingView
        // 
        this.openingView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.openingKeyColumn,
        this.openingSellingPriceColumn,
        this.openingDescriptionColumn,
        this.openingItemCodeColumn,
        this.openingUnitColumn,
        this.openingQuantityColumn,
        this.openingSrpColumn});
        this.openingView.GridControl = this.openingGrid;
        this.openingView.Name = "aqda";
        this.openingView.OptionsSelection.MultiSelect = true;
        this.openingView.OptionsView.ShowGroupPanel = false;
        this.openingView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OpeningView_PopupMenuShowing);
        this.openingView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OpeningView_CellValueChanged);
        this.openingView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OpeningView_ValidateRow);
        // 
        // openingKeyColumn
        // 
        this.openingKeyColumn.Caption = "#";
        this.openingKeyColumn.FieldName = "ALOCATION KEY";
        this.openingKeyColumn.Name = "aqdb";
        this.openingKeyColumn.Width = 32;
        // 
        // openingSellingPriceColumn
        // 
        this.openingSellingPriceColumn.Caption = "SP?";
        this.openingSellingPriceColumn.FieldName = "IS SELLING PRICE";
        this.openingSellingPriceColumn.Name = "aqdc";
        this.openingSellingPriceColumn.Width = 30;
        // 
        // openingDescriptionColumn
        // 
        this.openingDescriptionColumn.Caption = "Description";
        this.openingDescriptionColumn.FieldName = "ITEM DESCRIPTION";
        this.openingDescriptionColumn.Name = "aqdu";
        this.openingDescriptionColumn.OptionsColumn.AllowEdit = false;
        this.openingDescriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.openingDescriptionColumn.OptionsColumn.ReadOnly = true;
        this.openingDescriptionColumn.OptionsFilter.AllowAutoFilter = false;
        this.openingDescriptionColumn.OptionsFilter.AllowFilter = false;
        this.openingDescriptionColumn.Visible = true;
        this.openingDescriptionColumn.VisibleIndex = 0;
        this.openingDescriptionColumn.Width = 140;
        // 
        // openingItemCodeColumn
        // 
        this.openingItemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.openingItemCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.openingItemCodeColumn.Caption = "Item Code";
        this.openingItemCodeColumn.FieldName = "ITEM CODE";
        this.openingItemCodeColumn.Name = "aqdd";
        this.openingItemCodeColumn.OptionsColumn.AllowEdit = false;
        this.openingItemCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.openingItemCodeColumn.OptionsFilter.AllowAutoFilter = false;
        this.openingItemCodeColumn.OptionsFilter.AllowFilter = false;
        this.openingItemCodeColumn.Width = 113;
        // 
        // openingUnitColumn
        // 
        this.openingUnitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.openingUnitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.openingUnitColumn.Caption = "Unit";
        this.openingUnitColumn.FieldName = "UNIT OF MEASURE";
        this.openingUnitColumn.Name = "aqde";
        this.openingUnitColumn.OptionsColumn.AllowEdit = false;
        this.openingUnitColumn.OptionsColumn.AllowFocus = false;
        this.openingUnitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.openingUnitColumn.OptionsFilter.AllowAutoFilter = false;
        this.openingUnitColumn.OptionsFilter.AllowFilter = false;
        this.openingUnitColumn.Visible = true;
        this.openingUnitColumn.VisibleIndex = 1;
        this.openingUnitColumn.Width = 60;
        // 
        // openingQuantityColumn
        // 
        this.openingQuantityColumn.AppearanceCell.Options.UseTextOptions = true;
        this.openingQuantityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.openingQuantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.openingQuantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.openingQuantityColumn.Caption = "Quantity On Hand";
        this.openingQuantityColumn.ColumnEdit = this.openingQuantityEdit;
        this.openingQuantityColumn.FieldName = "QUANTITY ON HAND";
        this.openingQuantityColumn.Name = "aqdf";
        this.openingQuantityColumn.OptionsColumn.AllowEdit = false;
        this.openingQuantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.openingQuantityColumn.OptionsColumn.ReadOnly = true;
        this.openingQuantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.openingQuantityColumn.OptionsFilter.AllowFilter = false;
        this.openingQuantityColumn.Visible = true;
        this.openingQuantityColumn.VisibleIndex = 2;
        this.openingQuantityColumn.Width = 71;
        // 
        // openingQuantityEdit
        // 
        this.openingQuantityEdit.AutoHeight = false;
        this.openingQuantityEdit.Name = "aqdg";
        // 
        // openingSrpColumn
        // 
        this.openingSrpColumn.AppearanceCell.Options.UseTextOptions = true;
        this.openingSrpColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.openingSrpColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.openingSrpColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.openingSrpColumn.Caption = "Current SRP Value";
        this.openingSrpColumn.ColumnEdit = this.openingSrpEdit;
        this.openingSrpColumn.FieldName = "SRP VALUE";
        this.openingSrpColumn.Name = "aqdh";
        this.openingSrpColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.openingSrpColumn.OptionsFilter.AllowAutoFilter = false;
        this.openingSrpColumn.OptionsFilter.AllowFilter = false;
        this.openingSrpColumn.Visible = true;
        this.openingSrpColumn.VisibleIndex = 3;
        this.openingSrpColumn.Width = 88;
        // 
        // openingSrpEdit
        // 
        this.openingSrpEdit.AutoHeight = false;
        this.openingSrpEdit.DisplayFormat.FormatString = "#,#.0000";
        this.openingSrpEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.openingSrpEdit.Mask.EditMask = "#,#.0000";
        this.openingSrpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.openingSrpEdit.Name = "aqdi";
        // 
        // adjustmentGrid
        // 
        this.adjustmentGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.adjustmentGrid.Location = new System.Drawing.Point(0, 32);
        this.adjustmentGrid.MainView = this.adjustmentView;
        this.adjustmentGrid.Name = "aqdj";
        this.adjustmentGrid.Size = new System.Drawing.Size(391, 454);
        this.adjustmentGrid.TabIndex = 88;
        this.adjustmentGrid.TabStop = false;
        this.adjustmentGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.adjustmentView});
        // 
        // adjustmentView
        // 
        this.adjustmentView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.adjustmentKeyColumn,
        this.adjustmentSellingPriceColumn,
        this.adjustmentDescriptionColumn,
        this.adjustmentItemCodeColumn,
        this.adjustmentUnitColumn,
        this.adjustmentQuantityColumn,
        this.adjustmentSrpColumn});
        this.adjustmentView.GridControl = this.adjustmentGrid;
        this.adjustmentView.Name = "aqdk";
        this.adjustmentView.OptionsSelection.MultiSelect = true;
        this.adjustmentView.OptionsView.ShowGroupPanel = false;
        this.adjustmentView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.AdjustmentView_PopupMenuShowing);
        this.adjustmentView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.AdjustmentView_CellValueChanged);
        this.adjustmentView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.AdjustmentView_ValidateRow);
        // 
        // adjustmentKeyColumn
        // 
        this.adjustmentKeyColumn.Caption = "#";
        this.adjustmentKeyColumn.FieldName = "ALOCATION KEY";
        this.adjustmentKeyColumn.Name = "aqdl";
        this.adjustmentKeyColumn.Width = 32;
        // 
        // adjustmentSellingPriceColumn
        // 
        this.adjustmentSellingPriceColumn.Caption = "SP?";
        this.adjustmentSellingPriceColumn.FieldName = "IS SELLING PRICE";
        this.adjustmentSellingPriceColumn.Name = "aqdm";
        this.adjustmentSellingPriceColumn.Width = 30;
        // 
        // adjustmentDescriptionColumn
        // 
        this.adjustmentDescriptionColumn.Caption = "Description";
        this.adjustmentDescriptionColumn.FieldName = "ITEM DESCRIPTION";
        this.adjustmentDescriptionColumn.Name = "aqdv";
        this.adjustmentDescriptionColumn.OptionsColumn.AllowEdit = false;
        this.adjustmentDescriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.adjustmentDescriptionColumn.OptionsColumn.ReadOnly = true;
        this.adjustmentDescriptionColumn.OptionsFilter.AllowAutoFilter = false;
        this.adjustmentDescriptionColumn.OptionsFilter.AllowFilter = false;
        this.adjustmentDescriptionColumn.Visible = true;
        this.adjustmentDescriptionColumn.VisibleIndex = 0;
        this.adjustmentDescriptionColumn.Width = 139;
        // 
        // adjustmentItemCodeColumn
        // 
        this.adjustmentItemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.adjustmentItemCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.adjustmentItemCodeColumn.Caption = "Item Code";
        this.adjustmentItemCodeColumn.FieldName = "ITEM CODE";
        this.adjustmentItemCodeColumn.Name = "aqdn";
        this.adjustmentItemCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.adjustmentItemCodeColumn.OptionsFilter.AllowAutoFilter = false;
        this.adjustmentItemCodeColumn.OptionsFilter.AllowFilter = false;
        this.adjustmentItemCodeColumn.Width = 113;
        // 
        // adjustmentUnitColumn
        // 
        this.adjustmentUnitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.adjustmentUnitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.adjustmentUnitColumn.Caption = "Unit";
        this.adjustmentUnitColumn.FieldName = "UNIT OF MEASURE";
        this.adjustmentUnitColumn.Name = "aqdo";
        this.adjustmentUnitColumn.OptionsColumn.AllowEdit = false;
        this.adjustmentUnitColumn.OptionsColumn.AllowFocus = false;
        this.adjustmentUnitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.adjustmentUnitColumn.OptionsFilter.AllowAutoFilter = false;
        this.adjustmentUnitColumn.OptionsFilter.AllowFilter = false;
        this.adjustmentUnitColumn.Visible = true;
        this.adjustmentUnitColumn.VisibleIndex = 1;
        this.adjustmentUnitColumn.Width = 62;
        // 
        // adjustmentQuantityColumn
        // 
        this.adjustmentQuantityColumn.AppearanceCell.Options.UseTextOptions = true;
        this.adjustmentQuantityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.adjustmentQuantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.adjustmentQuantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.adjustmentQuantityColumn.Caption = "Quantity On Hand";
        this.adjustmentQuantityColumn.ColumnEdit = this.adjustmentQuantityEdit;
        this.adjustmentQuantityColumn.FieldName = "QUANTITY ON HAND";
        this.adjustmentQuantityColumn.Name = "aqdp";
        this.adjustmentQuantityColumn.OptionsColumn.AllowEdit = false;
        this.adjustmentQuantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.adjustmentQuantityColumn.OptionsColumn.ReadOnly = true;
        this.adjustmentQuantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.adjustmentQuantityColumn.OptionsFilter.AllowFilter = false;
        this.adjustmentQuantityColumn.Visible = true;
        this.adjustmentQuantityColumn.VisibleIndex = 2;
        this.adjustmentQuantityColumn.Width = 69;
        // 
        // adjustmentSrpColumn
        // 
        this.adjustmentSrpColumn.AppearanceCell.Options.UseTextOptions = true;
        this.adjustmentSrpColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.adjustmentSrpColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.adjustmentSrpColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.adjustmentSrpColumn.Caption = "Current SRP Value";
        this.adjustmentSrpColumn.ColumnEdit = this.adjustmentSrpEdit;
        this.adjustmentSrpColumn.FieldName = "SRP VALUE";
        this.adjustmentSrpColumn.Name = "aqdq";
        this.adjustmentSrpColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.adjustmentSrpColumn.OptionsFilter.AllowAutoFilter = false;
        this.adjustmentSrpColumn.OptionsFilter.AllowFilter = false;
        this.adjustmentSrpColumn.Visible = true;
        this.adjustmentSrpColumn.VisibleIndex = 3;
        this.adjustmentSrpColumn.Width = 89;
        // 
        // splitContainer
        // 
        this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer.Location = new System.Drawing.Point(0, 0);
        this.splitContainer.Name = "aqdz";
        this.splitContainer.Panel1.Controls.Add(this.openingGrid);
        this.splitContainer.Panel1.Controls.Add(this.openingFooterPanel);
        this.splitContainer.Panel1.Controls.Add(this.openingHeaderPanel);
        this.splitContainer.Panel1.Text = "Ending Balance";
        this.splitContainer.Panel2.Controls.Add(this.adjustmentGrid);
        this.splitContainer.Panel2.Controls.Add(this.adjustmentFooterPanel);
        this.splitContainer.Panel2.Controls.Add(this.adjustmentHeaderPanel);
        this.splitContainer.Panel2.Text = "Opening Balance";
        this.splitContainer.Size = new System.Drawing.Size(822, 518);
        this.splitContainer.SplitterPosition = 419;
        this.splitContainer.TabIndex = 89;
        // 
        // openingFooterPanel
        // 
        this.openingFooterPanel.Controls.Add(this.sellingPanel);
        this.openingFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.openingFooterPanel.Location = new System.Drawing.Point(0, 486);
        this.openingFooterPanel.Name = "aqec";
        this.openingFooterPanel.Size = new System.Drawing.Size(419, 32);
        this.openingFooterPanel.TabIndex = 88;
        // 
        // sellingPanel
        // 
        this.sellingPanel.Controls.Add(this.sellingEdit);
        this.sellingPanel.Controls.Add(this.sellingLabel);
        this.sellingPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.sellingPanel.Location = new System.Drawing.Point(76, 0);
        this.sellingPanel.Name = "aqed";
        this.sellingPanel.Size = new System.Drawing.Size(343, 32);
        this.sellingPanel.TabIndex = 89;
        // 
        // openingHeaderPanel
        // 
        this.openingHeaderPanel.Controls.Add(this.openingLabel);
        this.openingHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.openingHeaderPanel.Location = new System.Drawing.Point(0, 0);
        this.openingHeaderPanel.Name = "aqea";
        this.openingHeaderPanel.Size = new System.Drawing.Size(419, 32);
        this.openingHeaderPanel.TabIndex = 0;
        // 
        // adjustmentFooterPanel
        // 
        this.adjustmentFooterPanel.Controls.Add(this.availablePanel);
        this.adjustmentFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.adjustmentFooterPanel.Location = new System.Drawing.Point(0, 486);
        this.adjustmentFooterPanel.Name = "aqee";
        this.adjustmentFooterPanel.Size = new System.Drawing.Size(391, 32);
        this.adjustmentFooterPanel.TabIndex = 89;
        // 
        // availablePanel
        // 
        this.availablePanel.Controls.Add(this.availableEdit);
        this.availablePanel.Controls.Add(this.availableLabel);
        this.availablePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.availablePanel.Location = new System.Drawing.Point(76, 0);
        this.availablePanel.Name = "aqef";
        this.availablePanel.Size = new System.Drawing.Size(315, 32);
        this.availablePanel.TabIndex = 90;
        // 
        // adjustmentHeaderPanel
        // 
        this.adjustmentHeaderPanel.Controls.Add(this.adjustmentLabel);
        this.adjustmentHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.adjustmentHeaderPanel.Location = new System.Drawing.Point(0, 0);
        this.adjustmentHeaderPanel.Name = "aqeb";
        this.adjustmentHeaderPanel.Size = new System.Drawing.Size(391, 32);
        this.adjustmentHeaderPanel.TabIndex = 1;
        // 
        // AccrualForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(822, 597);
        this.Controls.Add(this.splitContainer);
        this.Controls.Add(this.bottomPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "alc";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Journal for Merchandise On Hand";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        this.Resize += new System.EventHandler(this.Form_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentQuantityEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentSrpEdit)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.availableEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sellingEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingQuantityEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.openingSrpEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        this.openingFooterPanel.ResumeLayout(false);
        this.sellingPanel.ResumeLayout(false);
        this.openingHeaderPanel.ResumeLayout(false);
        this.adjustmentFooterPanel.ResumeLayout(false);
        this.availablePanel.ResumeLayout(false);
        this.adjustmentHeaderPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
