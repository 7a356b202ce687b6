using System.Data;
using System.Windows.Forms;

/// <summary>
/// Edits the contact and amount details of a document (codes, names, filters, amounts and
/// discounts) that the caller hands in, and hands them back when the user confirms with OK (1).
/// </summary>
public sealed class ContactEditorForm : ValueDialogBase
{
    public ContactEditorForm()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("avwp", string.Empty);
        this.Put("Code", string.Empty);
        this.Put("ContactId", string.Empty);
        this.Put("FirstAmount", 0m);
        this.Put("FirstCode", string.Empty);
        this.Put("FirstDiscount", 0m);
        this.Put("FourthAmount", 0m);
        this.Put("FourthCode", string.Empty);
        this.Put("FourthDiscount", 0m);
        this.Put("FourthFilter", string.Empty);
        this.Put("GrossAmount", 0m);
        this.Put("Group", string.Empty);
        this.Put("Kind", string.Empty);
        this.Put("Markup", 0m);
        this.Put("MemberCode", string.Empty);
        this.Put("Name", string.Empty);
        this.Put("Note", string.Empty);
        this.Put("Price", string.Empty);
        this.Put("Region", string.Empty);
        this.Put("SecondAmount", 0m);
        this.Put("SecondCode", string.Empty);
        this.Put("SecondDiscount", 0m);
        this.Put("SecondFilter", string.Empty);
        this.Put("Tax", 0m);
        this.Put("ThirdAmount", 0m);
        this.Put("ThirdCode", string.Empty);
        this.Put("ThirdFilter", string.Empty);
        this.Put("UnitPrice", 0m);
        this.Put("akok", string.Empty);
        this.Put("akol", string.Empty);
        this.Put("akom", string.Empty);
        this.Put("akon", string.Empty);
        this.Put("avwq", 0m);
        this.Put("avwt", 0m);
        this.Put("avwv", 0m);
        this.Put("avww", 0m);
        this.Name = "ContactEditorForm";
        this.Text = "ContactEditorForm";
        this.ResumeLayout(false);
    }

    public string GetCode() { return this.StoredText("Code"); }
    public string GetContactId() { return this.StoredText("ContactId"); }
    public decimal GetFirstAmount() { return this.StoredNumber("FirstAmount"); }
    public string GetFirstCode() { return this.StoredText("FirstCode"); }
    public decimal GetFirstDiscount() { return this.StoredNumber("FirstDiscount"); }
    public string GetFirstFilter() { return this.StoredText("FirstFilter"); }
    public decimal GetFourthAmount() { return this.StoredNumber("FourthAmount"); }
    public string GetFourthCode() { return this.StoredText("FourthCode"); }
    public decimal GetFourthDiscount() { return this.StoredNumber("FourthDiscount"); }
    public string GetFourthFilter() { return this.StoredText("FourthFilter"); }
    public decimal GetGrossAmount() { return this.StoredNumber("GrossAmount"); }
    public string GetGroup() { return this.StoredText("Group"); }
    public string GetKey() { return this.StoredText("Key"); }
    public string GetKind() { return this.StoredText("Kind"); }
    public decimal GetMarkup() { return this.StoredNumber("Markup"); }
    public string GetMemberCode() { return this.StoredText("MemberCode"); }
    public string GetName() { return this.StoredText("Name"); }
    public string GetNote() { return this.StoredText("Note"); }
    public string GetPrice() { return this.StoredText("Price"); }
    public string GetRegion() { return this.StoredText("Region"); }
    public decimal GetSecondAmount() { return this.StoredNumber("SecondAmount"); }
    public string GetSecondCode() { return this.StoredText("SecondCode"); }
    public decimal GetSecondDiscount() { return this.StoredNumber("SecondDiscount"); }
    public string GetSecondFilter() { return this.StoredText("SecondFilter"); }
    public decimal GetTax() { return this.StoredNumber("Tax"); }
    public decimal GetThirdAmount() { return this.StoredNumber("ThirdAmount"); }
    public string GetThirdCode() { return this.StoredText("ThirdCode"); }
    public string GetThirdFilter() { return this.StoredText("ThirdFilter"); }
    public decimal GetUnitCost() { return this.StoredNumber("UnitCost"); }
    public decimal GetUnitPrice() { return this.StoredNumber("UnitPrice"); }
    public void SetCode(string value) { this.Put("Code", value); }
    public void SetContactId(string value) { this.Put("ContactId", value); }
    public void SetFirstAmount(decimal value) { this.Put("FirstAmount", value); }
    public void SetFirstDiscount(decimal value) { this.Put("FirstDiscount", value); }
    public void SetFirstFilter(object value) { this.Put("FirstFilter", value); }
    public void SetFirstValue(decimal value) { this.Put("FirstValue", value); }
    public void SetFirstValue(string value) { this.Put("FirstValue", value); }
    public void SetFourthAmount(decimal value) { this.Put("FourthAmount", value); }
    public void SetFourthDiscount(decimal value) { this.Put("FourthDiscount", value); }
    public void SetFourthFilter(string value) { this.Put("FourthFilter", value); }
    public void SetFourthValue(decimal value) { this.Put("FourthValue", value); }
    public void SetFourthValue(string value) { this.Put("FourthValue", value); }
    public void SetGrossAmount(decimal value) { this.Put("GrossAmount", value); }
    public void SetGroup(string value) { this.Put("Group", value); }
    public void SetKey(object value) { this.Put("Key", value); }
    public void SetKind(string value) { this.Put("Kind", value); }
    public void SetMarkup(decimal value) { this.Put("Markup", value); }
    public void SetMemberCode(string value) { this.Put("MemberCode", value); }
    public void SetName(string value) { this.Put("Name", value); }
    public void SetNote(string value) { this.Put("Note", value); }
    public void SetPrice(string value) { this.Put("Price", value); }
    public void SetReadOnly(bool value) { this.Put("ReadOnly", value); }
    public void SetRegion(string value) { this.Put("Region", value); }
    public void SetSecondAmount(decimal value) { this.Put("SecondAmount", value); }
    public void SetSecondDiscount(decimal value) { this.Put("SecondDiscount", value); }
    public void SetSecondFilter(string value) { this.Put("SecondFilter", value); }
    public void SetSecondValue(decimal value) { this.Put("SecondValue", value); }
    public void SetSecondValue(string value) { this.Put("SecondValue", value); }
    public void SetTax(decimal value) { this.Put("Tax", value); }
    public void SetThirdAmount(decimal value) { this.Put("ThirdAmount", value); }
    public void SetThirdFilter(string value) { this.Put("ThirdFilter", value); }
    public void SetThirdValue(decimal value) { this.Put("ThirdValue", value); }
    public void SetThirdValue(string value) { this.Put("ThirdValue", value); }
    public void SetUnitCost(object value) { this.Put("UnitCost", value); }
    public void SetUnitPrice(decimal value) { this.Put("UnitPrice", value); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public void akoj(bool value) { this.Put("akoj", value); }
    public void akoj(decimal value) { this.Put("akoj", value); }
    public void akoj(string value) { this.Put("avwp", value); }
    public void akok(decimal value) { this.Put("akok", value); }
    public void akok(string value) { this.Put("akok", value); }
    public string akok() { return this.StoredText("akok"); }
    public void akol(decimal value) { this.Put("akol", value); }
    public void akol(string value) { this.Put("akol", value); }
    public string akol() { return this.StoredText("akol"); }
    public void akom(decimal value) { this.Put("akom", value); }
    public void akom(string value) { this.Put("akom", value); }
    public string akom() { return this.StoredText("akom"); }
    public void akon(string value) { this.Put("akon", value); }
    public string akon() { return this.StoredText("akon"); }
    public string avwp() { return this.StoredText("avwp"); }
    public decimal avwq() { return this.StoredNumber("avwq"); }
    public decimal avwt() { return this.StoredNumber("avwt"); }
    public decimal avwv() { return this.StoredNumber("avwv"); }
    public decimal avww() { return this.StoredNumber("avww"); }
}
