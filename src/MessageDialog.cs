/*
 * A fixed-size dialog with a bold title, a message line, a detail line, a picture and one OK
 * button, centred on its parent and kept out of the taskbar. The constructors build the controls
 * and can set the title. The YesNoCancel overloads choose the DialogResult that the OK button
 * reports and can also fill the detail text. Clicking OK closes the form.
 */
using DevExpress.XtraEditors;

public sealed class MessageDialog : XtraForm
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl titleLabel;
    private DevExpress.XtraEditors.LabelControl messageLabel;
    private DevExpress.XtraEditors.LabelControl detailLabel;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private System.Windows.Forms.PictureBox pictureBox;

    public MessageDialog()
    {
        this.InitializeComponent();
    }

    /// <summary>The dialog with the title text.</summary>
    public MessageDialog(string title) : this()
    {
        this.titleLabel.Text = title;
    }

    /// <summary>
    /// With true the OK button answers OK, so only closing the window answers Cancel; with false
    /// the OK button answers Cancel too.
    /// </summary>
    public void YesNoCancel(bool accept)
    {
        this.okButton.DialogResult = accept ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
    }

    /// <summary>Shows the text under the title; the OK button answers Cancel.</summary>
    public void YesNoCancel(string detail)
    {
        this.detailLabel.Text = detail;
        this.YesNoCancel(false);
    }

    private void OnShown(object sender, System.EventArgs e)
    {
        this.Refresh();
        ValueConverter.RoundAmount(0u);
    }

    private void OnOkClick(object sender, System.EventArgs e)
    {
        // Close ends a modal ShowDialog; when the button's DialogResult is still None, the caller
        // receives Cancel.
        base.Close();
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so this check is what keeps Dispose from
        // failing on null.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog));
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.messageLabel = new DevExpress.XtraEditors.LabelControl();
        this.detailLabel = new DevExpress.XtraEditors.LabelControl();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.pictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox).BeginInit();
        base.SuspendLayout();
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.titleLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.titleLabel.Location = new System.Drawing.Point(12, 8);
        this.titleLabel.Name = StringTable.ains(1114676483);
        this.titleLabel.Size = new System.Drawing.Size(419, 48);
        this.titleLabel.TabIndex = 4;
        this.titleLabel.Text = StringTable.ains(1114865489);
        this.messageLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.messageLabel.Location = new System.Drawing.Point(12, 52);
        this.messageLabel.Name = StringTable.ains(1114676699);
        this.messageLabel.Size = new System.Drawing.Size(419, 29);
        this.messageLabel.TabIndex = 5;
        this.messageLabel.Text = StringTable.ains(1114865510);
        this.detailLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.detailLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.detailLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.detailLabel.Location = new System.Drawing.Point(27, 87);
        this.detailLabel.Name = StringTable.ains(1114685097);
        this.detailLabel.Size = new System.Drawing.Size(377, 42);
        this.detailLabel.TabIndex = 8;
        this.detailLabel.Text = StringTable.ains(1114865466);
        this.okButton.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.Image = iResLib.Properties.Resources.check_24;
        this.okButton.Location = new System.Drawing.Point(174, 307);
        this.okButton.Name = StringTable.ains(1114865640);
        this.okButton.Size = new System.Drawing.Size(90, 31);
        this.okButton.TabIndex = 10;
        this.okButton.Text = StringTable.ains(1114741803);
        this.okButton.Click += new System.EventHandler(this.OnOkClick);
        this.pictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1114865636));
        this.pictureBox.Location = new System.Drawing.Point(72, 150);
        this.pictureBox.Name = StringTable.ains(1114865559);
        this.pictureBox.Size = new System.Drawing.Size(301, 133);
        this.pictureBox.TabIndex = 0;
        this.pictureBox.TabStop = false;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(443, 353);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.detailLabel);
        base.Controls.Add(this.messageLabel);
        base.Controls.Add(this.titleLabel);
        base.Controls.Add(this.pictureBox);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.ains(1114676726));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.ains(1114865540);
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1114865579);
        base.Shown += new System.EventHandler(this.OnShown);
        ((System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
        base.ResumeLayout(false);
    }
}
