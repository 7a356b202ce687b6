using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class GridLayoutDialog : ValueDialogBase
{
    public GridLayoutDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("lpt", string.Empty);
        this.Put("lpu", string.Empty);
        this.Put("lpv", string.Empty);
        this.Put("lpw", string.Empty);
        this.Put("lpx", string.Empty);
        this.Name = "GridLayoutDialog";
        this.Text = "GridLayoutDialog";
        this.ResumeLayout(false);
    }

    public int ShowAndGetResult() { return this.ShowValues(); }
    public void lpt(string value) { this.Put("lpt", value); }
    public string lpt() { return this.StoredText("lpt"); }
    public void lpu(string value) { this.Put("lpu", value); }
    public string lpu() { return this.StoredText("lpu"); }
    public void lpv(string value) { this.Put("lpv", value); }
    public string lpv() { return this.StoredText("lpv"); }
    public void lpw(string value) { this.Put("lpw", value); }
    public string lpw() { return this.StoredText("lpw"); }
    public void lpx(string value) { this.Put("lpx", value); }
    public string lpx() { return this.StoredText("lpx"); }
}
