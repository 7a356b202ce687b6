using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ItemEditForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ItemEditForm";
        this.Text = "ItemEditForm";
        this.ResumeLayout(false);
    }

    /// <summary>Opens the window for a new entry: no code is selected yet.</summary>
    public ItemEditForm() : this(string.Empty)
    {
    }

    public ItemEditForm(string selectedCode)
    {
        this.InitializeComponent();
        this.Put("SelectedCode", selectedCode);
    }

    public string AuthorizedBy { get { return this.StoredText("AuthorizedBy"); } set { this.Put("AuthorizedBy", value); } }
    public void PrepareNew(string value1, string value2, string value3) { this.Put("PrepareNew.1", value1); this.Put("PrepareNew.2", value2); this.Put("PrepareNew.3", value3); }
    public string acei { get { return this.StoredText("acei"); } set { this.Put("acei", value); } }
    public void acfg(string value1, string value2, string value3) { this.Put("acfg.1", value1); this.Put("acfg.2", value2); this.Put("acfg.3", value3); }
}
