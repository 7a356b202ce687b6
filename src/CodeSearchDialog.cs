using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class CodeSearchDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "CodeSearchDialog";
        this.Text = "CodeSearchDialog";
        this.ResumeLayout(false);
    }

    public CodeSearchDialog(string arg1, string arg2)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2);
    }

    public string GetSelectedCode() { return this.StoredText("SelectedCode"); }
    public void RefreshData() { }
    public string ShowAndGetCode() { return this.StoredText("ShowAndGetCode"); }
    public object auqh() { return this.StoredValue("auqh"); }
    public object auqi() { return this.StoredValue("auqi"); }
    public object hby() { return this.StoredValue("hby"); }
}
