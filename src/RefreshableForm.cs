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
        this.Put("avgq", string.Empty);
        this.Name = StringTable.ains(1115387278);
        this.Text = "RefreshableForm";
        this.ResumeLayout(false);
    }

    public RefreshableForm(string value1)
    {
        this.InitializeComponent();
        this.Put("Value1", value1);
    }

    public int ShowAndGetResult() { return this.ShowValues(); }
    public object avgq() { return this.StoredValue("avgq"); }
    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshView() { this.Refresh(); }
}
