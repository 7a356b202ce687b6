using System.Data;
using System.Threading;

internal sealed class RemoteSession
{
    private Thread _thread;
    private bool _cancel;
    private bool _stopProcess;
    private Callback _callback;
    private int _downloadCycle = 5480;
    private string _exe = string.Empty;
    private string _arg = string.Empty;
    private byte[] _check1 = new byte[32];
    private byte[] _check2 = new byte[32];
    private byte[] _check3 = new byte[32];
    private byte[] _check4 = new byte[32];

    public RemoteSession()
    {
        ResourceKeys.RunSetup();
    }

    private void Initialize()
    {
        object[] objArray1 = new object[] { this };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private DataTable LoadTable()
    {
        object[] objArray1 = new object[] { this };
        return (DataTable)AppHost.GetInstance().InvokeWithResult(AppHost.GetKey(), ";oQ_o_ns6&", objArray1);
    }

    public string GetName()
    {
        object[] objArray1 = new object[] { this };
        return (string)AppHost.GetInstance().InvokeWithResult(AppHost.GetKey(), "Xi88t_ns6*", objArray1);
    }

    private void Reset()
    {
        object[] objArray1 = new object[] { this };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    public void SendMessage(string pMessage)
    {
        object[] objArray1 = new object[] { this, pMessage };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    public void SendWithCallback(string pMessage, Callback pCallback)
    {
        object[] objArray1 = new object[] { this, pMessage, pCallback };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private void Process()
    {
        object[] objArray1 = new object[] { this };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    public void Stop()
    {
        object[] objArray1 = new object[] { this };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private void UpdateStatus(string pText)
    {
        object[] objArray1 = new object[] { this, pText };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private void SetProgress(int pValue)
    {
        object[] objArray1 = new object[] { this, pValue };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private void ShowMessage(string pText)
    {
        object[] objArray1 = new object[] { this, pText };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private void Cleanup()
    {
        object[] objArray1 = new object[] { this };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private void SetBusy(bool pBusy)
    {
        object[] objArray1 = new object[] { this, pBusy };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    public int CheckValue(string pValue)
    {
        object[] objArray1 = new object[] { this, pValue };
        return (int)AppHost.GetInstance().InvokeWithResult(AppHost.GetKey(), "cc*lA_ns6=", objArray1);
    }

    public int GetCount()
    {
        object[] objArray1 = new object[] { this };
        return (int)AppHost.GetInstance().InvokeWithResult(AppHost.GetKey(), "1<%5N_ns6>", objArray1);
    }

    private bool Validate(string pValue)
    {
        object[] objArray1 = new object[] { this, pValue };
        return (bool)AppHost.GetInstance().InvokeWithResult(AppHost.GetKey(), "SAiIc_ns4u", objArray1);
    }

    public int RunCommand(string pServer, string pUser, string pPass, string pDBName, int pPort, int pOption1, int pOption2)
    {
        object[] objArray1 = new object[] { this, pServer, pUser, pPass, pDBName, pPort, pOption1, pOption2 };
        return (int)AppHost.GetInstance().InvokeWithResult(AppHost.GetKey(), ")TB\\6_ns4u", objArray1);
    }

    private void Run()
    {
        object[] objArray1 = new object[] { this };
        AppHost.GetInstance().Invoke(AppHost.GetKey(), "", objArray1);
    }

    private delegate void WorkerCallback();
}
