/*
 * Builds the data for one receipt's report. Three parameterised queries, each keyed by the receipt
 * id, fill a header table, a detail table and a tax summary table. Two relations then link header
 * to detail and detail to tax summary, and a table from EntryTable is appended last.
 */
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

internal sealed class ReportDataLoader6
{
    private QueryRunner runner;
    private string receiptId = string.Empty;

    /// <summary>
    /// One DataSet is held for the instance and reused, so every call to BuildReport rebuilds this
    /// same object.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));

    public ReportDataLoader6(string rcpId) 
    {
        runner = new QueryRunner(ConfigValues.Session);
        receiptId = rcpId;
    }

    public DataSet BuildReport()
    {
        // This clearing lets a repeated call start empty; otherwise the second Tables.Add of an
        // existing table name would throw.
        reportData.Reset();
        reportData.Tables.Clear();

        DataTable table;

        //CAB
        //===================================================================================
        string sql = StringTable.ains(1114985566);

        runner.SetSql(sql);
        runner.AddParameter(StringTable.ains(1114735336), (object)receiptId);

        table = null;
        // A positive result from Query aborts the build with null. Tables added before this point
        // stay in the field.
        if (runner.Query(StringTable.ains(1114980466), ref table, true) > 0) return null;
        NumberToWords.AddWordsColumn(table, StringTable.ains(1114982423));
        reportData.Tables.Add(table);

        //DET
        //===================================================================================
        table = null;

        sql = StringTable.ains(1114985861);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.ains(1114735336), (object)receiptId);
        
        table = null;
        if (runner.Query(StringTable.ains(1114980717), ref table, true) > 0) return null;
        reportData.Tables.Add(table);

        //MED
        //===================================================================================
        table = null;

        sql = StringTable.ains(1114985297);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.ains(1114735336), (object)receiptId);

        table = null;
        if (runner.Query(StringTable.ains(1114986427), ref table, true) > 0) return null;
        reportData.Tables.Add(table);
        table = null;

        //RELATION
        //===================================================================================
        DataColumn headerKey = reportData.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
        DataColumn detailKey = reportData.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114684745)];

        DataColumn vatKey = reportData.Tables[StringTable.ains(1114986427)].Columns[StringTable.ains(1114644440)];
        DataColumn detailVatKey = reportData.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114644440)];

        //Buat relationnya dari parent ke child
        DataRelation headerRelation = new DataRelation(StringTable.ains(1114980639), headerKey, detailKey);
        // The detail table is the parent here and the tax summary the child; no constraints are
        // created, so detail rows may share a tax key without adding the relation throwing.
        DataRelation vatRelation = new DataRelation(StringTable.ains(1114986413), detailVatKey, vatKey, false);

        reportData.Relations.Add(headerRelation);
        reportData.Relations.Add(vatRelation);
        table = null;

        EntryTable entries = new EntryTable();
        table = entries.GetTable();
        reportData.Tables.Add(table);

        // The caller gets the field itself, which the next BuildReport call resets.
        return reportData;
    }
}
