using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ArchiveForm : ValueDialogBase
{
    public ArchiveForm()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ArchiveForm";
        this.Text = "ArchiveForm";
        this.ResumeLayout(false);
    }

    public object avxd() { return this.StoredValue("avxd"); }
}
