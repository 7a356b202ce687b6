using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ChildForm2 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ChildForm2";
        this.Text = "ChildForm2";
        this.ResumeLayout(false);
    }

    public ChildForm2(string arg1, object arg2)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2);
    }

    public ChildForm2(string arg1)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1);
    }

    public string auzm() { return this.StoredText("auzm"); }
    public object auzn() { return this.StoredValue("auzn"); }
    public object auzo() { return this.StoredValue("auzo"); }
    public object auzt() { return this.StoredValue("auzt"); }
}
