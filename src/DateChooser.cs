using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DateChooser : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("PickValue", string.Empty);
        this.Put("auqz", string.Empty);
        this.Name = "DateChooser";
        this.Text = "DateChooser";
        this.ResumeLayout(false);
    }

    public DateChooser(object value1)
    {
        this.InitializeComponent();
        this.Put("Value1", value1);
    }

    public string PickValue() { return this.StoredText("PickValue"); }
    public string auqz() { return this.StoredText("auqz"); }
}
