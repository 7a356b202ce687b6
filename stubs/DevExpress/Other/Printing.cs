// Stand-in for DevExpress.XtraPrinting (printing system and export options), written for this program.
// Pages are not rendered: the document of a report is the list of tables it prints; the preview window
// lists them and printing writes them out as plain lines of text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    /// <summary>The export commands of a preview; the program names them by number only.</summary>
    public enum ExportOptionKind
    {
    }

    public class ExportOptions
    {
        private readonly HashSet<ExportOptionKind> hidden = new HashSet<ExportOptionKind>();

        public void SetOptionVisibility(ExportOptionKind kind, bool visible)
        {
            if (visible)
            {
                hidden.Remove(kind);
            }
            else
            {
                hidden.Add(kind);
            }
        }
    }

    public class PrintingSystem
    {
        private readonly XtraReport report;

        internal PrintingSystem(XtraReport report)
        {
            this.report = report;
            ExportOptions = new ExportOptions();
            Document = new List<DataTable>();
        }

        public ExportOptions ExportOptions { get; }
        public bool ShowMarginsWarning { get; set; } = true;

        /// <summary>The tables the report prints, in order.</summary>
        public List<DataTable> Document { get; }

        internal void PrintDialog()
        {
            List<string> lines = Lines().ToList();
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                document.DocumentName = report.LayoutFile ?? string.Empty;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int next = 0;
                document.PrintPage += (s, e) =>
                {
                    using (Font font = new Font(FontFamily.GenericMonospace, 9f))
                    {
                        float y = e.MarginBounds.Top;
                        while (next < lines.Count && y + font.Height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.Height;
                        }
                    }
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
            }
        }

        private IEnumerable<string> Lines()
        {
            foreach (DataTable table in Document)
            {
                yield return table.TableName;
                yield return string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                foreach (DataRow row in table.Rows)
                {
                    yield return string.Join("\t", row.ItemArray.Select(v => Convert.ToString(v)));
                }
                yield return string.Empty;
            }
        }
    }

    internal static class ReportNames
    {
        public static string Name(this XtraReport report) => report.Site?.Name ?? nameof(XtraReport);
    }
}

namespace DevExpress.XtraPrinting.Native
{
    /// <summary>The preview of a report: one tab per table of its document, and one for its parameters.</summary>
    internal sealed class ReportPreviewForm : Form
    {
        public ReportPreviewForm(XtraReport report)
        {
            Report = report;
            Text = report.LayoutFile ?? string.Empty;
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (DataTable table in report.PrintingSystem.Document)
            {
                TabPage page = new TabPage(table.TableName);
                page.Controls.Add(new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    DataSource = table
                });
                tabs.TabPages.Add(page);
            }
            if (report.Parameters.Count > 0)
            {
                TabPage page = new TabPage(nameof(report.Parameters));
                ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details };
                list.Columns.Add(nameof(Parameter.Name), 200);
                list.Columns.Add(nameof(Parameter.Value), 300);
                foreach (Parameter parameter in report.Parameters)
                {
                    list.Items.Add(new ListViewItem(new[] { parameter.Name, Convert.ToString(parameter.Value) }));
                }
                page.Controls.Add(list);
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);
        }

        public XtraReport Report { get; }
    }
}
