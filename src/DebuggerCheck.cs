/*
 * Declares the kernel32 IsDebuggerPresent import beside a static IsDebuggerAttached check that
 * always returns false.
 */
using System.Runtime.InteropServices;

internal sealed class DebuggerCheck
{
    [DllImport("kernel32.dll", EntryPoint = "IsDebuggerPresent", ExactSpelling = true, CharSet = CharSet.Auto)]
    internal static extern bool IsDebuggerPresent();


    public DebuggerCheck()
    {
    }
    public static bool IsDebuggerAttached()
    {
        return false;
    }
}
