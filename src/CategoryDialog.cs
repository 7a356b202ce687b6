using System.Data;
using System.Windows.Forms;

/// <summary>
/// Picks the two codes of a posting (branch and cost centre, account and cost code, ...) that the
/// caller hands in, and hands them back when the user confirms with OK (1).
/// </summary>
public sealed class CategoryDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Put("AccountCode", string.Empty);
        this.Put("CostCode", string.Empty);
        this.Put("FirstValue", string.Empty);
        this.Put("SecondValue", string.Empty);
        this.Put("SelectedBranch", string.Empty);
        this.Put("SelectedCode", string.Empty);
        this.Put("SelectedCostCenter", string.Empty);
        this.Put("SelectedName", string.Empty);
        this.Put("avah", string.Empty);
        this.Put("qdk", string.Empty);
        this.Name = "CategoryDialog";
        this.Text = "CategoryDialog";
        this.ResumeLayout(false);
    }

    public CategoryDialog(string value1, string branchCode, string value3, string costCenterCode)
    {
        this.InitializeComponent();
        this.Put("Value1", value1); this.Put("BranchCode", branchCode); this.Put("Value3", value3); this.Put("CostCenterCode", costCenterCode);
    }

    public string GetAccountCode() { return this.StoredText("AccountCode"); }
    public string GetCostCode() { return this.StoredText("CostCode"); }
    public string GetFirstValue() { return this.StoredText("FirstValue"); }
    public string GetSecondValue() { return this.StoredText("SecondValue"); }
    public string GetSelectedBranch() { return this.StoredText("SelectedBranch"); }
    public string GetSelectedCode() { return this.StoredText("SelectedCode"); }
    public string GetSelectedCostCenter() { return this.StoredText("SelectedCostCenter"); }
    public string GetSelectedName() { return this.StoredText("SelectedName"); }
    public int Run() { return this.ShowValues(); }
    public void SetRole(object value) { this.Put("Role", value); }
    public void SetRoleLabel(object value) { this.Put("RoleLabel", value); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public int ShowSelection() { return this.ShowValues(); }
    public string avah() { return this.StoredText("avah"); }
    public string qdk() { return this.StoredText("qdk"); }
}
