using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class RecordListForm3 : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "RecordListForm3";
        this.Text = "RecordListForm3";
        this.ResumeLayout(false);
    }

    public RecordListForm3(string tmpOrder)
    {
        this.InitializeComponent();
        this.Put("TmpOrder", tmpOrder);
    }
}
