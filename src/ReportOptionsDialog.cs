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
        this.Put("amlf", string.Empty);
        this.Put("amlg", 0);
        this.Name = "ReportOptionsDialog";
        this.Text = "ReportOptionsDialog";
        this.ResumeLayout(false);
    }

    public object amlf() { return this.StoredValue("amlf"); }
    public int amlg() { return this.StoredInt("amlg"); }
}
