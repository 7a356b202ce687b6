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
        this.Name = StringTable.ains(1115459480);
        this.Text = "ArchiveForm";
        this.ResumeLayout(false);
    }

    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshView() { this.Refresh(); }
}
