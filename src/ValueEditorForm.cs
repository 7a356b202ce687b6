using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ValueEditorForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ValueEditorForm";
        this.Text = "ValueEditorForm";
        this.ResumeLayout(false);
    }

    public ValueEditorForm(string value1)
    {
        this.InitializeComponent();
        this.Put("Value1", value1);
    }

    public string Value { get { return this.StoredText("Value"); } set { this.Put("Value", value); } }
}
