using DevExpress.XtraEditors;

/// <summary>
/// Picks the account code for a field: the caller hands in the current code and the kind of account; the user confirms or changes the code.
/// </summary>
public sealed class AccountLookup : ValueDialogBase
{
    private TextEdit txtKind;
    private TextEdit txtCode;

    public AccountLookup(string code, string kind)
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
        this.Name = StringTable.ains(1115525022);
        this.Text = "AccountLookup";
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

    /// <summary>Redraws the window (RecordEditForm3 calls it on the open ones after a save).</summary>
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
