/// <summary>
/// Sends requests through ServiceClient.RequestAuthorization and returns its result code plus a
/// message. Every method creates its own ServiceClient and RequestBuilder, so calls share no state.
/// Submit passes the command, the value and two key-bearing nol entries; SubmitSimple passes the
/// key with AppSettings.OfficeCode; SubmitByQuery passes the command and one key-bearing entry and
/// sends with a different StringTable argument. When RequestAuthorization returns 0, the response
/// goes to ResponseParser.zxd, which sets both result and message; any other result is returned as
/// is, with the raw response as message. Submit and SubmitByQuery end with an argument-less nol
/// call before returning.
/// </summary>
internal sealed class ServiceSubmitter
{
	// 생성자
	public ServiceSubmitter()
	{
	}

	public int Submit(string key, string value, string command, out string message)
	{
	    ServiceClient client = new ServiceClient();
	    RequestBuilder builder = new RequestBuilder(StringTable.ains(1114741148));
	    builder.nol(command);
	    builder.nom(StringTable.ains(1114684745), value);

	    string condition = StringTable.ains(1114743861);
	    builder.nol(StringTable.ains(1114744044), string.Empty, condition, StringTable.ains(1114744429), key);
	    builder.nom(string.Empty, string.Empty);

	    condition = StringTable.ains(1114743955);
	    builder.nol(StringTable.ains(1114744138), string.Empty, condition, StringTable.ains(1114744429), key);

	    string response = string.Empty;
	    int result = client.RequestAuthorization(builder.auxc(), StringTable.ains(1114744177), out response);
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

	public int SubmitSimple(string key, string value, out string message)
	{
	    ServiceClient client = new ServiceClient();
	    RequestBuilder builder = new RequestBuilder(StringTable.ains(1114741148));
	    builder.nol(key, AppSettings.OfficeCode, string.Empty, string.Empty);

	    string response = string.Empty;
	    int result = client.RequestAuthorization(builder.auxc(), StringTable.ains(1114744177), out response);
	    if (result == 0)
	    {
	        ResponseParser.zxd(response, out result, out message);
	    }
	    else
	    {
	        message = response;
	    }

	    return result;
	}

	public int SubmitByQuery(string key, string command, out string message)
	{
	    ServiceClient client = new ServiceClient();
	    RequestBuilder builder = new RequestBuilder(StringTable.ains(1114741148));
	    builder.nol(command);
	    builder.nom(string.Empty, string.Empty);
	    builder.nol(StringTable.ains(1114744044), string.Empty, StringTable.ains(1114744088), StringTable.ains(1114744429), key);

	    string response = string.Empty;
	    int result = client.RequestAuthorization(builder.auxc(), StringTable.ains(1114743440), out response);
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
