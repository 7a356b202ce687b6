/*
 * Builds parameter sets with RequestBuilder, sends them through ServiceClient.RequestAuthorization
 * and turns the reply into a result code and message. Both methods follow the same path: a zero
 * code from the call means the reply text is parsed by ResponseParser into the final code and
 * message, while any other code is returned unchanged with the raw reply as the message.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

internal sealed class RemoteCallClient {
    /// <summary>
    /// Sends value, a named entry for name, then three entries that each carry lookupValue under a
    /// different key.
    /// </summary>
    public int RequestToken(string lookupValue, string name, string value, out string message) {
        ServiceClient client = new ServiceClient();
        RequestBuilder dbParameters = new RequestBuilder(StringTable.Get(1114741148));

        dbParameters.AddValue(value);

        dbParameters.AddWithValue(StringTable.Get(1114684745), name);

        string query = StringTable.Get(1114743247);
        dbParameters.AddValue(StringTable.Get(1114743169), string.Empty, query, StringTable.Get(1114744429), lookupValue);

        dbParameters.AddWithValue(string.Empty, string.Empty);
        query = StringTable.Get(1114743219);
        dbParameters.AddValue(StringTable.Get(1114746485), string.Empty, query, StringTable.Get(1114744429), lookupValue);

        query = StringTable.Get(1114746471);
        dbParameters.AddValue(StringTable.Get(1114743022), string.Empty, query, StringTable.Get(1114744429), lookupValue);

        string note = string.Empty;
        int iRet = client.RequestAuthorization(dbParameters.Build(), StringTable.Get(1114746705), out note);
        // Zero only means the call itself succeeded, so iRet is replaced by the code parsed from
        // the reply.
        if (iRet == 0) {
            ResponseParser.Parse(note, out iRet, out message);
        } else {
            message = note;
        }

        dbParameters.AddValue();
        return iRet;
    }

    public int RequestStatus(string lookupValue, string reserved, out string message) {
        ServiceClient client = new ServiceClient();
        RequestBuilder dbParameters = new RequestBuilder(StringTable.Get(1114741148));

        // The request holds only lookupValue and the shop id from AppSettings.
        dbParameters.AddValue(lookupValue, AppSettings.ShopId, string.Empty, string.Empty);

        string note = string.Empty;
        int iRet = client.RequestAuthorization(dbParameters.Build(), StringTable.Get(1114746705), out note);
        if (iRet == 0) {
            ResponseParser.Parse(note, out iRet, out message);
        } else {
            message = note;
        }

        return iRet;
    }
}
