using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

public class CipherClassesTests
{
    private sealed class LayeredCipherProbe : LayeredCipher
    {
        public LayeredCipherProbe(byte[] password, long salt)
            : base(password, salt)
        {
        }

        public byte[] Decrypt(byte[] data)
        {
            return ApplyCipherLayers(data, false);
        }
    }

    private static string Hex(byte[] bytes)
    {
        return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
    }

    private static byte[] Bytes(string hex)
    {
        return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
    }

    private static byte[] FrameworkAes(byte[] key, byte[] iv, byte[] data, bool encrypt)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.Zeros;
            using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }

    [Fact]
    public void Sha256OverTwoPaddedBlocksAndHmacWithALongKeyMatchTheStandardVectors()
    {
        // FIPS 180-2, appendix B.2: 56 bytes leave no room for the length in the first block.
        HashEngine hash = new HashEngine();
        byte[] message = Encoding.ASCII.GetBytes("abcdbcdecdefdefgefghfghighijhijkijkljklmklmnlmnomnopnopq");
        byte[] digest = new byte[32];
        hash.Update(message, 0, message.Length);
        hash.DoFinal(digest, 0);
        Assert.Equal("248d6a61d20638b8e5c026930c3e6039a33ce45964ff2167f6ecedd419db06c1", Hex(digest));

        // RFC 4231, test case 6: a key longer than the block is hashed first.
        HmacCalculator hmac = new HmacCalculator();
        hmac.SetKey(Enumerable.Repeat((byte)0xAA, 131).ToArray());
        byte[] data = Encoding.ASCII.GetBytes("Test Using Larger Than Block-Size Key - Hash Key First");
        hmac.Update(data, 0, data.Length);
        hmac.FinalizeHash(digest, 0);
        Assert.Equal("60e431591ee0b67f0d8a26aacbf5b77f8e0bc6213728c5140546040f0ee37f54", Hex(digest));
    }

    [Fact]
    public void DefaultAlgorithmMatchesFrameworkAesOverSeveralBlocksAndDecryptsBack()
    {
        byte[] key = Bytes("000102030405060708090a0b0c0d0e0f1011121314151617");
        byte[] iv = Bytes("f0e1d2c3b4a5968778695a4b3c2d1e0f");
        byte[] message = Encoding.ASCII.GetBytes("Thirty-seven bytes over three blocks.");
        DefaultSymmetricAlgorithm algorithm = new DefaultSymmetricAlgorithm();

        byte[] cipherText = algorithm.CreateEncryptor(key, iv).TransformFinalBlock(message, 0, message.Length);
        Assert.Equal(Hex(FrameworkAes(key, iv, message, true)), Hex(cipherText));

        byte[] back = algorithm.CreateDecryptor(key, iv).TransformFinalBlock(cipherText, 0, cipherText.Length);
        Assert.Equal(48, back.Length);
        Assert.Equal(Hex(message), Hex(back.Take(message.Length).ToArray()));
        Assert.All(back.Skip(message.Length), b => Assert.Equal(0, b));
    }

    [Fact]
    public void KeyedHashRunsFivePbkdf2KeyedAesLayersAndComesBackInReverse()
    {
        // RFC 3962, appendix B, first vector (one iteration), taken in two pieces.
        KeyByteGenerator generator = new KeyByteGenerator(Encoding.ASCII.GetBytes("password"), Encoding.ASCII.GetBytes("ATHENA.MIT.EDUraeburn"), 1);
        Assert.Equal("cdedb5281bb2f801565a1122b25635150ad1f7a04bb9f3a333ecc0e2e1f70837", Hex(generator.GetBytes(16).Concat(generator.GetBytes(16)).ToArray()));

        byte[] password = Encoding.ASCII.GetBytes("serialized values");
        long salt = 0x0102030405060708;
        byte[] data = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("abc"));
        byte[] keyed = new HashVerifier(password, salt).EncryptWithLength(data);

        byte[] expected = new byte[40];
        BitConverter.GetBytes(data.Length).CopyTo(expected, 0);
        data.CopyTo(expected, 4);
        Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, BitConverter.GetBytes(salt), 1);
        for (int layer = 0; layer < 5; layer++)
        {
            byte[] key = derive.GetBytes(32);
            byte[] iv = derive.GetBytes(16);
            expected = FrameworkAes(key, iv, expected, layer % 2 == 0);
        }
        Assert.Equal(Hex(expected), Hex(keyed));

        byte[] back = new LayeredCipherProbe(password, salt).Decrypt(keyed);
        Assert.Equal(32, BitConverter.ToInt32(back, 0));
        Assert.Equal(Hex(data), Hex(back.Skip(4).Take(32).ToArray()));
    }

    [Fact]
    public void Fnv1aHashMatchesThePublishedVectors()
    {
        Assert.Equal(0x811c9dc5u, Fnv1aHasher.ComputeHash(string.Empty));
        Assert.Equal(0xe40c292cu, Fnv1aHasher.ComputeHash("a"));
        Assert.Equal(0xbf9cf968u, Fnv1aHasher.ComputeHash("foobar"));
    }

    [Fact]
    public void Ascii85DecodesFullGroupsZerosAndAShortLastGroup()
    {
        Assert.Equal("Man is distinguished", Encoding.ASCII.GetString(Ascii85Decoder.DecodeAscii85("9jqo^BlbD-BleB1DJ+*+F(f,q")));
        Assert.Equal("Man \0\0\0\0sure.", Encoding.ASCII.GetString(Ascii85Decoder.DecodeAscii85("9jqo^zF*2M7/c")));
        Assert.ThrowsAny<Exception>(() => Ascii85Decoder.DecodeAscii85("9jqo^F"));
        Assert.ThrowsAny<Exception>(() => Ascii85Decoder.DecodeAscii85("9jqo~"));
    }

    [Fact]
    public void BlockTeaEncryptsTheReferenceVectorInPlace()
    {
        // The reference btea vector: eleven words under the key "0123456789ABCDEF".
        byte[] data = new byte[48];
        Encoding.ASCII.GetBytes("All work and no play makes Jack a dull boy.\0").CopyTo(data, 2);
        BlockTeaCipher.Encrypt(data, 2, 44, Encoding.ASCII.GetBytes("0123456789ABCDEF"));
        Assert.Equal("e74c209df67736c055050f323c709c4999f38a8b14631b068500417d2c715be60936d2b759cd7002d1c83da2", Hex(data.Skip(2).Take(44).ToArray()));
        Assert.Equal(new byte[] { 0, 0, 0, 0 }, data.Take(2).Concat(data.Skip(46)).ToArray());
    }

    [Fact]
    public void BlockTeaDropsTheTrailingBytesOfAKeyThatIsNotWholeWords()
    {
        // A 10-byte key reads as its first two whole words, the same as the 8-byte key.
        byte[] withTail = Encoding.ASCII.GetBytes("All work and no play makes Jack a dull boy.\0");
        byte[] wholeWords = (byte[])withTail.Clone();
        BlockTeaCipher.Encrypt(withTail, 0, 44, Encoding.ASCII.GetBytes("0123456789"));
        BlockTeaCipher.Encrypt(wholeWords, 0, 44, Encoding.ASCII.GetBytes("01234567"));
        Assert.Equal(Hex(wholeWords), Hex(withTail));
    }
}
