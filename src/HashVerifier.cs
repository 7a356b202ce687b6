/// <summary>
/// The keyed form of a hash (CryptoHelper2.HashObjects): the layers of LayeredCipher are keyed
/// from the serialized values and the salt, and afan encrypts the hash through them, its length
/// written in front.
/// </summary>
internal sealed class HashVerifier : LayeredCipher
{
    public HashVerifier(byte[] password, long salt)
        : base(password, salt)
    {
    }

    public byte[] EncryptWithLength(byte[] data)
    {
        byte[] buffer = new byte[AlignWithHeader(data.Length)];
        WriteInt(data.Length, buffer, 0);
        System.Array.Copy(data, 0, buffer, 4, data.Length);
        return this.ApplyCipherLayers(buffer, true);
    }
}
