/*
 * Saves the record edited on this form. SaveRecord checks the header fields and the item grid,
 * then, depending on editMode, queues an insert or an update of the header and of each grid row
 * into one RecordWriter3 batch and executes it at the end. WriteDetailRows and WriteDetails
 * receive that same batch by ref and add commands for linked records, so everything runs in one
 * Execute call. transactionCode holds the stored number and changes to the new number only after
 * Execute returns 0, so every lookup of old records must run before that point. On success the
 * header is reloaded, an audit entry is written and the form moves to tuk_modesimpanoke.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class RecordEditForm3 : XtraForm
{
    private void SaveRecord() {
        // Edit mode needs the permission check to pass before anything else runs. It also fills
        // returnCode, which is written to the header and the audit entry whenever it is non-empty.
        if (editMode == ValueConverter.EditMode.tuk_modeubah && !permissionChecker.CheckPermission(StringTable.ains(1115470570), PermissionChecker.AccessLevel.Edit, true, out returnCode)) return;
        // The module check runs against detailBatchKey for the current session and contextCode. If
        // it returns false, SaveRecord ends without a message of its own.
        AccessChecker4 DGetBuka = new AccessChecker4(ConfigValues.Session, true);
        if (!DGetBuka.IsModuleOpen(detailBatchKey, StringTable.ains(1114684745), StringTable.ains(1114687429), contextCode)) return;

        RecordWriter3 myEItem;
        string myValue;
        int retVal = -1;
        int myScindex;
        int myIndex;
        DateTime lastMod;
        DataTable dtdetail;
        string errMsg = string.Empty;

        // Validation
        myValue = codeEdit.Text.Trim();
        // Validation stops at the first failing field, shows its warning and moves focus there, so
        // only one problem is reported per attempt. The code is checked after trimming, so a code
        // of only spaces counts as empty.
        if (codeEdit.Text.Trim().Equals(string.Empty)) {
            MessageBox.Show(StringTable.ains(1114699216), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            codeEdit.Focus();
            // The editor gets back the trimmed text held in myValue.
            codeEdit.EditValue = myValue;
            return;
        } else if (dateEdit.EditValue == null) {
            MessageBox.Show(StringTable.ains(1114699253), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateEdit.Focus();
            return;
        } else if (accountEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115387316), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            accountEdit.Focus();
            return;
        } else if (typeCombo.EditValue == null)
        {
            MessageBox.Show(StringTable.ains(1114698445), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            typeCombo.Focus();
            return;
        }
        // A grid with no data source and a grid with no rows both give the same warning, so a
        // header is never saved without at least one detail row.
        dtdetail = (DataTable)itemsGrid.DataSource;
        if (dtdetail == null) {
            MessageBox.Show(StringTable.ains(1114645555), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (dtdetail.Rows.Count == 0) {
            MessageBox.Show(StringTable.ains(1114645555), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        if (editMode == ValueConverter.EditMode.tuk_modeubah) {
            // When editing, the status check applies only if the status has changed from the
            // stored value selectionText, and selectionText is non-empty. An unchanged status is accepted even if
            // the check would now fail.
            if (selectionText != string.Empty && roleCombo.EditValue.ToString() != selectionText && !appDataService.IsStatusPositiveAlt(roleCombo.EditValue.ToString())) {
                MessageBox.Show(StringTable.ains(1115372171) + roleCombo.EditValue.ToString() + StringTable.ains(1115372361), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        } else if (!appDataService.IsStatusPositiveAlt(roleCombo.EditValue.ToString())) {
            MessageBox.Show(StringTable.ains(1115372171) + roleCombo.EditValue.ToString() + StringTable.ains(1115372361), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // Both save branches replace this value before it is used. It only matters if neither
        // branch runs.
        lastMod = DateTime.Now;
        myIndex = 0;

        // Only tuk_modetambahbaru and tuk_modeubah lead to a save. In any other mode SaveRecord
        // ends here, after setting progress to 10, with nothing written.
        ValueConverter.SetProgress(10);
        if (editMode == ValueConverter.EditMode.tuk_modetambahbaru) {
            // When the code equals the marker text, GenerateCode fills codeEdit and myValue is
            // read again. Every later key and duplicate check therefore uses the generated number,
            // not the marker.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587)) {
                GenerateCode();
                myValue = codeEdit.Text.Trim();
            }

            // aocl returns 1 when the number already exists. The number must be free in both
            // detailBatchKey and auxiliaryText before anything is queued.
            myScindex = queryRunner.RecordExists(detailBatchKey, StringTable.ains(1114679816), myValue);
            if (myScindex == 1) {
                MessageBox.Show(string.Format(StringTable.ains(1114698582), myValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeEdit.Focus();
                return;
            }
            myScindex = queryRunner.RecordExists(auxiliaryText, StringTable.ains(1114679816), myValue);
            if (myScindex == 1) {
                MessageBox.Show(string.Format(StringTable.ains(1114698582), myValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeEdit.Focus();
                return;
            }

            // An editable date keeps the chosen day but takes the current clock time, so a date
            // picked at 14:05:09 is stored with that time. A read-only date uses the database time
            // instead of the local clock.
            if (dateEdit.Properties.ReadOnly == false) {
                lastMod = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            } else {
                lastMod = DateProvider.GetDatabaseTime();
            }
            // A new writer collects every command of this save. Nothing reaches the database until
            // Execute further down, so an early return just drops the writer.
            myEItem = new RecordWriter3();
            myEItem.Reset();
            // master
            myEItem.Begin(RecordWriter3.BatchAction.tambahbaru, detailBatchKey);
            myEItem.SetValue(StringTable.ains(1114679816), myValue);
            myEItem.SetValue(StringTable.ains(1114698511), operatorEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1115361941), roleCombo.EditValue);
            // lastMod is the chosen document date and time. The DateTime.Now set further down is a
            // separate column holding the moment of the save.
            myEItem.SetValue(StringTable.ains(1114686090), lastMod);
            myEItem.SetValue(StringTable.ains(1114682231), contextCode);
            myEItem.SetValue(StringTable.ains(1114700248), UiHelper.MapLevel(choiceCombo.Text));
            myEItem.SetValue(StringTable.ains(1114698741), accountEdit.EditValue);
            // Each of these three columns is set only when its value is not blank. A blank value
            // leaves the column out of the insert.
            if (!amountKey2.Trim().Equals(string.Empty)) myEItem.SetValue(StringTable.ains(1115386409), amountKey2);
            if (!amountKey3.Trim().Equals(string.Empty)) myEItem.SetValue(StringTable.ains(1115386586), amountKey3);
            if (!amountKey4.Trim().Equals(string.Empty)) myEItem.SetValue(StringTable.ains(1115386571), amountKey4);
            myEItem.SetValue(StringTable.ains(1114681173), typeCombo.EditValue);
            myEItem.SetValue(StringTable.ains(1114698528), quantityEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1114686122), memoEdit.EditValue.ToString());
            myEItem.SetValue(StringTable.ains(1115372513), totalValue);
            myEItem.SetValue(StringTable.ains(1115469358), totalCost);
            // The same print count value is written to two columns.
            myEItem.SetValue(StringTable.ains(1114645807), printCountEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1115372470), printCountEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1114698696), settingsEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1115417890), pendingCode);
            myEItem.SetValue(StringTable.ains(1115386729), reserveAmount1);
            myEItem.SetValue(StringTable.ains(1115386727), reserveAmount2);
            myEItem.SetValue(StringTable.ains(1115386645), reserveAmount3);
            myEItem.SetValue(StringTable.ains(1115386627), reserveAmount4);
            myEItem.SetValue(StringTable.ains(1114681700), DateTime.Now);
            myEItem.SetValue(StringTable.ains(1114887335), actionCombo.EditValue);
            // returnCode comes from the permission check, which runs only in tuk_modeubah. On a
            // new record it is written only if it already holds text.
            if (!String.IsNullOrEmpty(returnCode)) myEItem.SetValue(StringTable.ains(1114698643), returnCode);
            myEItem.EndCommand();

            ValueConverter.SetProgress(20);
            foreach (DataRow dr in dtdetail.Rows) {
                ValueConverter.ToText(dr[StringTable.ains(1114663675)]);
                ValueConverter.ToText(dr[StringTable.ains(1114663655)]);
                ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]);
                decimal myValueQtyBanding = ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]);
                // Each detail key is the header number followed by the row's own key, e.g. number
                // "A1" and row key "001" give "A1001", so detail keys from different headers do
                // not clash.
                string xvaluensubsidi = myValue + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                // Each grid row becomes a separate insert into captionText. All of them carry
                // myValue as the header number.
                myEItem.Begin(RecordWriter3.BatchAction.tambahbaru, captionText);
                //detail
                myEItem.SetValue(StringTable.ains(1114679833), xvaluensubsidi);
                myEItem.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(dr[StringTable.ains(1114698683)]));
                myEItem.SetValue(StringTable.ains(1114679816), myValue);
                myEItem.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(dr[StringTable.ains(1114663675)]));
                myEItem.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]));
                myEItem.SetValue(StringTable.ains(1115466156), ValueConverter.ToDecimal(dr[StringTable.ains(1115466156)]));
                myEItem.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(dr[StringTable.ains(1114663655)]));
                myEItem.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]));
                myEItem.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(dr[StringTable.ains(1114760780)]));
                myEItem.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]));
                myEItem.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(dr[StringTable.ains(1114760759)]));
                myEItem.SetValue(StringTable.ains(1114681700), DateTime.Now);
                myEItem.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(dr[StringTable.ains(1115415788)]));
                myEItem.SetValue(StringTable.ains(1114769751), ValueConverter.ToText(dr[StringTable.ains(1114769751)]));
                myEItem.SetValue(StringTable.ains(1114959212), myValueQtyBanding);
                // This column goes through FromDbNull rather than a text or decimal conversion
                // like the columns around it.
                myEItem.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(dr[StringTable.ains(1114887458)]));
                myEItem.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(dr[StringTable.ains(1114771203)]));
                myEItem.EndCommand();

                // The row counter drives the progress bar, which SetProgress has just set to 20.
                myIndex++;
                ValueConverter.UpdateProgress((decimal)dtdetail.Rows.Count, myIndex, 20, 80);
            }

            if (!transactionCode.Equals(myValue)) {
                // If the number differs from the stored number transactionCode, the rename of dependent
                // records is queued into the same batch.
                cacheEntryStore.BuildUpdateCommand(transactionCode, myValue, ref myEItem);
            }

            // WriteDetails looks up linked records under transactionCode. It has to run here,
            // before transactionCode takes the new number, or old records would be searched under
            // the wrong number.
            WriteDetails(ref myEItem);

            // Execute runs the whole queued batch, header, details, rename and linked records, and
            // reports any error through errMsg. The writer is then dropped whatever the result.
            retVal = myEItem.Execute(out errMsg);
            myEItem = null;

            // Only 0 counts as success. transactionCode is updated only here, so a failed save still compares
            // against the old stored number.
            if (retVal == 0) {
                // The audit entry is written only after a successful Execute and records myValue
                // with the duw_tambahbaru source.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.adjustmentstockdeduction23, contextCode, StringTable.ains(1115524998), string.Empty, myValue, NoOpHelper.AuditSource.duw_tambahbaru, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, returnCode);

                transactionCode = myValue;
                // Reloading by the new number shows the values as stored. The mode change and
                // ApplyModeState then update the controls for the saved state.
                LoadHeader(myValue);
                MessageBox.Show(string.Format(StringTable.ains(1114697822), myValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                editMode = ValueConverter.EditMode.tuk_modesimpanoke;
                ApplyModeState();
                CloseOpenViews();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                return;
            }
            // On -2 the form switches to tuk_modeubah, so the next SaveRecord call takes the edit
            // branch. That branch first checks that transactionCode exists. Any other non-zero
            // result leaves the mode unchanged.
            if (retVal == -2) {
                editMode = ValueConverter.EditMode.tuk_modeubah;
            }
            MessageBox.Show(string.Format(StringTable.ains(1114697835), myValue, errMsg), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (editMode == ValueConverter.EditMode.tuk_modeubah) {
            // In edit mode the marker text is refused outright, because GenerateCode is only
            // called for new records.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587)) {
                MessageBox.Show(string.Format(StringTable.ains(1114697783), myValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeEdit.Focus();
                return;
            }

            // The stored number must still exist. If it is gone, the form moves to tuk_modekosong
            // and nothing is saved.
            myScindex = queryRunner.RecordExists(detailBatchKey, StringTable.ains(1114679816), transactionCode);
            if (myScindex == 0) {
                MessageBox.Show(string.Format(StringTable.ains(1114697974), transactionCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                editMode = ValueConverter.EditMode.tuk_modekosong;
                ApplyModeState();
                return;
            }

            // Duplicate checks run only when the number was changed. Keeping the same number would
            // otherwise find itself and be rejected.
            if (!myValue.Equals(transactionCode)) {
                myScindex = queryRunner.RecordExists(detailBatchKey, StringTable.ains(1114679816), myValue);
                if (myScindex == 1) {
                    MessageBox.Show(string.Format(StringTable.ains(1114698582), myValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return;
                }

                myScindex = queryRunner.RecordExists(auxiliaryText, StringTable.ains(1114679816), myValue);
                if (myScindex == 1) {
                    MessageBox.Show(string.Format(StringTable.ains(1114698582), myValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return;
                }
            }

            // Unlike a new record, the edit keeps the full date and time from dateEdit, with no
            // current clock time mixed in.
            lastMod = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);

            myEItem = new RecordWriter3();
            myEItem.Reset();
            // This header command writes fewer columns than the insert branch. The three amountKey
            // columns and operatorEdit are not set here.
            myEItem.Begin(RecordWriter3.BatchAction.ubah, detailBatchKey);
            myEItem.SetValue(StringTable.ains(1114679816), myValue);
            myEItem.SetValue(StringTable.ains(1114686090), lastMod);
            myEItem.SetValue(StringTable.ains(1114682231), contextCode);
            myEItem.SetValue(StringTable.ains(1115361941), roleCombo.EditValue);
            myEItem.SetValue(StringTable.ains(1114700248), UiHelper.MapLevel(choiceCombo.Text));
            myEItem.SetValue(StringTable.ains(1114698741), accountEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1114681173), typeCombo.EditValue);
            myEItem.SetValue(StringTable.ains(1114698528), quantityEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1114686122), memoEdit.EditValue.ToString());
            myEItem.SetValue(StringTable.ains(1115372513), totalValue);
            myEItem.SetValue(StringTable.ains(1115469358), totalCost);
            myEItem.SetValue(StringTable.ains(1114645807), printCountEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1114698111), settingsEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1114681700), DateTime.Now);
            myEItem.SetValue(StringTable.ains(1115417890), pendingCode);
            myEItem.SetValue(StringTable.ains(1115372470), printCountEdit.EditValue);
            myEItem.SetValue(StringTable.ains(1115386729), reserveAmount1);
            myEItem.SetValue(StringTable.ains(1115386727), reserveAmount2);
            myEItem.SetValue(StringTable.ains(1115386645), reserveAmount3);
            myEItem.SetValue(StringTable.ains(1115386627), reserveAmount4);
            myEItem.SetValue(StringTable.ains(1114887335), actionCombo.EditValue);
            if (!String.IsNullOrEmpty(returnCode)) myEItem.SetValue(StringTable.ains(1114698643), returnCode);
            // The update targets the original number transactionCode, which lets the same statement rename
            // the header to myValue.
            myEItem.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), transactionCode, string.Empty);
            myEItem.EndCommand();

            ValueConverter.SetProgress(20);
            myIndex = 0;

            // The script runs with the new number myValue, separately from the queued batch. It
            // fills myTabm with the rows that are compared against the grid below.
            string myScript = StringTable.ains(1115450572);
            DataTable myTabm = null;
            myEItem.Begin(RecordWriter3.BatchAction.skrip);
            myEItem.SetSql(myScript);
            myEItem.SetValue(StringTable.ains(1114679816), myValue);
            // A result above 0 ends SaveRecord with no message, and nothing queued is executed.
            if (myEItem.Run(ref myTabm) > 0) return;

            // Delete removed detail rows
            if (myTabm != null) {
                foreach (DataRow myod in myTabm.Rows) {
                    string myData = ValueConverter.ToText(myod[StringTable.ains(1114679833)]);
                    string myDataSubs = ValueConverter.ToText(myod[StringTable.ains(1114682231)]);
                    // A row returned by the script but missing from the grid by its key column
                    // gets a delete command on captionText. Rows still in the grid are left for
                    // the loop that follows.
                    if (ValueConverter.FindRowIndex(dtdetail, StringTable.ains(1114679833), myData) == -1) {
                        // For rows whose second column holds a specific value, the linked records
                        // are queued for deletion first, ahead of the row's own delete.
                        if (myDataSubs.Equals(StringTable.ains(1114674298))) {
                            WriteDetailRows(ValueConverter.ToText(myod[StringTable.ains(1114679816)]), ValueConverter.ToText(myod[StringTable.ains(1114679833)]), ref myEItem);
                            if (myEItem == null) {
                                // At this point errMsg is still empty, so the warning carries only
                                // the number.
                                MessageBox.Show(string.Format(StringTable.ains(1114697835), myValue, errMsg), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        myEItem.Begin(RecordWriter3.BatchAction.hapus, captionText);
                        myEItem.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), myData, string.Empty);
                        myEItem.EndCommand();
                        ValueConverter.UpdateProgress((decimal)dtdetail.Rows.Count, myIndex, 20, 20);
                    }
                }
            }

            // Insert / update detail rows
            if (myTabm != null) {
                foreach (DataRow myDR in dtdetail.Rows) {
                    string myValueTransID = ValueConverter.ToText(myDR[StringTable.ains(1114679833)]);
                    // The row state column picks the action. One value gives a full update keyed
                    // on the row's existing key. A second value gives an insert with a newly
                    // prefixed key. Any other value updates only the integer column.
                    if (ValueConverter.ToText(myDR[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200))) {
                        ValueConverter.ToText(myDR[StringTable.ains(1114663675)]);
                        ValueConverter.ToText(myDR[StringTable.ains(1114663655)]);
                        ValueConverter.ToDecimal(myDR[StringTable.ains(1114698715)]);
                        decimal myValueQtyBanding = ValueConverter.ToDecimal(myDR[StringTable.ains(1114959212)]);
                        myEItem.Begin(RecordWriter3.BatchAction.ubah, captionText);

                        //detail
                        myEItem.SetValue(StringTable.ains(1114679833), myValueTransID);
                        myEItem.SetValue(StringTable.ains(1114679816), myValue);
                        myEItem.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(myDR[StringTable.ains(1114698683)]));
                        myEItem.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(myDR[StringTable.ains(1114663675)]));
                        myEItem.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(myDR[StringTable.ains(1114698715)]));
                        myEItem.SetValue(StringTable.ains(1115466156), ValueConverter.ToDecimal(myDR[StringTable.ains(1115466156)]));
                        myEItem.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(myDR[StringTable.ains(1114663655)]));
                        myEItem.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(myDR[StringTable.ains(1114663786)]));
                        myEItem.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(myDR[StringTable.ains(1114760780)]));
                        myEItem.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(myDR[StringTable.ains(1114637804)]));
                        myEItem.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(myDR[StringTable.ains(1114760759)]));
                        myEItem.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(myDR[StringTable.ains(1115415788)]));
                        myEItem.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        myEItem.SetValue(StringTable.ains(1114769751), ValueConverter.ToText(myDR[StringTable.ains(1114769751)]));
                        myEItem.SetValue(StringTable.ains(1114959212), myValueQtyBanding);
                        myEItem.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(myDR[StringTable.ains(1114887458)]));
                        myEItem.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(myDR[StringTable.ains(1114771203)]));
                        myEItem.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), myValueTransID, string.Empty);
                        myEItem.EndCommand();
                    }
                    else if (ValueConverter.ToText(myDR[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196))) {
                        ValueConverter.ToText(myDR[StringTable.ains(1114663675)]);
                        ValueConverter.ToText(myDR[StringTable.ains(1114663655)]);
                        ValueConverter.ToDecimal(myDR[StringTable.ains(1114698715)]);
                        decimal myValueQtyBanding = ValueConverter.ToDecimal(myDR[StringTable.ains(1114959212)]);
                        // As with new records, the key is the header number followed by the row's
                        // key, e.g. "A1" and "002" give "A1002".
                        string myScanCode = myValue + ValueConverter.ToText(myDR[StringTable.ains(1114679833)]);

                        myEItem.Begin(RecordWriter3.BatchAction.tambahbaru, captionText);
                        //detail
                        myEItem.SetValue(StringTable.ains(1114679833), myScanCode);
                        myEItem.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(myDR[StringTable.ains(1114698683)]));
                        myEItem.SetValue(StringTable.ains(1114679816), myValue);
                        myEItem.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(myDR[StringTable.ains(1114663675)]));
                        myEItem.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(myDR[StringTable.ains(1114698715)]));
                        myEItem.SetValue(StringTable.ains(1115466156), ValueConverter.ToDecimal(myDR[StringTable.ains(1115466156)]));
                        myEItem.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(myDR[StringTable.ains(1114663655)]));
                        myEItem.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(myDR[StringTable.ains(1114663786)]));
                        myEItem.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(myDR[StringTable.ains(1114760780)]));
                        myEItem.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(myDR[StringTable.ains(1114637804)]));
                        myEItem.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(myDR[StringTable.ains(1114760759)]));
                        myEItem.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        myEItem.SetValue(StringTable.ains(1114769751), ValueConverter.ToText(myDR[StringTable.ains(1114769751)]));
                        myEItem.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(myDR[StringTable.ains(1115415788)]));
                        myEItem.SetValue(StringTable.ains(1114959212), myValueQtyBanding);
                        myEItem.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(myDR[StringTable.ains(1114887458)]));
                        myEItem.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(myDR[StringTable.ains(1114771203)]));
                        myEItem.EndCommand();
                    }
                    else {
                        // Rows in any other state still get an update, but only of the integer
                        // column, matched by their key.
                        myEItem.Begin(RecordWriter3.BatchAction.ubah, captionText);
                        myEItem.SetValue(StringTable.ains(1114679833), myValueTransID);
                        myEItem.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(myDR[StringTable.ains(1114698683)]));
                        myEItem.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), myValueTransID, string.Empty);
                        myEItem.EndCommand();
                    }
                    // The counter moves on for every grid row, whatever branch it took.
                    myIndex++;
                    ValueConverter.UpdateProgress((decimal)dtdetail.Rows.Count, myIndex, 20, 80);
                }
            }
            myTabm = null;

            // The rename is queued after the detail commands and before the linked records, in the
            // same batch.
            if (!transactionCode.Equals(myValue)) {
                cacheEntryStore.BuildUpdateCommand(transactionCode, myValue, ref myEItem);
            }

            // As in the insert branch, WriteDetails must run while transactionCode still holds the
            // old number.
            WriteDetails(ref myEItem);

            retVal = myEItem.Execute(out errMsg);
            myEItem = null;

            if (retVal == 0) {
                // The edit audit entry uses the duw_ubah source and is written only when Execute
                // returned 0.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.adjustmentstockdeduction23, contextCode, StringTable.ains(1115525028), string.Empty, myValue, NoOpHelper.AuditSource.duw_ubah, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, returnCode);

                // After this, later saves compare against the new number and look up old records
                // under it.
                transactionCode = myValue;
                LoadHeader(myValue);
                MessageBox.Show(string.Format(StringTable.ains(1114697822), myValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                editMode = ValueConverter.EditMode.tuk_modesimpanoke;
                ApplyModeState();
                CloseOpenViews();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                return;
            }
            // A failed edit, -2 included, leaves the form in tuk_modeubah with transactionCode
            // unchanged, so the user can fix the input and save again.
            MessageBox.Show(string.Format(StringTable.ains(1114697835), myValue, errMsg), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
    }

    /// <summary>
    /// Queues deletes for the linked records found for pGudang and pBarang. If the query fails,
    /// nothing is queued and pEltep is set to null, so the caller drops the whole batch.
    /// </summary>
    private void WriteDetailRows(string pGudang, string pBarang, ref RecordWriter3 pEltep) {
        string lcStr = string.Empty;

        // The query takes both values as parameters and fills myDstore with the linked records to
        // remove.
        queryRunner.SetSql(StringTable.ains(1115470932));
        queryRunner.AddParameter(StringTable.ains(1114698231), pGudang);
        queryRunner.AddParameter(StringTable.ains(1115388664), pBarang);
        DataTable myDstore = null;
        // A result above 0 means the query failed. Returning before the loop keeps myDstore, which
        // may be null, from being read.
        if (queryRunner.Query(StringTable.ains(1114678444), ref myDstore, true) > 0) {
            pEltep = null;
            return;
        }

        // Each returned key becomes a separate delete command on the fixed linked table, matched
        // on the key column.
        foreach (DataRow myDr in myDstore.Rows) {
            lcStr = ValueConverter.ToText(myDr[StringTable.ains(1114679833)]);
            pEltep.Begin(RecordWriter3.BatchAction.hapus, StringTable.ains(1115470894));
            pEltep.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lcStr, string.Empty);
            pEltep.EndCommand();
        }
    }

    /// <summary>
    /// Brings the linked detail records in line with secondaryTable. Records stored under the old number transactionCode
    /// but absent from secondaryTable are deleted, and secondaryTable rows are updated or inserted under the current
    /// number.
    /// </summary>
    private void WriteDetails(ref RecordWriter3 pri)
    {
        string myKey = string.Empty;
        string myTransId = string.Empty;
        string unitLabel;
        DataTable myTab;
        string lineKey, scanKey;
        decimal amount;

        amount = default(decimal);
        unitLabel = string.Empty;
        // The first pass uses the stored number, trimmed, to find records that already exist. The
        // second pass switches myKey to the number in codeEdit.
        myKey = transactionCode.Trim();
        queryRunner.SetSql(StringTable.ains(1115471061));
        queryRunner.AddParameter(StringTable.ains(1114698231), myKey);
        myTab = null;
        // If the query fails, WriteDetails returns with nothing added. Unlike WriteDetailRows it
        // leaves pri intact, so the batch still runs without the linked-record changes.
        if (queryRunner.Query(StringTable.ains(1114678444), ref myTab, true) > 0) return;

        foreach (DataRow myRow in myTab.Rows) {
            myTransId = ValueConverter.ToText(myRow[StringTable.ains(1114679833)]);
            // A stored record whose key is no longer in secondaryTable gets a delete command.
            // These deletes are queued ahead of the inserts and updates below.
            if (ValueConverter.FindRowIndex(secondaryTable, StringTable.ains(1114679833), myTransId) == -1) {
                pri.Begin(RecordWriter3.BatchAction.hapus, StringTable.ains(1115470894));
                pri.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), myTransId, string.Empty);
                pri.EndCommand();
            }
        }

        myKey = codeEdit.Text.Trim();
        foreach (DataRow myDR in secondaryTable.Rows) {
            lineKey = ValueConverter.ToText(myDR[StringTable.ains(1114679833)]);
            string itemKey = ValueConverter.ToText(myDR[StringTable.ains(1115390203)]);
            // amount and unitLabel are passed by ref and are not reset between rows. Each row's
            // commands write whatever values they hold after this lookup.
            UiHelper.ReadAmountAndLabel(mainTable, itemKey, ref amount, ref unitLabel);
            // The same state values as in SaveRecord pick the action. Rows in any other state get
            // no command here.
            if (ValueConverter.ToText(myDR[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200))) {
                ValueConverter.ToText(ValueConverter.FindRow(myTab, StringTable.ains(1114679833), lineKey)[StringTable.ains(1114773296)]);
                ValueConverter.ToText(myDR[StringTable.ains(1114773296)]);
                decimal myQty = ValueConverter.ToDecimal(myDR[StringTable.ains(1114959212)]);
                pri.Begin(RecordWriter3.BatchAction.ubah, StringTable.ains(1115470894));
                pri.SetValue(StringTable.ains(1114679833), ValueConverter.ToText(myDR[StringTable.ains(1114679833)]));
                pri.SetValue(StringTable.ains(1115390203), ValueConverter.ToText(myDR[StringTable.ains(1115390203)]));
                // An updated record keeps its own keys but takes the number from codeEdit, which
                // follows a rename of the header.
                pri.SetValue(StringTable.ains(1114679816), myKey);
                pri.SetValue(StringTable.ains(1114682231), contextCode);
                pri.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(myDR[StringTable.ains(1114663675)]));
                pri.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(myDR[StringTable.ains(1114773296)]));
                pri.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(myDR[StringTable.ains(1114698715)]));
                pri.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(myDR[StringTable.ains(1114663655)]));
                pri.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(myDR[StringTable.ains(1114663786)]));
                pri.SetValue(StringTable.ains(1115389417), amount);
                pri.SetValue(StringTable.ains(1115463159), unitLabel);
                pri.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(myDR[StringTable.ains(1114637804)]));
                pri.SetValue(StringTable.ains(1114681700), DateTime.Now);
                // This column gets its value from a differently named grid column.
                pri.SetValue(StringTable.ains(1115470988), ValueConverter.ToText(myDR[StringTable.ains(1114700248)]));
                pri.SetValue(StringTable.ains(1115372093), myQty);
                pri.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
                pri.EndCommand();
            } else if (ValueConverter.ToText(myDR[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196))) {
                // The new key is the number followed by the row key. The item key is prefixed the
                // same way, e.g. "B7" and "X2" give "B7X2".
                string newLineKey = myKey + ValueConverter.ToText(myDR[StringTable.ains(1114679833)]);
                scanKey = myKey + ValueConverter.ToText(myDR[StringTable.ains(1115390203)]);
                string rowState = ValueConverter.ToText(myDR[StringTable.ains(1115525084)]);
                decimal myQty = ValueConverter.ToDecimal(myDR[StringTable.ains(1115372093)]);
                // In tuk_modeubah, a row whose own state column is not the insert value keeps its
                // unprefixed item key, "X2" in the example above. editMode is read here before
                // SaveRecord changes it after Execute.
                if (editMode == ValueConverter.EditMode.tuk_modeubah && !rowState.Equals(StringTable.ains(1114642196))) {
                    scanKey = ValueConverter.ToText(myDR[StringTable.ains(1115390203)]);
                }
                pri.Begin(RecordWriter3.BatchAction.tambahbaru, StringTable.ains(1115470894));
                pri.SetValue(StringTable.ains(1114679833), newLineKey);
                pri.SetValue(StringTable.ains(1115390203), scanKey);
                pri.SetValue(StringTable.ains(1114679816), myKey);
                pri.SetValue(StringTable.ains(1114682231), contextCode);
                pri.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(myDR[StringTable.ains(1114663675)]));
                pri.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(myDR[StringTable.ains(1114773296)]));
                pri.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(myDR[StringTable.ains(1114698715)]));
                pri.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(myDR[StringTable.ains(1114663655)]));
                pri.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(myDR[StringTable.ains(1114663786)]));
                pri.SetValue(StringTable.ains(1115389417), amount);
                pri.SetValue(StringTable.ains(1115463159), unitLabel);
                pri.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(myDR[StringTable.ains(1114637804)]));
                pri.SetValue(StringTable.ains(1114681700), DateTime.Now);
                pri.SetValue(StringTable.ains(1115470988), ValueConverter.ToText(myDR[StringTable.ains(1114700248)]));
                // The quantity is read from the same column it is written to.
                pri.SetValue(StringTable.ains(1115372093), myQty);
                pri.EndCommand();
            }
        }
    }
}
