using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class FileSelectorDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "FileSelectorDialog";
        this.Text = "FileSelectorDialog";
        this.ResumeLayout(false);
    }

    public FileSelectorDialog(object listFolder)
    {
        this.InitializeComponent();
        this.Put("ListFolder", listFolder);
    }

    public int ShowAndGetResult() { return this.ShowValues(); }
}
