using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

/// <summary>
/// Shows a report: the layout file the caller names, filled with the caller's data set.
/// </summary>
public sealed class ReportViewer : XtraForm
{
    private readonly XtraReport report = new XtraReport();
    private readonly string layoutFile;
    private readonly DataSet data;

    public ReportViewer(string layoutFile, DataSet data)
    {
        this.layoutFile = layoutFile;
        this.data = data;
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.ClientSize = new System.Drawing.Size(800, 600);
        this.Name = "ReportViewer";
        this.Shown += new System.EventHandler(this.ReportViewer_Shown);
        this.ResumeLayout(false);
    }

    private void LoadReport()
    {
        this.report.LoadLayout(this.layoutFile);
        this.report.DataSource = this.data;
        this.Text = System.IO.Path.GetFileNameWithoutExtension(this.layoutFile);
    }

    private void ReportViewer_Shown(object sender, System.EventArgs e)
    {
        this.LoadReport();
        this.report.ShowPreviewDialog();
        this.Close();
    }

    /// <summary>Shows the filled report's preview and waits until the user closes it.</summary>
    public void ShowPreview()
    {
        this.LoadReport();
        this.report.ShowPreviewDialog();
    }
}
