using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ColumnChooserForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("ColumnList", string.Empty);
        this.Put("asps", string.Empty);
        this.Name = "ColumnChooserForm";
        this.Text = "ColumnChooserForm";
        this.ResumeLayout(false);
    }

    public ColumnChooserForm(object value1)
    {
        this.InitializeComponent();
        this.Put("Value1", value1);
    }

    public object GetColumnList() { return this.StoredValue("ColumnList"); }
    public bool IsConfirmed() { return this.Accepted; }
    public object asps() { return this.StoredValue("asps"); }
    public bool awie() { return this.Accepted; }
}
