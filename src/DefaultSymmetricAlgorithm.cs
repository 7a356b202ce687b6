using System.Security.Cryptography;

/// <summary>
/// The program's own AES (SymmetricCipherBase through BlockCipherTransform) as a .NET symmetric
/// algorithm: 256-bit keys by default, 128-bit blocks, CBC, and the last block filled with zeros.
/// </summary>
internal sealed class DefaultSymmetricAlgorithm : SymmetricAlgorithm
{
    public DefaultSymmetricAlgorithm()
    {
        this.LegalKeySizesValue = new KeySizes[] { new KeySizes(128, 256, 64) };
        this.LegalBlockSizesValue = new KeySizes[] { new KeySizes(128, 128, 0) };
        this.KeySizeValue = 256;
        this.BlockSizeValue = 128;
        this.FeedbackSizeValue = 128;
        this.ModeValue = CipherMode.CBC;
        this.PaddingValue = PaddingMode.Zeros;
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        return new BlockCipherTransform(rgbKey.Length * 8, ref rgbKey, ref rgbIV, this.Mode, SymmetricCipherBase.CipherDirection.Encrypt);
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        return new BlockCipherTransform(rgbKey.Length * 8, ref rgbKey, ref rgbIV, this.Mode, SymmetricCipherBase.CipherDirection.Decrypt);
    }

    public override void GenerateKey()
    {
        byte[] key = new byte[this.KeySizeValue / 8];
        using (RandomNumberGenerator random = RandomNumberGenerator.Create())
        {
            random.GetBytes(key);
        }
        this.KeyValue = key;
    }

    public override void GenerateIV()
    {
        byte[] iv = new byte[this.BlockSizeValue / 8];
        using (RandomNumberGenerator random = RandomNumberGenerator.Create())
        {
            random.GetBytes(iv);
        }
        this.IVValue = iv;
    }
}
