using System;
using System.Data;

/// <summary>
/// The save-time check of a document's module entry: a table holds one row per code, with a
/// status column; a save is refused when the row of the document's code is switched off or the
/// table cannot be read. A code with no row is not restricted.
/// </summary>
internal sealed class AccessChecker4
{
    private readonly DatabaseConnection connection;
    private readonly bool showMessage = true;

    public AccessChecker4(DatabaseConnection connection, bool showMessage)
    {
        this.connection = connection;
        this.showMessage = showMessage;
    }

    /// <summary>The check for a named user's form; the refusal is shown.</summary>
    public AccessChecker4(DatabaseConnection connection, string userCode)
    {
        this.connection = connection;
    }

    /// <summary>
    /// True when the row of pTable whose pCodeColumn equals pCode is absent or its pStatusColumn
    /// is on. A status that is off, or a read that fails, refuses the save.
    /// </summary>
    public bool IsModuleOpen(string pTable, string pCodeColumn, string pStatusColumn, string pCode)
    {
        if (!IsName(pTable) || !IsName(pCodeColumn) || !IsName(pStatusColumn))
        {
            Refuse(pTable, string.Empty);
            return false;
        }

        QueryRunner runner = new QueryRunner(this.connection);
        runner.SetSql("SELECT " + pStatusColumn + " FROM " + pTable + " WHERE " + pCodeColumn + " = @p_code");
        runner.AddParameter("@p_code", pCode ?? string.Empty);
        DataTable rows = null;
        string error;
        if (runner.Fill(pTable, ref rows, out error, true) != 0)
        {
            Refuse(pTable, error);
            return false;
        }

        foreach (DataRow row in rows.Rows)
        {
            if (!ValueConverter.IsNull(row[0]) && !ValueConverter.ToBool(row[0]))
            {
                Refuse(pTable, pCode);
                return false;
            }
        }
        return true;
    }

    public bool CanSave(string pTable, string pCodeColumn, string pStatusColumn, string pCode) { return IsModuleOpen(pTable, pCodeColumn, pStatusColumn, pCode); }
    public bool CanModify(string pTable, string pCodeColumn, string pStatusColumn, string pCode) { return IsModuleOpen(pTable, pCodeColumn, pStatusColumn, pCode); }
    public bool CheckAccess(string pTable, string pCodeColumn, string pStatusColumn, string pCode) { return IsModuleOpen(pTable, pCodeColumn, pStatusColumn, pCode); }
    public bool IsAllowed(string pTable, string pCodeColumn, string pStatusColumn, string pCode) { return IsModuleOpen(pTable, pCodeColumn, pStatusColumn, pCode); }
    public bool IsEditable(string pTable, string pCodeColumn, string pStatusColumn, string pCode) { return IsModuleOpen(pTable, pCodeColumn, pStatusColumn, pCode); }
    public bool TryLock(string pTable, string pCodeColumn, string pStatusColumn, string pCode) { return IsModuleOpen(pTable, pCodeColumn, pStatusColumn, pCode); }
    public bool CanEdit(string pTable, string pCodeColumn, string pStatusColumn, string pCode) { return IsModuleOpen(pTable, pCodeColumn, pStatusColumn, pCode); }

    /// <summary>True when pColumn of pTable can be read; a refusal is not shown.</summary>
    public bool HasAccess(string pTable, string pColumn)
    {
        if (!IsName(pTable) || !IsName(pColumn))
        {
            return false;
        }
        QueryRunner runner = new QueryRunner(this.connection);
        runner.SetSql("SELECT " + pColumn + " FROM " + pTable + " WHERE 1 = 0");
        DataTable rows = null;
        string error;
        return runner.Fill(pTable, ref rows, out error, true) == 0;
    }

    /// <summary>True when the database answers.</summary>
    public bool IsAllowed()
    {
        QueryRunner runner = new QueryRunner(this.connection);
        runner.SetSql("SELECT 1");
        if (runner.ExecuteScalar() != null)
        {
            return true;
        }
        Refuse(string.Empty, string.Empty);
        return false;
    }

    private void Refuse(string pTable, string pDetail)
    {
        if (this.showMessage)
        {
            ErrorReporter.Show(pTable, pDetail);
        }
    }

    /// <summary>Table and column names go into the SQL text, so only plain names are taken.</summary>
    private static bool IsName(string pName)
    {
        if (string.IsNullOrEmpty(pName))
        {
            return false;
        }
        foreach (char c in pName)
        {
            if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
            {
                return false;
            }
        }
        return true;
    }
}
