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
        this.Name = "AdjustmentDialog";
        this.Text = "AdjustmentDialog";
        this.ResumeLayout(false);
    }

    public AdjustmentDialog(string arg1, decimal arg2, decimal arg3, decimal arg4)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4);
    }

    public int GetResult() { return this.StoredInt("Result"); }
}
