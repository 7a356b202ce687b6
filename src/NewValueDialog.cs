using DevExpress.XtraEditors;

/// <summary>
/// Asks for a new value (ActivityForm adds it to its list): the caller's variable comes in as the
/// start text and goes back with what the user typed when the result is 1.
/// </summary>
public sealed class NewValueDialog : ValueDialogBase
{
    private TextEdit txtValue;

    public NewValueDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.txtValue = new TextEdit();
        this.SuspendLayout();
        this.txtValue.Name = "txtValue";
        this.AddRow("Value", this.txtValue);
        this.Name = "NewValueDialog";
        this.Text = "New value";
        this.ResumeLayout(false);
    }

    /// <summary>An empty value is not accepted.</summary>
    protected override bool ValidateValues()
    {
        return this.txtValue.Text.Trim().Length > 0;
    }

    public int AskForValue(ref string value)
    {
        this.txtValue.Text = value ?? string.Empty;
        if (this.RunDialog() != 1)
        {
            return 0;
        }
        value = this.txtValue.Text.Trim();
        return 1;
    }
}
