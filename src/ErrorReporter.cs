using System.Windows.Forms;

/// <summary>
/// Shows an error to the user: the message, and under it the error's detail when there is one.
/// </summary>
internal static class ErrorReporter
{
    public static void Show(string message, string detail)
    {
        string text = string.IsNullOrEmpty(detail) ? message : message + "\r\n\r\n" + detail;
        MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static void Report(string message, string detail) { Show(message, detail); }
    public static void ShowError(string message, string detail) { Show(message, detail); }
}
