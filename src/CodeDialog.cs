using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class CodeDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "CodeDialog";
        this.Text = "CodeDialog";
        this.ResumeLayout(false);
    }

    public CodeDialog(string arg1, string arg2, string arg3, string arg4)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4);
    }

    public string GetValue() { return this.StoredText("Value"); }
    public int ShowInput() { return this.ShowValues(); }
    public string auri() { return this.StoredText("auri"); }
    public int igz() { return this.ShowValues(); }
}
