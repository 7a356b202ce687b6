using System;
using System.Security.Cryptography;

/// <summary>
/// AES (FIPS 197) on 128-bit blocks held as four little-endian words, the first byte of a block
/// in the low byte of its first word. aipq(bits, ref key) expands a 128, 192 or 256-bit key,
/// aipr(ref block) encrypts and aipq(ref block) decrypts one block in place; in CBC mode the
/// chaining value chainingValue is applied and carried on.
/// </summary>
internal abstract class SymmetricCipherBase
{
    public enum CipherDirection
    {
        Encrypt,
        Decrypt,
    }

    private static readonly byte[] SBox = new byte[256];
    private static readonly byte[] InverseSBox = new byte[256];

    /// <summary>
    /// The key as words (up to eight).
    /// </summary>
    protected uint[] keyWords = new uint[8];

    /// <summary>
    /// The CBC chaining value as words.
    /// </summary>
    protected uint[] chainingValue = new uint[4];

    protected CipherMode cipherMode = CipherMode.ECB;

    /// <summary>
    /// Input and output block sizes in bytes.
    /// </summary>
    protected int inputBlockSize = 16;

    protected int outputBlockSize = 16;

    private byte[] roundKeys;
    private int rounds;

    static SymmetricCipherBase()
    {
        byte p = 1;
        byte q = 1;
        do
        {
            p = (byte)(p ^ (p << 1) ^ ((p & 0x80) != 0 ? 0x1B : 0));
            q ^= (byte)(q << 1);
            q ^= (byte)(q << 2);
            q ^= (byte)(q << 4);
            if ((q & 0x80) != 0)
            {
                q ^= 0x09;
            }
            byte x = (byte)(q ^ RotateLeft(q, 1) ^ RotateLeft(q, 2) ^ RotateLeft(q, 3) ^ RotateLeft(q, 4) ^ 0x63);
            SBox[p] = x;
            InverseSBox[x] = p;
        }
        while (p != 1);
        SBox[0] = 0x63;
        InverseSBox[0x63] = 0;
    }

    protected SymmetricCipherBase()
    {
    }

    /// <summary>
    /// Expands the first bits/32 words of key into the round keys.
    /// </summary>
    protected void ExpandKey(int bits, ref uint[] key)
    {
        int nk = bits / 32;
        if (nk != 4 && nk != 6 && nk != 8)
        {
            throw new ArgumentException("Key size must be 128, 192 or 256 bits.");
        }
        rounds = nk + 6;
        int total = 16 * (rounds + 1);
        roundKeys = new byte[total];
        for (int i = 0; i < nk; i++)
        {
            roundKeys[4 * i] = Byte0(key[i]);
            roundKeys[4 * i + 1] = Byte1(key[i]);
            roundKeys[4 * i + 2] = Byte2(key[i]);
            roundKeys[4 * i + 3] = Byte3(key[i]);
        }
        byte rcon = 1;
        byte[] t = new byte[4];
        for (int i = nk; i < total / 4; i++)
        {
            Array.Copy(roundKeys, 4 * (i - 1), t, 0, 4);
            if (i % nk == 0)
            {
                byte first = t[0];
                t[0] = (byte)(SBox[t[1]] ^ rcon);
                t[1] = SBox[t[2]];
                t[2] = SBox[t[3]];
                t[3] = SBox[first];
                rcon = Times2(rcon);
            }
            else if (nk > 6 && i % nk == 4)
            {
                for (int j = 0; j < 4; j++)
                {
                    t[j] = SBox[t[j]];
                }
            }
            for (int j = 0; j < 4; j++)
            {
                roundKeys[4 * i + j] = (byte)(roundKeys[4 * (i - nk) + j] ^ t[j]);
            }
        }
    }

    /// <summary>
    /// Encrypts one block in place.
    /// </summary>
    protected void EncryptBlock(ref uint[] block)
    {
        if (cipherMode == CipherMode.CBC)
        {
            for (int i = 0; i < 4; i++)
            {
                block[i] ^= chainingValue[i];
            }
        }
        byte[] s = ToBytes(block);
        AddRoundKey(s, 0);
        for (int round = 1; round < rounds; round++)
        {
            SubBytes(s, SBox);
            ShiftRows(s);
            MixColumns(s);
            AddRoundKey(s, round);
        }
        SubBytes(s, SBox);
        ShiftRows(s);
        AddRoundKey(s, rounds);
        FromBytes(s, block);
        if (cipherMode == CipherMode.CBC)
        {
            Array.Copy(block, chainingValue, 4);
        }
    }

