using System.Collections.Generic;
using System.Data;
using Npgsql;

/// <summary>
/// The codes of the settings table that SettingsForm saves, by code: Names holds the name of each
/// code and Titles its title (LookUpPopulator fills the lookups from them). SettingsForm reloads
/// them after a save through the one shared instance.
/// </summary>
internal sealed class CodeTable
{
    public static Dictionary<string, string> Names = new Dictionary<string, string>();
    public static Dictionary<string, string> Titles = new Dictionary<string, string>();

    private static readonly CodeTable instance = new CodeTable();

    public static CodeTable GetInstance()
    {
        return instance;
    }

    /// <summary>Forgets the codes.</summary>
    public void Clear()
    {
        Names.Clear();
        Titles.Clear();
    }

    /// <summary>
    /// Reads the codes again from the settings table (the table SettingsForm writes): its first
    /// column is the code, the second the name and the third, where there is one, the title.
    /// Without an open session nothing is read.
    /// </summary>
    public void Reload()
    {
        DatabaseConnection session = ConfigValues.Session;
        if (session == null)
        {
            return;
        }
        DataTable table = new DataTable();
        NpgsqlConnection connection = session.GetConnection();
        bool opened = connection.State != ConnectionState.Open;
        try
        {
            if (opened)
            {
                connection.Open();
            }
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM " + StringTable.ains(1114650448), connection))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                table.Load(reader);
            }
        }
        catch (NpgsqlException)
        {
            return;
        }
        finally
        {
            if (opened)
            {
                connection.Close();
            }
        }
        foreach (DataRow row in table.Rows)
        {
            string code = row[0].ToString();
            Names[code] = table.Columns.Count > 1 ? row[1].ToString() : string.Empty;
            Titles[code] = table.Columns.Count > 2 ? row[2].ToString() : Names[code];
        }
    }
}
