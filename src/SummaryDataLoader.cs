/*
 * Loads a summary for one document. A first query fills a master table, which gets a column from
 * NumberToWords and a translated first-row column. A second query, built by joining three strings,
 * fills a child table that one relation links to the master. An empty EntryTable is appended last,
 * and any FillTable result above zero returns null.
 */
using System.Data;

internal sealed class SummaryDataLoader
{
    private QueryRunner queryRunner;
    private string documentNo = string.Empty;
    private DataSet dataSet = new DataSet(StringTable.GetString(1114684547));

    public SummaryDataLoader(string documentNo)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        this.documentNo = documentNo;
    }

    public DataSet LoadDataSet()
    {
        dataSet.Reset();
        dataSet.Tables.Clear();
        DataTable table;
        string sql = StringTable.GetString(1114994733);
        queryRunner.SetCommandText(sql);
        queryRunner.AddParameter(StringTable.GetString(1114735336), (object)documentNo);
        table = null;
        if (queryRunner.FillTable(StringTable.GetString(1114980466), ref table, true) > 0)
            return null;
        // Both extra columns are added before the table joins the dataSet.
        NumberToWords.AddWordsColumn(table, StringTable.GetString(1114915844));
        UiHelper.AddTranslatedFirstRowColumn(table);
        dataSet.Tables.Add(table);
        table = null;
        // 获取调拨单
        sql = StringTable.GetString(1114995098);
        // 调拨单类型，1、调拨单，2、调出单，3、入库单
        sql += StringTable.GetString(1114683342);
        // The command text is the three parts joined in order, and all three go to SetCommandText
        // as one string.
        sql += StringTable.GetString(1115063993);
        queryRunner.SetCommandText(sql);
        queryRunner.AddParameter(StringTable.GetString(1114735336), (object)documentNo);
        table = null;
        if (queryRunner.FillTable(StringTable.GetString(1114980717), ref table, true) > 0)
            return null;
        dataSet.Tables.Add(table);
        table = null;
        // 创建关联
        DataRelation relation;
        // Both tables use the same key column name. Because the relation adds constraints, every
        // child key must exist in the master table.
        DataColumn parentColumn = dataSet.Tables[StringTable.GetString(1114980466)].Columns[StringTable.GetString(1114684745)];
        DataColumn childColumn = dataSet.Tables[StringTable.GetString(1114980717)].Columns[StringTable.GetString(1114684745)];
        relation = new DataRelation(StringTable.GetString(1114980639), parentColumn, childColumn);
        dataSet.Relations.Add(relation);
        table = null;
        // No fields are set here, so the appended table comes straight from a new EntryTable.
        EntryTable entryTable = new EntryTable();
        table = entryTable.GetTable();
        dataSet.Tables.Add(table);
        return dataSet;
    }
}
