/*
 * Prints a merchant summary report through ReportEngine: PrintReport connects to the database
 * named in AppSettings, picks a .repx template by DocOrientation, loads it, fills parameters and
 * text fields from its arguments and from settings, then exports and shuts the engine down. Values
 * are set only after the template is loaded, and CloseReport and ReleaseEngine follow the export.
 * A failed connection or a missing template ends the call early.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports;

internal sealed class ReportPrintJob
{
    /// <summary>
    /// PrintReport copies its arguments into these fields first; the report is then filled from the
    /// parameters directly, and only oldCode is read back, when passed to shq.
    /// </summary>
    private decimal receivableAmount;

    private decimal receivedAmount;

    private decimal cancelledAmount;

    private decimal settledAmount;
    private string manager = string.Empty;
    private string contactName = string.Empty;
    private string phone = string.Empty;
    private string oldCode = string.Empty;
    private string beginDate = string.Empty;
    private string endDate = string.Empty;

    public ReportPrintJob()
    {
    }
    /// <summary>
    /// Takes the manager op, contact name and phone tell, four amounts money1 to money4 in the
    /// order receivable, received, cancelled and settled, the business date range, and two codes:
    /// t1 goes to shq and t2 becomes the FSL_IDNO report value.
    /// </summary>
    public void PrintReport(string op, string name, string tell, decimal money1, decimal money2, decimal money3, decimal money4, string begindate, string enddate, string t1, string t2)
    {

        manager = op;
        contactName = name;
        phone = tell;
        receivableAmount = money1;
        receivedAmount = money2;
        cancelledAmount = money3;
        settledAmount = money4;
        beginDate = begindate;
        endDate = enddate;
        oldCode = t1;
        ReportEngine.ConnectDatabase(AppSettings.DatabaseHost, AppSettings.DatabaseUser, AppSettings.DatabasePassword, AppSettings.DatabasePrefix + AppSettings.DatabaseName, AppSettings.DatabasePort);
        // Any connection state other than 0 ends the call silently, with no message and no report.
        if (ReportEngine.GetConnectionState() != 0)
        {
            return;
        }
        string reportPath = string.Empty;
        // DocOrientation picks the template: "是", "否" or "自定义". Any other value leaves the path empty, so
        // the file check fails and the missing-report message is shown.
        if (AppSettings.DocOrientation.Equals("是"))
        {
            reportPath = Application.StartupPath + "\\Report\\Left_BzxL.repx";
        }
        else if (AppSettings.DocOrientation.Equals("否"))
        {
            reportPath = Application.StartupPath + "\\Report\\Left_BqBzx.repx";
        }
        else if (AppSettings.DocOrientation.Equals("自定义"))
        {
            reportPath = Application.StartupPath + "\\Report\\Left_Bfb.repx";
        }
        if (!System.IO.File.Exists(reportPath))
        {
            System.Windows.Forms.MessageBox.Show("找不到指定报表:", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            return;
        }
        ReportEngine.shp(reportPath);
        ReportEngine.avbf(AppSettings.aokb);
        // t1 reaches the engine only here, through oldCode; t2 is passed separately just below as
        // the FSL_IDNO value.
        ReportEngine.shq(oldCode);

        ReportEngine.SetReportValue("FSL_IDNO", t2);
        ReportEngine.SetReportValue("共打印:", false);
        // Store and merchant text from either source goes through EscapeQuotes before being set.
        if (AppSettings.UseReportStoreName)
        {
            ReportEngine.SetTextValue("门店名", AppSettingsCache.EscapeQuotes(AppSettings.ReportStoreName));
        }
        else
        {
            ReportEngine.SetTextValue("门店名", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("门店名")));
        }

        if (AppSettings.UseReportMerchantFields)
        {
            ReportEngine.SetTextValue("商户名", AppSettingsCache.EscapeQuotes(AppSettings.ReportMerchantName));
            // When the AppSettings merchant fields are used, the merchant type is left blank instead of
            // being taken from settings.
            ReportEngine.SetTextValue("商户类型", string.Empty);
            ReportEngine.SetTextValue("商户代码", AppSettingsCache.EscapeQuotes(AppSettings.ReportMerchantCode));
            ReportEngine.SetTextValue("经营方名称", AppSettingsCache.EscapeQuotes(AppSettings.ReportOperatorName));
            ReportEngine.SetTextValue("经营方类型", AppSettingsCache.EscapeQuotes(AppSettings.ReportOperatorType));
            ReportEngine.SetTextValue("经营方代码", AppSettingsCache.EscapeQuotes(AppSettings.ReportOperatorCode));
        }
        else
        {
            ReportEngine.SetTextValue("商户名", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("商户名")));
            ReportEngine.SetTextValue("商户类型", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("商户类型")));
            ReportEngine.SetTextValue("商户代码", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("商户代码")));
            ReportEngine.SetTextValue("经营方名称", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("经营方名称")));
            ReportEngine.SetTextValue("经营方类型", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("经营方类型")));
            ReportEngine.SetTextValue("经营方代码", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("经营方代码")));
        }
        // These two fields always come from the settings cache, whichever flag is set.
        ReportEngine.SetTextValue("所在门店", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("所在门店")));
        ReportEngine.SetTextValue("收款工号", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("收款工号")));


        ReportEngine.SetTextValue("业务主管", op);
        ReportEngine.SetTextValue("商户联系人", name);
        ReportEngine.SetTextValue("联系方式", tell);

        // The decimal amounts are converted to double for the report, so 1234.50m is set as
        // 1234.5.
        ReportEngine.SetReportValue("商户应收金额", System.Convert.ToDouble(money1));
        ReportEngine.SetReportValue("商户实收金额", System.Convert.ToDouble(money2));
        ReportEngine.SetReportValue("撤消点位金额", System.Convert.ToDouble(money3));
        ReportEngine.SetReportValue("单据结账金额", System.Convert.ToDouble(money4));
        ReportEngine.SetTextValue("营业开始日期", begindate);
        ReportEngine.SetTextValue("营业截止日期", enddate);
        
        // Once the report is exported, shp(false), CloseReport and ReleaseEngine run in that order
        // to shut the engine down.
        ReportEngine.ExportToFile("价签系统名称", string.Empty, false);
        ReportEngine.shp(false);
        ReportEngine.CloseReport();
        ReportEngine.ReleaseEngine();
    }
}
