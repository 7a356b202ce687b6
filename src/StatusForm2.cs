using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The window of an export run: its progress, the start button whose caption tells whether a run
/// is going, a note the user may add, the path of the run's log, and the close button.
/// </summary>
public partial class StatusForm2 : XtraForm
{
    public StatusForm2()
    {
        InitializeComponent();
        Text = AppInfo.Title;
    }

    public SimpleButton StartButton
    {
        get { return startButton; }
    }

    public SimpleButton CloseButton
    {
        get { return closeButton; }
    }

    /// <summary>The note the user typed.</summary>
    public string NoteText
    {
        get { return noteEdit.Text; }
    }

    public void SetProgress(int percent)
    {
        progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, percent));
    }

    public void SetNoteEnabled(bool enabled)
    {
        noteEdit.Enabled = enabled;
    }

    public void SetStartCaption(string caption)
    {
        startButton.Text = caption;
    }

    public string GetStartCaption()
    {
        return startButton.Text;
    }

    public void SetLogPath(string path)
    {
        logPathLabel.Text = path;
    }

    private ProgressBar progressBar;
    private TextBox noteEdit;
    private Label logPathLabel;
    private SimpleButton startButton;
    private SimpleButton closeButton;

    private void InitializeComponent()
    {
        this.progressBar = new ProgressBar();
        this.noteEdit = new TextBox();
        this.logPathLabel = new Label();
        this.startButton = new SimpleButton();
        this.closeButton = new SimpleButton();
        this.SuspendLayout();
        // progressBar
        this.progressBar.Location = new System.Drawing.Point(12, 12);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(400, 20);
        // noteEdit
        this.noteEdit.Location = new System.Drawing.Point(12, 40);
        this.noteEdit.Multiline = true;
        this.noteEdit.Name = "noteEdit";
        this.noteEdit.Size = new System.Drawing.Size(400, 80);
        // logPathLabel
        this.logPathLabel.AutoEllipsis = true;
        this.logPathLabel.Location = new System.Drawing.Point(12, 126);
        this.logPathLabel.Name = "logPathLabel";
        this.logPathLabel.Size = new System.Drawing.Size(400, 18);
        // startButton
        this.startButton.Location = new System.Drawing.Point(236, 152);
        this.startButton.Name = "startButton";
        this.startButton.Size = new System.Drawing.Size(85, 26);
        // closeButton
        this.closeButton.Location = new System.Drawing.Point(327, 152);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(85, 26);
        // StatusForm2
        this.ClientSize = new System.Drawing.Size(424, 190);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.noteEdit);
        this.Controls.Add(this.logPathLabel);
        this.Controls.Add(this.startButton);
        this.Controls.Add(this.closeButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "StatusForm2";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
