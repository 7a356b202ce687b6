using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

public class OutsideLibrariesTests
{
    private static string NewTempPath(string extension)
    {
        return Path.Combine(Path.GetTempPath(), "enterprise-test-" + Guid.NewGuid().ToString("N") + extension);
    }

    [Fact]
    public void WorkbookReaderOpensOnlyFilesOfItsOwnKinds()
    {
        // A real workbook, written with NPOI. The reader takes its supported extensions from the
        // string table, whose stand-in gives keys rather than extensions, so it must refuse the file
        // as an unsupported kind (4) and then hand out no sheets.
        string path = NewTempPath(".xls");
        IWorkbook workbook = new HSSFWorkbook();
        ISheet items = workbook.CreateSheet("Items");
        items.CreateRow(0).CreateCell(0).SetCellValue("A-01");
        using (FileStream stream = File.Create(path))
        {
            workbook.Write(stream);
        }
        try
        {
            WorkbookReader reader = new WorkbookReader(path);
            Assert.Equal(4, reader.Open());
            Assert.NotEqual(string.Empty, reader.GetErrorMessage());
            Assert.Null(reader.GetSheet("Items"));
            Assert.Null(reader.GetSheetNames());
            reader.Close3();

            Assert.Equal(1, new WorkbookReader(path + ".missing").Open());
            string bare = NewTempPath(string.Empty);
            File.Copy(path, bare);
            try
            {
                Assert.Equal(2, new WorkbookReader(bare).Open());
            }
            finally
            {
                File.Delete(bare);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void SqliteDatabaseRunsStatementsAndFindsCashiersByCode()
    {
        string path = NewTempPath(".db");
        // The constructor opens op_user in the program's folder; the test skips it and hands the
        // class a connection to a database file of its own.
        SqliteDatabase db = (SqliteDatabase)FormatterServices.GetUninitializedObject(typeof(SqliteDatabase));
        db.cnnopUser = new SQLiteConnection("Data Source=" + path);
        db.cnnopUser.Open();
        try
        {
            Assert.Equal(0, db.Execute("CREATE TABLE op_user (Kod TEXT, Name TEXT)"));
            Assert.Equal(0, db.Execute("INSERT INTO op_user VALUES ('K1', 'Budi'), ('O''B', 'Ani')"));
            Assert.Equal(1, db.Execute("INSERT INTO no_such_table VALUES (1)"));

            DataTable names = db.Query("SELECT Name FROM op_user ORDER BY Name");
            Assert.Equal(new[] { "Ani", "Budi" }, names.Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray());

            Assert.True(db.Exists("K1"));
            Assert.True(db.Exists("O'B"));
            Assert.False(db.Exists("K2"));
            Assert.False(db.Exists("K1' OR '1'='1"));
        }
        finally
        {
            db.Close2();
            SQLiteConnection.ClearAllPools();
            File.Delete(path);
        }
    }
}
