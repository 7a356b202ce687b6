/*
 * Prints one document through ReportEngine. It starts the engine from the connection settings,
 * loads a report template chosen by the configured format, and opens a totals data source and a
 * detail data source, both filtered by the document ID. It then sets the company header, note and
 * fee-period variables, prints, and releases the engine. The total and code read from the first
 * data source feed the fee-period text.
 */
using System;
using System.IO;
using System.Windows.Forms;

internal sealed class ReportExporter2
{
    public ReportExporter2()
    {
    }

    public void Export(string documentID)
    {
        ReportEngine.Initialize(AppSettings.ServerName, AppSettings.ServerPort, AppSettings.UserName, AppSettings.DataFolder + AppSettings.DatabaseName, AppSettings.UserPassword);
        // A nonzero error code after Initialize stops the export without any message.
        if (ReportEngine.GetErrorCode() != 0)
        {
            return;
        }

        string lStrReportFile = string.Empty;
        // Three formats map to template files under the startup folder; any other format leaves
        // the path empty, File.Exists returns false, and the error message below is shown.
        if (AppSettings.ReportFormat.Equals(StringTable.GetString(1114853605)))
        {
            lStrReportFile = Application.StartupPath + StringTable.GetString(1114858435);
        }
        else if (AppSettings.ReportFormat.Equals(StringTable.GetString(1114853631)))
        {
            lStrReportFile = Application.StartupPath + StringTable.GetString(1114858388);
        }
        else if (AppSettings.ReportFormat.Equals(StringTable.GetString(1114853515)))
        {
            lStrReportFile = Application.StartupPath + StringTable.GetString(1114858405);
        }

        if (!File.Exists(lStrReportFile))
        {
            MessageBox.Show(StringTable.GetString(1114859109), AppInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        ReportEngine.LoadReport(lStrReportFile);
        ReportEngine.SetPrinter(AppSettings.PrinterName);

        // Totals of the document
        ReportEngine.SelectDataSource(StringTable.GetString(1115076070));
        ReportEngine.SetParameter(StringTable.GetString(1114743482), documentID);
        ReportEngine.OpenDataSource(StringTable.GetString(1114859000), true);
        // Convert.ToDecimal turns a null field value into 0; the total and the code are captured
        // here, while the totals source is open, for the fee text built later.
        decimal lDecTotal = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.GetString(1114858985)));
        string lStrCode = ReportEngine.GetFieldText(StringTable.GetString(1114735476));

        // Detail rows
        ReportEngine.SelectDataSource(StringTable.GetString(1114858904));
        ReportEngine.SetParameter(StringTable.GetString(1114743482), documentID);
        // The detail source gets the same document ID parameter, set after it is selected, as the
        // totals source.
        ReportEngine.OpenDataSource(StringTable.GetString(1114858117), false);

        // Company header
        if (AppSettings.UseCustomTitle)
        {
            // Every header value passes through EscapeQuotes before it is set as a report
            // variable.
            ReportEngine.SetVariable(StringTable.GetString(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.CustomTitle));
        }
        else
        {
            ReportEngine.SetVariable(StringTable.GetString(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114687412))));
        }

        // The custom header sets the second line to an empty string rather than leaving it as it
        // was, and it supplies five lines in all.
        if (AppSettings.UseCustomHeader)
        {
            ReportEngine.SetVariable(StringTable.GetString(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeaderLine1));
            ReportEngine.SetVariable(StringTable.GetString(1114686571), string.Empty);
            ReportEngine.SetVariable(StringTable.GetString(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeaderLine2));
            ReportEngine.SetVariable(StringTable.GetString(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeaderLine3));
            ReportEngine.SetVariable(StringTable.GetString(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeaderLine4));
            ReportEngine.SetVariable(StringTable.GetString(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeaderLine5));
        }
        else
        {
            ReportEngine.SetVariable(StringTable.GetString(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114686585))));
            ReportEngine.SetVariable(StringTable.GetString(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114686489))));
            ReportEngine.SetVariable(StringTable.GetString(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114686475))));
            ReportEngine.SetVariable(StringTable.GetString(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114686522))));
            ReportEngine.SetVariable(StringTable.GetString(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114755646))));
            ReportEngine.SetVariable(StringTable.GetString(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114755630))));
        }
        ReportEngine.SetVariable(StringTable.GetString(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114686499))));
        ReportEngine.SetVariable(StringTable.GetString(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114686668))));

        // Fee period note
        string lStrPeriodText = string.Empty;
        // With FeeCalculator.Mode at 0 the period text stays empty, and that empty text is still
        // passed to its variable below.
        if (FeeCalculator.Mode != 0)
        {
            // The current time is passed in together with the total and code read from the totals
            // source.
            DateTime lDtNow = DateTime.Now;
            FeeCalculator lCalculator = new FeeCalculator();
            lStrPeriodText = lCalculator.BuildPeriodText(lDtNow, lDecTotal, lStrCode);
        }

        ReportEngine.SetVariable(StringTable.GetString(1114858159), AppSettingsCache.EscapeQuotes(AppSettings.ReportNote));
        ReportEngine.SetVariable(StringTable.GetString(1114858334), AppSettingsCache.EscapeQuotes(lStrPeriodText));
        ReportEngine.SetOption(StringTable.GetString(1114858356), StringTable.GetString(1114858453), false);
        // Print runs only after all data sources and variables are in place; Close and Release
        // then end the engine session.
        ReportEngine.Print(false);
        ReportEngine.Close();
        ReportEngine.Release();
    }
}
