using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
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
