using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ConfirmDialog : ValueDialogBase
{
    public ConfirmDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ConfirmDialog";
        this.Text = "ConfirmDialog";
        this.ResumeLayout(false);
    }

    public void ShowChoice(string value) { this.Put("ShowChoice", value); }
    public void vba(string value) { this.Put("vba", value); }
}
