using Microsoft.Win32;

/// <summary>Reads values under a root key of the Windows registry.</summary>
public class RegistryReader
{
    private RegistryKey root = Registry.CurrentUser;

    /// <summary>The root key that the reads start from.</summary>
    public void SetRoot(RegistryKey key)
    {
        root = key;
    }
}
