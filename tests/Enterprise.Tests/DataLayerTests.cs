using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

public class DataLayerTests : IDisposable
{
    private readonly string path = Path.Combine(Path.GetTempPath(), "datalayer-" + Guid.NewGuid().ToString("N") + ".db");

    public DataLayerTests()
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
        {
            connection.Open();
            using (SQLiteCommand command = new SQLiteCommand("CREATE TABLE pages (code TEXT, name TEXT, num INTEGER)", connection))
            {
                command.ExecuteNonQuery();
            }
        }
    }

    public void Dispose()
    {
        SQLiteConnection.ClearAllPools();
        File.Delete(path);
    }

    private static string Hex(byte[] bytes)
    {
        return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
    }

    private static byte[] Bytes(string hex)
    {
        return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
    }

    private static void Insert(DataStore store, string code, string name, int num)
    {
        string error;
        store.Begin(DataStore.SessionOption.Insert, "pages");
        store.AddField("code", code);
        store.AddField("name", name);
        store.AddField("num", num);
        Assert.Equal(0, store.Execute(out error));
        Assert.Equal(string.Empty, error);
    }

    [Fact]
    public void LocalStoreWritesReadsWithParametersAndDeletes()
    {
        DataStore store = new DataStore(path);
        store.Open();
        Insert(store, "A", "first", 1);
        Insert(store, "B", "it's second", 2);

        DataTable table = null;
        store.SetQuery("SELECT name, num FROM pages WHERE code = @code");
        store.AddParameter("@code", "B");
        Assert.Equal(0, store.Fill("pages", ref table));
        Assert.Equal("pages", table.TableName);
        Assert.Single(table.Rows);
        Assert.Equal("it's second", table.Rows[0]["name"]);

        string error;
        store.Begin(DataStore.SessionOption.agf, "pages");
        store.AddWhere("code", "=", "A", string.Empty);
        Assert.Equal(0, store.Execute(out error));
        table = null;
        store.SetQuery("SELECT code FROM pages");
        store.Fill("pages", ref table);
        Assert.Equal(new[] { "B" }, table.Rows.Cast<DataRow>().Select(r => (string)r["code"]));
        store.Close();
    }

    [Fact]
    public void LocalStoreReportsAFailedStatement()
    {
        DataStore store = new DataStore(path);
        store.Open();
        string error;
        store.Begin(DataStore.SessionOption.Insert, "missing");
        store.AddField("code", "A");
        Assert.Equal(1, store.Execute(out error));
        Assert.Contains("missing", error);

        DataTable table = null;
        store.SetQuery("SELECT * FROM missing");
        Assert.Equal(1, store.Fill("missing", ref table));
        Assert.Null(table);
        store.Close();
    }

    [Fact]
    public void ValueCellsConvertAndCarryTheirTag()
    {
        Int32Holder source = new Int32Holder();
        source.SetValue(42);
        source.SetTag(7);
        CounterNode node = new CounterNode();
        node.SetValue(5);
        node.SetTag(3);
        CounterNode copy = (CounterNode)node.Clone();
        Assert.Equal(5, copy.GetValue());
        Assert.Equal(3, copy.GetTag());
        Assert.Throws<ArgumentOutOfRangeException>(() => copy.CopyFrom(source));
        Assert.Equal(7, copy.GetTag());
    }

    [Fact]
    public void MaskedBufferReadsBackWhatWasWritten()
    {
        ByteListBuffer buffer = new ByteListBuffer();
        byte value = 0xA5;
        buffer.WriteAt(3, ref value);
        Assert.Equal(4, buffer.Count);
        byte read;
        buffer.ReadAt(3, out read);
        Assert.Equal(0xA5, read);
        buffer.ReadAt(1, out read);
        Assert.Equal(0, read);
    }

    [Fact]
    public void Sha256AndHmacMatchTheStandardVectors()
    {
        HashEngine hash = new HashEngine();
        byte[] abc = Encoding.ASCII.GetBytes("abc");
        byte[] digest = new byte[32];
        hash.Update(abc, 0, abc.Length);
        Assert.Equal(32, hash.DoFinal(digest, 0));
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Hex(digest));

        // RFC 4231, test case 2; the second run checks that the calculator starts over.
        HmacCalculator hmac = new HmacCalculator();
        hmac.SetKey(Encoding.ASCII.GetBytes("Jefe"));
        byte[] data = Encoding.ASCII.GetBytes("what do ya want for nothing?");
        for (int run = 0; run < 2; run++)
        {
            hmac.Update(data, 0, data.Length);
            Assert.Equal(32, hmac.FinalizeHash(digest, 0));
            Assert.Equal("5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843", Hex(digest));
        }
    }

    [Fact]
    public void RsaBlocksMatchTheTextbookExampleAndUnpadPkcs1()
    {
        // n = 61 * 53, e = 17, d = 2753: 65 encrypts to 2790 (0x0AE6).
        BigNumber n = BigNumber.FromUInt64(3233);
        byte[] output = new byte[2];
        CipherBlockMode encrypt = new CipherBlockMode(true, new CipherParameters(false, n, BigNumber.FromUInt64(17)), false);
        Assert.Equal(2, encrypt.ReadUnpadded(new byte[] { 65 }, 0, 1, output, 0, null));
        Assert.Equal(new byte[] { 0x0A, 0xE6 }, output);
        byte[] back = new byte[1];
        CipherBlockMode decrypt = new CipherBlockMode(false, new CipherParameters(true, n, BigNumber.FromUInt64(2753)), false);
        decrypt.ReadUnpadded(output, 0, 2, back, 0, null);
        Assert.Equal(65, back[0]);

        // A PKCS#1 v1.5 block made by the framework's RSA comes back through RandomPaddingStream.
        using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
        {
            RSAParameters key = rsa.ExportParameters(true);
            byte[] message = Encoding.ASCII.GetBytes("data layer");
            byte[] block = rsa.Encrypt(message, false);
            RandomPaddingStream padding = new RandomPaddingStream(new CipherBlockMode(false, new CipherParameters(true, new BigNumber(1, key.Modulus), new BigNumber(1, key.D)), false));
            byte[] plain = new byte[padding.PayloadLength() + 10];
            int length = padding.ReadUnpadded(block, 0, block.Length, plain, 0, null);
            Assert.Equal("data layer", Encoding.ASCII.GetString(plain, 0, length));
        }
    }

    [Fact]
    public void BlockCipherMatchesAesVectorsAndRoundTripsInCbc()
    {
        // FIPS 197, appendix C.1 and C.3.
        byte[] plain = Bytes("00112233445566778899aabbccddeeff");
        byte[] iv = new byte[16];
        byte[] key128 = Bytes("000102030405060708090a0b0c0d0e0f");
        byte[] output = new byte[16];
        new BlockCipherTransform(128, ref key128, ref iv, CipherMode.ECB, SymmetricCipherBase.CipherDirection.Encrypt).TransformBlock(plain, 0, 16, output, 0);
        Assert.Equal("69c4e0d86a7b0430d8cdb78070b4c55a", Hex(output));
        byte[] key256 = Bytes("000102030405060708090a0b0c0d0e0f101112131415161718191a1b1c1d1e1f");
        new BlockCipherTransform(256, ref key256, ref iv, CipherMode.ECB, SymmetricCipherBase.CipherDirection.Encrypt).TransformBlock(plain, 0, 16, output, 0);
        Assert.Equal("8ea2b7ca516745bfeafc49904b496089", Hex(output));

        // NIST SP 800-38A, F.2.1 (CBC-AES128), then back.
        byte[] key = Bytes("2b7e151628aed2a6abf7158809cf4f3c");
        byte[] chain = Bytes("000102030405060708090a0b0c0d0e0f");
        byte[] message = Bytes("6bc1bee22e409f96e93d7e117393172aae2d8a571e03ac9c9eb76fac45af8e51");
        byte[] cipherText = new byte[32];
        BlockCipherTransform encrypt = new BlockCipherTransform(128, ref key, ref chain, CipherMode.CBC, SymmetricCipherBase.CipherDirection.Encrypt);
        encrypt.TransformBlock(message, 0, 16, cipherText, 0);
        encrypt.TransformBlock(message, 16, 16, cipherText, 16);
        Assert.Equal("7649abac8119b246cee98e9b12e9197d5086cb9b507219ee95db113a917678b2", Hex(cipherText));
        byte[] back = new byte[32];
        BlockCipherTransform decrypt = new BlockCipherTransform(128, ref key, ref chain, CipherMode.CBC, SymmetricCipherBase.CipherDirection.Decrypt);
        decrypt.TransformBlock(cipherText, 0, 16, back, 0);
        decrypt.TransformBlock(cipherText, 16, 16, back, 16);
        Assert.Equal(Hex(message), Hex(back));
    }

    [Fact]
    public void ReportDataSourceRebuildsAfterAnEarlierBuildLeftLinkedTables()
    {
        ReportDataSource source = new ReportDataSource("1");
        DataSet data = (DataSet)typeof(ReportDataSource).GetField("reportData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(source);
        // What an earlier build leaves: a master and a detail table linked by a relation with its constraints.
        DataTable master = data.Tables.Add("M");
        master.Columns.Add("k");
        DataTable detail = data.Tables.Add("D");
        detail.Columns.Add("k");
        data.Relations.Add("R", master.Columns["k"], detail.Columns["k"]);
        // Without a session the first query fails, so the rebuild ends with null after clearing the set.
        Assert.Null(source.BuildDataSet());
        Assert.Empty(data.Tables);
        Assert.Empty(data.Relations);
    }
}
