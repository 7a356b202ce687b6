using System.Windows.Forms;

/// <summary>
/// The details of one line of a customer's document (codes and names, costs and amounts, the
/// position, the active flag, batch, pack and serial data, notes) in a value window keyed by the
/// customer. The caller hands every value in, shows the window and, when it returns 0 (confirmed),
/// reads the values back as the user left them; 1 means the user cancelled.
/// </summary>
public sealed class ItemRecord : ValueDialogBase
{
    private readonly string customerCode;

    public ItemRecord(string customerCode)
    {
        this.customerCode = customerCode ?? string.Empty;
        this.Name = "ItemRecord";
        this.Text = this.customerCode;
    }

    /// <summary>Shows the values for checking and changing; 0 when confirmed, 1 when cancelled.</summary>
    public int ShowAndConfirm()
    {
        return this.ShowValues() == 1 ? 0 : 1;
    }

    public int ShowEditor() { return ShowAndConfirm(); }
    public int ShowSelection() { return ShowAndConfirm(); }

    public void SetDocumentNumber(string value) { this.Put("DocumentNumber", value); }
    public string GetDocumentNumber() { return this.StoredText("DocumentNumber"); }
    public void SetKey(string value) { this.Put("DocumentNumber", value); }
    public string GetKey() { return this.StoredText("DocumentNumber"); }

    public void SetItemDescription(string value) { this.Put("ItemDescription", value); }
    public string GetItemDescription() { return this.StoredText("ItemDescription"); }
    public void SetName(string value) { this.Put("ItemDescription", value); }
    public string GetName() { return this.StoredText("ItemDescription"); }

    public void SetFirstName(string value) { this.Put("FirstName", value); }
    public string GetFirstName() { return this.StoredText("FirstName"); }
    public void SetGroup(string value) { this.Put("FirstName", value); }
    public string GetGroup() { return this.StoredText("FirstName"); }

    public void SetItemBarcode(string value) { this.Put("ItemBarcode", value); }
    public string GetItemBarcode() { return this.StoredText("ItemBarcode"); }
    public void SetCategory(string value) { this.Put("ItemBarcode", value); }
    public string GetCategory() { return this.StoredText("ItemBarcode"); }

    public void SetItemName(string value) { this.Put("ItemName", value); }
    public string GetItemName() { return this.StoredText("ItemName"); }
    public void SetOwner(string value) { this.Put("ItemName", value); }
    public string GetOwner() { return this.StoredText("ItemName"); }

    public void SetCity(string value) { this.Put("City", value); }
    public string GetCity() { return this.StoredText("City"); }
    public void SetRegion(string value) { this.Put("City", value); }
    public string GetRegion() { return this.StoredText("City"); }

    public void SetBatchCode(string value) { this.Put("BatchCode", value); }
    public string GetBatchCode() { return this.StoredText("BatchCode"); }
    public void SetStatus(string value) { this.Put("BatchCode", value); }
    public string GetStatus() { return this.StoredText("BatchCode"); }

    public void SetCountry(string value) { this.Put("Country", value); }
    public string GetCountry() { return this.StoredText("Country"); }
    public void SetSource(string value) { this.Put("Country", value); }
    public string GetSource() { return this.StoredText("Country"); }

    public void SetItemCost(string value) { this.Put("ItemCost", value); }
    public string GetItemCost() { return this.StoredText("ItemCost"); }
    public void SetNote(string value) { this.Put("ItemCost", value); }
    public string GetNote() { return this.StoredText("ItemCost"); }

    public void SetCommissionRate(decimal value) { this.Put("CommissionRate", value); }
    public decimal GetCommissionRate() { return this.StoredNumber("CommissionRate"); }
    public void SetQuantity(decimal value) { this.Put("CommissionRate", value); }
    public decimal GetQuantity() { return this.StoredNumber("CommissionRate"); }

    public void SetBaseAmount(decimal value) { this.Put("BaseAmount", value); }
    public decimal GetBaseAmount() { return this.StoredNumber("BaseAmount"); }
    public void SetUnitPrice(decimal value) { this.Put("BaseAmount", value); }
    public decimal GetUnitPrice() { return this.StoredNumber("BaseAmount"); }

