/*
 * Validates the editor's header fields, line grid and owner, then saves the document through one
 * RecordWriter3 batch and reloads it from the database. Save has two branches, chosen by mode.
 * AddNew inserts a header row into listKey1 and one listKey2 row per grid line. Edit updates the
 * header found by the previously loaded documentNo, then reconciles listKey2 against the grid by
 * deleting, updating or inserting lines. In both branches a changed number also queues cacheStore
 * commands into the same writer before Execute, and after success documentNo takes the saved
 * number and LoadDocument refills the editors and the fields the next Save reads.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class DocumentEditForm4 : DevExpress.XtraEditors.XtraForm
{
    #region 函数
    /// <summary>
    /// 保存单据
    /// </summary>
    private void Save()
    {
        // Every validation failure below shows a warning (or returns silently) before any
        // RecordWriter3 is created. A save therefore reaches Execute only after every check has
        // passed, with only RecordExists lookups made before that point.
        RecordWriter3 ctr;
        string voe = string.Empty;
        int ckd;
        DataTable cliDt;
        DataTable snDt;
        DateTime dtmTime;

        // ckd holds the result codes of RecordExists and Execute in turn. The starting value -1 is
        // overwritten before any test reads it.
        ckd = -1;

        #region 单据编号预检查
        // The module-open check runs in every mode. When it returns false, the save stops without
        // a message from this method.
        AccessChecker4 checker = new AccessChecker4(ConfigValues.Session, true);
        if (!checker.IsModuleOpen(this.listKey1, StringTable.ains(1114684745), StringTable.ains(1114687429), this.documentType)) return;
        // Modify permission is checked only when an existing document is edited, and new documents
        // skip it. The out argument fills approvalCode, which is later written to the header only
        // when non-empty and is always passed to the audit entry.
        if (this.mode == ValueConverter.EditMode.Edit)
        {
            // Documents of type DocumentEdit4A or DocumentEdit4B are checked against one
            // permission key, and every other type is checked against a second key.
            if (this.documentType.Equals(DocumentTypes.DocumentEdit4A) || this.documentType.Equals(DocumentTypes.DocumentEdit4B))
            {
                if (!this.permissions.CheckPermission(StringTable.ains(1114981772), PermissionChecker.AccessLevel.Modify, true, out this.approvalCode)) return;
            }
            else if (!this.permissions.CheckPermission(StringTable.ains(1115469330), PermissionChecker.AccessLevel.Modify, true, out this.approvalCode)) return;
        }
        #endregion

        // txBH is the trimmed number as typed. It becomes the header's number value and the prefix
        // of every new line key.
        string txBH = ((DevExpress.XtraEditors.BaseEdit)this.codeEdit).Text.Trim();
        if (((DevExpress.XtraEditors.BaseEdit)this.codeEdit).Text.Trim().Equals(String.Empty))
        {
            MessageBox.Show(StringTable.ains(1114699216), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)(this.codeEdit)).Focus();
            // The trimmed text is written back, so a number made only of spaces leaves the editor
            // empty after the warning.
            this.codeEdit.EditValue = txBH;
            return;
        }
        if (this.documentDateEdit.EditValue == null)
        {
            MessageBox.Show(StringTable.ains(1114699253), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)(this.documentDateEdit)).Focus();
            return;
        }
        // The customer is tested by its displayed text. The date and the document type combo are
        // tested by EditValue being null instead.
        if (((DevExpress.XtraEditors.BaseEdit)this.customerLookup).Text.Trim().Equals(String.Empty))
        {
            MessageBox.Show(StringTable.ains(1115366436), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)(this.customerLookup)).Focus();
            return;
        }
        if (this.documentTypeCombo.EditValue == null)
        {
            MessageBox.Show(StringTable.ains(1114698445), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)(this.documentTypeCombo)).Focus();
            return;
        }
        // The net total is rounded to AppSettings.MoneyRoundingDecimals places before the sign test. With 2 places,
        // a value like -0.004 rounds to 0 and passes, while -0.005 rounds to -0.01 and is
        // rejected.
        if (Math.Round(Convert.ToDecimal(this.netTotalEdit.EditValue), AppSettings.MoneyRoundingDecimals) < 0)
        {
            MessageBox.Show(StringTable.ains(1115372402), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        // The grid must be bound to a DataTable. A missing table and a table with zero rows give
        // the same warning, so this method never saves a document without lines.
        cliDt = (DataTable)this.grid.DataSource;
        if (cliDt == null)
        {
            MessageBox.Show(StringTable.ains(1114645555), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (cliDt.Rows.Count == 0)
        {
            MessageBox.Show(StringTable.ains(1114645555), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        // In Edit mode the owner is re-checked only when originalOwner (set by LoadDocument from
        // the stored row) is non-empty and the chosen owner differs from it. An unchanged owner
        // passes even if IsStatusPositiveAlt would now reject it, while in AddNew mode the owner
        // is always checked.
        if (this.mode == ValueConverter.EditMode.Edit)
        {
            if (originalOwner != String.Empty && this.ownerEdit.EditValue.ToString() != originalOwner && (!appData.IsStatusPositiveAlt(this.ownerEdit.EditValue.ToString())))
            {
                // The warning text places the owner value between two table strings.
                MessageBox.Show(StringTable.ains(1115372171) + this.ownerEdit.EditValue.ToString() + StringTable.ains(1115372361), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        else
        {
            if (!appData.IsStatusPositiveAlt(this.ownerEdit.EditValue.ToString()))
            {
                MessageBox.Show(StringTable.ains(1115372171) + this.ownerEdit.EditValue.ToString() + StringTable.ains(1115372361), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        // dtmTime starts as the current time, but each branch replaces it before the header is
        // written.
        dtmTime = System.DateTime.Now;
        // i2 counts processed rows and is passed to UpdateProgress as the position within the
        // grid's row count.
        int i2 = 0;
        ValueConverter.SetProgress(10);
        if (this.mode == ValueConverter.EditMode.AddNew)
        {
            // The entered number is uppercased before it is compared with a fixed table string, so
            // letter case does not matter. On a match AssignNewNumber runs and txBH is read again
            // from the editor, so the generated number is the one checked and written below.
            if (((DevExpress.XtraEditors.BaseEdit)this.codeEdit).Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                AssignNewNumber();
                txBH = ((DevExpress.XtraEditors.BaseEdit)this.codeEdit).Text.Trim();
            }
            // A result of 1 means the number already exists. The number is checked against both
            // listKey1 and listKey3, so it must be unused in both before an insert goes
            // ahead.
            ckd = this.dataGateway.RecordExists(this.listKey1, StringTable.ains(1114679816), txBH);

            if (ckd == 1)
            {
                MessageBox.Show(string.Format(StringTable.ains(1114698582), txBH), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((System.Windows.Forms.Control)(this.codeEdit)).Focus();
                return;
            }
            ckd = this.dataGateway.RecordExists(this.listKey3, StringTable.ains(1114679816), txBH);

            if (ckd == 1)
            {
                MessageBox.Show(string.Format(StringTable.ains(1114698582), txBH), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((System.Windows.Forms.Control)(this.codeEdit)).Focus();
                return;
            }
            // If the date is editable, the day comes from the editor and the time of day comes
            // from the clock. For example, an editor date of 2 March with a clock time of 14:05:09
            // gives 2 March 14:05:09. If the date is read-only, the whole value comes from
            // priceCalculator.urd().
            if (!this.documentDateEdit.Properties.ReadOnly)
            {
                dtmTime = new DateTime(this.documentDateEdit.DateTime.Year, this.documentDateEdit.DateTime.Month, this.documentDateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                dtmTime = this.priceCalculator.GetDatabaseTime();
            }
            // A new writer is created and reset for this save. The header, every line and any
            // renumber commands are queued on it with Begin, SetValue and EndCommand, and only
            // Execute's result decides success.
            ctr = new RecordWriter3();
            ctr.Reset();

            ctr.Begin(RecordWriter3.BatchAction.Insert, this.listKey1);
            ctr.SetValue(StringTable.ains(1114679816), txBH);
            ctr.SetValue(StringTable.ains(1114698511), this.descriptionEdit.EditValue);
            ctr.SetValue(StringTable.ains(1115361941), this.ownerEdit.EditValue);
            // The document date column receives dtmTime. A separate column further down receives
            // DateTime.Now at the moment it is set, so the two values need not match.
            ctr.SetValue(StringTable.ains(1114686090), dtmTime);
            ctr.SetValue(StringTable.ains(1114682231), documentType);
            ctr.SetValue(StringTable.ains(1115367531), this.dueDateEdit.EditValue);
            // The category's display text is converted by UiHelper.MapLevel before storage.
            // LoadDocument applies MapLevelReverse to turn the stored value back into editor text.
            ctr.SetValue(StringTable.ains(1114700248), UiHelper.MapLevel(((DevExpress.XtraEditors.BaseEdit)this.categoryEdit).Text));
            ctr.SetValue(StringTable.ains(1114698741), this.customerLookup.EditValue);
            ctr.SetValue(StringTable.ains(1114681173), this.documentTypeCombo.EditValue);
            ctr.SetValue(StringTable.ains(1114698528), this.discountEdit2.EditValue);
            ctr.SetValue(StringTable.ains(1114686122), this.notesEdit.EditValue.ToString());
            // totalAmount and totalTax are form fields rather than editor values, and they are
            // written exactly as they hold at save time.
            ctr.SetValue(StringTable.ains(1115372513), totalAmount);
            ctr.SetValue(StringTable.ains(1115469358), totalTax);
            ctr.SetValue(StringTable.ains(1114645807), this.discountEdit.EditValue);
            ctr.SetValue(StringTable.ains(1114760759), this.taxAmountEdit.EditValue);
            ctr.SetValue(StringTable.ains(1115372470), this.netTotalEdit.EditValue);
            ctr.SetValue(StringTable.ains(1114698696), this.referenceEdit.EditValue);
            ctr.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
            ctr.SetValue(StringTable.ains(1115149258), this.amountEdit.EditValue);
            ctr.SetValue(StringTable.ains(1115417643), accountCode);
            ctr.SetValue(StringTable.ains(1115417305), costCode);
            ctr.SetValue(StringTable.ains(1114887335), this.channelEdit.EditValue);
            // An empty or null attachmentName is stored as null rather than an empty string.
            if (!string.IsNullOrEmpty(attachmentName))
            {
                ctr.SetValue(StringTable.ains(1114773093), attachmentName);
            }
            else
            {
                ctr.SetValue(StringTable.ains(1114773093), null);
            }
            // The approval column is set only when approvalCode is non-empty. Otherwise it is left
            // out of the insert.
            if (!string.IsNullOrEmpty(approvalCode))
            {
                ctr.SetValue(StringTable.ains(1114698643), approvalCode);
            }
            ctr.EndCommand();
            ValueConverter.SetProgress(20);
            // One listKey2 insert is queued per grid row, in grid order, each carrying txBH as its
            // number.
            foreach (DataRow ksDr in cliDt.Rows)
            {
                decimal plJe = ValueConverter.ToDecimal(ksDr[StringTable.ains(1115372093)]);

                // Each line key is the document number followed by the row's own key as text. For
                // example, number A100 and row key 3 give A1003.
                string qSort = txBH + ValueConverter.ToText(ksDr[StringTable.ains(1114679833)]);
                ctr.Begin(RecordWriter3.BatchAction.Insert, listKey2);
                ctr.SetValue(StringTable.ains(1114679833), qSort);
                ctr.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(ksDr[StringTable.ains(1114698683)]));
                ctr.SetValue(StringTable.ains(1114679816), txBH);
                ctr.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(ksDr[StringTable.ains(1114663675)]));
                ctr.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(ksDr[StringTable.ains(1114698715)]));
                ctr.SetValue(StringTable.ains(1115466156), ValueConverter.ToDecimal(ksDr[StringTable.ains(1115466156)]));
                ctr.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(ksDr[StringTable.ains(1114663655)]));
                ctr.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(ksDr[StringTable.ains(1114663786)]));
                ctr.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(ksDr[StringTable.ains(1114760780)]));
                ctr.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(ksDr[StringTable.ains(1114637804)]));
                ctr.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(ksDr[StringTable.ains(1114760759)]));
                ctr.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(ksDr[StringTable.ains(1115415788)]));
                ctr.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                ctr.SetValue(StringTable.ains(1114959212), plJe);
                // This column goes through FromDbNull instead of being converted to text or a
                // number like its neighbours.
                ctr.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(ksDr[StringTable.ains(1114887458)]));
                ctr.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(ksDr[StringTable.ains(1114771203)]));
                // An empty value in the row's source column is written as null under the
                // attachment column, matching the header rule.
                if (!string.IsNullOrEmpty(ValueConverter.ToText(ksDr[StringTable.ains(1114887174)])))
                {
                    ctr.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(ksDr[StringTable.ains(1114887174)]));
                }
                else
                {
                    ctr.SetValue(StringTable.ains(1114773093), null);
                }
                ctr.EndCommand();
                i2++;
                ValueConverter.UpdateProgress((decimal)cliDt.Rows.Count, i2, 20, 80);
            }
            // If the number differs from the loaded one, cacheStore adds its own commands to the
            // same batch, so the related records are renumbered in the same execution.
            if (!this.documentNo.Equals(txBH))
            {
                this.cacheStore.BuildUpdateCommand(this.documentNo, txBH, ref ctr);
            }
            // Execute runs the queued commands and returns 0 on success. On failure it returns
            // another code, with voe holding the error text. The writer is dropped afterwards, and
            // a later save builds a new one.
            ckd = ctr.Execute(out voe); // 执行操作
            ctr = null;
            if (ckd == 0)
            { //成功
                // The audit entry records SaveDocument with source Add, the saved number, the
                // user, machine, office and approvalCode.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.SaveDocument, string.Empty, StringTable.ains(1115469520), string.Empty, txBH, NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, approvalCode);
                // documentNo must be updated before reloading. Later saves compare txBH with
                // it to detect a renumber and to find the header row.
                this.documentNo = txBH;
                // The saved record is read back, so the editors show the stored values, such as
                // the reverse-mapped category, rather than the typed ones.
                LoadDocument(txBH);
                MessageBox.Show(string.Format(StringTable.ains(1114697822), txBH), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // LoadDocument already sets View and applies it when it finds the header. Setting
                // it here as well keeps View even when the reload returns early or finds no row.
                this.mode = ValueConverter.EditMode.View;
                ApplyMode();
                RefreshOpenForms();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
            }
            else
            {
                // A -2 result switches mode to Edit, so the next Save takes the Edit branch, which
                // updates the header found by documentNo. Any other failure code stays in AddNew,
                // and the next Save tries the insert again.
                if (ckd == -2) this.mode = ValueConverter.EditMode.Edit;
                MessageBox.Show(string.Format(StringTable.ains(1114697835), txBH, voe), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The AddNew branch ends here, so the Edit branch below never runs in the same call.
            return;
        }
        else if (this.mode == ValueConverter.EditMode.Edit)
        {
            // In Edit mode the same marker text that triggers numbering for new documents is
            // rejected instead, and the save stops with the number editor focused.
            if (((DevExpress.XtraEditors.BaseEdit)this.codeEdit).Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                MessageBox.Show(string.Format(StringTable.ains(1114697783), txBH), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((System.Windows.Forms.Control)(this.codeEdit)).Focus();
                return;
            }

            // Here a result of 0 means the stored header no longer exists. The form switches to
            // Browse mode (emptied and read-only) instead of writing to a missing row.
            ckd = this.dataGateway.RecordExists(this.listKey1, StringTable.ains(1114679816), this.documentNo);

            if (ckd == 0)
            {
                MessageBox.Show(string.Format(StringTable.ains(1114697974), this.documentNo), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.mode = ValueConverter.EditMode.Browse;
                ApplyMode();
                return;
            }
            // The new number's uniqueness in listKey1 and listKey3 is checked only when it differs
            // from documentNo. Saving under the unchanged number therefore does not find its own
            // row as a duplicate.
            if (!txBH.Equals(this.documentNo))
            {
                ckd = this.dataGateway.RecordExists(this.listKey1, StringTable.ains(1114679816), txBH);

                if (ckd == 1)
                {
                    MessageBox.Show(string.Format(StringTable.ains(1114698582), txBH), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.Control)(this.codeEdit)).Focus();
                    return;
                }
                ckd = this.dataGateway.RecordExists(this.listKey3, StringTable.ains(1114679816), txBH);

                if (ckd == 1)
                {
                    MessageBox.Show(string.Format(StringTable.ains(1114698582), txBH), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.Control)(this.codeEdit)).Focus();
                    return;
                }
            }
            // Unlike AddNew, the whole date and time of day come from the editor, with fractions
            // of a second dropped. An editor value of 2 March 09:30:15.250 is saved as 2 March
            // 09:30:15.
            dtmTime = new DateTime(this.documentDateEdit.DateTime.Year, this.documentDateEdit.DateTime.Month, this.documentDateEdit.DateTime.Day, this.documentDateEdit.DateTime.Hour, this.documentDateEdit.DateTime.Minute, this.documentDateEdit.DateTime.Second);
            ctr = new RecordWriter3();
            ctr.Reset();

            ctr.Begin(RecordWriter3.BatchAction.Update, this.listKey1);
            ctr.SetValue(StringTable.ains(1114679816), txBH);
            ctr.SetValue(StringTable.ains(1114686090), dtmTime);
            ctr.SetValue(StringTable.ains(1114682231), documentType);
            ctr.SetValue(StringTable.ains(1115367531), this.dueDateEdit.EditValue);
            ctr.SetValue(StringTable.ains(1115361941), this.ownerEdit.EditValue);
            ctr.SetValue(StringTable.ains(1114700248), UiHelper.MapLevel(((DevExpress.XtraEditors.BaseEdit)this.categoryEdit).Text));
            ctr.SetValue(StringTable.ains(1114698741), this.customerLookup.EditValue);
            ctr.SetValue(StringTable.ains(1114681173), this.documentTypeCombo.EditValue);
            ctr.SetValue(StringTable.ains(1114698528), this.discountEdit2.EditValue);
            ctr.SetValue(StringTable.ains(1114686122), this.notesEdit.EditValue.ToString());
            ctr.SetValue(StringTable.ains(1115372513), totalAmount);
            ctr.SetValue(StringTable.ains(1115469358), totalTax);
            ctr.SetValue(StringTable.ains(1114645807), this.discountEdit.EditValue);
            ctr.SetValue(StringTable.ains(1114760759), this.taxAmountEdit.EditValue);
            ctr.SetValue(StringTable.ains(1115372470), this.netTotalEdit.EditValue);
            ctr.SetValue(StringTable.ains(1114698111), this.referenceEdit.EditValue);
            ctr.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
            ctr.SetValue(StringTable.ains(1115149258), this.amountEdit.EditValue);
            ctr.SetValue(StringTable.ains(1115417643), accountCode);
            ctr.SetValue(StringTable.ains(1115417305), costCode);
            ctr.SetValue(StringTable.ains(1114887335), this.channelEdit.EditValue);
            if (!string.IsNullOrEmpty(attachmentName))
            {
                ctr.SetValue(StringTable.ains(1114773093), attachmentName);
            }
            else
            {
                ctr.SetValue(StringTable.ains(1114773093), null);
            }
            if (!string.IsNullOrEmpty(approvalCode))
            {
                ctr.SetValue(StringTable.ains(1114698643), approvalCode);
            }
            // The update finds the row by the number loaded at open time (documentNo), while
            // the new number is written as a value. This is what lets a renumber update the
            // existing row.
            ctr.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), this.documentNo, string.Empty);
            ctr.EndCommand();
            #region 添加业务明细
            ValueConverter.SetProgress(20);
            // The query text is built by placing listKey2 between two table strings. Its number
            // parameter is bound to documentNo, so it returns the lines stored under the number
            // loaded before any renumber.
            string netEditSql = StringTable.ains(1115469545) + this.listKey2 + StringTable.ains(1114642255);
            snDt = null;
            #region 删除原明细
            ctr.Begin(RecordWriter3.BatchAction.Query);
            ctr.SetSql(netEditSql);
            ctr.SetValue(StringTable.ains(1114679816), this.documentNo);
            // Run executes this query at once, unlike the queued commands. A positive result ends
            // the save without a message, and Execute is never reached.
            if (ctr.Run(ref snDt) > 0)
            {
                return;
            }
            i2 = 0;
            // Each stored line whose key has no grid row (FindRowIndex returns -1) is queued for
            // deletion by its key.
            if (snDt != null)
            {
                foreach (DataRow curr in snDt.Rows)
                {
                    string netSpm = ValueConverter.ToText(curr[StringTable.ains(1114679833)]);
                    if (ValueConverter.FindRowIndex(cliDt, StringTable.ains(1114679833), netSpm) == -1)
                    {
                        ctr.Begin(RecordWriter3.BatchAction.Delete, this.listKey2); // 删除明细表
                        ctr.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), netSpm, string.Empty);
                        ctr.EndCommand();

                        i2 = i2 + 1;
                        ValueConverter.UpdateProgress((decimal)cliDt.Rows.Count, i2, 20, 20);
                    }
                }
            }
            #endregion

            #region 更新明细表

            // Grid rows are written only when the query produced a table. A null snDt skips the
            // update, insert and other branches below, leaving only the header and any renumber
            // commands for Execute.
            if (snDt != null)
            {
                i2 = 0;
                foreach (DataRow currDr in cliDt.Rows)
                {
                    string ef = ValueConverter.ToText(currDr[StringTable.ains(1114679833)]);
                    // The row's status column picks one of three actions. One table value rewrites
                    // all line fields by key, a second inserts a new line, and any other value
                    // rewrites only the integer column.
                    if (ValueConverter.ToText(currDr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                    {
                        #region 更新记录
                        decimal yjb = ValueConverter.ToDecimal(currDr[StringTable.ains(1114959212)]);

                        // An updated line keeps its existing key ef but gets txBH as its number,
                        // so after a renumber existing lines point at the new number.
                        ctr.Begin(RecordWriter3.BatchAction.Update, this.listKey2);
                        ctr.SetValue(StringTable.ains(1114679833), ef);
                        ctr.SetValue(StringTable.ains(1114679816), txBH);
                        ctr.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(currDr[StringTable.ains(1114698683)]));
                        ctr.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(currDr[StringTable.ains(1114663675)]));
                        ctr.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(currDr[StringTable.ains(1114698715)]));
                        ctr.SetValue(StringTable.ains(1115466156), ValueConverter.ToDecimal(currDr[StringTable.ains(1115466156)]));
                        ctr.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(currDr[StringTable.ains(1114663655)]));
                        ctr.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(currDr[StringTable.ains(1114663786)]));
                        ctr.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(currDr[StringTable.ains(1114760780)]));
                        ctr.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(currDr[StringTable.ains(1114637804)]));
                        ctr.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(currDr[StringTable.ains(1114760759)]));
                        ctr.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                        ctr.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(currDr[StringTable.ains(1115415788)]));
                        ctr.SetValue(StringTable.ains(1114959212), yjb);
                        ctr.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(currDr[StringTable.ains(1114887458)]));
                        ctr.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(currDr[StringTable.ains(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(currDr[StringTable.ains(1114887174)])))
                        {
                            ctr.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(currDr[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            ctr.SetValue(StringTable.ains(1114773093), null);
                        }
                        // The WHERE matches on the line key, not the number, so it still finds the
                        // row when the document number has changed.
                        ctr.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), ef, string.Empty);
                        ctr.EndCommand();
                        #endregion
                    }
                    else if (ValueConverter.ToText(currDr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        #region 添加记录
                        decimal plJe = ValueConverter.ToDecimal(currDr[StringTable.ains(1114959212)]);

                        // A newly added line gets txBH plus its grid key, the same rule as in
                        // AddNew. After a renumber, new lines carry the new number in their keys
                        // while kept lines keep their old keys.
                        string qSort = txBH + ValueConverter.ToText(currDr[StringTable.ains(1114679833)]);
                        ctr.Begin(RecordWriter3.BatchAction.Insert, this.listKey2);
                        ctr.SetValue(StringTable.ains(1114679833), qSort);
                        ctr.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(currDr[StringTable.ains(1114698683)]));
                        ctr.SetValue(StringTable.ains(1114679816), txBH);
                        ctr.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(currDr[StringTable.ains(1114663675)]));
                        ctr.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(currDr[StringTable.ains(1114698715)]));
                        ctr.SetValue(StringTable.ains(1115466156), ValueConverter.ToDecimal(currDr[StringTable.ains(1115466156)]));
                        ctr.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(currDr[StringTable.ains(1114663655)]));
                        ctr.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(currDr[StringTable.ains(1114663786)]));
                        ctr.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(currDr[StringTable.ains(1114760780)]));
                        ctr.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(currDr[StringTable.ains(1114637804)]));
                        ctr.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(currDr[StringTable.ains(1114760759)]));
                        ctr.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(currDr[StringTable.ains(1115415788)]));
                        ctr.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                        ctr.SetValue(StringTable.ains(1114959212), plJe);
                        ctr.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(currDr[StringTable.ains(1114887458)]));
                        ctr.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(currDr[StringTable.ains(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(currDr[StringTable.ains(1114887174)])))
                        {
                            ctr.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(currDr[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            ctr.SetValue(StringTable.ains(1114773093), null);
                        }
                        ctr.EndCommand();
                        #endregion
                    }
                    else
                    {
                        // Rows with any other status only have the integer column rewritten, with
                        // the key set to its own value. All other stored fields stay as they are.
                        ctr.Begin(RecordWriter3.BatchAction.Update, this.listKey2);
                        ctr.SetValue(StringTable.ains(1114679833), ef);
                        ctr.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(currDr[StringTable.ains(1114698683)]));
                        ctr.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), ef, string.Empty);
                        ctr.EndCommand();
                    }
                    i2++;
                    ValueConverter.UpdateProgress((decimal)cliDt.Rows.Count, i2, 20, 80);
                }
            }
            #endregion
            #endregion
            // As in AddNew, a changed number appends cacheStore's renumber commands after all
            // header and line commands.
            if (!this.documentNo.Equals(txBH))
            {
                this.cacheStore.BuildUpdateCommand(this.documentNo, txBH, ref ctr);
            }
            ckd = ctr.Execute(out voe);
            ctr = null;
            // documentNo moves to txBH only after success. On failure it keeps the loaded number,
            // so a retry still finds the header and its stored lines under the old key.
            if (ckd == 0)
            {
                // The audit entry matches the AddNew one, except for source Edit and a different
                // table string.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.SaveDocument, string.Empty, StringTable.ains(1115469484), string.Empty, txBH, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, approvalCode);
                this.documentNo = txBH;
                LoadDocument(txBH);
                MessageBox.Show(string.Format(StringTable.ains(1114697822), txBH), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.mode = ValueConverter.EditMode.View;
                ApplyMode();
                RefreshOpenForms();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
            }
            else MessageBox.Show(string.Format(StringTable.ains(1114697835), txBH, voe), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
    /// <summary>
    /// 读取单据
    /// </summary>
    /// <param name="txBH"></param>
    private void LoadDocument(string txBH)
    {
        // The header is read by number through dataGateway, with the SQL and parameter name taken
        // from the string table and txBH as the value.
        this.dataGateway.SetSql(StringTable.ains(1115469635));
        this.dataGateway.AddParameter(StringTable.ains(1114698231), txBH);
        DataTable dt = null;
        // A positive Query result is treated as failure and returns with the form unchanged. A
        // null table or zero rows also change nothing, so the editors keep their current values.
        if (this.dataGateway.Query(StringTable.ains(1114678444), ref dt, true) > 0)
            return;
        if (dt != null && dt.Rows.Count > 0)
        {
            // Only the first returned row is used, and all fields are copied from it.
            this.codeEdit.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114679816)]);
            this.descriptionEdit.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114698511)]);
            // originalOwner keeps the stored owner. Save compares ownerEdit against it to decide
            // whether the owner must pass IsStatusPositiveAlt again.
            originalOwner = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1115361941)]);
            this.ownerEdit.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1115361941)]);
            // Date columns go through FromDbNull, while text columns become strings through ToText
            // and amounts become decimals through ToDecimal.
            this.documentDateEdit.EditValue = ValueConverter.FromDbNull(dt.Rows[0][StringTable.ains(1114686090)]);
            this.customerLookup.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114698741)]);
            this.dueDateEdit.EditValue = ValueConverter.FromDbNull(dt.Rows[0][StringTable.ains(1115367531)]);
            this.documentTypeCombo.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114681173)]);
            this.discountEdit2.EditValue = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1114698528)]);
            this.notesEdit.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114686122)]);
            this.discountEdit.EditValue = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1114645807)]);
            this.taxAmountEdit.EditValue = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1114760759)]);
            this.netTotalEdit.EditValue = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115372470)]);
            // MapLevelReverse turns the stored category back into the text that Save's MapLevel
            // call converts on the next save.
            this.categoryEdit.EditValue = UiHelper.MapLevelReverse(ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114700248)]));
            this.channelEdit.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114887335)]);
            // accountCode, costCode and attachmentName live in fields rather than editors. Save
            // writes them back to the header as they stand.
            accountCode = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1115417643)]);
            costCode = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1115417305)]);
            attachmentName = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114773093)]);
            this.amountEdit.EditValue = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115149258)]);
            // The same stored column fills both amountEdit and grandTotal.
            grandTotal = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115149258)]);
            // The line grid is filled by LoadRows for the same number. The form then switches to
            // View and calls OnRowSelectionChanged directly with null sender and arguments.
            LoadRows(txBH);
            mode = ValueConverter.EditMode.View;
            ApplyMode();
            OnRowSelectionChanged(null, null);
        }
    }
    #endregion
}
