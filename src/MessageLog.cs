using System;
using System.Collections.Generic;

/// <summary>
/// The log that an export job writes its steps to: each line with the time it was written.
/// </summary>
public class MessageLog
{
    private readonly List<string> lines = new List<string>();

    /// <summary>The lines written so far.</summary>
    public IList<string> Lines
    {
        get { return lines.AsReadOnly(); }
    }

    public void Write(string message)
    {
        lines.Add(DateTime.Now.ToString("HH:mm:ss") + " " + message);
    }
}
