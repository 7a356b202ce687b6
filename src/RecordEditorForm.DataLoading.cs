/*
 * Builds the DataTables behind the form's grids and fills them, along with the header editors,
 * from queries run through QueryRunner for the record whose code is loaded. LoadRecord is the
 * entry point: it reads one header row, copies its fields into editors, sets currentCode, then
 * runs LoadGroupRows, the three LoadDetailTable calls, LoadLines and LoadItems. Each of these
 * queries by currentCode and stamps every row with a state string chosen from editMode. The Init
 * methods must have created itemsTable, lineTable and the three detail tables first, because the
 * loaders clear and refill those tables rather than create them. Each loader puts a new
 * QueryRunner in dataAccess and stops as soon as Execute returns a positive value, leaving its
 * table as it was.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MRG.Controls.UI;
using HtmlRenderer;
using System.Management;
using Newtonsoft.Json;
using Ionic.Zip;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm {

    /// <summary>
    /// Recreates itemsTable with four untyped text columns followed by five decimal columns. The
    /// first three column keys are the same ones the loaders fill with the row code, the state
    /// string and a value copied from the source row. LoadCategories runs before the grid is
    /// rebound, so the category list is refreshed each time the table is rebuilt. Any rows that
    /// were in the old table are dropped, because a new DataTable replaces it.
    /// </summary>
    void InitItemsTable() {
        itemsTable = null;
        itemsTable = new DataTable(StringTable.Get(1114760780));
        itemsTable.Columns.Add(StringTable.Get(1114679833));
        itemsTable.Columns.Add(StringTable.Get(1114638846));
        itemsTable.Columns.Add(StringTable.Get(1114663675));
        itemsTable.Columns.Add(StringTable.Get(1114770223));
        // Typed as decimal so the grid can do numeric sorting and editing; LoadItems always writes
        // ValueConverter.ToDecimal results into these five columns.
        itemsTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1114770398), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1114770377), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1114770372), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1114770431), typeof(decimal));
        LoadCategories();
        itemsGrid.DataSource = itemsTable;
    }

    /// <summary>
    /// Recreates lineTable and binds it to ResultsGrid. Its first three columns use the same keys
    /// as the other tables. Of the six remaining columns, three are typed as decimal, and LoadLines
    /// fills those with ToDecimal values. The column at the ToNumber slot stays untyped, so
    /// whatever ToNumber returns is stored as it is.
    /// </summary>
    void InitLineTable() {
        lineTable = null;
        lineTable = new DataTable(StringTable.Get(1114770410));
        lineTable.Columns.Add(StringTable.Get(1114679833));
        lineTable.Columns.Add(StringTable.Get(1114638846));
        lineTable.Columns.Add(StringTable.Get(1114663675));
        lineTable.Columns.Add(StringTable.Get(1114663655));
        lineTable.Columns.Add(StringTable.Get(1114770329), typeof(decimal));
        lineTable.Columns.Add(StringTable.Get(1114663625));
        lineTable.Columns.Add(StringTable.Get(1114770324), typeof(decimal));
        lineTable.Columns.Add(StringTable.Get(1114770309), typeof(decimal));
        lineTable.Columns.Add(StringTable.Get(1114770358), typeof(decimal));
        ResultsGrid.DataSource = lineTable;
    }

    /// <summary>
    /// Sets both the caption and the Form.Name for one of three modes. Kind 1 ignores suffix, while
    /// kinds 2 and 3 append it to their caption. For example, kind 2 with suffix "X" gives the
    /// kind-2 caption followed by "X". Any other kind leaves Text and Name unchanged. Name matters
    /// because code such as RefreshRecordLists finds open forms by comparing Form.Name.
    /// </summary>
    void SetFormTitle(int kind, string suffix) {
        switch (kind) {
            case 1: {
                    Text = StringTable.Get(1114769496);
                    Name = StringTable.Get(1114769530);
                    break;
                }
            case 2: {
                    Text = StringTable.Get(1114769515) + suffix;
                    Name = StringTable.Get(1114769408);
                    break;
                }
            case 3: {
                    Text = StringTable.Get(1114769458) + suffix;
                    Name = StringTable.Get(1114769601);
                    break;
                }
        }
    }

    void PrepareForm() {
    }

    /// <summary>
    /// Loads the header row for code and spreads its columns over the editors. If no row comes
    /// back, the editors keep their values, but editMode still becomes View. If Execute returns a
    /// positive value, the method ends before editMode or the buttons change.
    /// </summary>
    void LoadRecord(string code) {
        DataTable table;
        // defaultKey is placed inside the command text and is also passed to Execute as the result
        // table name. code itself travels as a parameter.
        string sql = StringTable.Get(1114673202) + defaultKey + StringTable.Get(1114769650);
        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommand(sql);
        dataAccess.AddParameter(StringTable.Get(1114681177), code);
        table = null;
        if (dataAccess.Execute(defaultKey, ref table, true) > 0) {
            return;
        }

        // Only the first row is read; any further rows in the result are ignored.
        if (table.Rows.Count > 0) {
            titleEdit.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            nameEdit.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            categoryCombo.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            // kindGroup must be set before LoadLines runs further down, because LoadLines compares
            // kindGroup.EditValue to decide whether to fill the copy editors.
            kindGroup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            typeCombo.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114681173)]);
            statusGroup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769553)]);
            gradeCombo.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            ScheduleCombo.Text = UiHelper.MapCodeToChoice(ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769538)]));

            // Each of these three flags is on only when the stored text equals one fixed marker
            // string. Any other text, including the empty text ToText gives for a missing value,
            // turns the check box off.
            if (ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194))) {
                // isFlagged is kept in step with ExcludeItemsCheck, so code that reads the field
                // sees the same answer as the check box.
                isFlagged = true;
                ExcludeItemsCheck.Checked = true;
            }
            else {
                isFlagged = false;
                ExcludeItemsCheck.Checked = false;
            }
            if (ValueConverter.ToText(table.Rows[0][StringTable.Get(1114694629)]).Equals(StringTable.Get(1114675194))) {
                IncludeItemsCheck.Checked = true;
            }
            else {
                IncludeItemsCheck.Checked = false;
            }
            if (ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769580)]).Equals(StringTable.Get(1114675194))) {
                ActiveCheck.Checked = true;
            }
            else {
                ActiveCheck.Checked = false;
            }

            remarkEdit.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663552)]);
            sourceCombo.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769756)]);
            notesMemo.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114686122)]);
            ActionGroup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769751)]);

            // These four columns go through ToBool instead of the marker comparison used above, so
            // their stored format differs from the three flags before them.
            ShowAllCheck.Checked = ValueConverter.ToBool(table.Rows[0][StringTable.Get(1114769789)]);
            lockCheck.Checked = ValueConverter.ToBool(table.Rows[0][StringTable.Get(1114769765)]);
            taxCheck.Checked = ValueConverter.ToBool(table.Rows[0][StringTable.Get(1114769677)]);
            ConfirmCheck.Checked = ValueConverter.ToBool(table.Rows[0][StringTable.Get(1114769716)]);

            // The mirror takes the stored balance, the column balanceEdit is reloaded from further down.
            mirrorBalanceEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773196)]);
            ProfileLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769701)]);
            ChannelLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769875)]);
            TargetLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769912)]);
            ExtraLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769901)]);
            FilterLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769820)]);
            CategoryLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769795)]);
            RegionLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769834)]);
            TypeLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773087)]);

            SourceText.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773063)]);
            SourceLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773109)]);
            UnitCombo.Text = UiHelper.MapStatusLabel(ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]));
            AmountText.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            // amount holds the same value that AmountText shows. The field keeps the loaded figure
            // even after the editor is changed.
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            referenceEdit.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773049)]);
            bankCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773039)]);

            // currentCode must be assigned before the detail loaders below, because each of them
            // passes currentCode as its query parameter. Without it they would query for the
            // previous record.
            currentCode = titleEdit.Text;
            // The image column goes through ValueConverter.ToImage; what happens on an empty value
            // depends on that converter.
            photoEdit.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);

            // LoadGroupRows rebuilds the three detail tables through CreateDataTables. It has to
            // run before the LoadDetailTable calls, which clear and fill those same tables.
            LoadGroupRows();
            // The three calls use three different part keys. Each call fills only the table that
            // matches its key, and each ends with its own RecalculateTotals call.
            LoadDetailTable(StringTable.Get(1114684731));
            LoadDetailTable(StringTable.Get(1114770109));
            LoadDetailTable(StringTable.Get(1114770103));
            // LoadLines and LoadItems read editMode, which is still the value from before this
            // method, so their rows get the state string for that mode rather than for View.
            LoadLines();
            LoadItems();
            ApplyModePanels();
            // These editors are assigned after every loader and RecalculateTotals call, so the
            // stored header values are the last ones this method writes into them.
            markupEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773209)]);
            balanceEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773196)]);
            grandTotalEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773196)]);

            // The kind can no longer be changed once an existing record is shown; this happens
            // only when a header row was found.
            kindGroup.Enabled = false;
        }
        // The loaded record opens read-only; UpdateButtonState then turns off both save buttons
        // for View.
        editMode = ValueConverter.EditMode.View;
        UpdateButtonState();
        table = null;
    }

    /// <summary>
    /// Replaces the rows of itemsTable with the item rows for currentCode. It only clears the table
    /// after a successful Execute, so a failed query leaves the old rows on screen. A null result
    /// still clears the table and leaves it empty.
    /// </summary>
    void LoadItems() {
        DataTable table;
        int index;
        DataRow row;
        int id = 0;
        // Rows loaded here get one state string, and in New mode they get another. The mode is
        // read once, so every row from one call carries the same value.
        string state = StringTable.Get(1114641560);
        if (editMode == ValueConverter.EditMode.New) {
            state = StringTable.Get(1114642196);
        }
        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommand(StringTable.Get(1114773245));
        dataAccess.AddParameter(StringTable.Get(1114773181), currentCode);
        table = null;
        if (dataAccess.Execute(StringTable.Get(1114747656), ref table, true) > 0) {
            return;
        }

        itemsTable.Rows.Clear();
        if (table != null) {
            for (index = 0; index < table.Rows.Count; index++) {
                row = itemsTable.NewRow();
                // The digits pulled from the first column are turned into an int for the running
                // maximum. For example, codes with digits 3, 12 and 7 leave maxItemId at 12 if it
                // started lower, and maxItemId never goes down. A digit string above int.MaxValue
                // makes Convert.ToInt32 throw OverflowException.
                id = Convert.ToInt32(ValueConverter.ExtractDigits(ValueConverter.ToText(table.Rows[index][StringTable.Get(1114679833)])));
                row[StringTable.Get(1114679833)] = ValueConverter.ToText(table.Rows[index][StringTable.Get(1114679833)]);
                row[StringTable.Get(1114638846)] = state;
                row[StringTable.Get(1114663675)] = ValueConverter.ToText(table.Rows[index][StringTable.Get(1114663675)]);
                row[StringTable.Get(1114770223)] = ValueConverter.ToText(table.Rows[index][StringTable.Get(1114770223)]);
                row[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.Get(1114698715)]);
                row[StringTable.Get(1114770398)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.Get(1114770398)]);
                row[StringTable.Get(1114770377)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.Get(1114770377)]);
                row[StringTable.Get(1114770372)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.Get(1114770372)]);
                row[StringTable.Get(1114770431)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.Get(1114770431)]);
                itemsTable.Rows.Add(row);
                if (id > maxItemId) {
                    maxItemId = id;
                }
            }
        }
        // Rebinding after filling makes the grid show the refreshed table even if another table
        // had been bound to itemsGrid in the meantime.
        itemsGrid.DataSource = itemsTable;
        table = null;
    }

    /// <summary>
    /// Splits one result set for currentCode into three grids by the value of a part column. Each
    /// row goes to firstDetailTable, secondDetailTable or thirdDetailTable depending on which of
    /// three marker strings it matches, and a row that matches none is dropped. CreateDataTables
    /// runs first so that the three tables exist before they are cleared.
    /// </summary>
    void LoadGroupRows() {
        DataRow orderRow, sampleRow, itemRow;
        int middleId;
        string sql, state;
        DataTable table;
        int leftId = 0;
        middleId = 0;
        sql = string.Empty;
        CreateDataTables();
        state = StringTable.Get(1114641560);
        if (editMode == ValueConverter.EditMode.New) {
            state = StringTable.Get(1114642196);
        }
        dataAccess = new QueryRunner(ConfigValues.Session);
        // The command text is built from two stored pieces joined end to end, with no separator
        // added between them.
        sql = StringTable.Get(1114773165);
        sql += StringTable.Get(1114773353);
        dataAccess.SetCommand(sql);
        dataAccess.AddParameter(StringTable.Get(1114773181), currentCode);
        table = null;
        if (dataAccess.Execute(StringTable.Get(1114747687), ref table, true) > 0) {
            return;
        }

        // The tables are cleared only after Execute succeeds. This is the same rule as in the
        // other loaders: a failed query keeps the previous rows.
        secondDetailTable.Clear();
        firstDetailTable.Clear();
        thirdDetailTable.Clear();

        if (table != null) {
            foreach (DataRow source in table.Rows) {
                string part = ValueConverter.ToText(source[StringTable.Get(1114773251)]);
                if (part.Equals(StringTable.Get(1114675122))) {
                    orderRow = firstDetailTable.NewRow();
                    orderRow[StringTable.Get(1114679833)] = ValueConverter.ToText(source[StringTable.Get(1114679833)]);
                    orderRow[StringTable.Get(1114638846)] = state;
                    orderRow[StringTable.Get(1114663675)] = ValueConverter.ToText(source[StringTable.Get(1114663675)]);
                    orderRow[StringTable.Get(1114663655)] = ValueConverter.ToText(source[StringTable.Get(1114663655)]);
                    // Only the first table takes this column through ToNumber. The second table
                    // has a decimal column in its place, and the third has neither, so the three
                    // tables do not share one schema.
                    orderRow[StringTable.Get(1114770262)] = ValueConverter.ToNumber(source[StringTable.Get(1114770262)]);
                    orderRow[StringTable.Get(1114770242)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770242)]);
                    orderRow[StringTable.Get(1114770291)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770291)]);
                    firstDetailTable.Rows.Add(orderRow);
                    if (leftId > maxLeftId) {
                        maxLeftId = leftId;
                    }
                }
                if (part.Equals(StringTable.Get(1114675074))) {
                    sampleRow = secondDetailTable.NewRow();
                    sampleRow[StringTable.Get(1114679833)] = ValueConverter.ToText(source[StringTable.Get(1114679833)]);
                    sampleRow[StringTable.Get(1114638846)] = state;
                    sampleRow[StringTable.Get(1114663675)] = ValueConverter.ToText(source[StringTable.Get(1114663675)]);
                    sampleRow[StringTable.Get(1114663655)] = ValueConverter.ToText(source[StringTable.Get(1114663655)]);
                    sampleRow[StringTable.Get(1114770185)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770185)]);
                    sampleRow[StringTable.Get(1114770242)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770242)]);
                    sampleRow[StringTable.Get(1114770291)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770291)]);
                    secondDetailTable.Rows.Add(sampleRow);
                    if (middleId > maxMiddleId) {
                        maxMiddleId = middleId;
                    }
                }
                if (part.Equals(StringTable.Get(1114674986))) {
                    itemRow = thirdDetailTable.NewRow();
                    itemRow[StringTable.Get(1114679833)] = ValueConverter.ToText(source[StringTable.Get(1114679833)]);
                    itemRow[StringTable.Get(1114638846)] = state;
                    itemRow[StringTable.Get(1114663675)] = ValueConverter.ToText(source[StringTable.Get(1114663675)]);
                    itemRow[StringTable.Get(1114663655)] = ValueConverter.ToText(source[StringTable.Get(1114663655)]);
                    itemRow[StringTable.Get(1114770242)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770242)]);
                    itemRow[StringTable.Get(1114770291)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770291)]);
                    thirdDetailTable.Rows.Add(itemRow);
                    if (middleId > maxRightId) {
                        maxRightId = middleId;
                    }
                }
            }
        }
        // All three grids are rebound even when the result was null, so they show empty tables in
        // that case.
        mainGridControl.DataSource = firstDetailTable;
        serviceGridControl.DataSource = secondDetailTable;
        itemGridControl.DataSource = thirdDetailTable;
        table = null;
    }

    /// <summary>
    /// Creates one of three detail tables, chosen by part. All three have the same nine columns and
    /// the same table name. Each table is bound to its own grid: leftDetailGrid, middleDetailGrid
    /// or rightDetailGrid. An unknown part does nothing. LoadDetailTable needs the matching table
    /// to exist already, because it calls Clear on it.
    /// </summary>
    void InitDetailTable(string part) {
        if (part.Equals(StringTable.Get(1114684731))) {
            itemRows = null;
            itemRows = new DataTable(StringTable.Get(1114674298));
            itemRows.Columns.Add(StringTable.Get(1114679833));
            itemRows.Columns.Add(StringTable.Get(1114638846));
            itemRows.Columns.Add(StringTable.Get(1114663675));
            itemRows.Columns.Add(StringTable.Get(1114773296));
            itemRows.Columns.Add(StringTable.Get(1114645252));
            itemRows.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            itemRows.Columns.Add(StringTable.Get(1114663655));
            itemRows.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
            itemRows.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
            leftDetailGrid.DataSource = itemRows;
        }
        // The three checks are independent ifs, but each part key matches at most one of them in
        // practice, so each call rebuilds at most one table.
        if (part.Equals(StringTable.Get(1114770109))) {
            itemTable = null;
            itemTable = new DataTable(StringTable.Get(1114674298));
            itemTable.Columns.Add(StringTable.Get(1114679833));
            itemTable.Columns.Add(StringTable.Get(1114638846));
            itemTable.Columns.Add(StringTable.Get(1114663675));
            itemTable.Columns.Add(StringTable.Get(1114773296));
            itemTable.Columns.Add(StringTable.Get(1114645252));
            itemTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            itemTable.Columns.Add(StringTable.Get(1114663655));
            itemTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
            itemTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
            middleDetailGrid.DataSource = itemTable;
        }
        if (part.Equals(StringTable.Get(1114770103))) {
            componentTable = null;
            componentTable = new DataTable(StringTable.Get(1114674298));
            componentTable.Columns.Add(StringTable.Get(1114679833));
            componentTable.Columns.Add(StringTable.Get(1114638846));
            componentTable.Columns.Add(StringTable.Get(1114663675));
            componentTable.Columns.Add(StringTable.Get(1114773296));
            componentTable.Columns.Add(StringTable.Get(1114645252));
            componentTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            componentTable.Columns.Add(StringTable.Get(1114663655));
            componentTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
            componentTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
            rightDetailGrid.DataSource = componentTable;
        }
    }

    /// <summary>
    /// Loads the detail rows of one part for currentCode into the matching table. The query sends
    /// both currentCode and part as parameters, and the else-if chain picks which table to clear
    /// and fill. An unknown part still runs the query but changes no table.
    /// </summary>
    void LoadDetailTable(string part) {
        DataTable table;
        int leftIndex, middleIndex, rightIndex;
        DataRow leftRow, middleRow, rightRow;
        int id = 0;
        string state = StringTable.Get(1114641560);
        if (editMode == ValueConverter.EditMode.New) {
            state = StringTable.Get(1114642196);
        }
        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommand(StringTable.Get(1114773286));
        dataAccess.AddParameter(StringTable.Get(1114773181), currentCode);
        dataAccess.AddParameter(StringTable.Get(1114667188), part);
        table = null;
        if (dataAccess.Execute(StringTable.Get(1114747848), ref table, true) > 0) {
            return;
        }

        // The three branches copy the same nine columns. They differ only in the target table and
        // grid, so a schema change has to be made in all three branches and in InitDetailTable.
        if (part.Equals(StringTable.Get(1114684731))) {
            itemRows.Clear();
            if (table != null) {
                for (leftIndex = 0; leftIndex < table.Rows.Count; leftIndex++) {
                    leftRow = itemRows.NewRow();
                    id = Convert.ToInt32(ValueConverter.ExtractDigits(ValueConverter.ToText(table.Rows[leftIndex][StringTable.Get(1114679833)])));
                    leftRow[StringTable.Get(1114679833)] = ValueConverter.ToText(table.Rows[leftIndex][StringTable.Get(1114679833)]);
                    leftRow[StringTable.Get(1114638846)] = state;
                    leftRow[StringTable.Get(1114663675)] = ValueConverter.ToText(table.Rows[leftIndex][StringTable.Get(1114663675)]);
                    leftRow[StringTable.Get(1114773296)] = ValueConverter.ToText(table.Rows[leftIndex][StringTable.Get(1114773296)]);
                    leftRow[StringTable.Get(1114645252)] = ValueConverter.ToText(table.Rows[leftIndex][StringTable.Get(1114645252)]);
                    leftRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(table.Rows[leftIndex][StringTable.Get(1114698715)]);
                    leftRow[StringTable.Get(1114663655)] = ValueConverter.ToText(table.Rows[leftIndex][StringTable.Get(1114663655)]);
                    leftRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(table.Rows[leftIndex][StringTable.Get(1114663786)]);
                    leftRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(table.Rows[leftIndex][StringTable.Get(1114637804)]);
                    itemRows.Rows.Add(leftRow);
                    // All three parts raise the same maxDetailId. For example, if part one holds
                    // digits up to 5 and part two holds 9, then after both calls maxDetailId is at
                    // least 9.
                    if (id > maxDetailId) {
                        maxDetailId = id;
                    }
                }
            }
            // Totals are recalculated after each part is loaded. LoadRecord's three calls
            // therefore run RecalculateTotals three times, and the last run sees all three tables
            // filled.
            RecalculateTotals();
            leftDetailGrid.DataSource = itemRows;
        }
        else if (part.Equals(StringTable.Get(1114770109))) {
            itemTable.Clear();
            if (table != null) {
                for (middleIndex = 0; middleIndex < table.Rows.Count; middleIndex++) {
                    middleRow = itemTable.NewRow();
                    id = Convert.ToInt32(ValueConverter.ExtractDigits(ValueConverter.ToText(table.Rows[middleIndex][StringTable.Get(1114679833)])));
                    middleRow[StringTable.Get(1114679833)] = ValueConverter.ToText(table.Rows[middleIndex][StringTable.Get(1114679833)]);
                    middleRow[StringTable.Get(1114638846)] = state;
                    middleRow[StringTable.Get(1114663675)] = ValueConverter.ToText(table.Rows[middleIndex][StringTable.Get(1114663675)]);
                    middleRow[StringTable.Get(1114773296)] = ValueConverter.ToText(table.Rows[middleIndex][StringTable.Get(1114773296)]);
                    middleRow[StringTable.Get(1114645252)] = ValueConverter.ToText(table.Rows[middleIndex][StringTable.Get(1114645252)]);
                    middleRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(table.Rows[middleIndex][StringTable.Get(1114698715)]);
                    middleRow[StringTable.Get(1114663655)] = ValueConverter.ToText(table.Rows[middleIndex][StringTable.Get(1114663655)]);
                    middleRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(table.Rows[middleIndex][StringTable.Get(1114663786)]);
                    middleRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(table.Rows[middleIndex][StringTable.Get(1114637804)]);
                    itemTable.Rows.Add(middleRow);
                    if (id > maxDetailId) {
                        maxDetailId = id;
                    }
                }
            }
            RecalculateTotals();
            middleDetailGrid.DataSource = itemTable;
        }
        else if (part.Equals(StringTable.Get(1114770103))) {
            componentTable.Clear();
            if (table != null) {
                for (rightIndex = 0; rightIndex < table.Rows.Count; rightIndex++) {
                    rightRow = componentTable.NewRow();
                    id = Convert.ToInt32(ValueConverter.ExtractDigits(ValueConverter.ToText(table.Rows[rightIndex][StringTable.Get(1114679833)])));
                    rightRow[StringTable.Get(1114679833)] = ValueConverter.ToText(table.Rows[rightIndex][StringTable.Get(1114679833)]);
                    rightRow[StringTable.Get(1114638846)] = state;
                    rightRow[StringTable.Get(1114663675)] = ValueConverter.ToText(table.Rows[rightIndex][StringTable.Get(1114663675)]);
                    rightRow[StringTable.Get(1114773296)] = ValueConverter.ToText(table.Rows[rightIndex][StringTable.Get(1114773296)]);
                    rightRow[StringTable.Get(1114645252)] = ValueConverter.ToText(table.Rows[rightIndex][StringTable.Get(1114645252)]);
                    rightRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(table.Rows[rightIndex][StringTable.Get(1114698715)]);
                    rightRow[StringTable.Get(1114663655)] = ValueConverter.ToText(table.Rows[rightIndex][StringTable.Get(1114663655)]);
                    rightRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(table.Rows[rightIndex][StringTable.Get(1114663786)]);
                    rightRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(table.Rows[rightIndex][StringTable.Get(1114637804)]);
                    componentTable.Rows.Add(rightRow);
                    if (id > maxDetailId) {
                        maxDetailId = id;
                    }
                }
            }
            RecalculateTotals();
            rightDetailGrid.DataSource = componentTable;
        }
        table = null;
    }

    /// <summary>
    /// Reads the line rows for currentCode, all from one query, and sorts them two ways. Rows whose
    /// kind column equals one marker string go into lineTable. Every other row is written into
    /// single-value editors instead. If several rows fall into the second group, the last one read
    /// decides what the editors show.
    /// </summary>
    void LoadLines() {
        DataRow row;
        DataTable table;
        int id = 0;
        string state = StringTable.Get(1114641560);
        if (editMode == ValueConverter.EditMode.New) {
            state = StringTable.Get(1114642196);
        }
        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommand(StringTable.Get(1114772588));
        dataAccess.AddParameter(StringTable.Get(1114773181), currentCode);
        table = null;
        if (dataAccess.Execute(StringTable.Get(1114747711), ref table, true) > 0) {
            return;
        }

        // Cleared only after a successful Execute. A null result leaves lineTable empty, but the
        // header editors below keep their old values.
        lineTable.Clear();
        if (table != null) {
            foreach (DataRow source in table.Rows) {
                if (ValueConverter.ToText(source[StringTable.Get(1114682231)]).Equals(StringTable.Get(1114675130))) {
                    row = lineTable.NewRow();
                    id = Convert.ToInt32(ValueConverter.ExtractDigits(ValueConverter.ToText(source[StringTable.Get(1114679833)])));
                    row[StringTable.Get(1114679833)] = ValueConverter.ToText(source[StringTable.Get(1114679833)]);
                    row[StringTable.Get(1114638846)] = state;
                    row[StringTable.Get(1114663675)] = ValueConverter.ToText(source[StringTable.Get(1114663675)]);
                    row[StringTable.Get(1114663655)] = ValueConverter.ToText(source[StringTable.Get(1114663655)]);
                    // The quantity-like column is converted with ToNumber into an untyped column,
                    // while the three columns after it are decimal.
                    row[StringTable.Get(1114770329)] = ValueConverter.ToNumber(source[StringTable.Get(1114770329)]);
                    row[StringTable.Get(1114663625)] = ValueConverter.ToText(source[StringTable.Get(1114663625)]);
                    row[StringTable.Get(1114770324)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770324)]);
                    row[StringTable.Get(1114770309)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770309)]);
                    row[StringTable.Get(1114770358)] = ValueConverter.ToDecimal(source[StringTable.Get(1114770358)]);
                    lineTable.Rows.Add(row);
                    if (id > maxLineId) {
                        maxLineId = id;
                    }
                }
                else {
                    // lastPartCode keeps the value from the same column that modeCombo shows, so
                    // code that reads the field sees the value as loaded, even if the combo is
                    // changed later.
                    lastPartCode = ValueConverter.ToText(source[StringTable.Get(1114663655)]);
                    modeCombo.EditValue = ValueConverter.ToText(source[StringTable.Get(1114663655)]);
                    detailEdit.EditValue = ValueConverter.ToText(source[StringTable.Get(1114663625)]);
                    codeEdit.EditValue = ValueConverter.ToText(source[StringTable.Get(1114679833)]);
                    ReferenceText.EditValue = ValueConverter.ToDecimal(source[StringTable.Get(1114770309)]);
                    quantityEdit.EditValue = ValueConverter.ToNumber(source[StringTable.Get(1114770329)]);
                    discountEdit.EditValue = ValueConverter.ToDecimal(source[StringTable.Get(1114770358)]);
                    // In New mode keyEdit starts empty. Otherwise it receives the state string
                    // computed at the top of this method.
                    if (editMode == ValueConverter.EditMode.New) {
                        keyEdit.EditValue = string.Empty;
                    }
                    else {
                        keyEdit.EditValue = state;
                    }
                    displayEdit.EditValue = modeCombo.EditValue;
                    // kindGroup.EditValue has to be set before this runs (LoadRecord sets it
                    // before calling here). The copy editors are filled only for three of the kind
                    // values. ValueText is filled only for the third of those three.
                    if (kindGroup.EditValue.ToString().Equals(StringTable.Get(1114674242)) || kindGroup.EditValue.ToString().Equals(StringTable.Get(1114674290)) || kindGroup.EditValue.ToString().Equals(StringTable.Get(1114675114))) {
                        copyPartCombo.EditValue = modeCombo.EditValue;
                        copyDetailEdit.EditValue = detailEdit.EditValue;
                        copyQuantityEdit.EditValue = quantityEdit.EditValue;
                        copyGrossEdit.EditValue = discountEdit.EditValue;
                        if (kindGroup.EditValue.ToString().Equals(StringTable.Get(1114675114))) {
                            ValueText.EditValue = ReferenceText.EditValue;
                        }
                    }
                }
            }
        }
        ResultsGrid.DataSource = lineTable;
        table = null;
    }

    /// <summary>
    /// Runs a query into a local table and appends one row with two empty text columns.
    /// </summary>
    void LoadBlankEntry() {
        DataTable table;
        string tableName = StringTable.Get(1114665182);

        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommand(StringTable.Get(1114772690));
        table = null;
        if (dataAccess.Execute(tableName, ref table, true) > 0) {
            return;
        }

        DataRow row = table.NewRow();
        row[StringTable.Get(1114663675)] = string.Empty;
        row[StringTable.Get(1114645252)] = string.Empty;
        table.Rows.Add(row);
        table = null;
    }

    /// <summary>
    /// Refills categoryRepository's item list from one column of a query result, one item per row
    /// and in the order the rows come back. Duplicate values are added as they come. A failed
    /// Execute returns before the clear, so the old items stay in place.
    /// </summary>
    void LoadCategories() {
        DataTable table;
        string tableName = StringTable.Get(1114749212);

        dataAccess = new QueryRunner(ConfigValues.Session);
        dataAccess.SetCommand(StringTable.Get(1114772630));
        table = null;
        if (dataAccess.Execute(tableName, ref table, true) > 0) {
            return;
        }

        categoryRepository.Items.Clear();
        foreach (DataRow row in table.Rows) {
            categoryRepository.Items.Add(ValueConverter.ToText(row[StringTable.Get(1114749184)]));
        }
        table = null;
    }

    /// <summary>
    /// Reloads every open form whose Name equals one stored string, by casting it to
    /// RecordListForm2 and calling StartLoading. The loop reads Application.OpenForms by index on
    /// each pass, so the list is re-read as it goes.
    /// </summary>
    void RefreshRecordLists() {
        for (int i = 0; i < Application.OpenForms.Count; i++) {
            System.Windows.Forms.Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1114772652))) {
                ((RecordListForm2)form).StartLoading();
            }
        }
    }

    /// <summary>
    /// Maps editMode onto the two save buttons: New and Edit turn them on, and View and Delete turn
    /// them off. Any other mode leaves them as they were.
    /// </summary>
    void UpdateButtonState() {
        switch (editMode) {
            case ValueConverter.EditMode.New: {
                    saveButton.Enabled = true;
                    saveCloseButton.Enabled = true;
                    break;
                }
            case ValueConverter.EditMode.Edit: {
                    saveButton.Enabled = true;
                    saveCloseButton.Enabled = true;
                    break;
                }
            case ValueConverter.EditMode.View: {
                    saveButton.Enabled = false;
                    saveCloseButton.Enabled = false;
                    break;
                }
            case ValueConverter.EditMode.Delete: {
                    saveButton.Enabled = false;
                    saveCloseButton.Enabled = false;
                    break;
                }
        }
    }
    /// <summary>
    /// Replaced by each loader with a new QueryRunner on ConfigValues.Session, so after a load it
    /// holds the runner from the last query made.
    /// </summary>
    private QueryRunner dataAccess;
    /// <summary>
    /// Detail table for the first part key, bound to leftDetailGrid. InitDetailTable creates it,
    /// and LoadDetailTable clears and fills it.
    /// </summary>
    private DataTable itemRows;
    /// <summary>
    /// Bound to itemsGrid. InitItemsTable creates it, and LoadItems fills it and raises maxItemId.
    /// </summary>
    private DataTable itemsTable;
    /// <summary>
    /// Bound to ResultsGrid. InitLineTable creates it, and LoadLines fills it with the rows that
    /// match its kind marker.
    /// </summary>
    private DataTable lineTable;
}
