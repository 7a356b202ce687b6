using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class LookupForm4 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "LookupForm4";
        this.Text = "LookupForm4";
        this.ResumeLayout(false);
    }

    public LookupForm4(string arg1, string arg2)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2);
    }

    public string SelectDocument() { return this.StoredText("SelectDocument"); }
    public object avfx() { return this.StoredValue("avfx"); }
    public object avfy() { return this.StoredValue("avfy"); }
    public object uqa() { return this.StoredValue("uqa"); }
}
