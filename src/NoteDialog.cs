using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class NoteDialog : ValueDialogBase
{
    public NoteDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "NoteDialog";
        this.Text = "NoteDialog";
        this.ResumeLayout(false);
    }

    public string CommentText { get { return this.StoredText("CommentText"); } set { this.Put("CommentText", value); } }
}
