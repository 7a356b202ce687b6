/*
 * A fixed-size dialog that shows a caller-supplied message and a read-only grid, with Close and
 * Check Item buttons. The constructors add four grid columns when the form key is
 * "IPOS_POS_SALE_INVOICE"; SetData calls InitColumns again and binds the given table to the grid.
 * Check Item checks WRITE access, reads the first selected row and passes its W_ITEM_CODE and
 * W_PROD_NAME values to ActionDispatcher.OpenItem.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;

public sealed class SelectionForm2 : DevExpress.XtraEditors.XtraForm
{
    private System.ComponentModel.IContainer components;
    private PictureBox iconPictureBox;
    private SimpleButton closeButton;
    private LabelControl messageLabel;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private string message = string.Empty;
    private string formKey = string.Empty;
    private DataTable dataTable;
    private PermissionChecker permissionChecker;
    private AppDataService appDataService;
    private SimpleButton checkItemButton;

    public SelectionForm2(string formKey)
    {
        this.formKey = formKey;

        InitializeComponent();

        if (formKey.Equals("IPOS_POS_SALE_INVOICE"))
        {
            InitColumns();
        }

        ValueConverter.RoundAmount(0u);

        permissionChecker = new PermissionChecker();
        appDataService = new AppDataService(ConfigValues.Session);
    }

    public SelectionForm2(string formKey, Form owner)
    {
        this.formKey = formKey;

        InitializeComponent();

        if (formKey.Equals("IPOS_POS_SALE_INVOICE"))
        {
            InitColumns();
        }

        // The owner keeps this dialog in front of it, and TopMost keeps it above other windows
        // too; the one-argument constructor sets neither.
        this.Owner = owner;

        TopMost = true;

        ValueConverter.RoundAmount(0u);

        permissionChecker = new PermissionChecker();
        appDataService = new AppDataService(ConfigValues.Session);
    }

    private void InitColumns()
    {
        ValueConverter.AddGridColumn(gridView, "W_ITEM_CODE", ",__name::RES_PROD_ITEM_CODE,__keyId::W_ITEM_CODE", "__MYREPL__IPOS_RES_PROD", 110, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView, "W_K_SHOW_NAME", "name::RES_PART_SHOW_NAME,__keyId::W_K_SHOW_NAME", "__MYREPL__IPOS_RES_PART", 105, false, "Total", true, 1);
        ValueConverter.AddGridColumn(gridView, "W_PROD_NAME", "name::RES_PROD_NAME,__keyId::W_PROD_NAME", "__MYREPL__IPOS_RES_PROD", 60, false, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView, "W_QTY_USED", "name::QTY_USED,__keyId::W_QTY_USED", "__MYREPL__IPOS_RES_PROD", 120, false, string.Empty, true, 1);
    }

    private void InitDataTable()
    {
        dataTable = null;
        dataTable = new DataTable("SubRegTable");
        dataTable.Columns.Add("W_ITEM_CODE");
        dataTable.Columns.Add("W_K_SHOW_NAME");
        dataTable.Columns.Add("W_PROD_NAME");
        dataTable.Columns.Add("W_QTY_USED");
    }

    /// <summary>
    /// The table becomes the grid's data source as it is. CheckItemButton_Click later reads its
    /// W_ITEM_CODE and W_PROD_NAME cells.
    /// </summary>
    public void SetData(DataTable dt)
    {
        InitColumns();
        dataTable = dt;

        PrepareData();

        gridControl.DataSource = dataTable;
    }

    private void PrepareData()
    {
    }

    public void SetMessage(string s)
    {
        message = s;
        messageLabel.Text = message;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void SelectionForm2_Load(object sender, EventArgs e)
    {

    }

    private void CheckItemButton_Click(object sender, EventArgs e)
    {
        int row = -1;
        string sReplKey = string.Empty;
        string sSlipNo = string.Empty;

        // Without WRITE access at SYSTEM level, the click does nothing further.
        if (!permissionChecker.HasAccess("WRITE", PermissionChecker.AccessLevel.SYSTEM, true)) return;

        try
        {
            // With no row selected, the [0] index throws; an empty cell throws on ToString. Both
            // cases end in the "MUST BE SELECT" message.
            row = gridView.GetSelectedRows()[0];
            sReplKey = gridView.GetRowCellValue(row, "W_ITEM_CODE").ToString();
            sSlipNo = gridView.GetRowCellValue(row, "W_PROD_NAME").ToString();               
        }
        catch (Exception)
        {
            MessageBox.Show("MUST BE SELECT", AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        ActionDispatcher.OpenItem(sReplKey, sSlipNo);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// closeButton is the form's CancelButton and also returns DialogResult.Cancel, so pressing Esc
    /// or Close ends a modal ShowDialog with Cancel. The grid view is neither editable nor
    /// writable, so rows can only be selected.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager ComponentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SelectionForm2));
        this.iconPictureBox = new System.Windows.Forms.PictureBox();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.messageLabel = new DevExpress.XtraEditors.LabelControl();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.checkItemButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        this.SuspendLayout();
        
        this.iconPictureBox.Image = ((System.Drawing.Image)(ComponentResourceManager.GetObject("atke.Image")));
        this.iconPictureBox.Location = new System.Drawing.Point(21, 12);
        this.iconPictureBox.Name = "atke";
        this.iconPictureBox.Size = new System.Drawing.Size(62, 65);
        this.iconPictureBox.TabIndex = 4;
        this.iconPictureBox.TabStop = false;
        
        this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        this.closeButton.Image = ((System.Drawing.Image)(ComponentResourceManager.GetObject("atkf.Image")));
        this.closeButton.Location = new System.Drawing.Point(392, 311);
        this.closeButton.Name = "atkf";
        this.closeButton.Size = new System.Drawing.Size(93, 30);
        this.closeButton.TabIndex = 5;
        this.closeButton.Text = "Close";
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);

        this.messageLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.messageLabel.Location = new System.Drawing.Point(102, 12);
        this.messageLabel.Name = "atkg";
        this.messageLabel.Size = new System.Drawing.Size(383, 74);
        this.messageLabel.TabIndex = 6;
        this.messageLabel.Text = "XXXXX";
        
        this.gridControl.Location = new System.Drawing.Point(102, 92);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = "atkh";
        this.gridControl.Size = new System.Drawing.Size(383, 213);
        this.gridControl.TabIndex = 7;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = "gridView1";
        this.gridView.OptionsBehavior.Editable = false;
        this.gridView.OptionsBehavior.ReadOnly = true;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.checkItemButton.Image = ((System.Drawing.Image)(ComponentResourceManager.GetObject("atkj.Image")));
        this.checkItemButton.Location = new System.Drawing.Point(102, 311);
        this.checkItemButton.Name = "atkj";
        this.checkItemButton.Size = new System.Drawing.Size(101, 30);
        this.checkItemButton.TabIndex = 34;
        this.checkItemButton.Text = "Check Item";
        this.checkItemButton.Click += new System.EventHandler(this.CheckItemButton_Click);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(497, 348);
        this.Controls.Add(this.checkItemButton);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.iconPictureBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(ComponentResourceManager.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PosItemUsageSub";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Item usage";
        this.Load += new System.EventHandler(this.SelectionForm2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        this.ResumeLayout(false);
        
    }

}
