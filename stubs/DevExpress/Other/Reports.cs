// Stand-in for DevExpress.XtraReports (reports), written for this program.
// Reports are not rendered here: an XtraReport keeps the layout file it is given with the bands,
// controls and parameters that the file declares, and its data source; its preview is a window that
// lists the bound data, so that a person can see what the report would print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports
{
    public interface IReport
    {
        object DataSource { get; set; }
        string DataMember { get; set; }
        PrintingSystem PrintingSystem { get; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class Band : XRControl
    {
        public Band()
        {
            Controls = new List<XRControl>();
        }

        /// <summary>The kind of band the layout names (for example DetailBand or PageHeaderBand).</summary>
        public string Kind { get; set; }
        public List<XRControl> Controls { get; }
    }

    public class XtraReport : Component, IReport
    {
        public XtraReport()
        {
            Bands = new List<Band>();
            Parameters = new ParameterCollection();
            PrintingSystem = new PrintingSystem(this);
        }

        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string LayoutFile { get; private set; }
        public List<Band> Bands { get; }
        public ParameterCollection Parameters { get; }
        public PrintingSystem PrintingSystem { get; }
        public ExportOptions ExportOptions => PrintingSystem.ExportOptions;

        /// <summary>
        /// Keeps the layout file; a layout saved as XML also gives the report its data member,
        /// bands with their controls, and parameters.
        /// </summary>
        public void LoadLayout(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(fileName);
            }
            LayoutFile = fileName;
            Bands.Clear();
            Parameters.Clear();
            XElement root;
            try
            {
                root = XElement.Load(fileName);
            }
            catch (System.Xml.XmlException)
            {
                return;
            }
            DataMember = (string)root.Attribute("DataMember") ?? DataMember;
            XElement bands = root.Element("Bands");
            if (bands != null)
            {
                foreach (XElement item in bands.Elements())
                {
                    Band band = new Band { Kind = (string)item.Attribute("ControlType"), Name = (string)item.Attribute("Name") };
                    XElement controls = item.Element("Controls");
                    if (controls != null)
                    {
                        band.Controls.AddRange(controls.Elements().Select(c => new XRControl { Name = (string)c.Attribute("Name"), Text = (string)c.Attribute("Text") }));
                    }
                    Bands.Add(band);
                }
            }
            XElement parameters = root.Element("Parameters");
            if (parameters != null)
            {
                foreach (XElement item in parameters.Elements())
                {
                    Parameters.Add(new Parameter
                    {
                        Name = (string)item.Attribute("Name"),
                        Description = (string)item.Attribute("Description"),
                        Value = (string)item.Attribute("ValueInfo")
                    });
                }
            }
        }

        /// <summary>Gathers the tables the report prints: its data member, or every table of its data source.</summary>
        public void CreateDocument()
        {
            PrintingSystem.Document.Clear();
            PrintingSystem.Document.AddRange(BoundTables());
        }

        public void ShowPreview()
        {
            CreateDocument();
            new ReportPreviewForm(this).Show();
        }

        public void ShowPreviewDialog()
        {
            CreateDocument();
            using (ReportPreviewForm form = new ReportPreviewForm(this))
            {
                form.ShowDialog();
            }
        }

        /// <summary>Lets the user pick a printer and prints the report's data as lines of text.</summary>
        public void PrintDialog()
        {
            if (PrintingSystem.Document.Count == 0)
            {
                CreateDocument();
            }
            PrintingSystem.PrintDialog();
        }

        private IEnumerable<DataTable> BoundTables()
        {
            switch (DataSource)
            {
                case DataSet set when !string.IsNullOrEmpty(DataMember) && set.Tables.Contains(DataMember):
                    return new[] { set.Tables[DataMember] };
                case DataSet set:
                    return set.Tables.Cast<DataTable>();
                case DataTable table:
                    return new[] { table };
                case DataView view:
                    return new[] { view.ToTable() };
                default:
                    return Enumerable.Empty<DataTable>();
            }
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);
    }
}
