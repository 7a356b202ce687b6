using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ReferenceForm : ValueDialogBase
{
    public ReferenceForm()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ReferenceForm";
        this.Text = "ReferenceForm";
        this.ResumeLayout(false);
    }

    public void RefreshList() { }
}
