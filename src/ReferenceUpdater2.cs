using System;

/// <summary>
/// Moves the references of a document to its new number when a saved document is renamed. The
/// statements it queues on the writer are not in the sources.
/// </summary>
internal static class ReferenceUpdater2
{
    private static Exception NotInSources()
    {
        return new NotSupportedException("The statements of ReferenceUpdater2 are not in the sources.");
    }

    public static void RenameReferences(string oldNumber, string newNumber, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }
}
