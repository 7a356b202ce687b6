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
        _digestSize = _digest.tlr();
        _blockLength = _digest.avdq();
        _inputPad = new byte[_blockLength];
        _outputBuffer = new byte[_blockLength + _digestSize];
    }

    #endregion

    #region Methods

    public void SetKey(byte[] key)
    {
        _digest.avds();
        int keyLength = key.Length;
        if (keyLength > _blockLength)
        {
            _digest.tlq(key, 0, keyLength);
            _digest.avdt(_inputPad, 0);
            keyLength = _digestSize;
        }
        else
        {
            Array.Copy(key, 0, _inputPad, 0, keyLength);
        }

        Array.Clear(_inputPad, keyLength, _blockLength - keyLength);
        Array.Copy(_inputPad, 0, _outputBuffer, 0, _blockLength);
        XorPad(_inputPad, _blockLength, 54);
        XorPad(_outputBuffer, _blockLength, 92);
        _outerState = _digest.avdr();
        _outerState.tlq(_outputBuffer, 0, _blockLength);
        _digest.tlq(_inputPad, 0, _inputPad.Length);
        _innerState = _digest.avdr();
    }

    public int GetBlockSize()
    {
        return _digestSize;
    }

    public void Update(byte[] input, int offset, int length)
    {
        _digest.tlq(input, offset, length);
    }

    public int FinalizeHash(byte[] output, int offset)
    {
        _digest.avdt(_outputBuffer, _blockLength);
        _digest.tlr(_outerState);
        _digest.tlq(_outputBuffer, _blockLength, _digest.tlr());
        int written = _digest.avdt(output, offset);
        Array.Clear(_outputBuffer, _blockLength, _digestSize);
        _digest.tlr(_innerState);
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
