using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class AdjustmentDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("Result", 0);
        this.Name = "AdjustmentDialog";
        this.Text = "AdjustmentDialog";
        this.ResumeLayout(false);
    }

    public AdjustmentDialog(string value1, decimal gtotal, decimal gcharges, decimal gpaid)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("Gtotal", gtotal); this.Put("Gcharges", gcharges); this.Put("Gpaid", gpaid);
    }

    public int GetResult() { return this.StoredInt("Result"); }
}
