/*
 * Shows a title and a read-only message in a fixed-size form centered on screen, with one button
 * that closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

public class InfoDialog : XtraForm
{
    private IContainer components = null;
    private RichTextBox messageTextBox;
    private SimpleButton closeButton;
    private LabelControl titleLabel;
    private PictureBox iconPictureBox;
    private string title = string.Empty;
    private string message = string.Empty;

    public InfoDialog(string titleText, string messageText)
    {
        InitializeComponent();
        // The texts wait in fields until InfoDialog_Load, which puts them into the controls after
        // InitializeComponent has set their placeholder text.
        title = titleText;
        message = messageText;
        ValueConverter.RoundAmount(0);
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InfoDialog_Load(object sender, EventArgs e)
    {
        titleLabel.Text = title;
        // Appends to the empty text set in InitializeComponent.
        messageTextBox.AppendText(message);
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog));
        this.messageTextBox = new System.Windows.Forms.RichTextBox();
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.iconPictureBox = new System.Windows.Forms.PictureBox();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // messageTextBox
        // 
        this.messageTextBox.BackColor = System.Drawing.Color.White;
        this.messageTextBox.Location = new System.Drawing.Point(73, 92);
        this.messageTextBox.Name = StringTable.ains(1114932583);
        this.messageTextBox.ReadOnly = true;
        this.messageTextBox.Size = new System.Drawing.Size(471, 225);
        this.messageTextBox.TabIndex = 0;
        this.messageTextBox.Text = string.Empty;
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.titleLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.titleLabel.Location = new System.Drawing.Point(73, 12);
        this.titleLabel.Name = StringTable.ains(1114637205);
        this.titleLabel.Size = new System.Drawing.Size(471, 48);
        this.titleLabel.TabIndex = 4;
        this.titleLabel.Text = StringTable.ains(1114637205);
        // 
        // iconPictureBox
        // 
        this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114659877))));
        this.iconPictureBox.Location = new System.Drawing.Point(5, 7);
        this.iconPictureBox.Name = StringTable.ains(1114678124);
        this.iconPictureBox.Size = new System.Drawing.Size(67, 66);
        this.iconPictureBox.TabIndex = 5;
        this.iconPictureBox.TabStop = false;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(460, 326);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 30);
        this.closeButton.TabIndex = 3;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // InfoDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(556, 362);
        this.Controls.Add(this.iconPictureBox);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.messageTextBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1114932502);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.ains(1114932540);
        this.Load += new System.EventHandler(this.InfoDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
        this.ResumeLayout(false);

    }
}
