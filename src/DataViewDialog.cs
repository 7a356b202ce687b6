/*
 * Shows a result message in a label and rows from a caller-supplied DataTable in a read-only grid,
 * and closes on the button or Esc. Both constructors build the controls, then set up four grid
 * columns only when the form name is exactly "Delivery". The second constructor also sets an owner
 * and keeps the dialog topmost. Callers then pass text to SetMessage and a table to SetData; the
 * two calls are independent of each other.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraBars;
using MRG.Controls.UI;
using iResLib;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

public sealed class DataViewDialog : DevExpress.XtraEditors.XtraForm
{
    private IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.LabelControl lblResult;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    DataTable tblGPP;
    string sResult = string.Empty;

    /// <summary>
    /// FormName must not be null, since Equals is called on it. Any name other than "Delivery"
    /// skips setGrid.
    /// </summary>
    public DataViewDialog(string FormName)
    {
        InitializeComponent();
        if (FormName.Equals("Delivery"))
        {
            this.setGrid();
        }
        ValueConverter.Setup(0u);
    }

    public DataViewDialog(string FormName, Form ow)
    {
        InitializeComponent();

        if (FormName.Equals("Delivery"))
        {
            this.setGrid();
        }

        this.Owner = ow;
        this.TopMost = true;
        ValueConverter.Setup(0u);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataViewDialog));
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.lblResult = new DevExpress.XtraEditors.LabelControl();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(21, 12);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(62, 65);
        this.pictureBox1.TabIndex = 4;
        this.pictureBox1.TabStop = false;
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
        this.btnClose.Location = new System.Drawing.Point(404, 317);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(81, 30);
        this.btnClose.TabIndex = 5;
        this.btnClose.Text = "ปิด [Esc]";
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // lblResult
        // 
        this.lblResult.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.lblResult.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblResult.Location = new System.Drawing.Point(102, 12);
        this.lblResult.Name = "lblResult";
        this.lblResult.Size = new System.Drawing.Size(383, 74);
        this.lblResult.TabIndex = 6;
        this.lblResult.Text = "Label1";
        // 
        // gc
        // 
        this.gridControl.Location = new System.Drawing.Point(102, 92);
        this.gridControl.MainView = this.gridView2;
        this.gridControl.Name = "gc";
        this.gridControl.Size = new System.Drawing.Size(383, 219);
        this.gridControl.TabIndex = 7;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView2});
        // 
        // gridView2
        // 
        this.gridView2.GridControl = this.gridControl;
        this.gridView2.Name = "gridView2";
        this.gridView2.OptionsBehavior.Editable = false;
        this.gridView2.OptionsBehavior.ReadOnly = true;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // DataViewDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(497, 353);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.lblResult);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.pictureBox1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "sr";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Result Message Dialog";
        this.Load += new System.EventHandler(this.sr_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    #region setGrid
    private void setGrid()
    {
        #region graGroupOption
        // The field names given here match the four columns that GetMemberObject creates.
        ValueConverter.Setup(gridView2, "Product Code", "gpp_code", "gpp_code", 105, false, String.Empty, true, 0);
        ValueConverter.Setup(gridView2, "qty", "qty", "qty", 50, false, String.Empty, true, 1);
        ValueConverter.Setup(gridView2, "gpp_name", "gpp_name", "gpp_name", 105, false, @"{0:f2}", true, 2);
        ValueConverter.Setup(gridView2, "Batch No.", "batch_no", "batch_no", 130, false, String.Empty, true, 3);
        #endregion
    }
    #endregion

    #region GetMemberObject
    /// <summary>
    /// Replaces tblGPP with a new empty table that has the four grid columns, each added with the
    /// default string type.
    /// </summary>
    private void GetMemberObject()
    {
        tblGPP = null;
        tblGPP = new DataTable("tblGPP");
        tblGPP.Columns.Add("gpp_code");
        tblGPP.Columns.Add("qty");
        tblGPP.Columns.Add("gpp_name");
        tblGPP.Columns.Add("batch_no");
    }
    #endregion

    #region Show Delivery List
    public void SetData(DataTable dt)
    {
        // The caller's table is stored and bound itself, not a copy of it.
        tblGPP = dt;

        this.setGridValue();
        gridControl.DataSource = tblGPP;
    }
    #endregion

    #region SetGridValue
    private void setGridValue()
    {
    }
    #endregion

    #region ShowResultMessage.
    public void SetMessage(string sResult)
    {
        this.sResult = sResult;
        lblResult.Text = this.sResult;
    }
    #endregion

    #region Form's Event.
    /// <summary>
    /// btnClose is also the form's CancelButton and has DialogResult Cancel, so both Esc and a
    /// click end the dialog with that result.
    /// </summary>
    private void btnClose_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }
    #endregion

    #region sr_Load
    private void sr_Load(object sender, EventArgs e)
    {

        
    } 
    #endregion
}
