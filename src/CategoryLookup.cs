using DevExpress.XtraEditors;

/// <summary>
/// Picks the category code for a field: the caller hands in the current code and the kind of category; the user confirms or changes the code.
/// </summary>
public sealed class CategoryLookup : ValueDialogBase
{
    private TextEdit txtKind;
    private TextEdit txtCode;

    public CategoryLookup(string code, string kind)
    {
        this.InitializeComponent();
        this.txtCode.Text = code ?? string.Empty;
        this.txtKind.Text = kind ?? string.Empty;
    }

    private void InitializeComponent()
    {
        this.txtKind = new TextEdit();
        this.txtCode = new TextEdit();
        this.SuspendLayout();
        this.txtKind.Name = "txtKind";
        this.txtKind.Properties.ReadOnly = true;
        this.txtCode.Name = "txtCode";
        this.AddRow("Kind", this.txtKind);
        this.AddRow("Code", this.txtCode);
        this.Name = StringTable.Get(1115471562);
        this.Text = "CategoryLookup";
        this.ResumeLayout(false);
    }

    /// <summary>Shows the window; 1 when the user confirmed a code.</summary>
    public int ShowAndGetResult()
    {
        return this.RunDialog();
    }

    /// <summary>The code the user confirmed.</summary>
    public object GetCode()
    {
        return this.txtCode.Text.Trim();
    }

    /// <summary>Redraws the window (DocumentEditForm calls it on the open ones after a save).</summary>
    public void RefreshList()
    {
        this.Refresh();
    }

    /// <summary>Shows the window and gives the confirmed code, or an empty string when cancelled.</summary>
    public string PickCode()
    {
        return this.ShowAndGetResult() == 1 ? this.txtCode.Text.Trim() : string.Empty;
    }
}
