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
        this.Put("avfy", string.Empty);
        this.Put("SelectDocument", string.Empty);
        this.Name = StringTable.ains(1115435444);
        this.Text = "LookupForm4";
        this.ResumeLayout(false);
    }

    public LookupForm4(string value1, string storeCode)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("StoreCode", storeCode);
    }

    public string SelectDocument() { return this.StoredText("SelectDocument"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public object avfy() { return this.StoredValue("avfy"); }
    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshList() { this.Refresh(); }
}
