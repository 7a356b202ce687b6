using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The progress window of the batch reversal entry (BatchProcessor3), also driven by BatchImporter2
/// and ValidationRunner: the progress bar over the files (dfj), the status line (dvp) and the store
/// code the checks run for, which also shows the last detail (dvq).
/// </summary>
public sealed class bi : XtraForm
{
    public ProgressBar dfj;
    public LabelControl dvp;
    public TextEdit dvq;

    public bi()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.dfj = new ProgressBar();
        this.dvp = new LabelControl();
        this.dvq = new TextEdit();
        this.SuspendLayout();
        this.dvq.Dock = DockStyle.Top;
        this.dvq.Name = "dvq";
        this.dvq.EditValue = string.Empty;
        this.dvp.Dock = DockStyle.Top;
        this.dvp.Name = "dvp";
        this.dvp.Text = string.Empty;
        this.dfj.Dock = DockStyle.Top;
        this.dfj.Name = "dfj";
        this.ClientSize = new Size(400, 90);
        this.Controls.Add(this.dfj);
        this.Controls.Add(this.dvp);
        this.Controls.Add(this.dvq);
        this.Name = "bi";
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }
}
