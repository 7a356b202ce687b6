using System.Data;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Edits the two tables of a financial report layout (DocumentManagerForm): the result lines and
/// the master selection. The caller hands both in; on OK (0) it takes back the edited copies,
/// otherwise it keeps its own tables.
/// </summary>
public sealed class DataSyncService : ValueDialogBase
{
    private readonly string reportType;
    private DataTable result = new DataTable();
    private DataTable master = new DataTable();
    private GridView resultView;
    private GridView masterView;

    public DataSyncService(string reportType)
    {
        this.reportType = reportType ?? string.Empty;
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.resultView = this.AddGrid("Result", this.result, false);
        this.masterView = this.AddGrid("Master", this.master, false);
        this.resultView.OptionsBehavior.Editable = true;
        this.masterView.OptionsBehavior.Editable = true;
        this.Name = "DataSyncService";
        this.Text = this.reportType;
        this.ResumeLayout(false);
    }

    /// <summary>The result lines to edit; the window works on a copy.</summary>
    public void SetResultTable(DataTable table)
    {
        this.result = table == null ? new DataTable() : table.Copy();
        this.resultView.GridControl.DataSource = this.result;
    }

    /// <summary>The master selection to edit; the window works on a copy.</summary>
    public void SetMasterTable(DataTable table)
    {
        this.master = table == null ? new DataTable() : table.Copy();
        this.masterView.GridControl.DataSource = this.master;
    }

    /// <summary>Shows the tables; 0 when the user confirmed the edits, 1 otherwise.</summary>
    public int ShowTables()
    {
        return this.RunDialog() == 1 ? 0 : 1;
    }

    public DataTable GetResultTable()
    {
        return this.result;
    }

    public DataTable GetMasterTable()
    {
        return this.master;
    }
}
