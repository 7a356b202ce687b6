using System.Security.Cryptography;

/// <summary>
/// Base of the in-memory byte stores that keep their bytes masked: each byte is stored XORed with
/// a mask drawn from a per-store random key and the byte's position, so the plain bytes never sit
/// in memory as they are.
/// </summary>
internal abstract class BaseStream
{
    private readonly byte[] key = new byte[16];

    protected BaseStream()
    {
        using (RandomNumberGenerator random = RandomNumberGenerator.Create())
        {
            random.GetBytes(key);
        }
    }

    protected byte EncodeByte(byte value, int index)
    {
        return (byte)(value ^ Mask(index));
    }

    protected byte DecodeByte(byte stored, int index)
    {
        return (byte)(stored ^ Mask(index));
    }

    private byte Mask(int index)
    {
        return (byte)(key[index & 15] ^ (index * 167) ^ (index >> 4));
    }
}
