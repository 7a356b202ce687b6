using System.Data;
using System.Windows.Forms;

/// <summary>
/// Asks for a code: the caller hands in a caption, the current code and two texts, and reads the
/// code back when the result is 1.
/// </summary>
public sealed class CodeDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("Value", string.Empty);
        this.Put("auri", string.Empty);
        this.Name = "CodeDialog";
        this.Text = "CodeDialog";
        this.ResumeLayout(false);
    }

    public CodeDialog(string value1, string accountCode1, string value3, string value4)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("AccountCode1", accountCode1); this.Put("Value3", value3); this.Put("Value4", value4);
    }

    public string GetValue() { return this.StoredText("Value"); }
    public int ShowInput() { return this.ShowValues(); }
    public string auri() { return this.StoredText("auri"); }
}
