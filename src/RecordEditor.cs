using System.Data;

/// <summary>
/// Releases the edit locks that RecordListForm8 lists: a locked record carries the lock flag, the
/// user and the time in its own table (as AppDataService.GetDuplicateMessage reads them), and
/// Execute clears them. Without arguments every listed lock is released; with the marker value
/// and a table every lock of that table; with a record code the lock of that record.
/// </summary>
internal sealed class RecordEditor
{
    private readonly string code = string.Empty;
    private readonly string description = string.Empty;
    private readonly string tableName = string.Empty;
    private readonly bool allLocks;

    public RecordEditor()
    {
        this.allLocks = true;
    }

    /// <summary>Every lock held in the table.</summary>
    public RecordEditor(string marker, string table)
    {
        this.tableName = table ?? string.Empty;
    }

    /// <summary>The lock of one record, as the list shows it.</summary>
    public RecordEditor(string code, string description, string marker)
    {
        this.code = code ?? string.Empty;
        this.description = description ?? string.Empty;
    }

    /// <summary>Clears the locks; returns 0 when every release was stored, else 1.</summary>
    public int Execute()
    {
        string error;
        QueryRunner list = new QueryRunner(ConfigValues.Session);
        list.SetSql(StringTable.Get(1114864228));
        DataTable locks = null;
        if (list.Fill(StringTable.Get(1114678444), ref locks, out error, true) != 0)
        {
            ErrorReporter.Show(StringTable.Get(1114685906), error);
            return 1;
        }

        string codeColumn = StringTable.Get(1114684745);
        string descriptionColumn = StringTable.Get(1114687429);
        string tableColumn = StringTable.Get(1114865065);
        RecordWriter3 writer = new RecordWriter3();
        foreach (DataRow row in locks.Rows)
        {
            string rowCode = ValueConverter.ToText(row[codeColumn]);
            string rowTable = ValueConverter.ToText(row[tableColumn]);
            bool wanted = this.allLocks
                || (this.tableName.Length > 0 && rowTable.Equals(this.tableName))
                || (this.code.Length > 0 && rowCode.Equals(this.code) && ValueConverter.ToText(row[descriptionColumn]).Equals(this.description));
            if (!wanted || !IsName(rowTable))
            {
                continue;
            }
            writer.Begin(RecordWriter3.BatchAction.Update, rowTable);
            writer.SetValue(StringTable.Get(1115301115), false);
            writer.SetValue(StringTable.Get(1114865135), string.Empty);
            writer.SetValue(StringTable.Get(1114865031), System.DBNull.Value);
            writer.AddWhere(codeColumn, "=", rowCode, string.Empty);
            writer.EndCommand();
        }
        if (writer.Commit(out error) != 0)
        {
            ErrorReporter.Show(StringTable.Get(1114685906), error);
            return 1;
        }
        return 0;
    }

    /// <summary>The table name goes into the SQL text, so only a plain name is taken.</summary>
    private static bool IsName(string name)
    {
        if (name.Length == 0)
        {
            return false;
        }
        foreach (char c in name)
        {
            if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
            {
                return false;
            }
        }
        return true;
    }
}
