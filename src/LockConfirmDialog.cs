/*
 * Shows a modal confirmation form whose OK button stays disabled until the user checks a lock
 * toggle, which also swaps the toggle's icon between locked and unlocked images. The constructor
 * builds the controls and fills the title label with the caller's description placed between two
 * string-table texts. ShowAndGetResult blocks until a button handler closes the form, then returns
 * 1 for OK, 2 for cancel, or -1 if the window was closed some other way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

///<summary>
/// Dialog that has to be unlocked before the action can be confirmed.
///</summary>
	public sealed class LockConfirmDialog: DevExpress.XtraEditors.XtraForm
	{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox pbClose;
    private DevExpress.XtraEditors.SimpleButton btOk;
    private DevExpress.XtraEditors.SimpleButton btCancel;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lbTitulo_;

    int _IdResult = -1;
    string _CajaDescripcion = string.Empty;
    private DevExpress.XtraEditors.CheckButton btTodasAlmacenes;

    public LockConfirmDialog(string CajaDescripcion)
    {
        InitializeComponent();
        // This must run after InitializeComponent creates btOk; from then on only ValidacionPin
        // can enable it again.
        btOk.Enabled = false;
        _CajaDescripcion = CajaDescripcion;
        Init();

    }
    void Init()
    {
        
        string sInsert = StringTable.ains(1115599199) + _CajaDescripcion + StringTable.ains(1115599157);

        lbTitulo_.Text = sInsert;
    }
    public int ShowAndGetResult()
    {
        this.ShowDialog();
        return _IdResult;
    }
    void ValidacionPin()
    {
        // This runs on every CheckedChanged of the toggle, so unchecking it again disables OK and
        // restores the locked icon.
        if (btTodasAlmacenes.Checked)
        {
            btOk.Enabled = true;
            btTodasAlmacenes.Image = iResLib.Properties.Resources.Lock_Unlock_icon;
        }
        else
        {
            btOk.Enabled = false;
            btTodasAlmacenes.Image = iResLib.Properties.Resources.Lock_Lock_icon;
        }
    }

    void OkClick(object sender, EventArgs e)
    {
        _IdResult = 1;
        this.Close();
    }

    void CloseClick(object sender, EventArgs e)
    {
        _IdResult = 2;
        this.Close();
    }

    void btPinLock_CheckedChanged(object sender, EventArgs e)
    {
        ValidacionPin();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockConfirmDialog));
        this.label1 = new System.Windows.Forms.Label();
        this.lbTitulo_ = new System.Windows.Forms.Label();
        this.btTodasAlmacenes = new DevExpress.XtraEditors.CheckButton();
        this.btCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btOk = new DevExpress.XtraEditors.SimpleButton();
        this.pbClose = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font(StringTable.ains(1114677807), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.ForeColor = System.Drawing.Color.Red;
        this.label1.Location = new System.Drawing.Point(76, 16);
        this.label1.Name = StringTable.ains(1114692573);
        this.label1.Size = new System.Drawing.Size(279, 23);
        this.label1.TabIndex = 0;
        this.label1.Text = StringTable.ains(1114966599);
        // 
        // lbTitulo_
        // 
        this.lbTitulo_.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbTitulo_.Location = new System.Drawing.Point(96, 46);
        this.lbTitulo_.Name = StringTable.ains(1114692580);
        this.lbTitulo_.Size = new System.Drawing.Size(311, 192);
        this.lbTitulo_.TabIndex = 0;
        // 
        // btTodasAlmacenes
        // 
        this.btTodasAlmacenes.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114966677))));
        this.btTodasAlmacenes.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btTodasAlmacenes.Location = new System.Drawing.Point(150, 241);
        this.btTodasAlmacenes.Name = StringTable.ains(1114966713);
        this.btTodasAlmacenes.Size = new System.Drawing.Size(37, 23);
        this.btTodasAlmacenes.TabIndex = 4;
        this.btTodasAlmacenes.CheckedChanged += new System.EventHandler(this.btPinLock_CheckedChanged);
        // 
        // btCancel
        // 
        this.btCancel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btCancel.Appearance.Options.UseFont = true;
        this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.btCancel.Location = new System.Drawing.Point(306, 241);
        this.btCancel.Name = StringTable.ains(1114677093);
        this.btCancel.Size = new System.Drawing.Size(112, 23);
        this.btCancel.TabIndex = 2;
        this.btCancel.Text = StringTable.ains(1114966711);
        this.btCancel.Click += new System.EventHandler(this.CloseClick);
        // 
        // btOk
        // 
        this.btOk.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.btOk.Location = new System.Drawing.Point(12, 241);
        this.btOk.Name = StringTable.ains(1114676770);
        this.btOk.Size = new System.Drawing.Size(131, 23);
        this.btOk.TabIndex = 3;
        this.btOk.Text = StringTable.ains(1115602493);
        this.btOk.Click += new System.EventHandler(this.OkClick);
        // 
        // pbClose
        // 
        this.pbClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114966857))));
        this.pbClose.Location = new System.Drawing.Point(12, 12);
        this.pbClose.Name = StringTable.ains(1114678124);
        this.pbClose.Size = new System.Drawing.Size(64, 64);
        this.pbClose.TabIndex = 0;
        this.pbClose.TabStop = false;
        // 
        // LockConfirmDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(430, 276);
        this.Controls.Add(this.btTodasAlmacenes);
        this.Controls.Add(this.lbTitulo_);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.btCancel);
        this.Controls.Add(this.btOk);
        this.Controls.Add(this.pbClose);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1115602471);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.ains(1115602628);
        ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
        this.ResumeLayout(false);
    }

    }
