partial class BalanceDialog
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BalanceDialog));
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.lblExpected = new DevExpress.XtraEditors.LabelControl();
        this.txtExpected = new DevExpress.XtraEditors.TextEdit();
        this.lblCounted = new DevExpress.XtraEditors.LabelControl();
        this.txtCounted = new DevExpress.XtraEditors.TextEdit();
        this.lblDifferences = new DevExpress.XtraEditors.LabelControl();
        this.txtDifferences = new DevExpress.XtraEditors.TextEdit();
        this.xverifiedrsel = new DevExpress.XtraEditors.LabelControl();
        this.ximel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.txtExpected.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCounted.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDifferences.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("suk.Image")));
        this.btnClose.Location = new System.Drawing.Point(240, 165);
        this.btnClose.Name = "suk";
        this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 7;
        this.btnClose.Text = "Close";
        this.btnClose.Click += new System.EventHandler(this.sbnet_Click);
        // 
        // lblExpected
        // 
        this.lblExpected.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblExpected.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblExpected.Location = new System.Drawing.Point(12, 58);
        this.lblExpected.Name = "sul";
        this.lblExpected.Size = new System.Drawing.Size(72, 13);
        this.lblExpected.TabIndex = 1;
        this.lblExpected.Text = "Expected :";
        // 
        // txtExpected
        // 
        this.txtExpected.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.txtExpected.Location = new System.Drawing.Point(90, 55);
        this.txtExpected.Name = "txtExpected";
        this.txtExpected.Properties.Appearance.Options.UseTextOptions = true;
        this.txtExpected.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtExpected.Properties.DisplayFormat.FormatString = "n2";
        this.txtExpected.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtExpected.Properties.EditFormat.FormatString = "n2";
        this.txtExpected.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtExpected.Properties.Mask.EditMask = "n2";
        this.txtExpected.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtExpected.Size = new System.Drawing.Size(234, 20);
        this.txtExpected.TabIndex = 2;
        // 
        // lblCounted
        // 
        this.lblCounted.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCounted.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCounted.Location = new System.Drawing.Point(12, 84);
        this.lblCounted.Name = "sun";
        this.lblCounted.Size = new System.Drawing.Size(72, 13);
        this.lblCounted.TabIndex = 3;
        this.lblCounted.Text = "Counted :";
        // 
        // txtCounted
        // 
        this.txtCounted.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.txtCounted.Location = new System.Drawing.Point(90, 81);
        this.txtCounted.Name = "txtCounted";
        this.txtCounted.Properties.Appearance.Options.UseTextOptions = true;
        this.txtCounted.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtCounted.Properties.DisplayFormat.FormatString = "n2";
        this.txtCounted.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtCounted.Properties.EditFormat.FormatString = "n2";
        this.txtCounted.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtCounted.Properties.Mask.EditMask = "n2";
        this.txtCounted.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtCounted.Size = new System.Drawing.Size(234, 20);
        this.txtCounted.TabIndex = 4;
        // 
        // lblDifferences
        // 
        this.lblDifferences.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDifferences.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDifferences.Location = new System.Drawing.Point(12, 110);
        this.lblDifferences.Name = "sup";
        this.lblDifferences.Size = new System.Drawing.Size(72, 13);
        this.lblDifferences.TabIndex = 5;
        this.lblDifferences.Text = "Differences :";
        // 
        // txtDifferences
        // 
        this.txtDifferences.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.txtDifferences.Location = new System.Drawing.Point(90, 107);
        this.txtDifferences.Name = "txtDifferences";
        this.txtDifferences.Properties.Appearance.Options.UseTextOptions = true;
        this.txtDifferences.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtDifferences.Properties.DisplayFormat.FormatString = "n2";
        this.txtDifferences.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtDifferences.Properties.EditFormat.FormatString = "n2";
        this.txtDifferences.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtDifferences.Properties.Mask.EditMask = "n2";
        this.txtDifferences.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtDifferences.Size = new System.Drawing.Size(234, 20);
        this.txtDifferences.TabIndex = 6;
        // 
        // xverifiedrsel
        // 
        this.xverifiedrsel.Appearance.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
        this.xverifiedrsel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.xverifiedrsel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.xverifiedrsel.Location = new System.Drawing.Point(12, 12);
        this.xverifiedrsel.Name = "xverifiedrsel";
        this.xverifiedrsel.Size = new System.Drawing.Size(312, 28);
        this.xverifiedrsel.TabIndex = 0;
        this.xverifiedrsel.Text = "Yesterday Cashier\'s Totals Verified";
        // 
        // ximel
        // 
        this.ximel.Appearance.ForeColor = System.Drawing.Color.Black;
        this.ximel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.ximel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.ximel.Location = new System.Drawing.Point(12, 133);
        this.ximel.Name = "ximel";
        this.ximel.Size = new System.Drawing.Size(312, 13);
        this.ximel.TabIndex = 8;
        this.ximel.Text = "-";
        // 
        // BalanceDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(337, 201);
        this.Controls.Add(this.ximel);
        this.Controls.Add(this.xverifiedrsel);
        this.Controls.Add(this.lblDifferences);
        this.Controls.Add(this.txtDifferences);
        this.Controls.Add(this.lblCounted);
        this.Controls.Add(this.txtCounted);
        this.Controls.Add(this.lblExpected);
        this.Controls.Add(this.txtExpected);
        this.Controls.Add(this.btnClose);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "prEODCash";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Transaction List By Cashier";
        this.Load += new System.EventHandler(this.Form_Load);
        this.Shown += new System.EventHandler(this.Form_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.txtExpected.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCounted.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDifferences.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.LabelControl lblExpected;
    private DevExpress.XtraEditors.TextEdit txtExpected;
    private DevExpress.XtraEditors.LabelControl lblCounted;
    private DevExpress.XtraEditors.TextEdit txtCounted;
    private DevExpress.XtraEditors.LabelControl lblDifferences;
    private DevExpress.XtraEditors.TextEdit txtDifferences;
    private DevExpress.XtraEditors.LabelControl xverifiedrsel;
    private DevExpress.XtraEditors.LabelControl ximel;
}
