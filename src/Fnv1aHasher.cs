/// <summary>
/// The hash that a switch on a string is built on: FNV-1a over the string's UTF-16 code units,
/// 32 bits. The callers switch on its value and then compare the full text in each case.
/// </summary>
internal static class Fnv1aHasher
{
    public static uint ComputeHash(string text)
    {
        uint hash = 2166136261u;
        if (text != null)
        {
            for (int i = 0; i < text.Length; i++)
            {
                hash = (text[i] ^ hash) * 16777619u;
            }
        }
        return hash;
    }
}
