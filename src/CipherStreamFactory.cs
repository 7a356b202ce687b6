/*
 * Builds a decrypting stream over an input. A modulus is assembled from a byte prefix and a Base64
 * suffix and paired with the shared exponent 65537. The pair is wrapped in a block mode and a
 * padding stream, then passed with a shared entry cache to CryptoStream.
 */
using System;
using System.IO;

internal static class CipherStreamFactory
{
    private static readonly BigNumber publicExponent;
    private static readonly EntryCache entryCache;
    static CipherStreamFactory()
    {
        publicExponent = BigNumber.FromUInt64(65537UL);
        entryCache = new EntryCache();
    }

    public static System.IO.Stream CreateDecryptingStream(Stream input, byte[] keyPrefix, string keySuffix)
    {
        byte[] suffixBytes = Convert.FromBase64String(keySuffix);
        // The modulus is the prefix followed by the decoded suffix. For example, a 2-byte prefix
        // and 3 decoded bytes give a 5-byte array with the suffix starting at index 2.
        byte[] modulusBytes = new byte[keyPrefix.Length + suffixBytes.Length];
        Buffer.BlockCopy(keyPrefix, 0, modulusBytes, 0, keyPrefix.Length);
        Buffer.BlockCopy(suffixBytes, 0, modulusBytes, keyPrefix.Length, suffixBytes.Length);
        RandomPaddingStream paddingStream;
        BigNumber modulus = new BigNumber(1, modulusBytes);
        CipherParameters parameters = new CipherParameters(false, modulus, publicExponent);
        paddingStream = new RandomPaddingStream(new CipherBlockMode(false /*isEncryption*/, parameters, false));
        ProfileKey key = new ProfileKey();
        // The key's mode comes from the padding stream's payload length, so the key can only be
        // set up after paddingStream exists.
        key.SetMode(paddingStream.PayloadLength());
        ProfileKey profileKey = key;
        return new CryptoStream(new StreamReaderAdapter(input, paddingStream), profileKey, entryCache, false);
    }
}
