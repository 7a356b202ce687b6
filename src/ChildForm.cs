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
        this.Put("Account", string.Empty);
        this.Put("Code", string.Empty);
        this.Put("Customer", string.Empty);
        this.Put("Mode", string.Empty);
        this.Put("asw", string.Empty);
        this.Put("asx", string.Empty);
        this.Put("aujb", string.Empty);
        this.Put("auiz", string.Empty);
        this.Name = StringTable.Get(1115444700);
        this.Text = "ChildForm";
        this.ResumeLayout(false);
    }

    public ChildForm(string value1)
    {
        this.InitializeComponent();
        this.Put("Value1", value1);
    }

    public object GetAccount() { return this.StoredValue("Account"); }
    public object GetCode() { return this.StoredValue("Code"); }
    public object GetCustomer() { return this.StoredValue("Customer"); }
    public object GetMode() { return this.StoredValue("Mode"); }
    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshList() { this.Refresh(); }
    /// <summary>Redraws the window; the program calls it on the open ones after a save.</summary>
    public void RefreshView() { this.Refresh(); }
    public int ShowAndGetResult() { return this.ShowValues(); }
    public object asw() { return this.StoredValue("asw"); }
    public object asx() { return this.StoredValue("asx"); }
    public object auiz() { return this.StoredValue("auiz"); }
    public object aujb() { return this.StoredValue("aujb"); }
}
