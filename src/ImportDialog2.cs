/*
 * Configures an input dialog on a DevExpress form. Address, port, selection and worker state live
 * in fields, and almost all behaviour runs elsewhere. Apart from the constructor and three field
 * accessors, every method packs this plus its own arguments into an object array. It passes that
 * array, with AppHost.GetContext and a fixed string key, to InvokeAction or InvokeFunction on
 * AppHost.GetRuntime, and casts any result back. The constructor must run InitializeComponent
 * before touching textEdit1. The event handlers, worker methods and Dispose reach their logic only
 * through that runtime call.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

public sealed class ImportDialog2 : DevExpress.XtraEditors.XtraForm
{
    private int retryCount;
    private bool connected;
    private DatabaseConnection connection;
    private QueryRunner queryRunner;
    private bool running;
    private Thread workerThread;
    private int tickCount;
    private bool closing;
    private WorkerCallback workerCallback;
    private IContainer components;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SpinEdit spinEdit1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.TextEdit textEdit1;
    private DevExpress.XtraEditors.TextEdit textEdit2;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
    /// <summary>
    /// Both defaults are replaced by the constructor arguments, so they only matter to code that
    /// runs inside InitializeComponent, before the assignments below.
    /// </summary>
    private string address = StringTable.Get(1114823017);
    private int port = 5444;
    private string statusText = string.Empty;
    /// <summary>
    /// -1 and the empty string are what GetSelectedIndex and GetSelectedText return until these
    /// fields are assigned.
    /// </summary>
    private int selectedIndex = -1;
    private string selectedText = string.Empty;

    public ImportDialog2(string Address, int Port)
    {
        // textEdit1 is dereferenced a few lines down, so it must be non-null once
        // InitializeComponent returns, or the constructor throws NullReferenceException.
        this.InitializeComponent();
        this.retryCount = 0;
        this.address = Address;
        this.port = Port;
        this.connected = false;
        // Storing the delegate once keeps a single WorkerCallback instance bound to
        // OnWorkerCompleted for the life of the dialog.
        this.workerCallback = new WorkerCallback(this.OnWorkerCompleted);
        // The regex mask pattern comes from StringTable, and MaxLength then caps the typed text at
        // 20 characters.
        this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.textEdit1.Properties.Mask.EditMask = StringTable.Get(1114825811);
        this.textEdit1.Properties.MaxLength = 20;
    }

    public int GetSelectedIndex() => this.selectedIndex;

    public string GetSelectedText() => this.selectedText;

    public void SetRunning(bool value) => this.running = value;

    public DatabaseConnection GetHost()
    {
        object[] objArray = new object[1]
        {
    (object) this
        };
        // The cast to DatabaseConnection lets a null result through but throws
        // InvalidCastException if the runtime returns another type.
        return (DatabaseConnection)AppHost.GetRuntime().InvokeFunction(AppHost.GetContext(), "d_Ni?_ns6u", objArray);
    }

    private int GetStatus()
    {
        object[] objArray = new object[1]{ (object) this };
        // Casting to int unboxes the returned object, so a null result throws
        // NullReferenceException and a boxed value of any other type throws InvalidCastException.
        return (int)AppHost.GetRuntime().InvokeFunction(AppHost.GetContext(), "MSR3L_ns6p", objArray);
    }

    private void ConnectButton_Click(object sender, EventArgs e)
    {
        // sender and e are passed as the same objects the button raised, so the runtime side sees
        // the real event source.
        object[] objArray = new object[3]{ (object) this, sender, (object) e };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "Y/&#p_ns6u", objArray);
    }

    private int GetProgress()
    {
        object[] objArray = new object[1]{ (object) this };
        return (int)AppHost.GetRuntime().InvokeFunction(AppHost.GetContext(), "\\%ou$_ns6q", objArray);
    }

    private void OnWorkerCompleted()
    {
        object[] objArray = new object[1]{ (object) this };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "Ktt[G_ns7\"", objArray);
    }

    private void StartWorker()
    {
        object[] objArray = new object[1]{ (object) this };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), ".)<g?_ns7$", objArray);
    }

    public int GetMaxLength()
    {
        object[] objArray = new object[1]{ (object) this };
        return (int)AppHost.GetRuntime().InvokeFunction(AppHost.GetContext(), "V81'g_ns6t", objArray);
    }

    private void ConnectCompleted(object sender, EventArgs e)
    {
        object[] objArray = new object[3]{ (object) this, sender, (object) e };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "EPTQ3_ns7!", objArray);
    }

    private void ShowMessage(string ddd)
    {
        object[] objArray = new object[2]{ (object) this, (object) ddd };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "A\\c:'_ns5b", objArray);
    }

    private int ParseNumber(string ddd)
    {
        object[] objArray = new object[2]{ (object) this, (object) ddd };
        return (int)AppHost.GetRuntime().InvokeFunction(AppHost.GetContext(), "9#/Ea_ns5d", objArray);
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        object[] objArray = new object[3]{ (object) this, sender, (object) e };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "4i#%T_ns7!", objArray);
    }

    private void ImportDialog2_FormClosing(object sender, FormClosingEventArgs e)
    {
        object[] objArray = new object[3]{ (object) this, sender, (object) e };
        // FormClosingEventArgs is a class, so setting e.Cancel on the runtime side acts on the
        // same object the form checks after this handler returns.
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "OherS_ns5f", objArray);
    }

    protected override void Dispose(bool disposing)
    {
        // The disposing flag is boxed into the array so the runtime receives whether managed
        // resources are being released.
        object[] objArray = new object[2]
        {
    (object) this,
    (object) disposing
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "Dns?1_ns6t", objArray);
    }

    private void InitializeComponent()
    {
        object[] objArray = new object[1]{ (object) this };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "^;._+_ns5U", objArray);
    }

    private void ApplyLayout()
    {
        object[] objArray = new object[1]{ (object) this };
        AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "VSL0h_ns5b", objArray);
    }

    /// <summary>
    /// A parameterless void delegate, instantiated in workerCallback and bound to
    /// OnWorkerCompleted.
    /// </summary>
    private delegate void WorkerCallback();
}
