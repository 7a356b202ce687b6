using System;
using System.Windows.Forms;

/// <summary>
/// The program's name, company and version as its assembly states them, and the name of this
/// computer. The message boxes take their title from here and the audit records the program name.
/// Several names stand for the same value; each calls the one that gives it.
/// </summary>
public static class AppInfo
{
    /// <summary>The program's name: the title of its windows and message boxes.</summary>
    public static string Title
    {
        get { return Application.ProductName; }
    }

    public static string Caption { get { return Title; } }
    public static string AppTitle { get { return Title; } }
    public static string ApplicationTitle { get { return Title; } }
    public static string MessageTitle { get { return Title; } }
    public static string MessageCaption { get { return Title; } }
    public static string MessageBoxTitle { get { return Title; } }
    public static string SystemName { get { return Title; } }
    public static string cpNameSystem { get { return Title; } }
    public static string AppName { get { return Title; } }
    public static string ApplicationName { get { return Title; } }
    public static string Name { get { return Title; } }
    public static string ProductName { get { return Title; } }
    public static string ProductTitle { get { return Title; } }
    public static string ProductFolder { get { return Title; } }
    public static string ProgramName { get { return Title; } }

    public static string ModuleName { get { return Title; } }
    public static string ModuleCode { get { return Title; } }
    public static string ProductCode { get { return Title; } }
    public static string ProgramCode { get { return Title; } }
    public static string CallerName { get { return Title; } }
    public static string ClientName { get { return Title; } }

    public static string CompanyName
    {
        get { return Application.CompanyName; }
    }

    public static string Version
    {
        get { return Application.ProductVersion; }
    }

    /// <summary>The first part of the version.</summary>
    public static string MajorVersion
    {
        get { return Application.ProductVersion.Split('.', '+', '-')[0]; }
    }

    /// <summary>The name of this computer.</summary>
    public static string ComputerName
    {
        get { return Environment.MachineName; }
    }

    public static string HostName { get { return ComputerName; } }
    public static string MachineName { get { return ComputerName; } }
    public static string MachineSerial { get { return ComputerName; } }

    public static string ClientAddress
    {
        get { return ValueConverter.GetLocalAddress(); }
    }

    /// <summary>The signed-in user.</summary>
    public static string UserName
    {
        get { return AppSettings.UserName; }
    }

    public static string StoreCode
    {
        get { return AppSettings.StoreCode; }
    }

    /// <summary>The database the program works on and its role; the connection code sets them.</summary>
    public static string DatabaseName = string.Empty;
    public static string DatabaseRole = string.Empty;
}
