using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

/// <summary>
/// Collects write commands on the main database and runs them together in one transaction, so
/// that either all of them are stored or none. A command is started with an action and a table
/// (or SQL text), filled with column values and where conditions, and queued; Commit(out error)
/// runs the queue and returns 0 on success. A read (Select and its other names) runs at once
/// through Fill(ref table), which returns 0 on success and 1 on failure.
/// </summary>
internal sealed class RecordWriter3
{
    /// <summary>
    /// Insert, Update, Delete and Upsert name the write; Select reads with SQL text; Execute runs
    /// SQL text as a write (without text it acts as Statement); Statement takes its kind from what is added: values and conditions
    /// update, values alone insert, conditions alone delete. SQL text given to any command makes
    /// it a text command.
    /// </summary>
    public enum BatchAction
    {
        Insert,
        Update,
        Delete,
        Upsert,
        Select,
        Execute,
        Statement,

        _ADD = Insert,
        IS_INSERT = Insert,
        tambahbaru = Insert,
        Tambah = Insert,
        them = Insert,
        Start = Insert,
        opt = Insert,
        opq = Insert,

        _UPD = Update,
        IS_UPDATE = Update,
        update = Update,
        updatee = Update,
        UPDATE = Update,
        ubah = Update,
        sua = Update,
        Edit = Update,
        wau = Update,
        alij = Update,
        ajCmdTypeDelInsFor = Update,

        _DEL = Delete,
        DELETE = Delete,
        IS_DELETE = Delete,
        DeleteData = Delete,
        hapus = Delete,
        xoa = Delete,
        alim = Delete,
        opr = Delete,

        _SEL = Select,
        Query = Select,
        selectt = Select,
        IS_SELECT = Select,
        PreLoad = Select,
        Clear = Select,
        Table = Select,
        ops = Select,

        NonQuery = Execute,
        MmFull = Execute,
        Transaction = Execute,
        Command = Execute,
        Connect = Execute,
        skrip = Execute,
        chay = Execute,

        Save = Statement,
        Where = Statement,
        Sql = Statement,
        StoredProcedure = Statement,
    }

    private sealed class Condition
    {
        public string Column;
        public string Operator;
        public object Value;
        public string Joiner;
    }

    private BatchAction action = BatchAction.Statement;
    private string tableName = string.Empty;
    private string commandText = string.Empty;
    private readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
    private readonly List<Condition> conditions = new List<Condition>();
    private readonly List<QueryRunner> queue = new List<QueryRunner>();
    private readonly DatabaseConnection connection;

    /// <summary>
    /// A writer on the main database (ConfigValues.Session).
    /// </summary>
    public RecordWriter3()
    {
    }

    public RecordWriter3(DatabaseConnection connection)
    {
        this.connection = connection;
    }

    #region Building

    /// <summary>
    /// Drops every queued command and the one being built.
    /// </summary>
    public void Reset()
    {
        queue.Clear();
        ClearCommand();
    }

    /// <summary>
    /// Starts a command on a table (or, for Select and Execute, a command whose SQL text follows).
    /// </summary>
    public void Begin(BatchAction batchAction, string table)
    {
        ClearCommand();
        action = batchAction;
        tableName = table ?? string.Empty;
    }

    public void Begin(BatchAction batchAction)
    {
        Begin(batchAction, string.Empty);
    }

    public void SetSql(string sql)
    {
        commandText = sql ?? string.Empty;
    }

    /// <summary>
    /// A column value; in a text command, a named parameter.
    /// </summary>
    public void SetValue(string column, object value)
    {
        values.Add(new KeyValuePair<string, object>(column, value));
    }

    /// <summary>
    /// A where condition: column, operator, value, and the word joining it to the next condition
    /// (AND when empty).
    /// </summary>
    public void AddWhere(string column, string op, object value, string joiner)
    {
        Condition condition = new Condition();
        condition.Column = column;
        condition.Operator = op;
        condition.Value = value;
        condition.Joiner = joiner;
        conditions.Add(condition);
    }

