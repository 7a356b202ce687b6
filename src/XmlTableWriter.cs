using System.Xml;

/// <summary>
/// Writes a result table as XML in the element layout of XmlReportBuilder: a root element named
/// after the table (with the action attribute when one is given), one row element per row and in
/// it one value element per column, named by the column's field attribute. zxx(columns, rows)
/// starts the table, zxx(column, name) names a column, zxx(row) starts a row, AddValue sets a value,
/// zxx() ends the table and GetXml gives the text.
/// </summary>
internal sealed class XmlTableWriter
{
    private readonly XmlDocument document = new XmlDocument();
    private readonly XmlElement root;
    private XmlElement row;
    private string[] columns = new string[0];

    public XmlTableWriter(string tableName, string action)
    {
        this.root = (XmlElement)this.document.AppendChild(this.document.CreateElement(tableName));
        if (!string.IsNullOrEmpty(action))
        {
            this.root.SetAttribute(StringTable.ains(1114831318), action);
        }
    }

    /// <summary>Starts the table with its size.</summary>
    public void BeginTable(int columnCount, int rowCount)
    {
        this.columns = new string[columnCount];
        while (this.root.HasChildNodes)
        {
            this.root.RemoveChild(this.root.FirstChild);
        }
        this.row = null;
    }

    /// <summary>Names a column.</summary>
    public void SetColumnName(int column, string name)
    {
        this.columns[column] = name;
    }

    /// <summary>Starts the next row.</summary>
    public void BeginRow(int rowIndex)
    {
        this.EndRow();
        this.row = this.document.CreateElement(StringTable.ains(1114831151));
    }

    /// <summary>A value of the current row.</summary>
    public void AddValue(int column, string value)
    {
        XmlElement cell = this.document.CreateElement(StringTable.ains(1114831346));
        cell.SetAttribute(StringTable.ains(1114831156), this.columns[column]);
        cell.InnerText = value ?? string.Empty;
        this.row.AppendChild(cell);
    }

    /// <summary>Ends the current row (and so the table after the last one).</summary>
    public void EndRow()
    {
        if (this.row != null)
        {
            this.root.AppendChild(this.row);
            this.row = null;
        }
    }

    /// <summary>The table as XML text.</summary>
    public string GetXml()
    {
        return this.document.OuterXml;
    }
}
