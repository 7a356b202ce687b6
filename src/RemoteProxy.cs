/// <summary>
/// Forwarding wrapper: each member passes its arguments to the object returned by
/// AppHost.GetRuntime(), together with AppHost.GetModule(), a fixed string key and this instance as
/// the first argument. Each method casts the returned object back to its declared type. The
/// constructor calls Reset, which runs the empty-key entry once with only the instance, so that
/// step happens before any other call can be made.
/// </summary>
internal sealed class RemoteProxy
{
    private byte[] buffer;
    private byte[,] table;

    public RemoteProxy()
    {
        // Reset is public, so the same step can be run again on an existing instance.
        Reset();
    }

    public void Reset()
    {
        // Uses Run rather than Invoke and ignores any result.
        AppHost.GetRuntime().Run(AppHost.GetModule(), "", new object[] { this });
    }

    public string ProcessText(string s, string sk, int s1, bool bo)
    {
        // Arguments are packed as instance, text, key string, integer and flag; a non-string
        // result makes the cast throw InvalidCastException, while null is passed through.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "r5Q^o_ns7A", new object[] { this, s, sk, s1, bo });
    }

    public string ProcessData(string s, byte[] By, int s1, bool bo)
    {
        // Same shape as ProcessText, but with a byte-array key in the third slot.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "]>hh._ns7B", new object[] { this, s, By, s1, bo });
    }

    private string TransformFileData(string s, byte[] By, int s1, bool bo)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "!li3t_ns7F", new object[] { this, s, By, s1, bo });
    }

    public string TransformText(string s, string sk, int s1, bool bo)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "@E-:)_ns7A", new object[] { this, s, sk, s1, bo });
    }

    public string TransformData(string s, byte[] By, int s1, bool bo)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "@)g1(_ns7N", new object[] { this, s, By, s1, bo });
    }

    private string TransformBinaryData(string s, byte[] By, int s1, bool bo)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "Qc@\"__ns7Q", new object[] { this, s, By, s1, bo });
    }

    private byte[] PackBlock(byte[] bTemp, object[] bInput)
    {
        // The result is cast to byte[]; a value of another type throws InvalidCastException at the
        // cast.
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "S]8Xe_ns7X", new object[] { this, bTemp, bInput });
    }

    private object[] UnpackBlock(byte[] bTemp)
    {
        return (object[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "ou=th_ns7[", new object[] { this, bTemp });
    }

    private byte[] ShiftBytes(byte[] bFileData, int iWay)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "?,jk%_ns7_", new object[] { this, bFileData, iWay });
    }

    private byte[] MixBytes(byte[] bFileData, byte[] binputKey)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "TuP'i_ns7`", new object[] { this, bFileData, binputKey });
    }

    private byte[] SwapBytes(byte[] bFileData, int index_1, int index_2)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "6cR*`_ns7a", new object[] { this, bFileData, index_1, index_2 });
    }

    private int[,] BuildMatrix(int[,] CFKey, int iCount)
    {
        // The cast needs a two-dimensional int array exactly; any other shape or element type
        // throws.
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "rl2pq_ns7b", new object[] { this, CFKey, iCount });
    }

    private int[,] ShiftMatrix(int[,] CFKey, int iCount)
    {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "NlK&V_ns7c", new object[] { this, CFKey, iCount });
    }

    private int[,] UnshiftMatrix(int[,] MFKey, int iCount)
    {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "lGgf]_ns7f", new object[] { this, MFKey, iCount });
    }

    private int[,] ScrambleMatrix(int[,] MFKey, object[] Cha, int iPos, int iJian_Pos)
    {
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "T#Saf_ns7g", new object[] { this, MFKey, Cha, iPos, iJian_Pos });
    }

    private int[] MapValues(int[] values)
    {
        // Returns whatever int[] the runtime produces for the given array; a null result is passed
        // back as null.
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "S&WFc_ns7h", new object[] { this, values });
    }

    private int[] UnmapValues(int[] values)
    {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "(rjP5_ns7h", new object[] { this, values });
    }

    private int[] ReorderValues(int[] Aint)
    {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "\\]2V,_ns7i", new object[] { this, Aint });
    }

    private string EncodeBytes(byte[] data)
    {
        // The instance always goes first, ahead of the byte array, matching every other call in
        // this class.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "R`<=b_ns6?", new object[] { this, data });
    }

    private byte[] DecodeText(string data)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "(WOG4_ns6?", new object[] { this, data });
    }
}
