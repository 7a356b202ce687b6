/// <summary>
/// Writes one of the user's saved values (UserSettings2) at once: the saved values are read,
/// the value is kept under its key and the file is written again.
/// </summary>
internal static class ValueRecorder
{
    /// <summary>0 when the value was written, 1 when the file could not be written.</summary>
    public static int Save(string key, string value)
    {
        UserSettings2 settings = new UserSettings2();
        settings.Load();
        return settings.SaveValue(key, value);
    }
}
