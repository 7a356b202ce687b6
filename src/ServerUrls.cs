/// <summary>
/// Where the program's web service is reached. The service's host is the setting
/// AppSettings.aoot (as DataRefresher uses it); the paths below it are not in these sources, so
/// each request goes to a path named after what it asks for. The store, area and employee that
/// the setup window records are kept here for the requests that report them.
/// </summary>
internal static class ServerUrls
{
    public static string StoreCode = string.Empty;
    public static string AreaCode = string.Empty;
    public static string EmployeeNumber = string.Empty;
    public static string VersionType = string.Empty;

    public static string BaseAddress
    {
        get { return AppSettings.aoot; }
    }

    public static string AuthorizationUrl() { return BaseAddress + "/authorization"; }
    public static string ActivationUrl() { return BaseAddress + "/activation"; }
    public static string RecordUrl() { return BaseAddress + "/record"; }
    public static string ListUrl() { return BaseAddress + "/list"; }
    public static string DetailsUrl() { return BaseAddress + "/details"; }
    public static string VersionUrl() { return BaseAddress + "/version"; }
    public static string LatestVersionUrl() { return BaseAddress + "/latest-version"; }
    public static string PingHost() { return "/ping"; }
}
