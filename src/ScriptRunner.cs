using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

/// <summary>
/// Copies rows from the local source (a FilterState) into a table of the main database. A script
/// is set up as: action, then the source query and target table, then the key column of source
/// and target; hed(out error) runs it in one transaction and returns 0, or 1 with the database's
/// text. The second use queues rows into a RecordWriter3: name the target table (and the keys of
/// an existing row), then WriteRow.
/// </summary>
internal sealed class ScriptRunner
{
    /// <summary>
    /// Upsert (and Begin) updates the target row with the same key or inserts one; Update and Delete
    /// touch only rows with the same key; Insert and Execute add every row; Replace deletes the
    /// row with the same key and adds the source row.
    /// </summary>
    public enum ActionKind
    {
        Upsert,
        Update,
        Insert,
        Delete,
        Replace,
        Execute,
        Begin = Upsert,
    }

    private readonly FilterState source;
    private readonly DatabaseConnection target;
    private ActionKind action = ActionKind.Upsert;
    private string sourceQuery = string.Empty;
    private string targetTable = string.Empty;
    private string parameterName = string.Empty;
    private object parameterValue;
    private string sourceKey = string.Empty;
    private string targetKey = string.Empty;

    private string rowTable = string.Empty;
    private Dictionary<string, string> rowKeys;
    private string[] rowJoiners;
    private Dictionary<string, object> rowValues;

    public ScriptRunner()
    {
    }

    public ScriptRunner(FilterState source, DatabaseConnection target)
    {
        this.source = source;
        this.target = target;
    }

    #region Scripts from the source

    public void SetAction(ActionKind kind)
    {
        action = kind;
        sourceQuery = string.Empty;
        targetTable = string.Empty;
        parameterName = string.Empty;
        parameterValue = null;
        sourceKey = string.Empty;
        targetKey = string.Empty;
    }

    public void SetSource(string query, string table)
    {
        sourceQuery = query;
        targetTable = table;
    }

    public void SetSource(string query, string table, string name, object value)
    {
        SetSource(query, table);
        parameterName = name;
        parameterValue = value;
    }

    public void SetKey(string table, string sourceColumn, string targetColumn)
    {
        targetTable = table;
        sourceKey = sourceColumn;
        targetKey = targetColumn;
    }

    /// <summary>
    /// Reads the source rows and writes them to the target table. Returns 0 when every row was
    /// written, otherwise 1 with the reason in pError and no row written.
    /// </summary>
    public int Run(out string pError)
    {
        DataTable rows;
        source.SetCommand(sourceQuery);
        if (parameterName.Length > 0)
        {
            source.AddParameter(parameterName, parameterValue);
        }
        if (source.Execute(out rows, out pError) != 0)
        {
            return 1;
        }
        DbTransaction transaction = null;
        try
        {
            transaction = new QueryRunner(target).OpenConnection().BeginTransaction();
            foreach (DataRow row in rows.Rows)
            {
                WriteToTarget(row, transaction);
            }
            transaction.Commit();
            return 0;
        }
        catch (Exception ex)
        {
            pError = targetTable + ": " + ex.Message;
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
        }
    }

    private void WriteToTarget(DataRow row, DbTransaction transaction)
    {
        bool keyed = sourceKey.Length > 0 && targetKey.Length > 0;
        object key = keyed ? row[sourceKey] : null;
        if (!keyed && (action == ActionKind.Update || action == ActionKind.Delete))
        {
            throw new InvalidOperationException("No key column for " + targetTable + ".");
        }
        QueryRunner runner = new QueryRunner(target);
        switch (action)
        {
            case ActionKind.Upsert:
                runner.Begin(keyed ? QueryRunner.CommandKind.Merge : QueryRunner.CommandKind.Insert, targetTable);
                AddRow(runner, row, keyed);
                break;
            case ActionKind.Update:
                runner.Begin(QueryRunner.CommandKind.Update, targetTable);
                AddRow(runner, row, keyed);
                break;
            case ActionKind.Delete:
                runner.Begin(QueryRunner.CommandKind.Delete, targetTable);
                break;
            case ActionKind.Replace:
                if (keyed)
                {
                    runner.Begin(QueryRunner.CommandKind.Delete, targetTable);
                    runner.AddWhere(targetKey, "=", key, string.Empty);
                    runner.Run(transaction);
                }
                runner.Begin(QueryRunner.CommandKind.Insert, targetTable);
                AddRow(runner, row, false);
                keyed = false;
                break;
            default:
                runner.Begin(QueryRunner.CommandKind.Insert, targetTable);
                AddRow(runner, row, false);
                keyed = false;
                break;
        }
        if (keyed)
        {
            runner.AddWhere(targetKey, "=", key, string.Empty);
        }
        runner.Run(transaction);
    }

