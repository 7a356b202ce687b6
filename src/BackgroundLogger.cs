/*
 * Runs scheduled database backups on a worker thread. Each backup launches an external program and
 * writes a small log file. StartWorker starts a loop that, while AppState.CurrentMode is 0, sleeps
 * between passes. Each pass re-reads AppSettings and rebuilds the log and backup paths from the
 * current folder, database name and time. It calls RunBackup when a fixed time matches or the
 * interval counter comes round. RunBackup gathers start text, program output and end text into
 * logLines, and WriteLog then writes them out, so the two run in that order on the same thread.
 */
#region " Imports "
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
#endregion

class BackgroundLogger
{

    #region " Declare Variables "

    private Thread m_ThreadGetBatchFile;
    /// <summary>
    /// Pause between schedule passes in milliseconds, as Thread.Sleep takes it; the constructor
    /// sets 60000, one minute.
    /// </summary>
    private Int32 miSleepTime;
    private string firstBackupTime;
    private string secondBackupTime;
    private ArrayList logLines;
    private string processOutput = string.Empty;
    private string backupFolder = string.Empty;
    private string logFilePath = string.Empty;
    private string backupFilePath = string.Empty;
    private string databaseName = string.Empty;
    /// <summary>
    /// Counts schedule passes toward the interval backup and keeps its value across passes.
    /// Starting at -1 makes the first pass count as 0. With an interval of 2 the counter runs 0, 1,
    /// 2, so the first interval backup comes on the third pass. After that the counter is reset to
    /// 0 and a backup follows every second pass.
    /// </summary>
    private int intervalCounter = -1;

    #endregion

    #region " Custom Constructor "
    public BackgroundLogger()
    {
        miSleepTime = 60000;
        firstBackupTime = AppSettings.FirstBackupTime;
        secondBackupTime = AppSettings.SecondBackupTime;
        backupFolder = AppSettings.BackupFolder;
        databaseName = AppSettings.DatabaseName;
        // These paths are rebuilt at the start of every schedule pass, so RunBackup and WriteLog
        // use the current pass's values rather than these.
        logFilePath = backupFolder + StringTable.Get(1114673164) + databaseName + StringTable.Get(1114662173) + DateTime.Now.ToString(StringTable.Get(1114662144)) + StringTable.Get(1114662184);
        backupFilePath = backupFolder + StringTable.Get(1114673164) + databaseName + StringTable.Get(1114662179) + DateTime.Now.ToString(StringTable.Get(1114662144)) + StringTable.Get(1114662359);
    }
    #endregion

    #region " Custom Method "

    public void StartWorker()
    {
        m_ThreadGetBatchFile = new Thread(new ThreadStart(RunScheduleReported));
        m_ThreadGetBatchFile.Start();
    }

