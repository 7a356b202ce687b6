using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DocumentViewer : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DocumentViewer";
        this.Text = "DocumentViewer";
        this.ResumeLayout(false);
    }

    public DocumentViewer(string _layout, DataSet _data)
    {
        this.InitializeComponent();
        this.Put("_layout", _layout); this.Put("_data", _data);
    }
}
