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

    public FileSelectorDialog(object arg1)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1);
    }

    public int auon() { return this.ShowValues(); }
}
