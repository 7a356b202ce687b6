using System;

/// <summary>
/// Facts about the machine the program runs on.
/// </summary>
internal static class PlatformInfo
{
    /// <summary>
    /// The operating system's word size in bits: 64 on a 64-bit system, else 32.
    /// </summary>
    public static int GetOSType()
    {
        return Environment.Is64BitOperatingSystem ? 64 : 32;
    }
}
