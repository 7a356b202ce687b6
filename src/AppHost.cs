using System.IO;

// Stand-in for the runtime that runs the method bodies the program keeps hidden, written for this
// program. Those bodies are not in the sources: the calls below run nothing, a call that returns a
// value returns null, and the handles they take are plain objects. The classes whose methods go
// through it are src/ReportDataLoader4.cs, RemoteProxy.cs, RemoteProxy2.cs, ValueCodec.cs, BlockCipher.cs,
// DynamicDispatcher.cs, SymmetricCipher.cs, CryptoHelper.cs, SettingsStore.cs, StartupHelper.cs,
// NativeInvoker.cs, ProxyCaller.cs, RemoteSession.cs, RemoteBridge.cs, TracedForm.cs,
// PreviewDialog.cs, ImportDialog2.cs and PengaturanBahasa.cs.

/// <summary>The hidden-code runtime (stand-in: runs nothing).</summary>
public static class AppHost
{
    private static readonly HiddenRuntime runtime = new HiddenRuntime();
    private static readonly object module = new object();

    /// <summary>The runtime that would run a hidden body.</summary>
    public static HiddenRuntime GetRuntime() { return runtime; }
    public static HiddenRuntime GetInstance() { return runtime; }
    public static HiddenRuntime GetDispatcher() { return runtime; }

    /// <summary>The handle of the module that would hold the hidden bodies.</summary>
    public static object GetModule() { return module; }
    public static object GetContext() { return module; }
    public static object GetEntryPoint() { return module; }
    public static object GetKey() { return module; }
    public static object GetTarget() { return module; }
    public static object GetModuleToken() { return module; }
    public static Stream GetStream() { return null; }

    /// <summary>The stream of the hidden module: none.</summary>
    public static Stream GetModuleStream() { return null; }

    /// <summary>The registry of hidden handlers: none.</summary>
    public static HandlerRegistry GetHandlers() { return null; }
    public static HandlerRegistry GetHandlerRegistry() { return null; }

    /// <summary>Runs nothing; a call that returns a value returns null.</summary>
    public sealed class HiddenRuntime
    {
        public object Invoke(object module, string method, object[] args) { return null; }
        public object InvokeWithResult(object module, string method, object[] args) { return null; }
        public object InvokeFunction(object module, string method, object[] args) { return null; }
        public object Dispatch(object module, string method, object[] args) { return null; }
        public void InvokeAction(object module, string method, object[] args) { }
        public void Run(object module, string method, object[] args) { }
        public void Execute(object module, string method, object[] args) { }
    }
}
