using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class MonthPicker : ValueDialogBase
{
    public MonthPicker()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("Period", System.DateTime.Today);
        this.Put("ajov", System.DateTime.Today);
        this.Name = "MonthPicker";
        this.Text = "MonthPicker";
        this.ResumeLayout(false);
    }

    public System.DateTime GetPeriod() { return this.StoredDate("Period"); }
    public void SetPeriod(System.DateTime value) { this.Put("Period", value); }
    public int ShowPicker() { return this.ShowValues(); }
    public void ajou(System.DateTime value) { this.Put("ajou", value); }
    public System.DateTime ajov() { return this.StoredDate("ajov"); }
}