    /// <summary>
    /// Puts the command being built into the queue; nothing reaches the database until Commit.
    /// </summary>
    public void EndCommand()
    {
        queue.Add(BuildRunner());
        ClearCommand();
    }

    private void ClearCommand()
    {
        action = BatchAction.Statement;
        tableName = string.Empty;
        commandText = string.Empty;
        values.Clear();
        conditions.Clear();
    }

    private QueryRunner BuildRunner()
    {
        QueryRunner runner = new QueryRunner(connection ?? ConfigValues.Session);
        if (commandText.Length > 0 || action == BatchAction.Select)
        {
            runner.SetSql(commandText);
            foreach (KeyValuePair<string, object> pair in values)
            {
                runner.SetValue(pair.Key, pair.Value);
            }
            return runner;
        }
        runner.Begin(ResolveKind(), tableName);
        foreach (KeyValuePair<string, object> pair in values)
        {
            runner.SetValue(pair.Key, pair.Value);
        }
        foreach (Condition condition in conditions)
        {
            runner.AddWhere(condition.Column, condition.Operator, condition.Value, condition.Joiner);
        }
        return runner;
    }

    private QueryRunner.CommandKind ResolveKind()
    {
        switch (action)
        {
            case BatchAction.Insert:
                return QueryRunner.CommandKind.Insert;
            case BatchAction.Update:
                return QueryRunner.CommandKind.Update;
            case BatchAction.Delete:
                return QueryRunner.CommandKind.Delete;
            case BatchAction.Upsert:
                return conditions.Count > 0 ? QueryRunner.CommandKind.Merge : QueryRunner.CommandKind.Insert;
        }
        if (values.Count == 0)
        {
            return QueryRunner.CommandKind.Delete;
        }
        return conditions.Count > 0 ? QueryRunner.CommandKind.Update : QueryRunner.CommandKind.Insert;
    }

    #endregion

    #region Running

