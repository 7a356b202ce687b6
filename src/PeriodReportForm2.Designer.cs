using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

partial class PeriodReportForm2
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
        this.grSetting = new System.Windows.Forms.GroupBox();
        this.lblInfo = new DevExpress.XtraEditors.LabelControl();
        this.lblPeriode = new DevExpress.XtraEditors.LabelControl();
        this.dtBulan = new DevExpress.XtraEditors.DateEdit();
        this.bpReset = new DevExpress.XtraEditors.SimpleButton();
        this.bpPreview = new DevExpress.XtraEditors.SimpleButton();
        this.bpTutup = new DevExpress.XtraEditors.SimpleButton();
        this.grSetting.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dtBulan.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtBulan.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // grSetting
        // 
        this.grSetting.Controls.Add(this.lblInfo);
        this.grSetting.Controls.Add(this.lblPeriode);
        this.grSetting.Controls.Add(this.dtBulan);
        this.grSetting.Location = new System.Drawing.Point(12, 13);
        this.grSetting.Name = "grSetting";
        this.grSetting.Size = new System.Drawing.Size(447, 158);
        this.grSetting.TabIndex = 74;
        this.grSetting.TabStop = false;
        // 
        // lblInfo
        // 
        this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblInfo.Location = new System.Drawing.Point(96, 62);
        this.lblInfo.Name = "lblInfo";
        this.lblInfo.Size = new System.Drawing.Size(343, 13);
        this.lblInfo.TabIndex = 87;
        this.lblInfo.Text = "infoPeriode";
        // 
        // lblPeriode
        // 
        this.lblPeriode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPeriode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPeriode.Location = new System.Drawing.Point(15, 39);
        this.lblPeriode.Name = "lblPeriode";
        this.lblPeriode.Size = new System.Drawing.Size(75, 13);
        this.lblPeriode.TabIndex = 63;
        this.lblPeriode.Text = "Periode Cetak";
        // 
        // dtBulan
        // 
        this.dtBulan.EditValue = null;
        this.dtBulan.Location = new System.Drawing.Point(96, 36);
        this.dtBulan.Name = "dtBulan";
        this.dtBulan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtBulan.Properties.ValidateOnEnterKey = true;
        this.dtBulan.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtBulan.Size = new System.Drawing.Size(123, 20);
        this.dtBulan.TabIndex = 2;
        this.dtBulan.EditValueChanged += new System.EventHandler(this.dtBulan_EditValueChanged);
        // 
        // bpReset
        // 
        this.bpReset.Image = iResLib.Properties.Resources.edit_16;
        this.bpReset.Location = new System.Drawing.Point(476, 49);
        this.bpReset.Name = "bpReset";
        this.bpReset.Size = new System.Drawing.Size(84, 24);
        this.bpReset.TabIndex = 73;
        this.bpReset.Text = "Re&set";
        this.bpReset.Click += new System.EventHandler(this.bpReset_Click);
        // 
        // bpPreview
        // 
        this.bpPreview.Image = iResLib.Properties.Resources.printer;
        this.bpPreview.Location = new System.Drawing.Point(476, 20);
        this.bpPreview.Name = "bpPreview";
        this.bpPreview.Size = new System.Drawing.Size(84, 24);
        this.bpPreview.TabIndex = 4;
        this.bpPreview.Text = "&Preview";
        this.bpPreview.Click += new System.EventHandler(this.bpPreview_Click);
        // 
        // bpTutup
        // 
        this.bpTutup.Image = iResLib.Properties.Resources.Tutup_16;
        this.bpTutup.Location = new System.Drawing.Point(476, 147);
        this.bpTutup.Name = "bpTutup";
        this.bpTutup.Size = new System.Drawing.Size(84, 24);
        this.bpTutup.TabIndex = 1;
        this.bpTutup.Text = "&Tutup";
        this.bpTutup.Click += new System.EventHandler(this.bpTutup_Click);
        // 
        // UcLRSetting
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(582, 203);
        this.Controls.Add(this.grSetting);
        this.Controls.Add(this.bpReset);
        this.Controls.Add(this.bpPreview);
        this.Controls.Add(this.bpTutup);
        this.Name = "UcLRSetting";
        this.Text = "Laporan Laba Rugi";
        this.Load += new System.EventHandler(this.UcLRSetting_Load);
        this.grSetting.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dtBulan.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtBulan.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton bpTutup;
    private DevExpress.XtraEditors.SimpleButton bpPreview;
    private DataSet reportData = new DataSet("ds");
    private string fileXML = string.Empty;
    private string title = string.Empty;
    private DevExpress.XtraEditors.SimpleButton bpReset;
    private System.Windows.Forms.GroupBox grSetting;
    private DateEdit dtBulan;
    private LabelControl lblInfo;
    private LabelControl lblPeriode;

}
