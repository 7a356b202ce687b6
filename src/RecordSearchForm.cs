using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class RecordSearchForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "RecordSearchForm";
        this.Text = "RecordSearchForm";
        this.ResumeLayout(false);
    }

    public RecordSearchForm(bool arg1, bool arg2, bool arg3, bool arg4, bool arg5, bool arg6, object arg7, string arg8)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4); this.Put("Arg5", arg5); this.Put("Arg6", arg6); this.Put("Arg7", arg7); this.Put("Arg8", arg8);
    }

    public RecordSearchForm(bool arg1, bool arg2, bool arg3, bool arg4, bool arg5, bool arg6, ValueConverter.SearchScope arg7, string arg8, string arg9, ValueConverter.CalcOption arg10, string arg11, string arg12, string arg13, string arg14, System.DateTime arg15)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4); this.Put("Arg5", arg5); this.Put("Arg6", arg6); this.Put("Arg7", arg7); this.Put("Arg8", arg8); this.Put("Arg9", arg9); this.Put("Arg10", arg10); this.Put("Arg11", arg11); this.Put("Arg12", arg12); this.Put("Arg13", arg13); this.Put("Arg14", arg14); this.Put("Arg15", arg15);
    }

    public decimal GetBalance() { return this.StoredNumber("Balance"); }
    public decimal GetCommissionAmount() { return this.StoredNumber("CommissionAmount"); }
    public decimal GetDepositAmount() { return this.StoredNumber("DepositAmount"); }
    public decimal GetDiscount() { return this.StoredNumber("Discount"); }
    public System.DateTime GetEntryDate() { return this.StoredDate("EntryDate"); }
    public decimal GetExtraCharge() { return this.StoredNumber("ExtraCharge"); }
    public decimal GetExtraFee() { return this.StoredNumber("ExtraFee"); }
    public decimal GetGrossAmount() { return this.StoredNumber("GrossAmount"); }
    public decimal GetNetTotal() { return this.StoredNumber("NetTotal"); }
    public decimal GetQuantity() { return this.StoredNumber("Quantity"); }
    public string GetSelectedCategory() { return this.StoredText("SelectedCategory"); }
    public string GetSelectedCurrency() { return this.StoredText("SelectedCurrency"); }
    public string GetSelectedCustomer() { return this.StoredText("SelectedCustomer"); }
    public string GetSelectedDescription() { return this.StoredText("SelectedDescription"); }
    public string GetSelectedId() { return this.StoredText("SelectedId"); }
    public string GetSelectedKind() { return this.StoredText("SelectedKind"); }
    public string GetSelectedLabel() { return this.StoredText("SelectedLabel"); }
    public string GetSelectedMemo() { return this.StoredText("SelectedMemo"); }
    public string GetSelectedName() { return this.StoredText("SelectedName"); }
    public string GetSelectedNote() { return this.StoredText("SelectedNote"); }
    public string GetSelectedOwner() { return this.StoredText("SelectedOwner"); }
    public string GetSelectedPeriod() { return this.StoredText("SelectedPeriod"); }
    public string GetSelectedReference() { return this.StoredText("SelectedReference"); }
    public string GetSelectedRegion() { return this.StoredText("SelectedRegion"); }
    public string GetSelectedSource() { return this.StoredText("SelectedSource"); }
    public string GetSelectedStatus() { return this.StoredText("SelectedStatus"); }
    public string GetSelectedTag() { return this.StoredText("SelectedTag"); }
    public string GetSelectedTitle() { return this.StoredText("SelectedTitle"); }
    public decimal GetServiceFee() { return this.StoredNumber("ServiceFee"); }
    public string GetSummaryText() { return this.StoredText("SummaryText"); }
    public decimal GetTaxAmount() { return this.StoredNumber("TaxAmount"); }
    public decimal GetUnitPrice() { return this.StoredNumber("UnitPrice"); }
    public void SetCaption(string value) { this.Put("Caption", value); }
    public void SetFilterDefault(string value) { this.Put("FilterDefault", value); }
    public void SetIncludeExtra(bool value) { this.Put("IncludeExtra", value); }
    public int ShowSelectionDialog() { return this.ShowValues(); }
}
