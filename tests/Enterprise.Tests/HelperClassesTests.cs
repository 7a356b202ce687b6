using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Ionic.Zip;
using Xunit;

public class HelperClassesTests
{
    [Fact]
    public void TheRestoreTakesTheDumpOutOfTheArchiveOnlyWithItsPassword()
    {
        string folder = Path.Combine(Path.GetTempPath(), "helpers-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            string dump = Path.Combine(folder, "dump.sql");
            File.WriteAllText(dump, "CREATE TABLE t (a int);");
            string archive = Path.Combine(folder, "backup.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.Password = "secret";
                zip.AddFile(dump, string.Empty);
                zip.Save(archive);
            }
            string target = Path.Combine(folder, "restored.sql");
            ArchiveExtractor extractor = new ArchiveExtractor(ArchiveExtractor.ArchiveMode.Extract);

            Assert.Equal(1, extractor.ExtractFirstFile(archive, target, "wrong"));
            Assert.False(File.Exists(target));

            Assert.Equal(0, extractor.ExtractFirstFile(archive, target, "secret"));
            Assert.Equal("CREATE TABLE t (a int);", File.ReadAllText(target));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void TheReceiptLogoBecomesARasterCommandWithOneBitPerDarkDot()
    {
        using (Bitmap logo = new Bitmap(10, 2))
        {
            using (Graphics g = Graphics.FromImage(logo))
            {
                g.Clear(Color.White);
            }
            logo.SetPixel(0, 0, Color.Black);
            logo.SetPixel(9, 1, Color.Black);
            ImageEncoder encoder = new ImageEncoder();
            encoder.SetScale(1.0);

            string command = encoder.Encode(logo);

            // GS v 0, mode 0, two bytes per row, two rows, then the rows' bits.
            Assert.Equal(new[] { 0x1D, 'v', '0', 0, 2, 0, 2, 0, 0x80, 0x00, 0x00, 0x40 }, command.ToCharArray().Select(c => (int)c));
            Assert.Null(encoder.Encode(null));
        }
    }

    [Fact]
    public void TheWordsColumnIsAddedToATableWithNoRows()
    {
        DataTable table = new DataTable();
        table.Columns.Add("AMOUNT", typeof(decimal));

        NumberToWords.AddWordsColumn(table, "AMOUNT");

        Assert.Equal(2, table.Columns.Count);
        Assert.Empty(table.Rows);
    }

    [Fact]
    public void TheRoundUpOffersNothingWhenTheRoundingModeMatchesNoChoice()
    {
        string mode = AppSettings.RoundingMode;
        AppSettings.RoundingMode = "no-such-mode";
        try
        {
            decimal rounding = 7m;

            Assert.Equal(-1, UiHelper.TryRoundUpAmount(1234.50m, ref rounding, false));
            Assert.Equal(7m, rounding);
        }
        finally
        {
            AppSettings.RoundingMode = mode;
        }
    }

    [Fact]
    public void TheItemLookupByFlagsFindsNothingWhenNeitherFlagIsSet()
    {
        string id = null, name = null, title = null, category = null, period = null, owner = null;
        decimal amount = 0m;

        Assert.Equal(-1, new ItemLookup2(new DatabaseConnection()).LoadItemByBoolFlags("A1", false, false, ref id, ref name, ref title, ref category, ref amount, ref period, ref owner));
    }
}