    /// <summary>
    /// A schedule that fails on its thread is reported, as WriteLog reports a missing folder, and
    /// ends; StopWorker's abort is not a failure.
    /// </summary>
    private void RunScheduleReported()
    {
        try
        {
            RunSchedule();
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            MessageBox.Show(ex.Message, AppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    public void StopWorker()
    {
        try
        {
            // If StartWorker was never called the field is null; that exception is swallowed like
            // any other Abort error, so StopWorker returns quietly.
            m_ThreadGetBatchFile.Abort();
        }
        catch (Exception)
        {
        }
    }

    private void WriteLog()
    {
        if (!Directory.Exists(backupFolder))
        {
            try
            {
                Directory.CreateDirectory(backupFolder);
            }
            catch
            {
                // When the folder cannot be created, the lines collected for this run are not
                // written anywhere.
                MessageBox.Show(StringTable.Get(1114662339), AppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        // Lines are written only when no file exists yet at logFilePath; an existing file is
        // neither overwritten nor appended to.
        if (!File.Exists(logFilePath))
        {
            using (StreamWriter writer = File.CreateText(logFilePath))
            {
                foreach (string line in logLines)
                {
                    writer.WriteLine(line);
                }
            }
        }
    }

    private void RunSchedule()
    {
        string processInfo = null;
        string processResult = null;

        while (true)
        {
            string currentTime = DateTime.Now.ToString(StringTable.Get(1114662313), CultureInfo.CreateSpecificCulture(StringTable.Get(1114662309)));

            databaseName = AppSettings.DatabaseName;
            backupFolder = AppSettings.BackupFolder;
            // A three-character folder value is cut to its first two characters before the
            // separator is appended, e.g. D:\ becomes D:.
            if (backupFolder.Length == 3)
            {
                backupFolder = backupFolder.Substring(0, 2);
            }

            logFilePath = backupFolder + StringTable.Get(1114673164) + databaseName + StringTable.Get(1114661457) + DateTime.Now.ToString(StringTable.Get(1114662144)) + StringTable.Get(1114662184);
            backupFilePath = backupFolder + StringTable.Get(1114673164) + databaseName + StringTable.Get(1114661443) + DateTime.Now.ToString(StringTable.Get(1114662144)) + StringTable.Get(1114662359);

            if (AppState.CurrentMode == 0)
            {
                if (AppSettings.AutoBackupEnabled)
                {
                    // This is an exact string comparison, so the stored times must use the same
                    // format and culture as currentTime. A backup fires only on a pass whose
                    // formatted time equals one of them.
                    if (AppSettings.FirstBackupEnabled && currentTime == AppSettings.FirstBackupTime)
                    {
                        RunBackup(StringTable.Get(1114661494), StringTable.Get(1114661720), ref processInfo, ref processResult);
                    }

                    if (AppSettings.SecondBackupEnabled && currentTime == AppSettings.SecondBackupTime)
                    {
                        RunBackup(StringTable.Get(1114661753), StringTable.Get(1114661735), ref processInfo, ref processResult);
                    }

                    if (AppSettings.IntervalBackupEnabled)
                    {
                        // int.Parse below runs only when the setting equals one of these four
                        // table strings; any other value skips the interval backup without
                        // parsing.
                        if (AppSettings.BackupInterval == StringTable.Get(1114675114) ||
                            AppSettings.BackupInterval == StringTable.Get(1114661688) ||
                            AppSettings.BackupInterval == StringTable.Get(1114637929) ||
                            AppSettings.BackupInterval == StringTable.Get(1114637922))
                        {
                            int interval = int.Parse(AppSettings.BackupInterval);
                            intervalCounter++;
                            if (intervalCounter == interval)
                            {
                                RunBackup(StringTable.Get(1114661681), StringTable.Get(1114661855), ref processInfo, ref processResult);
                                intervalCounter = 0;
                            }
                        }
                    }
                }

                Thread.Sleep(miSleepTime);
            }
        }
    }

    private void RunBackup(string startMessage, string endMessage, ref string processInfo, ref string processResult)
    {
        // A new list for each run, so WriteLog writes only this run's start text, program output
        // and end text.
        logLines = new ArrayList();
        logLines.Add(startMessage);

        // The password is put into a process environment variable before the program starts, so
        // the program inherits it. It is set back to empty right after the program returns.
        Environment.SetEnvironmentVariable(StringTable.Get(1114661396), AppSettings.DatabasePassword);

        string fileName = Application.StartupPath + StringTable.Get(1114661381);
        string workingPath = Application.StartupPath + StringTable.Get(1114661429);
        string arguments = StringTable.Get(1114661584) + AppSettings.DatabaseHost +
                           StringTable.Get(1114661582) + AppSettings.DatabasePort.ToString() +
                           StringTable.Get(1114661629) + AppSettings.DatabaseUser +
                           StringTable.Get(1114661601) + backupFilePath +
                           StringTable.Get(1114661564) + AppSettings.DatabasePrefix + AppSettings.DatabaseName +
                           StringTable.Get(1114674021);

        // processInfo and processResult are RunSchedule's locals passed by reference, so they
        // carry over between runs; the result is also kept in processOutput and logged.
        ValueConverter.RunProcess(fileName, workingPath, arguments, ref processInfo, ref processResult);
        processOutput = processResult;
        logLines.Add(processOutput);

        Environment.SetEnvironmentVariable(StringTable.Get(1114661396), string.Empty);

        logLines.Add(endMessage);
        WriteLog();
    }
    #endregion
}
