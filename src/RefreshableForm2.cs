using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class RefreshableForm2 : ValueDialogBase
{
    public RefreshableForm2()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "RefreshableForm2";
        this.Text = "RefreshableForm2";
        this.ResumeLayout(false);
    }

    public void RefreshData() { }
}
