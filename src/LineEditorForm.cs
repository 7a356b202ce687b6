using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the program that the forms open: it keeps the values its caller hands in, shows
/// them for the user to check and change, and hands back what the caller reads.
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

    public LineEditorForm(string arg1, string arg2, object arg3, decimal arg4, string arg5, string arg6, decimal arg7, DataTable arg8)
    {
        this.InitializeComponent();
        this.Put("Arg1", arg1); this.Put("Arg2", arg2); this.Put("Arg3", arg3); this.Put("Arg4", arg4); this.Put("Arg5", arg5); this.Put("Arg6", arg6); this.Put("Arg7", arg7); this.Put("Arg8", arg8);
    }

    public void AllowEdit() { this.SetValuesReadOnly(false); }
    public void EnableEditing() { this.SetValuesReadOnly(false); }
    public void EnableInput() { this.SetValuesReadOnly(false); }
    public bool HasChanges() { return this.Accepted; }
    public bool IsChanged() { return this.Accepted; }
    public bool IsSaved() { return this.Accepted; }
    public void LockEditing() { this.SetValuesReadOnly(true); }
    public object MarkComplete() { return this.StoredValue("MarkComplete"); }
    public void SetReadOnly() { this.SetValuesReadOnly(true); }
    public void SetViewOnly() { this.SetValuesReadOnly(true); }
    public void ShowEditor() { this.ShowValues(); }
    public bool WasSaved() { return this.Accepted; }
    public bool avkd() { return this.Accepted; }
    public void ypy(bool value) { this.Put("ypy", value); }
}
