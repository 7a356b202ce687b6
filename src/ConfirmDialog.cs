using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ConfirmDialog : ValueDialogBase
{
    public ConfirmDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ConfirmDialog";
        this.Text = "ConfirmDialog";
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Shows the message after a save and returns the user's choice: 1 for a new entry, 2 to
    /// reload the saved record, 3 to close the form; 0 when the window is closed otherwise.
    /// </summary>
    public int ShowChoice(string message)
    {
        int choice = 0;
        this.btnOk.Visible = false;
        this.btnCancel.Visible = false;
        this.Controls.Add(new LabelControl { Text = message, Location = new System.Drawing.Point(12, 12) });
        string[] captions = { "New", "Reload", "Close" };
        for (int i = 0; i < captions.Length; i++)
        {
            int value = i + 1;
            SimpleButton button = new SimpleButton { Text = captions[i], Name = "choice" + value };
            button.Location = new System.Drawing.Point(86 + 90 * i, 128);
            button.Size = new System.Drawing.Size(84, 24);
            button.Click += (sender, e) => { choice = value; this.Close(); };
            this.Controls.Add(button);
        }
        this.ShowDialog();
        return choice;
    }
}
