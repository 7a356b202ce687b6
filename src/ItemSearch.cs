using DevExpress.XtraEditors;

/// <summary>
/// Shows the description of the record about to be saved under its code, for the user to check
/// and change before the save. Run returns 1 when the user confirms; GetText then gives the text.
/// </summary>
public sealed class ItemSearch : ValueDialogBase
{
    private TextEdit codeEdit;
    private MemoEdit textEdit;

    public ItemSearch()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.codeEdit = new TextEdit();
        this.textEdit = new MemoEdit();
        this.SuspendLayout();
        this.codeEdit.Name = "codeEdit";
        this.codeEdit.Properties.ReadOnly = true;
        this.textEdit.Name = "textEdit";
        this.AddRow(string.Empty, this.codeEdit);
        this.AddRow(string.Empty, this.textEdit);
        this.Name = "ItemSearch";
        this.ResumeLayout(false);
    }

    public void SetCode(string code) { this.codeEdit.Text = code ?? string.Empty; }
    public void SetText(string text) { this.textEdit.Text = text ?? string.Empty; }
    public string GetText() { return this.textEdit.Text; }

    /// <summary>Shows the window; 1 when the user confirmed.</summary>
    public int Run()
    {
        return this.RunDialog();
    }
}
