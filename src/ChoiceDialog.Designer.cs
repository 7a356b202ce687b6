using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iResLib;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Resources;

partial class ChoiceDialog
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceDialog));
        this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.noteButton = new DevExpress.XtraEditors.SimpleButton();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
        base.SuspendLayout();
        // 
        // radioGroup
        // 
        this.radioGroup.EditValue = false;
        this.radioGroup.Location = new System.Drawing.Point(13, 13);
        this.radioGroup.Name = "radioGroup";
        this.radioGroup.Size = new System.Drawing.Size(204, 71);
        this.radioGroup.TabIndex = 0;
        this.radioGroup.SelectedIndexChanged += new System.EventHandler(this.OnRadioGroupSelectedIndexChanged);
        // 
        // noteButton
        // 
        this.noteButton.Image = ((System.Drawing.Image)(resources.GetObject("noteButton.Image")));
        this.noteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
        this.noteButton.Location = new System.Drawing.Point(12, 90);
        this.noteButton.Name = "noteButton";
        this.noteButton.Size = new System.Drawing.Size(30, 30);
        this.noteButton.TabIndex = 1;
        this.noteButton.TabStop = false;
        this.noteButton.Click += new System.EventHandler(this.OnNoteButtonClick);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.Image")));
        this.cancelButton.Location = new System.Drawing.Point(143, 90);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cancelButton.Size = new System.Drawing.Size(74, 30);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = StringTable.ains(1114684971);
        this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
        // 
        // okButton
        // 
        this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("okButton.Image")));
        this.okButton.Location = new System.Drawing.Point(63, 90);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(74, 30);
        this.okButton.TabIndex = 2;
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.OnOkClick);
        // 
        // ChoiceDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(229, 124);
        this.Controls.Add(this.noteButton);
        this.Controls.Add(this.radioGroup);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ChoiceDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Ganti & Hapus Obyek Gambar";
        this.Load += new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).EndInit();
        base.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private DevExpress.XtraEditors.RadioGroup radioGroup;
    private DevExpress.XtraEditors.SimpleButton noteButton;
}