    public void SetItemAlias(string value) { this.Put("ItemAlias", value); }
    public string GetItemAlias() { return this.StoredText("ItemAlias"); }
    public void SetReference(string value) { this.Put("ItemAlias", value); }
    public string GetReference() { return this.StoredText("ItemAlias"); }

    public void SetItemPosition(int value) { this.Put("ItemPosition", value); }
    public int GetItemPosition() { return this.StoredInt("ItemPosition"); }
    public void SetLevel(int value) { this.Put("ItemPosition", value); }
    public int GetLevel() { return this.StoredInt("ItemPosition"); }

    public void SetFilterText(string value) { this.Put("FilterText", value); }
    public string GetFilterText() { return this.StoredText("FilterText"); }
    public void SetCode(string value) { this.Put("FilterText", value); }
    public string GetCode() { return this.StoredText("FilterText"); }

    public void SetIsActive(bool value) { this.Put("IsActive", value); }
    public bool GetIsActive() { return this.StoredFlag("IsActive"); }
    public void SetTaxable(bool value) { this.Put("IsActive", value); }
    public bool IsTaxable() { return this.StoredFlag("IsActive"); }

    public void SetLineTotal(decimal value) { this.Put("LineTotal", value); }
    public decimal GetLineTotal() { return this.StoredNumber("LineTotal"); }
    public void SetTotalAmount(decimal value) { this.Put("LineTotal", value); }
    public decimal GetTotalAmount() { return this.StoredNumber("LineTotal"); }

    public void SetBarcode(string value) { this.Put("Barcode", value); }
    public string GetBarcode() { return this.StoredText("Barcode"); }
    public void SetLabel(string value) { this.Put("Barcode", value); }
    public string GetLabel() { return this.StoredText("Barcode"); }

    public void SetExpiryValue(string value) { this.Put("ExpiryValue", value); }
    public string GetExpiryValue() { return this.StoredText("ExpiryValue"); }
    public void SetTag(string value) { this.Put("ExpiryValue", value); }
    public string GetTag() { return this.StoredText("ExpiryValue"); }

    public void SetBatchNumber(string value) { this.Put("BatchNumber", value); }
    public string GetBatchNumber() { return this.StoredText("BatchNumber"); }
    public void SetSubject(string value) { this.Put("BatchNumber", value); }
    public string GetSubject() { return this.StoredText("BatchNumber"); }

    public void SetItemPackSize(string value) { this.Put("ItemPackSize", value); }
    public string GetItemPackSize() { return this.StoredText("ItemPackSize"); }
    public void SetDetail(string value) { this.Put("ItemPackSize", value); }
    public string GetDetail() { return this.StoredText("ItemPackSize"); }

    public void SetItemPackUnit(string value) { this.Put("ItemPackUnit", value); }
    public string GetItemPackUnit() { return this.StoredText("ItemPackUnit"); }
    public void SetRemark(string value) { this.Put("ItemPackUnit", value); }
    public string GetRemark() { return this.StoredText("ItemPackUnit"); }

    public void SetBarcodeText(string value) { this.Put("BarcodeText", value); }
    public string GetBarcodeText() { return this.StoredText("BarcodeText"); }

    public void SetItemSerial(string value) { this.Put("ItemSerial", value); }
    public string GetItemSerial() { return this.StoredText("ItemSerial"); }
    public void SetType(string value) { this.Put("ItemSerial", value); }
    public new string GetType() { return this.StoredText("ItemSerial"); }

    public void SetComment(string value) { this.Put("Comment", value); }
    public string GetComment() { return this.StoredText("Comment"); }
    public void SetRecordClass(string value) { this.Put("Comment", value); }
    public string GetRecordClass() { return this.StoredText("Comment"); }

    public void SetItemPackNote(string value) { this.Put("ItemPackNote", value); }
    public string GetItemPackNote() { return this.StoredText("ItemPackNote"); }
    public void SetSummary(string value) { this.Put("ItemPackNote", value); }
    public string GetSummary() { return this.StoredText("ItemPackNote"); }
}
