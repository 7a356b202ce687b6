using System;
using System.Numerics;

/// <summary>
/// A non-negative whole number of any size, read from and written to big-endian bytes, as the
/// program's RSA code uses it (a key's modulus and exponent, and the blocks it raises to them).
/// </summary>
public class BigNumber
{
    private readonly BigInteger value;

    private BigNumber(BigInteger value)
    {
        this.value = value;
    }

    /// <summary>The number that the big-endian bytes hold; <paramref name="sign"/> 1 reads them as positive, -1 as negative.</summary>
    public BigNumber(int sign, byte[] magnitude)
        : this(sign, magnitude, 0, magnitude.Length)
    {
    }

    public BigNumber(int sign, byte[] buffer, int offset, int length)
    {
        byte[] littleEndian = new byte[length + 1];
        for (int i = 0; i < length; i++)
        {
            littleEndian[i] = buffer[offset + length - 1 - i];
        }
        BigInteger magnitude = new BigInteger(littleEndian);
        value = sign < 0 ? -magnitude : magnitude;
    }

    public static BigNumber FromUInt64(ulong number)
    {
        return new BigNumber(new BigInteger(number));
    }

    /// <summary>The number of bits of the number (0 for zero).</summary>
    public int BitLength()
    {
        int bits = 0;
        for (BigInteger rest = BigInteger.Abs(value); rest > 0; rest >>= 1)
        {
            bits++;
        }
        return bits;
    }

    /// <summary>The number of bytes of the number's big-endian form, without leading zeros.</summary>
    public int ByteLength()
    {
        return (BitLength() + 7) / 8;
    }

    /// <summary>Writes the number's big-endian bytes (ByteLength of them) into the output at the offset.</summary>
    public void WriteTo(byte[] output, int offset)
    {
        byte[] littleEndian = BigInteger.Abs(value).ToByteArray();
        int length = ByteLength();
        for (int i = 0; i < length; i++)
        {
            output[offset + i] = littleEndian[length - 1 - i];
        }
    }

    /// <summary>This number raised to the exponent, modulo the modulus.</summary>
    public BigNumber ModPow(BigNumber exponent, BigNumber modulus)
    {
        return new BigNumber(BigInteger.ModPow(value, exponent.value, modulus.value));
    }

    public override string ToString()
    {
        return value.ToString();
    }
}
