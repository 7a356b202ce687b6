#pragma warning disable 1591

internal static class ArrayHelper
{
    /// <summary>
    /// Null and null count as equal; null never equals an array, even an empty one.
    /// </summary>
    public static bool ContentEquals(int[] first, int[] second)
    {
        // if both null, no change
        if (first==second)
        {
            return true;
        }
        if (first == null || second == null)
        {
            return false;
        }
        // if lengths the same, compare each integer
        if (first.Length != second.Length) return false;
        for (int i = 0; i < first.Length; i++)
        {
            if (first[i] != second[i]) return false;
        }
        // else, no change
        return true;
    }
}
