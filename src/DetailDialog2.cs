using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DetailDialog2 : ValueDialogBase
{
    public DetailDialog2()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DetailDialog2";
        this.Text = "DetailDialog2";
        this.ResumeLayout(false);
    }


}
