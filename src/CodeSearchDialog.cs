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
        this.Put("auqi", string.Empty);
        this.Put("SelectedCode", string.Empty);
        this.Put("ShowAndGetCode", string.Empty);
        this.Name = StringTable.ains(1115472370);
        this.Text = "CodeSearchDialog";
        this.ResumeLayout(false);
    }

    public CodeSearchDialog(string value1, string documentType)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("DocumentType", documentType);
    }

    public string GetSelectedCode() { return this.StoredText("SelectedCode"); }
    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshData() { this.Refresh(); }
    public string ShowAndGetCode() { return this.StoredText("ShowAndGetCode"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public object auqi() { return this.StoredValue("auqi"); }
}
