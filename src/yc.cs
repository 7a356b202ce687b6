using System.Data;
using System.Windows.Forms;

/// <summary>
/// The editor the record list opens as a window of the main window for one record: it shows the
/// record's code and category that the list hands in.
/// </summary>
public sealed class yc : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "yc";
        this.Text = "yc";
        this.ResumeLayout(false);
    }

    public yc(string code, string category)
    {
        this.InitializeComponent();
        this.Put("Code", code); this.Put("Category", category);
    }

}
