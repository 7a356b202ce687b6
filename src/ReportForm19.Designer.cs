using iResLib.Properties;

partial class ReportForm19
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton BtnBatal;
    private DevExpress.XtraEditors.SimpleButton BtnTampil;
    private DevExpress.XtraEditors.LabelControl label1;
    private DevExpress.XtraEditors.LabelControl label3;
    private DevExpress.XtraEditors.LabelControl label4;
    private DevExpress.XtraEditors.SimpleButton BtnCetak;
    private System.Windows.Forms.GroupBox groupBox1;
    private DevExpress.XtraEditors.DateEdit tPeriode2;
    private DevExpress.XtraEditors.DateEdit tPeriode1;
    private DevExpress.XtraEditors.LookUpEdit tCustomer;
    private DevExpress.XtraEditors.LabelControl lPeriodeAktif;
    private DevExpress.XtraEditors.CheckEdit nsChecked;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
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
        this.label1 = new DevExpress.XtraEditors.LabelControl();
        this.label3 = new DevExpress.XtraEditors.LabelControl();
        this.label4 = new DevExpress.XtraEditors.LabelControl();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.nsChecked = new DevExpress.XtraEditors.CheckEdit();
        this.lPeriodeAktif = new DevExpress.XtraEditors.LabelControl();
        this.tCustomer = new DevExpress.XtraEditors.LookUpEdit();
        this.tPeriode2 = new DevExpress.XtraEditors.DateEdit();
        this.tPeriode1 = new DevExpress.XtraEditors.DateEdit();
        this.BtnCetak = new DevExpress.XtraEditors.SimpleButton();
        this.BtnTampil = new DevExpress.XtraEditors.SimpleButton();
        this.BtnBatal = new DevExpress.XtraEditors.SimpleButton();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nsChecked.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tCustomer.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode2.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode1.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode1.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label1.Location = new System.Drawing.Point(15, 39);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(75, 13);
        this.label1.TabIndex = 62;
        this.label1.Text = "Periode Switch ";
        // 
        // label3
        // 
        this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label3.Location = new System.Drawing.Point(15, 95);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(75, 13);
        this.label3.TabIndex = 64;
        this.label3.Text = "Customers ..";
        // 
        // label4
        // 
        this.label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.label4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label4.Location = new System.Drawing.Point(225, 39);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(37, 13);
        this.label4.TabIndex = 66;
        this.label4.Text = "s/d ....";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.nsChecked);
        this.groupBox1.Controls.Add(this.lPeriodeAktif);
        this.groupBox1.Controls.Add(this.tCustomer);
        this.groupBox1.Controls.Add(this.tPeriode2);
        this.groupBox1.Controls.Add(this.tPeriode1);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Controls.Add(this.label4);
        this.groupBox1.Location = new System.Drawing.Point(12, 13);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(447, 158);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        // 
        // nsChecked
        // 
        this.nsChecked.Location = new System.Drawing.Point(241, 92);
        this.nsChecked.Name = "nsChecked";
        this.nsChecked.Properties.Caption = "Tampilkan yg tdk ada Susunan";
        this.nsChecked.Size = new System.Drawing.Size(150, 19);
        this.nsChecked.TabIndex = 90;
        // 
        // lPeriodeAktif
        // 
        this.lPeriodeAktif.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lPeriodeAktif.Location = new System.Drawing.Point(96, 62);
        this.lPeriodeAktif.Name = "lPeriodeAktif";
        this.lPeriodeAktif.Size = new System.Drawing.Size(343, 13);
        this.lPeriodeAktif.TabIndex = 89;
        this.lPeriodeAktif.Text = "info periode transaksi aktif";
        // 
        // tCustomer
        // 
        this.tCustomer.Location = new System.Drawing.Point(96, 92);
        this.tCustomer.Name = "tCustomer";
        this.tCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.tCustomer.Properties.NullText = "";
        this.tCustomer.Size = new System.Drawing.Size(123, 20);
        this.tCustomer.TabIndex = 2;
        this.tCustomer.Enter += new System.EventHandler(this.tCustomer_Enter);
        // 
        // tPeriode2
        // 
        this.tPeriode2.EditValue = null;
        this.tPeriode2.Location = new System.Drawing.Point(268, 36);
        this.tPeriode2.Name = "tPeriode2";
        this.tPeriode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.tPeriode2.Properties.ValidateOnEnterKey = true;
        this.tPeriode2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.tPeriode2.Size = new System.Drawing.Size(123, 20);
        this.tPeriode2.TabIndex = 1;
        // 
        // tPeriode1
        // 
        this.tPeriode1.EditValue = null;
        this.tPeriode1.Location = new System.Drawing.Point(96, 36);
        this.tPeriode1.Name = "tPeriode1";
        this.tPeriode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.tPeriode1.Properties.ValidateOnEnterKey = true;
        this.tPeriode1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.tPeriode1.Size = new System.Drawing.Size(123, 20);
        this.tPeriode1.TabIndex = 0;
        this.tPeriode1.EditValueChanged += new System.EventHandler(this.tPeriode1_EditValueChanged);
        // 
        // BtnCetak
        // 
        this.BtnCetak.Image = Resources.edit_16;
        this.BtnCetak.Location = new System.Drawing.Point(476, 49);
        this.BtnCetak.Name = "BtnCetak";
        this.BtnCetak.Size = new System.Drawing.Size(84, 24);
        this.BtnCetak.TabIndex = 2;
        this.BtnCetak.Text = "Cetak Excel";
        this.BtnCetak.Click += new System.EventHandler(this.BtnTampil_Click);
        // 
        // BtnTampil
        // 
        this.BtnTampil.Image = Resources.printer;
        this.BtnTampil.Location = new System.Drawing.Point(476, 20);
        this.BtnTampil.Name = "BtnTampil";
        this.BtnTampil.Size = new System.Drawing.Size(84, 24);
        this.BtnTampil.TabIndex = 1;
        this.BtnTampil.Text = "Lihat Laporan";
        this.BtnTampil.Click += new System.EventHandler(this.BtnTampil_PDF);
        // 
        // BtnBatal
        // 
        this.BtnBatal.Image = Resources.Tutup_16;
        this.BtnBatal.Location = new System.Drawing.Point(476, 147);
        this.BtnBatal.Name = "BtnBatal";
        this.BtnBatal.Size = new System.Drawing.Size(84, 24);
        this.BtnBatal.TabIndex = 3;
        this.BtnBatal.Text = "Batal";
        this.BtnBatal.Click += new System.EventHandler(this.BtnBatal_Click);
        // 
        // ReportForm19
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(573, 203);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.BtnCetak);
        this.Controls.Add(this.BtnTampil);
        this.Controls.Add(this.BtnBatal);
        this.Name = "ReportForm19";
        this.Text = "Laporan Faktur Penjualan";
        this.Load += new System.EventHandler(this.ReportForm19_Load);
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.nsChecked.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tCustomer.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode2.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode1.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tPeriode1.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
