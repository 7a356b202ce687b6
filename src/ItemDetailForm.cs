using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ItemDetailForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ItemDetailForm";
        this.Text = "ItemDetailForm";
        this.ResumeLayout(false);
    }

    public ItemDetailForm(string code)
    {
        this.InitializeComponent();
        this.Put("Code", code);
    }
}
