using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ImportDialog3 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ImportDialog3";
        this.Text = "ImportDialog3";
        this.ResumeLayout(false);
    }

    public ImportDialog3(bool arg1, bool arg2, bool arg3, bool arg4, bool arg5, object arg6, string arg7)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4); this.Put("Arg5", arg5); this.Put("Arg6", arg6); this.Put("Arg7", arg7);
    }

    public DataTable GetSelectedTable() { return this.StoredTable("SelectedTable"); }
    public int ShowSelection() { return this.ShowValues(); }
}
