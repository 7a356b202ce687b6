using System;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// The local source database that imports and checks read from, opened from a path through
/// DatabaseConnector (OleDb). It keeps one command between calls: SQL text or a named command
/// with bound values, run by the gza(out ...) calls, which return 0 on success.
/// </summary>
internal sealed class FilterState
{
    public enum CommandKind
    {
        Text,
        Table,
        Procedure,
    }

    private string path = string.Empty;
    private DatabaseConnector connector;
    private QueryRunner runner;

    public FilterState()
    {
    }

    public FilterState(string sourcePath)
    {
        this.path = sourcePath;
    }

    #region Opening

    public void Open(string sourcePath)
    {
        path = sourcePath;
        connector = null;
        runner = null;
    }

    /// <summary>
    /// Opens the source; returns 0 when it is open and 1 when it could not be opened (the
    /// connector tells the user why).
    /// </summary>
    public int Connect()
    {
        if (connector == null)
        {
            connector = new DatabaseConnector(path);
        }
        int result = connector.Connect();
        runner = result == 0 ? new QueryRunner(connector.GetConnection()) : null;
        return result;
    }

    /// <summary>
    /// Opens the source unless it is open already.
    /// </summary>
    public void Apply()
    {
        if (runner == null)
        {
            Connect();
        }
    }

    public void Release()
    {
        if (connector != null)
        {
            OleDbConnection connection = connector.GetConnection();
            if (connection != null)
            {
                connection.Close();
            }
        }
        runner = null;
        connector = null;
    }

    private QueryRunner GetRunner()
    {
        if (runner == null)
        {
            Connect();
        }
        if (runner == null)
        {
            throw new InvalidOperationException("The source database is not open: " + path);
        }
        return runner;
    }

    #endregion

    #region Reading

    /// <summary>
    /// Reads a whole table (a name) or the rows of a query (SQL text); an unreadable source gives
    /// an empty table.
    /// </summary>
    public DataTable GetTable(string tableOrQuery)
    {
        DataTable table = null;
        QueryRunner current = GetRunner();
        string sql = tableOrQuery.IndexOf(' ') >= 0 ? tableOrQuery : "SELECT * FROM " + tableOrQuery;
        current.SetSql(sql);
        if (current.Fill(tableOrQuery, ref table, true) != 0)
        {
            return new DataTable(tableOrQuery);
        }
        return table;
    }

    /// <summary>
    /// 0 when the source holds a table of this name, 1 when it does not.
    /// </summary>
    public int CheckTable(string tableName)
    {
        if (string.IsNullOrEmpty(tableName))
        {
            return 1;
        }
        return GetRunner().TableExists(tableName) > 0 ? 0 : 1;
    }

    #endregion

    #region The command

    public void SetCommand(string sql)
    {
        GetRunner().SetSql(sql);
    }

    public void AddParameter(string name, object value)
    {
        GetRunner().AddParameter(name, value);
    }

    /// <summary>
    /// A named command: Procedure calls the stored query of that name with the bound values,
    /// Table adds one row of them to the table of that name.
    /// </summary>
    public void SetCommand(CommandKind kind, string name)
    {
        QueryRunner.CommandKind runnerKind = QueryRunner.CommandKind.Text;
        if (kind == CommandKind.Procedure)
        {
            runnerKind = QueryRunner.CommandKind.StoredProcedure;
        }
        else if (kind == CommandKind.Table)
        {
            runnerKind = QueryRunner.CommandKind.Insert;
        }
        GetRunner().Begin(runnerKind, name);
    }

    public void BindValue(string name, object value)
    {
        GetRunner().SetValue(name, value);
    }

    /// <summary>
    /// Runs the command as a read: 0 with the rows in pTable, or 1 with the reason in pError.
    /// </summary>
    public int Execute(out DataTable pTable, out string pError)
    {
        pTable = null;
        return GetRunner().Fill(string.Empty, ref pTable, out pError, true);
    }

    /// <summary>
    /// Runs the command as a write: 0, or 1 with the reason in pError.
    /// </summary>
    public int Execute(out string pError)
    {
        return GetRunner().ExecuteNonQuery(out pError);
    }

    #endregion

    #region Other names the callers use

    public void Prepare(string sourcePath) { Open(sourcePath); }
    public void Prepare() { Connect(); }

    public void ResetCommand() { SetCommand(string.Empty); }
    // The command is complete once its values are bound; gza runs it.
    public void EndCommand() { }

    #endregion
}
