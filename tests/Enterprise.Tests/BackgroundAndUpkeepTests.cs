using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class BackgroundAndUpkeepTests : IDisposable
{
    private readonly string[] databases = { AppSettings.GetConfigDatabasePath(), AppSettings.GetReportDatabasePath() };
    private readonly Dictionary<string, byte[]> kept = new Dictionary<string, byte[]>();

    public BackgroundAndUpkeepTests()
    {
        foreach (string path in databases.Where(File.Exists)) kept[path] = File.ReadAllBytes(path);
    }

    public void Dispose()
    {
        ConfigValues.Session = null;
        SQLiteConnection.ClearAllPools();
        foreach (string path in databases)
        {
            File.Delete(path);
            if (kept.ContainsKey(path)) File.WriteAllBytes(path, kept[path]);
        }
    }

    /// <summary>
    /// Runs the action, then waits for the count of windows, while a timer answers each modal
    /// window the program shows (on whichever thread shows it); returns their texts.
    /// </summary>
    private static List<string> Answering(Action action, int count)
    {
        List<string> shown = new List<string>();
        HashSet<Form> answered = new HashSet<Form>();
        using (Timer answerer = new Timer { Interval = 50 })
        {
            answerer.Tick += (sender, e) =>
            {
                Form box = ModalForms().LastOrDefault(open => !(open is HT1000RESLib.ProgressForm2));
                if (box != null && answered.Add(box))
                {
                    shown.Add(box is HT1000RESLib.ShowString ? ((HT1000RESLib.ShowString)box).vhtx : box.Text);
                    box.BeginInvoke(new Action(() => box.DialogResult = DialogResult.OK));
                }
            };
            answerer.Start();
            action();
            // The answered windows must also be gone, so that no later test meets one of them.
            for (DateTime end = DateTime.Now.AddSeconds(10); (shown.Count < count || ModalForms().Length > 0) && DateTime.Now < end; Application.DoEvents()) System.Threading.Thread.Sleep(20);
        }
        return shown;
    }

    /// <summary>
    /// The modal windows open now; the logger shows its report on its own thread, which may change
    /// the list while it is read, so a read that meets a change is made again.
    /// </summary>
    internal static Form[] ModalForms()
    {
        while (true)
        {
            try
            {
                return Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToArray();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    private static int StoredVersion(string path)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
        {
            connection.Open();
            return Convert.ToInt32(new SQLiteCommand("select NilaiInt2 from Config where NamaConfignya='DbVersion'", connection).ExecuteScalar());
        }
    }

    private static void MakeDatabase(string path, int version)
    {
        File.Delete(path);
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
        {
            connection.Open();
            SQLiteCommand command = new SQLiteCommand("create table Config (FormulirId, NamaConfignya, NilaiStr, NilaiInt1, NilaiInt2, NilaiDbl1, NilaiDbl2, NilaiDat1, NilaiDat2);" +
                "insert into Config (FormulirId, NamaConfignya, NilaiInt2) values ('NOVALIDASI', 'DbVersion', @version)", connection);
            command.Parameters.AddWithValue("@version", version);
            command.ExecuteNonQuery();
        }
    }

    [Fact]
    public void SettingsMenuPatchesTheLocalConfigDatabaseThatIsOneVersionBehind()
    {
        MakeDatabase(AppSettings.GetConfigDatabasePath(), 14);
        MakeDatabase(AppSettings.GetReportDatabasePath(), 27);
        using (ActionPanel main = new ActionPanel())
        {
            main.Show();
            ToolStripMenuItem settings = (ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Settings");
            List<string> shown = Answering(() => settings.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "DatabasePatcher").PerformClick(), 1);

            // The patch's summary is the one window shown: the config step ran without error.
            Assert.Contains("Error patch: 0 ", Assert.Single(shown));
        }
        SQLiteConnection.ClearAllPools();
        Assert.Equal(15, StoredVersion(AppSettings.GetConfigDatabasePath()));
        Assert.Equal(27, StoredVersion(AppSettings.GetReportDatabasePath()));
    }

    [Fact]
    public void MainWindowWithASessionReportsTheMonitorsItCannotConnectAndGoesOn()
    {
        ConfigValues.Session = new DatabaseConnection();
        using (ActionPanel main = new ActionPanel())
        {
            // The session's connection settings are hidden here, so each monitor's connection
            // fails and is reported; the logger starts, and its schedule, whose time format is
            // hidden, fails on its thread and is reported.
            List<string> shown = Answering(() => { main.Show(); Application.DoEvents(); }, 3);
            Assert.Equal(3, shown.Count);
            Assert.True(main.Visible);
        }
    }

    [Fact]
    public void CampaignPollerIgnoresAnAnswerWithoutTheDisplayTable()
    {
        // Valid JSON whose data set lacks the display table: the poller must return quietly
        // instead of throwing (on its worker thread that would end the process).
        DataRefresher refresher = new DataRefresher(null);
        typeof(DataRefresher).GetField("strDataPVA", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .SetValue(refresher, "{\"OtherTable\":[{\"Campaign_code\":\"A\"}]}");
        System.Reflection.MethodInfo show = typeof(DataRefresher).GetMethod("showPVA", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        show.Invoke(refresher, null);
    }

    [Fact]
    public void ConfigPatchStepEightInsertsItsTwoForms()
    {
        string path = Path.Combine(Path.GetTempPath(), "cfg8_" + Guid.NewGuid().ToString("N") + ".db");
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                new SQLiteCommand("create table Config (FormulirId, NamaConfignya, NilaiStr, NilaiInt1, NilaiInt2, NilaiDbl1, NilaiDbl2, NilaiDat1, NilaiDat2);" +
                    "insert into Config (FormulirId, NamaConfignya, NilaiInt2) values ('NOVALIDASI', 'DbVersion', 7);" +
                    "create table Formulir (FormulirId, FormKode, FormKodeRep10, FormName, FormType, FormActive, FormHead, FormRep, FormWarnaBG, FormWarnaHD, FormWarnaTX, FormWarnaBR, FormPara1, FormPara2);", connection).ExecuteNonQuery();

                DatabasePatcher patcher = new DatabasePatcher();
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(DatabasePatcher).GetField("config", flags).SetValue(patcher, connection);
                typeof(DatabasePatcher).GetField("errList", flags).SetValue(patcher, new System.Collections.ArrayList());

                Assert.Equal(0, patcher.CFG_UpdateTo_8());
                Assert.Equal(2L, Convert.ToInt64(new SQLiteCommand("select count(*) from Formulir", connection).ExecuteScalar()));
                Assert.Equal(8, Convert.ToInt32(new SQLiteCommand("select NilaiInt2 from Config where NamaConfignya='DbVersion'", connection).ExecuteScalar()));
            }
        }
        finally
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(path);
        }
    }
}
