using System.IO;
using System.Text;

/// <summary>
/// Sends the text of a receipt (with its printer commands) to a character printer: the target is
/// the printer's port or share path (LPT1, \\host\printer) or a file. The receipt windows call it
/// under several names.
/// </summary>
internal static class FileWriter
{
    /// <summary>Appends the text, one byte a character, to the target.</summary>
    public static void Write(string target, string text)
    {
        byte[] data = Encoding.GetEncoding(28591).GetBytes(text ?? string.Empty);
        using (FileStream stream = new FileStream(target, FileMode.Append, FileAccess.Write))
        {
            stream.Write(data, 0, data.Length);
        }
    }

    public static void print_doc(string target, string text) { Write(target, text); }
    public static void WritePrintJob(string target, string text) { Write(target, text); }
}
