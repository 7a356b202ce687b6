/// <summary>
/// Forwards each method to AppHost.GetRuntime().Invoke, or to InvokeAction for those returning
/// void, together with AppHost.GetModule() and a string identifier. Instance methods pass the
/// object itself as the first argument, followed by their own parameter. The returned object is
/// cast to the declared type. The constructor calls Initialize, so that runtime call happens before
/// any other member can be used. No method here reads or writes the three private fields.
/// </summary>
internal sealed class RemoteBridge
{
    private byte[] data;

    private byte[,] table;

    private byte[] state;

    public RemoteBridge()
    {
        this.Initialize();
    }

    public void Initialize()
    {
        // InvokeAction gives back no value, and the instance is the only argument, so Initialize
        // matters only for its effect inside the runtime.
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", new object[]
        {
            this
        });
    }

    private int[] ProcessIntsA(int[] values)
    {
        // The result is cast straight to int[]; any other type throws InvalidCastException here,
        // while null passes through as null, and the same holds for each reference-returning
        // method below.
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), ">/A1r_ns5r", new object[]
        {
            this,
            values
        });
    }

    private int[] ProcessIntsB(int[] values)
    {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "kJ>-U_ns5s", new object[]
        {
            this,
            values
        });
    }

    private int[] ProcessIntsC(int[] values)
    {
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "GeqA;_ns5s", new object[]
        {
            this,
            values
        });
    }

    public byte[] ReadBytes(string key)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "=i&(q_ns4o", new object[]
        {
            this,
            key
        });
    }

    private byte[] DecodeBytes(string text)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "k/#$T_ns4p", new object[]
        {
            this,
            text
        });
    }

    public static byte[] FetchStaticBytes(string key)
    {
        // Being static, this call sends only the key, with no instance in the argument array.
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "cb[T=_ns5$", new object[]
        {
            key
        });
    }

    public object[] InvokeByteArrayObjects(byte[] bytes)
    {
        return (object[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "=i&(q_ns5t", new object[]
        {
            this,
            bytes
        });
    }

    public void SendBytes(byte[] bytes)
    {
        // Same call as Initialize but with the bytes as a second argument; nothing comes back to
        // the caller.
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", new object[]
        {
            this,
            bytes
        });
    }

    public byte[] FetchBytes(string key)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "+2Pq7_ns4i", new object[]
        {
            this,
            key
        });
    }

    public string FetchText(string key)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "9u4fe_ns4t", new object[]
        {
            this,
            key
        });
    }

    private byte[] LoadBytes(string key)
    {
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "QGLPY_ns4k", new object[]
        {
            this,
            key
        });
    }

    private byte[] ExpandByte(byte value)
    {
        // The byte is boxed as a byte in the argument array, not widened to int.
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "0u:iI_ns6$", new object[]
        {
            this,
            value
        });
    }

    private string FormatIntA(int value)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "ik`UP_ns6'", new object[]
        {
            this,
            value
        });
    }

    private string FormatIntB(int value)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "Do'E2_ns6(", new object[]
        {
            this,
            value
        });
    }

    private string FormatIntC(int value)
    {
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "oYJMb_ns6*", new object[]
        {
            this,
            value
        });
    }

    private int ParseIntA(string text)
    {
        // The result is unboxed to int, so a null result throws NullReferenceException and a
        // non-int result throws InvalidCastException instead of yielding zero.
        return (int)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "Yee;s_ns6,", new object[]
        {
            this,
            text
        });
    }

    private int ParseIntB(string text)
    {
        // Unboxed to int exactly as in ParseIntA, with the same exceptions.
        return (int)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "6c$a[_ns66", new object[]
        {
            this,
            text
        });
    }
}
