/// <summary>
/// Each method puts its arguments into an object array and passes them to AppHost's Dispatch with
/// the module token and a fixed string, then casts what comes back to the expected type. The
/// encryption work is done by whatever Dispatch calls.
/// </summary>
sealed class CryptoHelper
{
    public static byte[] EncryptBytes(byte[] clearData, System.Security.Cryptography.RijndaelManaged Alg)
    {
        object[] _Object = new object[] { clearData, Alg };
        // The cast throws InvalidCastException if Dispatch returns something other than a byte
        // array. A null result comes back as null.
        return (byte[])AppHost.GetInstance().Dispatch(AppHost.GetModuleToken(), "CraN5_ns7!", _Object);
    }

    public static byte[] DecryptBytes(byte[] cipherData, System.Security.Cryptography.RijndaelManaged Alg)
    {
        object[] _Object = new object[] { cipherData, Alg };
        return (byte[])AppHost.GetInstance().Dispatch(AppHost.GetModuleToken(), "eAoPH_ns7\"", _Object);
    }

    public static string EncryptText(string clearText)
    {
        object[] _Object = new object[] { clearText };
        return (string)AppHost.GetInstance().Dispatch(AppHost.GetModuleToken(), "HcO+D_ns7\"", _Object);
    }

    public static string DecryptText(string cipherText)
    {
        object[] _Object = new object[] { cipherText };
        return (string)AppHost.GetInstance().Dispatch(AppHost.GetModuleToken(), "h8dLQ_ns7#", _Object);
    }

    private static System.Security.Cryptography.RijndaelManaged GetAlgorithm(string key)
    {
        object[] _Object = new object[] { key };
        return (System.Security.Cryptography.RijndaelManaged)AppHost.GetInstance().Dispatch(AppHost.GetModuleToken(), "I)j4E_ns7#", _Object);
    }
}
