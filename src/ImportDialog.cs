using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ImportDialog : ValueDialogBase
{
    public ImportDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("Rows", new DataTable("Rows"));
        this.Name = "ImportDialog";
        this.Text = "ImportDialog";
        this.ResumeLayout(false);
    }

    public DataTable GetRows() { return this.StoredTable("Rows"); }
    public DataTable GetSelectedTable() { return this.GetRows(); }
    public int Run() { return this.ShowValues(); }
    public void SetCustomer(string value) { this.Put("Customer", value); }
    public void SetCustomerCode(string value) { this.Put("CustomerCode", value); }
    public void SetDescription(string value) { this.Put("Description", value); }
    public void SetReference(string value) { this.Put("Reference", value); }
    public int ShowAndGetResult() { return this.ShowValues(); }
}
