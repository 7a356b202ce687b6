using System.Data;
using System.Windows.Forms;

/// <summary>
/// The detail window of an incoming document line (quantity, unit, price and its table): it
/// shows what the entry window hands in for the user to check and change, and reports whether
/// the line was saved.
/// </summary>
public sealed class LineEditorForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "LineEditorForm";
        this.Text = "LineEditorForm";
        this.ResumeLayout(false);
    }

    public LineEditorForm(string itemCode, string rowId, object value3, decimal baseQuantity, string moduleCode, string status, decimal unitPrice, DataTable inSerialTable)
    {
        this.InitializeComponent();
        this.Put("ItemCode", itemCode); this.Put("RowId", rowId); this.Put("Value3", value3); this.Put("BaseQuantity", baseQuantity); this.Put("ModuleCode", moduleCode); this.Put("Status", status); this.Put("UnitPrice", unitPrice); this.Put("InSerialTable", inSerialTable);
    }

    public void AllowEdit() { this.SetValuesReadOnly(false); }
    public void EnableEditing() { this.SetValuesReadOnly(false); }
    public void EnableInput() { this.SetValuesReadOnly(false); }
    public bool HasChanges() { return this.Accepted; }
    public bool IsChanged() { return this.Accepted; }
    public bool IsSaved() { return this.Accepted; }
    public void LockEditing() { this.SetValuesReadOnly(true); }
    public void MarkComplete() { this.Put("MarkComplete", true); }
    public void SetReadOnly() { this.SetValuesReadOnly(true); }
    public void SetViewOnly() { this.SetValuesReadOnly(true); }
    public void ShowEditor() { this.ShowValues(); }
    public bool WasSaved() { return this.Accepted; }
    public void ypy(bool value) { this.Put("ypy", value); }
}
