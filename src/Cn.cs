/// <summary>
/// The texts that src/PatchChecker.cs compares and reads by: the status of a step that ran, the
/// column that holds a fragment, and the role of the main database. Each is its own name, so none
/// equals another.
/// </summary>
internal static class Cn
{
    /// <summary>The status of a step that ran without error.</summary>
    public const string asuc = "asuc";

    /// <summary>The column of the fragment rows.</summary>
    public const string azcn = "azcn";

    /// <summary>The role of the main database.</summary>
    public const string maind = "maind";
}
