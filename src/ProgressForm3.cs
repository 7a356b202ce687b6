/*
 * A fixed-border dialog with a progress bar and status label, both public, that starts an upgrade
 * download when it loads. It passes its server address, target folder, JSON text and itself to
 * UpgradeDownloader.StartDownload, and exposes the folder and archive name through getters. An
 * ArgumentNullException, WebException or NotSupportedException shows a Retry/Cancel box. Retry
 * starts again, and Cancel enables closing and closes. Every close is refused until
 * SetAllowClose(true) has been called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Net;

public sealed class ProgressForm3 : DevExpress.XtraEditors.XtraForm
{
    private UpgradeDownloader Download_Upgrade;
    /// <summary>
    /// Close gate: while false, FormClosing cancels every close attempt.
    /// </summary>
    private bool ForReset = false;
    private IContainer components = null;
    public ProgressBarControl progressBar;
    public LabelControl statusLabel;
    private string PathPort = string.Empty;
    private string ControlFolder = string.Empty;
    private string CollectionAssembyly = string.Empty;
    private string jsonAssembly = string.Empty;

    /// <summary>
    /// The CenterScreen set after InitializeComponent replaces the CenterParent set inside it.
    /// </summary>
    public ProgressForm3(string serverPort, string CdataFolder, string dataAssembly, string jsonData)
    {
        PathPort = serverPort;
        ControlFolder = CdataFolder;
        CollectionAssembyly = dataAssembly;
        jsonAssembly = jsonData;

        InitializeComponent();

        this.StartPosition = FormStartPosition.CenterScreen;
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
    }
    public void SetProgressValue(int num)
    { 
    
    }

    private void frmDownload_Upgrade_Load(object sender, EventArgs e)
    {
        set_Download_Upgrade();
    }

    /// <summary>
    /// Must be called with true before any Close can succeed, whether from this form or from
    /// outside it.
    /// </summary>
    public void SetAllowClose(bool isClose)
    {
        ForReset = isClose;
    }

    public string GetTargetFolder()
    {
        return ControlFolder;
    }
    public string GetArchiveName()
    {
        return CollectionAssembyly;
    }
    private void set_Download_Upgrade()
    {
        Download_Upgrade = new UpgradeDownloader();
        // StartDownload receives jsonData; dataAssembly is reachable only through GetArchiveName.
        try {
            Download_Upgrade.StartDownload(PathPort, ControlFolder, jsonAssembly, this);
        }
        catch (ArgumentNullException e1) {
            // Display error to inform the user that the app was unable to
            //connect to the server.
            DialogResult result = MessageBox.Show("ไม่สามารถโหลดได้\r\n" + e1.Message, AppInfo.Title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
            // Retry re-enters this method, creating a fresh downloader; each retry adds a stack
            // frame.
            if (result.Equals(DialogResult.Retry))
            {
                //connect again
                set_Download_Upgrade();
            }
            else
            {
                // Close is enabled first, or the FormClosing handler would cancel the Close that
                // follows.
                SetAllowClose(true);
                this.Close();
            }
        }
        catch (WebException vex)
        {
            // Display error to inform the user that the app was unable to
            //connect to the server.
            DialogResult result = MessageBox.Show("ไม่สามารถโหลดได้\r\n" + vex.Message, AppInfo.Title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
            if (result.Equals(DialogResult.Retry))
            {
                //connect again
                set_Download_Upgrade();
            }
            else
            {
                SetAllowClose(true);
                this.Close();
            }
        }
        catch (NotSupportedException wco)
        {
            // Display error to inform the user that the app was unable to
            //connect to the server.
            DialogResult result = MessageBox.Show("ไม่สามารถโหลดได้\r\n" + wco.Message, AppInfo.Title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
            if (result.Equals(DialogResult.Retry))
            {
                //connect again
                set_Download_Upgrade();
            }
            else
            {
                SetAllowClose(true);
                this.Close();
            }
        }
    }
    private void frmDownload_Upgrade_FormClosed(object sender, EventArgs e)
    {
        if (ForReset)
        {
            this.Close();
            return;
        }
    }
    /// <summary>
    /// Applies to user and code-initiated closes alike.
    /// </summary>
    private void frmDownload_Upgrade_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (!ForReset)
        {
            e.Cancel = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Stacks a 452-pixel bar and label in a 476x80 client area; names, icon key and title come
    /// from StringTable lookups. Only the Load and FormClosing handlers are attached here.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressForm3));
        this.progressBar = new ProgressBarControl();
        this.statusLabel = new LabelControl();
        ((ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // progressBar
        // 
        this.progressBar.Location = new Point(12, 12);
        this.progressBar.Name = StringTable.ains(1115320217);
        this.progressBar.Size = new Size(452, 24);
        this.progressBar.TabIndex = 18;
        // 
        // statusLabel
        // 
        this.statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.statusLabel.Location = new Point(12, 42);
        this.statusLabel.Name = StringTable.ains(1115320212);
        this.statusLabel.Size = new Size(452, 24);
        this.statusLabel.TabIndex = 56;
        // 
        // form
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(476, 80);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.progressBar);
        this.Icon = (Icon)resources.GetObject(StringTable.ains(1114676726));
        this.MaximizeBox = false;
        this.MinimumSize = new Size(100, 100);
        this.Name = StringTable.ains(1115320197);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1115320226);
        this.FormClosing += new FormClosingEventHandler(this.frmDownload_Upgrade_FormClosing);
        this.Load += new EventHandler(this.frmDownload_Upgrade_Load);
        ((ISupportInitialize)(this.progressBar.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
