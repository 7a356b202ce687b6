using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

/// <summary>
/// Runs commands on one connection. A command is either SQL text (set with SetSql and its other
/// names) whose named parameters AddParameter collects, or a table command (Begin with a
/// CommandKind and a table) built from column values and where conditions. Reads fill a DataTable
/// through a ref argument and return 0 on success and 1 on failure; writes return 0 on success.
/// Each run clears the command, so the next one starts empty.
/// </summary>
internal sealed class QueryRunner
{
    public enum CommandKind
    {
        Text,
        Insert,
        Update,
        Delete,
        Merge,
        StoredProcedure,
        NonQuery = Merge,
        insert = Insert,
        register = Insert,
        update = Update,
        delete = Delete,
        Transaction = Delete,
        DetailWhere = Merge,
        BUKA = Merge,
    }

    private sealed class Condition
    {
        public string Column;
        public string Operator;
        public object Value;
        public string Joiner;
    }

    private readonly DatabaseConnection database;
    private readonly DbConnection connection;
    private CommandKind kind = CommandKind.Text;
    private string commandText = string.Empty;
    private string tableName = string.Empty;
    private int timeout = -1;
    private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
    private readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
    private readonly List<Condition> conditions = new List<Condition>();

    public QueryRunner(DatabaseConnection connection)
    {
        this.database = connection;
    }

    /// <summary>
    /// For a local database whose connection the owner opens itself (DataStore).
    /// </summary>
    internal QueryRunner(DbConnection connection)
    {
        this.connection = connection;
    }

    #region Building a command

    /// <summary>
    /// Starts a command made of SQL text; parameters added before it are dropped.
    /// </summary>
    public void SetSql(string sql)
    {
        Clear();
        kind = CommandKind.Text;
        commandText = sql ?? string.Empty;
    }

    /// <summary>
    /// Starts a table command: Insert and Update take column values, Update and Delete take where
    /// conditions, Merge updates the rows matching its key and inserts when none matches, and
    /// StoredProcedure calls the named procedure with the values as parameters.
    /// </summary>
    public void Begin(CommandKind commandKind, string table)
    {
        Clear();
        kind = commandKind;
        tableName = table ?? string.Empty;
        if (commandKind == CommandKind.Text)
        {
            commandText = tableName;
        }
    }

    /// <summary>
    /// In a text command, a named parameter; in a table command, a key column that must equal the
    /// value.
    /// </summary>
    public void AddParameter(string name, object value)
    {
        if (IsTableCommand())
        {
            AddWhere(name, "=", value, string.Empty);
        }
        else
        {
            parameters.Add(new KeyValuePair<string, object>(name, value));
        }
    }

    /// <summary>
    /// A column value of a table command; in a text or procedure command, a named parameter.
    /// </summary>
    public void SetValue(string column, object value)
    {
        values.Add(new KeyValuePair<string, object>(column, value));
    }

    /// <summary>
    /// One where condition: column, operator, value, and the word that joins it to the next
    /// condition (AND when empty).
    /// </summary>
    public void AddWhere(string column, string op, object value, string joiner)
    {
        Condition condition = new Condition();
        condition.Column = column;
        condition.Operator = string.IsNullOrEmpty(op) ? "=" : op;
        condition.Value = value;
        condition.Joiner = joiner;
        conditions.Add(condition);
    }

    /// <summary>
    /// Adds a piece to the SQL text of a text command.
    /// </summary>
    public void Append(string sqlPart)
    {
        commandText += sqlPart;
    }

    /// <summary>
    /// Adds a piece to the SQL text followed by a parameter bound to value.
    /// </summary>
    public void Append(string sqlPart, object value)
    {
        string name = "@a" + parameters.Count;
        commandText += sqlPart + name;
        parameters.Add(new KeyValuePair<string, object>(name, value));
    }

    public void SetTimeout(int seconds)
    {
        timeout = seconds;
    }

    public void SetCommandType(int commandType)
    {
        kind = (CommandKind)commandType;
    }

    private bool IsTableCommand()
    {
        return kind != CommandKind.Text && kind != CommandKind.StoredProcedure;
    }

    private void Clear()
    {
        commandText = string.Empty;
        tableName = string.Empty;
        parameters.Clear();
        values.Clear();
        conditions.Clear();
    }

