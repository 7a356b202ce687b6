using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

/// <summary>
/// Backs up a database of the server into the archive that TableBrowserForm's restore reads: the
/// dump tool beside the restore tool writes the database as SQL (mode 0 the structure only, mode
/// 1 structure and data, mode 2 the data only), and the dump is packed into an archive with the
/// program's archive password at the place the user picks. The run is written to the audit log.
/// </summary>
internal sealed class TransferJob
{
    /// <summary>The audit detail written with the log entry.</summary>
    public string AuditDetail = string.Empty;

    private readonly string server;
    private readonly int port;
    private readonly string database;
    private readonly int mode;

    public TransferJob(string server, int port, string database, int mode)
    {
        this.server = server ?? string.Empty;
        this.port = port;
        this.database = database ?? string.Empty;
        this.mode = mode;
    }

    /// <summary>Runs the backup; 0 when the archive was written, 1 on failure, 2 when cancelled.</summary>
    public int RunBackup()
    {
        string archivePath;
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Filter = StringTable.ains(1115015996);
            dialog.FileName = this.database;
            if (dialog.ShowDialog() != DialogResult.OK || dialog.FileName.Trim().Length == 0)
            {
                return 2;
            }
            archivePath = dialog.FileName;
        }

        string dumpPath = Path.Combine(Path.GetTempPath(), this.database + ".sql");
        string toolPath = Path.Combine(Path.GetDirectoryName(Application.StartupPath + StringTable.ains(1114661381)), "pg_dump.exe");
        string arguments = StringTable.ains(1114661584) + this.server
                         + StringTable.ains(1114661582) + this.port.ToString()
                         + StringTable.ains(1114661629) + AppSettings.DbUser
                         + " -d \"" + this.database.Replace("\"", string.Empty) + "\""
                         + " -f \"" + dumpPath + "\""
                         + (this.mode == 0 ? " --schema-only" : this.mode == 2 ? " --data-only" : string.Empty);
        string output = null;
        string errors = null;

        int result = 1;
        try
        {
            // The password reaches the tool through the environment only while it runs.
            Environment.SetEnvironmentVariable(StringTable.ains(1114661396), AppSettings.DbPassword);
            ValueConverter.RunProcess(toolPath, Application.StartupPath + StringTable.ains(1114827595), arguments, ref output, ref errors);
            Environment.SetEnvironmentVariable(StringTable.ains(1114661396), string.Empty);

            if (File.Exists(dumpPath) && new FileInfo(dumpPath).Length > 0)
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.Password = AppSettings.BackupArchivePassword;
                    zip.AddFile(dumpPath, string.Empty);
                    zip.Save(archivePath);
                }
                result = 0;
            }
        }
        catch (Exception ex)
        {
            errors = ex.Message;
        }
        finally
        {
            Environment.SetEnvironmentVariable(StringTable.ains(1114661396), string.Empty);
            if (File.Exists(dumpPath))
            {
                File.Delete(dumpPath);
            }
        }

        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.DatabaseMaintenance, string.Empty, this.database, NoOpHelper.AuditSource.Backoffice, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.AuditDetail);
        if (result != 0)
        {
            ErrorReporter.Show(archivePath, errors);
        }
        else
        {
            MessageBox.Show(archivePath, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        return result;
    }
}