    /// <summary>
    /// Every column of the row as a value; with a key, the key column is left to the condition.
    /// </summary>
    private void AddRow(QueryRunner runner, DataRow row, bool keyed)
    {
        foreach (DataColumn column in row.Table.Columns)
        {
            if (keyed && string.Equals(column.ColumnName, targetKey, StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }
            runner.SetValue(column.ColumnName, row[column]);
        }
    }

    #endregion

    #region Rows queued into a RecordWriter3

    /// <summary>
    /// The next WriteRow adds a new row to this table.
    /// </summary>
    public void BeginInsert(string table)
    {
        rowTable = table;
        rowKeys = null;
        rowJoiners = null;
        rowValues = null;
    }

    /// <summary>
    /// The next WriteRow changes the row of this table whose key columns have these values.
    /// </summary>
    public void BeginUpdate(string table, Dictionary<string, string> keys, string[] joiners)
    {
        rowTable = table;
        rowKeys = keys;
        rowJoiners = joiners;
        rowValues = null;
    }

    /// <summary>
    /// Values that the next WriteRow writes in place of (or beside) the row's own columns.
    /// </summary>
    public void SetValues(Dictionary<string, object> values)
    {
        rowValues = values;
    }

    /// <summary>
    /// Queues the row into the writer as an insert, or an update by the keys; nothing is written
    /// until the writer commits.
    /// </summary>
    public void WriteRow(ref RecordWriter3 writer, DataRow row)
    {
        writer.Begin(rowKeys == null ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Update, rowTable);
        foreach (DataColumn column in row.Table.Columns)
        {
            if (rowValues != null && rowValues.ContainsKey(column.ColumnName))
            {
                continue;
            }
            if (rowKeys != null && rowKeys.ContainsKey(column.ColumnName))
            {
                continue;
            }
            writer.SetValue(column.ColumnName, row[column]);
        }
        if (rowValues != null)
        {
            foreach (KeyValuePair<string, object> pair in rowValues)
            {
                writer.SetValue(pair.Key, pair.Value);
            }
        }
        if (rowKeys != null)
        {
            int i = 0;
            foreach (KeyValuePair<string, string> pair in rowKeys)
            {
                string joiner = rowJoiners != null && i < rowJoiners.Length ? rowJoiners[i] : string.Empty;
                writer.AddWhere(pair.Key, "=", pair.Value, joiner);
                i++;
            }
        }
        writer.EndCommand();
        rowValues = null;
    }

    #endregion

    #region Checks on the main database

    /// <summary>
    /// True when the target table has a row whose column equals the value; false also when the
    /// check failed.
    /// </summary>
    public bool RecordExists(string table, string column, object value)
    {
        return new QueryRunner(target).RecordExists(table, column, value) == 1;
    }

    /// <summary>
    /// The number of rows of the table whose column equals the value (-1 when the count failed).
    /// </summary>
    public int CountMatches(string column, object value, string table)
    {
        return new QueryRunner(target).CountWhere(table, column, value);
    }

    /// <summary>
    /// The kind that the table holds for the document (the kind column the exports write), or an
    /// empty text when it has no row or the read failed.
    /// </summary>
    public string GetLockStatus(string table, string docNo)
    {
        QueryRunner runner = new QueryRunner(target);
        runner.SetSql("SELECT " + StringTable.Get(1114687429) + " FROM " + table + " WHERE " + StringTable.Get(1114684745) + " = @p_doc");
        runner.AddParameter("@p_doc", docNo);
        object kind = runner.ExecuteScalar();
        return kind == null ? string.Empty : ValueConverter.ToText(kind);
    }

    /// <summary>
    /// The quantity the table holds for the item under the code before this run writes (0 when
    /// there is none or the read failed).
    /// </summary>
    public decimal GetPreviousQuantity(string table, string code, string item)
    {
        QueryRunner runner = new QueryRunner(target);
        runner.SetSql("SELECT SUM(" + StringTable.Get(1114928501) + ") FROM " + table + " WHERE " + StringTable.Get(1114644440) + " = @p_code AND " + StringTable.Get(1114663214) + " = @p_item");
        runner.AddParameter("@p_code", code);
        runner.AddParameter("@p_item", item);
        return ValueConverter.ToDecimal(runner.ExecuteScalar());
    }

    /// <summary>
    /// The quantity of the item that the table holds for the document before this run writes (0
    /// when there is none or the read failed).
    /// </summary>
    public decimal GetPostedQuantity(string table, string docNo, string item)
    {
        QueryRunner runner = new QueryRunner(target);
        runner.SetSql("SELECT SUM(" + StringTable.Get(1114679962) + ") FROM " + table + " WHERE " + StringTable.Get(1114684745) + " = @p_doc AND " + StringTable.Get(1114663214) + " = @p_item");
        runner.AddParameter("@p_doc", docNo);
        runner.AddParameter("@p_item", item);
        return ValueConverter.ToDecimal(runner.ExecuteScalar());
    }

    #endregion

    #region Other names the callers use

    #endregion

    /// <summary>
    /// The item's group in the source database. Which table and column of the source hold it is
    /// not in the sources, so the lookup reports that instead of reading a guessed column.
    /// </summary>
    public string GetItemGroup(FilterState source, string item)
    {
        throw new NotSupportedException("The source's item group lookup is not in the sources.");
    }
}
