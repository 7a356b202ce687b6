/*
 * Unwraps padded blocks from a decrypting CipherBlockMode. It decrypts into a buffer sized to the
 * cipher's payload length and requires the first byte to be 2. It then finds the first zero byte
 * after that byte and returns everything past it. The wrapper takes ownership of the cipher and
 * disposes it.
 */
using System;
using System.Security.Cryptography;

internal sealed class RandomPaddingStream : ICipherSettings, IDisposable
{
    private CipherBlockMode cipher;

    private byte[] buffer;

    private readonly int inputBlockSize;

    private readonly int outputBlockSize;

    /// <summary>
    /// Only decrypting modes are accepted; a null or encrypting cipher throws before any field is
    /// set.
    /// </summary>
    public RandomPaddingStream(CipherBlockMode key)
    {
        if (key == null)
        {
            throw new ArgumentNullException();
        }
        if (key.IsEncrypting())
        {
            throw new NotSupportedException();
        }
        this.cipher = key;
        this.buffer = new byte[key.PayloadLength()];
        this.inputBlockSize = this.GetInputBlockSize();
        this.outputBlockSize = this.GetOutputBlockSize();
    }


    private int GetInputBlockSize()
    {
        return this.cipher.PayloadOffset();
    }


    private int GetOutputBlockSize()
    {
        // Ten bytes are reserved because the header byte, at least eight filler bytes and the zero
        // separator precede the data.
        return this.cipher.PayloadLength() - 10;
    }

    public int PayloadOffset()
    {
        return this.inputBlockSize;
    }

    public int PayloadLength()
    {
        return this.outputBlockSize;
    }

    public int ReadUnpadded(byte[] src, int inoffset, int trimLen, byte[] dstBuf, int outoffset, RandomNumberGenerator dummyGenerator)
    {
        return this.Unpad(src, inoffset, trimLen, dstBuf, outoffset, dummyGenerator);
    }


    private int Unpad(byte[] iSrc, int ofsInOffset, int l, byte[] oDst, int ofsOutOffset, RandomNumberGenerator rnd)
    {
        int num;
        byte[] array;
        int num3;
        byte b;
        bool flag;
        // The buffer is reused on every call, so calls on one instance must not overlap.
        num3 = this.cipher.PayloadLength();

        array = this.buffer;

        this.cipher.ReadUnpadded(iSrc, ofsInOffset, l, array, 0, rnd);

        b = array[0];

        flag = (b != 2);

        num = RandomPaddingStream.FindSeparator(b, array, 0, num3);

        num++;

        // A missing separator gives -1, which becomes 0 and fails this test, as does a zero before
        // index 9. Example: payload length 128 with the zero at index 9 gives num 10 and copies
        // 118 bytes.
        if (flag | num < 10)
        {
            throw new InvalidOperationException(StringTable.ains(1114672951));
        }
        int num2 = num3 - num;

        Buffer.BlockCopy(array, num, oDst, ofsOutOffset, num2);

        return num2;
    }


    private static int FindSeparator(byte ver, byte[] src, int offSet, int total)
    {
        for (int v = offSet + 1; v != offSet + total; v++)
        {
            if (src[v] == 0)
            {
                return v;
            }
        }
        return -1;
    }

    public void Dispose()
    {
        if (this.cipher != null)
        {
            this.cipher.Dispose();

            this.cipher = null;
        }
    }
}
