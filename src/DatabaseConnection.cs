using System;
using System.Collections;
using System.Data;
using Npgsql;
using System.Windows.Forms;

public sealed class DatabaseConnection
{
    string _equal;
    string _pass;
    string _user;
    string _server;
    int _port;
    NpgsqlConnection _connection;
    string _sql = string.Empty;

    public DatabaseConnection()
    {
    }

    public DatabaseConnection(string pServer, string pUser, string pPass, string pEqual, int pPort)
    {
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Level5)
        {
            this._server = AppSettings.RegionalPrefix + pServer;
        }
        else
        {
            this._server = AppSettings.InitialPrefix + pServer;
        }
        this._user = pUser;
        this._pass = pPass;
        this._equal = pEqual;
        this._port = pPort;
        this._sql = string.Format(StringTable.Get(1114675386), this._equal, this._user, this._pass, this._server, this._port);
    }

    public DatabaseConnection(string pServer, string pUser, string pPass, string pEqual, int pPort, bool pUseInitial)
    {
        if (pUseInitial)
        {
            this._server = AppSettings.InitialPrefix + pServer;
        }
        else
        {
            this._server = pServer;
        }
        this._user = pUser;
        this._pass = pPass;
        this._equal = pEqual;
        this._port = pPort;
        this._sql = string.Format(StringTable.Get(1114675386), this._equal, this._user, this._pass, this._server, this._port);
    }

    public DatabaseConnection(string pServer, string pUser, string pPass, string pEqual, int pPort, bool pUseInitial, string pTemplate)
    {
        if (pUseInitial)
        {
            this._server = AppSettings.InitialPrefix + pServer;
        }
        else
        {
            this._server = pTemplate + pServer;
        }
        this._user = pUser;
        this._pass = pPass;
        this._equal = pEqual;
        this._port = pPort;
        this._sql = string.Format(StringTable.Get(1114675386), this._equal, this._user, this._pass, this._server, this._port);
    }

    public NpgsqlConnection GetConnection()
    {
        return this._connection;
    }

    public int IsOpen()
    {
        if (this._connection.State == ConnectionState.Open)
        {
            return 1;
        }
        return 0;
    }

    public string BuildConnectionString()
    {
        this._sql = string.Format(StringTable.Get(1114675581), new object[] { this._equal, this._user, this._pass, this._server, this._port });
        return this._sql;
    }

    public void SetConnectionString(string pSQL)
    {
        this._sql = pSQL;
    }

    public int Open3(bool pShowMsg)
    {
        int lRetVal = -1;
        if (this._connection != null)
        {
            this._connection.Close();
        }
        string connectionstr = this._sql;
        try
        {
            this._connection = new NpgsqlConnection(connectionstr);
            this._connection.Open();
            lRetVal = 0;
        }
        catch (NpgsqlException exc)
        {
            if (pShowMsg)
            {
                MessageBox.Show(string.Format(StringTable.Get(1114675505), (exc as PostgresException)?.SqlState, exc.Message), StringTable.Get(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            lRetVal = 10;
        }
        return lRetVal;
    }

    public void Close5(bool pShowMsg)
    {
        try
        {
            this._connection.Close();
        }
        catch (NpgsqlException exc)
        {
            string msg = string.Format(StringTable.Get(1114675608), (exc as PostgresException)?.SqlState, exc.Message);
            if (pShowMsg)
            {
                MessageBox.Show(msg, StringTable.Get(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }

    public static ArrayList ListTableNames(string _host, int _port, string _user, string pCountry, out string pMsg)
    {
        string strDBList;
        NpgsqlConnection dbConn;
        ArrayList nArrayList = new ArrayList();

        int lRetVal = -1;
        string lConnectionString = string.Format(StringTable.Get(1114675642), new object[] { _host, _user, pCountry, _port });
        try
        {
            dbConn = new NpgsqlConnection(lConnectionString);
            dbConn.Open();
            lRetVal = 0;
        }
        catch (Exception ex)
        {
            string msg = string.Format(StringTable.Get(1114678897), ex.Message);
            pMsg = msg;
            lRetVal = 10;
            return null;
        }

        if (lRetVal == 0)
        {
            DataTable lTable = new DataTable();

            NpgsqlDataAdapter lDA = new NpgsqlDataAdapter(StringTable.Get(1114678990) + AppSettings.InitialPrefix + StringTable.Get(1114678916), dbConn);
            lDA.Fill(lTable);
            strDBList = string.Empty;

            if (lTable != null)
            {
                foreach (DataRow dr in lTable.Rows)
                {
                    strDBList = dr[0].ToString();
                    if (!(strDBList.Equals(StringTable.Get(1114678959)) || strDBList.Equals(StringTable.Get(1114679134)) || strDBList.Equals(StringTable.Get(1114679118)) || strDBList.Equals(StringTable.Get(1114679166))))
                    {
                        strDBList = strDBList.Substring(3);
                        nArrayList.Add(strDBList);
                    }
                }
            }
        }
        pMsg = string.Empty;
        dbConn = null;
        return nArrayList;
    }

    public static int TryListTableNames(string _host, int _port, string _user, string pCountry, out ArrayList nArrayList, out string pMsg)
    {
        string strDBList;
        NpgsqlConnection dbConn;
        nArrayList = new ArrayList();

        int lRetVal = -1;
        string lSql = string.Format(StringTable.Get(1114675642), _host, _user, pCountry, _port);
        try
        {
            dbConn = new NpgsqlConnection(lSql);
            dbConn.Open();
            lRetVal = 0;
        }
        catch (Exception ex)
        {
            string msg = string.Format(StringTable.Get(1114678897), ex.Message);
            pMsg = msg;
            lRetVal = 10;
            nArrayList = null;
            return lRetVal;
        }

        if (lRetVal == 0)
        {
            DataTable lTable = new DataTable();

            NpgsqlDataAdapter lDA = new NpgsqlDataAdapter(StringTable.Get(1114678990) + AppSettings.RegionalPrefix + StringTable.Get(1114678916), dbConn);
            lDA.Fill(lTable);
            strDBList = string.Empty;

            if (lTable != null)
            {
                foreach (DataRow dr in lTable.Rows)
                {
                    strDBList = dr[0].ToString();
                    if (!(strDBList.Equals(StringTable.Get(1114678959)) || strDBList.Equals(StringTable.Get(1114679134)) || strDBList.Equals(StringTable.Get(1114679118)) || strDBList.Equals(StringTable.Get(1114679166))))
                    {
                        nArrayList.Add(strDBList);
                    }
                }
            }
        }
        pMsg = string.Empty;
        dbConn = null;
        return lRetVal;
    }

    public static ArrayList ListTableNamesBySchema(string _host, int _port, string _user, string pCountry, bool pInitial, string pTemplate, out string pMsg)
    {
        string strDBList;
        NpgsqlConnection dbConn;
        int lRetVal = -1;
        ArrayList nArrayList = new ArrayList();
        string lSql = string.Format(StringTable.Get(1114675642), _host, _user, pCountry, _port);
        try
        {
            dbConn = new NpgsqlConnection(lSql);
            dbConn.Open();
            lRetVal = 0;
        }
        catch (Exception ex)
        {
            string msg = string.Format(StringTable.Get(1114678897), ex.Message);
            pMsg = msg;
            lRetVal = 10;
            return null;
        }

        if (lRetVal == 0)
        {
            string lWhere = string.Empty;
            if (pInitial)
            {
                lWhere = AppSettings.InitialPrefix;
            }
            else
            {
                lWhere = pTemplate;
            }
            if (lWhere != null)
            {
                lWhere = lWhere.Replace("'", "''");
            }
            DataTable lTable = new DataTable();
            NpgsqlDataAdapter lDA = new NpgsqlDataAdapter(StringTable.Get(1114678990) + lWhere + StringTable.Get(1114678916), dbConn);
            lDA.Fill(lTable);
            strDBList = string.Empty;

            if (lTable != null)
            {
                foreach (DataRow dr in lTable.Rows)
                {
                    strDBList = dr[0].ToString();
                    if (!(strDBList.Equals(StringTable.Get(1114678959)) || strDBList.Equals(StringTable.Get(1114679134)) || strDBList.Equals(StringTable.Get(1114679118)) || strDBList.Equals(StringTable.Get(1114679166))))
                    {
                        strDBList = strDBList.Substring(3);
                        nArrayList.Add(strDBList);
                    }
                }
            }
        }
        pMsg = string.Empty;
        dbConn = null;
        return nArrayList;
    }
}
