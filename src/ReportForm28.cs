using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ReportForm28 : ValueDialogBase
{
    public ReportForm28()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ReportForm28";
        this.Text = "ReportForm28";
        this.ResumeLayout(false);
    }


}
