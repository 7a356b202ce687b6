/*
 * Holds one SQLite connection, opened by the constructor, to a database file under the
 * application's startup folder, and wraps it in helpers for stored COM port settings. Query and
 * Execute run raw SQL text and swallow errors, so callers get an empty table or a status code
 * instead of an exception. The COM helpers build their SQL from string-table fragments around the
 * COM name and read results through Query. LoadPortSettings copies the results into static
 * AuditLog fields.
 */
#region " Imports "
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SQLite;

using System.IO.Ports;
#endregion

class LocalDatabase
{
    #region " Declare Variables "

    public SQLiteConnection Connection;
    #endregion

    #region " Custom Constructor "
    public LocalDatabase()
    {
        OpenConnection();
    }
    #endregion

    #region " Custom Method "

    /// <summary>
    /// Open db connection
    /// </summary>
    /// <returns>int</returns>
    public int OpenConnection()
    {
        // Returns 0 when the connection opened and 1 when it failed after showing the error; every
        // path overwrites the initial -1.
        int LIReturnValue = -1;

        try
        {
            Connection = new SQLiteConnection(StringTable.Get(1114673693) + Application.StartupPath + StringTable.Get(1114755112));
            Connection.Open();
            LIReturnValue = 0;
        }
        catch (Exception ex)
        {
            LIReturnValue = 1;

            MessageBox.Show(StringTable.Get(1114741675) + ex.Message, AppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        return LIReturnValue;

    }

    /// <summary>
    /// Close db connection
    /// </summary>
    public void CloseConnection()
    {
        try
        {
            // Closes only an open connection; any error is swallowed, including a null Connection
            // left by a failed open.
            if (Connection.State == ConnectionState.Open)
            {
                Connection.Close();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Get data from db 
    /// </summary>
    /// <param name="pSQL">Select Sql statement</param>
    /// <returns>DataTable</returns>
    public DataTable Query(string pSQL)
    {
        DataTable LDtReturnValue = new DataTable(StringTable.Get(1114673156));


        SQLiteCommand cmd = new SQLiteCommand(Connection);

        cmd.CommandText = pSQL;
        // Any failure leaves the table empty or partly loaded and is swallowed, so a failed query
        // looks the same to callers as one that returned no rows.
        try
        {
            SQLiteDataReader reader = cmd.ExecuteReader();
            LDtReturnValue.Load(reader);
            reader.Close();
        }
        catch (Exception)
        {
        }

        return LDtReturnValue;
    }

    /// <summary>
    /// Execute db query
    /// </summary>
    /// <param name="pSQL">SQL statement</param>
    /// <returns>int</returns>
    public int Execute(string pSQL)
    {
        int LIReturnValue = -1;

        SQLiteCommand cmd = new SQLiteCommand(Connection);
        cmd.CommandText = pSQL;
        try
        {
            cmd.ExecuteNonQuery();

            LIReturnValue = 0;

        }
        catch (Exception)
        {
            // Returns 0 on success and 1 on any failure; the error itself is not kept.
            LIReturnValue = 1;

        }



        return LIReturnValue;
    }

    /// <summary>
    /// Check whether a stored setting exists for the given COM name
    /// </summary>
    /// <param name="pComName">COM Name</param>
    /// <returns>bool</returns>
    public bool HasRows(string pComName)
    {
        bool LBReturnValue = false;
        string strsql = string.Empty;

        // Single quotes in the name are doubled for the SQL literal, so COM'1 becomes COM''1, and
        // a null name is treated as empty. A failed query yields false.
        strsql = StringTable.Get(1114755266) + (pComName ?? string.Empty).Replace("'", "''") + StringTable.Get(1114670149);

        if (Query(strsql).Rows.Count > 0)
        {
            LBReturnValue = true;
        }


        return LBReturnValue;
    }

    /// <summary>
    /// Fill the combo box from the stored settings
    /// </summary>
    /// <param name="pComboBox">COM Combo Box Control</param>
    /// <returns>void</returns>
    public void FillComboBox(DevExpress.XtraEditors.ComboBoxEdit pComboBox)
    {
        DataTable LDt2D_DB_Data = Query(StringTable.Get(1114755223));


        // Cleared first so repeated calls replace the list instead of adding duplicates; if the
        // query fails the box ends up empty.
        pComboBox.Properties.Items.Clear();

        foreach (DataRow LDr2D_Data in LDt2D_DB_Data.Rows)
        {
            pComboBox.Properties.Items.Add(ValueConverter.ToText(LDr2D_Data[StringTable.Get(1114755420)]));
        }
    }

    /// <summary>
    /// Load the stored COM setting based on pGetKey
    /// </summary>
    /// <param name="pGetKey">COM Name</param>
    /// <returns>void</returns>
    public void LoadPortSettings(string pGetKey, string Outlet, string Speed, Parity Paritys)
    {
        // These four AuditLog fields are set from the arguments whether or not a stored row is
        // found.
        AuditLog.ComKey = pGetKey;
        AuditLog.ComOutlet = Outlet;
        AuditLog.ComSpeed = Speed;
        AuditLog.ComParity = Paritys;

        DataTable LDt2D_DB_Data;
        string strKey = string.Empty;

        strKey = StringTable.Get(1114755401) + (pGetKey ?? string.Empty).Replace("'", "''") + StringTable.Get(1114653529);
        LDt2D_DB_Data = Query(strKey);


        // Only the first matching row is read; with no row the other AuditLog port fields keep the
        // values they held before.
        if (LDt2D_DB_Data.Rows.Count > 0)
        {
            AuditLog.ComName = ValueConverter.ToText(LDt2D_DB_Data.Rows[0][StringTable.Get(1114755353)]);
            AuditLog.ComBaudRate = ValueConverter.ToText(LDt2D_DB_Data.Rows[0][StringTable.Get(1114755348)]);
            AuditLog.ComDataBits = ValueConverter.ToText(LDt2D_DB_Data.Rows[0][StringTable.Get(1114755343)]);
            AuditLog.ComBitsPerSec = ValueConverter.ToText(LDt2D_DB_Data.Rows[0][StringTable.Get(1114755388)]);
            AuditLog.ComStopBits = ValueConverter.ToText(LDt2D_DB_Data.Rows[0][StringTable.Get(1114755369)]);
            AuditLog.ComFlowControl = ValueConverter.ToBool(LDt2D_DB_Data.Rows[0][StringTable.Get(1114755365)]);


        }

    }
    #endregion
}
