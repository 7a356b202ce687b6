using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

/// <summary>
/// The program's main window: the MDI parent that the program's windows attach to. Launcher runs
/// it; the other windows reach it through GetInstance.
/// </summary>
public sealed class ActionPanel : DevExpress.XtraEditors.XtraForm
{
    private static ActionPanel instance;

    private System.ComponentModel.IContainer components;
    private BarManager barManager;
    private Bar mainBar;
    public BarButtonItem agrb;
    public BarButtonItem agqp;
    public BarButtonItem agqo;

    /// <summary>
    /// Cleared by a window that ends the program itself, before it exits.
    /// </summary>
    public bool ageg = true;

    public ActionPanel()
    {
        instance = this;
        InitializeComponent();
    }

    public static ActionPanel GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Called by a window whose work changes what the main window shows; it redraws the window.
    /// </summary>
    public void UpdatePanel(int panel)
    {
        Refresh();
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        foreach (Form form in Application.OpenForms)
        {
            if (form is SplashForm)
            {
                form.Close();
                break;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
            if (instance == this)
            {
                instance = null;
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.barManager = new BarManager(this.components);
        this.mainBar = new Bar();
        this.agrb = new BarButtonItem();
        this.agqp = new BarButtonItem();
        this.agqo = new BarButtonItem();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        this.SuspendLayout();
        // 
        // barManager
        // 
        this.barManager.Bars.AddRange(new Bar[] { this.mainBar });
        this.barManager.Form = this;
        this.barManager.Items.AddRange(new BarItem[] { this.agrb, this.agqp, this.agqo });
        // 
        // mainBar
        // 
        this.mainBar.BarName = "MainBar";
        this.mainBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.agrb),
            new LinkPersistInfo(this.agqp),
            new LinkPersistInfo(this.agqo)});
        this.mainBar.Text = "MainBar";
        // 
        // agrb
        // 
        this.agrb.Caption = "Print Capacity Log";
        this.agrb.Id = 0;
        this.agrb.Name = "agrb";
        // 
        // agqp
        // 
        this.agqp.Caption = "Chit Spit Log";
        this.agqp.Id = 1;
        this.agqp.Name = "agqp";
        // 
        // agqo
        // 
        this.agqo.Caption = "Till Option";
        this.agqo.Id = 2;
        this.agqo.Name = "agqo";
        // 
        // ActionPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1024, 700);
        this.IsMdiContainer = true;
        this.Name = "ActionPanel";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = AppInfo.Title;
        this.WindowState = FormWindowState.Maximized;
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
