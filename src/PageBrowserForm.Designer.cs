using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTab;

public sealed partial class PageBrowserForm : XtraForm
{
    private IContainer components;
    private PanelControl bottomPanel;
    private Panel rightPanel;
    private SimpleButton closeButton;
    private SimpleButton addButton;
    private SimpleButton editButton;
    private TreeList treeList;
    private TreeListColumn codeColumn;
    private TreeListColumn nameColumn;
    private TreeListColumn typeColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit numericEdit;
    private SimpleButton deleteButton;
    private XtraTabPage tabPage8;
    private XtraTabPage tabPage7;
    private XtraTabPage tabPage6;
    private XtraTabPage tabPage5;
    private XtraTabPage tabPage4;
    private XtraTabPage tabPage3;
    private XtraTabPage tabPage2;
    private XtraTabPage tabPage1;
    private XtraTabControl tabControl;
    private TreeListColumn extraColumn;
    private XtraTabPage tabPage9;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PageBrowserForm));
        bottomPanel = new PanelControl();
        deleteButton = new SimpleButton();
        editButton = new SimpleButton();
        addButton = new SimpleButton();
        rightPanel = new Panel();
        closeButton = new SimpleButton();
        treeList = new DevExpress.XtraTreeList.TreeList();
        codeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        typeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        extraColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        numericEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        tabPage8 = new DevExpress.XtraTab.XtraTabPage();
        tabPage7 = new DevExpress.XtraTab.XtraTabPage();
        tabPage6 = new DevExpress.XtraTab.XtraTabPage();
        tabPage5 = new DevExpress.XtraTab.XtraTabPage();
        tabPage4 = new DevExpress.XtraTab.XtraTabPage();
        tabPage3 = new DevExpress.XtraTab.XtraTabPage();
        tabPage2 = new DevExpress.XtraTab.XtraTabPage();
        tabPage1 = new DevExpress.XtraTab.XtraTabPage();
        tabControl = new DevExpress.XtraTab.XtraTabControl();
        tabPage9 = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)(bottomPanel)).BeginInit();
        bottomPanel.SuspendLayout();
        rightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(treeList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(numericEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
        tabControl.SuspendLayout();
        SuspendLayout();
        // 
        // bottomPanel
        // 
        bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        bottomPanel.Controls.Add(deleteButton);
        bottomPanel.Controls.Add(editButton);
        bottomPanel.Controls.Add(addButton);
        bottomPanel.Controls.Add(rightPanel);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new System.Drawing.Point(0, 338);
        bottomPanel.Name = StringTable.Get(1114686948);
        bottomPanel.Size = new System.Drawing.Size(822, 36);
        bottomPanel.TabIndex = 2;
        // 
        // deleteButton
        // 
        deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114676797))));
        deleteButton.Location = new System.Drawing.Point(187, 6);
        deleteButton.Name = StringTable.Get(1114676770);
        deleteButton.Size = new System.Drawing.Size(84, 24);
        deleteButton.TabIndex = 2;
        deleteButton.Text = StringTable.Get(1114689054);
        deleteButton.Click += new EventHandler(this.OnDeleteClick);
        // 
        // editButton
        // 
        editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689039))));
        editButton.Location = new System.Drawing.Point(97, 6);
        editButton.Name = StringTable.Get(1114689075);
        editButton.Size = new System.Drawing.Size(84, 24);
        editButton.TabIndex = 1;
        editButton.Text = StringTable.Get(1114689057);
        editButton.Click += new EventHandler(this.OnEditClick);
        // 
        // addButton
        // 
        addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689233))));
        addButton.Location = new System.Drawing.Point(7, 6);
        addButton.Name = StringTable.Get(1114689221);
        addButton.Size = new System.Drawing.Size(84, 24);
        addButton.TabIndex = 0;
        addButton.Text = StringTable.Get(1114689267);
        addButton.Click += new EventHandler(this.OnAddClick);
        // 
        // rightPanel
        // 
        rightPanel.Controls.Add(closeButton);
        rightPanel.Dock = DockStyle.Right;
        rightPanel.Location = new System.Drawing.Point(713, 0);
        rightPanel.Name = StringTable.Get(1114686880);
        rightPanel.Size = new System.Drawing.Size(109, 36);
        rightPanel.TabIndex = 3;
        // 
        // closeButton
        // 
        closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        closeButton.Location = new System.Drawing.Point(19, 6);
        closeButton.Name = StringTable.Get(1114686969);
        closeButton.Size = new System.Drawing.Size(84, 24);
        closeButton.TabIndex = 0;
        closeButton.Text = StringTable.Get(1114686952);
        closeButton.Click += new EventHandler(this.OnCloseClick);
        // 
        // treeList
        // 
        treeList.Appearance.HeaderPanel.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        treeList.Appearance.HeaderPanel.Options.UseFont = true;
        treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        codeColumn,
        nameColumn,
        typeColumn,
        extraColumn});
        treeList.Dock = DockStyle.Fill;
        treeList.Location = new System.Drawing.Point(0, 32);
        treeList.Name = StringTable.Get(1114689251);
        treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        numericEdit});
        treeList.Size = new System.Drawing.Size(822, 306);
        treeList.TabIndex = 1;
        treeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.OnTreePopupMenuShowing);
        treeList.Enter += new EventHandler(this.OnTreeEnter);
        treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp);
        // 
        // codeColumn
        // 
        codeColumn.Caption = StringTable.Get(1114682345);
        codeColumn.FieldName = StringTable.Get(1114681232);
        codeColumn.Name = StringTable.Get(1114689171);
        codeColumn.OptionsColumn.AllowEdit = false;
        codeColumn.OptionsColumn.AllowSort = false;
        codeColumn.OptionsColumn.ReadOnly = true;
        codeColumn.Visible = true;
        codeColumn.VisibleIndex = 0;
        codeColumn.Width = 150;
        // 
        // nameColumn
        // 
        nameColumn.Caption = StringTable.Get(1114682340);
        nameColumn.FieldName = StringTable.Get(1114680661);
        nameColumn.Name = StringTable.Get(1114689157);
        nameColumn.OptionsColumn.AllowEdit = false;
        nameColumn.OptionsColumn.AllowSort = false;
        nameColumn.OptionsColumn.ReadOnly = true;
        nameColumn.Visible = true;
        nameColumn.VisibleIndex = 1;
        nameColumn.Width = 200;
        // 
        // typeColumn
        // 
        typeColumn.Caption = StringTable.Get(1114682231);
        typeColumn.FieldName = StringTable.Get(1114682231);
        typeColumn.Name = StringTable.Get(1114689206);
        typeColumn.OptionsColumn.AllowEdit = false;
        typeColumn.OptionsColumn.AllowSort = false;
        typeColumn.OptionsColumn.ReadOnly = true;
        typeColumn.Visible = true;
        typeColumn.VisibleIndex = 2;
        typeColumn.Width = 80;
        // 
        // extraColumn
        // 
        extraColumn.Caption = StringTable.Get(1114689368);
        extraColumn.FieldName = StringTable.Get(1114681173);
        extraColumn.Name = StringTable.Get(1114689352);
        extraColumn.OptionsColumn.AllowEdit = false;
        extraColumn.OptionsColumn.AllowSort = false;
        extraColumn.OptionsColumn.ReadOnly = true;
        extraColumn.Visible = true;
        extraColumn.VisibleIndex = 3;
        // 
        // numericEdit
        // 
        numericEdit.AutoHeight = false;
        numericEdit.DisplayFormat.FormatString = StringTable.Get(1114674954);
        numericEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        numericEdit.Mask.EditMask = StringTable.Get(1114674954);
        numericEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        numericEdit.Name = StringTable.Get(1114689402);
        // 
        // tabPage8
        // 
        tabPage8.Name = StringTable.Get(1114685504);
        tabPage8.Size = new System.Drawing.Size(816, 1);
        tabPage8.Text = StringTable.Get(1114689390);
        // 
        // tabPage7
        // 
        tabPage7.Name = StringTable.Get(1114685528);
        tabPage7.Size = new System.Drawing.Size(816, 1);
        tabPage7.Text = StringTable.Get(1114689311);
        // 
        // tabPage6
        // 
        tabPage6.Name = StringTable.Get(1114686377);
        tabPage6.Size = new System.Drawing.Size(816, 1);
        tabPage6.Text = StringTable.Get(1114689285);
        // 
        // tabPage5
        // 
        tabPage5.Name = StringTable.Get(1114686396);
        tabPage5.Size = new System.Drawing.Size(816, 1);
        tabPage5.Text = StringTable.Get(1114689329);
        // 
        // tabPage4
        // 
        tabPage4.Name = StringTable.Get(1114686344);
        tabPage4.Size = new System.Drawing.Size(816, 1);
        tabPage4.Text = StringTable.Get(1114689323);
        // 
        // tabPage3
        // 
        tabPage3.Name = StringTable.Get(1114686361);
        tabPage3.Size = new System.Drawing.Size(816, 1);
        tabPage3.Text = StringTable.Get(1114689500);
        // 
        // tabPage2
        // 
        tabPage2.Name = StringTable.Get(1114686454);
        tabPage2.Size = new System.Drawing.Size(816, 1);
        tabPage2.Text = StringTable.Get(1114689480);
        // 
        // tabPage1
        // 
        tabPage1.Name = StringTable.Get(1114686406);
        tabPage1.Size = new System.Drawing.Size(820, 4);
        tabPage1.Text = StringTable.Get(1114689528);
        // 
        // tabControl
        // 
        tabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        tabControl.AppearancePage.Header.Options.UseFont = true;
        tabControl.Dock = DockStyle.Top;
        tabControl.Location = new System.Drawing.Point(0, 0);
        tabControl.Name = StringTable.Get(1114689525);
        tabControl.SelectedTabPage = tabPage1;
        tabControl.Size = new System.Drawing.Size(822, 32);
        tabControl.TabIndex = 0;
        tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        tabPage1,
        tabPage2,
        tabPage3,
        tabPage4,
        tabPage5,
        tabPage6,
        tabPage7,
        tabPage8,
        tabPage9});
        tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabChanged);
        tabControl.Enter += new EventHandler(this.OnTabControlEnter);
        // 
        // tabPage9
        // 
        tabPage9.Name = StringTable.Get(1114685555);
        tabPage9.Size = new System.Drawing.Size(816, 1);
        tabPage9.Text = StringTable.Get(1114689510);
        // 
        // PageBrowserForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(822, 374);
        Controls.Add(treeList);
        Controls.Add(bottomPanel);
        Controls.Add(tabControl);
        KeyPreview = true;
        Name = StringTable.Get(1114684942);
        this.Text = StringTable.Get(1114689431);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
        ((System.ComponentModel.ISupportInitialize)(bottomPanel)).EndInit();
        bottomPanel.ResumeLayout(false);
        rightPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(treeList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numericEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
        tabControl.ResumeLayout(false);
        ResumeLayout(false);
    }
}
