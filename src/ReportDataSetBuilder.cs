/*
 * Builds the DataSet for a yearly report by running two year-filtered queries through a
 * QueryRunner bound to ConfigValues.Session, then linking their tables with a relation on a shared
 * column. It also adds a third table of header and address entries, taken from AppSettings or from
 * AppSettingsCache. The same DataSet instance is emptied and refilled on every call, so a set
 * returned earlier changes when the builder runs again. The result is null when either fetch
 * returns a positive value.
 */
using System.Data;
using System.Windows.Forms;

internal sealed class ReportDataSetBuilder
{
    private QueryRunner itsSql;
    private string reportYear = string.Empty;
    private DataSet dataSet = new DataSet(StringTable.Get(1114684547));

    public ReportDataSetBuilder(string year)
    {
        itsSql = new QueryRunner(ConfigValues.Session);
        reportYear = year;
    }

    public DataSet BuildDataSet()
    {
        // Reset drops the tables and relations left from the previous call; without it, re-adding
        // tables under the same names would throw a duplicate-name exception.
        dataSet.Reset();
        dataSet.Tables.Clear();

        string strSql = StringTable.Get(1115071947);

        // Each query takes three calls in order: load the SQL text, bind the year parameter, then
        // fetch into dt.
        itsSql.Query(strSql);
        itsSql.Query(StringTable.Get(1114735336), reportYear);

        DataTable dt = null;

        // A positive result aborts the whole build with null. The same string-table key is used
        // below to find this table by name, so the two uses must match.
        if (itsSql.Query(StringTable.Get(1114980466), ref dt, true) > 0) return null;
        dataSet.Tables.Add(dt);
        dt = null;

        strSql = StringTable.Get(1115071240);
        itsSql.Query(strSql);
        itsSql.Query(StringTable.Get(1114735336), reportYear);
        dt = null;

        if (itsSql.Query(StringTable.Get(1114980717), ref dt, true) > 0) return null;
        dataSet.Tables.Add(dt);
        dt = null;

        // Relation
        DataColumn[] col1 = new DataColumn[1];
        DataColumn[] col2 = new DataColumn[1];

        col1[0] = dataSet.Tables[StringTable.Get(1114980466)].Columns[StringTable.Get(1114684745)];
        col2[0] = dataSet.Tables[StringTable.Get(1114980717)].Columns[StringTable.Get(1114684745)];

        // This constructor creates constraints by default, so the parent column must hold unique
        // values and every child value must exist in the parent, or Add throws.
        DataRelation relCol = new DataRelation(StringTable.Get(1114980639), col1[0], col2[0]);
        dataSet.Relations.Add(relCol);
        dt = null;

        EntryTable entries = new EntryTable();

        // Each override flag chooses between values typed into AppSettings and values read through
        // AppSettingsCache.
        if (AppSettings.HeaderOverride)
        {                
            entries.UpdateField(StringTable.Get(1114687375), AppSettings.HeaderName);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
        }
        
        if (AppSettings.AddressOverride)
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettings.AddressLine1);
            entries.UpdateField(StringTable.Get(1114686545), AppSettings.AddressLine2);
            entries.UpdateField(StringTable.Get(1114686543), AppSettings.AddressLine3);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
            entries.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
            entries.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
            entries.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
        }

        // These two entries are written whichever branch ran above.
        entries.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
        entries.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));

        // The entries become the DataSet's third table.
        dt = entries.GetTable();
        dataSet.Tables.Add(dt);

        return dataSet;
    }
}
