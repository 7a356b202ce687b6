/*
 * A fixed-size dialog with a title, a progress bar, a status line and two buttons, each visible
 * part set from outside through the Set methods. The close button starts disabled and the action
 * button hidden, so a caller must enable them before either button can be used.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;
using System.Drawing;

public sealed class ProgressForm2 : XtraForm
{
    private string targetPath = string.Empty;

    private bool shown;

    private bool allowClose;

    private System.ComponentModel.IContainer components;

    private ProgressBarControl progressBar;

    private LabelControl titleLabel;

    private SimpleButton closeButton;

    private SimpleButton actionButton;

    private LabelControl statusLabel;

    public ProgressForm2()
    {
        InitializeComponent();
        progressBar.EditValue = 0;
    }

    public void SetProgressValue(int value)
    {
        progressBar.EditValue = value;
    }

    public void SetProgressMaximum(int value)
    {
        progressBar.Properties.Maximum = value;
    }

    public void SetAllowClose(bool value)
    {
        allowClose = value;
    }

    public void SetTitle(string value)
    {
        titleLabel.Text = value;
    }

    public void SetStatus(string value)
    {
        statusLabel.Text = value;
    }

    public void SetStatusColor(Color value)
    {
        statusLabel.Appearance.ForeColor = value;
    }

    /// <summary>
    /// Stores the path that the action button later passes to ValueConverter.OpenPath; nothing
    /// opens it until that click.
    /// </summary>
    public void SetTargetPath(string value)
    {
        targetPath = value;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    public void SetCloseEnabled(bool value)
    {
        closeButton.Enabled = value;
    }

    /// <summary>
    /// Sets Enabled and Visible to the same value, so after this call the button is either shown
    /// and clickable or hidden and inert.
    /// </summary>
    public void SetActionVisible(bool value)
    {
        actionButton.Enabled = value;
        actionButton.Visible = value;
    }

    public void Placeholder()
    {
    }

    private void ProgressForm2_Shown(object sender, EventArgs e)
    {
        shown = true;
    }

    private void ActionButton_Click(object sender, EventArgs e)
    {
        ValueConverter.OpenPath(targetPath);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm2));
        progressBar = new ProgressBarControl();
        titleLabel = new LabelControl();
        closeButton = new SimpleButton();
        actionButton = new SimpleButton();
        statusLabel = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)progressBar.Properties).BeginInit();
        SuspendLayout();

        progressBar.Location = new Point(12, 61);
        progressBar.Name = StringTable.Get(1114820467);
        progressBar.Size = new Size(405, 26);
        progressBar.TabIndex = 0;

        titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        titleLabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
        titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
        titleLabel.Location = new Point(12, 21);
        titleLabel.Name = StringTable.Get(1114820463);
        titleLabel.Size = new Size(405, 13);
        titleLabel.TabIndex = 1;
        titleLabel.Text = StringTable.Get(1114820381);

        closeButton.Enabled = false;
        closeButton.Location = new Point(312, 139);
        closeButton.Name = StringTable.Get(1114686969);
        closeButton.Size = new Size(105, 30);
        closeButton.TabIndex = 2;
        closeButton.Text = StringTable.Get(1114686952);
        closeButton.Click += new EventHandler(CloseButton_Click);

        actionButton.Location = new Point(12, 139);
        actionButton.Name = StringTable.Get(1114820352);
        actionButton.Size = new Size(105, 30);
        actionButton.TabIndex = 3;
        actionButton.Text = StringTable.Get(1114820413);
        actionButton.Visible = false;
        actionButton.Click += new EventHandler(ActionButton_Click);

        statusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        statusLabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
        statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        statusLabel.Location = new Point(12, 95);
        statusLabel.Name = StringTable.Get(1114662640);
        statusLabel.Size = new Size(405, 30);
        statusLabel.TabIndex = 4;
        statusLabel.Text = StringTable.Get(1114678098);

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(429, 181);
        Controls.Add(statusLabel);
        Controls.Add(actionButton);
        Controls.Add(closeButton);
        Controls.Add(titleLabel);
        Controls.Add(progressBar);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1114820398);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(1114820565);
        Shown += new EventHandler(ProgressForm2_Shown);
        ((System.ComponentModel.ISupportInitialize)progressBar.Properties).EndInit();
        ResumeLayout(false);
    }
}
