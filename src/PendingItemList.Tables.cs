using System.Data;
using System.Text;
using Npgsql;

/// <summary>
/// The program's tables by their keys: the name of a table (FieldValidator checks that each one
/// exists) and the create statement of a new table built on the columns of a template table
/// (PayrollReportForm).
/// </summary>
internal sealed partial class PendingItemList
{
    public enum QueryMode
    {
        Default,
        CreateTable
    }

    /// <summary>The table name of the key, followed by the suffix.</summary>
    public string GetTableName(string key, string suffix)
    {
        string name = DocumentTypes.GetTableName(key) + (suffix ?? string.Empty);
        this.items.Add(name);
        return name;
    }

    /// <summary>
    /// CREATE TABLE for tableName with the columns (names, types, lengths and, when
    /// keepNotNull is set, the NOT NULL rules) of templateName as the database describes them.
    /// An unknown template gives an empty string.
    /// </summary>
    public string BuildCreateSql(string templateName, string tableName, bool keepNotNull)
    {
        DataTable columns = new DataTable();
        NpgsqlConnection connection = this.connection.GetConnection();
        using (NpgsqlCommand command = new NpgsqlCommand(
            "SELECT column_name, data_type, character_maximum_length, numeric_precision, numeric_scale, is_nullable " +
            "FROM information_schema.columns WHERE table_name = @table ORDER BY ordinal_position", connection))
        {
            command.Parameters.AddWithValue("table", templateName);
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    columns.Load(reader);
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }
        if (columns.Rows.Count == 0)
        {
            return string.Empty;
        }
        StringBuilder sql = new StringBuilder("CREATE TABLE " + tableName + " (");
        for (int i = 0; i < columns.Rows.Count; i++)
        {
            DataRow row = columns.Rows[i];
            string type = (string)row["data_type"];
            if (row["character_maximum_length"] != System.DBNull.Value)
            {
                type += "(" + row["character_maximum_length"] + ")";
            }
            else if (type == "numeric" && row["numeric_precision"] != System.DBNull.Value)
            {
                type += "(" + row["numeric_precision"] + "," + row["numeric_scale"] + ")";
            }
            sql.Append(i == 0 ? string.Empty : ", ").Append(row["column_name"]).Append(' ').Append(type);
            if (keepNotNull && (string)row["is_nullable"] == "NO")
            {
                sql.Append(" NOT NULL");
            }
        }
        return sql.Append(')').ToString();
    }
}
