using System;
using System.Data;
using Newtonsoft.Json;

/// <summary>
/// Reads the reply of a service call (ServiceClient.RequestAuthorization): a data set whose result
/// table holds the service's code and message, sent as it is or encrypted the way the request was
/// (DataSetExporter, RequestBuilder). A reply that is neither gives the transport's failure code
/// and the reply text as the message.
/// </summary>
internal static class ResponseParser
{
    public static void Parse(string response, out int code, out string message)
    {
        DataTable result = ReadResult(response);
        if (result == null || result.Rows.Count == 0)
        {
            code = ServiceClient.CLIENT_RET_CODE_EXCEPTION;
            message = response ?? string.Empty;
            return;
        }
        // With several rows the last one stands, as the version check reads them.
        DataRow row = result.Rows[result.Rows.Count - 1];
        int parsed;
        code = int.TryParse(ValueConverter.ToText(row[StringTable.Get(1114655535)]), out parsed) ? parsed : ServiceClient.CLIENT_RET_CODE_EXCEPTION;
        message = ValueConverter.ToText(row[StringTable.Get(1114655248)]);
    }

    public static void zxd(string response, out int code, out string message) { Parse(response, out code, out message); }

    private static DataTable ReadResult(string response)
    {
        if (string.IsNullOrEmpty(response))
        {
            return null;
        }
        DataTable result = ResultTable(response);
        if (result != null)
        {
            return result;
        }
        try
        {
            SymmetricCipher cipher = new SymmetricCipher();
            cipher.SetKeyText(StartupHelper.SettingNine);
            cipher.SetInputText(StringTable.Get(1114744978));
            cipher.SetKeySizeValue(256);
            return ResultTable(cipher.DecryptText(response, false));
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static DataTable ResultTable(string json)
    {
        try
        {
            DataSet data = JsonConvert.DeserializeObject<DataSet>(json);
            string name = StringTable.Get(1114747447);
            if (data == null || !data.Tables.Contains(name))
            {
                return null;
            }
            DataTable table = data.Tables[name];
            return table.Columns.Contains(StringTable.Get(1114655535)) && table.Columns.Contains(StringTable.Get(1114655248)) ? table : null;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
