/*
 * Builds a DataSet of five tables for one key value. Four queries, each bound to the key, fill a
 * header table, a line table and two tables below the lines. Three relations then link the header
 * to the lines and the lines to each lower table. A fifth table of named fields is filled from
 * AppSettings or AppSettingsCache, depending on two flags. If any query reports failure, the
 * method returns null.
 */
using System.Data;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.Util;

class InterfaceDataSetBuilder
{
    QueryRunner queryRunner = null;
    private string key = string.Empty;
    /// <summary>
    /// There is one DataSet per builder, and each BuildDataSet call refills and returns that same
    /// instance, so a result kept from an earlier call changes too.
    /// </summary>
    private DataSet dataSet = new DataSet(StringTable.ains(1114684547));

    public InterfaceDataSetBuilder(string keyValue)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        key = keyValue;
    }

    public DataSet BuildDataSet()
    {
        // The DataSet is a field, so tables and relations from a previous call are dropped first.
        dataSet.Reset();
        dataSet.Tables.Clear();

        string sql = string.Empty;
        sql = StringTable.ains(1114987692);
        // Each of the four queries sets its SQL and then adds the key parameter, in that order, on
        // the one shared runner.
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), key);
        DataTable table = null;
        // A positive return counts as failure, and the tables added so far stay in the field until
        // the next call. The table name passed here is the one used to find the table when the
        // relations are built.
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
        {
            return null;
        }
        dataSet.Tables.Add(table);
        table = null;

        sql = StringTable.ains(1114988030);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), key);
        table = null;
        if (queryRunner.Query(StringTable.ains(1114980717), ref table, true) > 0)
        {
            return null;
        }
        dataSet.Tables.Add(table);
        table = null;

        sql = StringTable.ains(1114986248);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), key);
        table = null;
        if (queryRunner.Query(StringTable.ains(1114986427), ref table, true) > 0)
        {
            return null;
        }
        dataSet.Tables.Add(table);
        table = null;

        sql = StringTable.ains(1114987504);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), key);
        table = null;
        if (queryRunner.Query(StringTable.ains(1114986741), ref table, true) > 0)
        {
            return null;
        }
        dataSet.Tables.Add(table);
        table = null;

        DataColumn headerKeyColumn = dataSet.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
        DataColumn lineKeyColumn = dataSet.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114684745)];

        DataColumn childLineIdColumn = dataSet.Tables[StringTable.ains(1114986427)].Columns[StringTable.ains(1114644440)];
        DataColumn lineIdColumn = dataSet.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114644440)];

        DataColumn secondChildLineIdColumn = dataSet.Tables[StringTable.ains(1114986741)].Columns[StringTable.ains(1114644440)];

        // By default these relations add a unique constraint on each parent column and a foreign
        // key on each child column. Duplicate header keys or line ids, or child rows with no
        // parent, make Relations.Add throw. The line id column is the parent of two relations.
        DataRelation headerLineRelation = new DataRelation(StringTable.ains(1114980639), headerKeyColumn, lineKeyColumn);
        DataRelation lineChildRelation = new DataRelation(StringTable.ains(1114986413), lineIdColumn, childLineIdColumn);
        DataRelation lineSecondChildRelation = new DataRelation(StringTable.ains(1114986648), lineIdColumn, secondChildLineIdColumn);
        dataSet.Relations.Add(headerLineRelation);
        dataSet.Relations.Add(lineChildRelation);
        dataSet.Relations.Add(lineSecondChildRelation);

        table = null;
        EntryTable entryTable = new EntryTable();

        if (AppSettings.UseReportStoreName == true)
        {
            entryTable.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        } else {
            entryTable.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // The cache branch fills a fourth field that the AppSettings branch leaves unset.
        if (AppSettings.UseReportMerchantFields == true)
        {
            entryTable.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entryTable.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entryTable.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entryTable.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entryTable.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entryTable.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entryTable.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        // These two fields always come from the cache, whatever the flags.
        entryTable.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entryTable.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        table = entryTable.GetTable();
        // The field table has no relation to the other tables.
        dataSet.Tables.Add(table);

        return dataSet;
    }
}
