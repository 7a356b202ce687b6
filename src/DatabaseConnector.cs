/*
 * Builds and opens an OLE DB connection to an Access database file, picking the Jet or ACE
 * provider by the value PlatformInfo.GetOSType returns and adding a Jet password clause. Callers
 * construct it with the file path, call Connect, then take the connection from GetConnection; each
 * Connect replaces the held connection object.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

sealed class DatabaseConnector         //Not inheritable
{
    private OleDbConnection mConn = null;
    private string mDBPath = string.Empty;
    private string mConnection = string.Empty;

    //Default Constructor
    public DatabaseConnector(string DBPath)
    {
        this.mDBPath = DBPath;
        mConn = new OleDbConnection(); //Create a new Instance on OleDbConnection
    }

    //Open Connection
    public int Connect()
    {
        return Connect(true);
    }

    //Open Database Connection
    public int Connect(bool PWD)
    {
        int result = -1;

        //close connection when have connection
        if (mConn.State == System.Data.ConnectionState.Open)
        {
            mConn.Close();
        }

        // Any other value leaves mConnection at its earlier string, empty on the first call, so
        // Open fails and 1 is returned.
        if (PlatformInfo.GetOSType() == 32)
        {
            mConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.mDBPath + ";Mode=ShareDeny Write;" + ConnectDBPwd(PWD) + StringTable.GetString(1114932195);
        }
        else if (PlatformInfo.GetOSType() == 64)
        {
            mConnection = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + this.mDBPath + ";" + ConnectDBPwd(PWD) + StringTable.GetString(1114932195);
        }
        mConn = new OleDbConnection(mConnection);

        //build new connection
        try
        {
            mConn.Open();
            // Success gives 0 and failure gives 1 after the message box, so the initial -1 is
            // always overwritten.
            result = 0;
        }
        catch (Exception Ex)
        {
            MessageBox.Show("Database connection error, reason: " + Ex.Message, AppInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            result = 1;
        }
        return result;
    }

    private string ConnectDBPwd(bool PWD)
    {
        string strPWD = string.Empty;
        // PWD false appends the fixed password; true, which Connect() passes, appends an empty
        // one.
        if (!PWD)
        {
            strPWD = "Jet OLEDB:Database Password=" + "<db-password>";
        }
        else
        {
            strPWD = "Jet OLEDB:Database Password=" + "";
        }
        return strPWD;
    }

    //Get Connection
    public OleDbConnection GetConnection()
    {
        return mConn;
    }
}
