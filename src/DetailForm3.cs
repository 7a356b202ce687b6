using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DetailForm3 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DetailForm3";
        this.Text = "DetailForm3";
        this.ResumeLayout(false);
    }

    public DetailForm3(string documentKind, string selectedNumber, System.Windows.Forms.Form value3)
    {
        this.InitializeComponent();
        this.Put("DocumentKind", documentKind); this.Put("SelectedNumber", selectedNumber); this.Put("Value3", value3);
    }

    public void Open() { this.ShowValues(); }
    public void ShowDetail() { this.ShowValues(); }
    public void llp(System.Collections.ArrayList value) { this.Put("llp", value); }
    public void llp(bool value) { this.Put("llp", value); }
    public object llp() { return this.StoredValue("llp"); }
}
