/*
 * Every member of this form, including InitializeComponent and Dispose, packs the instance and its
 * arguments into an object array. It passes that array to AppHost.GetRuntime().InvokeAction along
 * with AppHost.GetModule() and an empty string. The form's layout and behaviour therefore come
 * from that call.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class TracedForm : DevExpress.XtraEditors.XtraForm
{
    private IContainer components;

    private SimpleButton closeButton;

    private LabelControl labelTitle;

    private LabelControl labelVersion;

    private LabelControl labelInfo;

    private SimpleButton infoButton;

    private LabelControl labelNote;

    private SimpleButton hiddenButton;

    /// <summary>
    /// InitializeComponent must assign hiddenButton through the runtime call, or the next line
    /// throws NullReferenceException; the button starts hidden.
    /// </summary>
    public TracedForm()
    {
        this.InitializeComponent();
        this.hiddenButton.Visible = false;
    }


    /// <summary>
    /// Sends only the form, unlike the event handlers, which also send sender and event arguments.
    /// </summary>
    private void RefreshInfo()
    {
        object[] pbo = new object[1]
        {
            this
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }


    private void Form_Load(object sender, EventArgs e)
    {
        object[] pbo = new object[3]
        {
            this,
            sender,
            e
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }


    private void CloseButton_Click(object sender, EventArgs e)
    {
        object[] pbo = new object[3]
        {
            this,
            sender,
            e
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }


    /// <summary>
    /// Key events go through the same call, with the KeyEventArgs in the third slot.
    /// </summary>
    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
        object[] pbo = new object[3]
        {
            this,
            sender,
            e
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }


    private void InfoButton_Click(object sender, EventArgs e)
    {
        object[] pbo = new object[3]
        {
            this,
            sender,
            e
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }


    private void HiddenButton_Click(object sender, EventArgs e)
    {
        object[] pbo = new object[3]
        {
            this,
            sender,
            e
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }

    /// <summary>
    /// Sends a two-element array holding the form and the disposing flag, in that order.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        object[] pbo = new object[2]
        {
            this,
            disposing
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }


    private void InitializeComponent()
    {
        object[] pbo = new object[1]
        {
            this
        };
        AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "", pbo);
    }
}
