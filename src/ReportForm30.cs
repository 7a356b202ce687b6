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
        this.Name = "ReportForm30";
        this.Text = "ReportForm30";
        this.ResumeLayout(false);
    }

    public object avvd() { return this.StoredValue("avvd"); }
}
