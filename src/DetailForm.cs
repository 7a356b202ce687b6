using System.Data;
using System.Windows.Forms;

/// <summary>
/// The serial/batch window of a document line: the entry windows hand in the item, the line,
/// the document, the quantity and the line and stock tables; the window shows them with the
/// line's details for the user to check and change, and reports whether they were saved.
/// </summary>
public sealed class DetailForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "DetailForm";
        this.Text = "DetailForm";
        this.ResumeLayout(false);
    }

    public DetailForm(string itemCode, string rowId, string value3, string value4, decimal baseQuantity, string moduleCode, string status, DataTable outSerialTable, DataTable serialStockTable)
    {
        this.InitializeComponent();
        this.Put("ItemCode", itemCode); this.Put("RowId", rowId); this.Put("Value3", value3); this.Put("Value4", value4); this.Put("BaseQuantity", baseQuantity); this.Put("ModuleCode", moduleCode); this.Put("Status", status); this.Put("OutSerialTable", outSerialTable); this.Put("SerialStockTable", serialStockTable);
    }

    public DetailForm(string itemCode, string lineId, object value3, string rateType, string acoa, string sourceCode, decimal totalAmount, string companyCode, string rowState, DataTable allocationTable, DataTable detailTable)
    {
        this.InitializeComponent();
        this.Put("ItemCode", itemCode); this.Put("LineId", lineId); this.Put("Value3", value3); this.Put("RateType", rateType); this.Put("Acoa", acoa); this.Put("SourceCode", sourceCode); this.Put("TotalAmount", totalAmount); this.Put("CompanyCode", companyCode); this.Put("RowState", rowState); this.Put("AllocationTable", allocationTable); this.Put("DetailTable", detailTable);
    }

    public void AllowEdit() { this.SetValuesReadOnly(false); }
    public void EnableEditing() { this.SetValuesReadOnly(false); }
    public void EnableInput() { this.SetValuesReadOnly(false); }
    public bool HasChanges() { return this.Accepted; }
    public bool IsAccepted() { return this.Accepted; }
    public bool IsChanged() { return this.Accepted; }
    public bool IsSaved() { return this.Accepted; }
    public void LockEditing() { this.SetValuesReadOnly(true); }
    public void MarkComplete() { this.Put("MarkComplete", true); }
    public void SetCategory(string value) { this.Put("Category", value); }
    public void SetLocation(string value) { this.Put("Location", value); }
    public void SetPaymentMethod(string value) { this.Put("PaymentMethod", value); }
    public void SetPaymentType(string value) { this.Put("PaymentType", value); }
    public void SetReadOnly() { this.SetValuesReadOnly(true); }
    public void SetStation(string value) { this.Put("Station", value); }
    public void SetStoreCode(string value) { this.Put("StoreCode", value); }
    public void SetTypeText(string value) { this.Put("TypeText", value); }
    public void SetViewOnly() { this.SetValuesReadOnly(true); }
    public void SetWarehouse(string value) { this.Put("Warehouse", value); }
    public void afxd(bool value) { this.Put("afxd", value); }
    public void afxd(string value) { this.Put("afxd", value); }
}
