/*
 * Shows a dialog that, when simpleButton1 is clicked, runs ComponentChecker's checks on a worker
 * thread while a marquee bar animates and closing is blocked. SendProcess reaches the controls
 * through Invoke: it clears the labels, runs the checks, resets the controls and then writes the
 * result code and text into the two labels. Five exception types are caught; each adds its message
 * to the result list and resets the controls. The nested state classes carry the values each
 * callback needs, because UiCallback takes no arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Schema;

public sealed partial class ProgressDialog : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// When true, the form may close even during a run. The click clears it and ResetControls sets
    /// it again.
    /// </summary>
    private bool StopProcess = false;
    /// <summary>
    /// True from the click until ResetControls; together with StopProcess it decides whether
    /// FormClosing cancels.
    /// </summary>
    private bool isRunning;
    /**
     * 在 Windows 表单设计器中使用。请勿修改。
     */
    private System.ComponentModel.IContainer components = null;
    public DevExpress.XtraEditors.SimpleButton okButton;
    public DevExpress.XtraEditors.LabelControl titleLabel;
    public DevExpress.XtraEditors.LabelControl detailLabel;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.MarqueeProgressBarControl MarqueeProgressBarControl1;
    public DevExpress.XtraEditors.ListBoxControl resultList;
    /// <summary>
    /// Written by RunChecks on the worker thread and read by ShowResult on the UI thread after
    /// FinishProcess.
    /// </summary>
    private string resultText = string.Empty;

    public ProgressDialog()
    {
        InitializeComponent();
        this.BringToFront();
        // The bar stays still until a run starts.
        MarqueeProgressBarControl1.Properties.Stopped = true;
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    public void SetCloseAllowed(bool pStop)
    {
        StopProcess = pStop;
    }

    public void SetBusy(bool pRunning)
    {
        isRunning = pRunning;
    }

    public bool IsBusy()
    {
        return isRunning;
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        // In the restricted state the list is cleared and one status line is shown, and no run
        // starts, so the busy and close flags keep their values.
        if (AppState2.und == AppState2.AppStateKind.Restricted)
        {
            this.resultList.Items.Clear();
            this.ShowStatus(StringTable.ains(1115506415));
            return;
        }

        this.resultList.Items.Clear();
        // Refresh paints the emptied list before the worker starts adding lines.
        this.Refresh();

        SetBusy(true);
        SetCloseAllowed(false);

        // Disabling the button keeps a second run from starting until ResetControls enables it
        // again.
        simpleButton1.Enabled = false;
        MarqueeProgressBarControl1.Properties.Stopped = false;

        // A new Thread is a foreground thread by default, and FormClosing keeps the form open
        // while it runs.
        Thread UThread = new Thread(new ThreadStart(SendProcess));
        UThread.Start();
    }

    private delegate void UiCallback();

    /// <summary>
    /// Can be called from the worker thread: Invoke runs AddStatusLine on the UI thread and waits
    /// until it finishes. The message travels in a StatusState because UiCallback takes no
    /// arguments.
    /// </summary>
    public void ShowStatus(string pStrErr)
    {
        StatusState statusState = new StatusState();
        statusState.owner = this;
        statusState.message = pStrErr;

        base.Invoke(new UiCallback(statusState.AddStatusLine));
    }

    private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Cancels only while a run is active and closing has not been allowed; ResetControls lifts
        // both conditions.
        if (isRunning == true && StopProcess == false)
        {
            e.Cancel = true;
        }
    }

    private void SendProcess()
    {
        WorkerState workerState = new WorkerState();
        workerState.form = this;
        workerState.resultCode = 0;

        try
        {
            // Each UI step goes through Invoke because this method runs on the worker thread.
            base.Invoke(new UiCallback(workerState.PrepareRun));

            ComponentChecker checker = new ComponentChecker(this);
            // The text goes straight into the form's field, so ShowResult can read it through
            // workerState.form.
            checker.RunChecks(out workerState.resultCode, out resultText);

            // Controls are reset before the result is shown, so the button can be used again by
            // the time the labels change.
            FinishProcess();

            base.Invoke(new UiCallback(workerState.ShowResult));
        }
        catch (PingException ex)
        {
            PingErrorState pingState = new PingErrorState();
            pingState.state = workerState;
            pingState.pingError = ex;
            base.Invoke(new UiCallback(pingState.ShowError));
        }
        catch (FormatException ex)
        {
            FormatErrorState formatState = new FormatErrorState();
            formatState.state = workerState;
            formatState.formatError = ex;
            base.Invoke(new UiCallback(formatState.ShowError));
        }
        catch (XmlSchemaException ex)
        {
            XmlErrorState xmlState = new XmlErrorState();
            xmlState.state = workerState;
            xmlState.xmlError = ex;
            base.Invoke(new UiCallback(xmlState.ShowError));
        }
        catch (ArgumentNullException ex)
        {
            ArgumentErrorState argumentState = new ArgumentErrorState();
            argumentState.state = workerState;
            argumentState.argumentError = ex;
            base.Invoke(new UiCallback(argumentState.ShowError));
        }
        catch (WebException ex)
        {
            WebErrorState webState = new WebErrorState();
            webState.state = workerState;
            webState.webError = ex;
            base.Invoke(new UiCallback(webState.end));
        }
    }

    private void FinishProcess()
    {
        base.Invoke(new UiCallback(ResetControls));
    }

    /// <summary>
    /// Runs on the UI thread and undoes what the click set, so the form can close and a new run can
    /// start.
    /// </summary>
    private void ResetControls()
    {
        MarqueeProgressBarControl1.Properties.Stopped = true;
        simpleButton1.Enabled = true;
        SetBusy(false);
        SetCloseAllowed(true);
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the designer's component container before the base form disposes.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.detailLabel = new DevExpress.XtraEditors.LabelControl();
        this.MarqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
        this.resultList = new DevExpress.XtraEditors.ListBoxControl();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.MarqueeProgressBarControl1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resultList)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.Location = new System.Drawing.Point(13, 12);
        this.titleLabel.Name = StringTable.ains(1114676483);
        this.titleLabel.Size = new System.Drawing.Size(0, 13);
        this.titleLabel.TabIndex = 4;
        // 
        // detailLabel
        // 
        this.detailLabel.Location = new System.Drawing.Point(13, 31);
        this.detailLabel.Name = StringTable.ains(1114676699);
        this.detailLabel.Size = new System.Drawing.Size(0, 13);
        this.detailLabel.TabIndex = 6;
        // 
        // MarqueeProgressBarControl1
        // 
        this.MarqueeProgressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.MarqueeProgressBarControl1.EditValue = 0;
        this.MarqueeProgressBarControl1.Location = new System.Drawing.Point(13, 45);
        this.MarqueeProgressBarControl1.Name = StringTable.ains(1115506604);
        this.MarqueeProgressBarControl1.Size = new System.Drawing.Size(493, 18);
        this.MarqueeProgressBarControl1.TabIndex = 12;
        // 
        // resultList
        // 
        this.resultList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.resultList.Appearance.Options.UseTextOptions = true;
        this.resultList.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.resultList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.resultList.Location = new System.Drawing.Point(13, 137);
        this.resultList.Name = StringTable.ains(1115359810);
        this.resultList.Size = new System.Drawing.Size(494, 83);
        this.resultList.TabIndex = 13;
        // 
        // simpleButton1
        // 
        this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.simpleButton1.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.simpleButton1.Appearance.Options.UseFont = true;
        this.simpleButton1.Image = iResLib.Properties.Resources.setting;
        this.simpleButton1.Location = new System.Drawing.Point(212, 77);
        this.simpleButton1.Name = StringTable.ains(1114642899);
        this.simpleButton1.Size = new System.Drawing.Size(95, 32);
        this.simpleButton1.TabIndex = 11;
        this.simpleButton1.Text = StringTable.ains(1114660336);
        this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.Image = iResLib.Properties.Resources.check_16;
        this.okButton.Location = new System.Drawing.Point(412, 226);
        this.okButton.Name = StringTable.ains(1114865640);
        this.okButton.Size = new System.Drawing.Size(95, 30);
        this.okButton.TabIndex = 5;
        this.okButton.Text = StringTable.ains(1114741803);
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // ProgressDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(518, 260);
        this.Controls.Add(this.resultList);
        this.Controls.Add(this.MarqueeProgressBarControl1);
        this.Controls.Add(this.simpleButton1);
        this.Controls.Add(this.detailLabel);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.titleLabel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(534, 237);
        this.Name = StringTable.ains(1115505754);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.ains(1115505742);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.MarqueeProgressBarControl1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resultList)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private sealed partial class XmlErrorState
    {
        public XmlSchemaException xmlError;
        public WorkerState state;

        // Shows the schema error in the result list and gives the controls back to the user.
        public void ShowError()
        {
            state.form.resultList.Items.Add(xmlError.Message);
            state.form.ResetControls();
        }
    }

    private sealed partial class PingErrorState
    {
        public PingException pingError;
        public WorkerState state;

        // Shows the ping error in the result list and gives the controls back to the user.
        public void ShowError()
        {
            state.form.resultList.Items.Add(pingError.Message);
            state.form.ResetControls();
        }
    }

    private sealed partial class WorkerState
    {
        public ProgressDialog form;
        public int resultCode;

        // Runs before the checks: clears the labels of an earlier run and shows the wait cursor.
        public void PrepareRun()
        {
            form.titleLabel.Text = string.Empty;
            form.detailLabel.Text = string.Empty;
            form.Cursor = Cursors.WaitCursor;
        }

        // Runs after the checks: shows the number of failed checks and the text of the last one.
        public void ShowResult()
        {
            form.Cursor = Cursors.Default;
            form.titleLabel.Text = resultCode.ToString();
            form.detailLabel.Text = form.resultText;
        }
    }

    private sealed partial class ArgumentErrorState
    {
        public ArgumentNullException argumentError;
        public WorkerState state;

        // Shows the argument error in the result list and gives the controls back to the user.
        public void ShowError()
        {
            state.form.resultList.Items.Add(argumentError.Message);
            state.form.ResetControls();
        }
    }

    private sealed partial class WebErrorState
    {
        public WebException webError;
        public WorkerState state;

        // Shows the web error in the result list and gives the controls back to the user.
        public void end()
        {
            state.form.resultList.Items.Add(webError.Message);
            state.form.ResetControls();
        }
    }

    private sealed partial class FormatErrorState
    {
        public FormatException formatError;
        public WorkerState state;

        // Shows the format error in the result list and gives the controls back to the user.
        public void ShowError()
        {
            state.form.resultList.Items.Add(formatError.Message);
            state.form.ResetControls();
        }
    }

    private sealed partial class StatusState
    {
        public ProgressDialog owner;
        public string message;

        // Adds the status line to the result list and keeps the newest line in view.
        public void AddStatusLine()
        {
            owner.resultList.Items.Add(message);
            owner.resultList.SelectedIndex = owner.resultList.Items.Count - 1;
        }
    }
}
