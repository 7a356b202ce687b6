using DevExpress.XtraEditors;

/// <summary>
/// The window of the database check (BatchChecker): the user enters the code of the database to
/// check, which the checker reads from txtCode while it runs.
/// </summary>
public sealed class LookupForm5 : ValueDialogBase
{
    public TextEdit txtCode;

    public LookupForm5()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.txtCode = new TextEdit();
        this.SuspendLayout();
        this.txtCode.Name = "txtCode";
        this.txtCode.EditValue = string.Empty;
        this.AddRow("Code", this.txtCode);
        this.Name = "LookupForm5";
        this.Text = "LookupForm5";
        this.ResumeLayout(false);
    }
}
