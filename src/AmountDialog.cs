using DevExpress.XtraEditors;

/// <summary>
/// Asks for an amount together with its code (the discount or rate type, a unit or a note that
/// goes with it). The callers hand in both values, show the window and read both back when it
/// returns 1. The code can be changed only when the caller allows it.
/// </summary>
public sealed class AmountDialog : ValueDialogBase
{
    private TextEdit txtCode;
    private TextEdit txtAmount;

    public AmountDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.txtCode = new TextEdit();
        this.txtAmount = new TextEdit();
        this.SuspendLayout();
        this.txtCode.Name = "txtCode";
        this.txtCode.Properties.ReadOnly = true;
        this.txtAmount.Name = "txtAmount";
        this.txtAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtAmount.Properties.Mask.EditMask = "n2";
        this.AddRow("Code", this.txtCode);
        this.AddRow("Amount", this.txtAmount);
        this.Name = "AmountDialog";
        this.Text = "Amount";
        this.ResumeLayout(false);
    }

    /// <summary>Lets the user change the code as well as the amount.</summary>
    public bool AllowNoteEdit
    {
        get { return !this.txtCode.Properties.ReadOnly; }
        set { this.txtCode.Properties.ReadOnly = !value; }
    }

    public void SetText(string text)
    {
        this.txtCode.Text = text ?? string.Empty;
    }

    public string GetText()
    {
        return this.txtCode.Text;
    }

    public void SetAmount(decimal amount)
    {
        this.txtAmount.EditValue = amount;
    }

    public decimal GetAmount()
    {
        return ToDecimal(this.txtAmount.EditValue);
    }

    public int ShowAndGetResult()
    {
        this.txtAmount.Focus();
        return this.RunDialog();
    }

    public bool HasAmount { get { return this.AllowNoteEdit; } set { this.AllowNoteEdit = value; } }
    public bool AllowEdit { get { return this.AllowNoteEdit; } set { this.AllowNoteEdit = value; } }
    public bool IsDecimal { get { return this.AllowNoteEdit; } set { this.AllowNoteEdit = value; } }
    public void Input(string text) { this.SetText(text); }
    public void Input(decimal amount) { this.SetAmount(amount); }
    public string Input() { return this.GetText(); }
    public void SetNote(string text) { this.SetText(text); }
    public string GetNote() { return this.GetText(); }
    public void SetBasis(string text) { this.SetText(text); }
    public string GetBasis() { return this.GetText(); }
    public void SetMode(string text) { this.SetText(text); }
    public string GetMode() { return this.GetText(); }
    public void SetRateType(string text) { this.SetText(text); }
    public string GetRateType() { return this.GetText(); }
    public void SetDescription(string text) { this.SetText(text); }
    public string GetDescription() { return this.GetText(); }
    public void SetValue(string text) { this.SetText(text); }
    public void SetValue(decimal amount) { this.SetAmount(amount); }
    public decimal GetValue() { return this.GetAmount(); }
    public decimal GetDecimalValue() { return this.GetAmount(); }
    public void SetRate(decimal amount) { this.SetAmount(amount); }
    public decimal GetRate() { return this.GetAmount(); }
    public int Run() { return this.ShowAndGetResult(); }
    public int Execute() { return this.ShowAndGetResult(); }
    public int ShowInput() { return this.ShowAndGetResult(); }
    public int ShowAmountDialog() { return this.ShowAndGetResult(); }
}
