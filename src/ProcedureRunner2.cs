using System.Runtime.CompilerServices;
internal sealed class ProcedureRunner2
{
    public ProcedureRunner2()
    {
    }

    /// <summary>
    /// Builds a request from the procedure name, token and value, sends it, and returns an int
    /// status plus a message.
    /// </summary>
    public int ExecuteProcedure(string value, string token, string procedureName, out string message)
    {
        ServiceClient client = new ServiceClient();
        RequestBuilder builder = new RequestBuilder(StringTable.ains(1114741148));
        builder.nol(procedureName);
        builder.nom(StringTable.ains(1114743482), token);
        builder.nol(StringTable.ains(1114743478), string.Empty, StringTable.ains(1114743643), StringTable.ains(1114744429), value);
        string response = string.Empty;
        int result = client.RequestAuthorization(builder.auxc(), StringTable.ains(1114743578), out response);
        // On zero, both the returned code and the message are parsed from the response; on any
        // other code, that code is returned and the raw response becomes the message.
        if (result == 0)
        {
            ResponseParser.zxd(response, out result, out message);
        }
        else
        {
            message = response;
        }
        builder.nol();
        return result;
    }
}
