using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class CategoryEditForm : ValueDialogBase
{
    public CategoryEditForm()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = StringTable.Get(1114896716);
        this.Text = "CategoryEditForm";
        this.ResumeLayout(false);
    }

    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshList() { this.Refresh(); }
}
