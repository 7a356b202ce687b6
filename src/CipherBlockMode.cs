using System;
using System.Security.Cryptography;

/// <summary>
/// Raw RSA on whole blocks (no padding): each input block is read as a positive number,
/// raised to the key's exponent modulo its modulus, and written back at the fixed output width.
/// For encryption an input block is one byte narrower than the modulus and an output block as
/// wide as it; for decryption the other way round.
/// </summary>
internal sealed class CipherBlockMode : ICipherSettings, IDisposable
{
    private readonly bool forEncryption;
    private BitmapEncoder encoder = new BitmapEncoder();

    /// <summary>
    /// The third argument changes nothing in raw RSA.
    /// </summary>
    public CipherBlockMode(bool forEncryption, CipherParameters parameters, bool unused)
    {
        this.forEncryption = forEncryption;
        encoder.Initialize(forEncryption, parameters);
    }

    /// <summary>
    /// True when this transform encrypts.
    /// </summary>
    public bool IsEncrypting()
    {
        return forEncryption;
    }

    public int PayloadOffset()
    {
        return encoder.PrefixBytes();
    }

    public int PayloadLength()
    {
        return encoder.SuffixBytes();
    }

    public int ReadUnpadded(byte[] src, int inOffset, int length, byte[] dst, int outOffset, RandomNumberGenerator random)
    {
        if (encoder == null)
        {
            throw new ObjectDisposedException(GetType().Name);
        }
        if (length > PayloadOffset())
        {
            throw new ArgumentException("Input block too large.");
        }
        BigNumber input = encoder.CreateSegment(src, inOffset, length);
        return encoder.WriteSegment(encoder.Finish(input), dst, outOffset);
    }

    public void Dispose()
    {
        encoder = null;
    }
}
