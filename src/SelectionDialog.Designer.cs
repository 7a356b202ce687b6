partial class SelectionDialog
{
    private System.ComponentModel.IContainer components = null;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionDialog));
        this.lblWarning = new DevExpress.XtraEditors.LabelControl();
        this.lblMsg = new DevExpress.XtraEditors.LabelControl();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnRun = new DevExpress.XtraEditors.SimpleButton();
        this.btnOK = new DevExpress.XtraEditors.SimpleButton();
        this.SuspendLayout();
        // 
        // lblWarning
        // 
        this.lblWarning.Appearance.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblWarning.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
        this.lblWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblWarning.Location = new System.Drawing.Point(12, 12);
        this.lblWarning.Name = StringTable.GetString(1114684504);
        this.lblWarning.Size = new System.Drawing.Size(455, 19);
        this.lblWarning.TabIndex = 1;
        this.lblWarning.Text = StringTable.GetString(1115010312);
        // 
        // lblMsg
        // 
        this.lblMsg.Appearance.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMsg.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblMsg.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.lblMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMsg.Location = new System.Drawing.Point(24, 37);
        this.lblMsg.Name = StringTable.GetString(1114637205);
        this.lblMsg.Size = new System.Drawing.Size(443, 175);
        this.lblMsg.TabIndex = 2;
        this.lblMsg.Text = StringTable.GetString(1114663959);
        // 
        // btnClose
        // 
        this.btnClose.Appearance.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClose.Appearance.Options.UseFont = true;
        this.btnClose.Image = iResLib.Properties.Resources.Tutup_16;
        this.btnClose.Location = new System.Drawing.Point(383, 218);
        this.btnClose.Name = StringTable.GetString(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 31);
        this.btnClose.TabIndex = 10;
        this.btnClose.Text = StringTable.GetString(1114684971);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // btnRun
        // 
        this.btnRun.Appearance.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnRun.Appearance.Options.UseFont = true;
        this.btnRun.Image = iResLib.Properties.Resources.play_16;
        this.btnRun.Location = new System.Drawing.Point(208, 218);
        this.btnRun.Name = StringTable.GetString(1115010505);
        this.btnRun.Size = new System.Drawing.Size(169, 31);
        this.btnRun.TabIndex = 9;
        this.btnRun.Text = StringTable.GetString(1115010557);
        this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
        // 
        // btnOK
        // 
        this.btnOK.Appearance.Font = new System.Drawing.Font(StringTable.GetString(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnOK.Appearance.Options.UseFont = true;
        this.btnOK.Image = iResLib.Properties.Resources.add;
        this.btnOK.Location = new System.Drawing.Point(37, 218);
        this.btnOK.Name = StringTable.GetString(1114826547);
        this.btnOK.Size = new System.Drawing.Size(165, 31);
        this.btnOK.TabIndex = 8;
        this.btnOK.Text = StringTable.GetString(1114826528);
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // SelectionDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(479, 261);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnRun);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.lblMsg);
        this.Controls.Add(this.lblWarning);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetString(1115010530);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.GetString(1115010455);
        this.Load += new System.EventHandler(this.lblWarning_Load);
        this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.LabelControl lblWarning;
    private DevExpress.XtraEditors.LabelControl lblMsg;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.SimpleButton btnRun;
    private DevExpress.XtraEditors.SimpleButton btnClose;
}
