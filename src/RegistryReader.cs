/// <summary>
/// Reads values from the Windows registry.
/// </summary>
public class RegistryReader
{
}
