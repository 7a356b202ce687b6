/*
 * Reads single text values from the application database and checks that a local SQLite file can
 * be queried. Each Load method opens a fresh DatabaseConnection from the session's connection
 * string and returns an empty string if Open3 reports non-zero. Otherwise it runs its own
 * statement through a QueryRunner, then runs one shared query into a DataTable and reads one
 * shared column. The Latest methods keep the value from the last row, and the First methods keep
 * the value from the first row. IsSqliteDatabaseReadable uses SQLiteConnection directly and
 * reports only whether a read succeeded.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

internal sealed class UserInfoQueries
{
    /// <summary>
    /// Returns the shared column's value from the last row produced by the shared query, or an
    /// empty string when the connection fails or no rows come back.
    /// </summary>
    public static string LoadLatestRecordValue()
    {
        DatabaseConnection connection;
        string result = string.Empty;

        connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        // Any non-zero result from Open3 ends the method with the empty result before any query
        // runs.
        if (connection.Open3(true) != 0)
        {
            return result;
        }

        QueryRunner accDb = new QueryRunner(connection);
        DataTable accDt = null;

        // Runs this method's own statement on the open connection before the shared query; its
        // return value is not used.
        accDb.Query(StringTable.Get(1114741393));

        string accError = string.Empty;
        // The table comes back through the ref argument; accError is not read, so only the rows
        // decide the result.
        accDb.Query(StringTable.Get(1114741624), ref accDt, out accError, true);

        if (accDt != null && accDt.Rows.Count != 0)
        {
            // Each row overwrites result, so the last row wins; with three rows holding a, b and
            // c, the method returns c.
            foreach (object row in accDt.Rows)
            {
                result = ValueConverter.ToText(((DataRow)row)[StringTable.Get(1114741623)]);
            }
        }

        connection.Close5(true);

        return result;
    }

    /// <summary>
    /// Same steps as LoadLatestRecordValue with a different first statement, but only the first row
    /// is read; zero rows leave the empty string.
    /// </summary>
    public static string LoadFirstRecordValue()
    {
        string result = string.Empty;
        string sql = string.Empty;

        DatabaseConnection connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());

        if (connection.Open3(true) != 0)
        {
            return result;
        }

        sql = StringTable.Get(1114741607);

        QueryRunner accDb = new QueryRunner(connection);
        accDb.Query(sql);

        DataTable accDt = null;
        string accError = string.Empty;
        accDb.Query(StringTable.Get(1114741624), ref accDt, out accError, true);

        if (accDt.Rows.Count > 0)
        {
            result = ValueConverter.ToText(accDt.Rows[0][StringTable.Get(1114741623)]);
        }

        accDt = null;

        return result;
    }

    /// <summary>
    /// Same as LoadFirstRecordValue except for the statement run before the shared query.
    /// </summary>
    public static string LoadFirstRecordValueB()
    {
        string result = string.Empty;
        string sql = string.Empty;

        DatabaseConnection connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());

        if (connection.Open3(true) != 0)
        {
            return result;
        }

        sql = StringTable.Get(1114741696);

        QueryRunner accDb = new QueryRunner(connection);
        accDb.Query(sql);

        DataTable accDt = null;
        string accError = string.Empty;
        accDb.Query(StringTable.Get(1114741624), ref accDt, out accError, true);

        if (accDt.Rows.Count > 0)
        {
            result = ValueConverter.ToText(accDt.Rows[0][StringTable.Get(1114741623)]);
        }

        accDt = null;

        return result;
    }

    /// <summary>
    /// Opens the local database file with SQLite and returns true once the query's rows load into a
    /// DataTable, even when there are none; the loaded rows are not used further.
    /// </summary>
    public static bool IsSqliteDatabaseReadable()
    {
        SQLiteConnection sqLiteConnection;
        bool flag = false;
        string sql;
        SQLiteCommand sQLiteCommand;
        SQLiteDataReader sQLiteDataReader;

        DataTable dataTable = new DataTable();
        sql = string.Empty;
        string lokalfil = AppSettings.GetLocalDatabasePath();

        // The connection string is the local path placed between two StringTable entries.
        sqLiteConnection = new SQLiteConnection(StringTable.Get(1114673693) + lokalfil + StringTable.Get(1114673664));

        try
        {
            sqLiteConnection.Open();
        }
        catch (Exception ex2)
        {
            // A failed open is shown to the user but does not return; the method goes on to the
            // query, so the result then depends on whether the read below succeeds.
            MessageBox.Show(StringTable.Get(1114741675) + ex2.Message, AppInfo.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        sql = StringTable.Get(1114740848);
        sQLiteCommand = new SQLiteCommand(sqLiteConnection);
        sQLiteCommand.CommandText = sql;

        try
        {
            sQLiteDataReader = sQLiteCommand.ExecuteReader();
            dataTable.Load(sQLiteDataReader);
            sQLiteDataReader.Close();
            flag = true;
        }
        catch (Exception)
        {
            // flag is set true only when the read succeeds, so any failure here returns false.
            flag = false;
        }

        sqLiteConnection = null;

        return flag;
    }

    /// <summary>
    /// Same as LoadFirstRecordValue except for the statement run first.
    /// </summary>
    public static string LoadFirstRecordValueC()
    {
        string result = string.Empty;
        string sql = string.Empty;

        DatabaseConnection connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());

        if (connection.Open3(true) != 0)
        {
            return result;
        }

        sql = StringTable.Get(1114740797);

        QueryRunner accDb = new QueryRunner(connection);
        accDb.Query(sql);

        DataTable accDt = null;
        string accError = string.Empty;
        accDb.Query(StringTable.Get(1114741624), ref accDt, out accError, true);

        if (accDt.Rows.Count > 0)
        {
            result = ValueConverter.ToText(accDt.Rows[0][StringTable.Get(1114741623)]);
        }

        accDt = null;

        return result;
    }

    /// <summary>
    /// Same as LoadLatestRecordValue, where the last row wins, but with a different first
    /// statement.
    /// </summary>
    public static string LoadLatestRecordValueB()
    {
        DatabaseConnection connection;
        string result = string.Empty;

        connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        if (connection.Open3(true) != 0)
        {
            return result;
        }

        QueryRunner accDb = new QueryRunner(connection);
        DataTable accDt = null;

        accDb.Query(StringTable.Get(1114740888));

        string accError = string.Empty;
        accDb.Query(StringTable.Get(1114741624), ref accDt, out accError, true);

        if (accDt != null && accDt.Rows.Count != 0)
        {
            foreach (object row in accDt.Rows)
            {
                result = ValueConverter.ToText(((DataRow)row)[StringTable.Get(1114741623)]);
            }
        }

        connection.Close5(true);

        return result;
    }

    /// <summary>
    /// Another LoadLatestRecordValue variant; only the statement run before the shared query
    /// differs.
    /// </summary>
    public static string LoadLatestRecordValueC()
    {
        DatabaseConnection connection;
        string result = string.Empty;

        connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        if (connection.Open3(true) != 0)
        {
            return result;
        }

        QueryRunner accDb = new QueryRunner(connection);
        DataTable accDt = null;

        accDb.Query(StringTable.Get(1114741064));

        string accError = string.Empty;
        accDb.Query(StringTable.Get(1114741624), ref accDt, out accError, true);

        if (accDt != null && accDt.Rows.Count != 0)
        {
            foreach (object row in accDt.Rows)
            {
                result = ValueConverter.ToText(((DataRow)row)[StringTable.Get(1114741623)]);
            }
        }

        connection.Close5(true);

        return result;
    }

    /// <summary>
    /// Same shape again: a distinct first statement, then the shared query, returning the last
    /// row's value.
    /// </summary>
    public static string LoadLatestRecordValueD()
    {
        DatabaseConnection connection;
        string result = string.Empty;

        connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        if (connection.Open3(true) != 0)
        {
            return result;
        }

        QueryRunner accDb = new QueryRunner(connection);
        DataTable accDt = null;

        accDb.Query(StringTable.Get(1114741042));

        string accError = string.Empty;
        accDb.Query(StringTable.Get(1114741624), ref accDt, out accError, true);

        if (accDt != null && accDt.Rows.Count != 0)
        {
            foreach (object row in accDt.Rows)
            {
                result = ValueConverter.ToText(((DataRow)row)[StringTable.Get(1114741623)]);
            }
        }

        connection.Close5(true);

        return result;
    }
}
