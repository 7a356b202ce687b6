using System.Data;
using System.Windows.Forms;

/// <summary>
/// Picks a code (a customer or another record) for a field: the user enters or corrects the
/// code, which the caller reads when the result is 1.
/// </summary>
public sealed class LookupDialog : ValueDialogBase
{
    public LookupDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("SelectedCode", string.Empty);
        this.Put("SelectedValue", string.Empty);
        this.Put("hpf", string.Empty);
        this.Name = "LookupDialog";
        this.Text = "LookupDialog";
        this.ResumeLayout(false);
    }

    public object GetSelectedCode() { return this.StoredValue("SelectedCode"); }
    public object GetSelectedValue() { return this.StoredValue("SelectedValue"); }
    public int Run() { return this.ShowValues(); }
    public object SelectedCode() { return this.StoredValue("SelectedCode"); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public int ShowLookup() { return this.ShowValues(); }
    public int ShowPicker() { return this.ShowValues(); }
    public int aurc() { return this.ShowValues(); }
    public object hpf() { return this.StoredValue("hpf"); }
}