    #endregion

    #region Running

    /// <summary>
    /// Runs the command as a read. With pNewTable (or no table given) the rows go into a new table
    /// named pTableName; otherwise they are added to the table passed in. Returns 0 on success and 1
    /// on failure, with the reason in pError.
    /// </summary>
    public int Fill(string pTableName, ref DataTable pTable, out string pError, bool pNewTable)
    {
        pError = string.Empty;
        try
        {
            using (DbCommand command = BuildCommand(GetConnection()))
            using (DbDataReader reader = command.ExecuteReader())
            {
                DataTable table = (pNewTable || pTable == null) ? new DataTable(pTableName) : pTable;
                table.Load(reader);
                pTable = table;
            }
            return 0;
        }
        catch (Exception ex)
        {
            pError = ex.Message;
            return 1;
        }
        finally
        {
            Clear();
        }
    }

    public int Fill(string pTableName, ref DataTable pTable, bool pNewTable)
    {
        string error;
        return Fill(pTableName, ref pTable, out error, pNewTable);
    }

    /// <summary>
    /// Runs the command as a write. Returns 0 on success and 1 on failure, with the reason in
    /// pError.
    /// </summary>
    public int ExecuteNonQuery(out string pError)
    {
        pError = string.Empty;
        try
        {
            Run();
            return 0;
        }
        catch (Exception ex)
        {
            pError = ex.Message;
            return 1;
        }
    }

    public int ExecuteNonQuery()
    {
        return Execute();
    }

