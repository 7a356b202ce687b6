partial class ReportForm26
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm26));
        this.txtTo = new DevExpress.XtraEditors.TextEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.cmbBy = new DevExpress.XtraEditors.ComboBoxEdit();
        this.grpSetting = new System.Windows.Forms.GroupBox();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.cbChain = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.sbChainTo = new DevExpress.XtraEditors.SimpleButton();
        this.cbItemCode = new DevExpress.XtraEditors.LookUpEdit();
        this.cmbItemCode = new DevExpress.XtraEditors.LookUpEdit();
        this.sbChainFr = new DevExpress.XtraEditors.SimpleButton();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.sbTo = new DevExpress.XtraEditors.SimpleButton();
        this.txtChainTo = new DevExpress.XtraEditors.TextEdit();
        this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
        this.dtTo = new DevExpress.XtraEditors.DateEdit();
        this.dtFrom = new DevExpress.XtraEditors.DateEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
        this.imageListEditor = new ImageListEditor();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.sbFrom = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.txtTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbBy.Properties)).BeginInit();
        this.grpSetting.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbChain.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbItemCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbItemCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtChainTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        this.SuspendLayout();
        // 
        // sbFrom
        // 
        this.sbFrom.Image = ((System.Drawing.Image)(resources.GetObject("sbFrom.Image")));
        this.sbFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.sbFrom.Location = new System.Drawing.Point(206, 73);
        this.sbFrom.Name = "sbFrom";
        this.sbFrom.Size = new System.Drawing.Size(26, 23);
        this.sbFrom.TabIndex = 12;
        this.sbFrom.Click += new System.EventHandler(this.sbFrom_Click);
        // 
        // txtTo
        // 
        this.txtTo.Location = new System.Drawing.Point(271, 49);
        this.txtTo.Name = "txtTo";
        this.txtTo.Size = new System.Drawing.Size(123, 20);
        this.txtTo.TabIndex = 8;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(7, 103);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(70, 13);
        this.labelControl1.TabIndex = 16;
        this.labelControl1.Text = "Item Code :";
        // 
        // cmbBy
        // 
        this.cmbBy.Location = new System.Drawing.Point(80, 100);
        this.cmbBy.Name = "cmbBy";
        this.cmbBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbBy.Size = new System.Drawing.Size(123, 20);
        this.cmbBy.TabIndex = 17;
        // 
        // grpSetting
        // 
        this.grpSetting.Controls.Add(this.labelControl5);
        this.grpSetting.Controls.Add(this.cbChain);
        this.grpSetting.Controls.Add(this.labelControl4);
        this.grpSetting.Controls.Add(this.sbChainTo);
        this.grpSetting.Controls.Add(this.cbItemCode);
        this.grpSetting.Controls.Add(this.sbFrom);
        this.grpSetting.Controls.Add(this.cmbItemCode);
        this.grpSetting.Controls.Add(this.sbChainFr);
        this.grpSetting.Controls.Add(this.labelControl3);
        this.grpSetting.Controls.Add(this.txtTo);
        this.grpSetting.Controls.Add(this.sbTo);
        this.grpSetting.Controls.Add(this.txtChainTo);
        this.grpSetting.Controls.Add(this.labelControl8);
        this.grpSetting.Controls.Add(this.labelControl7);
        this.grpSetting.Controls.Add(this.dtTo);
        this.grpSetting.Controls.Add(this.dtFrom);
        this.grpSetting.Controls.Add(this.labelControl2);
        this.grpSetting.Controls.Add(this.labelControl9);
        this.grpSetting.Controls.Add(this.labelControl1);
        this.grpSetting.Controls.Add(this.cmbBy);
        this.grpSetting.Location = new System.Drawing.Point(12, 13);
        this.grpSetting.Name = "grpSetting";
        this.grpSetting.Size = new System.Drawing.Size(435, 313);
        this.grpSetting.TabIndex = 0;
        this.grpSetting.TabStop = false;
        // 
        // labelControl5
        // 
        this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl5.Location = new System.Drawing.Point(7, 129);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(70, 13);
        this.labelControl5.TabIndex = 18;
        this.labelControl5.Text = "Chain Code :";
        // 
        // cbChain
        // 
        this.cbChain.Location = new System.Drawing.Point(80, 126);
        this.cbChain.Name = "cbChain";
        this.cbChain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbChain.Size = new System.Drawing.Size(123, 20);
        this.cbChain.TabIndex = 19;
        // 
        // labelControl4
        // 
        this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl4.Location = new System.Drawing.Point(234, 77);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(34, 13);
        this.labelControl4.TabIndex = 13;
        this.labelControl4.Text = "To (&2) :";
        // 
        // sbChainTo
        // 
        this.sbChainTo.Image = ((System.Drawing.Image)(resources.GetObject("sbChainTo.Image")));
        this.sbChainTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.sbChainTo.Location = new System.Drawing.Point(397, 73);
        this.sbChainTo.Name = "sbChainTo";
        this.sbChainTo.Size = new System.Drawing.Size(26, 23);
        this.sbChainTo.TabIndex = 15;
        this.sbChainTo.Click += new System.EventHandler(this.sbChainTo_Click);
        // 
        // cbItemCode
        // 
        this.cbItemCode.Location = new System.Drawing.Point(271, 74);
        this.cbItemCode.Name = "cbItemCode";
        this.cbItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbItemCode.Properties.NullText = "";
        this.cbItemCode.Size = new System.Drawing.Size(123, 20);
        this.cbItemCode.TabIndex = 14;
        // 
        // cmbItemCode
        // 
        this.cmbItemCode.Location = new System.Drawing.Point(80, 74);
        this.cmbItemCode.Name = "cmbItemCode";
        this.cmbItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbItemCode.Properties.NullText = "";
        this.cmbItemCode.Size = new System.Drawing.Size(123, 20);
        this.cmbItemCode.TabIndex = 11;
        this.cmbItemCode.EditValueChanged += new System.EventHandler(this.cmbItemCode_EditValueChanged);
        // 
        // sbChainFr
        // 
        this.sbChainFr.Image = ((System.Drawing.Image)(resources.GetObject("sbChainFr.Image")));
        this.sbChainFr.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.sbChainFr.Location = new System.Drawing.Point(397, 48);
        this.sbChainFr.Name = "sbChainFr";
        this.sbChainFr.Size = new System.Drawing.Size(26, 23);
        this.sbChainFr.TabIndex = 9;
        this.sbChainFr.Click += new System.EventHandler(this.sbChainFr_Click);
        // 
        // labelControl3
        // 
        this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl3.Location = new System.Drawing.Point(234, 52);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(34, 13);
        this.labelControl3.TabIndex = 7;
        this.labelControl3.Text = "To (&2) :";
        // 
        // sbTo
        // 
        this.sbTo.Image = ((System.Drawing.Image)(resources.GetObject("sbTo.Image")));
        this.sbTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.sbTo.Location = new System.Drawing.Point(206, 48);
        this.sbTo.Name = "sbTo";
        this.sbTo.Size = new System.Drawing.Size(26, 23);
        this.sbTo.TabIndex = 6;
        this.sbTo.Click += new System.EventHandler(this.sbTo_Click);
        // 
        // txtChainTo
        // 
        this.txtChainTo.Location = new System.Drawing.Point(80, 49);
        this.txtChainTo.Name = "txtChainTo";
        this.txtChainTo.Size = new System.Drawing.Size(123, 20);
        this.txtChainTo.TabIndex = 5;
        this.txtChainTo.EditValueChanged += new System.EventHandler(this.txtChainTo_EditValueChanged);
        // 
        // labelControl8
        // 
        this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl8.Location = new System.Drawing.Point(7, 52);
        this.labelControl8.Name = "labelControl8";
        this.labelControl8.Size = new System.Drawing.Size(70, 13);
        this.labelControl8.TabIndex = 4;
        this.labelControl8.Text = "Chain From :";
        // 
        // labelControl7
        // 
        this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl7.Location = new System.Drawing.Point(7, 78);
        this.labelControl7.Name = "labelControl7";
        this.labelControl7.Size = new System.Drawing.Size(70, 13);
        this.labelControl7.TabIndex = 10;
        this.labelControl7.Text = "Item From :";
        // 
        // dtTo
        // 
        this.dtTo.EditValue = null;
        this.dtTo.Location = new System.Drawing.Point(271, 24);
        this.dtTo.Name = "dtTo";
        this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtTo.Properties.ValidateOnEnterKey = true;
        this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtTo.Size = new System.Drawing.Size(123, 20);
        this.dtTo.TabIndex = 3;
        // 
        // dtFrom
        // 
        this.dtFrom.EditValue = null;
        this.dtFrom.Location = new System.Drawing.Point(80, 24);
        this.dtFrom.Name = "dtFrom";
        this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtFrom.Properties.ValidateOnEnterKey = true;
        this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtFrom.Size = new System.Drawing.Size(123, 20);
        this.dtFrom.TabIndex = 1;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(7, 27);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(70, 13);
        this.labelControl2.TabIndex = 0;
        this.labelControl2.Text = "Period From :";
        // 
        // labelControl9
        // 
        this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl9.Location = new System.Drawing.Point(234, 27);
        this.labelControl9.Name = "labelControl9";
        this.labelControl9.Size = new System.Drawing.Size(34, 13);
        this.labelControl9.TabIndex = 2;
        this.labelControl9.Text = "To (&2) :";
        // 
        // pnl
        // 
        this.imageListEditor.SetEditEnabled(true);
        this.imageListEditor.SetActionsEnabled(true);
        this.imageListEditor.SetDatabasePath("");
        this.imageListEditor.SetOwner("");
        this.imageListEditor.Location = new System.Drawing.Point(453, 20);
        this.imageListEditor.Name = "pnl";
        this.imageListEditor.SetSeparator(StringTable.ains(1114677127));
        this.imageListEditor.Size = new System.Drawing.Size(414, 306);
        this.imageListEditor.SetSelectedFolder("");
        this.imageListEditor.SetKind(StringTable.ains(1114673178));
        this.imageListEditor.TabIndex = 1;
        this.imageListEditor.AddChosenHandler(new System.EventHandler(this.pnl_PreviewRequested));
        this.imageListEditor.AddOpenedHandler(new System.EventHandler(this.pnl_PrintRequested));
        this.imageListEditor.AddEditedHandler(new System.EventHandler(this.pnl_ShowRequested));
        this.imageListEditor.AddCancelledHandler(new System.EventHandler(this.pnl_CloseRequested));
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection1.Images.SetKeyName(0, "1379290812_Cancel.png");
        // 
        // ReportForm26
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(988, 351);
        this.Controls.Add(this.imageListEditor);
        this.Controls.Add(this.grpSetting);
        this.Name = "ReportForm26";
        this.Text = "Monitoring";
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbBy.Properties)).EndInit();
        this.grpSetting.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cbChain.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbItemCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbItemCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtChainTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.ComboBoxEdit cmbBy;
    private System.Windows.Forms.GroupBox grpSetting;
    private DevExpress.XtraEditors.DateEdit dtTo;
    private DevExpress.XtraEditors.DateEdit dtFrom;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.SimpleButton sbFrom;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.TextEdit txtTo;
    private DevExpress.XtraEditors.SimpleButton sbChainTo;
    private DevExpress.XtraEditors.SimpleButton sbChainFr;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.SimpleButton sbTo;
    private DevExpress.XtraEditors.TextEdit txtChainTo;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LookUpEdit cbItemCode;
    private DevExpress.XtraEditors.LookUpEdit cmbItemCode;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.ComboBoxEdit cbChain;
    private ImageListEditor imageListEditor;
    private DevExpress.Utils.ImageCollection imageCollection1;
}
