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
        this.Put("Account", string.Empty);
        this.Put("Code", string.Empty);
        this.Put("ymz", string.Empty);
        this.Put("yna", string.Empty);
        this.Name = "CustomerEditorDialog";
        this.Text = "CustomerEditorDialog";
        this.ResumeLayout(false);
    }

    public CustomerEditorDialog(string value1, string companyCode)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("CompanyCode", companyCode);
    }

    public object GetAccount() { return this.StoredValue("Account"); }
    public object GetCode() { return this.StoredValue("Code"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public int avka() { return this.ShowValues(); }
    public object ymz() { return this.StoredValue("ymz"); }
    public object yna() { return this.StoredValue("yna"); }
}
