using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class AllocationDialog : ValueDialogBase
{
    public AllocationDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("Amount", 0m);
        this.Put("ShowChoice", 0);
        this.Put("avbs", 0m);
        this.Name = "AllocationDialog";
        this.Text = "AllocationDialog";
        this.ResumeLayout(false);
    }

    public decimal GetAmount() { return this.StoredNumber("Amount"); }
    public void SetAmount(decimal value) { this.Put("Amount", value); }
    public void SetDocType(string value) { this.Put("DocType", value); }
    public int ShowChoice() { return this.StoredInt("ShowChoice"); }
    public decimal avbs() { return this.StoredNumber("avbs"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public void spd(decimal value) { this.Put("spd", value); }
    public void spd(string value) { this.Put("spd", value); }
}
