/*
 * Fills a report template and writes it to a file through ReportEngine. It connects to the
 * configured database and picks a template by document orientation. Two report sections are then
 * opened in turn, each receiving tpc. A tip amount and service code are read from the first
 * section. Store, merchant, operator and owner text is then set, with each settings-derived value
 * passed through EscapeQuotes. A tip label is built when a fee period mode is set, and the method
 * ends by exporting and releasing the engine.
 */
using System;
using System.Windows.Forms;

sealed class ReportExporter3
{
    public ReportExporter3()
    {
    }

    public void ExportReport(string tpc)
    {
        ReportEngine.ConnectDatabase(AppSettings.DatabaseHost, AppSettings.DatabaseUser, AppSettings.DatabasePassword, AppSettings.DatabasePrefix + AppSettings.DatabaseName, AppSettings.DatabasePort);
        // Any connection state other than zero ends the export quietly, with no message.
        if (ReportEngine.GetConnectionState() != 0)
            return;

        string repPath = string.Empty;
        // Each of three orientation values maps to a template path under the startup folder; if
        // none matches, repPath stays empty.
        if (AppSettings.DocOrientation.Equals(StringTable.ains(1114853605)))
            repPath = Application.StartupPath + StringTable.ains(1114860452);
        else if (AppSettings.DocOrientation.Equals(StringTable.ains(1114853631)))
            repPath = Application.StartupPath + StringTable.ains(1114859637);
        else if (AppSettings.DocOrientation.Equals(StringTable.ains(1114853515)))
            repPath = Application.StartupPath + StringTable.ains(1114859526);

        // File.Exists returns false for the empty path, so an unmatched orientation shows the same
        // error as a missing template file.
        if (!System.IO.File.Exists(repPath))
        {
            MessageBox.Show(StringTable.ains(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        ReportEngine.shp(repPath);
        ReportEngine.avbf(AppSettings.aokb);
        ReportEngine.shq(StringTable.ains(1114859735));
        ReportEngine.SetReportValue(StringTable.ains(1114743482), tpc);
        ReportEngine.SetReportValue(StringTable.ains(1114859000), true);
        // The amount and code are read right after the first section gets tpc and its flag, before
        // the second section is opened; Convert.ToDecimal turns a null value into 0.
        decimal tipdueamt = Convert.ToDecimal(ReportEngine.ReadFieldValue(StringTable.ains(1114858985)));
        string tipServCode = ReportEngine.ReadFieldText(StringTable.ains(1114735476));
        // The second section gets the same tpc value but the flag set to false instead of true.
        ReportEngine.shq(StringTable.ains(1114863417));
        ReportEngine.SetReportValue(StringTable.ains(1114743482), tpc);
        ReportEngine.SetReportValue(StringTable.ains(1114858117), false);
        if (AppSettings.UseReportStoreName)
            ReportEngine.SetTextValue(StringTable.ains(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.ReportStoreName));
        else
            ReportEngine.SetTextValue(StringTable.ains(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114687412))));

        if (AppSettings.UseReportMerchantFields)
        {
            ReportEngine.SetTextValue(StringTable.ains(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.ReportMerchantName));
            // In this branch the field is cleared with an empty string rather than left holding
            // earlier text.
            ReportEngine.SetTextValue(StringTable.ains(1114686571), string.Empty);
            ReportEngine.SetTextValue(StringTable.ains(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.ReportMerchantCode));
            ReportEngine.SetTextValue(StringTable.ains(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.ReportOperatorName));
            ReportEngine.SetTextValue(StringTable.ains(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.ReportOperatorType));
            ReportEngine.SetTextValue(StringTable.ains(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.ReportOperatorCode));

        }
        else
        {
            ReportEngine.SetTextValue(StringTable.ains(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114686585))));
            ReportEngine.SetTextValue(StringTable.ains(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114686489))));
            ReportEngine.SetTextValue(StringTable.ains(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114686475))));
            ReportEngine.SetTextValue(StringTable.ains(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114686522))));
            ReportEngine.SetTextValue(StringTable.ains(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114755646))));
            ReportEngine.SetTextValue(StringTable.ains(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114755630))));
        }
        ReportEngine.SetTextValue(StringTable.ains(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114686499))));
        ReportEngine.SetTextValue(StringTable.ains(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.ains(1114686668))));
        string strTipDueLbl = string.Empty;
        // With FeePeriodMode at zero the label stays empty, and that empty text is still written
        // below.
        if (FeeCalculator.FeePeriodMode != 0)
        {
            DateTime txnDt = new DateTime();
            txnDt = DateTime.Now;
            FeeCalculator feeCalc = new FeeCalculator();
            // The label text is built from the current time together with the amount and code read
            // from the first section.
            strTipDueLbl = feeCalc.BuildPeriodText(txnDt, tipdueamt, tipServCode);
        }
        ReportEngine.SetTextValue(StringTable.ains(1114858159), AppSettingsCache.EscapeQuotes(AppSettings.OwnerAddress));
        ReportEngine.SetTextValue(StringTable.ains(1114858334), AppSettingsCache.EscapeQuotes(strTipDueLbl));
        ReportEngine.SetTextValue(StringTable.ains(1114858318), AppSettingsCache.EscapeQuotes(AppSettings.FileLogo));
        // The export runs before shp(false), CloseReport and ReleaseEngine, so the engine is torn
        // down only after the file is written.
        ReportEngine.ExportToFile(StringTable.ains(1114858356), StringTable.ains(1114858453), false);
        ReportEngine.shp(false);
        ReportEngine.CloseReport();
        ReportEngine.ReleaseEngine();
    }
}
