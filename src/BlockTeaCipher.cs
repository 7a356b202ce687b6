/*
 * Encrypts a byte range in place with the XXTEA (Corrected Block TEA) scheme. Encrypt checks the
 * range and key, then packs both into little-endian 32-bit words through ToUInt32Array.
 * EncryptBlock runs over the whole word array, using Mix as the round function, and ToByteArray
 * writes the words back over the same bytes.
 */
#pragma warning disable 1591
using System;
internal static class BlockTeaCipher
{
    #region BTEA
    private static UInt32 Mix(UInt32 sum, UInt32 y, UInt32 z, int p,
        UInt32 e, UInt32[] key)
    {
        UInt32 mx = (((z >> 5) ^ y << 2) + ((y >> 3) ^ z << 4))
                    ^ ((sum ^ y) + (key[p & 3 ^ e] ^ z));
        return mx;
    }
    public static void Encrypt(byte[] data, int offset, int length, byte[] key)
    {
        // Sanity checks
        if (data.Length == 0 || data.Length == 0)
        {
            return;
        }
        // The range must fit the buffer, be a multiple of 4 and hold at least two words. For
        // example, 12 bytes at offset 4 in a 16-byte buffer pass, while a 6-byte range throws.
        if (offset + length > data.Length || length % 4 != 0 || length < 8)
        {
            throw new ArgumentException("Data length is either invalid or does not lie within the supplied buffer.");
        }
        if (key == null || key.Length > 16)
        {
            throw new ArgumentNullException("Invalid key.");
        }
        UInt32[] v = new UInt32[length / 4];
        ToUInt32Array(data, offset, length, v, 0);

        // The key always becomes four words. A key shorter than 16 bytes leaves the remaining
        // words zero, and bytes past the last full group of four are dropped.
        UInt32[] k = new UInt32[4];
        ToUInt32Array(key, 0, key.Length, k, 0);

        EncryptBlock(v, k); // Encrypt 

        ToByteArray(v, 0, v.Length, data, offset);
    }

    private static void EncryptBlock(UInt32[] v, UInt32[] key)
    {
        UInt32 n = (UInt32)(v.Length - 1);
        if (n < 1)
        {
            return;
        }
        UInt32 sum, z = v[n];
        sum = 0;
        // Fewer words get more cycles: 2 words (n = 1) give 6 + 52/2 = 32 cycles, and 4 words give
        // 6 + 13 = 19.
        int rounds = (6 + 52 / ((int)n + 1));
        while (0 < rounds--)
        {
            UInt32 e;
            int p;
            UInt32 y;
            sum += 0x9e3779b9;
            // Two bits of sum, XORed in Mix with the low two bits of p, pick which key word each
            // step uses.
            e = (sum >> 2) & 3;
            for (p = 0; p < n; p++)
            {
                y = v[p + 1];
                z = (v[p] += Mix(sum, y, z, p, e, key));
            }
            // The last word wraps around and mixes with v[0] as its successor.
            y = v[0];
            z = (v[n] += Mix(sum, y, z, p, e, key));
        }
    }
    private static UInt32[] ToUInt32Array(byte[] source, int offset, int length, UInt32[] target, int targetOffset)
    {
        if (offset + length > source.Length)
        {
            throw new ArgumentException();
        }

        int count = length / 4;
        if (targetOffset + count > target.Length)
        {
            throw new ArgumentException();
        }

        for (int i = offset + length, j = offset, k = targetOffset; j + 3 < i; j += 4, k++)
        {
            // Little-endian packing: the bytes 01 02 03 04 become 0x04030201.
            target[k] = (UInt32)(source[j] | source[j + 1] << 8 | source[j + 2] << 16 | source[j + 3] << 24);
        }

        return target;
    }
    private static void ToByteArray(UInt32[] source, int offset, int length, byte[] target, int targetOffset)
    {
        if (offset + length > source.Length)
        {
            throw new ArgumentException();
        }

        int count = length * 4;
        if (targetOffset + count > target.Length)
        {
            throw new ArgumentException();
        }

        for (int i = targetOffset + count, j = targetOffset, k = offset; j < i; j += 4, k++)
        {
            UInt32 y = source[k];
            target[j] = (byte)y;
            target[j + 1] = (byte)(y >> 8);
            target[j + 2] = (byte)(y >> 16);
            target[j + 3] = (byte)(y >> 24);
        }
    }


    #endregion

}
