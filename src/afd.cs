using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The progress window of the sales import (ReportBuilder3): one label per import step that the
/// builder fills with the step's result, the status (dvp), the last step (dvq) and the closing
/// message (dvr). Its button closes it once the builder reports the run ended (akbq).
/// </summary>
public sealed class afd : XtraForm
{
    public LabelControl dvp;
    public LabelControl dvq;
    public LabelControl dvr;
    public LabelControl dvg;
    public LabelControl dvh;
    public LabelControl dvj;
    public LabelControl dvk;
    public LabelControl dvv;
    public LabelControl dvw;
    public LabelControl dwe;
    public LabelControl dwg;
    public LabelControl dwh;
    public LabelControl dwi;
    public LabelControl dwj;
    public LabelControl dwk;
    public LabelControl dwl;
    public LabelControl dwm;
    public LabelControl dwn;
    public LabelControl dwo;
    public LabelControl dwp;
    public LabelControl dwq;
    public LabelControl dwr;
    public LabelControl dws;
    public LabelControl dwt;
    public LabelControl dwu;
    public LabelControl dwv;
    public LabelControl dww;
    public LabelControl dwx;
    public LabelControl dwy;
    public LabelControl dwz;
    public LabelControl dxa;
    public LabelControl dxb;
    private FlowLayoutPanel stepPanel;
    private SimpleButton closeButton;

    public afd()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.stepPanel = new FlowLayoutPanel();
        this.closeButton = new SimpleButton();
        this.SuspendLayout();
        this.stepPanel.Dock = DockStyle.Fill;
        this.stepPanel.FlowDirection = FlowDirection.TopDown;
        this.stepPanel.AutoScroll = true;
        this.stepPanel.WrapContents = false;
        this.stepPanel.Name = "stepPanel";
        this.dvp = this.AddStepLabel("dvp");
        this.dvq = this.AddStepLabel("dvq");
        this.dvr = this.AddStepLabel("dvr");
        this.dvg = this.AddStepLabel("dvg");
        this.dvh = this.AddStepLabel("dvh");
        this.dvj = this.AddStepLabel("dvj");
        this.dvk = this.AddStepLabel("dvk");
        this.dvv = this.AddStepLabel("dvv");
        this.dvw = this.AddStepLabel("dvw");
        this.dwe = this.AddStepLabel("dwe");
        this.dwg = this.AddStepLabel("dwg");
        this.dwh = this.AddStepLabel("dwh");
        this.dwi = this.AddStepLabel("dwi");
        this.dwj = this.AddStepLabel("dwj");
        this.dwk = this.AddStepLabel("dwk");
        this.dwl = this.AddStepLabel("dwl");
        this.dwm = this.AddStepLabel("dwm");
        this.dwn = this.AddStepLabel("dwn");
        this.dwo = this.AddStepLabel("dwo");
        this.dwp = this.AddStepLabel("dwp");
        this.dwq = this.AddStepLabel("dwq");
        this.dwr = this.AddStepLabel("dwr");
        this.dws = this.AddStepLabel("dws");
        this.dwt = this.AddStepLabel("dwt");
        this.dwu = this.AddStepLabel("dwu");
        this.dwv = this.AddStepLabel("dwv");
        this.dww = this.AddStepLabel("dww");
        this.dwx = this.AddStepLabel("dwx");
        this.dwy = this.AddStepLabel("dwy");
        this.dwz = this.AddStepLabel("dwz");
        this.dxa = this.AddStepLabel("dxa");
        this.dxb = this.AddStepLabel("dxb");
        this.closeButton.Dock = DockStyle.Bottom;
        this.closeButton.Enabled = false;
        this.closeButton.Name = "closeButton";
        this.closeButton.Text = "OK";
        this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
        this.ClientSize = new Size(420, 560);
        this.Controls.Add(this.stepPanel);
        this.Controls.Add(this.closeButton);
        this.Name = "afd";
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }

    private LabelControl AddStepLabel(string name)
    {
        LabelControl label = new LabelControl();
        label.Name = name;
        label.Text = string.Empty;
        this.stepPanel.Controls.Add(label);
        return label;
    }

    /// <summary>Marks the run ended (or running again).</summary>
    public void akbq(bool isFinished)
    {
        this.closeButton.Enabled = isFinished;
        this.UseWaitCursor = !isFinished;
    }

    /// <summary>Shows the text as the run's message and hands it back.</summary>
    public string avwm(string text)
    {
        this.dvr.Text = text ?? string.Empty;
        return this.dvr.Text;
    }

    private void CloseButtonClick(object sender, System.EventArgs e)
    {
        this.Close();
    }
}
