using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DetailForm2 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DetailForm2";
        this.Text = "DetailForm2";
        this.ResumeLayout(false);
    }

    public DetailForm2(string strCode)
    {
        this.InitializeComponent();
        this.Put("StrCode", strCode);
    }
}
