using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ReportOptionsDialog : ValueDialogBase
{
    public ReportOptionsDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("amlf", 0);
        this.Name = "ReportOptionsDialog";
        this.Text = "ReportOptionsDialog";
        this.ResumeLayout(false);
    }

    /// <summary>The batch size (rows per file) the user entered.</summary>
    public int amlf() { return this.StoredInt("amlf"); }

    /// <summary>Shows the window; 1 when the user confirmed the batch size with OK.</summary>
    public int ShowAndGetResult() { return this.ShowValues(); }
}
