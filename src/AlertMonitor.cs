/*
 * Runs a background loop that periodically checks a database query and, when it reports an expiry,
 * shows one reminder window owned by the parent form. The constructor opens a single connection
 * shared by the query runner and any reminder window. Start launches the loop; Stop ends the
 * thread and closes the connection. Each cycle checks only when two settings flags are set, then
 * marshals the reminder onto the form's thread through Invoke.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

internal sealed class AlertMonitor
{
    private DatabaseConnection _oConnection;
    private QueryRunner _oQueryRunner;

    private Thread _oBackgroundProcessThread;
    /// <summary>
    /// Milliseconds slept between cycles, read once at construction.
    /// </summary>
    private int _iCycleDelay;

    private RefreshCallback _oHandler;
    private ReminderWindow _oReminderWindow;
    private Form _oParentForm;

    public AlertMonitor(Form oParentForm)
    {
        _oConnection = new DatabaseConnection();
        _oConnection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        _oConnection.Open3(true);

        _oQueryRunner = new QueryRunner(_oConnection);

        _oParentForm = oParentForm;
        _oHandler = new RefreshCallback(ShowReminder);
        _iCycleDelay = AppSettings.AlertCheckInterval;
    }

    public void Start()
    {
        _oBackgroundProcessThread = new Thread(new ThreadStart(StartProcessesThread));
        _oBackgroundProcessThread.Start();
    }

    public void Stop()
    {
        try
        {
            // An exception from either call is discarded, and Close5 runs only if Abort returns.
            _oBackgroundProcessThread.Abort();
            _oConnection.Close5(false);
        }
        catch (Exception)
        {
        }
    }

    private void StartProcessesThread()
    {
        Boolean bCheckSucceed = false;
        while (true)
        {
            try
            {
                if (AppSettings.ApplyChangeDalamodAccess)
                {
                    if (AppSettings.MustChangeDalamod)
                    {
                        bCheckSucceed = CheckChangeDalamodBackground();
                    }
                    else
                    {
                        bCheckSucceed = false;
                    }
                }
                else
                {
                    bCheckSucceed = false;
                }

                // Invoke blocks this loop until ShowReminderInvoked finishes on the form's thread.
                if (bCheckSucceed == true && !ValueConverter.IsBlank(StringTable.Get(1114976964)) && _oParentForm.InvokeRequired)
                {
                    _oParentForm.Invoke(new RefreshCallback(ShowReminderInvoked));
                }
            }
            catch (Exception)
            {
            }

            // Exceptions within a cycle are swallowed, so the loop sleeps after every cycle,
            // including failed ones.
            Thread.Sleep(_iCycleDelay);
        }
    }

    private Boolean CheckChangeDalamodBackground()
    {
        Boolean bRet;            string SQLText = string.Empty;
        bRet = false;
        SQLText = StringTable.Get(1114977003);

        _oQueryRunner = new QueryRunner(_oConnection);
        _oQueryRunner.FixParameters(SQLText);

        DataTable oDataTable = null;
        // A result above zero means false, and the table is not read.
        if (_oQueryRunner.ExecuteSQL(StringTable.Get(1114678444), ref oDataTable, true) > 0)
        {
            return bRet;
        }

        // True at the first row whose second value is at or below the expiry value, for example 95
        // against 100. No rows or no match gives false.
        foreach (DataRow oRow in oDataTable.Rows)
        {
            decimal dtExpireDate = ValueConverter.ToDecimal(oRow[StringTable.Get(1114772240)]);
            if (ValueConverter.ToDecimal(oRow[StringTable.Get(1114796810)]) <= dtExpireDate)
            {
                bRet = true;
                return bRet;
            }
        }

        return bRet;
    }

    private void ShowReminder()
    {
        // Keeps at most one reminder open; a new one appears only after the previous window is
        // disposed.
        if (_oReminderWindow != null && !_oReminderWindow.IsDisposed)
        {
            return;
        }

        _oReminderWindow = new ReminderWindow(_oConnection);
        _oReminderWindow.Owner = _oParentForm;
        _oReminderWindow.Show();
    }

    private void ShowReminderInvoked()
    {
        ShowReminder();
    }

    private delegate void RefreshCallback();
}
