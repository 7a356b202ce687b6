/*
 * Loads three result sets for one date into a single DataSet named Report, links them with two
 * relations and appends a further table from EntryTable. Each query binds the same named parameter
 * to the date given to the constructor. The same DataSet object is emptied and refilled on every
 * LoadData call, so a caller holding an earlier result sees it change.
 */
using System.Data;

internal sealed class DataSetLoader
{
    private QueryRunner queryRunner;
    private string toDate = string.Empty;
    private DataSet reportData = new DataSet("Report");

    public DataSetLoader(string toDate)
    {
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.toDate = toDate;
    }

    public DataSet LoadData()
    {
        // Reset empties the set from the previous call, relations included, so the fixed table and
        // relation names can be added again without a duplicate-name error.
        this.reportData.Reset();
        this.reportData.Tables.Clear();
        DataTable dataTableResult;
        var strSqlPrimary = StringTable.ains(1115067943);
        this.queryRunner.SetSql(strSqlPrimary);
        this.queryRunner.AddParameter(StringTable.ains(1114735336), (object)this.toDate);
        dataTableResult = null;
        // A result above zero from Query means failure: null is returned, and any tables already
        // added stay in reportData.
        if (this.queryRunner.Query("SalesTrans", ref dataTableResult, true) > 0)
        {
            return null;
        }
        this.reportData.Tables.Add(dataTableResult);
        dataTableResult = null;

        strSqlPrimary = StringTable.ains(1115067487);
        this.queryRunner.SetSql(strSqlPrimary);
        this.queryRunner.AddParameter(StringTable.ains(1114735336), (object)this.toDate);
        dataTableResult = null;
        if (this.queryRunner.Query("SalesEntry", ref dataTableResult, true) > 0)
        {
            return null;
        }
        this.reportData.Tables.Add(dataTableResult);
        dataTableResult = null;

        strSqlPrimary = StringTable.ains(1114985297);
        this.queryRunner.SetSql(strSqlPrimary);
        this.queryRunner.AddParameter(StringTable.ains(1114735336), (object)this.toDate);
        dataTableResult = null;
        if (this.queryRunner.Query("OrdEntry", ref dataTableResult, true) > 0)
        {
            return null;
        }
        this.reportData.Tables.Add(dataTableResult);
        dataTableResult = null;

        DataRelation relationPrimary;
        DataRelation relation;
        DataColumn col1;
        DataColumn col2;
        DataColumn col4;
        DataColumn col3;
        // Columns are looked up by name. The first relation makes SalesTrans the parent of
        // SalesEntry by SalesTransId, and the second makes SalesEntry the parent of OrdEntry by
        // OrderTransId. Adding them creates constraints that fail if the parent key values are not
        // unique.
        col1 = this.reportData.Tables["SalesTrans"].Columns["SalesTransId"];
        col2 = this.reportData.Tables["SalesEntry"].Columns["SalesTransId"];
        col4 = this.reportData.Tables["OrdEntry"].Columns["OrderTransId"];
        col3 = this.reportData.Tables["SalesEntry"].Columns["OrderTransId"];
        relationPrimary = new DataRelation("Relation_SalesTrans", col1, col2);
        relation = new DataRelation("Relation_OrdEntry", col3, col4);
        this.reportData.Relations.Add(relationPrimary);
        this.reportData.Relations.Add(relation);

        dataTableResult = null;
        var clsTblUserInfo = new EntryTable();
        dataTableResult = clsTblUserInfo.GetTable();

        this.reportData.Tables.Add(dataTableResult);

        return this.reportData;
    }
}
