using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class RefreshableForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "RefreshableForm";
        this.Text = "RefreshableForm";
        this.ResumeLayout(false);
    }

    public RefreshableForm(string arg1)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1);
    }

    public object avgp() { return this.StoredValue("avgp"); }
    public object avgq() { return this.StoredValue("avgq"); }
    public object avgv() { return this.StoredValue("avgv"); }
}
