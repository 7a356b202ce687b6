using System.IO;
using Xunit;

public class ProgramClassMembersTests
{
    [Fact]
    public void AnExportRowKeepsItsColumnsWhenAValueHoldsACommaOrAQuote()
    {
        MemoryStream stream = new MemoryStream();
        using (TextFileTools.TextFileWriter writer = new TextFileTools.TextFileWriter(stream))
        {
            TextFileTools.StringList row = new TextFileTools.StringList();
            row.Add("A01");
            row.Add("Bolt, 10 mm");
            row.Add("5\" pipe");
            row.Add(null);
            writer.WriteRow(row);
        }
        string text = System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF');
        Assert.Equal("A01,\"Bolt, 10 mm\",\"5\"\" pipe\"," + System.Environment.NewLine, text);
    }
}
