using DevExpress.XtraEditors;

/// <summary>
/// Asks for the price code (price list) of an item line: the entry windows hand in the item and
/// the code the line has, show the window, and on Ok (0) write the code the user confirmed back
/// into the line before pricing it. An empty code is not accepted.
/// </summary>
public sealed class FieldValidator2 : ValueDialogBase
{
    private TextEdit txtItem;
    private TextEdit txtCode;
    private DialogStatus status = DialogStatus.Cancel;

    public FieldValidator2(string itemCode)
    {
        this.InitializeComponent();
        this.txtItem.Text = itemCode ?? string.Empty;
    }

    private void InitializeComponent()
    {
        this.txtItem = new TextEdit();
        this.txtCode = new TextEdit();
        this.SuspendLayout();
        this.txtItem.Name = "txtItem";
        this.txtItem.Properties.ReadOnly = true;
        this.txtCode.Name = "txtCode";
        this.AddRow("Item", this.txtItem);
        this.AddRow("Code", this.txtCode);
        this.Name = "FieldValidator2";
        this.Text = "FieldValidator2";
        this.ResumeLayout(false);
    }

    protected override bool ValidateValues()
    {
        return this.txtCode.Text.Trim().Length > 0;
    }

    public void SetCode(string code)
    {
        this.txtCode.Text = code ?? string.Empty;
    }

    public string GetCode()
    {
        return this.txtCode.Text.Trim();
    }

    /// <summary>Shows the window; Ok when the user confirmed a code.</summary>
    public DialogStatus ShowValidation()
    {
        this.status = this.RunDialog() == 1 ? DialogStatus.Ok : DialogStatus.Cancel;
        return this.status;
    }

    // Other names the callers use for the calls above.
    public void Code(string code) { this.SetCode(code); }
    public string Code() { return this.GetCode(); }
    public void SetPriceCode(string code) { this.SetCode(code); }
    public string GetPriceCode() { return this.GetCode(); }
    public void SetPriceList(string code) { this.SetCode(code); }
    public string GetPriceList() { return this.GetCode(); }
    public void SetReference(string code) { this.SetCode(code); }
    public string GetReference() { return this.GetCode(); }
    public DialogStatus ShowPrompt() { return this.ShowValidation(); }
    public DialogStatus Validate() { return this.ShowValidation(); }
    public DialogStatus GetStatus() { return this.ShowValidation(); }
}
