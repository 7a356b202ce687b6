using System;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// A local SQLite database file: Open, then either a query (SetQuery, AddParameter, Fill) or a
/// write (Begin with a table, AddField values or where conditions, Execute), then Close. Execute
/// returns 0 on success, otherwise the error text comes back through its out argument.
/// </summary>
internal sealed class DataStore
{
    public enum SessionOption
    {
        Insert,
        Delete,
        agf = Delete,
    }

    private readonly string path;
    private SQLiteConnection connection;
    private QueryRunner runner;

    public DataStore(string databasePath)
    {
        this.path = databasePath;
    }

    public void Open()
    {
        Close();
        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
        builder.DataSource = path;
        connection = new SQLiteConnection(builder.ConnectionString);
        connection.Open();
        runner = new QueryRunner(connection);
    }

    public void Close()
    {
        if (connection != null)
        {
            connection.Close();
            connection.Dispose();
            connection = null;
        }
        runner = null;
    }

    public void SetQuery(string sql)
    {
        GetRunner().SetSql(sql);
    }

    public void AddParameter(string name, object value)
    {
        GetRunner().AddParameter(name, value);
    }

    /// <summary>
    /// Runs the query; the rows land in a new table named tableName. Returns 0 on success and 1
    /// when the query failed (the table is then left as it was).
    /// </summary>
    public int Fill(string tableName, ref DataTable table)
    {
        return GetRunner().Fill(tableName, ref table, true);
    }

    public void Begin(SessionOption option, string table)
    {
        GetRunner().Begin(option == SessionOption.Insert ? QueryRunner.CommandKind.Insert : QueryRunner.CommandKind.Delete, table);
    }

    public void AddField(string column, object value)
    {
        GetRunner().SetValue(column, value);
    }

    public void AddWhere(string column, string op, object value, string joiner)
    {
        GetRunner().AddWhere(column, op, value, joiner);
    }

    public int Execute(out string error)
    {
        return GetRunner().ExecuteNonQuery(out error);
    }

    private QueryRunner GetRunner()
    {
        if (runner == null)
        {
            throw new InvalidOperationException("The local database is not open: " + path);
        }
        return runner;
    }
}
