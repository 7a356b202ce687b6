using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ItemPicker : ValueDialogBase
{
    public ItemPicker()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ItemPicker";
        this.Text = "ItemPicker";
        this.ResumeLayout(false);
    }

    public object GetSelectedCode() { return this.StoredValue("SelectedCode"); }
    public object GetSelectedValue() { return this.StoredValue("SelectedValue"); }
    public int Run() { return this.ShowValues(); }
    public object SelectedCode() { return this.StoredValue("SelectedCode"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public int ShowPicker() { return this.ShowValues(); }
    public int ShowSearch() { return this.ShowValues(); }
    public object apau() { return this.StoredValue("apau"); }
    public int awdn() { return this.ShowValues(); }
}
