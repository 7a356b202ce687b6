using System.Data;
using System.Windows.Forms;

/// <summary>
/// Finds a record for the item windows (ItemLookup2): it keeps the options its caller hands in
/// and shows the fields of the record (id, name, title, category, amounts and the others) for the
/// user to fill in or correct, and hands them back when the user confirms with OK (1).
/// </summary>
public sealed class RecordSearchForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("Balance", 0m);
        this.Put("CommissionAmount", 0m);
        this.Put("DepositAmount", 0m);
        this.Put("Discount", 0m);
        this.Put("EntryDate", System.DateTime.Today);
        this.Put("ExtraCharge", 0m);
        this.Put("ExtraFee", 0m);
        this.Put("GrossAmount", 0m);
        this.Put("NetTotal", 0m);
        this.Put("Quantity", 0m);
        this.Put("SelectedCategory", string.Empty);
        this.Put("SelectedCurrency", string.Empty);
        this.Put("SelectedCustomer", string.Empty);
        this.Put("SelectedDescription", string.Empty);
        this.Put("SelectedId", string.Empty);
        this.Put("SelectedKind", string.Empty);
        this.Put("SelectedLabel", string.Empty);
        this.Put("SelectedMemo", string.Empty);
        this.Put("SelectedName", string.Empty);
        this.Put("SelectedNote", string.Empty);
        this.Put("SelectedOwner", string.Empty);
        this.Put("SelectedPeriod", string.Empty);
        this.Put("SelectedReference", string.Empty);
        this.Put("SelectedRegion", string.Empty);
        this.Put("SelectedSource", string.Empty);
        this.Put("SelectedStatus", string.Empty);
        this.Put("SelectedTag", string.Empty);
        this.Put("SelectedTitle", string.Empty);
        this.Put("ServiceFee", 0m);
        this.Put("SummaryText", string.Empty);
        this.Put("TaxAmount", 0m);
        this.Put("UnitPrice", 0m);
        this.Name = "RecordSearchForm";
        this.Text = "RecordSearchForm";
        this.ResumeLayout(false);
    }

    public RecordSearchForm(bool value1, bool value2, bool value3, bool value4, bool value5, bool value6, object value7, string value8)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("Value2", value2); this.Put("Value3", value3); this.Put("Value4", value4); this.Put("Value5", value5); this.Put("Value6", value6); this.Put("Value7", value7); this.Put("Value8", value8);
    }

    /// <summary>As above, with the way the filter text is matched.</summary>
    public RecordSearchForm(bool value1, bool value2, bool value3, bool value4, bool value5, bool value6, ValueConverter.SearchScope value7, string value8, ValueConverter.MatchMode matchMode)
        : this(value1, value2, value3, value4, value5, value6, value7, value8)
    {
        this.Put("MatchMode", matchMode);
    }

    public RecordSearchForm(bool value1, bool value2, bool value3, bool value4, bool value5, bool value6, ValueConverter.SearchScope value7, string value8, string value9, ValueConverter.CalcOption value10, string value11, string value12, string value13, string value14, System.DateTime value15)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("Value2", value2); this.Put("Value3", value3); this.Put("Value4", value4); this.Put("Value5", value5); this.Put("Value6", value6); this.Put("Value7", value7); this.Put("Value8", value8); this.Put("Value9", value9); this.Put("Value10", value10); this.Put("Value11", value11); this.Put("Value12", value12); this.Put("Value13", value13); this.Put("Value14", value14); this.Put("Value15", value15);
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
