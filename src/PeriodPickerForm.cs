using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class PeriodPickerForm : ValueDialogBase
{
    public PeriodPickerForm()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("EndDate", System.DateTime.Today);
        this.Put("StartDate", System.DateTime.Today);
        this.Name = "PeriodPickerForm";
        this.Text = "PeriodPickerForm";
        this.ResumeLayout(false);
    }

    public System.DateTime GetEndDate() { return this.StoredDate("EndDate"); }
    public System.DateTime GetStartDate() { return this.StoredDate("StartDate"); }
    public int ShowPicker() { return this.ShowValues(); }
}
