using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>
/// Hands commands to the kitchen print program (ReportBuilder2): open_connection names the
/// program file, open_new_instance and execute_command start an instance of it, and each command
/// (add_command, its bindparameter values, execute_nonquery) runs the program once with the
/// command name and the name=value pairs as its arguments. Every call returns 0 on success and 1
/// on failure.
/// </summary>
internal sealed class SpreadsheetWriter
{
    public enum WriteMode
    {
        Insert,
        Update,
        Delete
    }

    private string programPath = string.Empty;
    private string command = string.Empty;
    private WriteMode mode = WriteMode.Insert;
    private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();

    /// <summary>0 when the program file exists.</summary>
    public int open_connection(string path)
    {
        this.programPath = path ?? string.Empty;
        return File.Exists(this.programPath) ? 0 : 1;
    }

    /// <summary>The next execute_command starts an instance with this name.</summary>
    public void open_new_instance(string instanceName)
    {
        this.command = instanceName ?? string.Empty;
        this.parameters.Clear();
    }

    /// <summary>Starts the program with the instance name.</summary>
    public int execute_command()
    {
        return this.Run(Quote(this.command));
    }

    public void add_command(WriteMode writeMode, string commandName)
    {
        this.mode = writeMode;
        this.command = commandName ?? string.Empty;
        this.parameters.Clear();
    }

    public void bindparameter(string name, object value)
    {
        this.parameters.Add(new KeyValuePair<string, object>(name, value));
    }

    /// <summary>Runs the command with its parameters.</summary>
    public int execute_nonquery()
    {
        StringBuilder arguments = new StringBuilder();
        arguments.Append(Quote(this.command)).Append(' ').Append(Quote(this.mode.ToString()));
        foreach (KeyValuePair<string, object> parameter in this.parameters)
        {
            arguments.Append(' ').Append(Quote(parameter.Key + "=" + Convert.ToString(parameter.Value)));
        }
        this.parameters.Clear();
        return this.Run(arguments.ToString());
    }

    private int Run(string arguments)
    {
        if (!File.Exists(this.programPath))
        {
            return 1;
        }
        try
        {
            ProcessStartInfo info = new ProcessStartInfo(this.programPath, arguments);
            info.UseShellExecute = false;
            info.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(this.programPath));
            using (Process process = Process.Start(info))
            {
                return process == null ? 1 : 0;
            }
        }
        catch (Exception)
        {
            return 1;
        }
    }

    /// <summary>One command-line argument in quotes, its own quotes escaped.</summary>
    private static string Quote(string text)
    {
        return "\"" + (text ?? string.Empty).Replace("\"", "\\\"") + "\"";
    }
}
