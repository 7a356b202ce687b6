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
        this.Name = "SelectionDialog2";
        this.Text = "SelectionDialog2";
        this.ResumeLayout(false);
    }

    public string GetSelectedCode() { return this.StoredText("SelectedCode"); }
    public string GetSelectedValue() { return this.GetSelectedCode(); }
    public int ShowAndGetResult() { return this.ShowValues(); }
}
