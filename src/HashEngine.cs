using System;

/// <summary>
/// SHA-256 (FIPS 180-4) that can be copied and restored mid-stream, as HMAC needs: Update adds bytes,
/// DoFinal finishes into an output array and starts over, Copy copies the state and tlr(other)
/// restores a copied state.
/// </summary>
internal sealed class HashEngine
{
    private static readonly uint[] K =
    {
        0x428a2f98, 0x71374491, 0xb5c0fbcf, 0xe9b5dba5, 0x3956c25b, 0x59f111f1, 0x923f82a4, 0xab1c5ed5,
        0xd807aa98, 0x12835b01, 0x243185be, 0x550c7dc3, 0x72be5d74, 0x80deb1fe, 0x9bdc06a7, 0xc19bf174,
        0xe49b69c1, 0xefbe4786, 0x0fc19dc6, 0x240ca1cc, 0x2de92c6f, 0x4a7484aa, 0x5cb0a9dc, 0x76f988da,
        0x983e5152, 0xa831c66d, 0xb00327c8, 0xbf597fc7, 0xc6e00bf3, 0xd5a79147, 0x06ca6351, 0x14292967,
        0x27b70a85, 0x2e1b2138, 0x4d2c6dfc, 0x53380d13, 0x650a7354, 0x766a0abb, 0x81c2c92e, 0x92722c85,
        0xa2bfe8a1, 0xa81a664b, 0xc24b8b70, 0xc76c51a3, 0xd192e819, 0xd6990624, 0xf40e3585, 0x106aa070,
        0x19a4c116, 0x1e376c08, 0x2748774c, 0x34b0bcb5, 0x391c0cb3, 0x4ed8aa4a, 0x5b9cca4f, 0x682e6ff3,
        0x748f82ee, 0x78a5636f, 0x84c87814, 0x8cc70208, 0x90befffa, 0xa4506ceb, 0xbef9a3f7, 0xc67178f2,
    };

    private const int DigestSize = 32;
    private const int BlockSize = 64;

    private readonly uint[] state = new uint[8];
    private readonly byte[] buffer = new byte[BlockSize];
    private int bufferLength;
    private long byteCount;

    public HashEngine()
    {
        Reset();
    }

    /// <summary>
    /// The digest size in bytes (32).
    /// </summary>
    public int GetDigestSize()
    {
        return DigestSize;
    }

    /// <summary>
    /// The block size in bytes (64).
    /// </summary>
    public int GetBlockSize()
    {
        return BlockSize;
    }

    /// <summary>
    /// Starts a new digest.
    /// </summary>
    public void Reset()
    {
        state[0] = 0x6a09e667;
        state[1] = 0xbb67ae85;
        state[2] = 0x3c6ef372;
        state[3] = 0xa54ff53a;
        state[4] = 0x510e527f;
        state[5] = 0x9b05688c;
        state[6] = 0x1f83d9ab;
        state[7] = 0x5be0cd19;
        Array.Clear(buffer, 0, BlockSize);
        bufferLength = 0;
        byteCount = 0;
    }

    /// <summary>
    /// Adds length bytes of input from offset.
    /// </summary>
    public void Update(byte[] input, int offset, int length)
    {
        for (int i = 0; i < length; i++)
        {
            buffer[bufferLength++] = input[offset + i];
            if (bufferLength == BlockSize)
            {
                ProcessBlock(buffer, 0);
                bufferLength = 0;
            }
        }
        byteCount += length;
    }

    /// <summary>
    /// Writes the digest to output at offset, starts a new digest and returns the digest size.
    /// </summary>
    public int DoFinal(byte[] output, int offset)
    {
        long bitCount = byteCount * 8;
        byte[] padding = new byte[(bufferLength < 56 ? 56 : 120) - bufferLength + 8];
        padding[0] = 0x80;
        for (int i = 0; i < 8; i++)
        {
            padding[padding.Length - 1 - i] = (byte)(bitCount >> (8 * i));
        }
        Update(padding, 0, padding.Length);
        for (int i = 0; i < 8; i++)
        {
            output[offset + 4 * i] = (byte)(state[i] >> 24);
            output[offset + 4 * i + 1] = (byte)(state[i] >> 16);
            output[offset + 4 * i + 2] = (byte)(state[i] >> 8);
            output[offset + 4 * i + 3] = (byte)state[i];
        }
        Reset();
        return DigestSize;
    }

    /// <summary>
    /// A copy of this digest in its current state.
    /// </summary>
    public HashEngine Copy()
    {
        HashEngine copy = new HashEngine();
        copy.RestoreFrom(this);
        return copy;
    }

    /// <summary>
    /// Takes over the state of another digest.
    /// </summary>
    public void RestoreFrom(HashEngine other)
    {
        Array.Copy(other.state, state, state.Length);
        Array.Copy(other.buffer, buffer, BlockSize);
        bufferLength = other.bufferLength;
        byteCount = other.byteCount;
    }

    private void ProcessBlock(byte[] block, int offset)
    {
        uint[] w = new uint[64];
        for (int t = 0; t < 16; t++)
        {
            int j = offset + 4 * t;
            w[t] = (uint)block[j] << 24 | (uint)block[j + 1] << 16 | (uint)block[j + 2] << 8 | block[j + 3];
        }
        for (int t = 16; t < 64; t++)
        {
            uint s0 = Rotr(w[t - 15], 7) ^ Rotr(w[t - 15], 18) ^ (w[t - 15] >> 3);
            uint s1 = Rotr(w[t - 2], 17) ^ Rotr(w[t - 2], 19) ^ (w[t - 2] >> 10);
            w[t] = w[t - 16] + s0 + w[t - 7] + s1;
        }
        uint a = state[0], b = state[1], c = state[2], d = state[3];
        uint e = state[4], f = state[5], g = state[6], h = state[7];
        for (int t = 0; t < 64; t++)
        {
            uint t1 = h + (Rotr(e, 6) ^ Rotr(e, 11) ^ Rotr(e, 25)) + ((e & f) ^ (~e & g)) + K[t] + w[t];
            uint t2 = (Rotr(a, 2) ^ Rotr(a, 13) ^ Rotr(a, 22)) + ((a & b) ^ (a & c) ^ (b & c));
            h = g;
            g = f;
            f = e;
            e = d + t1;
            d = c;
            c = b;
            b = a;
            a = t1 + t2;
        }
        state[0] += a;
        state[1] += b;
        state[2] += c;
        state[3] += d;
        state[4] += e;
        state[5] += f;
        state[6] += g;
        state[7] += h;
    }

    private static uint Rotr(uint x, int n)
    {
        return (x >> n) | (x << (32 - n));
    }
}
