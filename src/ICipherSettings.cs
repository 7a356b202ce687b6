using System.Security.Cryptography;

/// <summary>
/// A block transform with fixed input and output block sizes: PayloadOffset is the input block
/// size, PayloadLength the output block size, and ReadUnpadded transforms one input block.
/// </summary>
internal interface ICipherSettings
{
    int PayloadOffset();

    int PayloadLength();

    int ReadUnpadded(byte[] src, int inOffset, int length, byte[] dst, int outOffset, RandomNumberGenerator random);
}
