using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
/// </summary>
public sealed class ChildForm : ValueDialogBase
{
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "ChildForm";
        this.Text = "ChildForm";
        this.ResumeLayout(false);
    }

    public ChildForm(string arg1)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1);
    }

    public object GetAccount() { return this.StoredValue("Account"); }
    public object GetCode() { return this.StoredValue("Code"); }
    public object GetCustomer() { return this.StoredValue("Customer"); }
    public object GetMode() { return this.StoredValue("Mode"); }
    public void RefreshList() { }
    public void RefreshView() { }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public object asw() { return this.StoredValue("asw"); }
    public object asx() { return this.StoredValue("asx"); }
    public int auiy() { return this.ShowValues(); }
    public object auiz() { return this.StoredValue("auiz"); }
    public object aujb() { return this.StoredValue("aujb"); }
}
