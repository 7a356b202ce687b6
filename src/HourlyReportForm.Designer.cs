using System.ComponentModel;
using DevExpress.XtraEditors;

partial class HourlyReportForm
{
    private System.ComponentModel.IContainer components;

    protected override void Dispose( bool disposing )
    {
        if ( disposing )
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    #region Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HourlyReportForm));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.cboJenisGaji = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.spnYear = new DevExpress.XtraEditors.SpinEdit();
        this.cboMonth = new DevExpress.XtraEditors.ComboBoxEdit();
        this.imgPrint = new DevExpress.Utils.ImageCollection(this.components);
        this.reportViewer = new ImageListEditor();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboJenisGaji.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spnYear.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imgPrint)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.labelControl2);
        this.groupBox1.Controls.Add(this.cboJenisGaji);
        this.groupBox1.Controls.Add(this.labelControl1);
        this.groupBox1.Controls.Add(this.labelControl4);
        this.groupBox1.Controls.Add(this.spnYear);
        this.groupBox1.Controls.Add(this.cboMonth);
        this.groupBox1.Location = new System.Drawing.Point(12, 13);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(435, 312);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(17, 103);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(75, 13);
        this.labelControl2.TabIndex = 81;
        this.labelControl2.Text = "Jenis Anggaran";
        // 
        // cboJenisGaji
        // 
        this.cboJenisGaji.Location = new System.Drawing.Point(98, 100);
        this.cboJenisGaji.Name = "cboJenisGaji";
        this.cboJenisGaji.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboJenisGaji.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboJenisGaji.Properties.ValidateOnEnterKey = true;
        this.cboJenisGaji.Size = new System.Drawing.Size(123, 20);
        this.cboJenisGaji.TabIndex = 2;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(17, 55);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(75, 13);
        this.labelControl1.TabIndex = 79;
        this.labelControl1.Text = "Sampai Tahun";
        // 
        // labelControl4
        // 
        this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl4.Location = new System.Drawing.Point(17, 29);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(75, 13);
        this.labelControl4.TabIndex = 78;
        this.labelControl4.Text = "Sampai Bulan";
        // 
        // spnYear
        // 
        this.spnYear.EditValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.spnYear.Location = new System.Drawing.Point(98, 52);
        this.spnYear.Name = "spnYear";
        this.spnYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spnYear.Properties.DisplayFormat.FormatString = "D4";
        this.spnYear.Properties.Mask.EditMask = "D4";
        this.spnYear.Properties.MaxLength = 4;
        this.spnYear.Properties.MaxValue = new decimal(new int[] {
        2100,
        0,
        0,
        0});
        this.spnYear.Properties.MinValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.spnYear.Size = new System.Drawing.Size(57, 20);
        this.spnYear.TabIndex = 1;
        this.spnYear.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.spnYear_Spin);
        // 
        // cboMonth
        // 
        this.cboMonth.Location = new System.Drawing.Point(98, 26);
        this.cboMonth.Name = "cboMonth";
        this.cboMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboMonth.Properties.ValidateOnEnterKey = true;
        this.cboMonth.Size = new System.Drawing.Size(123, 20);
        this.cboMonth.TabIndex = 0;
        this.cboMonth.SelectedIndexChanged += new System.EventHandler(this.cboMonth_SelectedIndexChanged);
        // 
        // imgPrint
        // 
        this.imgPrint.ImageSize = new System.Drawing.Size(32, 32);
        this.imgPrint.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgPrint.ImageStream")));
        this.imgPrint.Images.SetKeyName(0, "Print_normal.png");
        // 
        // reportViewer
        // 
        this.reportViewer.SetEditEnabled(true);
        this.reportViewer.SetActionsEnabled(true);
        this.reportViewer.SetDatabasePath(string.Empty);
        this.reportViewer.SetOwner(string.Empty);
        this.reportViewer.Location = new System.Drawing.Point(453, 20);
        this.reportViewer.Name = "ret";
        this.reportViewer.SetSeparator(StringTable.Get(1114677127));
        this.reportViewer.Size = new System.Drawing.Size(327, 305);
        this.reportViewer.SetSelectedFolder(string.Empty);
        this.reportViewer.SetKind(StringTable.Get(1114673178));
        this.reportViewer.TabIndex = 132;
        this.reportViewer.AddChosenHandler(new System.EventHandler(this.reportViewer_ClickPrinter));
        this.reportViewer.AddOpenedHandler(new System.EventHandler(this.reportViewer_ClickPdf));
        this.reportViewer.AddEditedHandler(new System.EventHandler(this.reportViewer_ClickOk));
        this.reportViewer.AddCancelledHandler(new System.EventHandler(this.reportViewer_Close));
        // 
        // HourlyReportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportViewer);
        this.Controls.Add(this.groupBox1);
        this.Name = "HourlyReportForm";
        this.Text = "Nilai Pendapatan dan BPHTB";
        this.Load += new System.EventHandler(this.HourlyReportForm_Load);
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboJenisGaji.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spnYear.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imgPrint)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private DevExpress.Utils.ImageCollection imgPrint;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.SpinEdit spnYear;
    private DevExpress.XtraEditors.ComboBoxEdit cboMonth;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.ComboBoxEdit cboJenisGaji;
    private ImageListEditor reportViewer;
}
