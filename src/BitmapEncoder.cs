/*
 * Sizes and converts fixed-width big-number blocks using a modulus and exponent held in
 * CipherParameters. Initialize must run first, because it stores the parameters and derives the
 * prefix and suffix byte counts from the modulus bit length. CreateSegment builds a number from a
 * byte slice, Finish raises a number to the exponent modulo the modulus, and WriteSegment stores a
 * number left-padded with zeros to SuffixBytes bytes.
 */
using System;


internal sealed class BitmapEncoder
{
    private CipherParameters parameters;
    private Int32 bitSize;
    private Int32 prefixBytes;
    private Int32 suffixBytes;

    public BitmapEncoder()
    {
    }

    public void Initialize(Boolean inverted, CipherParameters cipherParameters)
    {
        this.parameters = cipherParameters;
        this.bitSize = this.parameters.GetModulus().BitLength();
        this.SetPrefixBytes(ComputePrefixBytes(this.bitSize, inverted));
        this.SetSuffixBytes(ComputeSuffixBytes(this.bitSize, inverted));
    }

    public Int32 PrefixBytes()
    {
        return this.prefixBytes;
    }

    private void SetPrefixBytes(Int32 value)
    {
        this.prefixBytes = value;
    }

    public Int32 SuffixBytes()
    {
        return this.suffixBytes;
    }

    private void SetSuffixBytes(Int32 value)
    {
        this.suffixBytes = value;
    }

    /// <summary>
    /// When not inverted this rounds up: 1024 bits gives (1024 + 7) / 8 = 128 bytes. When inverted
    /// it gives (1024 - 1) / 8 = 127 bytes.
    /// </summary>
    private static Int32 ComputePrefixBytes(Int32 bits, Boolean inverted)
    {
        if (!inverted)
        {
            return (bits + 7) / 8;
        }
        else
        {
            return (bits - 1) / 8;
        }
    }

    /// <summary>
    /// Mirrors ComputePrefixBytes, so the two counts swap when inverted. For 1024 bits that is 127
    /// bytes normally and 128 bytes inverted.
    /// </summary>
    private static Int32 ComputeSuffixBytes(Int32 bits, Boolean inverted)
    {
        if (!inverted)
        {
            return (bits - 1) / 8;
        }
        else
        {
            return (bits + 7) / 8;
        }
    }

    public BigNumber CreateSegment(Byte[] buffer, Int32 offset, Int32 length)
    {
        return new BigNumber(1, buffer, offset, length);
    }

    /// <summary>
    /// number.ByteLength() must not exceed SuffixBytes, because the difference is the count of zero
    /// bytes cleared before the number. A negative difference makes Array.Clear throw. The return
    /// value is always SuffixBytes.
    /// </summary>
    public Int32 WriteSegment(BigNumber number, Byte[] output, Int32 outOffset)
    {
        Int32 padding = this.SuffixBytes() - number.ByteLength();
        Array.Clear(output, outOffset, padding);
        outOffset += padding;
        number.WriteTo(output, outOffset);
        return this.SuffixBytes();
    }

    public BigNumber Finish(BigNumber number)
    {
        return number.ModPow(this.parameters.GetExponent(), this.parameters.GetModulus());
    }
}
