using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ChildForm4 : ValueDialogBase
{
    public ChildForm4()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ChildForm4";
        this.Text = "ChildForm4";
        this.ResumeLayout(false);
    }


}
