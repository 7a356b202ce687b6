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
        this.Name = "ItemPicker";
        this.Text = "ItemPicker";
        this.ResumeLayout(false);
    }

    public string GetSelectedCode() { return this.StoredText("SelectedCode"); }
    public string GetSelectedValue() { return this.GetSelectedCode(); }
    public int Run() { return this.ShowValues(); }
    public string SelectedCode() { return this.GetSelectedCode(); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public int ShowPicker() { return this.ShowValues(); }
    public int ShowSearch() { return this.ShowValues(); }
}
