using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

public sealed partial class RecordEditForm7 : XtraForm
{
   System.ComponentModel.IContainer		components = null;
	
	#region Windows Form 設計工具產生的程式碼
   private LabelControl lblName;
   private LabelControl lblCode;
   private CheckEdit chkChange;
   private TextEdit txtName;
   private LabelControl lblLevel;
   private TextEdit txtCode;
   private ComboBoxEdit cmbService;
   private TextEdit txtServiceCount;
   private LabelControl lblServiceCount;
    private SimpleButton btnCancel;
    private SimpleButton btnConfirm;
    private TextEdit txtBillingCode;
    private LabelControl lblBillingCode;
    private LabelControl lblNotice;
   /// <summary>
   /// 為 Dispose() 方法加入清除資源建構式
   /// </summary>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm7));
      this.lblName = new DevExpress.XtraEditors.LabelControl();
      this.lblCode = new DevExpress.XtraEditors.LabelControl();
      this.chkChange = new DevExpress.XtraEditors.CheckEdit();
      this.txtName = new DevExpress.XtraEditors.TextEdit();
      this.lblLevel = new DevExpress.XtraEditors.LabelControl();
      this.txtCode = new DevExpress.XtraEditors.TextEdit();
      this.cmbService = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtServiceCount = new DevExpress.XtraEditors.TextEdit();
      this.lblServiceCount = new DevExpress.XtraEditors.LabelControl();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
      this.txtBillingCode = new DevExpress.XtraEditors.TextEdit();
      this.lblBillingCode = new DevExpress.XtraEditors.LabelControl();
      this.lblNotice = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.chkChange.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbService.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServiceCount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBillingCode.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblName
      // 
      this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblName.Location = new System.Drawing.Point(10, 49);
      this.lblName.Name = StringTable.ains(1114685431);
      this.lblName.Size = new System.Drawing.Size(100, 13);
      this.lblName.TabIndex = 8;
      this.lblName.Text = StringTable.ains(1114701240);
      // 
      // lblCode
      // 
      this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblCode.Location = new System.Drawing.Point(10, 25);
      this.lblCode.Name = StringTable.ains(1114685316);
      this.lblCode.Size = new System.Drawing.Size(100, 13);
      this.lblCode.TabIndex = 7;
      this.lblCode.Text = StringTable.ains(1114636568);
      // 
      // chkChange
      // 
      this.chkChange.Location = new System.Drawing.Point(114, 179);
      this.chkChange.Name = StringTable.ains(1114835673);
      this.chkChange.Properties.Caption = "";
      this.chkChange.Size = new System.Drawing.Size(28, 19);
      this.chkChange.TabIndex = 2;
      this.chkChange.Visible = false;
      this.chkChange.CheckedChanged += new System.EventHandler(this.OnChangeCheckedChanged);
      // 
      // txtName
      // 
      this.txtName.Location = new System.Drawing.Point(116, 48);
      this.txtName.Name = StringTable.ains(1114638543);
      this.txtName.Properties.MaxLength = 99;
      this.txtName.Size = new System.Drawing.Size(179, 20);
      this.txtName.TabIndex = 1;
      // 
      // lblLevel
      // 
      this.lblLevel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblLevel.Location = new System.Drawing.Point(10, 180);
      this.lblLevel.Name = StringTable.ains(1114676483);
      this.lblLevel.Size = new System.Drawing.Size(100, 13);
      this.lblLevel.TabIndex = 9;
      this.lblLevel.Text = StringTable.ains(1114776645);
      this.lblLevel.Visible = false;
      // 
      // txtCode
      // 
      this.txtCode.Location = new System.Drawing.Point(116, 22);
      this.txtCode.Name = StringTable.ains(1114646624);
      this.txtCode.Properties.MaxLength = 49;
      this.txtCode.Size = new System.Drawing.Size(104, 20);
      this.txtCode.TabIndex = 0;
      // 
      // cmbService
      // 
      this.cmbService.Location = new System.Drawing.Point(191, 203);
      this.cmbService.Name = StringTable.ains(1114736638);
      this.cmbService.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cmbService.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cmbService.Size = new System.Drawing.Size(104, 20);
      this.cmbService.TabIndex = 4;
      this.cmbService.Visible = false;
      // 
      // txtServiceCount
      // 
      this.txtServiceCount.EditValue = 0;
      this.txtServiceCount.Location = new System.Drawing.Point(116, 203);
      this.txtServiceCount.Name = StringTable.ains(1114847873);
      this.txtServiceCount.Properties.Appearance.Options.UseTextOptions = true;
      this.txtServiceCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtServiceCount.Properties.DisplayFormat.FormatString = StringTable.ains(1114835393);
      this.txtServiceCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtServiceCount.Properties.EditFormat.FormatString = StringTable.ains(1114835393);
      this.txtServiceCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtServiceCount.Properties.Mask.EditMask = StringTable.ains(1114835393);
      this.txtServiceCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.txtServiceCount.Size = new System.Drawing.Size(69, 20);
      this.txtServiceCount.TabIndex = 3;
      this.txtServiceCount.Visible = false;
      // 
      // lblServiceCount
      // 
      this.lblServiceCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblServiceCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblServiceCount.Location = new System.Drawing.Point(10, 206);
      this.lblServiceCount.Name = StringTable.ains(1114676699);
      this.lblServiceCount.Size = new System.Drawing.Size(100, 13);
      this.lblServiceCount.TabIndex = 10;
      this.lblServiceCount.Text = StringTable.ains(1114847921);
      this.lblServiceCount.Visible = false;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
      this.btnCancel.Location = new System.Drawing.Point(236, 140);
      this.btnCancel.Name = StringTable.ains(1114686969);
      this.btnCancel.Size = new System.Drawing.Size(84, 24);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = StringTable.ains(1114686952);
      this.btnCancel.Click += new System.EventHandler(this.OnCancelClick);
      // 
      // btnConfirm
      // 
      this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
      this.btnConfirm.Location = new System.Drawing.Point(146, 140);
      this.btnConfirm.Name = StringTable.ains(1114676547);
      this.btnConfirm.Size = new System.Drawing.Size(84, 24);
      this.btnConfirm.TabIndex = 5;
      this.btnConfirm.Text = StringTable.ains(1114676595);
      this.btnConfirm.Click += new System.EventHandler(this.OnConfirmClick);
      // 
      // txtBillingCode
      // 
      this.txtBillingCode.Location = new System.Drawing.Point(116, 74);
      this.txtBillingCode.Name = StringTable.ains(1114847906);
      this.txtBillingCode.Properties.MaxLength = 10;
      this.txtBillingCode.Size = new System.Drawing.Size(179, 20);
      this.txtBillingCode.TabIndex = 11;
      // 
      // lblBillingCode
      // 
      this.lblBillingCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblBillingCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblBillingCode.Location = new System.Drawing.Point(10, 77);
      this.lblBillingCode.Name = StringTable.ains(1114684504);
      this.lblBillingCode.Size = new System.Drawing.Size(100, 13);
      this.lblBillingCode.TabIndex = 12;
      this.lblBillingCode.Text = StringTable.ains(1114779772);
      // 
      // lblNotice
      // 
      this.lblNotice.Appearance.ForeColor = System.Drawing.Color.Red;
      this.lblNotice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lblNotice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.lblNotice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblNotice.Location = new System.Drawing.Point(26, 100);
      this.lblNotice.Name = StringTable.ains(1114779833);
      this.lblNotice.Size = new System.Drawing.Size(269, 34);
      this.lblNotice.TabIndex = 24;
      this.lblNotice.Text = StringTable.ains(1114848086);
      // 
      // RecordEditForm7
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(332, 175);
      this.Controls.Add(this.lblNotice);
      this.Controls.Add(this.lblBillingCode);
      this.Controls.Add(this.txtBillingCode);
      this.Controls.Add(this.txtServiceCount);
      this.Controls.Add(this.lblServiceCount);
      this.Controls.Add(this.cmbService);
      this.Controls.Add(this.txtCode);
      this.Controls.Add(this.lblLevel);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.chkChange);
      this.Controls.Add(this.btnConfirm);
      this.Controls.Add(this.lblCode);
      this.Controls.Add(this.lblName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.ains(1114848063);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = StringTable.ains(1114848033);
      this.Load += new System.EventHandler(this.OnFormLoad);
      ((System.ComponentModel.ISupportInitialize)(this.chkChange.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbService.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServiceCount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBillingCode.Properties)).EndInit();
      this.ResumeLayout(false);

   }
	#endregion
}
