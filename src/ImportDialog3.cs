using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ImportDialog3 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ImportDialog3";
        this.Text = "ImportDialog3";
        this.ResumeLayout(false);
    }

    public ImportDialog3(bool value1, bool value2, bool value3, bool value4, bool value5, object value6, string value7)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("Value2", value2); this.Put("Value3", value3); this.Put("Value4", value4); this.Put("Value5", value5); this.Put("Value6", value6); this.Put("Value7", value7);
    }

    public DataTable GetSelectedTable() { return this.StoredTable("SelectedTable"); }
    public int ShowSelection() { return this.ShowValues(); }
}
