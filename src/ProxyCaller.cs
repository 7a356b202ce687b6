/// <summary>
/// Passes one byte-array or string argument to a named member that AppHost's runtime invokes on its
/// module, and casts the result to string.
/// </summary>
internal sealed class ProxyCaller
{
    public static string Invoke(byte[] bts)
    {
        object[] args = new object[1];
        args[0] = bts;
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "!l`-s_ns7a", args);
    }
    public static string Invoke(string authorize)
    {
        object[] args = new object[1];
        args[0] = authorize;
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "L;h-M_ns7c", args);
    }
}
