using System;
using System.Data;
using DevExpress.XtraEditors;

public sealed partial class RecordEditForm4
{
    /// <summary>
    /// Loads one record selected by recordKey into the form and leaves it in View mode. The header
    /// fields come only from the first row of the result.
    /// </summary>
    private void LoadRecord(string recordKey)
    {
        string sql;
        DataTable result;
        // The command text is put together from fixed StringTable fragments around originalKey.
        // Only recordKey goes in as a bound parameter. originalKey is also passed as the first
        // ExecuteQuery argument, where the other loaders pass a fixed StringTable value.
        sql = StringTable.Get(1114673202) + originalKey + StringTable.Get(1114769650);
        // A new QueryRunner replaces the shared recordRepository on each call. The child loaders
        // called further down replace it again, so nothing after them can rely on this instance.
        recordRepository = new QueryRunner(ConfigValues.Session);
        recordRepository.SetCommandText(sql);
        recordRepository.AddParameter(StringTable.Get(1114681177), recordKey);
        result = null;
        // A positive return value exits before any control changes and before editMode and the
        // buttons are updated, so the form keeps its previous mode and button state.
        if (recordRepository.ExecuteQuery(originalKey, ref result, true) > 0)
        {
            return;
        }
        // With zero rows no editor is touched and the old values stay on screen, but the form is
        // still switched to View mode below.
        if (result.Rows.Count > 0)
        {
            codeEdit2.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114663675)]);
            titleEdit.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114645252)]);
            secondaryComboEdit.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114700248)]);
            modeGroup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114682231)]);
            roleCombo.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114681173)]);
            genderGroup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769553)]);
            secondaryCombo.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114663572)]);
            // The stored value goes through UiHelper.MapCodeToChoice before it is shown, so the
            // combo displays the mapped choice rather than the raw column value.
            departmentCombo.Text = UiHelper.MapCodeToChoice(ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769538)]));
            // These three flags are set by comparing the column text with one fixed StringTable
            // value; any other text, including an empty value, leaves the box unchecked.
            // lastNewItemsChecked records the loaded state apart from the checkbox.
            if (ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194)))
            {
                lastNewItemsChecked = true;
                allowNewItemsCheck.Checked = true;
            }
            else
            {
                lastNewItemsChecked = false;
                allowNewItemsCheck.Checked = false;
            }
            if (ValueConverter.ToText(result.Rows[0][StringTable.Get(1114694629)]).Equals(StringTable.Get(1114675194)))
            {
                notifyCheck.Checked = true;
            }
            else
            {
                notifyCheck.Checked = false;
            }
            if (ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769580)]).Equals(StringTable.Get(1114675194)))
            {
                reviewedCheck.Checked = true;
            }
            else
            {
                reviewedCheck.Checked = false;
            }
            middleNameEdit.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114663552)]);
            levelCombo.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769756)]);
            commentsMemo.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114686122)]);
            modeRadioGroup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769751)]);
            // These flags go through ValueConverter.ToBool directly, unlike the three above that
            // use a string comparison.
            activeCheck.Checked = ValueConverter.ToBool(result.Rows[0][StringTable.Get(1114769789)]);
            flagThreeCheck.Checked = ValueConverter.ToBool(result.Rows[0][StringTable.Get(1114769765)]);
            flagOneCheck.Checked = ValueConverter.ToBool(result.Rows[0][StringTable.Get(1114769677)]);
            flagTwoCheck.Checked = ValueConverter.ToBool(result.Rows[0][StringTable.Get(1114772287)]);
            filterLookup5.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769701)]);
            filterLookup8.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769875)]);
            filterLookup7.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769912)]);
            cityLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769901)]);
            filterLookup4.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769820)]);
            filterLookup2.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769795)]);
            categoryLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114769834)]);
            countryLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114773087)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.Get(1114773063)]);
            groupLookup.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114773109)]);
            // As with the department combo, the raw value is mapped through
            // UiHelper.MapStatusLabel before display.
            dateCombo.Text = UiHelper.MapStatusLabel(ValueConverter.ToText(result.Rows[0][StringTable.Get(1114773093)]));
            amountEdit4.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.Get(1114773015)]);
            // The same column that fills amountEdit4 is also kept in defaultAmount, so the loaded
            // figure survives later edits to the editor.
            defaultAmount = ValueConverter.ToDecimal(result.Rows[0][StringTable.Get(1114773015)]);
            phoneEdit.Text = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114773049)]);
            currencyCombo.EditValue = ValueConverter.ToText(result.Rows[0][StringTable.Get(1114773039)]);
            // Must run before the loaders below, since each of them passes lastSavedName as its
            // query parameter. It copies the code just shown in codeEdit2 at the top of this
            // block.
            lastSavedName = codeEdit2.Text;
            photoEdit.Image = ValueConverter.ToImage(result.Rows[0][StringTable.Get(1114824817)]);
            // Runs after modeGroup and modeRadioGroup have received their loaded values, so the
            // layout follows the loaded record.
            RefreshModeLayout();
            // The three names are the ones CreateGridTables and LoadGridRows branch on. Each call
            // clears and refills one table, so those tables must already exist. These loaders see
            // editMode as it was before this method sets View below, and that value decides the
            // row-state text they write.
            LoadGridRows(StringTable.Get(1114684731));
            LoadGridRows(StringTable.Get(1114770109));
            LoadGridRows(StringTable.Get(1114770103));
            // LoadItemRows chooses its query from modeRadioGroup.EditValue, which was set from the
            // record a few lines above.
            LoadItemRows();
            LoadLines();
            // These are read after the child grids load. endAmountEdit and noteEditA take the same
            // column.
            rangeTextEdit.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.Get(1114773209)]);
            endAmountEdit.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.Get(1114773196)]);
            noteEditA.EditValue = ValueConverter.ToDecimal(result.Rows[0][StringTable.Get(1114773196)]);
            // The mode selector is disabled once a record is shown, and nothing in this file
            // enables it again.
            modeGroup.Enabled = false;
        }
        editMode = ValueConverter.EditMode.View;
        UpdateButtonsState();
        result = null;
    }
    /// <summary>
    /// Creates a new gridTable schema, binds it to gridControl and then rebuilds deletedRowsTable.
    /// Columns added without a type are string columns, and the rest are decimal. Any rows in the
    /// earlier table are dropped along with it.
    /// </summary>
    private void BuildItemTable()
    {
        gridTable = null;
        gridTable = new DataTable(StringTable.Get(1114783249));
        gridTable.Columns.Add(StringTable.Get(1114644440));
        gridTable.Columns.Add(StringTable.Get(1114651939));
        gridTable.Columns.Add(StringTable.Get(1114663214));
        gridTable.Columns.Add(StringTable.Get(1114783239));
        gridTable.Columns.Add(StringTable.Get(1114663403));
        gridTable.Columns.Add(StringTable.Get(1114783287), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114663370));
        gridTable.Columns.Add(StringTable.Get(1114687429));
        gridTable.Columns.Add(StringTable.Get(1114772204), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114666534), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783266), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783444));
        gridTable.Columns.Add(StringTable.Get(1114783438));
        gridTable.Columns.Add(StringTable.Get(1114783480));
        gridTable.Columns.Add(StringTable.Get(1114783474));
        gridTable.Columns.Add(StringTable.Get(1114783468));
        gridTable.Columns.Add(StringTable.Get(1114783462));
        gridTable.Columns.Add(StringTable.Get(1114783376), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783370), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783364), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783422), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783400), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783394), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783580), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783561), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783558), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783603), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783584), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783514), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783508), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783502), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783544), typeof(decimal));
        gridTable.Columns.Add(StringTable.Get(1114783538), typeof(decimal));
        gridControl.DataSource = gridTable;
        // Every rebuild of the item table also resets deletedRowsTable, so the two start empty
        // together.
        BuildSummaryTable();
    }
    /// <summary>
    /// deletedRowsTable is created but not bound to any grid here. Every column is untyped
    /// (string), including names that are decimal columns in gridTable.
    /// </summary>
    private void BuildSummaryTable()
    {
        deletedRowsTable = null;
        deletedRowsTable = new DataTable(StringTable.Get(1114783532));
        deletedRowsTable.Columns.Add(StringTable.Get(1114663214));
        deletedRowsTable.Columns.Add(StringTable.Get(1114663403));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783287));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783266));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783710));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783693));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783737));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783733));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783713));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783645));
        deletedRowsTable.Columns.Add(StringTable.Get(1114783625));
    }
    /// <summary>
    /// Creates the linesTable schema, fills the status list through LoadComboItems and only then
    /// binds recordGrid to the new table.
    /// </summary>
    private void BuildLinesTable()
    {
        linesTable = null;
        linesTable = new DataTable(StringTable.Get(1114760780));
        linesTable.Columns.Add(StringTable.Get(1114679833));
        linesTable.Columns.Add(StringTable.Get(1114638846));
        linesTable.Columns.Add(StringTable.Get(1114663675));
        linesTable.Columns.Add(StringTable.Get(1114770223));
        linesTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        linesTable.Columns.Add(StringTable.Get(1114770398), typeof(decimal));
        linesTable.Columns.Add(StringTable.Get(1114770377), typeof(decimal));
        linesTable.Columns.Add(StringTable.Get(1114770372), typeof(decimal));
        linesTable.Columns.Add(StringTable.Get(1114770431), typeof(decimal));
        // LoadComboItems runs before binding so the grid's item list is already filled when the
        // table appears.
        LoadComboItems();
        recordGrid.DataSource = linesTable;
    }
    /// <summary>
    /// Creates one of three tables with the same columns, chosen by gridName, and binds it to its
    /// own grid. A name that matches none of the three does nothing. All three tables get the same
    /// DataTable name.
    /// </summary>
    private void CreateGridTables(string gridName)
    {
        if (gridName.Equals(StringTable.Get(1114684731)))
        {
            sourceTable = null;
            sourceTable = new DataTable(StringTable.Get(1114674298));
            sourceTable.Columns.Add(StringTable.Get(1114679833));
            sourceTable.Columns.Add(StringTable.Get(1114638846));
            sourceTable.Columns.Add(StringTable.Get(1114663675));
            sourceTable.Columns.Add(StringTable.Get(1114773296));
            sourceTable.Columns.Add(StringTable.Get(1114645252));
            sourceTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            sourceTable.Columns.Add(StringTable.Get(1114663655));
            sourceTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
            sourceTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
            detailGrid.DataSource = sourceTable;
        }
        else
        {
            if (gridName.Equals(StringTable.Get(1114770109)))
            {
                primaryItemsTable = null;
                primaryItemsTable = new DataTable(StringTable.Get(1114674298));
                primaryItemsTable.Columns.Add(StringTable.Get(1114679833));
                primaryItemsTable.Columns.Add(StringTable.Get(1114638846));
                primaryItemsTable.Columns.Add(StringTable.Get(1114663675));
                primaryItemsTable.Columns.Add(StringTable.Get(1114773296));
                primaryItemsTable.Columns.Add(StringTable.Get(1114645252));
                primaryItemsTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
                primaryItemsTable.Columns.Add(StringTable.Get(1114663655));
                primaryItemsTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
                primaryItemsTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
                lowerGrid.DataSource = primaryItemsTable;
            }
            else
            {
                if (gridName.Equals(StringTable.Get(1114770103)))
                {
                    secondaryItemsTable = null;
                    secondaryItemsTable = new DataTable(StringTable.Get(1114674298));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114679833));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114638846));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114663675));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114773296));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114645252));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114663655));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
                    secondaryItemsTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
                    summaryGrid.DataSource = secondaryItemsTable;
                }
            }
        }
    }
    /// <summary>
    /// Creates totalsTable with six string and three decimal columns. It is not bound to a grid
    /// here.
    /// </summary>
    private void BuildTotalsTable()
    {
        totalsTable = null;
        totalsTable = new DataTable(StringTable.Get(1114770410));
        totalsTable.Columns.Add(StringTable.Get(1114679833));
        totalsTable.Columns.Add(StringTable.Get(1114638846));
        totalsTable.Columns.Add(StringTable.Get(1114663675));
        totalsTable.Columns.Add(StringTable.Get(1114663655));
        totalsTable.Columns.Add(StringTable.Get(1114770329));
        totalsTable.Columns.Add(StringTable.Get(1114663625));
        totalsTable.Columns.Add(StringTable.Get(1114770324), typeof(decimal));
        totalsTable.Columns.Add(StringTable.Get(1114770309), typeof(decimal));
        totalsTable.Columns.Add(StringTable.Get(1114770358), typeof(decimal));
    }
    /// <summary>
    /// Reloads linesTable from the database for lastSavedName and raises rowCounter to the highest
    /// line number found. Requires BuildLinesTable to have run, since it clears linesTable.Rows.
    /// </summary>
    private void LoadLines()
    {
        int lineNumber;
        string rowState;
        DataTable result;
        DataRow newRow;
        // Every loaded row gets the same row-state text: one value when the form is in New mode
        // and another value in every other mode.
        lineNumber = 0;
        rowState = StringTable.Get(1114641560);
        if (editMode == ValueConverter.EditMode.New)
        {
            rowState = StringTable.Get(1114642196);
        }
        recordRepository = new QueryRunner(ConfigValues.Session);
        recordRepository.SetCommandText(StringTable.Get(1114773245));
        recordRepository.AddParameter(StringTable.Get(1114773181), lastSavedName);
        result = null;
        // A positive return exits before the table is cleared, so the grid keeps its previous
        // rows.
        if (recordRepository.ExecuteQuery(StringTable.Get(1114747656), ref result, true) > 0)
        {
            return;
        }
        // Clearing before the loop makes a reload replace the rows rather than add to them.
        // Clearing also runs when result is null, which leaves an empty grid.
        linesTable.Rows.Clear();
        if (result != null)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                newRow = linesTable.NewRow();
                // The line number is parsed from the first column's text so the counter can be
                // raised. For example, rows numbered 3, 7 and 5 leave rowCounter at 7 if it was
                // lower before.
                lineNumber = Convert.ToInt32(ValueConverter.ToNumberText(ValueConverter.ToText(result.Rows[i][StringTable.Get(1114679833)])));
                newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(result.Rows[i][StringTable.Get(1114679833)]);
                newRow[StringTable.Get(1114638846)] = rowState;
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(result.Rows[i][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1114770223)] = ValueConverter.ToText(result.Rows[i][StringTable.Get(1114770223)]);
                newRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(result.Rows[i][StringTable.Get(1114698715)]);
                newRow[StringTable.Get(1114770398)] = ValueConverter.ToDecimal(result.Rows[i][StringTable.Get(1114770398)]);
                newRow[StringTable.Get(1114770377)] = ValueConverter.ToDecimal(result.Rows[i][StringTable.Get(1114770377)]);
                newRow[StringTable.Get(1114770372)] = ValueConverter.ToDecimal(result.Rows[i][StringTable.Get(1114770372)]);
                newRow[StringTable.Get(1114770431)] = ValueConverter.ToDecimal(result.Rows[i][StringTable.Get(1114770431)]);
                linesTable.Rows.Add(newRow);
                // rowCounter only ever grows here; a reload with smaller numbers keeps the earlier
                // maximum.
                if (lineNumber > rowCounter)
                {
                    rowCounter = lineNumber;
                }
            }
        }
        recordGrid.DataSource = linesTable;
        result = null;
    }
    /// <summary>
    /// Reloads one of the three tables that CreateGridTables builds. A single query filtered by
    /// lastSavedName and gridName feeds all three.
    /// </summary>
    private void LoadGridRows(string gridName)
    {
        int rowIndex;
        string rowState;
        DataTable result;
        int lineNumber;
        lineNumber = 0;
        rowState = StringTable.Get(1114641560);
        if (editMode == ValueConverter.EditMode.New)
        {
            rowState = StringTable.Get(1114642196);
        }
        recordRepository = new QueryRunner(ConfigValues.Session);
        recordRepository.SetCommandText(StringTable.Get(1114773286));
        recordRepository.AddParameter(StringTable.Get(1114773181), lastSavedName);
        // gridName is a query parameter, so one command text serves all three grids. An unknown
        // name still runs the query, but no branch below uses the result.
        recordRepository.AddParameter(StringTable.Get(1114667188), gridName);
        result = null;
        if (recordRepository.ExecuteQuery(StringTable.Get(1114747848), ref result, true) > 0)
        {
            return;
        }
        // Each branch clears its own table, copies the rows and recalculates the totals. The three
        // branches differ only in the target table and grid.
        if (gridName.Equals(StringTable.Get(1114684731)))
        {
            sourceTable.Clear();
            if (result != null)
            {
                for (rowIndex = 0; rowIndex < result.Rows.Count; rowIndex++)
                {
                    DataRow newRow;
                    newRow = sourceTable.NewRow();
                    lineNumber = Convert.ToInt32(ValueConverter.ToNumberText(ValueConverter.ToText(result.Rows[rowIndex][StringTable.Get(1114679833)])));
                    newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(result.Rows[rowIndex][StringTable.Get(1114679833)]);
                    newRow[StringTable.Get(1114638846)] = rowState;
                    newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(result.Rows[rowIndex][StringTable.Get(1114663675)]);
                    newRow[StringTable.Get(1114773296)] = ValueConverter.ToText(result.Rows[rowIndex][StringTable.Get(1114773296)]);
                    newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(result.Rows[rowIndex][StringTable.Get(1114645252)]);
                    newRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(result.Rows[rowIndex][StringTable.Get(1114698715)]);
                    newRow[StringTable.Get(1114663655)] = ValueConverter.ToText(result.Rows[rowIndex][StringTable.Get(1114663655)]);
                    newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(result.Rows[rowIndex][StringTable.Get(1114663786)]);
                    newRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(result.Rows[rowIndex][StringTable.Get(1114637804)]);
                    sourceTable.Rows.Add(newRow);
                    // All three grids raise the same mainRowCount, so it ends up as the largest
                    // line number across every grid loaded so far.
                    if (lineNumber > mainRowCount)
                    {
                        mainRowCount = lineNumber;
                    }
                }
            }
            // RecalculateTotals runs after each table is refilled, once for every grid name
            // loaded.
            RecalculateTotals();
            detailGrid.DataSource = sourceTable;
        }
        else
        {
            if (gridName.Equals(StringTable.Get(1114770109)))
            {
                primaryItemsTable.Clear();
                if (result != null)
                {
                    for (int index = 0; index < result.Rows.Count; index++)
                    {
                        DataRow newRow;
                        newRow = primaryItemsTable.NewRow();
                        lineNumber = Convert.ToInt32(ValueConverter.ToNumberText(ValueConverter.ToText(result.Rows[index][StringTable.Get(1114679833)])));
                        newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114679833)]);
                        newRow[StringTable.Get(1114638846)] = rowState;
                        newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114663675)]);
                        newRow[StringTable.Get(1114773296)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114773296)]);
                        newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114645252)]);
                        newRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(result.Rows[index][StringTable.Get(1114698715)]);
                        newRow[StringTable.Get(1114663655)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114663655)]);
                        newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(result.Rows[index][StringTable.Get(1114663786)]);
                        newRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(result.Rows[index][StringTable.Get(1114637804)]);
                        primaryItemsTable.Rows.Add(newRow);
                        if (lineNumber > mainRowCount)
                        {
                            mainRowCount = lineNumber;
                        }
                    }
                }
                RecalculateTotals();
                lowerGrid.DataSource = primaryItemsTable;
            }
            else
            {
                if (gridName.Equals(StringTable.Get(1114770103)))
                {
                    secondaryItemsTable.Clear();
                    if (result != null)
                    {
                        for (int index = 0; index < result.Rows.Count; index++)
                        {
                            DataRow newRow;
                            newRow = secondaryItemsTable.NewRow();
                            lineNumber = Convert.ToInt32(ValueConverter.ToNumberText(ValueConverter.ToText(result.Rows[index][StringTable.Get(1114679833)])));
                            newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114679833)]);
                            newRow[StringTable.Get(1114638846)] = rowState;
                            newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114663675)]);
                            newRow[StringTable.Get(1114773296)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114773296)]);
                            newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114645252)]);
                            newRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(result.Rows[index][StringTable.Get(1114698715)]);
                            newRow[StringTable.Get(1114663655)] = ValueConverter.ToText(result.Rows[index][StringTable.Get(1114663655)]);
                            newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(result.Rows[index][StringTable.Get(1114663786)]);
                            newRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(result.Rows[index][StringTable.Get(1114637804)]);
                            secondaryItemsTable.Rows.Add(newRow);
                            if (lineNumber > mainRowCount)
                            {
                                mainRowCount = lineNumber;
                            }
                        }
                    }
                    RecalculateTotals();
                    summaryGrid.DataSource = secondaryItemsTable;
                }
            }
        }
        // Dropping the local reference leaves the copied rows in the bound tables and nothing tied
        // to the query result.
        result = null;
    }
    /// <summary>
    /// Fills gridTable with item rows for lastSavedName. The modeRadioGroup value decides which
    /// query runs and which extra columns are copied. The row whose flag matches a fixed value also
    /// fills the single-value editors.
    /// </summary>
    private void LoadItemRows()
    {
        DataRow newRow;
        string mode, sql;
        DataTable result;
        int lineNumber;
        lineNumber = 0;
        sql = string.Empty;
        // Reads the mode once, so every row in this load is handled under the same mode.
        mode = modeRadioGroup.EditValue.ToString();
        string rowState = StringTable.Get(1114641560);
        if (editMode == ValueConverter.EditMode.New)
        {
            rowState = StringTable.Get(1114642196);
        }
        // Two mode values share one query, and two other values each have their own.
        if (mode.Equals(StringTable.Get(1114666542)) || mode.Equals(StringTable.Get(1114674986)))
        {
            sql = StringTable.Get(1114783621);
        }
        else
        {
            if (mode.Equals(StringTable.Get(1114675122)))
            {
                sql = StringTable.Get(1114783184);
            }
            else
            {
                if (mode.Equals(StringTable.Get(1114675074)))
                {
                    sql = StringTable.Get(1114781756);
                }
            }
        }
        recordRepository = new QueryRunner(ConfigValues.Session);
        recordRepository.SetCommandText(sql);
        recordRepository.AddParameter(StringTable.Get(1114773181), lastSavedName);
        result = null;
        if (recordRepository.ExecuteQuery(StringTable.Get(1114747711), ref result, true) > 0)
        {
            return;
        }
        // gridTable is cleared only after a successful query, so a failed query leaves the
        // previous rows in place.
        gridTable.Clear();
        if (result != null)
        {
            foreach (DataRow source in result.Rows)
            {
                string defaultFlag;
                defaultFlag = ValueConverter.ToText(source[StringTable.Get(1114687429)]);
                // Only under this mode is the first column parsed as a line number and
                // detailRowCount raised.
                if (mode.Equals(StringTable.Get(1114674986)))
                {
                    lineNumber = Convert.ToInt32(ValueConverter.ToNumberText(ValueConverter.ToText(source[StringTable.Get(1114644440)])));
                }
                newRow = gridTable.NewRow();
                newRow[StringTable.Get(1114644440)] = ValueConverter.ToText(source[StringTable.Get(1114644440)]);
                newRow[StringTable.Get(1114651939)] = rowState;
                newRow[StringTable.Get(1114663214)] = ValueConverter.ToText(source[StringTable.Get(1114663214)]);
                newRow[StringTable.Get(1114663403)] = ValueConverter.ToText(source[StringTable.Get(1114663403)]);
                newRow[StringTable.Get(1114783287)] = ValueConverter.ToNumeric(source[StringTable.Get(1114783287)]);
                newRow[StringTable.Get(1114663370)] = ValueConverter.ToText(source[StringTable.Get(1114663370)]);
                newRow[StringTable.Get(1114772204)] = ValueConverter.ToDecimal(source[StringTable.Get(1114772204)]);
                newRow[StringTable.Get(1114666534)] = ValueConverter.ToDecimal(source[StringTable.Get(1114666534)]);
                newRow[StringTable.Get(1114783266)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783266)]);
                newRow[StringTable.Get(1114783376)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783376)]);
                newRow[StringTable.Get(1114783584)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783584)]);
                // The flag chooses between two fixed texts for this column: rows whose flag
                // matches get one text, and all other rows get the other.
                if (defaultFlag.Equals(StringTable.Get(1114675178)))
                {
                    newRow[StringTable.Get(1114783239)] = StringTable.Get(1114785673);
                }
                else
                {
                    newRow[StringTable.Get(1114783239)] = StringTable.Get(1114770410);
                }
                // In New mode these text columns are left unset (DBNull), so a new record's rows
                // carry none of the loaded values.
                if (editMode != ValueConverter.EditMode.New)
                {
                    newRow[StringTable.Get(1114783444)] = ValueConverter.ToText(source[StringTable.Get(1114783444)]);
                }
                // This mode copies a wider set of decimal and text columns. The next mode copies a
                // different set that overlaps it. Any other mode copies only the base columns set
                // above.
                if (mode.Equals(StringTable.Get(1114675122)))
                {
                    newRow[StringTable.Get(1114783370)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783370)]);
                    newRow[StringTable.Get(1114783364)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783364)]);
                    newRow[StringTable.Get(1114783422)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783422)]);
                    newRow[StringTable.Get(1114783400)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783400)]);
                    newRow[StringTable.Get(1114783394)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783394)]);
                    if (editMode != ValueConverter.EditMode.New)
                    {
                        newRow[StringTable.Get(1114783438)] = ValueConverter.ToText(source[StringTable.Get(1114783438)]);
                        newRow[StringTable.Get(1114783480)] = ValueConverter.ToText(source[StringTable.Get(1114783480)]);
                        newRow[StringTable.Get(1114783474)] = ValueConverter.ToText(source[StringTable.Get(1114783474)]);
                        newRow[StringTable.Get(1114783468)] = ValueConverter.ToText(source[StringTable.Get(1114783468)]);
                        newRow[StringTable.Get(1114783462)] = ValueConverter.ToText(source[StringTable.Get(1114783462)]);
                    }
                    newRow[StringTable.Get(1114783514)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783514)]);
                    newRow[StringTable.Get(1114783508)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783508)]);
                    newRow[StringTable.Get(1114783502)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783502)]);
                    newRow[StringTable.Get(1114783544)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783544)]);
                    newRow[StringTable.Get(1114783538)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783538)]);
                }
                else
                {
                    if (mode.Equals(StringTable.Get(1114675074)))
                    {
                        newRow[StringTable.Get(1114783370)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783370)]);
                        newRow[StringTable.Get(1114783364)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783364)]);
                        newRow[StringTable.Get(1114783422)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783422)]);
                        if (editMode != ValueConverter.EditMode.New)
                        {
                            newRow[StringTable.Get(1114783438)] = ValueConverter.ToText(source[StringTable.Get(1114783438)]);
                            newRow[StringTable.Get(1114783480)] = ValueConverter.ToText(source[StringTable.Get(1114783480)]);
                            newRow[StringTable.Get(1114783474)] = ValueConverter.ToText(source[StringTable.Get(1114783474)]);
                        }
                        newRow[StringTable.Get(1114783514)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783514)]);
                        newRow[StringTable.Get(1114783508)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783508)]);
                        newRow[StringTable.Get(1114783502)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783502)]);
                        newRow[StringTable.Get(1114783580)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783580)]);
                        newRow[StringTable.Get(1114783561)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783561)]);
                        newRow[StringTable.Get(1114783558)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783558)]);
                        newRow[StringTable.Get(1114783603)] = ValueConverter.ToDecimal(source[StringTable.Get(1114783603)]);
                    }
                }
                gridTable.Rows.Add(newRow);
                // For example, rows numbered 2, 9 and 4 under this mode raise detailRowCount to 9
                // if it was lower.
                if (mode.Equals(StringTable.Get(1114674986)))
                {
                    if (lineNumber > detailRowCount)
                    {
                        detailRowCount = lineNumber;
                    }
                }
                // The flagged row also fills the header editors. If several rows carry the flag,
                // the last one processed sets the final values.
                if (defaultFlag.Equals(StringTable.Get(1114675178)))
                {
                    originalCode = ValueConverter.ToText(source[StringTable.Get(1114663403)]);
                    categoryComboBox.EditValue = ValueConverter.ToText(source[StringTable.Get(1114663403)]);
                    adjustmentEdit.EditValue = ValueConverter.ToNumeric(source[StringTable.Get(1114783287)]);
                    codeEdit.EditValue = ValueConverter.ToText(source[StringTable.Get(1114663370)]);
                    valueEditD.EditValue = ValueConverter.ToText(source[StringTable.Get(1114644440)]);
                    amountEdit3.EditValue = ValueConverter.ToDecimal(source[StringTable.Get(1114666534)]);
                    amountEdit2.EditValue = ValueConverter.ToDecimal(source[StringTable.Get(1114783266)]);
                    // valueEditC receives the row-state text except in New mode, where it is
                    // emptied.
                    if (editMode == ValueConverter.EditMode.New)
                    {
                        valueEditC.EditValue = string.Empty;
                    }
                    else
                    {
                        valueEditC.EditValue = rowState;
                    }
                    // The copy is taken after categoryComboBox is set above, so both hold the
                    // flagged row's value.
                    codeCopyEdit.EditValue = categoryComboBox.EditValue;
                    // For three modeGroup values the owner and code editors get the flagged row's
                    // values. Only the third of those values also copies amountEdit3 into
                    // discountEdit.
                    if (modeGroup.EditValue.ToString().Equals(StringTable.Get(1114674242)) || modeGroup.EditValue.ToString().Equals(StringTable.Get(1114674290)) || modeGroup.EditValue.ToString().Equals(StringTable.Get(1114675114)))
                    {
                        defaultOwnerCombo.EditValue = categoryComboBox.EditValue;
                        defaultCodeEdit.EditValue = codeEdit.EditValue;
                        if (modeGroup.EditValue.ToString().Equals(StringTable.Get(1114675114)))
                        {
                            discountEdit.EditValue = amountEdit3.EditValue;
                        }
                    }
                }
            }
        }
        // Rebinding after the fill points gridControl at the current gridTable, even if
        // BuildItemTable has replaced the instance.
        gridControl.DataSource = gridTable;
        result = null;
    }
    /// <summary>
    /// Runs a fixed query and appends a row with empty text in two columns to the returned table.
    /// The result must contain both columns, because the DataRow indexer throws ArgumentException
    /// on an unknown column name. The table is not stored in a field or bound to a grid here.
    /// </summary>
    private void AddBlankRow()
    {
        DataTable result;
        string tableName;
        tableName = StringTable.Get(1114665182);
        recordRepository = new QueryRunner(ConfigValues.Session);
        recordRepository.SetCommandText(StringTable.Get(1114772690));
        result = null;
        if (recordRepository.ExecuteQuery(tableName, ref result, true) > 0)
        {
            return;
        }
        DataRow row = result.NewRow();
        row[StringTable.Get(1114663675)] = string.Empty;
        row[StringTable.Get(1114645252)] = string.Empty;
        result.Rows.Add(row);
        result = null;
    }
    /// <summary>
    /// Rebuilds the item list of itemStatusRepo from a lookup query, adding one entry per result
    /// row in query order. Duplicate values are added as they come.
    /// </summary>
    private void LoadComboItems()
    {
        string tableName;
        DataTable result;
        tableName = StringTable.Get(1114749212);
        recordRepository = new QueryRunner(ConfigValues.Session);
        recordRepository.SetCommandText(StringTable.Get(1114772630));
        result = null;
        if (recordRepository.ExecuteQuery(tableName, ref result, true) > 0)
        {
            return;
        }
        // The list is cleared only after a successful query, so a failed query keeps the old
        // entries.
        itemStatusRepo.Items.Clear();
        foreach (DataRow row in result.Rows)
        {
            itemStatusRepo.Items.Add(ValueConverter.ToText(row[StringTable.Get(1114749184)]));
        }
        result = null;
    }
    /// <summary>
    /// Walks Application.OpenForms and calls StartLoading on each form whose Name matches a fixed
    /// value. The cast throws InvalidCastException if a form with that name is not a
    /// RecordListForm2.
    /// </summary>
    private void CloseOpenDetailForm()
    {
        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
        {
            System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms[i];
            // Every matching form is handled, not just the first one found.
            if (form.Name.Equals(StringTable.Get(1114772652)))
            {
                ((RecordListForm2)form).StartLoading();
            }
        }
    }
    /// <summary>
    /// Sets the save and cancel buttons from editMode. New and Edit enable both, while View and
    /// Delete disable both.
    /// </summary>
    private void UpdateButtonsState()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                cancelButton.Enabled = true;
                saveButton.Enabled = true;
                break;
            case ValueConverter.EditMode.Edit:
                cancelButton.Enabled = true;
                saveButton.Enabled = true;
                break;
            case ValueConverter.EditMode.View:
                cancelButton.Enabled = false;
                saveButton.Enabled = false;
                break;
            case ValueConverter.EditMode.Delete:
                cancelButton.Enabled = false;
                saveButton.Enabled = false;
                break;
            // Any other mode leaves both buttons as they were.
            default:
                break;
        }
    }
    /// <summary>
    /// Shows or hides seven grid columns together, so they always share one visibility state.
    /// </summary>
    private void SetDetailVisibility(bool visible)
    {
        dataColumn06.Visible = visible;
        dataColumn07.Visible = visible;
        dataColumn10.Visible = visible;
        dataColumn13.Visible = visible;
        dataColumn16.Visible = visible;
        dataColumn20.Visible = visible;
        dataColumn22.Visible = visible;
    }
    /// <summary>
    /// Built by BuildLinesTable and refilled by LoadLines; it is the data source of recordGrid.
    /// </summary>
    private DataTable linesTable;
    /// <summary>
    /// Created by BuildTotalsTable; nothing in this file fills it or binds it to a grid.
    /// </summary>
    private DataTable totalsTable;
}
