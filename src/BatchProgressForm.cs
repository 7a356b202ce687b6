using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The progress window of the batch reversal entry (BatchProcessor3), also driven by BatchImporter2
/// and ValidationRunner: the progress bar over the files (JobProgressBar), the status line (StatusLabel) and the store
/// code the checks run for, which also shows the last detail (dvq).
/// </summary>
public sealed class BatchProgressForm : XtraForm
{
    public ProgressBar JobProgressBar;
    public LabelControl StatusLabel;
    public TextEdit DetailEdit;

    public BatchProgressForm()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.JobProgressBar = new ProgressBar();
        this.StatusLabel = new LabelControl();
        this.DetailEdit = new TextEdit();
        this.SuspendLayout();
        this.DetailEdit.Dock = DockStyle.Top;
        this.DetailEdit.Name = "dvq";
        this.DetailEdit.EditValue = string.Empty;
        this.StatusLabel.Dock = DockStyle.Top;
        this.StatusLabel.Name = "dvp";
        this.StatusLabel.Text = string.Empty;
        this.JobProgressBar.Dock = DockStyle.Top;
        this.JobProgressBar.Name = "dfj";
        this.ClientSize = new Size(400, 90);
        this.Controls.Add(this.JobProgressBar);
        this.Controls.Add(this.StatusLabel);
        this.Controls.Add(this.DetailEdit);
        this.Name = "bi";
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }
}
