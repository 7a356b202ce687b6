using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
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

    public DetailForm(string arg1, string arg2, string arg3, string arg4, decimal arg5, string arg6, string arg7, DataTable arg8, DataTable arg9)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4); this.Put("Arg5", arg5); this.Put("Arg6", arg6); this.Put("Arg7", arg7); this.Put("Arg8", arg8); this.Put("Arg9", arg9);
    }

    public DetailForm(string arg1, string arg2, object arg3, string arg4, string arg5, string arg6, decimal arg7, string arg8, string arg9, DataTable arg10, DataTable arg11)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4); this.Put("Arg5", arg5); this.Put("Arg6", arg6); this.Put("Arg7", arg7); this.Put("Arg8", arg8); this.Put("Arg9", arg9); this.Put("Arg10", arg10); this.Put("Arg11", arg11);
    }

    public void AllowEdit() { this.SetValuesReadOnly(false); }
    public void EnableEditing() { this.SetValuesReadOnly(false); }
    public void EnableInput() { this.SetValuesReadOnly(false); }
    public bool HasChanges() { return this.Accepted; }
    public bool IsAccepted() { return this.Accepted; }
    public bool IsChanged() { return this.Accepted; }
    public bool IsSaved() { return this.Accepted; }
    public void LockEditing() { this.SetValuesReadOnly(true); }
    public object MarkComplete() { return this.StoredValue("MarkComplete"); }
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
    public bool avsh() { return this.Accepted; }
}
