/*
 * Talks to a remote service by posting form fields over HTTP with WebClient and interpreting the
 * text that comes back. Each public call builds its payload, either encrypted with SymmetricCipher
 * under a key from StartupHelper or encoded through ProxyCaller. It sends the payload through
 * SendViaURI and then reads the body that SendViaURI stored in msClientResponse_. The three
 * msClient fields are shared instance state describing the last request, so GetClientResponse_ is
 * meaningful only right after a successful send. SubmitActivation calls CheckVersion first and
 * writes the decoded reply into a database through QueryRunner.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

partial class ServiceClient
{
    #region " Declare Variable "
    private int msClientReturnCode_;
    private string msClientResponse_ = string.Empty;
    private string msClientException_ = string.Empty;
    public static int StatusSuccess = 0;
    public static int StatusAllowed = 400;
    public static int StatusDenied = 401;
    /// <summary>
    /// Status the methods report, by return value or through msClientReturnCode_, when there is no
    /// connection or the post fails.
    /// </summary>
    public static int CLIENT_RET_CODE_EXCEPTION = 405;
    #endregion

    #region " Properties "

    [DllImport("wininet.dll")]
    private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
    /// <summary>
    /// Asks wininet whether the machine has a connection; the state flags it fills in are discarded
    /// and only the boolean result is returned.
    /// </summary>
    public static bool IsInternetConnected()
    {
        int desc;
        return InternetGetConnectedState(out desc, 0);
    }

    public ServiceClient()
    {
        StartupHelper.Initialize();
    }

    /// <summary>
    /// msClientException_ is written only when a post fails and is not cleared on success, so after
    /// a later successful call it can still hold an earlier error.
    /// </summary>
    public string GetLastError()
    {
        return msClientException_;
    }

    public int GetLastStatus()
    {
        return msClientReturnCode_;
    }

    #endregion

    private sealed partial class TimeoutWebClient : WebClient
    {
        private Int32 _iTimeout;
        public TimeoutWebClient()
        {

        }

        public void SetTimeout(int timeout)
        {
            _iTimeout = timeout;
        }

        /// <summary>
        /// Every request this client creates gets the stored timeout in milliseconds. SetTimeout
        /// therefore has to be called before UploadValues, as the timeout overload of SendViaURI
        /// does.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri oAddress)
        {

            WebRequest iRequest = base.GetWebRequest(oAddress);
            iRequest.Timeout = _iTimeout;
            return iRequest;

        }

    }

    #region " Private Method "

    /// <summary>
    /// Posts the fields with the default WebClient timeout. On success the UTF-8 body is stored and
    /// the status set to StatusSuccess. On a WebException the message goes to msClientException_
    /// and the out parameter, and msClientReturnCode_ is left for the caller to set. Other
    /// exception types are not caught here and reach the caller.
    /// </summary>
    private bool SendViaURI(string sUrl, NameValueCollection oData, out string sClientException)
    {
        bool bReturnValue = false;
        string lsClientException = string.Empty;


        WebClient oClient = new WebClient();


        try
        {
            byte[] oResult = oClient.UploadValues(sUrl, oData);
            msClientResponse_ = UTF8Encoding.UTF8.GetString(oResult);

            msClientReturnCode_ = StatusSuccess;
            bReturnValue = true;
        }
        catch (WebException ex)
        {
            msClientException_ = ex.Message;
            bReturnValue = false;

            lsClientException = ex.Message;
        }
        finally
        {
            oClient.Dispose();
        }

        sClientException = lsClientException;

        return bReturnValue;
    }

    /// <summary>
    /// Same behavior as the overload above, with the request timeout set to the given number of
    /// milliseconds.
    /// </summary>
    internal bool SendViaURI(string sUrl, NameValueCollection oData, int timeout, out string sClientException)
    {
        bool bReturnValue = false;
        string lsClientException = string.Empty;



        TimeoutWebClient oClient = new TimeoutWebClient();



        try
        {
            oClient.SetTimeout(timeout);
            byte[] oResult = oClient.UploadValues(sUrl, oData);
            msClientResponse_ = UTF8Encoding.UTF8.GetString(oResult);

            msClientReturnCode_ = StatusSuccess;
            bReturnValue = true;
        }
        catch (WebException ex)
        {
            msClientException_ = ex.Message;
            bReturnValue = false;

            lsClientException = ex.Message;
        }
        finally
        {
            oClient.Dispose();
        }

        sClientException = lsClientException;

        return bReturnValue;
    }

    internal string GetClientResponse_()
    {
        return msClientResponse_;
    }

    /// <summary>
    /// Encrypts the key with a 128 key size before sending; assigning sKey changes only this
    /// method's copy of the string.
    /// </summary>
    public int RequestAuthorization(string sLicense, string sKey, out string sClientException)
    {
        SymmetricCipher oEncryption = new SymmetricCipher();
        oEncryption.SetKeyText(StartupHelper.SettingEight);
        oEncryption.SetInputText(StringTable.Get(1114744978));
        oEncryption.SetKeySizeValue(128);
        sKey = oEncryption.EncryptText(sKey, false);



        NameValueCollection oData = new NameValueCollection();
        oData.Add(StringTable.Get(1114748615), sLicense);
        oData.Add(StringTable.Get(1114653142), sKey);
        oData.Add(StringTable.Get(1114655704), SettingsStore.LoadSettings());



        string Access_Exception = string.Empty;
        // On success the out parameter carries the trimmed response body rather than an error, and
        // 0 is returned. On failure it carries the web error and 405 is returned.
        if (SendViaURI(ServerUrls.AuthorizationUrl(), oData, out Access_Exception))
        {
            sClientException = GetClientResponse_().Trim();
            msClientReturnCode_ = 0;
        }
        else
        {
            msClientReturnCode_ = CLIENT_RET_CODE_EXCEPTION;
            sClientException = "" + Access_Exception;
            return CLIENT_RET_CODE_EXCEPTION;
        }


        return msClientReturnCode_;
    }



    public string SubmitRecord(string licValue, string featureID, string dateTime)
    {

        string JsonResult = string.Empty;


        // Builds a one-row table of license, feature id and time, which Json.NET serializes as a
        // JSON array holding one object.
        DataTable dT = new DataTable(StringTable.Get(1114662844));
        dT.Columns.Add(StringTable.Get(1114748657));
        dT.Columns.Add(StringTable.Get(1114748651));
        dT.Columns.Add(StringTable.Get(1114748645));

        DataRow dRow = dT.NewRow();
        dRow[StringTable.Get(1114748657)] = licValue;
        dRow[StringTable.Get(1114748651)] = featureID;
        dRow[StringTable.Get(1114748645)] = dateTime;

        dT.Rows.Add(dRow);

        StartupHelper.Initialize();
        string convert = JsonConvert.SerializeObject(dT, Formatting.None);
        // One cipher, keyed from SettingSeven, encrypts both the JSON payload and SettingEleven.
        SymmetricCipher Bconvert = new SymmetricCipher(StartupHelper.SettingSeven);
        Bconvert.SetInputText(StringTable.Get(1114744978));
        convert = Bconvert.EncryptText(convert, true);
        string encryptedSetting = Bconvert.EncryptText(StartupHelper.SettingEleven, true);

        NameValueCollection oData = new NameValueCollection();
        oData.Add(StringTable.Get(1114748575), convert);
        oData.Add(StringTable.Get(1114655704), encryptedSetting);

        string JsonAccess_Exception = string.Empty;
        // Posted with a 10-second timeout; a failed post returns an empty string with status 405
        // instead of throwing.
        if (SendViaURI(ServerUrls.RecordUrl(), oData, 10000, out JsonAccess_Exception))
        {
            JsonResult = GetClientResponse_().Trim();
        }
        else
        {
            msClientReturnCode_ = CLIENT_RET_CODE_EXCEPTION;
            return string.Empty;

        }

        // The reply is checked against known markers in this order, and the first match throws.
        // The empty reply shares a branch with one marker. One check uses Contains, so any reply
        // holding that text matches, and one throws a plain Exception rather than
        // ReportDataException. Any other reply is returned as is.
        if (JsonResult.Equals(string.Empty) || JsonResult.Equals(StringTable.Get(1114669486)))
        {
            throw new ReportDataException(StringTable.Get(1114748553));
        }

        if (JsonResult.Equals(StringTable.Get(1114655345)))
        {
            throw new ReportDataException(StringTable.Get(1114748799));
        }

        if (JsonResult.Equals(StringTable.Get(1114655334)))
        {
            throw new ReportDataException(StringTable.Get(1114748673));

        }

        if (JsonResult.Equals(StringTable.Get(1114748874)))
        {
            throw new System.Exception(StringTable.Get(1114748868));

        }

        if (JsonResult.Contains(StringTable.Get(1114748819)))
        {
            throw new ReportDataException(StringTable.Get(1114748840));
        }

        if (JsonResult.Equals(StringTable.Get(1114747976)))
        {
            throw new ReportDataException(StringTable.Get(1114748028));
        }

        if (JsonResult.Equals(StringTable.Get(1114748114)))
        {
            throw new ReportDataException(StringTable.Get(1114748154));
        }

        return JsonResult;


    }

    public string[] FetchList(string sValue)
    {
        // Encoding.ASCII replaces characters outside ASCII with '?', so such characters in sValue
        // are lost; FetchDetails uses UTF-8 instead.
        string sEncoded = ProxyCaller.Invoke(Encoding.ASCII.GetBytes(sValue));

        NameValueCollection oData = new NameValueCollection();
        oData.Add(StringTable.Get(1114748039), sEncoded);

        string JsonResult = string.Empty;
        string JsonAccess_Exception = string.Empty;
        if (SendViaURI(ServerUrls.ListUrl(), oData, 10000, out JsonAccess_Exception))
        {
            JsonResult = GetClientResponse_().Trim();
        }
        else
        {
            msClientReturnCode_ = CLIENT_RET_CODE_EXCEPTION;
            return null;
        }

        // The reply is decoded through ProxyCaller and split on '#'; a failed post returns null
        // instead of an array.
        return ProxyCaller.Invoke(JsonResult).Split('#');
    }

    public bool VerifyCredentials(string sUserName, string sPassword, out string sMsg)
    {
        bool bRetVal = false;
        string storedPassword;
        string storedUserName;
        string sError = string.Empty;
        DataTable userTable = null;
        DataTable extraTable = null;

        // Looks the user up by the upper-cased name; a non-zero result from Execute returns false
        // with the checker's error in sMsg.
        ConfigChecker checker = new ConfigChecker();
        checker.SetCommandText(StringTable.Get(1114748076));
        checker.ClearParameters();
        checker.AddParameter(StringTable.Get(1114748287), sUserName.ToUpper());
        if (checker.Execute(out userTable, out extraTable, out sError) != 0)
        {
            sMsg = sError;
            return bRetVal;
        }

        storedUserName = string.Empty;
        storedPassword = string.Empty;
        // If several rows come back the last one wins. With none, the stored name stays empty and
        // the name comparison fails for any non-empty user name. The two further reads in the loop
        // are discarded.
        foreach (DataRow dataRow in userTable.Rows)
        {
            storedUserName = ValueConverter.ToText(dataRow[StringTable.Get(1114748267)]);
            storedPassword = ValueConverter.ToText(dataRow[StringTable.Get(1114748184)]);
            ValueConverter.ToText(dataRow[StringTable.Get(1114748183)]);
            ValueConverter.ToText(dataRow[StringTable.Get(1114687429)]);
        }

        SymmetricCipher cipher = new SymmetricCipher();
        cipher.SetKeySizeValue(256);
        cipher.SetInputText(StringTable.Get(1114744978));
        cipher.SetKeyText(StartupHelper.SettingThree);
        // The stored password is decrypted with a 256 key size and the SettingThree key, then
        // compared exactly, while the user name is compared case-insensitively through ToUpper.
        storedPassword = cipher.DecryptText(storedPassword, false);

        if (sUserName.ToUpper().Equals(storedUserName.ToUpper()) && sPassword.Equals(storedPassword))
        {
            bRetVal = true;
        }
        else
        {
            bRetVal = false;
        }

        // sMsg is empty both for a match and a mismatch; only a lookup failure fills it.
        sMsg = string.Empty;
        return bRetVal;
    }

    public string[] FetchDetails(string sValue)
    {
        // Reachability is checked first, and an unreachable host throws PingException before
        // anything is sent.
        if (!IsConnectedToInternet(ServerUrls.PingHost()))
        {
            throw new PingException(StringTable.Get(1114748217));
        }

        string sEncoded = ProxyCaller.Invoke(Encoding.UTF8.GetBytes(sValue));

        NameValueCollection oData = new NameValueCollection();
        oData.Add(StringTable.Get(1114748039), sEncoded);

        string JsonResult = string.Empty;
        string JsonAccess_Exception = string.Empty;
        // Unlike FetchList, this post uses the default WebClient timeout.
        if (SendViaURI(ServerUrls.DetailsUrl(), oData, out JsonAccess_Exception))
        {
            JsonResult = GetClientResponse_().Trim();
        }
        else
        {
            msClientReturnCode_ = CLIENT_RET_CODE_EXCEPTION;
            return null;
        }

        if (JsonResult.Equals(string.Empty) || JsonResult.Equals(StringTable.Get(1114669486)))
        {
            throw new Exception(StringTable.Get(1114748372));
        }

        return ProxyCaller.Invoke(JsonResult).Split('#');
    }


    public bool SubmitActivation(string sLic, string paramSite)
    {
        string sVersionMsg = string.Empty;
        // Activation proceeds only when CheckVersion returns exactly 400, the value of
        // StatusAllowed. Any other result, including 405 for no connection, throws PingException.
        if (CheckVersion(out sVersionMsg) != 400)
        {
            throw new PingException(StringTable.Get(1114748217));
        }

        // The fields are joined with one table separator and closed with a suffix before encoding
        // through ProxyCaller.
        string strValue = UserInfoQueries.LoadFirstRecordValue() +
                          StringTable.Get(1114672993) + UserInfoQueries.LoadFirstRecordValueB() +
                          StringTable.Get(1114672993) + sLic +
                          StringTable.Get(1114672993) + paramSite +
                          StringTable.Get(1114748394);

        string JsonResult = ProxyCaller.Invoke(Encoding.UTF8.GetBytes(strValue));


        NameValueCollection oData = new NameValueCollection();
        oData.Add(StringTable.Get(1114748389), JsonResult);

        string JsonAccess_Exception = string.Empty;
        if (SendViaURI(ServerUrls.ActivationUrl(), oData, out JsonAccess_Exception))
        {
            JsonResult = GetClientResponse_().Trim();
        }
        else
        {
            msClientReturnCode_ = CLIENT_RET_CODE_EXCEPTION;
            return false;

        }

        if (JsonResult.Equals(string.Empty) || JsonResult.Equals(StringTable.Get(1114669486)))
        {
            throw new Exception(StringTable.Get(1114748303));
        }


        // The decoded reply must split into at least ten parts because index 9 is read; with fewer
        // an IndexOutOfRangeException is thrown. Parts 7 and 8 are not used.
        string[] stringResult = ProxyCaller.Invoke(JsonResult).Split('#');
        string msg = stringResult[0];
        string starTrial = stringResult[1];
        string endTrial = stringResult[2];
        string noPost = stringResult[3];
        string noIPPost = stringResult[4];
        string noPostLeft = stringResult[5];
        string outlet = stringResult[6];
        string sOutlet = stringResult[9];

        DatabaseConnection connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        connection.Open3(true);

        QueryRunner runner = new QueryRunner(connection);
        runner.SetCommand(QueryRunner.CommandKind.Text, StringTable.Get(1114748329));
        runner.AddParameter(StringTable.Get(1114748267), msg);
        runner.AddParameter(StringTable.Get(1114646133), starTrial);
        runner.AddParameter(StringTable.Get(1114748184), endTrial);
        runner.AddParameter(StringTable.Get(1114687429), noPost);
        runner.AddParameter(StringTable.Get(1114748183), noIPPost);
        runner.AddParameter(StringTable.Get(1114680398), noPostLeft);
        // The two outlet values are stored as booleans that are true only when the part equals the
        // given table string exactly.
        runner.AddParameter(StringTable.Get(1114747480), outlet.Equals(StringTable.Get(1114680445)));
        runner.AddParameter(StringTable.Get(1114747465), sOutlet.Equals(StringTable.Get(1114680445)));

        int iResult = runner.Execute();
        connection.Close5(true);

        // True when QueryRunner.Execute returned 0.
        return iResult == 0;


    }

    private bool IsConnectedToInternet(string _pingHost)
    {
        // The ping host is appended directly to the base address, so any separator must come from
        // one of those two values.
        return UrlChecker.IsReachable(ServerUrls.BaseAddress + _pingHost);
    }

    public int CheckVersion(out string sMsg)
    {
        // When wininet reports no connection, the method returns 405 with a message and sends
        // nothing.
        if (!IsInternetConnected())
        {
            int retVal = CLIENT_RET_CODE_EXCEPTION;
            sMsg = StringTable.Get(1114747512);
            return retVal;
        }



        // One row of machine serial, product version and version type is serialized, encrypted
        // with the SettingSix key and posted with a 5-second timeout.
        DataTable userTable = new DataTable(StringTable.Get(1114662844));
        userTable.Columns.Add(StringTable.Get(1114747494));
        userTable.Columns.Add(StringTable.Get(1114653166));
        userTable.Columns.Add(StringTable.Get(1114747408));

        DataRow dRow = userTable.NewRow();
        dRow[StringTable.Get(1114747494)] = AppInfo.MachineSerial;
        dRow[StringTable.Get(1114653166)] = Application.ProductVersion;
        dRow[StringTable.Get(1114747408)] = ServerUrls.VersionType;
        userTable.Rows.Add(dRow);

        StartupHelper.Initialize();
        string convert = JsonConvert.SerializeObject(userTable, Formatting.None);

        SymmetricCipher Bconvert = new SymmetricCipher(StartupHelper.SettingSix);
        Bconvert.SetInputText(StringTable.Get(1114744978));

        convert = Bconvert.EncryptText(convert, true);


        NameValueCollection oData = new NameValueCollection();
        oData.Add(StringTable.Get(1114670711), convert);

        string JsonResult = string.Empty;


        string Access_Exception = string.Empty;
        if (SendViaURI(ServerUrls.VersionUrl(), oData, 5000, out Access_Exception))
        {
            JsonResult = GetClientResponse_().Trim();
        }
        else
        {
            int retVal = CLIENT_RET_CODE_EXCEPTION;
            sMsg = StringTable.Get(1114747403) + Access_Exception;
            return retVal;
        }

        // The same cipher decrypts the reply, which is parsed as a DataSet, and one named table is
        // taken from it. With several rows the last row's values are used. With no rows resultLic
        // stays empty and Convert.ToInt32 throws a FormatException.
        DataTable result = JsonConvert.DeserializeObject<DataSet>(Bconvert.DecryptText(JsonResult, true)).Tables[StringTable.Get(1114747447)];

        string resultLic = string.Empty;
        string resultLic1 = string.Empty;
        foreach (DataRow dataRow in result.Rows)
        {


            resultLic = ValueConverter.ToText((dataRow)[StringTable.Get(1114655535)]);
            resultLic1 = ValueConverter.ToText((dataRow)[StringTable.Get(1114655248)]);

        }

        int retVal1 = Convert.ToInt32(resultLic);
        // sMsg gets the second column as text and the first column becomes the returned status, so
        // 400 here lets SubmitActivation continue.
        sMsg = resultLic1;
        return retVal1;
    }




    /// <summary>
    /// Same request and reply handling as CheckVersion, but with no wininet check first, the
    /// default WebClient timeout and a different URL.
    /// </summary>
    public int CheckLatestVersion(out string sMsg)
    {
        DataTable userTable = new DataTable(StringTable.Get(1114662844));
        userTable.Columns.Add(StringTable.Get(1114747494));
        userTable.Columns.Add(StringTable.Get(1114653166));
        userTable.Columns.Add(StringTable.Get(1114747408));

        DataRow dRow = userTable.NewRow();
        dRow[StringTable.Get(1114747494)] = AppInfo.MachineSerial;
        dRow[StringTable.Get(1114653166)] = Application.ProductVersion;
        dRow[StringTable.Get(1114747408)] = ServerUrls.VersionType;
        userTable.Rows.Add(dRow);

        StartupHelper.Initialize();
        string convert = JsonConvert.SerializeObject(userTable, Formatting.None);

        SymmetricCipher Bconvert = new SymmetricCipher(StartupHelper.SettingSix);
        Bconvert.SetInputText(StringTable.Get(1114744978));
        convert = Bconvert.EncryptText(convert, true);


        NameValueCollection oData = new NameValueCollection();
        oData.Add(StringTable.Get(1114670711), convert);

        string JsonResult_sql = string.Empty;


        string Access_Exception = string.Empty;
        if (SendViaURI(ServerUrls.LatestVersionUrl(), oData, out Access_Exception))
        {
            JsonResult_sql = GetClientResponse_().Trim();
        }
        else
        {
            int retVal = CLIENT_RET_CODE_EXCEPTION;
            sMsg = StringTable.Get(1114747403) + Access_Exception;
            return retVal;

        }

        DataTable result = JsonConvert.DeserializeObject<DataSet>(Bconvert.DecryptText(JsonResult_sql, true)).Tables[StringTable.Get(1114747447)];

        string resultLic = string.Empty;
        string resultLic1 = string.Empty;
        foreach (DataRow dataRow in result.Rows)
        {


            resultLic = ValueConverter.ToText((dataRow)[StringTable.Get(1114655535)]);
            resultLic1 = ValueConverter.ToText((dataRow)[StringTable.Get(1114655248)]);

        }

        int retVal1 = Convert.ToInt32(resultLic);
        sMsg = resultLic1;
        return retVal1;
    }


    #endregion

}
