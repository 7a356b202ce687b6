/*
 * A borderless, top-most form centred on screen. On Load it sets its background to the image from
 * ImageResources2.GetThirdBitmap and shows the application's product version in a white label;
 * FinishLoad runs afterwards and does nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

public sealed class SplashForm : Form
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl versionLabel;

    public SplashForm()
    {
        InitializeComponent();
    }

    private void SplashForm_Load(object sender, EventArgs e)
    {
        ShowVersion();
        FinishLoad();
    }

    private void ShowVersion()
    {
        Image img = null;

        img = ImageResources2.GetThirdBitmap();
        // The image covers the grey BackColor set in InitializeComponent wherever the image
        // reaches.
        this.BackgroundImage = img;

        string s = "Version {0}";
        s = string.Format(s, Application.ProductVersion);

        versionLabel.Text = s;
    }

    private void FinishLoad()
    {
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
        this.versionLabel = new DevExpress.XtraEditors.LabelControl();
        this.SuspendLayout();

        this.versionLabel.Appearance.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.versionLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.versionLabel.Location = new Point(12, 54);
        this.versionLabel.Name = "AboutLabelControl";
        this.versionLabel.Size = new Size(5, 16);
        this.versionLabel.TabIndex = 0;
        this.versionLabel.Text = "Version";
                   
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(224, 224, 224);
        this.ClientSize = new Size(528, 269);
        this.Controls.Add(this.versionLabel);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "AboutForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.Load += new EventHandler(this.SplashForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
