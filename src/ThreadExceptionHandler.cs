using System;
using System.Threading;
using System.Windows.Forms;

internal sealed class ThreadExceptionHandler
{
    #region "Unhandled Error"
    public void OnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        try
        {
            // Only the OK result from the report dialog ends the application; any other result
            // lets the UI keep running after the error.
            if (ErrorHandler(e.Exception) == (int)DialogResult.OK)
            {
                Application.Exit();
            }
        }
        catch
        {
            // If reporting itself throws, a fixed message is shown and the application always
            // exits, even if that message box fails.
            try
            {
                MessageBox.Show("Fatal Windows Forms Error",
                    "Fatal Windows Forms Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Application.Exit();
            }
        }
    }

    private int ErrorHandler(Exception ex)
    {
        // The separators are the literal text " / n", not line breaks.
        string sPesan = "Exception       " + ex.Message + "  / n" +
                        "StackTrace Type " + ex.GetType().ToString() + "  / n" +
                        "StackTrace      " + ex.StackTrace;

        ErrorReport oError = new ErrorReport();
        oError.sPesan = sPesan;
        return oError.WriteMessage();
    }
    #endregion
}
