using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The user's saved values (last choices, paths, hidden columns), kept as key=value lines in a
/// file in the user's application data. Load or Open reads the file, Save writes it.
/// </summary>
public class UserSettings2
{
    private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    /// <summary>The file the values are kept in.</summary>
    public static string SettingsFile
    {
        get
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppInfo.ProductFolder, "settings.ini");
        }
    }

    /// <summary>Reads the saved values; a missing file gives none.</summary>
    public void Load()
    {
        values.Clear();
        if (!File.Exists(SettingsFile))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(SettingsFile))
        {
            int separator = line.IndexOf('=');
            if (separator > 0)
            {
                values[line.Substring(0, separator)] = Unescape(line.Substring(separator + 1));
            }
        }
    }

    public void Open() { Load(); }

    /// <summary>Writes the values to the file; 0 when it was written, 1 when not.</summary>
    public int Save()
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> value in values)
            {
                lines.Add(value.Key + "=" + Escape(value.Value));
            }
            File.WriteAllLines(SettingsFile, lines.ToArray());
            return 0;
        }
        catch (IOException)
        {
            return 1;
        }
        catch (UnauthorizedAccessException)
        {
            return 1;
        }
    }

    public void Flush() { Save(); }

    /// <summary>Keeps the value under the key and writes the file.</summary>
    public void Save(string key, string value)
    {
        Set(key, value);
        Save();
    }

    /// <summary>Keeps the value under the key; Save writes it.</summary>
    public void Set(string key, string value)
    {
        values[key] = value ?? string.Empty;
    }

    public void SetValue(string key, string value) { Set(key, value); }

    /// <summary>Keeps the value under the key and writes the file; 0 when it was written, 1 when not.</summary>
    public int SaveValue(string key, string value)
    {
        Set(key, value);
        return Save();
    }

    /// <summary>The value kept under the key, or the empty text.</summary>
    public string Get(string key)
    {
        string value;
        return values.TryGetValue(key, out value) ? value : string.Empty;
    }

    public string GetValue(string key) { return Get(key); }
    public string ReadValue(string key) { return Get(key); }

    /// <summary>The value saved under the key: the file is read first.</summary>
    public string LoadValue(string key)
    {
        Load();
        return Get(key);
    }

    public void Clear()
    {
        values.Clear();
    }

    private static string Escape(string text)
    {
        return text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
    }

    private static string Unescape(string text)
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == '\\' && i + 1 < text.Length)
            {
                i++;
                result.Append(text[i] == 'r' ? '\r' : text[i] == 'n' ? '\n' : text[i]);
            }
            else
            {
                result.Append(text[i]);
            }
        }
        return result.ToString();
    }
}
