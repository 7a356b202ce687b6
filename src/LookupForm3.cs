using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class LookupForm3 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "LookupForm3";
        this.Text = "LookupForm3";
        this.ResumeLayout(false);
    }

    public LookupForm3(string arg1, object arg2)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2);
    }

    public string ShowData() { return this.StoredText("ShowData"); }
    public object aujh() { return this.StoredValue("aujh"); }
    public object auji() { return this.StoredValue("auji"); }
    public object axb() { return this.StoredValue("axb"); }
}
