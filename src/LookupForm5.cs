using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class LookupForm5 : ValueDialogBase
{
    public LookupForm5()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "LookupForm5";
        this.Text = "LookupForm5";
        this.ResumeLayout(false);
    }


}
