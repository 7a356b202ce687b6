using System;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using Xunit;

public class SettingsNamesTests
{
    [Fact]
    public void TheLoadedReprintFlagIsTheOneSettingsForm2Saves()
    {
        bool reprint = AppSettings.ReprintEnabled;
        AppSettings.ReprintEnabled = false;
        try
        {
            // As the settings load meets the key SettingsForm2 saves the reprint flag under, set on.
            typeof(AppSettingsCache).GetMethod("ApplyEntry", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new AppSettingsCache(), new object[] { StringTable.Get(1114756675), StringTable.Get(1114680445) });
            Assert.True(AppSettings.ReprintEnabled);
        }
        finally
        {
            AppSettings.ReprintEnabled = reprint;
        }
    }

    [Fact]
    public void TheBackupWindowShowsTheServerAndDatabaseTheOtherBackupsUse()
    {
        string host = AppSettings.DatabaseHost, database = AppSettings.DatabaseName;
        // As BackgroundLogger's backup reads them.
        AppSettings.DatabaseHost = "db-host";
        AppSettings.DatabaseName = "books";
        try
        {
            using (MainForm window = new MainForm())
            {
                window.Show();
                Assert.Equal("db-host", ((TextEdit)window.Controls.Find(StringTable.Get(1114664063), true).Single()).EditValue);
                Assert.Equal("books", ((TextEdit)window.Controls.Find(StringTable.Get(1114664893), true).Single()).EditValue);
            }
        }
        finally
        {
            AppSettings.DatabaseHost = host;
            AppSettings.DatabaseName = database;
        }
    }
}
