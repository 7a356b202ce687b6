using System.Collections.Generic;
using System.Data;
using Npgsql;

/// <summary>
/// The codes of the settings table that SettingsForm saves, by code: cau holds the name of each
/// code and cav its title (LookUpPopulator fills the lookups from them). SettingsForm reloads
/// them after a save through the one shared instance.
/// </summary>
internal sealed class CodeTable
{
    public static Dictionary<string, string> cau = new Dictionary<string, string>();
    public static Dictionary<string, string> cav = new Dictionary<string, string>();

    private static readonly CodeTable instance = new CodeTable();

    public static CodeTable cax()
    {
        return instance;
    }

    /// <summary>Forgets the codes.</summary>
    public void caz()
    {
        cau.Clear();
        cav.Clear();
    }

    /// <summary>
    /// Reads the codes again from the settings table (the table SettingsForm writes): its first
    /// column is the code, the second the name and the third, where there is one, the title.
    /// Without an open session nothing is read.
    /// </summary>
    public void aukm()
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
            cau[code] = table.Columns.Count > 1 ? row[1].ToString() : string.Empty;
            cav[code] = table.Columns.Count > 2 ? row[2].ToString() : cau[code];
        }
    }
}
