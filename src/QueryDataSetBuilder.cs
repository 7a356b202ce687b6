/*
 * Runs one of three list queries and returns its result together with an empty field table. The
 * SQL is built by joining fixed fragments with the AppSettings.AmountRoundingDecimals value, a
 * search clause and an order clause chosen by the list type. The search text goes in as a
 * parameter. The setters only store values, so they must be called before a Get method to take
 * effect.
 */
using System;
using System.Data;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.Util;

class QueryDataSetBuilder
{
    QueryRunner queryRunner;
    private string key = string.Empty;
    /// <summary>
    /// All three Get methods share this one instance, and each call clears and refills it, so a
    /// DataSet returned earlier changes with the next call.
    /// </summary>
    private DataSet dataSet = new DataSet(StringTable.ains(1114684547));
    private string searchText = string.Empty;
    private string listType = string.Empty;
    private string extraCriteria = string.Empty;

    public QueryDataSetBuilder(string keyValue)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        key = keyValue;
    }

    public void SetSearchText(string value)
    {
        searchText = value;
    }

    public void SetListType(string value)
    {
        listType = value;
    }

    public void SetExtraCriteria(string value)
    {
        extraCriteria = value;
    }

    /// <summary>
    /// Always starts with the first fragment and adds the second only when the search text is not
    /// empty. A null search text makes Equals throw.
    /// </summary>
    private string BuildSearchClause()
    {
        string clause = string.Empty;

        clause += StringTable.ains(1114994276);

        if (searchText.Equals(string.Empty) == false)
        {
            clause += StringTable.ains(1114994183);
        }

        return clause;
    }

    public DataSet GetDetailDataSet()
    {
        dataSet.Relations.Clear();
        dataSet.Tables.Clear();
        DataTable table = null;

        string sql = string.Empty;
        string orderClause = string.Empty;
        // The rounding setting is pasted into the SQL text five times here and eight times in the
        // other two queries, so it changes the query text itself rather than a parameter.
        sql = StringTable.ains(1114994389) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114994676) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993752) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993708) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993893) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993809) + BuildSearchClause() + StringTable.ains(1114994131);

        // A list type matching neither value leaves the order clause empty, so the query gets no
        // added ordering. A null list type makes Equals throw.
        if (listType.Equals(StringTable.ains(1114991858)))
        {
            orderClause = StringTable.ains(1114993185);
        }
        else if (listType.Equals(StringTable.ains(1114991786)))
        {
            orderClause = StringTable.ains(1114993400);
        }
        sql += orderClause;

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114637786), searchText);
        table = null;
        // A positive return counts as failure and yields null, leaving the DataSet empty.
        if (queryRunner.Query(StringTable.ains(1114991887), ref table, true) > 0)
        {
            return null;
        }

        dataSet.Tables.Add(table);
        table = null;

        table = null;
        // The field table is added without setting any fields.
        EntryTable entryTable = new EntryTable();
        table = entryTable.GetTable();
        dataSet.Tables.Add(table);

        return dataSet;
    }

    public DataSet GetSummaryDataSet()
    {
        dataSet.Relations.Clear();
        dataSet.Tables.Clear();
        DataTable table = null;

        string sql = string.Empty;
        string orderClause = string.Empty;
        // The search clause appears twice in this query, but the parameter is added only once.
        sql = StringTable.ains(1114993296) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992717) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992701) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992791) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992971) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992964) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993708) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993051) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993045) + BuildSearchClause() + StringTable.ains(1114996239) + BuildSearchClause();

        if (listType.Equals(StringTable.ains(1114991858)))
        {
            orderClause = StringTable.ains(1114996602);
        }
        else if (listType.Equals(StringTable.ains(1114991786)))
        {
            orderClause = StringTable.ains(1114996502);
        }
        sql += orderClause;

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114637786), searchText);
        table = null;
        if (queryRunner.Query(StringTable.ains(1114991887), ref table, true) > 0)
        {
            return null;
        }

        dataSet.Tables.Add(table);
        table = null;

        table = null;
        EntryTable entryTable = new EntryTable();
        table = entryTable.GetTable();
        dataSet.Tables.Add(table);

        return dataSet;
    }

    public DataSet GetRawDataSet()
    {
        dataSet.Relations.Clear();
        dataSet.Tables.Clear();
        DataTable table = null;

        string sql = string.Empty;
        string orderClause = string.Empty;
        // This query takes no search clause and no order clause, and it binds the search text
        // under a different parameter name from the other two.
        sql = StringTable.ains(1114993296) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992717) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992701) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992791) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992971) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114992964) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993708) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114993051) + AppSettings.AmountRoundingDecimals + StringTable.ains(1114996515);
        sql += orderClause;

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114744429), searchText);
        table = null;
        if (queryRunner.Query(StringTable.ains(1114991887), ref table, true) > 0)
        {
            return null;
        }

        dataSet.Tables.Add(table);
        table = null;

        table = null;
        EntryTable entryTable = new EntryTable();
        table = entryTable.GetTable();
        dataSet.Tables.Add(table);

        return dataSet;
    }
}
