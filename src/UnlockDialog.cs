/*
 * A modal lock/unlock prompt that reports the user's choice as an int: 1 for Unlock, 2 for Cancel,
 * and -1 if the dialog is closed any other way. The Unlock button is enabled only while the check
 * button is checked, and each toggle swaps the check button's icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iResLib.Properties;

public sealed class UnlockDialog : XtraForm
{
    private IContainer components;
    private PictureBox pictureBoxIcon;
    private SimpleButton buttonUnlock;
    private SimpleButton buttonCancel;
    private Label labelTitle;
    private Label labelMessage;
    private CheckButton checkButtonLock;
    /// <summary>
    /// Stays -1 unless a button handler runs before the dialog closes.
    /// </summary>
    private int result = -1;

    public UnlockDialog()
    {
        this.InitializeComponent();
        // Starts disabled to match the unchecked check button; UpdateLockState keeps the two in
        // step afterwards.
        this.buttonUnlock.Enabled = false;
    }

    public int ShowForResult()
    {
        base.ShowDialog();
        return this.result;
    }

    private void UpdateLockState()
    {
        if (this.checkButtonLock.Checked)
        {
            this.buttonUnlock.Enabled = true;
            this.checkButtonLock.Image = Resources.Lock_Unlock_icon;
        }
        else
        {
            this.buttonUnlock.Enabled = false;
            this.checkButtonLock.Image = Resources.Lock_Lock_icon;
        }
    }

    private void OnUnlockClick(object sender, EventArgs e)
    {
        this.result = 1;
        base.Close();
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        this.result = 2;
        base.Close();
    }

    private void OnLockCheckedChanged(object sender, EventArgs e)
    {
        this.UpdateLockState();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout, which also wires the CheckedChanged handler and both Click handlers.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(UnlockDialog));
        this.labelTitle = new Label();
        this.labelMessage = new Label();
        this.checkButtonLock = new CheckButton();
        this.buttonCancel = new SimpleButton();
        this.buttonUnlock = new SimpleButton();
        this.pictureBoxIcon = new PictureBox();
        ((ISupportInitialize)this.pictureBoxIcon).BeginInit();
        this.SuspendLayout();
        // labelTitle
        this.labelTitle.Font = new Font(StringTable.ains(1114677807), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.labelTitle.ForeColor = Color.Red;
        this.labelTitle.Location = new Point(76, 16);
        this.labelTitle.Name = StringTable.ains(1114692573);
        this.labelTitle.Size = new Size(279, 23);
        this.labelTitle.TabIndex = 0;
        this.labelTitle.Text = StringTable.ains(1114966599);
        // labelMessage
        this.labelMessage.Font = new Font(StringTable.ains(1114677807), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.labelMessage.Location = new Point(96, 46);
        this.labelMessage.Name = StringTable.ains(1114692580);
        this.labelMessage.Size = new Size(311, 91);
        this.labelMessage.TabIndex = 0;
        this.labelMessage.Text = StringTable.ains(1114966628);
        // checkButtonLock
        this.checkButtonLock.Image = ((Image)(resources.GetObject(StringTable.ains(1114966677))));
        this.checkButtonLock.ImageLocation = ImageLocation.TopLeft;
        this.checkButtonLock.Location = new Point(150, 162);
        this.checkButtonLock.Name = StringTable.ains(1114966713);
        this.checkButtonLock.Size = new Size(37, 23);
        this.checkButtonLock.TabIndex = 4;
        this.checkButtonLock.CheckedChanged += new EventHandler(this.OnLockCheckedChanged);
        // buttonCancel
        this.buttonCancel.Appearance.Font = new Font(StringTable.ains(1114677807), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.buttonCancel.Appearance.Options.UseFont = true;
        this.buttonCancel.Image = ((Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.buttonCancel.Location = new Point(306, 162);
        this.buttonCancel.Name = StringTable.ains(1114677093);
        this.buttonCancel.Size = new Size(112, 23);
        this.buttonCancel.TabIndex = 2;
        this.buttonCancel.Text = StringTable.ains(1114966711);
        this.buttonCancel.Click += new EventHandler(this.OnCancelClick);
        // buttonUnlock
        this.buttonUnlock.Image = ((Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.buttonUnlock.Location = new Point(12, 162);
        this.buttonUnlock.Name = StringTable.ains(1114676770);
        this.buttonUnlock.Size = new Size(131, 23);
        this.buttonUnlock.TabIndex = 3;
        this.buttonUnlock.Text = StringTable.ains(1114966694);
        this.buttonUnlock.Click += new EventHandler(this.OnUnlockClick);
        // pictureBoxIcon
        this.pictureBoxIcon.BackgroundImage = ((Image)(resources.GetObject(StringTable.ains(1114966857))));
        this.pictureBoxIcon.Location = new Point(12, 12);
        this.pictureBoxIcon.Name = StringTable.ains(1114678124);
        this.pictureBoxIcon.Size = new Size(64, 64);
        this.pictureBoxIcon.TabIndex = 0;
        this.pictureBoxIcon.TabStop = false;
        // UnlockDialog
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(430, 197);
        this.Controls.Add(this.checkButtonLock);
        this.Controls.Add(this.labelMessage);
        this.Controls.Add(this.labelTitle);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.buttonUnlock);
        this.Controls.Add(this.pictureBoxIcon);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = ((Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1114966891);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.ains(1114966801);
        ((ISupportInitialize)this.pictureBoxIcon).EndInit();
        this.ResumeLayout(false);
    }
}
