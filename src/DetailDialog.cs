using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DetailDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DetailDialog";
        this.Text = "DetailDialog";
        this.ResumeLayout(false);
    }

    public DetailDialog(string arg1, string arg2, string arg3, object arg4, string arg5, decimal arg6, string arg7, string arg8, DataTable arg9, DataTable arg10)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4); this.Put("Arg5", arg5); this.Put("Arg6", arg6); this.Put("Arg7", arg7); this.Put("Arg8", arg8); this.Put("Arg9", arg9); this.Put("Arg10", arg10);
    }

    public bool IsSaved() { return this.Accepted; }
    public void SetDocumentType(string value) { this.Put("DocumentType", value); }
    public void asgz(string value) { this.Put("asgz", value); }
}