    /// <summary>
    /// Decrypts one block in place.
    /// </summary>
    protected void DecryptBlock(ref uint[] block)
    {
        uint[] previous = (uint[])block.Clone();
        byte[] s = ToBytes(block);
        AddRoundKey(s, rounds);
        for (int round = rounds - 1; round > 0; round--)
        {
            InverseShiftRows(s);
            SubBytes(s, InverseSBox);
            AddRoundKey(s, round);
            InverseMixColumns(s);
        }
        InverseShiftRows(s);
        SubBytes(s, InverseSBox);
        AddRoundKey(s, 0);
        FromBytes(s, block);
        if (cipherMode == CipherMode.CBC)
        {
            for (int i = 0; i < 4; i++)
            {
                block[i] ^= chainingValue[i];
            }
            Array.Copy(previous, chainingValue, 4);
        }
    }

    /// <summary>
    /// Byte 0 (lowest) of a word.
    /// </summary>
    protected static byte Byte0(uint word)
    {
        return (byte)word;
    }

    protected static byte Byte1(uint word)
    {
        return (byte)(word >> 8);
    }

    protected static byte Byte2(uint word)
    {
        return (byte)(word >> 16);
    }

    protected static byte Byte3(uint word)
    {
        return (byte)(word >> 24);
    }

    private static byte[] ToBytes(uint[] block)
    {
        byte[] s = new byte[16];
        for (int i = 0; i < 4; i++)
        {
            s[4 * i] = Byte0(block[i]);
            s[4 * i + 1] = Byte1(block[i]);
            s[4 * i + 2] = Byte2(block[i]);
            s[4 * i + 3] = Byte3(block[i]);
        }
        return s;
    }

    private static void FromBytes(byte[] s, uint[] block)
    {
        for (int i = 0; i < 4; i++)
        {
            block[i] = (uint)s[4 * i + 3] << 24 | (uint)s[4 * i + 2] << 16 | (uint)s[4 * i + 1] << 8 | s[4 * i];
        }
    }

    private void AddRoundKey(byte[] s, int round)
    {
        for (int i = 0; i < 16; i++)
        {
            s[i] ^= roundKeys[16 * round + i];
        }
    }

    private static void SubBytes(byte[] s, byte[] box)
    {
        for (int i = 0; i < 16; i++)
        {
            s[i] = box[s[i]];
        }
    }

    // The state is column-major: byte r of column c sits at 4 * c + r.
    private static void ShiftRows(byte[] s)
    {
        byte[] t = (byte[])s.Clone();
        for (int c = 0; c < 4; c++)
        {
            for (int r = 1; r < 4; r++)
            {
                s[4 * c + r] = t[4 * ((c + r) % 4) + r];
            }
        }
    }

    private static void InverseShiftRows(byte[] s)
    {
        byte[] t = (byte[])s.Clone();
        for (int c = 0; c < 4; c++)
        {
            for (int r = 1; r < 4; r++)
            {
                s[4 * ((c + r) % 4) + r] = t[4 * c + r];
            }
        }
    }

    private static void MixColumns(byte[] s)
    {
        for (int c = 0; c < 4; c++)
        {
            byte a0 = s[4 * c], a1 = s[4 * c + 1], a2 = s[4 * c + 2], a3 = s[4 * c + 3];
            s[4 * c] = (byte)(Times2(a0) ^ Times3(a1) ^ a2 ^ a3);
            s[4 * c + 1] = (byte)(a0 ^ Times2(a1) ^ Times3(a2) ^ a3);
            s[4 * c + 2] = (byte)(a0 ^ a1 ^ Times2(a2) ^ Times3(a3));
            s[4 * c + 3] = (byte)(Times3(a0) ^ a1 ^ a2 ^ Times2(a3));
        }
    }

    private static void InverseMixColumns(byte[] s)
    {
        for (int c = 0; c < 4; c++)
        {
            byte a0 = s[4 * c], a1 = s[4 * c + 1], a2 = s[4 * c + 2], a3 = s[4 * c + 3];
            s[4 * c] = (byte)(Multiply(a0, 14) ^ Multiply(a1, 11) ^ Multiply(a2, 13) ^ Multiply(a3, 9));
            s[4 * c + 1] = (byte)(Multiply(a0, 9) ^ Multiply(a1, 14) ^ Multiply(a2, 11) ^ Multiply(a3, 13));
            s[4 * c + 2] = (byte)(Multiply(a0, 13) ^ Multiply(a1, 9) ^ Multiply(a2, 14) ^ Multiply(a3, 11));
            s[4 * c + 3] = (byte)(Multiply(a0, 11) ^ Multiply(a1, 13) ^ Multiply(a2, 9) ^ Multiply(a3, 14));
        }
    }

    private static byte Times2(byte x)
    {
        return (byte)((x << 1) ^ ((x & 0x80) != 0 ? 0x1B : 0));
    }

    private static byte Times3(byte x)
    {
        return (byte)(Times2(x) ^ x);
    }

    private static byte Multiply(byte x, int factor)
    {
        byte result = 0;
        while (factor > 0)
        {
            if ((factor & 1) != 0)
            {
                result ^= x;
            }
            x = Times2(x);
            factor >>= 1;
        }
        return result;
    }

    private static byte RotateLeft(byte x, int shift)
    {
        return (byte)((x << shift) | (x >> (8 - shift)));
    }
}
