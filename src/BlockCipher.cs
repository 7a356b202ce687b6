/*
 * Exposes instance and static entry points that contain no logic of their own. Each one packs its
 * arguments into an object array and passes them, with a fixed string key, to the runtime from
 * AppHost.GetRuntime() for the module from AppHost.GetModule(), then casts the result. Instance
 * methods put this first in the array so the invoked code can reach the instance, while the static
 * MixSeeds passes only its two numbers. The constructor runs Initialize, so that call always comes
 * before any other method on a new instance.
 */
#region

using System;

#endregion

internal sealed class BlockCipher
{
    private static readonly Random Random = new Random();
    private static readonly object SyncLock = new object();

    #region Members

    private byte[] _key;
    private byte[,] _state;

    #endregion

    #region Constructors

    public BlockCipher()
    {
        Initialize();
    }

    #endregion

    #region Methods

    /// <summary>
    /// The result is unboxed straight to int, so the invoked entry must return a boxed Int32: a
    /// null result throws NullReferenceException and a boxed value of another numeric type throws
    /// InvalidCastException, rather than either giving a default.
    /// </summary>
    public static int MixSeeds(int min, int max)
    {
        var args = new object[] { min, max };
        return (int)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "DTB`7_ns5K", args);
    }

    /// <summary>
    /// It passes only the instance and uses InvokeAction, so no result is expected; because the
    /// constructor calls it, it runs once per new object before any Protect or Recover call.
    /// </summary>
    public void Initialize()
    {
        var args = new object[] { this };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", args);
    }

    /// <summary>
    /// The password arrives as a string here but as bytes in ProtectData; the array order this,
    /// input, pass, aesMode, UW is positional and must stay aligned with what the invoked entry
    /// reads.
    /// </summary>
    public string ProtectText(string input, string pass, int aesMode, bool UW)
    {
        var args = new object[] { this, input, pass, aesMode, UW };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "OiPGZ_ns5L", args);
    }

    public string ProtectData(string input, byte[] pass, int aesMode, bool UW)
    {
        var args = new object[] { this, input, pass, aesMode, UW };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "lc6u__ns5M", args);
    }

    private string ProtectDataWithKey(string input, byte[] pass, int keySize, bool UW)
    {
        var args = new object[] { this, input, pass, keySize, UW };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "HcO+D_ns5M", args);
    }

    public string ProtectTextWithKey(string input, string pass, int keySize, bool UW)
    {
        var args = new object[] { this, input, pass, keySize, UW };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "#04^$_ns5L", args);
    }

    /// <summary>
    /// A reference-type cast such as (string) passes a null result through unchanged, so callers of
    /// this and the other string-returning methods may receive null and must allow for it.
    /// </summary>
    public string RecoverData(string input, byte[] passBytes, int keySize, bool UW)
    {
        var args = new object[] { this, input, passBytes, keySize, UW };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "DT'N4_ns7+", args);
    }

    private string RecoverDataWithKey(string input, byte[] passBytes, int keySize, bool UW)
    {
        var args = new object[] { this, input, passBytes, keySize, UW };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "rkudo_ns7,", args);
    }

    /// <summary>
    /// Each private helper repeats the same pattern with its own key; the cast on the return value
    /// (byte[], int[,], int[], object[] or string) fixes the type the invoked entry must produce,
    /// and any other type throws InvalidCastException at the cast.
    /// </summary>
    private byte[] TransformBlocks(byte[] data, object[] key)
    {
        var args = new object[] { this, data, key };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "aMc'9_ns73", args);
    }

    /// <summary>
    /// Returns object[], which is the same type TransformBlocks and AddRoundKey take as their key
    /// argument, so its result can be handed to either without conversion.
    /// </summary>
    private object[] ExpandKey(byte[] cipherKey)
    {
        var args = new object[] { this, cipherKey };
        return (object[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "$,jg$_ns75", args);
    }

    private byte[] RotateBytes(byte[] data, int count)
    {
        var args = new object[] { this, data, count };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "n\\iDb_ns7:", args);
    }

    private byte[] XorBytes(byte[] first, byte[] second)
    {
        var args = new object[] { this, first, second };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "`Pfa6_ns7;", args);
    }

    private byte[] CopyRange(byte[] data, int offset, int length)
    {
        var args = new object[] { this, data, offset, length };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "k/PBY_ns7-", args);
    }

    /// <summary>
    /// SubstituteState, ShiftState, MixState and AddRoundKey all take and return int[,] together
    /// with a column count, so the output of one can be fed directly into the next.
    /// </summary>
    private int[,] SubstituteState(int[,] state, int columns)
    {
        var args = new object[] { this, state, columns };
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "\\AlM+_ns7.", args);
    }

    private int[,] ShiftState(int[,] state, int columns)
    {
        var args = new object[] { this, state, columns };
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "R)[+`_ns70", args);
    }

    private int[,] MixState(int[,] state, int columns)
    {
        var args = new object[] { this, state, columns };
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "KZ;!L_ns73", args);
    }

    private int[,] AddRoundKey(int[,] state, object[] roundKey, int round, int columns)
    {
        var args = new object[] { this, state, roundKey, round, columns };
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "KuV*M_ns75", args);
    }

    private int[] RotateWord(int[] word)
    {
        var args = new object[] { this, word };
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "K#YdJ_ns76", args);
    }

    private int[] SubstituteWord(int[] word)
    {
        var args = new object[] { this, word };
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "&&uT,_ns76", args);
    }

    private int[] InvertWord(int[] word)
    {
        var args = new object[] { this, word };
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "TZ4sh_ns77", args);
    }

    private string EncodeBytes(byte[] data)
    {
        var args = new object[] { this, data };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "JB#RH_ns7:", args);
    }

    private byte[] DecodeText(string text)
    {
        var args = new object[] { this, text };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "f>beJ_ns7;", args);
    }

    #endregion
}
