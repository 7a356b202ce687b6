using System.Data;
using System.Windows.Forms;

/// <summary>
/// Picks a value for a field: the user enters or corrects it, and the caller reads it when the
/// result is 1.
/// </summary>
public sealed class SelectionDialog2 : ValueDialogBase
{
    public SelectionDialog2()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("SelectedCode", string.Empty);
        this.Put("SelectedValue", string.Empty);
        this.Put("vfi", string.Empty);
        this.Name = "SelectionDialog2";
        this.Text = "SelectionDialog2";
        this.ResumeLayout(false);
    }

    public object GetSelectedCode() { return this.StoredValue("SelectedCode"); }
    public object GetSelectedValue() { return this.StoredValue("SelectedValue"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public int avhi() { return this.ShowValues(); }
    public object vfi() { return this.StoredValue("vfi"); }
}
