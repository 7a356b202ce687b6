/*
 * Prints a report through the static ReportEngine. PrintReport connects with database settings
 * from AppSettings and picks a report file under the startup folder by database type. It then
 * builds the query text from string-table fragments, adding filter clauses only for non-empty
 * filters, and binds dates, unit code and filters to match. Next it reads summary fields to derive
 * pendapatan_lain and sets header, address and period text. Finally it sends the output and closes
 * the engine. Every step depends on the engine state left by the previous call, so the order of
 * calls matters.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

internal sealed class ReportPrinter2
{
    public ReportPrinter2()
    {
    }

    public void PrintReport(DateTime startDate , DateTime endDate , string unitCode , string firstFilter , string secondFilter , string reportType)
    {
        ReportEngine.Run(AppSettings.DbServer, AppSettings.DbPort, AppSettings.DbUser, AppSettings.DataFolder + AppSettings.DbName, AppSettings.DbPassword);
        // A nonzero result here means the connection step did not succeed, and the method returns
        // without a message.
        if (ReportEngine.Run() != 0) return;

        string sql;

        string reportPath = string.Empty;

        // If DatabaseType matches none of the three keys, reportPath stays empty, File.Exists
        // returns false and the error box below is shown.
        if (AppSettings.DatabaseType.Equals(StringTable.Get(1114853605)))
        {
            reportPath = Application.StartupPath + StringTable.Get(1114861095);
        }
        else if (AppSettings.DatabaseType.Equals(StringTable.Get(1114853631)))
        {
            reportPath = Application.StartupPath + StringTable.Get(1114861296);
        }
        else if (AppSettings.DatabaseType.Equals(StringTable.Get(1114853515)))
        {
            reportPath = Application.StartupPath + StringTable.Get(1114861193);
        }

        if (!File.Exists(reportPath))
        {
            MessageBox.Show(StringTable.Get(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        ReportEngine.Run(reportPath);
        ReportEngine.SetPrinter(AppSettings.PrinterName);
        sql = StringTable.Get(1115075499);
        sql += StringTable.Get(1115074886);

        // Filter clauses are added only for non-empty filters. The parameters bound later follow
        // the same tests, so clauses and bindings stay in step.
        if (!firstFilter.Equals(string.Empty))
        {
            sql += StringTable.Get(1115078380);
        }

        if (!secondFilter.Equals(string.Empty))
        {
            sql += StringTable.Get(1115078286);
        }

        // reportType selects at most one extra fragment; any other value adds nothing here.
        if (reportType.Equals(StringTable.Get(1114861899)))
        {
            sql += StringTable.Get(1115078309);
        }
        else if (reportType.Equals(StringTable.Get(1114643557)))
        {
            sql += StringTable.Get(1115078521);
        }
        else if (reportType.Equals(StringTable.Get(1115078428)))
        {
            sql += StringTable.Get(1115078406);
        }

        // The SQL has a second part that repeats the same conditional filter clauses, so both
        // parts filter alike.
        sql += StringTable.Get(1114683342);
        sql += StringTable.Get(1115078611);

        if (!firstFilter.Equals(string.Empty))
        {
            sql += StringTable.Get(1115078380);
        }

        if (!secondFilter.Equals(string.Empty))
        {
            sql += StringTable.Get(1115078286);
        }

        sql += StringTable.Get(1115077775);

        // Each date is split into year, month, day, hour, minute and second, because the engine's
        // date parameters take the parts separately.
        int tgl_mulai_year = startDate.Year;
        int tgl_mulai_month = startDate.Month;
        int tgl_mulai_day = startDate.Day;
        int tgl_mulai_hour = startDate.Hour;
        int tgl_mulai_minute = startDate.Minute;
        int tgl_mulai_second = startDate.Second;

        int tgl_selesai_year = endDate.Year;
        int tgl_selesai_month = endDate.Month;
        int tgl_selesai_day = endDate.Day;
        int tgl_selesai_hour = endDate.Hour;
        int tgl_selesai_minute = endDate.Minute;
        int tgl_selesai_second = endDate.Second;

        ReportEngine.RunText(sql);
        ReportEngine.Run(StringTable.Get(1114860109), tgl_mulai_year, tgl_mulai_month, tgl_mulai_day, tgl_mulai_hour, tgl_mulai_minute, tgl_mulai_second);
        ReportEngine.Run(StringTable.Get(1114860155), tgl_selesai_year, tgl_selesai_month, tgl_selesai_day, tgl_selesai_hour, tgl_selesai_minute, tgl_selesai_second);
        ReportEngine.Run(StringTable.Get(1114860138), unitCode);

        // These bindings mirror the conditional clauses above. Binding a filter whose clause was
        // left out, or the reverse, would leave the SQL and its parameters out of step.
        if (!firstFilter.Equals(string.Empty))
        {
            ReportEngine.Run(StringTable.Get(1114860249), firstFilter);
        }

        if (!secondFilter.Equals(string.Empty))
        {
            ReportEngine.Run(StringTable.Get(1115077813), secondFilter);
        }

        // This run with true must come before the GetFieldValue reads below, which take their
        // values from it.
        ReportEngine.Run(StringTable.Get(1114859000), true);

        // The deduction field is subtracted from the total field to give netTotal.
        decimal deduction = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115077798)));
        decimal netTotal = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1114982423))) - deduction;
        decimal amount1 = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115077975)));
        decimal amount2 = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115078011)));
        decimal amount3 = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115077984)));
        decimal amount4 = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115077897)));
        decimal amount5 = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115077939)));
        decimal amount6 = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115078104)));
        decimal amount1Deduction = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115078094)));
        decimal amount2Deduction = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115078120)));
        decimal amount6Deduction = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.Get(1115078035)));

        // Three categories are reduced by their own deductions; amount3, amount4 and amount5 are
        // used as read.
        decimal tot_pltur = amount1 - amount1Deduction;
        decimal tot_bplayan = amount2 - amount2Deduction;
        decimal tot_ankes = amount6 - amount6Deduction;

        // Worked example: netTotal 1000 and categories summing to 1200 give -200, which becomes
        // 200. If the categories sum to 900, the result is 100, which becomes 0. Only a shortfall
        // is kept, as a positive amount.
        decimal pendapatan_lain = netTotal - (tot_pltur + tot_bplayan + amount3 + amount4 + amount5 + tot_ankes);

        if (pendapatan_lain < 0)
        {
            pendapatan_lain = Math.Abs(pendapatan_lain);
        }
        else
        {
            pendapatan_lain = 0;
        }

        // After the summary values are read, the engine is switched with false before the text
        // values below are set.
        ReportEngine.Run(StringTable.Get(1114858117), false);            
        
        if (AppSettings.HeaderOverride)
        {
            // Every setting-derived text goes through EscapeQuotes before it reaches the engine.
            ReportEngine.RunText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.HeaderName));
        }
        else
        {
            ReportEngine.RunText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114687412))));
        }

        if (AppSettings.AddressOverride)
        {
            ReportEngine.RunText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.AddressLine1));
            // With the override on, the second address field is set to empty, since AppSettings
            // supplies no value for it.
            ReportEngine.RunText(StringTable.Get(1114686571), string.Empty);
            ReportEngine.RunText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.AddressLine2));
            ReportEngine.RunText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.AddressLine3));
            ReportEngine.RunText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.AddressLine4));
            ReportEngine.RunText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.AddressLine5));
        }
        else
        {
            ReportEngine.RunText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686585))));
            ReportEngine.RunText(StringTable.Get(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686489))));
            ReportEngine.RunText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686475))));
            ReportEngine.RunText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686522))));
            ReportEngine.RunText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755646))));
            ReportEngine.RunText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755630))));
        }

        ReportEngine.RunText(StringTable.Get(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686499))));
        ReportEngine.RunText(StringTable.Get(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686668))));
        // Both dates use the same string-table format, so the start and end of the period print
        // alike.
        ReportEngine.RunText(StringTable.Get(1114860132), startDate.ToString(StringTable.Get(1114860052)));
        ReportEngine.RunText(StringTable.Get(1114860035), endDate.ToString(StringTable.Get(1114860052)));
        ReportEngine.RunText(StringTable.Get(1114860081), unitCode);
        ReportEngine.RunText(StringTable.Get(1114860076), secondFilter);
        ReportEngine.RunText(StringTable.Get(1114860249), firstFilter);
        // The engine takes the derived amount as a double, so it is converted from decimal here.
        ReportEngine.Run(StringTable.Get(1114860245), Convert.ToDouble(pendapatan_lain));

        string fileName = StringTable.Get(1114858356);
        // The output goes to the file name taken from the string table.
        ReportEngine.Run(fileName, StringTable.Get(1114858453), false);
        ReportEngine.Run(false);
        ReportEngine.RunText();
        // Close is reached only on the full path; the early returns above exit before it.
        ReportEngine.Close();
    }
}
