using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DetailDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DetailDialog";
        this.Text = "DetailDialog";
        this.ResumeLayout(false);
    }

    public DetailDialog(string text2, string idservice, string text4, object value4, string documentNumber, decimal num5, string defaultUnit, string text3, DataTable extrasTable, DataTable balanceTable)
    {
        this.InitializeComponent();
        this.Put("Text2", text2); this.Put("Idservice", idservice); this.Put("Text4", text4); this.Put("Value4", value4); this.Put("DocumentNumber", documentNumber); this.Put("Num5", num5); this.Put("DefaultUnit", defaultUnit); this.Put("Text3", text3); this.Put("ExtrasTable", extrasTable); this.Put("BalanceTable", balanceTable);
    }

    public bool IsSaved() { return this.Accepted; }
    public void SetDocumentType(string value) { this.Put("DocumentType", value); }
    public void asgz(string value) { this.Put("asgz", value); }
}
