/*
 * Runs a background thread that, on a one-second tick, fetches data from a server and shows it on
 * an open form. It posts the app title to an update endpoint and parses the JSON reply as a
 * DataSet. Rows of its DisplayResult table become one Thai text line. That line goes through the
 * owner form's UI thread to the open form named frmList_menu. StartWorker must run before
 * StopWorker has a thread to stop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;

internal sealed class DataRefresher
{
    /// <summary>
    /// Created by StartWorker and aborted by StopWorker.
    /// </summary>
    private Thread ThPVA;
    /// <summary>
    /// Loop flag: set true when the worker loop begins and cleared by StopWorker from another
    /// thread.
    /// </summary>
    private bool bRun;
    private Form ownerForm;

    /// <summary>
    /// Latest raw reply, written by the worker loop just before showPVA reads it on the same
    /// thread.
    /// </summary>
    private string strDataPVA = string.Empty;
    public DataRefresher(Form of)
    {
        ownerForm = of;
    }
    public void StartWorker()
    {
        ThPVA = new Thread(ThPVA_Travel);
        ThPVA.Name = "PVA_Mau5";
        ThPVA.Start();
    }

    /// <summary>
    /// Posts versionNo with a timeout argument of 10000 to the update_ipos5_pva path under
    /// AppSettings.aoot. It returns the response text on success and an empty string otherwise,
    /// which showPVA treats as nothing to show.
    /// </summary>
    private string getDataPVA_Travel()
    {
        string str = string.Empty;
        NameValueCollection values = new NameValueCollection();
        string rs = string.Empty;

        values["versionNo"] = AppInfo.Title;
        ServiceClient h = new ServiceClient();
        if (h.SendViaURI(AppSettings.aoot + "/new_bls/update_ipos5_pva", values, 10000, out rs))
        {
            str = h.GetClientResponse_();
        }

        return str;
    }

    private void ThPVA_Travel()
    {
        TimeSpan delayTime = new TimeSpan(0,0,1);
        int iCount = 0;
        // The counter rises once per one-second sleep, the fetch fires when it equals 5, and it
        // resets at 1200. Fetches therefore happen near 5 s, 1205 s, 2405 s and so on, plus the
        // time each fetch takes.
        int iCountGetDataPVA = 5;
        int iCountClearPVA = 1200;
        bRun = true;

        while (bRun)
        {
            System.Threading.Thread.Sleep(delayTime);
            iCount++;
            if (iCount == iCountGetDataPVA)
            {
                strDataPVA = getDataPVA_Travel();
                showPVA();
            }
            if (iCount == iCountClearPVA)
            {
                iCount = 0;
            }
        }
    }

    public void StopWorker()
    {
        try
        {
            bRun = false;
            // Clearing bRun alone would end the loop within about a second. Any exception from
            // Abort, including one from a null ThPVA when StartWorker never ran, is swallowed.
            ThPVA.Abort();
        }
        catch (Exception)
        {
        }
    }

    private void showPVA()
    {
        string DateTime_s = string.Empty;
        string Campaign_code = string.Empty;
        string strPVA_Message = string.Empty;

        DataTable dt = null;
        DateTime dTime = DateTime.Now;

        int iShow = 0;

        // Empty or whitespace-only text means the request failed or returned nothing.
        if (strDataPVA.Trim().Equals(string.Empty)) return;

        try
        {
            // Malformed JSON returns silently; a reply without a DisplayResult table yields null,
            // handled next.
            dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataSet>(strDataPVA).Tables["DisplayResult"];
        }
        catch (Exception)
        {
            return;
        }
        if (dt == null) return;
        iShow = 0;
        foreach (DataRow r in dt.Rows)
        {
            DateTime_s = ValueConverter.ToText(r["Timedate_Display_s"]);
            Campaign_code = ValueConverter.ToText(r["Campaign_code"]);

            // Fourteen digits, year first, are reformatted to day/month/year with 24-hour time. An
            // unparsable value leaves the date blank, but the row still counts toward iShow.
            if (DateTime.TryParseExact(DateTime_s, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out dTime))
            {
                DateTime_s = dTime.ToString("dd/MM/yyyy HH:mm:ss");
            }
            else
            {
                DateTime_s = string.Empty;
            }

            // Each row appends one segment, padded with spaces, so all rows end up on a single
            // line.
            strPVA_Message += "สิทธิ์ใน " + DateTime_s + "  แคมเปญ  " + Campaign_code + "   " ;
            iShow++;
        }

        if (iShow <= 0) return;

        // showPVA runs on the worker thread, so Invoke blocks it until the UI thread has delivered
        // the message.
        if (ownerForm.InvokeRequired)
        {
            ownerForm.Invoke(new RefreshCallback(() => StringForLabel(strPVA_Message)));
        }
    }
    /// <summary>
    /// Scans every open form and keeps the last one named frmList_menu, cast to StatusForm; the
    /// cast throws if that form is another type. With no match the message is dropped.
    /// </summary>
    private void StringForLabel(string strString)
    {
        StatusForm frmM = null;

        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form f = Application.OpenForms[i];

            if (f.Name.Equals("frmList_menu"))
            {
                frmM = (StatusForm)f;
            }
        }

        if (frmM != null)
        {
            frmM.DispatchActionWithText(strString);
        }
    }
    private delegate void RefreshCallback();
}