    /// <summary>
    /// Runs the queued commands (and the one being built, when it has anything) in one
    /// transaction. Returns 0 when all were stored; otherwise 1 with the database's text in pError,
    /// and nothing is stored. The queue is empty afterwards either way.
    /// </summary>
    public int Commit(out string pError)
    {
        pError = string.Empty;
        if (tableName.Length > 0 || commandText.Length > 0)
        {
            EndCommand();
        }
        if (queue.Count == 0)
        {
            return 0;
        }
        DbTransaction transaction = null;
        try
        {
            DbConnection connection = queue[0].OpenConnection();
            transaction = connection.BeginTransaction();
            foreach (QueryRunner runner in queue)
            {
                runner.Run(transaction);
            }
            transaction.Commit();
            return 0;
        }
        catch (Exception ex)
        {
            pError = ex.Message;
            if (transaction != null)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {
                    // The connection is gone; the database drops the transaction itself.
                }
            }
            return 1;
        }
        finally
        {
            if (transaction != null)
            {
                transaction.Dispose();
            }
            queue.Clear();
        }
    }

    /// <summary>
    /// Runs the read command being built at once. Returns 0 with the rows in pTable, or 1 when
    /// the read failed (pTable is then left as it was).
    /// </summary>
    public int Fill(ref DataTable pTable)
    {
        QueryRunner runner = BuildRunner();
        ClearCommand();
        return runner.Fill(tableName, ref pTable, true);
    }

    #endregion

    #region Other names the callers use

    public void Begin() { Reset(); }
    public void Clear() { Reset(); }
    public void BeginTransaction() { Reset(); }

    public void Start(BatchAction a, string table) { Begin(a, table); }
    public void BeginCommand(BatchAction a, string table) { Begin(a, table); }
    public void StartCommand(BatchAction a, string table) { Begin(a, table); }
    public void SetCommand(BatchAction a, string table) { Begin(a, table); }
    public void Prepare(BatchAction a, string table) { Begin(a, table); }
    public void AddCommand(BatchAction a, string table) { Begin(a, table); }
    public void Append(BatchAction a, string table) { Begin(a, table); }
    public void BeginStatement(BatchAction a, string table) { Begin(a, table); }
    public void BeginTable(BatchAction a, string table) { Begin(a, table); }
    public void BeginRecord(BatchAction a, string table) { Begin(a, table); }
    public void _AddCommand(BatchAction a, string table) { Begin(a, table); }
    public void Apply(BatchAction a, string table) { Begin(a, table); }
    public void Run(BatchAction a, string table) { Begin(a, table); }
    public void SetAction(BatchAction a, string table) { Begin(a, table); }

    public void Start(BatchAction a) { Begin(a); }
    public void StartCommand(BatchAction a) { Begin(a); }
    public void SetAction(BatchAction a) { Begin(a); }
    public void Prepare(BatchAction a) { Begin(a); }
    public void Reset(BatchAction a) { Begin(a); }
    public void Run(BatchAction a) { Begin(a); }
    public void SetMode(BatchAction a) { Begin(a); }
    public void SetCommand(BatchAction a) { Begin(a); }
    public void BeginCommand(BatchAction a) { Begin(a); }

    public void SetCommand(string sql) { SetSql(sql); }
    public void SetCommandText(string sql) { SetSql(sql); }
    public void SetQuery(string sql) { SetSql(sql); }
    public void SetText(string sql) { SetSql(sql); }
    public void Append(string sql) { SetSql(sql); }
    public void _AddCommand(string sql) { SetSql(sql); }
    public void SetTable(string sql) { SetSql(sql); }
    public void Run(string sql) { SetSql(sql); }

    public void AddValue(string column, object value) { SetValue(column, value); }
    public void AddField(string column, object value) { SetValue(column, value); }
    public void Add(string column, object value) { SetValue(column, value); }
    public void Set(string column, object value) { SetValue(column, value); }
    public void SetField(string column, object value) { SetValue(column, value); }
    public void _AddValue(string column, object value) { SetValue(column, value); }
    public void AddParameter(string column, object value) { SetValue(column, value); }
    public void AddFilter(string column, object value) { SetValue(column, value); }

    public void AddWhereCondition(string column, string op, object value) { AddWhere(column, op, value, string.Empty); }
    public void AddCondition(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void Where(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void AddKey(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void AddParameter(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void Run(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void Append(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void AddField(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void _AddCommand(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void Apply(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }
    public void AddFilter(string column, string op, object value, string joiner) { AddWhere(column, op, value, joiner); }

    public void Prepare() { EndCommand(); }
    public void AddCommand() { EndCommand(); }
    public void EndStatement() { EndCommand(); }
    public void Queue() { EndCommand(); }
    public void Add() { EndCommand(); }
    public void AddToBatch() { EndCommand(); }
    public void Finish() { EndCommand(); }
    public void End() { EndCommand(); }
    public void AddBatch() { EndCommand(); }
    public void Build() { EndCommand(); }
    public void _EndCommand() { EndCommand(); }
    public void Flush() { EndCommand(); }
    public void Execute() { EndCommand(); }
    public void Commit() { EndCommand(); }
    public void EndRecord() { EndCommand(); }

    public int Execute(out string error) { return Commit(out error); }
    public int Apply(out string error) { return Commit(out error); }
    public int Run(out string error) { return Commit(out error); }
    public int _Execute(out string error) { return Commit(out error); }

    public int Run(ref DataTable table) { return Fill(ref table); }
    public int Query(ref DataTable table) { return Fill(ref table); }
    public int Select(ref DataTable table) { return Fill(ref table); }
    public int ExecuteQuery(ref DataTable table) { return Fill(ref table); }
    public int FillTable(ref DataTable table) { return Fill(ref table); }

    #endregion
}