    /// <summary>
    /// Runs the command as a write and returns 0; a failure is thrown as a DatabaseException.
    /// </summary>
    public int Execute()
    {
        try
        {
            Run();
            return 0;
        }
        catch (DbException ex)
        {
            throw new DatabaseException(ex.Message, ex);
        }
        catch (InvalidOperationException ex)
        {
            throw new DatabaseException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Runs the command and returns the first column of the first row, or null when there is none
    /// or the command failed.
    /// </summary>
    public object ExecuteScalar()
    {
        try
        {
            using (DbCommand command = BuildCommand(GetConnection()))
            {
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }
        catch (Exception)
        {
            return null;
        }
        finally
        {
            Clear();
        }
    }

    /// <summary>
    /// 1 when a row of pTable has pColumn equal to pValue, 0 when none has, -1 when the check
    /// failed.
    /// </summary>
    public int RecordExists(string pTable, string pColumn, object pValue)
    {
        int count = CountWhere(pTable, pColumn, pValue);
        if (count < 0)
        {
            return -1;
        }
        return count > 0 ? 1 : 0;
    }

    /// <summary>
    /// The number of rows of pTable whose pColumn equals pValue, or -1 when the count failed.
    /// </summary>
    public int CountWhere(string pTable, string pColumn, object pValue)
    {
        SetSql("SELECT COUNT(*) FROM " + pTable + " WHERE " + pColumn + " = @p_value");
        AddParameter("@p_value", pValue);
        object count = ExecuteScalar();
        if (count == null)
        {
            return -1;
        }
        return Convert.ToInt32(count);
    }

    /// <summary>
    /// The rows of pTable whose pColumn equals pValue, or null when the read failed.
    /// </summary>
    public DataTable SelectWhere(string pTable, string pColumn, object pValue)
    {
        DataTable rows = null;
        SetSql("SELECT * FROM " + pTable + " WHERE " + pColumn + " = @p_value");
        AddParameter("@p_value", pValue);
        Fill(pTable, ref rows, true);
        return rows;
    }

    /// <summary>
    /// The number of tables named pTable (1 when it exists, 0 when not, -1 when the check failed).
    /// </summary>
    public int TableExists(string pTable)
    {
        try
        {
            DbConnection current = GetConnection();
            DataTable tables = current.GetSchema("Tables", new string[] { null, null, pTable });
            if (tables.Rows.Count == 0 && pTable != pTable.ToLowerInvariant())
            {
                // PostgreSQL keeps unquoted names in lower case.
                tables = current.GetSchema("Tables", new string[] { null, null, pTable.ToLowerInvariant() });
            }
            return tables.Rows.Count;
        }
        catch (Exception)
        {
            return -1;
        }
    }

    private DbConnection GetConnection()
    {
        DbConnection current = connection;
        if (current == null && database != null)
        {
            current = database.GetConnection();
        }
        if (current == null)
        {
            throw new InvalidOperationException("No open connection.");
        }
        if (current.State != ConnectionState.Open)
        {
            current.Open();
        }
        return current;
    }

    private void Run()
    {
        Run(GetConnection(), null);
    }

    /// <summary>
    /// Runs the command as a write inside the given transaction (or none); a failure is thrown.
    /// </summary>
    internal void Run(DbTransaction transaction)
    {
        Run(GetConnection(), transaction);
    }

    private void Run(DbConnection current, DbTransaction transaction)
    {
        try
        {
            if (kind == CommandKind.Merge)
            {
                RunMerge(current, transaction);
                return;
            }
            using (DbCommand command = BuildCommand(current))
            {
                command.Transaction = transaction;
                command.ExecuteNonQuery();
            }
        }
        finally
        {
            Clear();
        }
    }

    /// <summary>
    /// The open connection this runner works on.
    /// </summary>
    internal DbConnection OpenConnection()
    {
        return GetConnection();
    }

    /// <summary>
    /// Updates the rows matching the key conditions and inserts one row (values and key columns)
    /// when no row matched; both run in one transaction (the caller's, when it gives one).
    /// </summary>
    private void RunMerge(DbConnection current, DbTransaction outer)
    {
        DbTransaction transaction = outer ?? current.BeginTransaction();
        try
        {
            int updated = 0;
            if (values.Count > 0)
            {
                using (DbCommand update = BuildUpdate(current))
                {
                    update.Transaction = transaction;
                    updated = update.ExecuteNonQuery();
                }
            }
            else
            {
                using (DbCommand count = current.CreateCommand())
                {
                    count.CommandText = "SELECT COUNT(*) FROM " + tableName + BuildWhere(count);
                    count.Transaction = transaction;
                    updated = Convert.ToInt32(count.ExecuteScalar());
                }
            }
            if (updated == 0)
            {
                List<KeyValuePair<string, object>> row = new List<KeyValuePair<string, object>>(values);
                foreach (Condition condition in conditions)
                {
                    if (condition.Operator.Trim() == "=")
                    {
                        row.Add(new KeyValuePair<string, object>(condition.Column, condition.Value));
                    }
                }
                using (DbCommand insert = BuildInsert(current, row))
                {
                    insert.Transaction = transaction;
                    insert.ExecuteNonQuery();
                }
            }
            if (outer == null)
            {
                transaction.Commit();
            }
        }
        finally
        {
            if (outer == null)
            {
                transaction.Dispose();
            }
        }
    }

    private DbCommand BuildCommand(DbConnection current)
    {
        DbCommand command;
        switch (kind)
        {
            case CommandKind.Insert:
                command = BuildInsert(current, values);
                break;
            case CommandKind.Update:
            case CommandKind.Merge:
                command = BuildUpdate(current);
                break;
            case CommandKind.Delete:
                command = current.CreateCommand();
                command.CommandText = "DELETE FROM " + tableName + BuildWhere(command);
                break;
            case CommandKind.StoredProcedure:
                command = current.CreateCommand();
                command.CommandText = tableName;
                command.CommandType = CommandType.StoredProcedure;
                AddParameters(command, values);
                AddParameters(command, parameters);
                break;
            default:
                command = current.CreateCommand();
                command.CommandText = commandText;
                AddParameters(command, parameters);
                AddParameters(command, values);
                break;
        }
        if (timeout >= 0)
        {
            command.CommandTimeout = timeout;
        }
        return command;
    }

    private DbCommand BuildInsert(DbConnection current, List<KeyValuePair<string, object>> row)
    {
        DbCommand command = current.CreateCommand();
        StringBuilder columns = new StringBuilder();
        StringBuilder names = new StringBuilder();
        for (int i = 0; i < row.Count; i++)
        {
            if (i > 0)
            {
                columns.Append(", ");
                names.Append(", ");
            }
            columns.Append(row[i].Key);
            names.Append(AddParameter(command, "v" + i, row[i].Value));
        }
        command.CommandText = "INSERT INTO " + tableName + " (" + columns + ") VALUES (" + names + ")";
        return command;
    }

    private DbCommand BuildUpdate(DbConnection current)
    {
        DbCommand command = current.CreateCommand();
        StringBuilder set = new StringBuilder();
        for (int i = 0; i < values.Count; i++)
        {
            if (i > 0)
            {
                set.Append(", ");
            }
            set.Append(values[i].Key).Append(" = ").Append(AddParameter(command, "v" + i, values[i].Value));
        }
        command.CommandText = "UPDATE " + tableName + " SET " + set + BuildWhere(command);
        return command;
    }

    private string BuildWhere(DbCommand command)
    {
        if (conditions.Count == 0)
        {
            return string.Empty;
        }
        StringBuilder where = new StringBuilder(" WHERE ");
        for (int i = 0; i < conditions.Count; i++)
        {
            Condition condition = conditions[i];
            where.Append(condition.Column).Append(' ').Append(condition.Operator.Trim()).Append(' ');
            where.Append(AddParameter(command, "w" + i, condition.Value));
            if (i < conditions.Count - 1)
            {
                string joiner = condition.Joiner == null ? string.Empty : condition.Joiner.Trim();
                where.Append(' ').Append(joiner.Length == 0 ? "AND" : joiner).Append(' ');
            }
        }
        return where.ToString();
    }

    private static string AddParameter(DbCommand command, string name, object value)
    {
        DbParameter parameter = command.CreateParameter();
        parameter.ParameterName = "@" + name;
        parameter.Value = value ?? DBNull.Value;
        command.Parameters.Add(parameter);
        return "@" + name;
    }

    private static void AddParameters(DbCommand command, List<KeyValuePair<string, object>> list)
    {
        foreach (KeyValuePair<string, object> pair in list)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = pair.Key;
            parameter.Value = pair.Value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }

    #endregion

    #region Other names the callers use

    public void SetQuery(string sql) { SetSql(sql); }
    public void SetCommand(string sql) { SetSql(sql); }
    public void SetCommandText(string sql) { SetSql(sql); }
    public void SetSQLCommand(string sql) { SetSql(sql); }
    public void setSQL(string sql) { SetSql(sql); }
    public void addQuery(string sql) { SetSql(sql); }
    public void Query(string sql) { SetSql(sql); }
    public void Run(string sql) { SetSql(sql); }
    public void Execute(string sql) { SetSql(sql); }
    public void Prepare(string sql) { SetSql(sql); }
    public void addArgs(string sql) { SetSql(sql); }
    public void tambahParamWhere(string sql) { SetSql(sql); }
    public void execQueryInternal(string sql) { SetSql(sql); }
    public void doCmdParameters(string sql) { SetSql(sql); }
    public void FixParameters(string sql) { SetSql(sql); }
    public void SetFields(string sql) { SetSql(sql); }
    public void SetColumns(string sql) { SetSql(sql); }
    public void _AddCommandText(string sql) { SetSql(sql); }
    public void PrepareQuery(string sql) { SetSql(sql); }
    public void Begin(string sql) { SetSql(sql); }
    public void Select(string sql) { SetSql(sql); }
    public void DbPrepare(string sql) { SetSql(sql); }
    public void SetProcedure(string name) { Begin(CommandKind.StoredProcedure, name); }

    public void Prepare(CommandKind commandKind, string table) { Begin(commandKind, table); }
    public void BeginRecord(CommandKind commandKind, string table) { Begin(commandKind, table); }
    public void BeginCommand(CommandKind commandKind, string table) { Begin(commandKind, table); }
    public void SetCommand(CommandKind commandKind, string table) { Begin(commandKind, table); }
    public void Set(CommandKind commandKind, string table) { Begin(commandKind, table); }
    public void AddCommand(CommandKind commandKind, string table) { Begin(commandKind, table); }
    public void SqlAction(CommandKind commandKind, string table) { Begin(commandKind, table); }
    public void _AddCommandText(CommandKind commandKind, string table) { Begin(commandKind, table); }

    public void setParam(string name, object value) { AddParameter(name, value); }
    public void addWithValue(string name, object value) { AddParameter(name, value); }
    public void AddParam(string name, object value) { AddParameter(name, value); }
    public void AddQueryParameter(string name, object value) { AddParameter(name, value); }
    public void _AddParameter(string name, object value) { AddParameter(name, value); }
    public void doAddWPara(string name, object value) { AddParameter(name, value); }
    public void tambahParamWhere(string name, object value) { AddParameter(name, value); }
    public void execQueryInternalPr(string name, object value) { AddParameter(name, value); }
    public void doCmdParameters(string name, object value) { AddParameter(name, value); }
    public void Query(string name, object value) { AddParameter(name, value); }
    public void Run(string name, object value) { AddParameter(name, value); }
    public void Execute(string name, object value) { AddParameter(name, value); }
    public void addArgs(string name, object value) { AddParameter(name, value); }
    public void AddWhere(string name, object value) { AddParameter(name, value); }
    public void Where(string name, object value) { AddParameter(name, value); }
    public void DbAddParameter(string name, object value) { AddParameter(name, value); }
    public void AddCondition(string name, object value) { AddParameter(name, value); }
    public void SetKey(string column, object value) { AddWhere(column, "=", value, string.Empty); }
    public void Set(string column, object value) { SetKey(column, value); }
    public void AddCommand(string column, object value) { SetKey(column, value); }
    public void SqlActionFilter(string column, object value) { SetKey(column, value); }

    public void SetField(string column, object value) { SetValue(column, value); }
    public void SetParameter(string column, object value) { SetValue(column, value); }
    public void AddInsertValue(string column, object value) { SetValue(column, value); }
    public void AddUpdateValue(string column, object value) { SetValue(column, value); }
    public void AddMergeValue(string column, object value) { SetValue(column, value); }
    public void SetInsertValue(string column, object value) { SetValue(column, value); }
    public void SetUpdateValue(string column, object value) { SetValue(column, value); }
    public void AddColumn(string column, object value) { SetValue(column, value); }
    public void SetColumn(string column, object value) { SetValue(column, value); }
    public void _AddField(string column, object value) { SetValue(column, value); }
    public void AddValue(string column, object value) { SetValue(column, value); }
    public void SqlActionPara(string column, object value) { SetValue(column, value); }
    public void SqlActionSet(string column, object value) { SetValue(column, value); }

    public void AddCondition(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void _AddWhere(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void SqlActionFilter(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }

    public int Query(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int Query(string table, ref DataTable result, out string error, bool newTable) { return Fill(table, ref result, out error, newTable); }
    public int Execute(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int Run(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int FillTable(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int ExecuteQuery(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int query(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int runQuery(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int getData(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int LoadTable(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int GetTable(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int Select(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int ExecuteSQL(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int execDataTableSQL(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int ExecReader(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int ExecuteSelect(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int bacaDS(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int _ExecuteQuery(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int GetDataTable(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int doGetDataTable(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int ExecuteTable(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }
    public int DbExecuteQuery(string table, ref DataTable result, bool newTable) { return Fill(table, ref result, newTable); }

    public int ExecuteSql() { return Execute(); }
    public int SaveRecord() { return Execute(); }
    public int ExecuteCommand() { return Execute(); }
    public int ExecuteMerge() { return Execute(); }
    public int lanjutkanPerintah() { return Execute(); }
    public int execSQL() { return Execute(); }
    public int ExecuteQuery() { return Execute(); }
    public int Commit() { return Execute(); }
    public int SqlExecuteActions() { return Execute(); }
    public int DbExecuteNoQuery() { return Execute(); }
    public int Execute(out string error) { return ExecuteNonQuery(out error); }
    public int Execute(bool unused, out string error) { return ExecuteNonQuery(out error); }
    public object _ExecuteScalar() { return ExecuteScalar(); }

    public int CheckExists(string table, string column, object value) { return RecordExists(table, column, value); }
    public int Exists(string table, string column, object value) { return RecordExists(table, column, value); }
    public int CheckRecord(string table, string column, object value) { return RecordExists(table, column, value); }
    public int CountByKey(string table, string column, object value) { return RecordExists(table, column, value); }
    public int CountByField(string table, string column, object value) { return RecordExists(table, column, value); }
    public DataTable SelectByValue(string table, string column, object value) { return SelectWhere(table, column, value); }
    public DataTable GetRecord(string table, string column, object value) { return SelectWhere(table, column, value); }
    public int CountRows(string table, string column, object value) { return CountWhere(table, column, value); }

    #endregion
}
