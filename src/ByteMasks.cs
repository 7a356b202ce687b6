/// <summary>
/// Clears all but the top eight bits, so 0x12345678 becomes 0x12000000.
/// </summary>
internal static class ByteMasks
{
    public static int KeepHighByte(int value)
    {
        return value & unchecked((int)0xFF000000);
    }
}
