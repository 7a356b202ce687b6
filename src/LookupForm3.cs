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
        this.Put("auji", string.Empty);
        this.Put("ShowData", string.Empty);
        this.Name = "LookupForm3";
        this.Text = "LookupForm3";
        this.ResumeLayout(false);
    }

    /// <summary>Opens the window with no value and no branch handed in.</summary>
    public LookupForm3() : this(string.Empty, string.Empty)
    {
    }

    public LookupForm3(string value1, object branchCode)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("BranchCode", branchCode);
    }

    public string ShowData() { return this.StoredText("ShowData"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public object auji() { return this.StoredValue("auji"); }
    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshList() { this.Refresh(); }
}
