using System;
using System.Windows.Forms;

/// <summary>
/// Draws attention to a hint label on a form: once started, the label blinks every half second
/// until Close, which leaves it shown.
/// </summary>
internal sealed class DataSession
{
    private readonly Control label;
    private Timer timer;

    public DataSession(Control label)
    {
        this.label = label;
    }

    public void Begin()
    {
        Close();
        timer = new Timer();
        timer.Interval = 500;
        timer.Tick += OnTick;
        timer.Start();
    }

    public void Close()
    {
        if (timer != null)
        {
            timer.Stop();
            timer.Dispose();
            timer = null;
        }
        label.Visible = true;
    }

    private void OnTick(object sender, EventArgs e)
    {
        if (label.IsDisposed)
        {
            Close();
            return;
        }
        label.Visible = !label.Visible;
    }
}
