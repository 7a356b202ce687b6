/*
 * Builds the in-memory tables behind the form's grids, fills them from database queries keyed on
 * currentKey, and turns columns, tabs and editors on and off according to the values selected in
 * calcModeRadio and genderGroup. Each load creates a fresh QueryRunner in dataAccess, passes
 * currentKey, and copies the returned rows one by one into a form table, stamping every row with a
 * state value chosen by formMode. BindGridSource must have run for a grid name before
 * RefreshModeGrid is called with it, since the refresh clears and refills the table that
 * BindGridSource creates. The loaders also raise itemCount, detailCount and subCount to the
 * highest number read from the key column. The grid event handlers at the end keep each header
 * row's state value in step with the user's edits and reject rows that fail validation.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class ItemEntryForm3 : XtraForm
{
    /// <summary>
    /// Recreates the table for one of three named grids and binds it as that grid's data source,
    /// pairing lookupTable with historyGrid, historyTable with auditGrid and auditTable with
    /// stockGrid. All three tables get the same nine columns: the sixth, eighth and ninth are typed
    /// as decimal and the rest are left as string. Any rows the old table held are dropped along
    /// with it. A name that matches no branch changes nothing, and a null gridName throws
    /// NullReferenceException from Equals.
    /// </summary>
    private void BindGridSource(string gridName)
    {
        if (gridName.Equals(StringTable.Get(1114684731)))
        {
            this.lookupTable = null;
            this.lookupTable = new DataTable(StringTable.Get(1114674298));
            this.lookupTable.Columns.Add(StringTable.Get(1114679833));
            this.lookupTable.Columns.Add(StringTable.Get(1114638846));
            this.lookupTable.Columns.Add(StringTable.Get(1114663675));
            this.lookupTable.Columns.Add(StringTable.Get(1114773296));
            this.lookupTable.Columns.Add(StringTable.Get(1114645252));
            this.lookupTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            this.lookupTable.Columns.Add(StringTable.Get(1114663655));
            this.lookupTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
            this.lookupTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
            // Rebinding is required because the grid would otherwise keep showing the discarded
            // table object.
            this.historyGrid.DataSource = this.lookupTable;
        }
        else if (gridName.Equals(StringTable.Get(1114770109)))
        {
            this.historyTable = null;
            this.historyTable = new DataTable(StringTable.Get(1114674298));
            this.historyTable.Columns.Add(StringTable.Get(1114679833));
            this.historyTable.Columns.Add(StringTable.Get(1114638846));
            this.historyTable.Columns.Add(StringTable.Get(1114663675));
            this.historyTable.Columns.Add(StringTable.Get(1114773296));
            this.historyTable.Columns.Add(StringTable.Get(1114645252));
            this.historyTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            this.historyTable.Columns.Add(StringTable.Get(1114663655));
            this.historyTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
            this.historyTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
            this.auditGrid.DataSource = this.historyTable;
        }
        else if (gridName.Equals(StringTable.Get(1114770103)))
        {
            this.auditTable = null;
            this.auditTable = new DataTable(StringTable.Get(1114674298));
            this.auditTable.Columns.Add(StringTable.Get(1114679833));
            this.auditTable.Columns.Add(StringTable.Get(1114638846));
            this.auditTable.Columns.Add(StringTable.Get(1114663675));
            this.auditTable.Columns.Add(StringTable.Get(1114773296));
            this.auditTable.Columns.Add(StringTable.Get(1114645252));
            this.auditTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            this.auditTable.Columns.Add(StringTable.Get(1114663655));
            this.auditTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
            this.auditTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
            this.stockGrid.DataSource = this.auditTable;
        }
    }

    /// <summary>
    /// Replaces stockTable with a new nine-column table whose last three columns are decimal, and
    /// binds it to no control here. It shares only its first three column names and 1114663655 with
    /// the grid tables built by BindGridSource, so rows cannot be copied between them by column
    /// name without checking.
    /// </summary>
    private void BuildHeaderTable()
    {
        this.stockTable = null;
        this.stockTable = new DataTable(StringTable.Get(1114770410));
        this.stockTable.Columns.Add(StringTable.Get(1114679833));
        this.stockTable.Columns.Add(StringTable.Get(1114638846));
        this.stockTable.Columns.Add(StringTable.Get(1114663675));
        this.stockTable.Columns.Add(StringTable.Get(1114663655));
        this.stockTable.Columns.Add(StringTable.Get(1114770329));
        this.stockTable.Columns.Add(StringTable.Get(1114663625));
        this.stockTable.Columns.Add(StringTable.Get(1114770324), typeof(decimal));
        this.stockTable.Columns.Add(StringTable.Get(1114770309), typeof(decimal));
        this.stockTable.Columns.Add(StringTable.Get(1114770358), typeof(decimal));
    }

    /// <summary>
    /// Reloads mainTable with the rows returned for currentKey and binds it to headerGrid. Rows are
    /// copied field by field rather than by assigning the query result, so the grid keeps
    /// mainTable's own columns and each row gets the formMode state value instead of any value the
    /// query returned. mainTable must already contain every column written below; a missing column
    /// makes the DataRow indexer throw ArgumentException.
    /// </summary>
    private void LoadGridRows()
    {
        int num2;
        DataTable dataTable;
        // Holds the number parsed from the current row's key; only its largest value is kept, in
        // itemCount.
        int num = 0;
        // Every loaded row gets the same state value. When formMode is New it is the new-row state
        // that OnCellValueChanged checks for, so in that mode all rows count as new.
        string str = StringTable.Get(1114641560);
        if (this.formMode == ValueConverter.EditMode.New)
        {
            str = StringTable.Get(1114642196);
        }
        // A fresh QueryRunner replaces dataAccess on every load, so the field always holds the
        // runner of the most recent query.
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.Run(StringTable.Get(1114773245));
        this.dataAccess.Run(StringTable.Get(1114773181), this.currentKey);
        dataTable = null;
        // The load goes ahead only when this Run returns zero or less; a positive result leaves
        // mainTable, headerGrid and itemCount as they were.
        if (this.dataAccess.Run(StringTable.Get(1114747656), ref dataTable, true) <= 0)
        {
            // Old rows are cleared before the copy so that repeated loads do not stack duplicates.
            this.mainTable.Rows.Clear();
            if (dataTable != null)
            {
                for (num2 = 0; num2 < dataTable.Rows.Count; num2++)
                {
                    DataRow row = this.mainTable.NewRow();
                    // Convert.ToInt32 throws FormatException if the digits text is empty or not a
                    // whole number, and OverflowException if it exceeds the int range. Either one
                    // ends the load partway, with mainTable holding only the rows copied before
                    // it.
                    num = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(dataTable.Rows[num2][StringTable.Get(1114679833)])));
                    row[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[num2][StringTable.Get(1114679833)]);
                    row[StringTable.Get(1114638846)] = str;
                    row[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[num2][StringTable.Get(1114663675)]);
                    row[StringTable.Get(1114770223)] = ValueConverter.ToText(dataTable.Rows[num2][StringTable.Get(1114770223)]);
                    row[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(dataTable.Rows[num2][StringTable.Get(1114698715)]);
                    row[StringTable.Get(1114770398)] = ValueConverter.ToDecimal(dataTable.Rows[num2][StringTable.Get(1114770398)]);
                    row[StringTable.Get(1114770377)] = ValueConverter.ToDecimal(dataTable.Rows[num2][StringTable.Get(1114770377)]);
                    row[StringTable.Get(1114770372)] = ValueConverter.ToDecimal(dataTable.Rows[num2][StringTable.Get(1114770372)]);
                    row[StringTable.Get(1114770431)] = ValueConverter.ToDecimal(dataTable.Rows[num2][StringTable.Get(1114770431)]);
                    this.mainTable.Rows.Add(row);
                    // itemCount only ever rises here and is not reset before the loop. With keys
                    // numbered 3, 7 and 5 and itemCount starting at 4, it ends at 7; if itemCount
                    // is already 9, it stays 9.
                    if (num > this.itemCount)
                    {
                        this.itemCount = num;
                    }
                }
            }
            // Binding happens even when the query returned no table, so headerGrid then shows the
            // emptied mainTable.
            this.headerGrid.DataSource = this.mainTable;
            dataTable = null;
        }
    }

    /// <summary>
    /// Refills one of the three grid tables from a query that takes both currentKey and gridName,
    /// using the same name dispatch and table-to-grid pairing as BindGridSource. Unlike
    /// BindGridSource, it keeps the existing table and its columns and only clears the rows, so the
    /// table for that name must already exist. All three branches raise the single shared
    /// detailCount, so after several grids are refreshed it holds the highest key number across all
    /// of them.
    /// </summary>
    private void RefreshModeGrid(string gridName)
    {
        int num3;
        DataTable dataTable;
        int num = 0;
        string str = StringTable.Get(1114641560);
        if (this.formMode == ValueConverter.EditMode.New)
        {
            str = StringTable.Get(1114642196);
        }
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.Run(StringTable.Get(1114773286));
        this.dataAccess.Run(StringTable.Get(1114773181), this.currentKey);
        this.dataAccess.Run(StringTable.Get(1114667188), gridName);
        dataTable = null;
        // As in LoadGridRows, a positive result skips the refresh entirely and leaves the old rows
        // on screen.
        if (this.dataAccess.Run(StringTable.Get(1114747848), ref dataTable, true) <= 0)
        {
            if (gridName.Equals(StringTable.Get(1114684731)))
            {
                // DataTable.Clear removes the rows but keeps the columns set up by BindGridSource,
                // which the copy below writes into by name.
                this.lookupTable.Clear();
                if (dataTable != null)
                {
                    for (num3 = 0; num3 < dataTable.Rows.Count; num3++)
                    {
                        DataRow row = this.lookupTable.NewRow();
                        num = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114679833)])));
                        row[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114679833)]);
                        row[StringTable.Get(1114638846)] = str;
                        row[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114663675)]);
                        row[StringTable.Get(1114773296)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114773296)]);
                        row[StringTable.Get(1114645252)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114645252)]);
                        row[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114698715)]);
                        row[StringTable.Get(1114663655)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114663655)]);
                        row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114663786)]);
                        row[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114637804)]);
                        this.lookupTable.Rows.Add(row);
                        if (num > this.detailCount)
                        {
                            this.detailCount = num;
                        }
                    }
                }
                // RefreshSummary is called directly, with null sender and arguments, after the
                // rows are in place and before the grid is rebound.
                this.RefreshSummary(null, null);
                this.historyGrid.DataSource = this.lookupTable;
            }
            else if (gridName.Equals(StringTable.Get(1114770109)))
            {
                this.historyTable.Clear();
                if (dataTable != null)
                {
                    for (num3 = 0; num3 < dataTable.Rows.Count; num3++)
                    {
                        DataRow row2 = this.historyTable.NewRow();
                        num = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114679833)])));
                        row2[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114679833)]);
                        row2[StringTable.Get(1114638846)] = str;
                        row2[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114663675)]);
                        row2[StringTable.Get(1114773296)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114773296)]);
                        row2[StringTable.Get(1114645252)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114645252)]);
                        row2[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114698715)]);
                        row2[StringTable.Get(1114663655)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114663655)]);
                        row2[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114663786)]);
                        row2[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114637804)]);
                        this.historyTable.Rows.Add(row2);
                        if (num > this.detailCount)
                        {
                            this.detailCount = num;
                        }
                    }
                }
                this.RefreshSummary(null, null);
                this.auditGrid.DataSource = this.historyTable;
            }
            else if (gridName.Equals(StringTable.Get(1114770103)))
            {
                this.auditTable.Clear();
                if (dataTable != null)
                {
                    for (num3 = 0; num3 < dataTable.Rows.Count; num3++)
                    {
                        DataRow row3 = this.auditTable.NewRow();
                        num = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114679833)])));
                        row3[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114679833)]);
                        row3[StringTable.Get(1114638846)] = str;
                        row3[StringTable.Get(1114663675)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114663675)]);
                        row3[StringTable.Get(1114773296)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114773296)]);
                        row3[StringTable.Get(1114645252)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114645252)]);
                        row3[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114698715)]);
                        row3[StringTable.Get(1114663655)] = ValueConverter.ToText(dataTable.Rows[num3][StringTable.Get(1114663655)]);
                        row3[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114663786)]);
                        row3[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(dataTable.Rows[num3][StringTable.Get(1114637804)]);
                        this.auditTable.Rows.Add(row3);
                        if (num > this.detailCount)
                        {
                            this.detailCount = num;
                        }
                    }
                }
                this.RefreshSummary(null, null);
                this.stockGrid.DataSource = this.auditTable;
            }
            dataTable = null;
        }
    }

    /// <summary>
    /// Fills detailTable for currentKey, choosing the query by the selected genderGroup value. Each
    /// row gets a row-type marker plus a set of columns that varies with that value, and some rows
    /// also push their values into the form's editors. genderGroup and calcModeRadio must both hold
    /// a value, because ToString on a null EditValue throws NullReferenceException. detailTable
    /// must already have every column written by the widest branch that can run.
    /// </summary>
    private void LoadDetailRows()
    {
        DataTable dataTable;
        string str = this.genderGroup.EditValue.ToString();
        string key = string.Empty;
        int num = 0;
        string str4 = StringTable.Get(1114641560);
        if (this.formMode == ValueConverter.EditMode.New)
        {
            str4 = StringTable.Get(1114642196);
        }
        // Two genderGroup values share one query, and each of the other two selects its own; a
        // value outside these four leaves key empty.
        if (str.Equals(StringTable.Get(1114666542)) || str.Equals(StringTable.Get(1114674986)))
        {
            key = StringTable.Get(1114783621);
        }
        else if (str.Equals(StringTable.Get(1114675122)))
        {
            key = StringTable.Get(1114897668);
        }
        else if (str.Equals(StringTable.Get(1114675074)))
        {
            key = StringTable.Get(1114781756);
        }
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.Run(key);
        this.dataAccess.Run(StringTable.Get(1114773181), this.currentKey);
        dataTable = null;
        // A positive result returns before detailTable is cleared, so the grid keeps its previous
        // rows and no editors change.
        if (this.dataAccess.Run(StringTable.Get(1114747711), ref dataTable, true) > 0)
        {
            return;
        }
        // Clearing keeps detailTable's columns, which the copy below fills by name.
        this.detailTable.Clear();
        if (dataTable != null)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                // str6 decides two things for each row: which marker goes into the row-type
                // column, and whether the row's values are also copied into the form's editors.
                string str6 = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
                // Only this genderGroup value parses the key; for the others num stays 0 and
                // subCount is left alone.
                if (str.Equals(StringTable.Get(1114674986)))
                {
                    num = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(row[StringTable.Get(1114644440)])));
                }
                DataRow row2 = this.detailTable.NewRow();
                row2[StringTable.Get(1114644440)] = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
                row2[StringTable.Get(1114651939)] = str4;
                row2[StringTable.Get(1114663214)] = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                row2[StringTable.Get(1114663403)] = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                row2[StringTable.Get(1114783287)] = ValueConverter.ToDouble(row[StringTable.Get(1114783287)]);
                row2[StringTable.Get(1114663370)] = ValueConverter.ToText(row[StringTable.Get(1114663370)]);
                row2[StringTable.Get(1114772204)] = ValueConverter.ToDecimal(row[StringTable.Get(1114772204)]);
                row2[StringTable.Get(1114666534)] = ValueConverter.ToDecimal(row[StringTable.Get(1114666534)]);
                row2[StringTable.Get(1114783266)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783266)]);
                row2[StringTable.Get(1114783376)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783376)]);
                row2[StringTable.Get(1114783584)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783584)]);
                // Rows whose str6 matches get one marker and all other rows get the other, so this
                // column always holds one of two values.
                if (str6.Equals(StringTable.Get(1114675178)))
                {
                    row2[StringTable.Get(1114783239)] = StringTable.Get(1114785673);
                }
                else
                {
                    row2[StringTable.Get(1114783239)] = StringTable.Get(1114770410);
                }
                // These text columns are filled only when formMode is not New. In New mode they keep
                // the table defaults.
                if (this.formMode != ValueConverter.EditMode.New)
                {
                    row2[StringTable.Get(1114783444)] = ValueConverter.ToText(row[StringTable.Get(1114783444)]);
                }
                // The genderGroup value that selects the second query gets these column groups,
                // and the value that selects the third query also gets the four decimals after
                // them. The two values sharing the first query get neither, so those cells keep
                // the new row's defaults.
                if (str.Equals(StringTable.Get(1114675122)) || str.Equals(StringTable.Get(1114675074)))
                {
                    row2[StringTable.Get(1114783370)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783370)]);
                    row2[StringTable.Get(1114783364)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783364)]);
                    row2[StringTable.Get(1114783422)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783422)]);
                    if (this.formMode != ValueConverter.EditMode.New)
                    {
                        row2[StringTable.Get(1114783438)] = ValueConverter.ToText(row[StringTable.Get(1114783438)]);
                        row2[StringTable.Get(1114783480)] = ValueConverter.ToText(row[StringTable.Get(1114783480)]);
                        row2[StringTable.Get(1114783474)] = ValueConverter.ToText(row[StringTable.Get(1114783474)]);
                    }
                    row2[StringTable.Get(1114783514)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783514)]);
                    row2[StringTable.Get(1114783508)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783508)]);
                    row2[StringTable.Get(1114783502)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783502)]);
                }
                if (str.Equals(StringTable.Get(1114675074)))
                {
                    row2[StringTable.Get(1114783580)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783580)]);
                    row2[StringTable.Get(1114783561)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783561)]);
                    row2[StringTable.Get(1114783558)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783558)]);
                    row2[StringTable.Get(1114783603)] = ValueConverter.ToDecimal(row[StringTable.Get(1114783603)]);
                }
                this.detailTable.Rows.Add(row2);
                // Like itemCount, subCount only rises. With keys numbered 2, 6 and 4 and subCount
                // at 0, it ends at 6.
                if (str.Equals(StringTable.Get(1114674986)) && (num > this.subCount))
                {
                    this.subCount = num;
                }
                // Every matching row copies its values into the editors, so when several rows
                // match, the last one in query order decides what the editors show.
                if (str6.Equals(StringTable.Get(1114675178)))
                {
                    // categoryCombo is set first because phoneEdit and, in some modes, filterCombo
                    // copy its value below.
                    this.categoryCombo.EditValue = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                    this.discountEdit2.EditValue = ValueConverter.ToDouble(row[StringTable.Get(1114783287)]);
                    this.faxEdit.EditValue = ValueConverter.ToText(row[StringTable.Get(1114663370)]);
                    this.websiteEdit.EditValue = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
                    this.discountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.Get(1114783266)]);
                    // Outside New mode emailEdit receives the row state value; in New mode it is
                    // cleared.
                    if (this.formMode == ValueConverter.EditMode.New)
                    {
                        this.emailEdit.EditValue = string.Empty;
                    }
                    else
                    {
                        this.emailEdit.EditValue = str4;
                    }
                    this.phoneEdit.EditValue = this.categoryCombo.EditValue;
                    // For three of the calcModeRadio values, filterCombo and methodEdit also
                    // mirror the category and faxEdit values just taken from this row. For any
                    // other value they keep what they had.
                    if ((this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114674242)) || this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114674290))) || this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114675114)))
                    {
                        this.filterCombo.EditValue = this.categoryCombo.EditValue;
                        this.methodEdit.EditValue = this.faxEdit.EditValue;
                    }
                }
            }
        }
        // detailGrid is rebound even when the query returned no table, in which case it shows the
        // cleared detailTable.
        this.detailGrid.DataSource = this.detailTable;
        dataTable = null;
    }

    /// <summary>
    /// Runs a query and, when Run returns zero or less, appends a row to the table that query
    /// returned, with empty strings in two of its text columns.
    /// </summary>
    private void AddBlankRow()
    {
        DataTable dataTable;
        string a1u = StringTable.Get(1114665182);
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.Run(StringTable.Get(1114772690));
        dataTable = null;
        if (this.dataAccess.Run(a1u, ref dataTable, true) <= 0)
        {
            DataRow row = dataTable.NewRow();
            row[StringTable.Get(1114663675)] = string.Empty;
            row[StringTable.Get(1114645252)] = string.Empty;
            dataTable.Rows.Add(row);
            dataTable = null;
        }
    }

    /// <summary>
    /// Replaces the items of statusComboRepo with one text entry per returned row, in query order,
    /// while a positive result from Run leaves the existing items untouched. The loop reads
    /// dataTable.Rows without a null check, so a success result must come with a table.
    /// </summary>
    private void FillItemList()
    {
        DataTable dataTable;
        string a1u = StringTable.Get(1114749212);
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.dataAccess.Run(StringTable.Get(1114772630));
        dataTable = null;
        if (this.dataAccess.Run(a1u, ref dataTable, true) <= 0)
        {
            this.statusComboRepo.Items.Clear();
            foreach (DataRow row in dataTable.Rows)
            {
                this.statusComboRepo.Items.Add(ValueConverter.ToText(row[StringTable.Get(1114749184)]));
            }
            dataTable = null;
        }
    }

    /// <summary>
    /// Scans every open form for one with a given Name and tells each match to start loading again.
    /// Matches are found by Name and then cast, so a form with that Name that is not a
    /// RecordListForm2 throws InvalidCastException.
    /// </summary>
    private void CloseChildForms()
    {
        for (int num = 0; num < Application.OpenForms.Count; num++)
        {
            Form form = Application.OpenForms[num];
            if (form.Name.Equals(StringTable.Get(1114772652)))
            {
                ((RecordListForm2) form).StartLoading();
            }
        }
    }

    private void ReservedStub()
    {
    }

    private void HideActionButtons(bool a20)
    {
        this.detailQtyColumn.Visible = false;
        this.detailPriceColumn.Visible = false;
        this.detailDiscountColumn.Visible = false;
        this.detailCostColumn.Visible = false;
        this.detailRemarkColumn.Visible = false;
    }

    /// <summary>
    /// Sets the visibility of the five detail columns from calcModeRadio and genderGroup. For two
    /// calcModeRadio values combined with one particular genderGroup value, only the quantity
    /// column is hidden and the method returns, so the other four keep whatever visibility they
    /// had. Every other combination hides all five. Both editors must hold a value, since ToString
    /// on a null EditValue throws.
    /// </summary>
    private void UpdateButtonVisibility()
    {
        string str = this.calcModeRadio.EditValue.ToString();
        string ah = this.genderGroup.EditValue.ToString();
        if (str.Equals(StringTable.Get(1114680445)) || str.Equals(StringTable.Get(1114674298)))
        {
            this.detailQtyColumn.Visible = false;
            if (ah.Equals(StringTable.Get(1114674986)))
            {
                return;
            }
            this.detailPriceColumn.Visible = false;
            this.detailDiscountColumn.Visible = false;
            this.detailCostColumn.Visible = false;
            this.detailRemarkColumn.Visible = false;
        }
        else
        {
            this.detailQtyColumn.Visible = false;
            this.detailPriceColumn.Visible = false;
            this.detailDiscountColumn.Visible = false;
            this.detailCostColumn.Visible = false;
            this.detailRemarkColumn.Visible = false;
        }
        this.detailQtyColumn.Visible = false;
    }

    /// <summary>
    /// Shows and hides tabs and enables or disables editors according to the calcModeRadio value,
    /// with one branch per recognised value; any other value changes nothing. The branches do not
    /// all touch the same settings, so some carry over from an earlier call. The first branch
    /// leaves the grid's new-item row position alone, and the last branch leaves departmentLookup
    /// and the quantity column's edit permission as they were.
    /// </summary>
    private void ApplyModeLayout()
    {
        if (this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114680445)))
        {
            this.gridTab.PageVisible = true;
            this.historyTab.PageVisible = false;
            this.contactTab.PageVisible = true;
            this.optionsTab.PageVisible = true;
            this.amountEdit.Enabled = true;
            this.languageLookup.Enabled = true;
            this.contentPanel.Visible = false;
            this.commentLabel.Visible = false;
            this.amountEdit3.Visible = false;
            // Only this branch enables a genderGroup item, and it is item 3. Item 1, which the
            // other branches disable, stays disabled after switching back here.
            this.genderGroup.Properties.Items[3].Enabled = true;
            this.enabledCheck.Enabled = true;
            this.visibleCheck.Enabled = true;
            this.urgentCheck.Enabled = true;
            this.isActiveCheck.Enabled = true;
            this.quantityEdit.Enabled = true;
            this.unitLookup.Enabled = false;
            this.regionLookup.Enabled = false;
            this.categoryLookup.Enabled = false;
            this.branchLookup.Enabled = false;
            this.brandLookup.Enabled = false;
            this.provinceLookup.Enabled = false;
            this.departmentLookup.Enabled = false;
            this.cityLookup.Enabled = false;
            this.priorityCombo.Enabled = false;
            this.detailQtyColumn.OptionsColumn.AllowEdit = false;
            // RefreshControls runs only in this branch, after every editor state above has been
            // set.
            this.RefreshControls();
        }
        else if (this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114674298)))
        {
            this.gridTab.PageVisible = true;
            this.historyTab.PageVisible = true;
            this.contactTab.PageVisible = true;
            this.optionsTab.PageVisible = true;
            this.amountEdit.Enabled = false;
            this.languageLookup.Enabled = false;
            this.contentPanel.Visible = false;
            this.commentLabel.Visible = false;
            this.amountEdit3.Visible = false;
            this.genderGroup.Properties.Items[1].Enabled = false;
            this.enabledCheck.Enabled = false;
            // Every branch except the first also clears enabledCheck, so switching into these
            // modes drops a previous tick. Switching back to the first branch re-enables the box
            // but does not restore the tick.
            this.enabledCheck.Checked = false;
            this.visibleCheck.Enabled = false;
            this.urgentCheck.Enabled = false;
            this.isActiveCheck.Enabled = false;
            this.quantityEdit.Enabled = false;
            this.categoryLookup.Enabled = false;
            this.unitLookup.Enabled = false;
            this.regionLookup.Enabled = false;
            this.branchLookup.Enabled = false;
            this.brandLookup.Enabled = false;
            this.provinceLookup.Enabled = false;
            this.departmentLookup.Enabled = false;
            this.cityLookup.Enabled = false;
            this.priorityCombo.Enabled = true;
            // NewItemRowPosition.None removes the grid's new-item row, so users cannot add detail
            // rows in this mode, and the first branch does not put it back.
            this.detailGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this.detailQtyColumn.OptionsColumn.AllowEdit = false;
        }
        else if (this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114674242)))
        {
            this.gridTab.PageVisible = true;
            this.historyTab.PageVisible = false;
            this.contactTab.PageVisible = false;
            this.optionsTab.PageVisible = true;
            this.amountEdit.Enabled = false;
            this.languageLookup.Enabled = false;
            this.contentPanel.Visible = false;
            this.commentLabel.Visible = false;
            this.amountEdit3.Visible = false;
            this.genderGroup.Properties.Items[1].Enabled = false;
            this.enabledCheck.Enabled = false;
            this.enabledCheck.Checked = false;
            this.visibleCheck.Enabled = false;
            this.urgentCheck.Enabled = false;
            this.isActiveCheck.Enabled = false;
            this.quantityEdit.Enabled = false;
            this.categoryLookup.Enabled = false;
            this.unitLookup.Enabled = false;
            this.regionLookup.Enabled = false;
            this.branchLookup.Enabled = false;
            this.brandLookup.Enabled = false;
            this.provinceLookup.Enabled = false;
            this.departmentLookup.Enabled = false;
            this.cityLookup.Enabled = false;
            this.priorityCombo.Enabled = false;
            this.detailGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this.detailQtyColumn.OptionsColumn.AllowEdit = false;
        }
        else if (this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114674290)))
        {
            this.gridTab.PageVisible = true;
            this.historyTab.PageVisible = false;
            this.contactTab.PageVisible = true;
            this.optionsTab.PageVisible = true;
            this.amountEdit.Enabled = false;
            this.languageLookup.Enabled = true;
            this.contentPanel.Visible = false;
            this.commentLabel.Visible = false;
            this.amountEdit3.Visible = false;
            this.genderGroup.Properties.Items[1].Enabled = false;
            this.enabledCheck.Enabled = false;
            this.enabledCheck.Checked = false;
            this.visibleCheck.Enabled = false;
            this.urgentCheck.Enabled = false;
            this.isActiveCheck.Enabled = false;
            this.quantityEdit.Enabled = true;
            this.categoryLookup.Enabled = false;
            this.unitLookup.Enabled = false;
            this.regionLookup.Enabled = false;
            this.branchLookup.Enabled = false;
            this.brandLookup.Enabled = false;
            this.provinceLookup.Enabled = false;
            this.departmentLookup.Enabled = false;
            this.cityLookup.Enabled = false;
            this.priorityCombo.Enabled = false;
            this.detailGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this.detailQtyColumn.OptionsColumn.AllowEdit = false;
        }
        else if (this.calcModeRadio.EditValue.ToString().Equals(StringTable.Get(1114675114)))
        {
            this.gridTab.PageVisible = false;
            this.historyTab.PageVisible = false;
            this.contactTab.PageVisible = false;
            this.optionsTab.PageVisible = false;
            this.amountEdit.Enabled = false;
            this.languageLookup.Enabled = false;
            // Only this branch shows contentPanel, commentLabel and amountEdit3, and it hides all
            // four tabs.
            this.contentPanel.Visible = true;
            this.commentLabel.Visible = true;
            this.amountEdit3.Visible = true;
            this.genderGroup.Properties.Items[1].Enabled = false;
            this.enabledCheck.Enabled = false;
            this.enabledCheck.Checked = false;
            this.visibleCheck.Enabled = false;
            this.urgentCheck.Enabled = false;
            this.isActiveCheck.Enabled = false;
            this.quantityEdit.Enabled = false;
            this.categoryLookup.Enabled = false;
            this.unitLookup.Enabled = false;
            this.regionLookup.Enabled = false;
            this.branchLookup.Enabled = false;
            this.brandLookup.Enabled = false;
            this.provinceLookup.Enabled = false;
            this.cityLookup.Enabled = false;
            this.priorityCombo.Enabled = false;
            this.detailGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }
    }

    private void OnFormShown(object sender, EventArgs e)
    {
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// The dialog is modal, so the status combo is refilled only after it closes and picks up
    /// anything changed there; ShowIdleState then runs.
    /// </summary>
    private void OnOpenEntryClick(object sender, EventArgs e)
    {
        CategoryEditForm form = new CategoryEditForm();
        form.ShowDialog();
        this.lookupLoader.FillStatusCombo(this.statusCombo);
        this.ShowIdleState();
    }

    /// <summary>
    /// Same pattern as OnOpenEntryClick, but it refills referenceCombo after the modal dialog
    /// closes.
    /// </summary>
    private void OnOpenDetailClick(object sender, EventArgs e)
    {
        DetailDialog2 form = new DetailDialog2();
        form.ShowDialog();
        this.lookupLoader.FillLfrCombo(this.referenceCombo);
        this.ShowIdleState();
    }

    /// <summary>
    /// Opens the dialog modally and reloads nothing afterwards.
    /// </summary>
    private void OnOpenInfoClick(object sender, EventArgs e)
    {
        ReportForm28 form = new ReportForm28();
        form.ShowDialog();
    }

    /// <summary>
    /// Keeps the header row's state value in step with edits. Edits to the key, the state or the
    /// third column never change the state. If the handler's own SetRowCellValue calls on those
    /// columns raise this event again, the same check stops them from changing the state a second
    /// time.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string key = string.Empty;
        string state = string.Empty;
        string fieldName = string.Empty;
        // Any failure while reading these cells, such as a null cell value whose ToString throws,
        // is swallowed and leaves the unread strings empty. An empty key then makes the row be
        // treated as new.
        try
        {
            fieldName = e.Column.FieldName;
            key = this.headerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)).ToString();
            state = this.headerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
        }
        catch (Exception)
        {
        }
        if ((fieldName != StringTable.Get(1114679833)) && (fieldName != StringTable.Get(1114638846)) && (fieldName != StringTable.Get(1114663675)))
        {
            // A row with no key yet gets a default value in its third column and the same state
            // value that loading uses when formMode is New, marking it as a new row.
            if (key.Equals(string.Empty))
            {
                this.headerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663675), StringTable.Get(1114678098));
                this.headerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
            }
            else if (!state.Equals(StringTable.Get(1114642196)))
            {
                this.headerView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
            }
        }
        this.ShowIdleState();
    }

    /// <summary>
    /// Rejects a header row whose value in one text column is non-empty but consists only of white
    /// space: "  " fails, while "" and " A" pass. If the cell cannot be read, for example because
    /// it holds null, the row is accepted.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        string str = string.Empty;
        try
        {
            str = this.headerView.GetRowCellValue(e.RowHandle, StringTable.Get(1114770223)).ToString();
        }
        catch (Exception)
        {
            return;
        }
        if (!str.Equals(string.Empty) && str.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            MessageBox.Show(StringTable.Get(1114775346), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// NoAction stops the grid from showing its own error text for a row that OnValidateRow
    /// rejected, so the user sees only that handler's message box.
    /// </summary>
    private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }
}
