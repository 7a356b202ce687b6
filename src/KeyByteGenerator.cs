using System.Security.Cryptography;

/// <summary>
/// Derives the key and IV bytes of LayeredCipher's layers from the password and the salt
/// (PBKDF2 with HMAC-SHA1); each GetBytes call continues where the last one stopped.
/// </summary>
internal sealed class KeyByteGenerator
{
    private readonly Rfc2898DeriveBytes derive;

    public KeyByteGenerator(byte[] password, byte[] salt, int iterations)
    {
        this.derive = new Rfc2898DeriveBytes(password, salt, iterations);
    }

    public byte[] GetBytes(int count)
    {
        return this.derive.GetBytes(count);
    }
}
