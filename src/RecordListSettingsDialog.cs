using DevExpress.XtraEditors;

/// <summary>
/// The settings of the record list (RecordListForm2): the default sort field and the exclusion
/// option, which the list applies again after the window closes.
/// </summary>
public sealed class RecordListSettingsDialog : ValueDialogBase
{
    private TextEdit txtSortField;
    private TextEdit txtExcludeOption;

    public RecordListSettingsDialog()
    {
        this.InitializeComponent();
        this.txtSortField.Text = AppSettings.RecordListSortField ?? string.Empty;
        this.txtExcludeOption.Text = AppSettings.RecordListExcludeOption ?? string.Empty;
    }

    private void InitializeComponent()
    {
        this.txtSortField = new TextEdit();
        this.txtExcludeOption = new TextEdit();
        this.SuspendLayout();
        this.txtSortField.Name = "txtSortField";
        this.txtExcludeOption.Name = "txtExcludeOption";
        this.AddRow("Sort", this.txtSortField);
        this.AddRow("Exclude", this.txtExcludeOption);
        this.Name = "dl";
        this.Text = "dl";
        this.ResumeLayout(false);
    }

    /// <summary>OK keeps the entered settings for the running program.</summary>
    protected override bool ValidateValues()
    {
        AppSettings.RecordListSortField = this.txtSortField.Text.Trim();
        AppSettings.RecordListExcludeOption = this.txtExcludeOption.Text.Trim();
        return true;
    }
}
