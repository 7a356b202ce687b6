using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iResLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Resources;

partial class LockConfirmDialog2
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockConfirmDialog2));
        this.titleLabel = new System.Windows.Forms.Label();
        this.messageLabel = new System.Windows.Forms.Label();
        this.lockButton = new DevExpress.XtraEditors.CheckButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
        this.pictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
        base.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.ForeColor = System.Drawing.Color.Red;
        this.titleLabel.Location = new System.Drawing.Point(76, 16);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(279, 23);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = "Wew, di jangan dibuka...";
        // 
        // messageLabel
        // 
        this.messageLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.messageLabel.Location = new System.Drawing.Point(96, 46);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new System.Drawing.Size(311, 91);
        this.messageLabel.TabIndex = 0;
        this.messageLabel.Text = "Untuk pemeliharaan [copy dan backup] database perlu password. ";
        // 
        // lockButton
        // 
        this.lockButton.Image = iResLib.Properties.Resources.Lock_Lock_icon;
        this.lockButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
        this.lockButton.Location = new System.Drawing.Point(150, 162);
        this.lockButton.Name = "lockButton";
        this.lockButton.Size = new System.Drawing.Size(37, 23);
        this.lockButton.TabIndex = 4;
        this.lockButton.CheckedChanged += new System.EventHandler(this.OnLockCheckedChanged);
        // 
        // closeButton
        // 
        this.closeButton.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.closeButton.Appearance.Options.UseFont = true;
        this.closeButton.Image = iResLib.Properties.Resources.Tutup_16;
        this.closeButton.Location = new System.Drawing.Point(306, 162);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(112, 23);
        this.closeButton.TabIndex = 2;
        this.closeButton.Text = "Cancel";
        this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
        // 
        // confirmButton
        // 
        this.confirmButton.Image = iResLib.Properties.Resources.delete;
        this.confirmButton.Location = new System.Drawing.Point(12, 162);
        this.confirmButton.Name = "confirmButton";
        this.confirmButton.Size = new System.Drawing.Size(131, 23);
        this.confirmButton.TabIndex = 3;
        this.confirmButton.Text = "Baik, saya mengerti";
        this.confirmButton.Click += new System.EventHandler(this.OnConfirmClick);
        // 
        // pictureBox
        // 
        this.pictureBox.BackgroundImage = iResLib.Properties.Resources.informasi_64;
        this.pictureBox.Location = new System.Drawing.Point(12, 12);
        this.pictureBox.Name = "pictureBox";
        this.pictureBox.Size = new System.Drawing.Size(64, 64);
        this.pictureBox.TabIndex = 0;
        this.pictureBox.TabStop = false;
        // 
        // LockConfirmDialog2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(430, 197);
        this.Controls.Add(this.lockButton);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.confirmButton);
        this.Controls.Add(this.pictureBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LockConfirmDialog2";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Tanya Password";
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
        base.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.PictureBox pictureBox;
    private DevExpress.XtraEditors.SimpleButton confirmButton;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label messageLabel;
    private DevExpress.XtraEditors.CheckButton lockButton;
}
