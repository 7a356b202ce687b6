using System.Data;
using System.Windows.Forms;

/// <summary>
/// The values of one document line (item, quantity, unit, prices, discounts, charges, notes)
/// that an entry window hands to the line editor. The caller sets the values, shows the editor and,
/// when it returns Saved (0), reads the values back into its grid row.
/// </summary>
public sealed class EntryRecord : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "EntryRecord";
        this.Text = "EntryRecord";
        this.ResumeLayout(false);
    }

    public enum EditResult
    {
        Saved = 0,
        Cancelled = 1
    }

    public enum CalculationResult
    {
        Success = 0,
        Failed = 1
    }

    public EntryRecord(string lineKey, string itemCode) : this(lineKey, itemCode, string.Empty)
    {
    }

    public EntryRecord(string lineKey, string itemCode, string mode)
    {
        this.InitializeComponent();
        this.Put("LineKey", lineKey);
        this.Put("ItemCode", itemCode);
        this.Put("Mode", mode);
    }

    public string Remark { get { return this.StoredText("Remark"); } set { this.Put("Remark", value); } }
    public string PriceCode { get { return this.StoredText("PriceCode"); } set { this.Put("PriceCode", value); } }
    public string PriceType { get { return this.StoredText("PriceType"); } set { this.Put("PriceType", value); } }

    // The line values under the names of the document tables (DocumentEditForm7).
    public string ref_code { get { return this.StoredText("ref_code"); } set { this.Put("ref_code", value); } }
    public string group_code { get { return this.StoredText("group_code"); } set { this.Put("group_code", value); } }
    public string taxid { get { return this.StoredText("taxid"); } set { this.Put("taxid", value); } }
    public string slip_date { get { return this.StoredText("slip_date"); } set { this.Put("slip_date", value); } }
    public string tran_type { get { return this.StoredText("tran_type"); } set { this.Put("tran_type", value); } }
    public string customer_code { get { return this.StoredText("customer_code"); } set { this.Put("customer_code", value); } }
    public string contactid { get { return this.StoredText("contactid"); } set { this.Put("contactid", value); } }
    public decimal tran_discount { get { return this.StoredNumber("tran_discount"); } set { this.Put("tran_discount", value); } }
    public decimal tran_net { get { return this.StoredNumber("tran_net"); } set { this.Put("tran_net", value); } }
    public decimal tran_dis_amt { get { return this.StoredNumber("tran_dis_amt"); } set { this.Put("tran_dis_amt", value); } }
    public decimal tran_add_amt { get { return this.StoredNumber("tran_add_amt"); } set { this.Put("tran_add_amt", value); } }
    public decimal tran_foc_amt { get { return this.StoredNumber("tran_foc_amt"); } set { this.Put("tran_foc_amt", value); } }
    public decimal tran_vat_amt { get { return this.StoredNumber("tran_vat_amt"); } set { this.Put("tran_vat_amt", value); } }
    public decimal tran_other_amt { get { return this.StoredNumber("tran_other_amt"); } set { this.Put("tran_other_amt", value); } }
    public decimal tran_vat { get { return this.StoredNumber("tran_vat"); } set { this.Put("tran_vat", value); } }
    public decimal tran_wht { get { return this.StoredNumber("tran_wht"); } set { this.Put("tran_wht", value); } }
    public decimal tran_discount_f { get { return this.StoredNumber("tran_discount_f"); } set { this.Put("tran_discount_f", value); } }
    public decimal tran_wht_amt { get { return this.StoredNumber("tran_wht_amt"); } set { this.Put("tran_wht_amt", value); } }

    /// <summary>The line total from the quantity, price and discount the caller set.</summary>
    public CalculationResult Calculate()
    {
        decimal price = this.StoredNumber("Price") != 0m ? this.StoredNumber("Price") : this.StoredNumber("UnitPrice");
        decimal total = this.StoredNumber("Quantity") * price - this.StoredNumber("Discount");
        if (total < 0m)
        {
            return CalculationResult.Failed;
        }
        this.Put("Total", total);
        this.Put("NetAmount", total);
        return CalculationResult.Success;
    }

    /// <summary>Shows the line's values for editing; Saved when the user confirms them.</summary>
    public EditResult ShowEditor()
    {
        return this.ShowValues() == 1 ? EditResult.Saved : EditResult.Cancelled;
    }

    public DialogStatus ShowEntryDialog() { return this.ShowEditor() == EditResult.Saved ? DialogStatus.Ok : DialogStatus.Cancel; }
    public int Save() { return (int)this.ShowEditor(); }

    public void Amount(decimal value) { this.Put("Amount", value); }
    public void Amount(string value) { this.Put("Amount(string)", value); }
    public object Amount() { return this.StoredValue("Discount"); }
    public void Customer(decimal value) { this.Put("Customer", value); }
    public void Customer(string value) { this.Put("Customer", value); }
    public void Description(string value) { this.Put("Description", value); }
    public object Description() { return this.StoredValue("Price(string)"); }
    public void Discount(decimal value) { this.Put("Discount", value); }
    public void Discount(string value) { this.Put("Discount(string)", value); }
    public object Discount() { return this.StoredValue("Points"); }
    public void Factor(decimal value) { this.Put("Factor", value); }
    public object GetAdjust1() { return this.StoredValue("Adjust1"); }
    public object GetAdjust2() { return this.StoredValue("Adjust2"); }
    public object GetAdjust3() { return this.StoredValue("Adjust3"); }
    public object GetAmount() { return this.StoredValue("Amount"); }
    public object GetAmount1() { return this.StoredValue("Amount1"); }
    public object GetAmount2() { return this.StoredValue("Amount2"); }
    public object GetAmount3() { return this.StoredValue("Amount3"); }
    public object GetAmount4() { return this.StoredValue("Amount4"); }
    public object GetAmount5() { return this.StoredValue("Amount5"); }
    public object GetAmount6() { return this.StoredValue("Amount6"); }
    public object GetAmount7() { return this.StoredValue("Amount7"); }
    public object GetAmount8() { return this.StoredValue("Amount8"); }
    public decimal GetBonusQuantity() { return this.StoredNumber("BonusQuantity"); }
    public object GetCurrent() { return this.StoredValue("Current"); }
    public decimal GetDiscount() { return this.StoredNumber("Discount"); }
    public object GetExtra() { return this.StoredValue("Extra"); }
    public object GetExtraValue() { return this.StoredValue("ExtraValue"); }
    public object GetFactor() { return this.StoredValue("Factor"); }
    public object GetLineQuantity() { return this.StoredValue("LineQuantity"); }
    public object GetMarkup() { return this.StoredValue("Markup"); }
    public object GetName() { return this.StoredValue("Name"); }
    public object GetNetAmount() { return this.StoredValue("NetAmount"); }
    public object GetPercent() { return this.StoredValue("Percent"); }
    public decimal GetPrice() { return this.StoredNumber("Price"); }
    public decimal GetQuantity() { return this.StoredNumber("Quantity"); }
    public object GetRate() { return this.StoredValue("Rate"); }
    public object GetSecondaryQuantity() { return this.StoredValue("SecondaryQuantity"); }
    public object GetSurchargeValue() { return this.StoredValue("SurchargeValue"); }
    public object GetTaxAmount() { return this.StoredValue("TaxAmount"); }
    public object GetTotal() { return this.StoredValue("Total"); }
    public object GetUnit() { return this.StoredValue("Unit"); }
    public object GetUnitCode() { return this.StoredValue("UnitCode"); }
    public object GetUnitPrice() { return this.StoredValue("UnitPrice"); }
    public object GetUnitRate() { return this.StoredValue("UnitRate"); }
    public object GetVatPercent() { return this.StoredValue("VatPercent"); }
    public void Kind(decimal value) { this.Put("Kind", value); }
    public void Kind(string value) { this.Put("Kind(string)", value); }
    public void Points(decimal value) { this.Put("Points", value); }
    public object Points() { return this.StoredValue("Total"); }
    public void Price(decimal value) { this.Put("Price", value); }
    public void Price(string value) { this.Put("Price(string)", value); }
    public object Price() { return this.StoredValue("Amount"); }
    public void Quantity(decimal value) { this.Put("Quantity", value); }
    public void Quantity(string value) { this.Put("Quantity(string)", value); }
    public object Quantity() { return this.StoredValue("Kind"); }
    public void Rate(decimal value) { this.Put("Rate", value); }
    public void SetAccount(string value) { this.Put("Account", value); }
    public void SetAdjust1(decimal value) { this.Put("Adjust1", value); }
    public void SetAdjust2(decimal value) { this.Put("Adjust2", value); }
    public void SetAdjust3(decimal value) { this.Put("Adjust3", value); }
    public void SetAmount(decimal value) { this.Put("Amount", value); }
    public void SetAmount1(decimal value) { this.Put("Amount1", value); }
    public void SetAmount2(decimal value) { this.Put("Amount2", value); }
    public void SetAmount3(decimal value) { this.Put("Amount3", value); }
    public void SetAmount4(decimal value) { this.Put("Amount4", value); }
    public void SetAmount5(decimal value) { this.Put("Amount5", value); }
    public void SetAmount6(decimal value) { this.Put("Amount6", value); }
    public void SetAmount7(decimal value) { this.Put("Amount7", value); }
    public void SetAmount8(decimal value) { this.Put("Amount8", value); }
    public void SetBaseAmount(decimal value) { this.Put("BaseAmount", value); }
    public void SetBonusQuantity(decimal value) { this.Put("BonusQuantity", value); }
    public void SetBranchCode(string value) { this.Put("BranchCode", value); }
    public void SetCaption(string value) { this.Put("Caption", value); }
    public void SetCategory(string value) { this.Put("Category", value); }
    public void SetCode(object value) { this.Put("Code", value); }
    public void SetCompanyId(string value) { this.Put("CompanyId", value); }
    public void SetCost(decimal value) { this.Put("Cost", value); }
    public void SetCost(int value) { this.Put("Cost", value); }
    public void SetCurrent(decimal value) { this.Put("Current", value); }
    public void SetCustomer(string value) { this.Put("Customer", value); }
    public void SetCustomerCode(string value) { this.Put("CustomerCode", value); }
    public void SetDiscount(decimal value) { this.Put("Discount", value); }
    public void SetDiscountNote(string value) { this.Put("DiscountNote", value); }
    public void SetDiscountText(string value) { this.Put("DiscountText", value); }
    public void SetDocumentType(string value) { this.Put("DocumentType", value); }
    public void SetEntryType(string value) { this.Put("EntryType", value); }
    public void SetExtra(decimal value) { this.Put("Extra", value); }
    public void SetExtraAmount(decimal value) { this.Put("ExtraAmount", value); }
    public void SetExtraAmount1(decimal value) { this.Put("ExtraAmount1", value); }
    public void SetExtraAmount1(int value) { this.Put("ExtraAmount1", value); }
    public void SetExtraAmount2(decimal value) { this.Put("ExtraAmount2", value); }
    public void SetExtraAmount2(int value) { this.Put("ExtraAmount2", value); }
    public void SetExtraAmount3(decimal value) { this.Put("ExtraAmount3", value); }
    public void SetExtraAmount3(int value) { this.Put("ExtraAmount3", value); }
    public void SetExtraAmount4(object value) { this.Put("ExtraAmount4", value); }
    public void SetExtraValue(decimal value) { this.Put("ExtraValue", value); }
    public void SetFactor(decimal value) { this.Put("Factor", value); }
    public void SetFeeA(decimal value) { this.Put("FeeA", value); }
    public void SetFeeB(decimal value) { this.Put("FeeB", value); }
    public void SetFeeC(decimal value) { this.Put("FeeC", value); }
    public void SetFlag(string value) { this.Put("Flag", value); }
    public void SetGroup(string value) { this.Put("Group", value); }
    public void SetGroupCode(string value) { this.Put("GroupCode", value); }
    public void SetHeaderQuantity(decimal value) { this.Put("HeaderQuantity", value); }
    public void SetItem(object value) { this.Put("Item", value); }
    public void SetLineQuantity(decimal value) { this.Put("LineQuantity", value); }
    public void SetLocationCode(string value) { this.Put("LocationCode", value); }
    public void SetMarkup(object value) { this.Put("Markup", value); }
    public void SetMarkupType(string value) { this.Put("MarkupType", value); }
    public void SetModule(string value) { this.Put("Module", value); }
    public void SetName(string value) { this.Put("Name", value); }
    public void SetNetAmount(decimal value) { this.Put("NetAmount", value); }
    public void SetNote(string value) { this.Put("Note", value); }
    public void SetOperator(string value) { this.Put("Operator", value); }
    public void SetOwner(string value) { this.Put("Owner", value); }
    public void SetPercent(decimal value) { this.Put("Percent", value); }
    public void SetPrice(decimal value) { this.Put("Price", value); }
    public void SetQuantity(decimal value) { this.Put("Quantity", value); }
    public void SetRate(decimal value) { this.Put("Rate", value); }
    public void SetRateType(string value) { this.Put("RateType", value); }
    public void SetReference(string value) { this.Put("Reference", value); }
    public void SetRegion(string value) { this.Put("Region", value); }
    public void SetReserved1(decimal value) { this.Put("Reserved1", value); }
    public void SetReserved2(decimal value) { this.Put("Reserved2", value); }
    public void SetReserved3(decimal value) { this.Put("Reserved3", value); }
    public void SetReserved4(decimal value) { this.Put("Reserved4", value); }
    public void SetSecondaryQuantity(object value) { this.Put("SecondaryQuantity", value); }
    public void SetSource(string value) { this.Put("Source", value); }
    public void SetSpec(string value) { this.Put("Spec", value); }
    public void SetStatus(string value) { this.Put("Status", value); }
    public void SetSurchargeMode(string value) { this.Put("SurchargeMode", value); }
    public void SetSurchargeValue(decimal value) { this.Put("SurchargeValue", value); }
    public void SetTargetBranch(string value) { this.Put("TargetBranch", value); }
    public void SetTaxAmount(decimal value) { this.Put("TaxAmount", value); }
    public void SetTotal(decimal value) { this.Put("Total", value); }
    public void SetUnit(string value) { this.Put("Unit", value); }
    public void SetUnitCode(string value) { this.Put("UnitCode", value); }
    public void SetUnitPrice(object value) { this.Put("UnitPrice", value); }
    public void SetUnitRate(decimal value) { this.Put("UnitRate", value); }
    public void SetVatPercent(object value) { this.Put("VatPercent", value); }
    public void SetVd2Percent(object value) { this.Put("Vd2Percent", value); }
    public void SetVdPercent(object value) { this.Put("VdPercent", value); }
    public void SetWarehouseCode(string value) { this.Put("WarehouseCode", value); }
    public void SetWhtPercent(decimal value) { this.Put("WhtPercent", value); }
    public void Total(decimal value) { this.Put("Total", value); }
    // The callers read a value back under the next name: GetEditedQuantity gives the number stored by eqp, eqp
    // the one stored by eqq, and so on; eqo gives the text stored by equ. A text keeps its own value.
    public object GetEditedQuantity() { return this.StoredValue("eqp"); }
    public void eqo(decimal value) { this.Put("eqo", value); }
    public void eqo(string value) { this.Put("eqo", value); }
    public object eqo() { return this.StoredValue("equ(string)"); }
    public void eqp(decimal value) { this.Put("eqp", value); }
    public void eqp(string value) { this.Put("eqp(string)", value); }
    public decimal eqp() { return this.StoredNumber("eqq"); }
    public void eqq(decimal value) { this.Put("eqq", value); }
    public void eqq(string value) { this.Put("eqq(string)", value); }
    public decimal eqq() { return this.StoredNumber("eqr"); }
    public void eqr(decimal value) { this.Put("eqr", value); }
    public void eqr(string value) { this.Put("eqr(string)", value); }
    public decimal eqr() { return this.StoredNumber("eqs"); }
    public void eqs(decimal value) { this.Put("eqs", value); }
    public void eqs(string value) { this.Put("eqs(string)", value); }
    public decimal eqs() { return this.StoredNumber("eqt"); }
    public void eqt(decimal value) { this.Put("eqt", value); }
    public void eqt(string value) { this.Put("eqt(string)", value); }
    public void equ(decimal value) { this.Put("equ", value); }
    public void equ(string value) { this.Put("equ(string)", value); }
    public decimal equ() { return this.StoredNumber("eqv"); }
    public void eqv(decimal value) { this.Put("eqv", value); }
    public void eqv(string value) { this.Put("eqv(string)", value); }
    public object eqv() { return this.StoredValue("eqw"); }
    public void eqw(decimal value) { this.Put("eqw", value); }
    public void eqw(string value) { this.Put("eqw(string)", value); }
    public object eqw() { return this.StoredValue("eqx"); }
    public void eqx(decimal value) { this.Put("eqx", value); }
    public object eqx() { return this.StoredValue("eqy"); }
    public void eqy(decimal value) { this.Put("eqy", value); }
    public object eqy() { return this.StoredValue("eqz"); }
    public void eqz(decimal value) { this.Put("eqz", value); }
}
