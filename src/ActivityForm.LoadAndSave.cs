/*
 * Loads and saves a set of per-code boolean flags held in eleven DataTables, together with a lock
 * checkbox and four lookup values, for the code in codeComboBox. ImportFromDatabase calls
 * PopulateTables, then runs seven parameterised queries in a fixed order and copies flags into
 * rows matched by key, stopping at the first query that returns a positive result. SaveToDatabase
 * runs two deletes filtered on the code and reinserts one row per table row, tagged with a kind
 * number. It then updates the mode setting, inserts the lock row and writes the lookup values,
 * collecting every database error into one message. The row builders and ApplyLookUpLock use the
 * same six flag columns and the same four lookups that the load and save methods read and write.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Management;
using iResLib;
using System.Resources;
using Npgsql;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;

public sealed partial class ActivityForm : DevExpress.XtraEditors.XtraForm

{
    /// <summary>
    /// Picks the grid's table from modeCombo's text. SaveToDatabase compares modeCombo.EditValue
    /// against the same string to choose the stored mode key, so the grid and the saved mode follow
    /// the same choice.
    /// </summary>
    private void RefreshGridSource()
    {
        historyGrid.DataSource = null;
        // The grid shows reportsTable only when the mode text matches this exact value. Any other text,
        // including empty, shows statisticsTable.
        if (modeCombo.Text.Equals(StringTable.GlobalValue(1115619115)))
        {
            historyGrid.DataSource = reportsTable;
        }
        else
        {
            historyGrid.DataSource = statisticsTable;
        }
    }

    /// <summary>
    /// Ticking activeCheck disables all four level lookups and clears them to an empty string, so a
    /// save made while it is ticked writes empty lookup values. Unticking only re-enables the
    /// lookups and does not bring back the cleared values.
    /// </summary>
    private void ApplyLookUpLock()
    {
        if (activeCheck.Checked)
        {
            levelOneLookUp.Enabled = false;
            levelTwoLookUp.Enabled = false;
            levelThreeLookUp.Enabled = false;
            levelFourLookUp.Enabled = false;

            levelOneLookUp.EditValue = string.Empty;
            levelTwoLookUp.EditValue = string.Empty;
            levelThreeLookUp.EditValue = string.Empty;
            levelFourLookUp.EditValue = string.Empty;
        }
        else
        {
            levelOneLookUp.Enabled = true;
            levelTwoLookUp.Enabled = true;
            levelThreeLookUp.Enabled = true;
            levelFourLookUp.Enabled = true;
        }
    }

    /// <summary>
    /// Sets the key and caption, and sets all six flag columns to false. These are the same six
    /// columns, in the same order, that flagIds lists in ImportFromDatabase and SaveToDatabase.
    /// </summary>
    private void AddDefaultRow(DataTable _tbl, string pStoreID, string pCaption, int pWhidID)
    {
        DataRow dr = _tbl.NewRow();
        dr[StringTable.GlobalValue(1115609171)] = pStoreID;
        dr[StringTable.GlobalValue(1114679940)] = pCaption;

        dr[StringTable.GlobalValue(1115611055)] = false;
        dr[StringTable.GlobalValue(1115610141)] = false;
        dr[StringTable.GlobalValue(1115610242)] = false;
        dr[StringTable.GlobalValue(1115610327)] = false;
        dr[StringTable.GlobalValue(1115610493)] = false;
        dr[StringTable.GlobalValue(1115610473)] = false;

        _tbl.Rows.Add(dr);
    }

    /// <summary>
    /// Sets only the first flag column. Any other flag columns the table has keep the table's own
    /// defaults. The load and save methods read or write only this first flag for reportsTable,
    /// closingTable, cashTable and statisticsTable.
    /// </summary>
    private void AddBasicRow(DataTable _tbl, string pStoreID, string pCaption, int pWhidID)
    {
        DataRow dr = _tbl.NewRow();
        dr[StringTable.GlobalValue(1115609171)] = pStoreID;
        dr[StringTable.GlobalValue(1114679940)] = pCaption;
        dr[StringTable.GlobalValue(1115611055)] = false;
        _tbl.Rows.Add(dr);
    }

    /// <summary>
    /// Maps pSetPara1 to pSetPara6 onto the six flag columns in flagIds order. It sets no caption.
    /// </summary>
    private void AddFlaggedRow(DataTable _tbl, string pStoreID, bool pSetPara1, bool pSetPara2, bool pSetPara3, bool pSetPara4, bool pSetPara5, bool pSetPara6)
    {
        DataRow dr = _tbl.NewRow();
        dr[StringTable.GlobalValue(1115609171)] = pStoreID;

        dr[StringTable.GlobalValue(1115611055)] = pSetPara1;
        dr[StringTable.GlobalValue(1115610141)] = pSetPara2;
        dr[StringTable.GlobalValue(1115610242)] = pSetPara3;
        dr[StringTable.GlobalValue(1115610327)] = pSetPara4;
        dr[StringTable.GlobalValue(1115610493)] = pSetPara5;
        dr[StringTable.GlobalValue(1115610473)] = pSetPara6;

        _tbl.Rows.Add(dr);
    }

    /// <summary>
    /// Only a key equal to this fixed lock key changes activeCheck, and every other key is ignored.
    /// ImportFromDatabase calls this for every row of the closing query, and SaveToDatabase stores
    /// the checkbox under this same key.
    /// </summary>
    private void SetLockFlag(string pSetName, bool pFixed)
    {
        if (pSetName == StringTable.GlobalValue(1114686615)) activeCheck.Checked = pFixed;
    }

    private void ImportFromDatabase()
    {
        // Every section below updates rows that SystemFindRow finds in the tables and never adds
        // rows. The rows present after PopulateTables therefore decide which stored flags can
        // appear.
        PopulateTables();

        string keyColumn = StringTable.GlobalValue(1115609171);
        string firstFlagColumn = StringTable.GlobalValue(1115611055);
        // These are the same six flag columns, in the same order, that SaveToDatabase writes for
        // its first seven tables.
        int[] flagIds = { 1115611055, 1115610141, 1115610242, 1115610327, 1115610493, 1115610473 };

        queryRunner.DbPrepare(StringTable.GlobalValue(1115561316));
        queryRunner.DbAddParameter(StringTable.GlobalValue(1115561409), codeComboBox.Text);
        DataTable _tbl = null;
        // Any positive return ends the whole import here. None of the later queries run, and the
        // tables keep whatever earlier sections already wrote.
        if (queryRunner.DbExecuteQuery(StringTable.GlobalValue(1115561457), ref _tbl, true) > 0)
        {
            return;
        }

        // Rows whose key has no match in salesTable give a null target. Writing to it throws, the empty
        // catch swallows that, and the row is dropped without notice.
        foreach (DataRow dr in _tbl.Rows)
        {
            string _pStoreID = ValueConverter.SystemCheckCharactor(dr[keyColumn]);
            DataRow target = ValueConverter.SystemFindRow(salesTable, keyColumn, _pStoreID);

            try
            {
                foreach (int id in flagIds)
                {
                    string column = StringTable.GlobalValue(id);
                    // SystemCheckBoolean turns each stored value into a bool before it replaces
                    // the flag in the matched row.
                    target[column] = ValueConverter.SystemCheckBoolean(dr[column]);
                }
            }
            catch (Exception)
            {
            }
        }

        queryRunner.DbPrepare(StringTable.GlobalValue(1115561440));
        queryRunner.DbAddParameter(StringTable.GlobalValue(1115561409), codeComboBox.Text);
        _tbl = null;
        if (queryRunner.DbExecuteQuery(StringTable.GlobalValue(1115560573), ref _tbl, true) > 0)
        {
            return;
        }

        foreach (DataRow dr in _tbl.Rows)
        {
            string _pStoreID = ValueConverter.SystemCheckCharactor(dr[keyColumn]);
            DataTable targetTable;

            // The kind column routes each row to one of six tables by the same numbers 7 to 12
            // that SaveToDatabase writes for them. For example, a row of kind 9 updates
            // returnsTable, while a row of kind 4 hits default and is skipped.
            switch (ValueConverter.SystemCheckInt(dr[StringTable.GlobalValue(1114680398)]))
            {
                case 7:
                    targetTable = wholesaleTable;
                    break;
                case 8:
                    targetTable = warehouseTable;
                    break;
                case 9:
                    targetTable = returnsTable;
                    break;
                case 10:
                    targetTable = accountingTable;
                    break;
                case 11:
                    targetTable = channelsTable;
                    break;
                case 12:
                    targetTable = settingsTable;
                    break;
                default:
                    continue;
            }

            DataRow target = ValueConverter.SystemFindRow(targetTable, keyColumn, _pStoreID);

            try
            {
                foreach (int id in flagIds)
                {
                    string column = StringTable.GlobalValue(id);
                    target[column] = ValueConverter.SystemCheckBoolean(dr[column]);
                }
            }
            catch (Exception)
            {
            }
        }

        queryRunner.DbPrepare(StringTable.GlobalValue(1115560556));
        queryRunner.DbAddParameter(StringTable.GlobalValue(1115561409), codeComboBox.Text);
        _tbl = null;
        if (queryRunner.DbExecuteQuery(StringTable.GlobalValue(1115560649), ref _tbl, true) > 0)
        {
            return;
        }

        foreach (DataRow dr in _tbl.Rows)
        {
            string _pStoreID = ValueConverter.SystemCheckCharactor(dr[keyColumn]);
            DataRow target = ValueConverter.SystemFindRow(reportsTable, keyColumn, _pStoreID);

            try
            {
                // Only the first flag is copied for reportsTable, which matches the single flag
                // SaveToDatabase stores for it.
                target[firstFlagColumn] = ValueConverter.SystemCheckBoolean(dr[firstFlagColumn]);
            }
            catch (Exception)
            {
            }
        }

        queryRunner.DbPrepare(StringTable.GlobalValue(1115560696));
        queryRunner.DbAddParameter(StringTable.GlobalValue(1115561409), codeComboBox.Text);
        _tbl = null;
        if (queryRunner.DbExecuteQuery(StringTable.GlobalValue(1115560613), ref _tbl, true) > 0)
        {
            return;
        }

        foreach (DataRow dr in _tbl.Rows)
        {
            string _pStoreID = ValueConverter.SystemCheckCharactor(dr[keyColumn]);
            DataRow target = ValueConverter.SystemFindRow(closingTable, keyColumn, _pStoreID);

            try
            {
                bool _pFixed = ValueConverter.SystemCheckBoolean(dr[firstFlagColumn]);
                // The null check lets the lock flag still reach SetLockFlag when the key has no
                // row in closingTable.
                if (target != null)
                {
                    target[firstFlagColumn] = _pFixed;
                }
                // This is called for every row of this result, whatever its key. SetLockFlag acts
                // only on the lock key.
                SetLockFlag(_pStoreID, _pFixed);
            }
            catch (Exception)
            {
            }
        }

        queryRunner.DbPrepare(StringTable.GlobalValue(1115560788));
        queryRunner.DbAddParameter(StringTable.GlobalValue(1115561409), codeComboBox.Text);
        _tbl = null;
        if (queryRunner.DbExecuteQuery(StringTable.GlobalValue(1115560753), ref _tbl, true) > 0)
        {
            return;
        }

        foreach (DataRow dr in _tbl.Rows)
        {
            string _pStoreID = ValueConverter.SystemCheckCharactor(dr[keyColumn]);
            DataRow target = ValueConverter.SystemFindRow(cashTable, keyColumn, _pStoreID);

            try
            {
                // cashTable takes only the first flag, as reportsTable does above.
                target[firstFlagColumn] = ValueConverter.SystemCheckBoolean(dr[firstFlagColumn]);
            }
            catch (Exception)
            {
            }
        }

        queryRunner.DbPrepare(StringTable.GlobalValue(1115560736));
        queryRunner.DbAddParameter(StringTable.GlobalValue(1115561409), codeComboBox.Text);
        _tbl = null;
        if (queryRunner.DbExecuteQuery(StringTable.GlobalValue(1115560845), ref _tbl, true) > 0)
        {
            return;
        }

        foreach (DataRow dr in _tbl.Rows)
        {
            string _pStoreID = ValueConverter.SystemCheckCharactor(dr[keyColumn]);
            DataRow target = ValueConverter.SystemFindRow(statisticsTable, keyColumn, _pStoreID);

            try
            {
                // statisticsTable also takes only the first flag. This is the last table section
                // before the lookup values.
                target[firstFlagColumn] = ValueConverter.SystemCheckBoolean(dr[firstFlagColumn]);
            }
            catch (Exception)
            {
            }
        }

        queryRunner.DbPrepare(StringTable.GlobalValue(1115560892));
        queryRunner.DbAddParameter(StringTable.GlobalValue(1115561409), codeComboBox.Text);
        _tbl = null;
        if (queryRunner.DbExecuteQuery(StringTable.GlobalValue(1115560060), ref _tbl, true) > 0)
        {
            return;
        }

        foreach (DataRow dr in _tbl.Rows)
        {
            // Each row pairs a setting name with a value. Four names are recognised, each feeding
            // one lookup, and a row with any other name changes nothing.
            string _pSETPARA = ValueConverter.SystemCheckCharactor(dr[StringTable.GlobalValue(1115609977)]);
            string _pVALUE1 = ValueConverter.SystemCheckCharactor(dr[StringTable.GlobalValue(1115609961)]);

            try
            {
                if (_pSETPARA == StringTable.GlobalValue(1115560043))
                {
                    levelOneLookUp.EditValue = _pVALUE1;
                }
                else if (_pSETPARA == StringTable.GlobalValue(1115559967))
                {
                    levelTwoLookUp.EditValue = _pVALUE1;
                }
                else if (_pSETPARA == StringTable.GlobalValue(1115559939))
                {
                    levelThreeLookUp.EditValue = _pVALUE1;
                }
                else if (_pSETPARA == StringTable.GlobalValue(1115559991))
                {
                    levelFourLookUp.EditValue = _pVALUE1;
                }
            }
            catch (Exception)
            {
            }
        }
    }

    private void SaveToDatabase()
    {
        string _udChk = string.Empty;
        int _result;
        string _code = codeComboBox.Text;

        // An empty or whitespace-only code stops the save before any delete runs, and returns
        // focus to the combo.
        if (codeComboBox.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.GlobalValue(1115560155)), AppInfo.SystemName,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            codeComboBox.Focus();
            return;
        }

        // The code is upper-cased before the comparison, so case in the typed code does not
        // matter. On a match the user is asked to confirm, and No cancels before anything is
        // deleted; Yes, or any other code, carries on.
        if (codeComboBox.Text.ToUpper().Equals(StringTable.GlobalValue(1115249975))
            && MessageBox.Show(StringTable.GlobalValue(1115560134), AppInfo.SystemName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
        {
            return;
        }

        // _result counts failed steps and _udChk collects their messages. A failing step does not
        // stop the later ones, so a save with errors can still be partly applied.
        _result = 0;
        string lineBreak = StringTable.GlobalValue(1114675397);
        string keyColumn = StringTable.GlobalValue(1115609171);
        string codeColumn = StringTable.GlobalValue(1115609839);
        string orderColumn = StringTable.GlobalValue(1115618215);
        string kindColumn = StringTable.GlobalValue(1114680398);
        int[] flagIds = { 1115611055, 1115610141, 1115610242, 1115610327, 1115610493, 1115610473 };

        // Both deletes filter the code column against the current code with the same comparison.
        // They run before the inserts, so when they succeed the inserts start from no stored rows
        // for this code.
        queryRunner.SqlAction(QueryRunner.CommandKind.Delete, StringTable.GlobalValue(1115560377));
        queryRunner.SqlActionFilter(codeColumn, StringTable.GlobalValue(1114673589), _code, string.Empty);
        try
        {
            queryRunner.SqlExecuteActions();
        }
        catch (DatabaseException _ex)
        {
            _udChk = _udChk + _ex.Message + lineBreak;
            _result++;
        }

        queryRunner.SqlAction(QueryRunner.CommandKind.Delete, StringTable.GlobalValue(1115560365));
        queryRunner.SqlActionFilter(codeColumn, StringTable.GlobalValue(1114673589), _code, string.Empty);
        try
        {
            queryRunner.SqlExecuteActions();
        }
        catch (DatabaseException _ex)
        {
            _udChk = _udChk + _ex.Message + lineBreak;
            _result++;
        }

        // The first seven tables store all six flags, the rest only the first one.
        DataTable[] tables = { salesTable, wholesaleTable, warehouseTable, returnsTable, accountingTable, channelsTable, settingsTable, reportsTable, closingTable, cashTable, statisticsTable };
        // kinds[i] belongs to tables[i]: salesTable is stored as kind 1, the next six tables as 7
        // to 12, and reportsTable, closingTable, cashTable and statisticsTable as 3, 4, 5 and 6.
        // ImportFromDatabase routes kinds 7 to 12 back by these same numbers.
        int[] kinds = { 1, 7, 8, 9, 10, 11, 12, 3, 4, 5, 6 };

        for (int i = 0; i < tables.Length; i++)
        {
            // Indices 0 to 6 are salesTable and the six kind tables 7 to 12, which carry all six flags.
            // The remaining four tables get only the first flag column.
            int flagCount = i < 7 ? flagIds.Length : 1;

            // Each table row becomes its own insert, executed at once, so a failing row is counted
            // and the remaining rows are still tried. For example, three rows with a failure on
            // the second add 1 to _result and leave two inserted rows.
            foreach (DataRow dr in tables[i].Rows)
            {
                queryRunner.SqlAction(QueryRunner.CommandKind.Insert, StringTable.GlobalValue(1115560377));
                queryRunner.SqlActionPara(codeColumn, _code);
                queryRunner.SqlActionPara(keyColumn, ValueConverter.SystemCheckCharactor(dr[keyColumn]));
                for (int f = 0; f < flagCount; f++)
                {
                    string column = StringTable.GlobalValue(flagIds[f]);
                    queryRunner.SqlActionPara(column, ValueConverter.SystemCheckBoolean(dr[column]));
                }
                // The order value is read from each row as an int, and the kind comes from kinds,
                // not from the row.
                queryRunner.SqlActionPara(orderColumn, ValueConverter.SystemCheckInt(dr[orderColumn]));
                queryRunner.SqlActionPara(kindColumn, kinds[i]);

                try
                {
                    queryRunner.SqlExecuteActions();
                }
                catch (DatabaseException _ex)
                {
                    _udChk = _udChk + _ex.Message + lineBreak;
                    _result++;
                }
            }
        }

        // The mode update runs after all the flag inserts.
        queryRunner.SqlAction(QueryRunner.CommandKind.Update, StringTable.GlobalValue(1114741624));
        queryRunner.SqlActionFilter(StringTable.GlobalValue(1114741623), StringTable.GlobalValue(1114750997));
        if (modeCombo.EditValue.ToString().Equals(StringTable.GlobalValue(1115619115)))
        {
            // AppSettings.ModeKey is changed here, before the update runs, so it keeps the new key
            // even if the update fails.
            AppSettings.ModeKey = StringTable.GlobalValue(1114680445);
        }
        else
        {
            AppSettings.ModeKey = StringTable.GlobalValue(1114674242);
        }
        queryRunner.SqlActionSet(StringTable.GlobalValue(1114753478), AppSettings.ModeKey);
        try
        {
            queryRunner.SqlExecuteActions();
        }
        catch (Exception _ex)
        {
            // Unlike the other steps, this catch takes any exception, not only DatabaseException,
            // and puts an extra prefix before the message.
            _udChk = _udChk + StringTable.GlobalValue(1115019560) + _ex.Message + lineBreak;
            _result++;
        }

        // The lock flag is stored as an extra row under a fixed key, with order 444 and kind 4.
        // Kind 4 is also the kind given to the closingTable rows above.
        queryRunner.SqlAction(QueryRunner.CommandKind.Insert, StringTable.GlobalValue(1115560377));
        queryRunner.SqlActionPara(codeColumn, _code);
        queryRunner.SqlActionPara(keyColumn, StringTable.GlobalValue(1114686615));
        // activeCheck.Checked is stored as the first flag of this row. On import, the first flag
        // of a closing-query row with this key is passed to SetLockFlag.
        queryRunner.SqlActionPara(StringTable.GlobalValue(1115611055), activeCheck.Checked);
        queryRunner.SqlActionPara(orderColumn, 444);
        queryRunner.SqlActionPara(kindColumn, 4);
        try
        {
            queryRunner.SqlExecuteActions();
        }
        catch (DatabaseException _ex)
        {
            _udChk = _udChk + _ex.Message + lineBreak;
            _result++;
        }

        // The statement is four pieces joined with nothing between them, so each piece has to
        // carry its own spacing. It takes the code and the four lookup values as parameters.
        string _sql = StringTable.GlobalValue(1115563603);
        _sql += StringTable.GlobalValue(1115563722);
        _sql += StringTable.GlobalValue(1115563841);
        _sql += StringTable.GlobalValue(1115564024);

        try
        {
            queryRunner.DbPrepare(_sql);
            queryRunner.DbAddParameter(StringTable.GlobalValue(1115563135), _code);
            // The EditValue of each lookup is passed as it stands. A lookup cleared by
            // ApplyLookUpLock is therefore written as an empty string.
            queryRunner.DbAddParameter(StringTable.GlobalValue(1115563117), levelOneLookUp.EditValue);
            queryRunner.DbAddParameter(StringTable.GlobalValue(1115563034), levelTwoLookUp.EditValue);
            queryRunner.DbAddParameter(StringTable.GlobalValue(1115563031), levelThreeLookUp.EditValue);
            queryRunner.DbAddParameter(StringTable.GlobalValue(1115563012), levelFourLookUp.EditValue);
            queryRunner.DbExecuteNoQuery();
        }
        catch (DatabaseException _ex)
        {
            _udChk = _udChk + _ex.Message + lineBreak;
            _result++;
        }

        // Any failure shows all collected messages and returns before the audit log and the
        // success message. Steps that did succeed stay applied.
        if (_result > 0)
        {
            MessageBox.Show(_udChk, AppInfo.SystemName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The audit entry is written only when every step succeeded, and it records the code,
        // user, machine, time, store and product version.
        NoOpHelper.LogTransaction(NoOpHelper.LogLevel.EditWrite, codeComboBox.Text,
            StringTable.GlobalValue(1115563057), NoOpHelper.AuditSource.User, PermissionChecker.ChildSettings,
            AppSettings.UserId, ValueConverter.GetMachineName(), AppSettings.UserName, DateTime.Now,
            AppInfo.StoreCode, Application.ProductVersion, AuditUser);

        // The success message is formatted with the saved code.
        MessageBox.Show(string.Format(StringTable.GlobalValue(1115563216), _code), AppInfo.SystemName,
            MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void OnFormLoad(object sender, System.EventArgs e)
    {
        // ReloadLookups runs before the code is set, so the lookups are filled first.
        ReloadLookups();
        ValueConverter.SystemEmptyChange(topPanel);
        ValueConverter.SystemEmptyChange(actionButton);
        ValueConverter.SystemEmptyChange(applyButton);
        // Sets the code to the same value that SaveToDatabase compares the upper-cased code
        // against before asking for confirmation.
        codeComboBox.EditValue = StringTable.GlobalValue(1115249975);
    }

    private void OnLoadButtonClick(object sender, System.EventArgs e)
    {
        // Imports the flags for whatever code is in codeComboBox at the moment of the click.
        ImportFromDatabase();
    }
}
