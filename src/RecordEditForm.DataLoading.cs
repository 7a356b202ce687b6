/*
 * Builds the DataTables behind the record form's grids, fills them and several editors from
 * queries run through QueryRunner with lastNameQuery as an argument, and sets which controls are
 * enabled or visible for the chosen mode. The table builders (InitializeTables, BuildResultTable,
 * CreateGridTables) must run before the loaders that refill the same tables, because the loaders
 * clear rows but never create a table. Each loader replaces the shared dataAccess field with a new
 * QueryRunner. When runQuery returns a value above zero, the loader returns early and leaves its
 * tables and editors untouched. editMode picks the status text written into loaded rows, and
 * itemIndex and itemTotal keep the highest row number seen.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;

public sealed partial class RecordEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Creates three empty tables. All three start with the same four untyped columns, which
    /// DataTable stores as strings, and end with the same two decimal columns. summaryTable and
    /// archiveTable each add one int column under different names, while referenceTable has none,
    /// so it has six columns to the others' seven. The fields are replaced with new tables, so any
    /// rows held before are dropped.
    /// </summary>
    private void InitializeTables()
    {
        this.summaryTable = null;
        this.summaryTable = new DataTable(StringTable.GetString(1114770081));
        this.summaryTable.Columns.Add(StringTable.GetString(1114679833));
        this.summaryTable.Columns.Add(StringTable.GetString(1114638846));
        this.summaryTable.Columns.Add(StringTable.GetString(1114663675));
        this.summaryTable.Columns.Add(StringTable.GetString(1114663655));
        // Values written to this column must convert to int, or the DataRow assignment throws.
        this.summaryTable.Columns.Add(StringTable.GetString(1114770262), typeof(int));
        this.summaryTable.Columns.Add(StringTable.GetString(1114770242), typeof(decimal));
        this.summaryTable.Columns.Add(StringTable.GetString(1114770291), typeof(decimal));
        this.archiveTable = null;
        this.archiveTable = new DataTable(StringTable.GetString(1114770275));
        this.archiveTable.Columns.Add(StringTable.GetString(1114679833));
        this.archiveTable.Columns.Add(StringTable.GetString(1114638846));
        this.archiveTable.Columns.Add(StringTable.GetString(1114663675));
        this.archiveTable.Columns.Add(StringTable.GetString(1114663655));
        // This int column has a different name from summaryTable's. The other six columns match
        // summaryTable's by name and type.
        this.archiveTable.Columns.Add(StringTable.GetString(1114770185), typeof(int));
        this.archiveTable.Columns.Add(StringTable.GetString(1114770242), typeof(decimal));
        this.archiveTable.Columns.Add(StringTable.GetString(1114770291), typeof(decimal));
        this.referenceTable = null;
        this.referenceTable = new DataTable(StringTable.GetString(1114770233));
        this.referenceTable.Columns.Add(StringTable.GetString(1114679833));
        this.referenceTable.Columns.Add(StringTable.GetString(1114638846));
        this.referenceTable.Columns.Add(StringTable.GetString(1114663675));
        this.referenceTable.Columns.Add(StringTable.GetString(1114663655));
        // With no int column, referenceTable's two decimal columns come fifth and sixth instead of
        // sixth and seventh.
        this.referenceTable.Columns.Add(StringTable.GetString(1114770242), typeof(decimal));
        this.referenceTable.Columns.Add(StringTable.GetString(1114770291), typeof(decimal));
    }

    /// <summary>
    /// Acts only in FormState_OPEN (edit) mode. It overwrites the status column of every row in the three sub-list
    /// tables with one fixed value, and leaves the other columns alone.
    /// </summary>
    private void ClearRowStatuses()
    {
        // In any other mode nothing changes. In this mode the three tables must already exist,
        // since reading Rows on a null table throws. Writing a column on an Unchanged row moves it
        // to Modified, while rows still in the Added state stay Added.
        if (this.editMode == ValueConverter.EditMode.FormState_OPEN)
        {
            foreach (DataRow dataRow in this.summaryTable.Rows)
            {
                dataRow[StringTable.GetString(1114638846)] = StringTable.GetString(1114642200);
            }
            foreach (DataRow dataRow2 in this.archiveTable.Rows)
            {
                dataRow2[StringTable.GetString(1114638846)] = StringTable.GetString(1114642200);
            }
            foreach (DataRow dataRow3 in this.referenceTable.Rows)
            {
                dataRow3[StringTable.GetString(1114638846)] = StringTable.GetString(1114642200);
            }
        }
    }

    /// <summary>
    /// Creates pricingTable with four text columns and five decimal columns, fills the status
    /// editor's item list, and binds itemsGrid to the still-empty table. LoadResultRows only clears
    /// and refills pricingTable, so this must run before it.
    /// </summary>
    private void BuildResultTable()
    {
        this.pricingTable = null;
        this.pricingTable = new DataTable(StringTable.GetString(1114760780));
        this.pricingTable.Columns.Add(StringTable.GetString(1114679833));
        this.pricingTable.Columns.Add(StringTable.GetString(1114638846));
        this.pricingTable.Columns.Add(StringTable.GetString(1114663675));
        this.pricingTable.Columns.Add(StringTable.GetString(1114770223));
        this.pricingTable.Columns.Add(StringTable.GetString(1114698715), typeof(decimal));
        this.pricingTable.Columns.Add(StringTable.GetString(1114770398), typeof(decimal));
        this.pricingTable.Columns.Add(StringTable.GetString(1114770377), typeof(decimal));
        this.pricingTable.Columns.Add(StringTable.GetString(1114770372), typeof(decimal));
        this.pricingTable.Columns.Add(StringTable.GetString(1114770431), typeof(decimal));
        // If the item query fails, LoadTypeItems returns early and the editor keeps its earlier
        // items, but the grid is still bound below.
        this.LoadTypeItems();
        this.itemsGrid.DataSource = this.pricingTable;
    }

    /// <summary>
    /// Replaces all rows of pricingTable with the rows returned for lastNameQuery. Text columns are
    /// converted with varToStr and amount columns with varToDecimal. itemIndex is raised to the
    /// largest row number found and is never lowered here: with itemIndex at 4 and incoming
    /// first-column values 3, 7 and 5, it ends at 7; with itemIndex at 10 it stays 10.
    /// </summary>
    private void LoadResultRows()
    {
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.addArgs(StringTable.GetString(1114773245));
        this.dataAccess.addArgs(StringTable.GetString(1114773181), this.lastNameQuery);
        DataTable t = null;
        // A result above zero from runQuery ends the method before Rows.Clear, so the grid keeps
        // the rows it showed before.
        if (this.dataAccess.runQuery(StringTable.GetString(1114747656), ref t, true) > 0)
        {
            return;
        }
        // pricingTable must already exist from BuildResultTable. This removes only the rows and
        // keeps the columns.
        this.pricingTable.Rows.Clear();
        int num = 0;
        // Every loaded row gets the same status value, and FormState_NEW uses a different value from
        // the other modes, so rows shown in FormState_NEW carry the Add marker.
        string value = StringTable.GetString(1114641560);
        if (this.editMode == ValueConverter.EditMode.FormState_NEW)
        {
            value = StringTable.GetString(1114642196);
        }
        // A null result leaves the table empty after the clear, and it is still rebound below.
        if (t != null)
        {
            for (int i = 0; i < t.Rows.Count; i++)
            {
                DataRow dataRow = this.pricingTable.NewRow();
                // The row number is converted before the new row is added. If the conversion
                // throws, the rows copied so far stay in the cleared table and itemIndex keeps the
                // maximum reached up to then.
                num = Convert.ToInt32(ValueConverter.varToObject(ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114679833)])));
                // The same first-column value is stored as text in the grid row, even though it is
                // compared numerically below.
                dataRow[StringTable.GetString(1114679833)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114679833)]);
                // Every row gets the single status text chosen above, not a value from the query
                // result.
                dataRow[StringTable.GetString(1114638846)] = value;
                dataRow[StringTable.GetString(1114663675)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114663675)]);
                dataRow[StringTable.GetString(1114770223)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114770223)]);
                dataRow[StringTable.GetString(1114698715)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114698715)]);
                dataRow[StringTable.GetString(1114770398)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114770398)]);
                dataRow[StringTable.GetString(1114770377)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114770377)]);
                dataRow[StringTable.GetString(1114770372)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114770372)]);
                dataRow[StringTable.GetString(1114770431)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114770431)]);
                this.pricingTable.Rows.Add(dataRow);
                // Running maximum that carries over from earlier calls as well as across this
                // loop.
                if (num > this.itemIndex)
                {
                    this.itemIndex = num;
                }
            }
        }
        this.itemsGrid.DataSource = this.pricingTable;
        t = null;
    }

    /// <summary>
    /// Recreates the three sub-list tables, then reads header rows for lastNameQuery and copies
    /// values into categoryCombo and amountEdit2. Each row sets currentCode, so after the loop it
    /// holds the code from the last row returned, whatever that row's type. The three type keys
    /// lead to identical assignments, so the last row matching any of them decides what both
    /// editors show. Rows of other types change only currentCode, and if no row matches, the
    /// editors keep their previous values.
    /// </summary>
    private void LoadHeaderFields()
    {
        string selectCommand = string.Empty;
        // Runs before the query, so the three tables are emptied even if the query then fails.
        this.InitializeTables();
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        selectCommand = StringTable.GetString(1114773165);
        // The first query argument is built by joining two stored fragments in this order.
        selectCommand += StringTable.GetString(1114773353);
        this.dataAccess.addArgs(selectCommand);
        this.dataAccess.addArgs(StringTable.GetString(1114773181), this.lastNameQuery);
        DataTable t = null;
        if (this.dataAccess.runQuery(StringTable.GetString(1114747687), ref t, true) > 0)
        {
            return;
        }
        if (t != null)
        {
            foreach (DataRow dataRow in t.Rows)
            {
                // The value of this type column decides whether the row also updates the editors
                // below.
                string text = ValueConverter.varToStr(dataRow[StringTable.GetString(1114771872)]);
                this.currentCode = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663655)]);
                if (text.Equals(StringTable.GetString(1114675122)))
                {
                    this.categoryCombo.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663655)]);
                    this.amountEdit2.EditValue = ValueConverter.varToDecimal(dataRow[StringTable.GetString(1114770242)]);
                }
                if (text.Equals(StringTable.GetString(1114675074)))
                {
                    this.categoryCombo.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663655)]);
                    this.amountEdit2.EditValue = ValueConverter.varToDecimal(dataRow[StringTable.GetString(1114770242)]);
                }
                if (text.Equals(StringTable.GetString(1114674986)))
                {
                    this.categoryCombo.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663655)]);
                    this.amountEdit2.EditValue = ValueConverter.varToDecimal(dataRow[StringTable.GetString(1114770242)]);
                }
            }
        }
        t = null;
    }

    /// <summary>
    /// Creates one of three tables, chosen by tableKind, and binds it to its own grid: codeTable to
    /// detailsGrid, historyTable to logGrid, detailTable to linkGrid. All three share the same
    /// nine-column schema and table name. Any other tableKind creates nothing and leaves all three
    /// grids as they were, and a null tableKind throws at the first Equals. RefreshGridRows clears
    /// the table of the same kind without creating it, so this must run for that kind first.
    /// </summary>
    private void CreateGridTables(string tableKind)
    {
        if (tableKind.Equals(StringTable.GetString(1114684731)))
        {
            this.codeTable = null;
            this.codeTable = new DataTable(StringTable.GetString(1114674298));
            this.codeTable.Columns.Add(StringTable.GetString(1114679833));
            this.codeTable.Columns.Add(StringTable.GetString(1114638846));
            this.codeTable.Columns.Add(StringTable.GetString(1114663675));
            this.codeTable.Columns.Add(StringTable.GetString(1114773296));
            this.codeTable.Columns.Add(StringTable.GetString(1114645252));
            // Column types alternate: the first five columns are text, the sixth decimal, the
            // seventh text and the last two decimal. RefreshGridRows writes each one with the
            // matching converter.
            this.codeTable.Columns.Add(StringTable.GetString(1114698715), typeof(decimal));
            this.codeTable.Columns.Add(StringTable.GetString(1114663655));
            this.codeTable.Columns.Add(StringTable.GetString(1114663786), typeof(decimal));
            this.codeTable.Columns.Add(StringTable.GetString(1114637804), typeof(decimal));
            this.detailsGrid.DataSource = this.codeTable;
            return;
        }
        if (tableKind.Equals(StringTable.GetString(1114770109)))
        {
            this.historyTable = null;
            // Same schema and table name as codeTable. Only the field and the bound grid differ.
            this.historyTable = new DataTable(StringTable.GetString(1114674298));
            this.historyTable.Columns.Add(StringTable.GetString(1114679833));
            this.historyTable.Columns.Add(StringTable.GetString(1114638846));
            this.historyTable.Columns.Add(StringTable.GetString(1114663675));
            this.historyTable.Columns.Add(StringTable.GetString(1114773296));
            this.historyTable.Columns.Add(StringTable.GetString(1114645252));
            this.historyTable.Columns.Add(StringTable.GetString(1114698715), typeof(decimal));
            this.historyTable.Columns.Add(StringTable.GetString(1114663655));
            this.historyTable.Columns.Add(StringTable.GetString(1114663786), typeof(decimal));
            this.historyTable.Columns.Add(StringTable.GetString(1114637804), typeof(decimal));
            this.logGrid.DataSource = this.historyTable;
            return;
        }
        if (tableKind.Equals(StringTable.GetString(1114770103)))
        {
            this.detailTable = null;
            this.detailTable = new DataTable(StringTable.GetString(1114674298));
            this.detailTable.Columns.Add(StringTable.GetString(1114679833));
            this.detailTable.Columns.Add(StringTable.GetString(1114638846));
            this.detailTable.Columns.Add(StringTable.GetString(1114663675));
            this.detailTable.Columns.Add(StringTable.GetString(1114773296));
            this.detailTable.Columns.Add(StringTable.GetString(1114645252));
            this.detailTable.Columns.Add(StringTable.GetString(1114698715), typeof(decimal));
            this.detailTable.Columns.Add(StringTable.GetString(1114663655));
            this.detailTable.Columns.Add(StringTable.GetString(1114663786), typeof(decimal));
            this.detailTable.Columns.Add(StringTable.GetString(1114637804), typeof(decimal));
            this.linkGrid.DataSource = this.detailTable;
        }
    }

    /// <summary>
    /// Runs one query with lastNameQuery and tableKind as arguments, then refills the table that
    /// matches tableKind, recomputes totals through RecalculateTotals and rebinds that table's
    /// grid. The query runs before tableKind is checked, so an unknown kind still queries but
    /// changes nothing. itemTotal is shared by all three kinds: loading codeTable with row numbers
    /// 2 and 9 and then historyTable with 4 leaves itemTotal at 9, if it started lower.
    /// </summary>
    private void RefreshGridRows(string tableKind)
    {
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.addArgs(StringTable.GetString(1114773286));
        this.dataAccess.addArgs(StringTable.GetString(1114773181), this.lastNameQuery);
        this.dataAccess.addArgs(StringTable.GetString(1114667188), tableKind);
        DataTable t = null;
        // On a failed query the tables, grids and totals all stay as they were, and
        // RecalculateTotals is not called.
        if (this.dataAccess.runQuery(StringTable.GetString(1114747848), ref t, true) > 0)
        {
            return;
        }
        int num = 0;
        // The status text is chosen once and written into every loaded row of whichever table is
        // refilled.
        string value = StringTable.GetString(1114641560);
        if (this.editMode == ValueConverter.EditMode.FormState_NEW)
        {
            value = StringTable.GetString(1114642196);
        }
        if (tableKind.Equals(StringTable.GetString(1114684731)))
        {
            // Requires codeTable to have been created by CreateGridTables for this kind. Clear
            // removes the rows and keeps the columns.
            this.codeTable.Clear();
            if (t != null)
            {
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    DataRow dataRow = this.codeTable.NewRow();
                    // A row number that cannot be converted throws here, after earlier rows were
                    // already added to the cleared table.
                    num = Convert.ToInt32(ValueConverter.varToObject(ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114679833)])));
                    dataRow[StringTable.GetString(1114679833)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114679833)]);
                    dataRow[StringTable.GetString(1114638846)] = value;
                    dataRow[StringTable.GetString(1114663675)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114663675)]);
                    dataRow[StringTable.GetString(1114773296)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114773296)]);
                    dataRow[StringTable.GetString(1114645252)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114645252)]);
                    dataRow[StringTable.GetString(1114698715)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114698715)]);
                    dataRow[StringTable.GetString(1114663655)] = ValueConverter.varToStr(t.Rows[i][StringTable.GetString(1114663655)]);
                    dataRow[StringTable.GetString(1114663786)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114663786)]);
                    dataRow[StringTable.GetString(1114637804)] = ValueConverter.varToDecimal(t.Rows[i][StringTable.GetString(1114637804)]);
                    this.codeTable.Rows.Add(dataRow);
                    // itemTotal is the same counter the other two branches raise, so it holds the
                    // largest row number across all three kinds.
                    if (num > this.itemTotal)
                    {
                        this.itemTotal = num;
                    }
                }
            }
            // Totals are recomputed even when the result was null and the table is now empty.
            this.RecalculateTotals();
            this.detailsGrid.DataSource = this.codeTable;
        }
        else if (tableKind.Equals(StringTable.GetString(1114770109)))
        {
            // Same copy as the codeTable branch, into historyTable, which is bound to logGrid.
            this.historyTable.Clear();
            if (t != null)
            {
                for (int j = 0; j < t.Rows.Count; j++)
                {
                    DataRow dataRow2 = this.historyTable.NewRow();
                    num = Convert.ToInt32(ValueConverter.varToObject(ValueConverter.varToStr(t.Rows[j][StringTable.GetString(1114679833)])));
                    dataRow2[StringTable.GetString(1114679833)] = ValueConverter.varToStr(t.Rows[j][StringTable.GetString(1114679833)]);
                    dataRow2[StringTable.GetString(1114638846)] = value;
                    dataRow2[StringTable.GetString(1114663675)] = ValueConverter.varToStr(t.Rows[j][StringTable.GetString(1114663675)]);
                    dataRow2[StringTable.GetString(1114773296)] = ValueConverter.varToStr(t.Rows[j][StringTable.GetString(1114773296)]);
                    dataRow2[StringTable.GetString(1114645252)] = ValueConverter.varToStr(t.Rows[j][StringTable.GetString(1114645252)]);
                    dataRow2[StringTable.GetString(1114698715)] = ValueConverter.varToDecimal(t.Rows[j][StringTable.GetString(1114698715)]);
                    dataRow2[StringTable.GetString(1114663655)] = ValueConverter.varToStr(t.Rows[j][StringTable.GetString(1114663655)]);
                    dataRow2[StringTable.GetString(1114663786)] = ValueConverter.varToDecimal(t.Rows[j][StringTable.GetString(1114663786)]);
                    dataRow2[StringTable.GetString(1114637804)] = ValueConverter.varToDecimal(t.Rows[j][StringTable.GetString(1114637804)]);
                    this.historyTable.Rows.Add(dataRow2);
                    if (num > this.itemTotal)
                    {
                        this.itemTotal = num;
                    }
                }
            }
            this.RecalculateTotals();
            this.logGrid.DataSource = this.historyTable;
        }
        else if (tableKind.Equals(StringTable.GetString(1114770103)))
        {
            // Same copy again, into detailTable, which is bound to linkGrid.
            this.detailTable.Clear();
            if (t != null)
            {
                for (int k = 0; k < t.Rows.Count; k++)
                {
                    DataRow dataRow3 = this.detailTable.NewRow();
                    num = Convert.ToInt32(ValueConverter.varToObject(ValueConverter.varToStr(t.Rows[k][StringTable.GetString(1114679833)])));
                    dataRow3[StringTable.GetString(1114679833)] = ValueConverter.varToStr(t.Rows[k][StringTable.GetString(1114679833)]);
                    dataRow3[StringTable.GetString(1114638846)] = value;
                    dataRow3[StringTable.GetString(1114663675)] = ValueConverter.varToStr(t.Rows[k][StringTable.GetString(1114663675)]);
                    dataRow3[StringTable.GetString(1114773296)] = ValueConverter.varToStr(t.Rows[k][StringTable.GetString(1114773296)]);
                    dataRow3[StringTable.GetString(1114645252)] = ValueConverter.varToStr(t.Rows[k][StringTable.GetString(1114645252)]);
                    dataRow3[StringTable.GetString(1114698715)] = ValueConverter.varToDecimal(t.Rows[k][StringTable.GetString(1114698715)]);
                    dataRow3[StringTable.GetString(1114663655)] = ValueConverter.varToStr(t.Rows[k][StringTable.GetString(1114663655)]);
                    dataRow3[StringTable.GetString(1114663786)] = ValueConverter.varToDecimal(t.Rows[k][StringTable.GetString(1114663786)]);
                    dataRow3[StringTable.GetString(1114637804)] = ValueConverter.varToDecimal(t.Rows[k][StringTable.GetString(1114637804)]);
                    this.detailTable.Rows.Add(dataRow3);
                    if (num > this.itemTotal)
                    {
                        this.itemTotal = num;
                    }
                }
            }
            this.RecalculateTotals();
            this.linkGrid.DataSource = this.detailTable;
        }
        t = null;
    }

    /// <summary>
    /// Reads detail rows for lastNameQuery and copies their values into the form's editors. The
    /// kind column splits rows in two. Rows with the one matching key set only remarksText,
    /// categoryCombo and emailEdit, and every other row sets the full group of editors. Each row
    /// overwrites what earlier rows wrote, and currentCode ends with the code of the last row. With
    /// no rows, the editors keep their earlier values.
    /// </summary>
    private void LoadDetailFields()
    {
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.addArgs(StringTable.GetString(1114786973));
        this.dataAccess.addArgs(StringTable.GetString(1114773181), this.lastNameQuery);
        DataTable t = null;
        if (this.dataAccess.runQuery(StringTable.GetString(1114747711), ref t, true) > 0)
        {
            return;
        }
        string strB = StringTable.GetString(1114641560);
        if (this.editMode == ValueConverter.EditMode.FormState_NEW)
        {
            strB = StringTable.GetString(1114642196);
        }
        if (t != null)
        {
            foreach (DataRow dataRow in t.Rows)
            {
                string text = ValueConverter.varToStr(dataRow[StringTable.GetString(1114682231)]);
                this.currentCode = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663655)]);
                if (text.Equals(StringTable.GetString(1114675130)))
                {
                    // remarksText receives a decimal from varToDecimal, not text.
                    this.remarksText.EditValue = ValueConverter.varToDecimal(dataRow[StringTable.GetString(1114770309)]);
                    this.categoryCombo.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663655)]);
                    this.emailEdit.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663625)]);
                }
                else
                {
                    this.categoryCombo.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663655)]);
                    // orderCountEdit is filled through varToInt, and the amount editors below
                    // through varToDecimal.
                    this.orderCountEdit.EditValue = ValueConverter.varToInt(dataRow[StringTable.GetString(1114770329)]);
                    this.emailEdit.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114663625)]);
                    this.codeEdit.EditValue = ValueConverter.varToStr(dataRow[StringTable.GetString(1114679833)]);
                    this.remarksText.EditValue = ValueConverter.varToDecimal(dataRow[StringTable.GetString(1114770309)]);
                    this.priceEdit.EditValue = ValueConverter.varToDecimal(dataRow[StringTable.GetString(1114770358)]);
                    // In FormState_NEW aliasEdit starts empty. In the other modes it gets the mode's
                    // status value rather than a value from the row.
                    if (this.editMode == ValueConverter.EditMode.FormState_NEW)
                    {
                        this.aliasEdit.EditValue = string.Empty;
                    }
                    else
                    {
                        this.aliasEdit.EditValue = strB;
                    }
                    // codeMirrorEdit copies categoryCombo's value as just set for this row.
                    this.codeMirrorEdit.EditValue = this.categoryCombo.EditValue;
                    // The grouped test is true only when the last comparison holds, so amountEdit3
                    // copies remarksText only when modeRadioGroup's value equals the key that
                    // ApplyModeLayout uses to hide both tab pages. If EditValue is null, ToString
                    // throws.
                    if (((this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114674242)) || this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114674290))) || this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114675114))) && this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114675114)))
                    {
                        this.amountEdit3.EditValue = this.remarksText.EditValue;
                    }
                }
            }
        }
        t = null;
    }

    /// <summary>
    /// Runs a query and appends one row to the returned table. Two of that row's text columns are
    /// set to empty strings and the rest keep their defaults. The stored command string goes to
    /// runQuery as its first argument, and a separate string is passed through addArgs. A run that
    /// does not fail must return a table, or NewRow throws.
    /// </summary>
    private void AddEmptyRow()
    {
        string selectCommand = StringTable.GetString(1114665182);
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.addArgs(StringTable.GetString(1114772690));
        DataTable t = null;
        if (this.dataAccess.runQuery(selectCommand, ref t, true) > 0)
        {
            return;
        }
        DataRow dataRow = t.NewRow();
        // The returned table must have both of these columns, or the DataRow indexer throws
        // ArgumentException.
        dataRow[StringTable.GetString(1114663675)] = string.Empty;
        dataRow[StringTable.GetString(1114645252)] = string.Empty;
        t.Rows.Add(dataRow);
        t = null;
    }

    /// <summary>
    /// Replaces the status editor's item list with one text value per returned row, in query order.
    /// A run that does not fail must return a table, or the loop throws.
    /// </summary>
    private void LoadTypeItems()
    {
        string selectCommand = StringTable.GetString(1114749212);
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.addArgs(StringTable.GetString(1114772630));
        DataTable t = null;
        if (this.dataAccess.runQuery(selectCommand, ref t, true) > 0)
        {
            return;
        }
        // Items are cleared only after a successful query, so repeated calls do not stack
        // duplicates and a failed query keeps the old list.
        this.statusEditor.Items.Clear();
        foreach (DataRow dataRow in t.Rows)
        {
            this.statusEditor.Items.Add(ValueConverter.varToStr(dataRow[StringTable.GetString(1114749184)]));
        }
        t = null;
    }

    /// <summary>
    /// Asks every open form whose Name equals one stored key to reload by calling StartLoading on
    /// it. The cast assumes any form with that name is a RecordListForm2; a form of another type
    /// with the same name throws InvalidCastException.
    /// </summary>
    private void RefreshOpenForms()
    {
        int i = 0;
        while (i < Application.OpenForms.Count)
        {
            Form form = Application.OpenForms[i];
            // string.Equals here is ordinal and case-sensitive.
            if (form.Name.Equals(StringTable.GetString(1114772652)))
            {
                ((RecordListForm2)form).StartLoading();
            }
            i++;
        }
    }

    /// <summary>
    /// FormState_NEW and FormState_OPEN enable both buttons, FormState_KEY (a loaded record) and
    /// Delete disable them, and any other mode leaves
    /// them as they were.
    /// </summary>
    private void UpdateButtonStates()
    {
        switch (this.editMode)
        {
            case ValueConverter.EditMode.FormState_NEW:
            case ValueConverter.EditMode.FormState_OPEN:
                this.deleteButton.Enabled = true;
                this.closeButton.Enabled = true;
                break;
            case ValueConverter.EditMode.FormState_KEY:
            case ValueConverter.EditMode.Delete:
                this.deleteButton.Enabled = false;
                this.closeButton.Enabled = false;
                break;
        }
    }

    /// <summary>
    /// Sets the layout for the value chosen in modeRadioGroup. Each of five stored keys has its own
    /// branch that sets tab-page visibility and which editors, lookups and the upload button are
    /// enabled. All five branches enable archivedCheck and balanceEdit2 and hide cityLabel and
    /// amountEdit3. Every branch but the first unchecks activeCheck and notifyCheck, and the
    /// second, third and fifth also clear formulaCombo's text and set totalEdit to zero. A value
    /// matching none of the keys leaves every control as it was, and a null EditValue throws at
    /// ToString.
    /// </summary>
    private void ApplyModeLayout()
    {
        // First key: only the general tab is shown and most editors and checks are enabled. The
        // area, department, region and branch controls stay disabled.
        if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114680445)))
        {
            this.generalTab.PageVisible = true;
            this.detailsTab.PageVisible = false;
            this.remarksText.Enabled = true;
            this.amountEdit.Enabled = true;
            this.originLookUp.Enabled = true;
            this.cityLabel.Visible = false;
            this.amountEdit3.Visible = false;
            this.activeCheck.Enabled = true;
            this.notifyCheck.Enabled = true;
            this.approvedCheck.Enabled = true;
            this.archivedCheck.Enabled = true;
            this.formulaCombo.Enabled = true;
            this.totalEdit.Enabled = true;
            // This value is overwritten just below by the display-mode check, so zoneLookup ends
            // up matching districtLookup.
            this.zoneLookup.Enabled = true;
            this.cityLookup.Enabled = true;
            // In the Simple display mode districtLookup and zoneLookup are both disabled; in any
            // other display mode both are enabled.
            if (AppSettings.CurrentDisplayMode == AppSettings.DisplayMode.Simple)
            {
                this.districtLookup.Enabled = false;
                this.zoneLookup.Enabled = false;
            }
            else
            {
                this.districtLookup.Enabled = true;
                this.zoneLookup.Enabled = true;
            }
            this.areaLookup.Enabled = false;
            this.departmentLookUp.Enabled = false;
            this.regionLookup.Enabled = false;
            this.branchCodeEdit.Enabled = false;
            this.branchLookup.Enabled = false;
            this.amountEdit2.Enabled = true;
            this.balanceEdit2.Enabled = true;
            this.photoPanel.Visible = true;
            // Only the first two branches check PhotoFeature; the other three always disable
            // uploadButton. Each branch returns, so the later key checks are skipped.
            if (AppSettings.PhotoFeature == AppSettings.FeatureState.Enabled)
            {
                this.uploadButton.Enabled = true;
                return;
            }
            this.uploadButton.Enabled = false;
            return;
        }
        else
        {
            // Second key: both tab pages are visible. The amount, origin, formula and total
            // controls are disabled, and formula and total are cleared. cityLookup, districtLookup
            // and regionLookup stay enabled.
            if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114674298)))
            {
                this.generalTab.PageVisible = true;
                this.detailsTab.PageVisible = true;
                this.remarksText.Enabled = false;
                this.amountEdit.Enabled = false;
                this.originLookUp.Enabled = false;
                this.cityLabel.Visible = false;
                this.amountEdit3.Visible = false;
                this.activeCheck.Enabled = false;
                this.activeCheck.Checked = false;
                this.notifyCheck.Enabled = false;
                this.approvedCheck.Enabled = false;
                this.archivedCheck.Enabled = true;
                this.formulaCombo.Enabled = false;
                this.formulaCombo.Text = string.Empty;
                this.totalEdit.Enabled = false;
                this.totalEdit.EditValue = 0m;
                this.notifyCheck.Checked = false;
                this.activeCheck.Checked = false;
                this.zoneLookup.Enabled = false;
                this.cityLookup.Enabled = true;
                this.districtLookup.Enabled = true;
                this.areaLookup.Enabled = false;
                this.departmentLookUp.Enabled = false;
                this.regionLookup.Enabled = true;
                this.branchCodeEdit.Enabled = false;
                this.branchLookup.Enabled = false;
                this.amountEdit2.Enabled = true;
                this.balanceEdit2.Enabled = true;
                this.photoPanel.Visible = true;
                if (AppSettings.PhotoFeature == AppSettings.FeatureState.Enabled)
                {
                    this.uploadButton.Enabled = true;
                    return;
                }
                this.uploadButton.Enabled = false;
                return;
            }
            else
            {
                // Third key: only the general tab is shown, areaLookup is the only lookup enabled
                // and amountEdit2 is disabled. uploadButton is disabled whatever PhotoFeature
                // says.
                if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114674242)))
                {
                    this.generalTab.PageVisible = true;
                    this.detailsTab.PageVisible = false;
                    this.remarksText.Enabled = false;
                    this.amountEdit.Enabled = false;
                    this.originLookUp.Enabled = false;
                    this.cityLabel.Visible = false;
                    this.amountEdit3.Visible = false;
                    this.activeCheck.Enabled = false;
                    this.activeCheck.Checked = false;
                    this.notifyCheck.Enabled = false;
                    this.approvedCheck.Enabled = false;
                    this.archivedCheck.Enabled = true;
                    this.formulaCombo.Enabled = false;
                    this.formulaCombo.Text = string.Empty;
                    this.totalEdit.Enabled = false;
                    this.totalEdit.EditValue = 0m;
                    this.zoneLookup.Enabled = false;
                    this.cityLookup.Enabled = false;
                    this.districtLookup.Enabled = false;
                    this.areaLookup.Enabled = true;
                    this.departmentLookUp.Enabled = false;
                    this.regionLookup.Enabled = false;
                    this.branchCodeEdit.Enabled = false;
                    this.branchLookup.Enabled = false;
                    this.notifyCheck.Checked = false;
                    this.activeCheck.Checked = false;
                    this.amountEdit2.Enabled = false;
                    this.balanceEdit2.Enabled = true;
                    this.photoPanel.Visible = true;
                    this.uploadButton.Enabled = false;
                    return;
                }
                else if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114674290)))
                {
                    this.generalTab.PageVisible = true;
                    this.detailsTab.PageVisible = false;
                    this.remarksText.Enabled = false;
                    this.amountEdit.Enabled = false;
                    this.originLookUp.Enabled = true;
                    this.cityLabel.Visible = false;
                    this.amountEdit3.Visible = false;
                    this.activeCheck.Enabled = false;
                    this.activeCheck.Checked = false;
                    this.notifyCheck.Enabled = false;
                    this.approvedCheck.Enabled = false;
                    this.archivedCheck.Enabled = true;
                    this.formulaCombo.Enabled = true;
                    this.totalEdit.Enabled = true;
                    this.zoneLookup.Enabled = false;
                    this.cityLookup.Enabled = true;
                    this.districtLookup.Enabled = false;
                    this.areaLookup.Enabled = false;
                    this.departmentLookUp.Enabled = true;
                    this.regionLookup.Enabled = false;
                    this.branchCodeEdit.Enabled = false;
                    this.branchLookup.Enabled = false;
                    this.notifyCheck.Checked = false;
                    this.activeCheck.Checked = false;
                    this.amountEdit2.Enabled = false;
                    this.balanceEdit2.Enabled = true;
                    this.photoPanel.Visible = true;
                    this.uploadButton.Enabled = false;
                    return;
                }
                else
                {
                    // Fifth key: hides both tab pages and photoPanel. Among the lookups, only
                    // branchCodeEdit and branchLookup are enabled.
                    if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.GetString(1114675114)))
                    {
                        this.generalTab.PageVisible = false;
                        this.detailsTab.PageVisible = false;
                        this.remarksText.Enabled = false;
                        this.amountEdit.Enabled = false;
                        this.originLookUp.Enabled = false;
                        this.cityLabel.Visible = false;
                        this.amountEdit3.Visible = false;
                        this.activeCheck.Enabled = false;
                        this.activeCheck.Checked = false;
                        this.notifyCheck.Enabled = false;
                        this.approvedCheck.Enabled = false;
                        this.archivedCheck.Enabled = true;
                        this.formulaCombo.Enabled = false;
                        this.formulaCombo.Text = string.Empty;
                        this.totalEdit.Enabled = false;
                        this.totalEdit.EditValue = 0m;
                        this.zoneLookup.Enabled = false;
                        this.cityLookup.Enabled = false;
                        this.districtLookup.Enabled = false;
                        this.areaLookup.Enabled = false;
                        this.departmentLookUp.Enabled = false;
                        this.regionLookup.Enabled = false;
                        this.branchCodeEdit.Enabled = true;
                        this.branchLookup.Enabled = true;
                        this.notifyCheck.Checked = false;
                        this.activeCheck.Checked = false;
                        this.amountEdit2.Enabled = false;
                        this.balanceEdit2.Enabled = true;
                        this.photoPanel.Visible = false;
                        this.uploadButton.Enabled = false;
                    }
                }
            }
        }
    }
}
