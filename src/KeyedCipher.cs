using System.Security.Cryptography;

/// <summary>
/// One layer of LayeredCipher: the first of the given algorithms, run with the key and IV set on
/// this object, so each layer keeps its own key while sharing the algorithm.
/// </summary>
internal sealed class KeyedCipher : SymmetricAlgorithm
{
    private readonly SymmetricAlgorithm inner;

    public KeyedCipher(SymmetricAlgorithm[] algorithms)
    {
        this.inner = algorithms[0];
        this.LegalKeySizesValue = this.inner.LegalKeySizes;
        this.LegalBlockSizesValue = this.inner.LegalBlockSizes;
        this.KeySizeValue = this.inner.KeySize;
        this.BlockSizeValue = this.inner.BlockSize;
        this.ModeValue = this.inner.Mode;
        this.PaddingValue = this.inner.Padding;
    }

    /// <summary>The block size in bits.</summary>
    public int GetBlockSize()
    {
        return this.BlockSizeValue;
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        return this.inner.CreateEncryptor(rgbKey, rgbIV);
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        return this.inner.CreateDecryptor(rgbKey, rgbIV);
    }

    public override void GenerateKey()
    {
        this.inner.GenerateKey();
        this.KeyValue = this.inner.Key;
    }

    public override void GenerateIV()
    {
        this.inner.GenerateIV();
        this.IVValue = this.inner.IV;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.inner.Dispose();
        }
        base.Dispose(disposing);
    }
}
