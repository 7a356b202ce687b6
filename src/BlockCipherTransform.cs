/*
 * Implements ICryptoTransform over a cipher that works on 16-byte blocks, with the key schedule
 * and block rounds supplied by SymmetricCipherBase. The constructor packs key and IV bytes into
 * 32-bit words, first byte lowest, keeps the chaining words only in CBC mode, and then expands the
 * key. TransformBlock turns one 16-byte block into four words, runs EncryptBlock or DecryptBlock
 * according to the stored direction, and writes the words back as bytes. TransformFinalBlock
 * zero-pads the tail to a multiple of 16 and runs TransformBlock in place on each block.
 */
using System;
using System.Security.Cryptography;

internal sealed class BlockCipherTransform : SymmetricCipherBase, ICryptoTransform, IDisposable
{
    private bool canTransformMultipleBlocks;
    private SymmetricCipherBase.CipherDirection direction;
    private bool canReuseTransform = true;

    public BlockCipherTransform(int bits, ref byte[] key, ref byte[] iv, CipherMode cipherMode, SymmetricCipherBase.CipherDirection encryptMode) : base()
    {
        // Each group of four key bytes becomes one word, so a 16-byte key fills four words; bytes
        // past the last multiple of four are ignored.
        for (int i = 0; i < key.Length / 4; i++)
        {
            this.keyWords[i] = (uint)key[i * 4 + 3] << 24 | (uint)key[i * 4 + 2] << 16 | (uint)key[i * 4 + 1] << 8 | (uint)key[i * 4];
        }
        this.cipherMode = cipherMode;
        // The IV is read only in CBC mode, and then its first 16 bytes must exist.
        if (this.cipherMode == CipherMode.CBC)
        {
            for (int k = 0; k < 4; k++)
            {
                this.chainingValue[k] = (uint)iv[k * 4 + 3] << 24 | (uint)iv[k * 4 + 2] << 16 | (uint)iv[k * 4 + 1] << 8 | (uint)iv[k * 4];
            }
        }
        this.direction = encryptMode;
        // ExpandKey runs last because it works from the keyWords filled above.
        this.ExpandKey(bits, ref this.keyWords);
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// Exactly 16 bytes from inputOffset are read and written whatever inputCount says, and
    /// inputCount is returned unchanged, so a call with more than one block transforms only the
    /// first.
    /// </summary>
    public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
    {
        uint[] array = new uint[4];
        for (int i = 0; i < 4; i++)
        {
            // A buffer with fewer than 16 bytes after inputOffset throws IndexOutOfRangeException
            // here.
            array[i] = (uint)inputBuffer[i * 4 + 3 + inputOffset] << 24 | (uint)inputBuffer[i * 4 + 2 + inputOffset] << 16 | (uint)inputBuffer[i * 4 + 1 + inputOffset] << 8 | (uint)inputBuffer[i * 4 + inputOffset];
        }
        if (this.direction == SymmetricCipherBase.CipherDirection.Encrypt)
        {
            this.EncryptBlock(ref array);
        }
        else
        {
            this.DecryptBlock(ref array);
        }
        for (int j = 0; j < 4; j++)
        {
            outputBuffer[j * 4 + outputOffset] = SymmetricCipherBase.Byte0(array[j]);
            outputBuffer[j * 4 + 1 + outputOffset] = SymmetricCipherBase.Byte1(array[j]);
            outputBuffer[j * 4 + 2 + outputOffset] = SymmetricCipherBase.Byte2(array[j]);
            outputBuffer[j * 4 + 3 + outputOffset] = SymmetricCipherBase.Byte3(array[j]);
        }
        return inputCount;
    }

    public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
    {
        byte[] array;
        if (inputCount > 0)
        {
            // Rounds up to a multiple of 16: for 20 bytes num is 4 and num2 goes from 16 to 32,
            // giving 12 zero pad bytes; 32 bytes get no padding.
            int num = inputCount % 16;
            int num2 = inputCount - num;
            if (num > 0)
            {
                num2 += 16;
            }
            array = new byte[num2];
            Array.Copy(inputBuffer, inputOffset, array, 0, inputCount);
            for (int i = inputCount; i < num2; i++)
            {
                array[i] = 0;
            }
            for (int offset = 0; offset < num2; offset += 16)
            {
                this.TransformBlock(array, offset, 16, array, offset);
            }
        }
        else
        {
            // Zero input gives an empty array without reading the buffer.
            array = new byte[inputCount];
        }
        return array;
    }

    public bool CanReuseTransform
    {
        get
        {
            return this.canReuseTransform;
        }
    }

    public bool CanTransformMultipleBlocks
    {
        get
        {
            return this.canTransformMultipleBlocks;
        }
    }

    public int InputBlockSize
    {
        get
        {
            return this.inputBlockSize;
        }
    }

    public int OutputBlockSize
    {
        get
        {
            return this.outputBlockSize;
        }
    }
}
