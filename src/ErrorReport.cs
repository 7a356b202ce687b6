using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The report of an unhandled error (ThreadExceptionHandler): the message is added to the error
/// log beside the program and shown; OK ends the program, Cancel keeps it running.
/// </summary>
public sealed class ErrorReport : ValueDialogBase
{
    private MemoEdit txtMessage;

    /// <summary>The text of the error.</summary>
    public string sPesan = string.Empty;

    public ErrorReport()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.txtMessage = new MemoEdit();
        this.SuspendLayout();
        this.txtMessage.Name = "txtMessage";
        this.txtMessage.Properties.ReadOnly = true;
        this.AddRow("Error", this.txtMessage);
        this.txtMessage.Size = new System.Drawing.Size(230, 120);
        this.ClientSize = new System.Drawing.Size(362, 200);
        this.Name = "ErrorReport";
        this.Text = AppInfo.Title;
        this.ResumeLayout(false);
    }

    /// <summary>Logs and shows the message; the user's answer comes back as a DialogResult number.</summary>
    public int WriteMessage()
    {
        try
        {
            File.AppendAllText(Path.Combine(Application.StartupPath, "error.log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + this.sPesan + Environment.NewLine);
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
        this.txtMessage.Text = this.sPesan;
        return (int)this.ShowDialog();
    }
}
