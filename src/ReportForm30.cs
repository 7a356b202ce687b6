using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ReportForm30 : ValueDialogBase
{
    public ReportForm30()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "aeu";
        this.Text = "ReportForm30";
        this.ResumeLayout(false);
    }

    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshView() { this.Refresh(); }
}
