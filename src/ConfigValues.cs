internal sealed class ConfigValues
{
    
    public ConfigValues()
    {
    }

    public static string PrimaryKey = @"foto\";
    public static string SecondaryKey = @"fospr\";
    /// <summary>
    /// This stays null until assigned elsewhere, and Connection returns this same object.
    /// </summary>
    public static DatabaseConnection Session = null;
    // The main database under the other name some windows use.
    public static DatabaseConnection Connection { get { return Session; } }

}
