using System.Data;
using System.Windows.Forms;

/// <summary>
/// Finds a document of an account (MonthlyLedgerForm): it keeps the account the caller hands in
/// and the document, reference and dates the user picks, and hands them back on 1.
/// </summary>
public sealed class DocumentLocator : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DocumentLocator";
        this.Text = "DocumentLocator";
        this.ResumeLayout(false);
    }

    public DocumentLocator(string account)
    {
        this.InitializeComponent();
        this.Put("Account", account ?? string.Empty);
        this.Put("DocumentNo", string.Empty);
        this.Put("Reference", string.Empty);
        this.Put("DateFrom", System.DateTime.Today);
        this.Put("DateTo", System.DateTime.Today);
    }

    /// <summary>The number of accounts the window searches: none without an account.</summary>
    public int Count()
    {
        return this.StoredText("Account").Length > 0 ? 1 : 0;
    }

    public int Run() { return this.ShowValues(); }
    public string GetAccount() { return this.StoredText("Account"); }
    public System.DateTime GetDateFrom() { return this.StoredDate("DateFrom"); }
    public System.DateTime GetDateTo() { return this.StoredDate("DateTo"); }
    public string GetDocumentNo() { return this.StoredText("DocumentNo"); }
    public string GetReference() { return this.StoredText("Reference"); }
}
