/*
 * Assembles a DataSet for one document's report: a master table and a detail table, each loaded by
 * a query filtered on the document ID and linked by a relation on a shared column, plus a company
 * header table. BuildDataSet drives the steps and calls LoadTable for each query, returning null
 * if either query fails. The header values come from custom settings or from cached settings,
 * depending on two flags.
 */
using System.Data;

internal sealed class ReportDataLoader
{
    private QueryRunner mQuery;
    private string mStrDocumentID = string.Empty;
    /// <summary>
    /// The same DataSet instance is returned by every call, so a later BuildDataSet resets a set
    /// that was handed out earlier.
    /// </summary>
    private DataSet mDS = new DataSet(StringTable.GetString(1114684547));

    public ReportDataLoader(string documentID)
    {
        mQuery = new QueryRunner(ConfigValues.Connection);
        mStrDocumentID = documentID;
    }

    public DataSet BuildDataSet()
    {
        // Emptying the set first lets repeated calls succeed; otherwise adding a table whose name
        // is already present would throw.
        mDS.Reset();
        mDS.Tables.Clear();

        // Master rows
        DataTable lTable = LoadTable(StringTable.GetString(1115072285), StringTable.GetString(1114980466));
        if (lTable == null)
        {
            return null;
        }
        NumberToWords.AddWordsColumn(lTable, StringTable.GetString(1114915844));
        mDS.Tables.Add(lTable);

        // Detail rows
        lTable = LoadTable(StringTable.GetString(1115071695), StringTable.GetString(1114980717));
        if (lTable == null)
        {
            return null;
        }
        mDS.Tables.Add(lTable);

        // Both columns are looked up by the same name; if either is missing the lookup gives null
        // and the DataRelation constructor throws.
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

        // The custom branch fills three of the line fields and leaves unset the one that the
        // default branch fills second.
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
        // A positive FillTable result counts as a failure and yields null; otherwise the table
        // comes back through the ref argument.
        if (mQuery.FillTable(tableName, ref lTable, true) > 0)
        {
            return null;
        }
        return lTable;
    }
}
