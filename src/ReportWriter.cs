using System.Collections.Generic;

/// <summary>
/// Collects the statements that save the report settings (a statement of its own, or a row of
/// columns and values for a table) and runs them in order on the program's database with Commit.
/// A failed statement is thrown as a DatabaseException and stops the statements after it.
/// </summary>
internal static class ReportWriter
{
    private static readonly List<QueryRunner> pending = new List<QueryRunner>();

    /// <summary>Adds a statement of its own (the text of the command).</summary>
    public static void AddCommand(QueryRunner.CommandKind kind, string sql)
    {
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetSql(sql);
        pending.Add(runner);
    }

    /// <summary>Adds a new row for the table; AddValue gives its columns.</summary>
    public static void AddCommand(string table, string keyColumn)
    {
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.Begin(QueryRunner.CommandKind.Insert, table);
        pending.Add(runner);
    }

    /// <summary>Gives the column of the last row added its value.</summary>
    public static void AddValue(string column, object value)
    {
        pending[pending.Count - 1].SetValue(column, value);
    }

    /// <summary>Runs the collected statements in order and starts a new collection.</summary>
    public static void Commit()
    {
        List<QueryRunner> runners = new List<QueryRunner>(pending);
        pending.Clear();
        foreach (QueryRunner runner in runners)
        {
            runner.Execute();
        }
    }
}
