using System;
using System.Data;
using Newtonsoft.Json;

/// <summary>
/// Reads the reply of a service call (ServiceClient.RequestAuthorization): a data set whose result
/// table holds the service's code and message. A reply that is not such a data set gives
/// UnreadableReply and the reply text as the message.
/// </summary>
internal static class ResponseParser
{
    public const int UnreadableReply = -1;

    public static void Parse(string response, out int code, out string message)
    {
        DataTable result = ReadResult(response);
        if (result == null || result.Rows.Count == 0)
        {
            code = UnreadableReply;
            message = response ?? string.Empty;
            return;
        }
        // With several rows the last one stands, as the version check reads them.
        DataRow row = result.Rows[result.Rows.Count - 1];
        int parsed;
        code = int.TryParse(ValueConverter.ToText(row[StringTable.Get(1114655535)]), out parsed) ? parsed : UnreadableReply;
        message = ValueConverter.ToText(row[StringTable.Get(1114655248)]);
    }

    public static void zxd(string response, out int code, out string message) { Parse(response, out code, out message); }

    private static DataTable ReadResult(string response)
    {
        return string.IsNullOrEmpty(response) ? null : ResultTable(response);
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
