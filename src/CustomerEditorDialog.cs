using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class CustomerEditorDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "CustomerEditorDialog";
        this.Text = "CustomerEditorDialog";
        this.ResumeLayout(false);
    }

    public CustomerEditorDialog(string value1, string companyCode)
    {
        this.InitializeComponent();
        this.Put("Code", value1 ?? string.Empty);
        this.Put("Account", string.Empty);
        this.Put("CompanyCode", companyCode);
    }

    public string GetAccount() { return this.StoredText("Account"); }
    public string GetCode() { return this.StoredText("Code"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
}
