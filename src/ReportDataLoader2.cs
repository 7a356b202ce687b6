/*
 * Loads one document's data into a reused DataSet. Three queries fill a master, a header and a
 * detail table, each taking the document number as its parameter. Two relations then chain master
 * to header and header to detail. A fourth table of setting values is appended last. If any
 * FillTable result is above zero, the method returns null and leaves the dataSet partly filled.
 */
using System.Data;

internal sealed class ReportDataLoader2
{
    private QueryRunner queryRunner;
    private string documentNo = string.Empty;
    private DataSet dataSet = new DataSet(StringTable.GetString(1114684547));

    public ReportDataLoader2(string documentNo)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        this.documentNo = documentNo;
    }

    public DataSet LoadDataSet()
    {
        // Reset and Clear drop the tables and relations from an earlier call. Without them a
        // second call would add tables that are already present, and Tables.Add rejects those.
        dataSet.Reset();
        dataSet.Tables.Clear();
        EntryTable entryTable;
        DataTable table;
        string sql = string.Empty;
        // 商品主数据
        sql = StringTable.GetString(1114990112);
        queryRunner.SetCommandText(sql);
        queryRunner.AddParameter(StringTable.GetString(1114735336), (object)documentNo);
        table = null;
        // FillTable fills table through ref. A result above zero ends the load with null, so
        // callers must handle a null DataSet.
        if (queryRunner.FillTable(StringTable.GetString(1114980466), ref table, true) > 0)
            return null;
        dataSet.Tables.Add(table);
        table = null;
        // 单头
        sql = StringTable.GetString(1114990479);
        queryRunner.SetCommandText(sql);
        queryRunner.AddParameter(StringTable.GetString(1114735336), (object)documentNo);
        table = null;
        if (queryRunner.FillTable(StringTable.GetString(1114980717), ref table, true) > 0)
            return null;
        dataSet.Tables.Add(table);
        table = null;
        // 单身
        sql = StringTable.GetString(1114985297);
        queryRunner.SetCommandText(sql);
        queryRunner.AddParameter(StringTable.GetString(1114735336), (object)documentNo);
        table = null;
        if (queryRunner.FillTable(StringTable.GetString(1114986427), ref table, true) > 0)
            return null;
        dataSet.Tables.Add(table);
        table = null;
        // 创建关联
        DataRelation masterToHeader, headerToDetail;
        // Tables are found by the names given to FillTable, so these names must match. A missing
        // table name makes the indexer return null, and this line then throws.
        DataColumn masterKey = dataSet.Tables[StringTable.GetString(1114980466)].Columns[StringTable.GetString(1114684745)];
        DataColumn headerMasterKey = dataSet.Tables[StringTable.GetString(1114980717)].Columns[StringTable.GetString(1114684745)];
        DataColumn detailKey = dataSet.Tables[StringTable.GetString(1114986427)].Columns[StringTable.GetString(1114644440)];
        DataColumn headerKey = dataSet.Tables[StringTable.GetString(1114980717)].Columns[StringTable.GetString(1114644440)];
        // 主数据和单头之间创建关联
        masterToHeader = new DataRelation(StringTable.GetString(1114980639), masterKey, headerMasterKey);
        // 单头和单身之间创建关联
        headerToDetail = new DataRelation(StringTable.GetString(1114986413), headerKey, detailKey);
        // Each relation built with this constructor also creates a unique constraint on its parent
        // column and a foreign key on its child column. Duplicate parent keys or child rows
        // without a parent therefore make Add throw.
        dataSet.Relations.Add(masterToHeader);
        dataSet.Relations.Add(headerToDetail);
        table = null;
        // This last table is built from settings, not from a query. Each UpdateField pairs a field
        // name with either a fixed AppSettings value or a value looked up through
        // AppSettingsCache.
        entryTable = new EntryTable();
        // 品牌
        if (AppSettings.UseFixedBrand)
        {
            entryTable.UpdateField(StringTable.GetString(1114687375), AppSettings.FixedBrand);
        }
        else
        {
            entryTable.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }
        // The fixed branch sets three fields and the lookup branch sets four. The field set only
        // in the lookup branch gets no value when fixed accounts are used.
        if (AppSettings.UseFixedAccounts)
        {
            entryTable.UpdateField(StringTable.GetString(1114687395), AppSettings.FixedMemberAccount);
            entryTable.UpdateField(StringTable.GetString(1114686545), AppSettings.FixedAccount2);
            entryTable.UpdateField(StringTable.GetString(1114686543), AppSettings.FixedAccount3);
        }
        else
        {
            entryTable.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            entryTable.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            entryTable.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            entryTable.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));

        }
        // 新用户
        entryTable.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        // 增量
        entryTable.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        // GetTable runs after every field is set. The table is added without any relation to the
        // queried tables.
        table = entryTable.GetTable();
        dataSet.Tables.Add(table);
        return dataSet;
    }
}
