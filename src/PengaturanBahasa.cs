/*
 * Every method of ProtectionHost and ResourceKeys does no work itself: it places the instance, if
 * any, and its arguments in an object array, passes that with AppHost.GetStream() to the
 * HandlerRegistry from AppHost.GetHandlers() under a fixed string key, and casts whatever comes
 * back. Apart from the constructor's three objects and the empty-string defaults, nothing here
 * assigns the fields. The constructor invokes the handler through Initialize before it creates the
 * state, bridge and registry reader, so during that call those three fields are still null.
 */
using System.Data;
using System.IO;
using Microsoft.Win32;

internal sealed class ProtectionHost
{
    // Fields
    private AppState _State;
    private RemoteBridge _Bridge;
    private DataTable _Dt;
    private RegistryReader _Reg;
    private byte[] oKeyArray;
    private byte[] oVectorArray;
    private byte[] oURIKeyArray;
    private byte[] oURIVectorArray;
    private ulong RegistrationCode;
    private string _MasterPath = string.Empty;
    private string _ScriptHistory = string.Empty;
    private string _InterfaceDb = string.Empty;
    private string _InterfaceServer = string.Empty;
    private string _InterfaceSource = string.Empty;
    private string _LastMessage = string.Empty;
    public static string registeredName = string.Empty;
    public static string editionName = string.Empty;
    public static string ownerName = string.Empty;
    public static string ownerEmail = string.Empty;
    public static string ownerPhone = string.Empty;
    public static string licenseKey = string.Empty;

    // Methods
    public ProtectionHost()
    {
        this.Initialize();
        this._State = new AppState();
        this._Bridge = new RemoteBridge();
        this._Reg = new RegistryReader();
        this._Reg.SetRoot(Registry.ClassesRoot);
    }

    private void Initialize()
    {
        object[] Arguments = new object[] { this };
        // Initialize, RunCheck and WriteData all use this same key; WriteData adds four strings
        // after the instance.
        AppHost.GetHandlers().Invoke(AppHost.GetStream(), "Open_Read_Team_GetParameterRead", Arguments);
    }

    public void RunCheck()
    {
        object[] Arguments = new object[] { this };
        AppHost.GetHandlers().Invoke(AppHost.GetStream(), "Open_Read_Team_GetParameterRead", Arguments);
    }

    private void WriteData(string filepath, string db_name, string db_ver, string extra)
    {
        object[] objArray = new object[5];
        objArray[0] = this;
        objArray[1] = filepath;
        objArray[2] = db_name;
        objArray[3] = db_ver;
        objArray[4] = extra;
        AppHost.GetHandlers().Invoke(AppHost.GetStream(), "Open_Read_Team_GetParameterRead", objArray);
    }

    private void InsertGenParameter(out string filepath, out string db_name, out string db_ver)
    {
        // Slots 1 to 3 start null and are read back after the call, so the handler returns its
        // three strings by writing them into the array.
        object[] objArray = new object[] { this, null, null, null };
        HandlerRegistry handlers = AppHost.GetHandlers();
        Stream stream = AppHost.GetStream();
        try
        {
            handlers.Invoke(stream, ")8X;1_ns7$", objArray);
        }
        finally
        {
            filepath = (string) objArray[1];
            db_name = (string) objArray[2];
            db_ver = (string) objArray[3];
        }
    }

    public int GetStatus()
    {
        object[] Arguments = new object[] { this };
        // Unboxing to int throws if the handler returns null or anything but a boxed int; the same
        // holds for the other int and bool results below.
        return (int) AppHost.GetHandlers().Invoke(AppHost.GetStream(), ".`'*B_ns7'", Arguments);
    }

    public int Validate(string first, string second, string third)
    {
        object[] objArray = new object[] { this, first, second, third };
        return (int) AppHost.GetHandlers().Invoke(AppHost.GetStream(), "5/G4V_ns5U", objArray);
    }

    public int Verify(string subKey, string name)
    {
        object[] objArray = new object[] { this, subKey, name };
        return (int) AppHost.GetHandlers().Invoke(AppHost.GetStream(), "NPWTP_ns5W", objArray);
    }

    private bool Check(string deviceid, string filepath, string value)
    {
        object[] objArray = new object[] { this, deviceid, filepath, value };
        return (bool) AppHost.GetHandlers().Invoke(AppHost.GetStream(), "6c$a[_ns5]", objArray);
    }

    private string OpenRegistry(string subKey)
    {
        object[] Arguments = new object[] { this, subKey };
        return (string) AppHost.GetHandlers().Invoke(AppHost.GetStream(), "?,=Lu_ns5_", Arguments);
    }

    public int Register(string path)
    {
        object[] objArray = new object[] { this, path };
        return (int) AppHost.GetHandlers().Invoke(AppHost.GetStream(), "6,COY_ns5i", objArray);
    }

    public int GetCode()
    {
        object[] Arguments = new object[] { this };
        return (int) AppHost.GetHandlers().Invoke(AppHost.GetStream(), ":;Oof_ns7(", Arguments);
    }
}

internal sealed class ResourceKeys
{
    // Fields
    public static byte[] key;
    public static byte[] initVector;
    public static byte[] salt;
    public static byte[] pepper;
    public static string keyText = string.Empty;
    public static string saltText = string.Empty;
    public static string vectorText = string.Empty;

    // Methods
    public static void RunSetup()
    {
        // Passes null rather than an argument array; the class has only static members.
        AppHost.GetHandlers().Invoke(AppHost.GetStream(), "`5T^6_ns5,", null);
    }
}
