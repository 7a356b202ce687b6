/*
 * Builds the second report DataSet for one document: master and detail tables loaded with the
 * document ID as a query parameter, a words column added to the master, a relation joining the two
 * on a column of the same name, and a company header table. BuildSecondaryDataSet runs these steps
 * in order and LoadTable runs each query. A failed query makes the whole build return null, and
 * header fields come from custom settings when the matching flags are set, else from cached
 * settings.
 */
using System.Data;

internal sealed class SecondaryDataLoader
{
    private QueryRunner mQuery;
    private string mStrDocumentID = string.Empty;
    /// <summary>
    /// This set is kept across calls and returned directly, so each build wipes any DataSet this
    /// object returned before.
    /// </summary>
    private DataSet mDS = new DataSet(StringTable.GetString(1114684547));

    public SecondaryDataLoader(string documentID)
    {
        mQuery = new QueryRunner(ConfigValues.Connection);
        mStrDocumentID = documentID;
    }

    public DataSet BuildSecondaryDataSet()
    {
        // Starting from an empty set avoids duplicate-name errors when tables with the same names
        // are added again.
        mDS.Reset();
        mDS.Tables.Clear();

        // Master rows
        DataTable lTable = LoadTable(StringTable.GetString(1114980617), StringTable.GetString(1114980466));
        if (lTable == null)
        {
            return null;
        }
        // AddWordsColumn gets a different column key here than it does in ReportDataLoader.
        NumberToWords.AddWordsColumn(lTable, StringTable.GetString(1114679962));
        mDS.Tables.Add(lTable);

        // Detail rows
        lTable = LoadTable(StringTable.GetString(1114983947), StringTable.GetString(1114980717));
        if (lTable == null)
        {
            return null;
        }
        mDS.Tables.Add(lTable);

        DataColumn lParentColumn = mDS.Tables[StringTable.GetString(1114980466)].Columns[StringTable.GetString(1114684745)];
        DataColumn lChildColumn = mDS.Tables[StringTable.GetString(1114980717)].Columns[StringTable.GetString(1114684745)];
        mDS.Relations.Add(new DataRelation(StringTable.GetString(1114980639), lParentColumn, lChildColumn));

        // Company header
        EntryTable lHeader = new EntryTable();
        if (AppSettings.UseCustomTitle)
        {
            lHeader.UpdateField(StringTable.GetString(1114687375), AppSettings.CustomTitle);
        }
        else
        {
            lHeader.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }

        // With UseCustomHeader set, only three line fields are filled, not the four that the
        // settings-based branch fills.
        if (AppSettings.UseCustomHeader)
        {
            lHeader.UpdateField(StringTable.GetString(1114687395), AppSettings.CustomHeaderLine1);
            lHeader.UpdateField(StringTable.GetString(1114686545), AppSettings.CustomHeaderLine2);
            lHeader.UpdateField(StringTable.GetString(1114686543), AppSettings.CustomHeaderLine3);
        }
        else
        {
            lHeader.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            lHeader.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            lHeader.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            lHeader.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
        }
        lHeader.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        lHeader.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));

        mDS.Tables.Add(lHeader.GetTable());
        return mDS;
    }

    private DataTable LoadTable(string sql, string tableName)
    {
        mQuery.SetCommand(sql);
        mQuery.AddParameter(StringTable.GetString(1114735336), mStrDocumentID);
        DataTable lTable = null;
        // Any result above zero is treated as a failed fill and reported to the caller as null.
        if (mQuery.FillTable(tableName, ref lTable, true) > 0)
        {
            return null;
        }
        return lTable;
    }
}
