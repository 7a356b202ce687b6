using System.Data;
using System.Windows.Forms;

/// <summary>
/// The layout window of the record list: it shows the layout name the list hands in.
/// </summary>
public sealed class RecordListLayoutDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "akl";
        this.Text = "akl";
        this.ResumeLayout(false);
    }

    public RecordListLayoutDialog(string arg1)
    {
        this.InitializeComponent();
        this.Put("Layout", arg1);
    }

}
