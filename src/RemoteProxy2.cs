/*
 * Every method forwards its arguments to AppHost.GetRuntime(), passing AppHost.GetModule() and a
 * per-method string key, then casts the returned object to its declared return type; Initialize
 * uses InvokeAction and returns nothing. Instance methods put this first in the argument array so
 * the invoked code receives the instance. Static methods pass only their own arguments. The
 * constructor calls Initialize, so the instance is handed to the runtime once before any caller
 * can use it.
 */
using System;
using System.Windows.Forms;

internal sealed class RemoteProxy2
{
    private byte[] byteTable;
    private byte[,] byteMatrix;
    private byte[] roundConstants;

    public RemoteProxy2()
    {
        this.Initialize();
    }

    private static readonly Random random = new Random();
    private static readonly object syncRoot = new object();

    public static int MixIntegers(int first, int second)
    {
        // The unboxing cast succeeds only if the runtime returns a boxed int. A null result throws
        // NullReferenceException, and any other type throws InvalidCastException.
        return (int)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "43,=Y_ns7%", new object[] { first, second });
    }

    public void Initialize()
    {
        // Passes only this and discards any result; the constructor relies on this call running
        // before the new instance is returned.
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "q8^Im_ns7%", new object[] { this });
    }

    public static string ProtectString(string value)
    {
        // A reference-type cast like this one passes null through unchanged and throws
        // InvalidCastException if the runtime returns a non-string.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "HcO+D_ns7&", new object[] { value });
    }

    public string EncryptText(string text, string key, int keySize, bool flag)
    {
        // Arguments go into the object array in parameter order, with keySize and flag boxed. The
        // runtime receives them by position, so reordering the parameters here changes what it
        // sees.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "YK+W#_ns7'", new object[] { this, text, key, keySize, flag });
    }

    public string EncryptBytes(string text, byte[] key, int keySize, bool flag)
    {
        // Same argument layout as EncryptText, except that the key is a byte array rather than a
        // string.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "q8^Im_ns7(", new object[] { this, text, key, keySize, flag });
    }

    private string EncryptCore(string text, byte[] key, int keySize, bool flag)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "$-1$'_ns7(", new object[] { this, text, key, keySize, flag });
    }

    public static string UnprotectString(string value)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "e]5YI_ns7'", new object[] { value });
    }

    public string DecryptText(string text, string key, int keySize, bool flag)
    {
        // Mirrors EncryptText's argument layout with a string key; DecryptBytes takes a byte array
        // key instead.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "'Z\\22_ns7'", new object[] { this, text, key, keySize, flag });
    }

    public string DecryptBytes(string text, byte[] key, int keySize, bool flag)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "I)j4E_ns5Z", new object[] { this, text, key, keySize, flag });
    }

    private string DecryptCore(string text, byte[] key, int keySize, bool flag)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "N5roU_ns5[", new object[] { this, text, key, keySize, flag });
    }

    private byte[] ApplyRoundKeys(byte[] data, object[] keys)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "k/YHZ_ns5b", new object[] { this, data, keys });
    }

    private object[] ExpandKey(byte[] key)
    {
        return (object[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "-ca3E_ns5d", new object[] { this, key });
    }

    private byte[] PadBytes(byte[] data, int length)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "O2o5X_ns5i", new object[] { this, data, length });
    }

    private byte[] XorBytes(byte[] first, byte[] second)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "e&TGG_ns5j", new object[] { this, first, second });
    }

    private byte[] CopyRange(byte[] data, int start, int length)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "ouG%i_ns5k", new object[] { this, data, start, length });
    }

    /// <summary>
    /// The cast accepts only an int[,] result; an array of another rank or element type throws
    /// InvalidCastException.
    /// </summary>
    private int[,] SubstituteState(int[,] state, int rounds)
    {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "+NMI>_ns5k", new object[] { this, state, rounds });
    }

    private int[,] ShiftState(int[,] state, int rounds)
    {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "0ZV/N_ns5l", new object[] { this, state, rounds });
    }

    private int[,] MixState(int[,] state, int rounds)
    {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "*66%:_ns5o", new object[] { this, state, rounds });
    }

    private int[,] AddRoundKey(int[,] state, object[] keys, int round, int columns)
    {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "^rOF4_ns5q", new object[] { this, state, keys, round, columns });
    }

    private int[] SubWord(int[] word)
    {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "c,[fA_ns5r", new object[] { this, word });
    }

    private int[] RotateWord(int[] word)
    {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "jMf*V_ns7^", new object[] { this, word });
    }

    private int[] InverseSubWord(int[] word)
    {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "\"i\\I!_ns7^", new object[] { this, word });
    }

    private string BytesToString(byte[] data)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "B#Va-_ns7_", new object[] { this, data });
    }

    private byte[] StringToBytes(string text)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "e&B;E_ns7`", new object[] { this, text });
    }
}
