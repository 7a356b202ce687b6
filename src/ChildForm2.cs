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
        this.Put("auzo", string.Empty);
        this.Put("auzm", string.Empty);
        this.Name = StringTable.ains(1115525694);
        this.Text = "ChildForm2";
        this.ResumeLayout(false);
    }

    public ChildForm2(string value1, object value2)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("Value2", value2);
    }

    public ChildForm2(string value1)
    {
        this.InitializeComponent();
        this.Put("Value1", value1);
    }

    public string auzm() { return this.StoredText("auzm"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public object auzo() { return this.StoredValue("auzo"); }
    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshList() { this.Refresh(); }
}
