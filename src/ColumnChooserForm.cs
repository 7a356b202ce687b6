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
        this.Name = "ColumnChooserForm";
        this.Text = "ColumnChooserForm";
        this.ResumeLayout(false);
    }

    public ColumnChooserForm(string columnList)
    {
        this.InitializeComponent();
        this.Put("ColumnList", columnList ?? string.Empty);
    }

    public string GetColumnList() { return this.StoredText("ColumnList"); }
    public bool IsConfirmed() { return this.Accepted; }
}
