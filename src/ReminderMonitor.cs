/*
 * Polls the database on a background thread for exchange transaction totals and, when a positive
 * total is found and a configured flag is off, opens a reminder window on the owner form's UI
 * thread. The constructor opens a dedicated connection and reads the polling interval. Start
 * creates and runs the worker thread, and Stop aborts it and closes the connection. The worker
 * thread never creates UI itself; it marshals through the owner's Invoke.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal sealed class ReminderMonitor
{
    /// <summary>
    /// Opened once in the constructor and shared by the exchange query and every reminder form.
    /// </summary>
    private DatabaseConnection connection;
    private QueryRunner queryRunner;
    private Thread thread;
    /// <summary>
    /// Milliseconds passed to Thread.Sleep between polls.
    /// </summary>
    private int interval;

    private delegate void ShowWindowHandler();
    private ShowWindowHandler showHandler;
    private ReminderForm reminderForm;

    /// <summary>
    /// Form whose UI thread creates the reminder and which becomes the reminder's owner.
    /// </summary>
    private System.Windows.Forms.Form owner;

    public ReminderMonitor(System.Windows.Forms.Form ad)
    {
        this.connection = new DatabaseConnection();
        this.connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        this.connection.Open3(true);
        this.queryRunner = new QueryRunner(this.connection);

        this.owner = ad;
        this.showHandler = new ShowWindowHandler(this.ShowReminder);
        this.interval = AppSettings.ReminderInterval;
    }

    #region Thread made popup
    public void Start()
    {
        this.thread = new Thread(new ThreadStart(this.MonitorLoop));
        this.thread.Start();
    }

    /// <summary>
    /// Any exception from aborting or closing is swallowed, so Stop never throws.
    /// </summary>
    public void Stop()
    {
        try
        {
            this.thread.Abort();
            this.connection.Close5(false);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Runs until the thread is aborted. The total is queried only when both exchange settings are
    /// on and is zero otherwise. Exceptions in a pass are swallowed, so the loop still sleeps and
    /// tries again.
    /// </summary>
    private void MonitorLoop()
    {
        decimal total;

        total = 0;

        while (true)
        {
            try
            {
                if (AppSettings.CheckExchange)
                {
                    if (AppSettings.AutoCheckExchange)
                    {
                        total = this.GetExchangeTotal();
                    }
                    else
                    {
                        total = 0;
                    }
                }
                else
                {
                    total = 0;
                }

                if (total > 0)
                {
                    if (!ValueConverter.ToBoolean(StringTable.GetString(1114974544)))
                    {
                        // On this worker thread InvokeRequired is true, so the reminder is built
                        // on the form's own thread.
                        if (this.owner.InvokeRequired)
                        {
                            this.owner.Invoke(new ShowWindowHandler(this.ShowReminderFromThread));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            Thread.Sleep(this.interval);
        }
    }

    /// <summary>
    /// A positive return from ExecuteQuery yields 0. Otherwise, each row overwrites the total, so
    /// three rows of 5, 8 and 2 give 2.
    /// </summary>
    private decimal GetExchangeTotal()
    {
        string sql = string.Empty;
        decimal total;

        total = 0;

        DateTime today = DateTime.Today;
        DataTable table;
        DateTime monthStart, monthEnd;

        AppSettingsCache.GetMonthRange(today, out monthStart, out monthEnd);

        sql = "  ";
        sql += " select ";
        sql += " abr,";
        sql += " acd";
        sql += " from PosTransExchange ";
        sql += " where STORE_GUID = @StoreGuid";
        sql += " and POS_GUID = @StoreGuid";
        sql += " and TRNDATE <= @aru";
        sql += " and TRNDATE < @arr";
        sql += " and TRNSTATUS = 1";

        this.queryRunner = new QueryRunner(this.connection);
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter("@StoreGuid", AppSettings.StoreGuid.ToString());
        this.queryRunner.AddParameter("@arv", monthStart);
        this.queryRunner.AddParameter("@ars", today);

        table = null;

        if (this.queryRunner.ExecuteQuery("vafb", ref table, true) > 0)
        {
            return total;
        }

        foreach (DataRow row in table.Rows)
        {
            total = ValueConverter.ToDecimal(row["TRNEXCHANGETOTAL"]);
        }

        return total;
    }
    #endregion

    private void ShowReminderFromThread()
    {
        ShowReminder();
    }

    /// <summary>
    /// Each call replaces the stored form with a new one that uses the monitor's connection.
    /// </summary>
    private void ShowReminder()
    {
        this.reminderForm = new ReminderForm(this.connection);
        this.reminderForm.Owner = this.owner;
        this.reminderForm.Show();
    }
}
