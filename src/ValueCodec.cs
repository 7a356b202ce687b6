/*
 * Each method hands its arguments to AppHost.GetRuntime().Invoke, or InvokeAction, on
 * AppHost.GetModule(). The target is named by a string key, and the returned object is cast to the
 * declared type. Instance methods put this first in the argument array, so the invoked code gets
 * the instance along with the caller's values. No computation happens in the method bodies
 * themselves. The constructor calls Initialize, so that forwarded step runs before any other
 * instance method can be called.
 */
using System;
internal sealed class ValueCodec {
    private byte[] bytes;
    private byte[,] table;
    public ValueCodec() {
        this.Initialize();
    }
    private static readonly System.Random random = new System.Random();
    private static readonly object syncRoot = new object();
    /// <summary>
    /// Being static, it passes only max and min, in that order. Unboxing a null result to int
    /// throws NullReferenceException, and a result of another type throws InvalidCastException.
    /// </summary>
    public static int Blend(int max, int min) {
        return (int)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "L;q3N_ns6C", new object[] { max, min });
    }
    public void Initialize() {
        // The instance is the only argument, and no result is read back.
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", new object[] { this })
        ;
    }
    /// <summary>
    /// Takes a text key, while EncodeBytes takes a byte-array key. DecodeText and DecodeBytes
    /// mirror the pair with the same argument order: str, key, type, use16.
    /// </summary>
    public string EncodeText(string str, string key, int type, bool use16) {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), ".E9?F_ns6C", new object[] 
			{ this, str, key, type, use16 });
    }
    public string EncodeBytes(string str, byte[] key, int type, bool use16) {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "\"3/<u_ns6D", new object[] 
			{ this, str, key, type, use16 });
    }
    /// <summary>
    /// Private like DecryptBytes, so outside callers reach only DecodeText among the decode
    /// methods.
    /// </summary>
    private string DecodeBytes(string str, byte[] key, int type, bool use16) {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "kJY?X_ns7<", new object[] 
			{ this, str, key, type, use16 });
    }
    public string DecodeText(string str, string key, int type, bool use16) {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "T#Saf_ns6D", new object[] 
			{ this, str, key, type, use16 });
    }
    public string EncryptBytes(string str, byte[] key, int type, bool use16) {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "b/D9;_ns7D", new object[] 
			{ this, str, key, type, use16 });
    }
    private string DecryptBytes(string str, byte[] key, int type, bool use16) {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), ">/\\Cu_ns7D", new object[] 
			{ this, str, key, type, use16 });
    }
    /// <summary>
    /// For these reference-type returns, a null result passes through as null, while a result of
    /// another type throws InvalidCastException.
    /// </summary>
    private byte[] TransformBytes(byte[] src, object[] algoValue) {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "[)Br%_ns7K", new object[] 
			{ this, src, algoValue });
    }
    private object[] ReadAlgorithm(byte[] digest) {
        return (object[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "ou+hf_ns7N", new object[] 
			{ this, digest });
    }
    private byte[] AdjustBytes(byte[] dec, int type) {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "?,X_#_ns7R", new object[] 
			{ this, dec, type });
    }
    private byte[] CombineBytes(byte[] s1, byte[] s2) {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "Tu=pg_ns7S", new object[] 
			{ this, s1, s2 });
    }
    private byte[] CopyBytes(byte[] src, int srcPos, int length) {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "6c?s^_ns7T", new object[] 
			{ this, src, srcPos, length });
    }
    /// <summary>
    /// The three numbered matrix methods share the (matrix, n) signature, just as the three array
    /// methods share (src). Each one differs only in the key it passes to Invoke.
    /// </summary>
    private int[,] TransformMatrixFirst(int[,] matrix, int n) {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "rkudo_ns7U", new object[] 
			{ this, matrix, n });
    }

    private int[,] TransformMatrixSecond(int[,] matrix, int n) {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "Nl8oT_ns7V", new object[] 
			{ this, matrix, n });
    }
    
    private int[,] TransformMatrixThird(int[,] matrix, int n) {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "lGUZ[_ns7Y", new object[] 
			{ this, matrix, n });
    }
    
    /// <summary>
    /// Its algoValue parameter has the object[] type that ReadAlgorithm returns and TransformBytes
    /// accepts.
    /// </summary>
    private int[,] TransformMatrix(int[,] matrix, object[] algoValue, int depth, int blockSize) {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "T#AUd_ns7Z", new object[] 
			{ this, matrix, algoValue, depth, blockSize });
    }
    private int[] TransformArrayFirst(int[] src) {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "S&E:a_ns7[", new object[] 
			{ this, src });
    }
    private int[] TransformArraySecond(int[] src) {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "(rXD3_ns7[", new object[] 
			{ this, src });
    }
    private int[] TransformArrayThird(int[] src) {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "\\\\uJ*_ns7\\", new object[] 
			{ this, src });
    }
    /// <summary>
    /// The signature is the reverse of TextToBytes. Each forwards only its one argument plus the
    /// instance.
    /// </summary>
    private string BytesToText(byte[] src) {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "R`*1`_ns7]", new object[] 
			{ this, src });
    }
    private byte[] TextToBytes(string src) {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "(W=;2_ns7]", new object[] 
			{ this, src });
    }
}
