using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class DetailForm4 : ValueDialogBase
{
    public DetailForm4()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DetailForm4";
        this.Text = "DetailForm4";
        this.ResumeLayout(false);
    }

    public string ApprovalCode { get { return this.StoredText("ApprovalCode"); } set { this.Put("ApprovalCode", value); } }
    public string pmj { get { return this.StoredText("pmj"); } set { this.Put("pmj", value); } }
}
