using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class CategoryDialog : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "CategoryDialog";
        this.Text = "CategoryDialog";
        this.ResumeLayout(false);
    }

    public CategoryDialog(string arg1, string arg2, string arg3, string arg4)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4);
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
    public int qdj() { return this.ShowValues(); }
    public string qdk() { return this.StoredText("qdk"); }
}
