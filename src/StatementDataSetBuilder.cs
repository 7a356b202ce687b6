/*
 * Builds a DataSet for a yearly statement. The type argument chooses the SQL for the first two
 * queries, while a third query is the same for every type. The first table gains a words column,
 * and rows of one billing type have their piutang_bpjs value reduced in place. Two relations link
 * the detail table to the other two tables, and an EntryTable is added at the end. The DataSet
 * instance is reused and emptied on every call, and null is returned when any fetch returns a
 * positive value.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class StatementDataSetBuilder
{
    private QueryRunner itsSql;
    private string statementYear = string.Empty;
    private DataSet dataSet = new DataSet(StringTable.Get(1114684547));

    public StatementDataSetBuilder(string year)
    {
        itsSql = new QueryRunner(ConfigValues.Session);
        statementYear = year;
    }

    public DataSet BuildStatementDataSet(string type)
    {
        dataSet.Reset();
        dataSet.Tables.Clear();

        DataTable dt;

        string strSql = string.Empty;

        // The type picks both this SQL and the child-table SQL further down, so the two queries
        // always belong to the same type.
        if (type.Equals(StringTable.Get(1114677674)))
        {
            strSql = StringTable.Get(1114984197);
        }
        else if (type.Equals(StringTable.Get(1114680924)))
        {
            strSql = StringTable.Get(1114983856);
        }

        itsSql.Query(strSql);
        itsSql.Query(StringTable.Get(1114735336), statementYear);


        dt = null;

        // A positive result aborts the build with null. On success, the words column is added
        // before the rows are adjusted and the table joins the DataSet.
        if (itsSql.Query(StringTable.Get(1114980466), ref dt, true) > 0) return null;
        NumberToWords.AddWordsColumn(dt, StringTable.Get(1114982423));


        decimal piutang_bpjs;
        piutang_bpjs = 0;

        string type_tagihan;
        decimal selisih_irnap;
        selisih_irnap = 0;
        type_tagihan = string.Empty;

        // Each row is read afresh, so nothing carries over between rows. For rows of the matching
        // type_tagihan, selisih_irnap is subtracted and written back; for example, 500 minus 120
        // stores 380. Other rows are left unchanged.
        foreach (DataRow dr in dt.Rows)
        {
            type_tagihan = ValueConverter.ToStr(dr[StringTable.Get(1114887335)]);
            piutang_bpjs = ValueConverter.ToDecimal(dr[StringTable.Get(1114982456)]);
            selisih_irnap = ValueConverter.ToDecimal(dr[StringTable.Get(1114887345)]);

            if (type_tagihan.Equals(StringTable.Get(1115022791)))
            {
                piutang_bpjs -= selisih_irnap;
                dr[StringTable.Get(1114982456)] = piutang_bpjs;
            }
        }

        dataSet.Tables.Add(dt);

        dt = null;
        if (type.Equals(StringTable.Get(1114677674)))
        {
            strSql = StringTable.Get(1114982445);
        }
        else if (type.Equals(StringTable.Get(1114680924)))
        {
            strSql = StringTable.Get(1114982847);
        }

        itsSql.Query(strSql);
        itsSql.Query(StringTable.Get(1114735336), statementYear);

        dt = null;

        if (itsSql.Query(StringTable.Get(1114980717), ref dt, true) > 0) return null;
        dataSet.Tables.Add(dt);

        dt = null;
        // The third query uses the same SQL for every type, but is still bound to the statement
        // year.
        strSql = StringTable.Get(1114986248);
        itsSql.Query(strSql);
        itsSql.Query(StringTable.Get(1114735336), statementYear);

        dt = null;

        if (itsSql.Query(StringTable.Get(1114986427), ref dt, true) > 0) return null;
        dataSet.Tables.Add(dt);

        dt = null;

        // Relation
        DataRelation relCol;
        DataRelation relCol1;

        // The table keys used here must be the same names used when fetching each table, or the
        // lookup fails.
        DataColumn col1_parent = dataSet.Tables[StringTable.Get(1114980466)].Columns[StringTable.Get(1114684745)];
        DataColumn col2_child = dataSet.Tables[StringTable.Get(1114980717)].Columns[StringTable.Get(1114684745)];
        DataColumn col1_parent1 = dataSet.Tables[StringTable.Get(1114986427)].Columns[StringTable.Get(1114644440)];
        DataColumn col2_child1 = dataSet.Tables[StringTable.Get(1114980717)].Columns[StringTable.Get(1114644440)];

        // Built with default constraints, so the parent column must be unique and every detail key
        // must exist in it, or the Add below throws.
        relCol = new DataRelation(StringTable.Get(1114980639), col1_parent, col2_child);
        // This relation runs from the detail table to the third table; no constraints are created,
        // so detail rows may share a key and a third-table key needs no matching detail row.
        relCol1 = new DataRelation(StringTable.Get(1114986413), col2_child1, col1_parent1, false);

        dataSet.Relations.Add(relCol);
        dataSet.Relations.Add(relCol1);
        dt = null;

        // The EntryTable is added with no fields set, so this table carries only its empty
        // structure.
        EntryTable entries = new EntryTable();

        dt = entries.GetTable();
        dataSet.Tables.Add(dt);

        return dataSet;
    }
}
