/*
 * Computes a keyed hash over HashEngine in the HMAC style. SetKey builds the inner and outer
 * padded key states, Update feeds message bytes into the working digest, and FinalizeHash hashes
 * the inner result again, starting from the outer state. SetKey must run before FinalizeHash,
 * because the saved states stay null until it does. After each FinalizeHash the working digest is
 * put back to the keyed inner state, so further messages can be hashed under the same key.
 */
#region

using System;

#endregion

internal sealed class HmacCalculator
{
    #region Members

    private readonly int _digestSize;
    private readonly int _blockLength;
    private HashEngine _innerState;
    private HashEngine _outerState;
    private readonly byte[] _inputPad;
    private readonly byte[] _outputBuffer;
    private readonly HashEngine _digest = new HashEngine();

    #endregion

    #region Constructors

    public HmacCalculator()
    {
        _digestSize = _digest.GetDigestSize();
        _blockLength = _digest.GetBlockSize();
        _inputPad = new byte[_blockLength];
        _outputBuffer = new byte[_blockLength + _digestSize];
    }

    #endregion

    #region Methods

    public void SetKey(byte[] key)
    {
        _digest.Reset();
        int keyLength = key.Length;
        // A key longer than one block is hashed first, and only the digest-size result is used;
        // for example, with a 64-byte block a 100-byte key is reduced to digest-size bytes.
        if (keyLength > _blockLength)
        {
            _digest.Update(key, 0, keyLength);
            _digest.DoFinal(_inputPad, 0);
            keyLength = _digestSize;
        }
        else
        {
            Array.Copy(key, 0, _inputPad, 0, keyLength);
        }

        // Zero-fills the rest of the block, so a short key is padded on the right; the two copies
        // are then XORed with 54 and 92 to form the inner and outer pads.
        Array.Clear(_inputPad, keyLength, _blockLength - keyLength);
        Array.Copy(_inputPad, 0, _outputBuffer, 0, _blockLength);
        XorPad(_inputPad, _blockLength, 54);
        XorPad(_outputBuffer, _blockLength, 92);
        _outerState = _digest.Copy();
        _outerState.Update(_outputBuffer, 0, _blockLength);
        _digest.Update(_inputPad, 0, _inputPad.Length);
        _innerState = _digest.Copy();
    }

    /// <summary>
    /// Returns the digest size, which is the number of bytes FinalizeHash writes, not the block
    /// length.
    /// </summary>
    public int GetBlockSize()
    {
        return _digestSize;
    }

    public void Update(byte[] input, int offset, int length)
    {
        _digest.Update(input, offset, length);
    }

    public int FinalizeHash(byte[] output, int offset)
    {
        // Writes the inner hash into _outputBuffer after its first block-length bytes, which still
        // hold the outer pad; that tail is hashed under the outer state and then cleared.
        _digest.DoFinal(_outputBuffer, _blockLength);
        _digest.RestoreFrom(_outerState);
        _digest.Update(_outputBuffer, _blockLength, _digest.GetDigestSize());
        int written = _digest.DoFinal(output, offset);
        Array.Clear(_outputBuffer, _blockLength, _digestSize);
        _digest.RestoreFrom(_innerState);
        return written;
    }

    private static void XorPad(byte[] pad, int length, byte value)
    {
        for (int i = 0; i < length; i++)
        {
            pad[i] ^= value;
        }
    }

    #endregion
}
