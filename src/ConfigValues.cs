internal sealed class ConfigValues
{
    
    public ConfigValues()
    {
    }

    public static string PrimaryKey = @"foto\";
    public static string SecondaryKey = @"fospr\";
    public static DatabaseConnection Session = null;

}
