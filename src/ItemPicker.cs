using System.Data;
using System.Windows.Forms;

/// <summary>
/// Picks an item code for a field: the user enters or corrects the code, which the caller reads
/// when the result is 1.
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
        this.Put("SelectedCode", string.Empty);
        this.Put("SelectedValue", string.Empty);
        this.Put("apau", string.Empty);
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
