/*
 * Saves the form's document to the database, either as a new record with its detail lines or as an
 * update to an existing one. SaveRecord runs a fixed sequence: rights checks, field validation,
 * row validation, then one of two branches chosen by editMode. Each branch queues the header,
 * detail rows, stock movements, extra rows and journal lines on a single RecordWriter3 and commits
 * it once. On success it updates documentNumber and savedWarehouseCode, reloads the record when
 * interactive, and switches the form's mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Data.SQLite;
using MRG.Controls.UI;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Saves the current document and returns -1, 0 or 1; showMessage controls only some of the
    /// dialogs, and message receives the text a non-interactive caller can display instead.
    /// </summary>
    private int SaveRecord(
        bool showMessage, out string message)

    {
        message = string.Empty;

        // okSave holds the whole insert batch in New mode and okQry the update batch in Edit mode;
        // each is created inside its branch, passed by ref to every helper that adds work, and set
        // to null after Commit.
        RecordWriter3 okSave;
        string ls_temp, ls_trnno_new;
        RecordWriter3 okQry;
        string ls_old_dp;

        // Return contract: -1 means the save stopped before Commit (rights, validation or a
        // lookup), 0 means Commit succeeded, and 1 means Commit reported an error, so a caller can
        // tell a rejected input from a failed write.
        int li_rtnValue = -1;

        // The modify-rights prompt runs only for an interactive edit, not for a save from
        // StartEditing or a ReloadWithFlags load. A successful check fills approverId, and that
        // value is later written to the header and the audit entry.
        if (editMode == ValueConverter.EditMode.Edit
            && !suppressRefresh
            && !isReload)
        {
            // A refused check returns -1 at once, before any field is validated or any message is
            // set.
            if (permissionChecker.CheckAccess(StringTable.Get(1115525633),
                        PermissionChecker.AccessLevel.Modify,
                        true,
                        out approverId) == false)
            {
                return li_rtnValue;
            }
        }

        AccessChecker4 cidrm_query = new AccessChecker4(ConfigValues.Session, isInitialLoad);
        // A refusal from the save-rights check also returns -1 without setting message.
        if (cidrm_query.CanSave(reportName,
                             StringTable.Get(1114684745),
                             StringTable.Get(1114687429),
                             currentMode) == false)
        {
            return li_rtnValue;
        }

        ReservedHook();

        ls_temp = string.Empty;
        int li_rtv;
        int li_cnt;
        DateTime ldt_now;
        string ls_workout, ls_workout_new;
        DataTable ldt_dtl;
        DataTable ldt_saved;
        DataRow dr;
        string ls_errmsg = string.Empty;

        li_rtv = -1;

        // ls_old_dp holds the code as typed now, trimmed; documentNumber holds the code the record
        // was last loaded or saved under, and the two differ when the user has renamed the
        // document.
        ls_old_dp = codeEdit.Text.Trim();

        // ValidateStartDate fills message itself and receives showMessage, so it decides on its
        // own whether to show a dialog.
        if (UiHelper.ValidateStartDate(dateEdit.DateTime, showMessage, out message) == false)
        {
            return li_rtnValue;
        }

        // The required-field checks run in a fixed order: code, date, item lookup, then price
        // type. Each one shows its warning even when showMessage is false, leaves message empty,
        // focuses the offending control and returns -1.
        if (codeEdit.Text.Trim().Equals(string.Empty) == true)
        {
            ls_temp = StringTable.Get(1114699216);
            MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            codeEdit.Focus();
            codeEdit.EditValue = ls_old_dp;
            return li_rtnValue;
        }

        if (dateEdit.EditValue == null)
        {
            ls_temp = StringTable.Get(1114699253);
            MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateEdit.Focus();
            return li_rtnValue;
        }

        if (Convert.ToString(itemLookUpEdit.EditValue).Trim().Equals(string.Empty) == true)
        {
            ls_temp = StringTable.Get(1115387316);
            MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            itemLookUpEdit.Focus();
            return li_rtnValue;
        }

        if (priceTypeComboBox.EditValue == null)
        {
            ls_temp = StringTable.Get(1114698445);
            MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            priceTypeComboBox.Focus();
            return li_rtnValue;
        }

        // The grid's table supplies the detail rows for both branches; a missing table and a table
        // with zero rows give the same warning and -1.
        ldt_dtl = (DataTable)gridControl.DataSource;

        if (ldt_dtl == null)
        {
            ls_temp = StringTable.Get(1114645555);
            MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return li_rtnValue;
        }
        if (ldt_dtl.Rows.Count == 0)
        {
            ls_temp = StringTable.Get(1114645555);
            MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return li_rtnValue;
        }
        // The warehouse check runs only for an interactive save. In Edit mode it runs only when a
        // saved code exists and the combo value differs from it, so an unchanged warehouse is not
        // checked again. In New mode it always runs.
        if (suppressRefresh == false)
        {
            if (editMode == ValueConverter.EditMode.Edit)
            {
                if (savedWarehouseCode != string.Empty)
                {
                    if (statusFilterComboBox.EditValue.ToString() != savedWarehouseCode)
                    {
                        bool is_auth = AccountPosting.IsCashAccountActive(statusFilterComboBox.EditValue.ToString());
                        ls_temp = string.Empty;
                        if (is_auth == false)
                        {
                            // The warning is built from two table strings with the selected combo
                            // value placed between them.
                            ls_temp = StringTable.Get(1115372171) +

statusFilterComboBox.EditValue.ToString() + StringTable.Get(1115372361);

                            MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return li_rtnValue;
                        }
                    }
                }
            }
            else
            {
                bool is_auth = AccountPosting.IsCashAccountActive(statusFilterComboBox.EditValue.ToString());
                ls_temp = string.Empty;
                if (is_auth == false)
                {
                    ls_temp = StringTable.Get(1115372171) + statusFilterComboBox.EditValue.ToString() + StringTable.Get(1115372361);

                    MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return li_rtnValue;
                }
            }
        }

        if (suppressRefresh == false)
        {
            // Progress is driven only when suppressRefresh is false, and the same guard appears at
            // every later progress call.
            ValueConverter.SetProgress(10);
        }

        // A result of 1 from ValidateRows is a failure. Only the non-interactive path gets a text
        // in message; an interactive caller gets -1 and whatever ValidateRows showed itself.
        li_rtv = ValidateRows(false);
        if (li_rtv == 1)
        {
            if (suppressRefresh == true)
            {
                ls_temp = StringTable.Get(1115372339);
                message = ls_temp;
            }
            return li_rtnValue;
        }

        // ldt_now is only a default here. Each branch replaces it with the document timestamp that
        // goes to the header, the extra rows and the journal. li_cnt counts processed rows for the
        // progress steps.
        ldt_now = DateTime.Now;
        li_cnt = 0;
        if (editMode == ValueConverter.EditMode.New)
        {

            // When the code box holds the placeholder string, compared in upper case, a number is
            // fetched into the box and ls_old_dp is read again, so every later key uses the
            // fetched number.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                LoadNumberFromSource();
                ls_old_dp = codeEdit.Text.Trim();
            }

            // The new code must be unused in both the reportName table and the configKey table; a
            // hit in either gives the same warning and -1.
            li_rtv = dataService.CheckExists(reportName, StringTable.Get(1114679816), ls_old_dp);
            if (li_rtv == 1)
            {
                ls_temp = string.Format(StringTable.Get(1114698582), ls_old_dp);
                MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeEdit.Focus();
                return li_rtnValue;
            }
            li_rtv = dataService.CheckExists(configKey, StringTable.Get(1114679816), ls_old_dp);
            if (li_rtv == 1)
            {
                ls_temp = string.Format(StringTable.Get(1114698582), ls_old_dp);
                MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeEdit.Focus();
                return li_rtnValue;
            }

            // With an editable date picker the timestamp takes the date from the picker and the
            // time of day from the local clock. For example, the picker's day at midnight saved at
            // 14:05:30 becomes that day at 14:05:30. With a read-only picker the server time is
            // used instead.
            if (dateEdit.Properties.ReadOnly == false)
            {
                ldt_now = new DateTime(
                   dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day
                   , DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                ldt_now = CalculationService.GetServerTime();
            }

            // ValidatePostingDate signals a rejection by returning a non-empty text. That text
            // goes to message, is shown only when showMessage is true, and the save returns -1.
            if (ValueConverter.IsFlagOn(postingDateCheck) == true)
            {
                string lc_pdate_len_ok_yn = AccountPosting.ValidatePostingDate(bonusTable, ldt_now);
                if (lc_pdate_len_ok_yn != string.Empty)
                {
                    message = lc_pdate_len_ok_yn;
                    if (showMessage == true)
                    {
                        MessageBox.Show(lc_pdate_len_ok_yn, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return li_rtnValue;
                }
            }

            // The header insert opens the batch; every later detail row, stock update and journal
            // line is added to this same writer before the single Commit.
            okSave = new RecordWriter3();
            okSave.Clear();

            okSave.Begin(RecordWriter3.BatchAction.IS_INSERT,
              reportName);

            okSave.SetValue(StringTable.Get(1114679816),
                      ls_old_dp);

            okSave.SetValue(StringTable.Get(1114698511),
                  extraInfoEdit.EditValue);

            okSave.SetValue(StringTable.Get(1115362039),
                      statusFilterComboBox.EditValue);

            okSave.SetValue(StringTable.Get(1114686090),
                      ldt_now);

            okSave.SetValue(StringTable.Get(1114682231),
                        currentMode);

            okSave.SetValue(StringTable.Get(1114698741),
                      itemLookUpEdit.EditValue);

            okSave.SetValue(StringTable.Get(1115372528),
                       lookupCodeEdit.EditValue);

            okSave.SetValue(StringTable.Get(1114681173),
                       priceTypeComboBox.EditValue);

            okSave.SetValue(StringTable.Get(1114698528),
                       rateEdit2.EditValue);

            okSave.SetValue(StringTable.Get(1114686122),
                       remarkEdit.EditValue.ToString());

            // quantityTotal, valueTotal and targetTotal are written as they stand and are not
            // recomputed here, so they must be current before the save starts.
            okSave.SetValue(StringTable.Get(1115372513),
                quantityTotal);
            okSave.SetValue(StringTable.Get(1115372433),
                valueTotal);

            okSave.SetValue(StringTable.Get(1115525838),
                targetTotal);

            okSave.SetValue(StringTable.Get(1114645807),
                       rateEdit.EditValue);

            okSave.SetValue(StringTable.Get(1115372470),
                     rateEdit.EditValue);

            okSave.SetValue(StringTable.Get(1114698696),
                       statusTextEdit.EditValue);

            okSave.SetValue(StringTable.Get(1114681700)
                        , DateTime.Now);

            okSave.SetValue(StringTable.Get(1115372455)
                       , customerName);
            // A new header starts these columns at zero and sets currency and customerName from
            // form state.
            okSave.SetValue(StringTable.Get(1115418057)
                       , 0);
            okSave.SetValue(StringTable.Get(1115473697)
                       , 0);

            okSave.SetValue(StringTable.Get(1114914940)
                       , 0);
            okSave.SetValue(StringTable.Get(1115371607)
                       , 0);

            okSave.SetValue(StringTable.Get(1115417643)
                       , currency);

            okSave.SetValue(StringTable.Get(1115346981)
                       , 0);

            okSave.SetValue(StringTable.Get(1114698692)
                         , AppSettings.UserId);

            okSave.SetValue(StringTable.Get(1114928486)
                         , ValueConverter.GetTerminalId());
            // The approver column is written only when the modify-rights check filled approverId;
            // otherwise it is left out of the insert.
            if (String.IsNullOrEmpty(approverId) == false)
            {
                okSave.SetValue(StringTable.Get(1114698643)
                       , approverId);
            }

            // End closes the header statement; the next Begin on the same writer starts a separate
            // statement in the same batch.
            okSave.End();

            if (suppressRefresh == false)
            {
                ValueConverter.SetProgress(20);
            }

            string ls_line_key;
            decimal ldec_line_value;

            // Each grid row becomes one insert into postingGroup, followed by a stock update for
            // that row, so a table of n rows adds n inserts and n stock calls.
            foreach (DataRow dr_dtl in ldt_dtl.Rows)
            {
                // The line key is the document code followed by the row's own key. For example,
                // code D1 and row key 3 give D13, which ties every line to its document.
                ls_line_key = ls_old_dp + ValueConverter.ToStr(dr_dtl[StringTable.Get(1114679833)]);
                ldec_line_value = ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114959212)]);

                okSave.Begin(RecordWriter3.BatchAction.IS_INSERT,
                    postingGroup);

                okSave.SetValue(StringTable.Get(1114679833), ls_line_key);
                okSave.SetValue(StringTable.Get(1114698683), ValueConverter.ToDateTime(dr_dtl[StringTable.Get(1114698683)]));
                okSave.SetValue(StringTable.Get(1114679816), ls_old_dp);
                okSave.SetValue(StringTable.Get(1114663675), ValueConverter.ToStr(dr_dtl[StringTable.Get(1114663675)]));
                okSave.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114698715)]));
                okSave.SetValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1115372148)]));
                okSave.SetValue(StringTable.Get(1115434656), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1115434656)]));
                okSave.SetValue(StringTable.Get(1114663655), ValueConverter.ToStr(dr_dtl[StringTable.Get(1114663655)]));
                okSave.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114663786)]));
                okSave.SetValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114760780)]));
                okSave.SetValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114760946)]));
                okSave.SetValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114760883)]));
                okSave.SetValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114761076)]));
                okSave.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114637804)]));
                okSave.SetValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114760759)]));
                okSave.SetValue(StringTable.Get(1114681700), DateTime.Now);
                okSave.SetValue(StringTable.Get(1115372050), ValueConverter.ToStr(dr_dtl[StringTable.Get(1115372050)]));
                okSave.SetValue(StringTable.Get(1115415788), ValueConverter.ToStr(dr_dtl[StringTable.Get(1115415788)]));
                okSave.SetValue(StringTable.Get(1114769751), ValueConverter.ToStr(dr_dtl[StringTable.Get(1114769751)]));
                okSave.SetValue(StringTable.Get(1114959212), ldec_line_value);
                okSave.SetValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(dr_dtl[StringTable.Get(1114887458)]));
                okSave.SetValue(StringTable.Get(1114771203), ValueConverter.ToStr(dr_dtl[StringTable.Get(1114771203)]));

                okSave.End();

                // For a new line the stock update receives zero as the old amount and the row's
                // amount as the new one, with the lookup code taken from the form.
                CalculationService.UpdateStock(
                       ValueConverter.ToStr(dr_dtl[StringTable.Get(1115372050)]),
                       lookupCodeEdit.Text,
                       ValueConverter.ToStr(dr_dtl[StringTable.Get(1114663675)]),
                       ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1115372148)]),
                       decimal.Zero,
                       ValueConverter.ToDecimal(dr_dtl[StringTable.Get(1114698715)]),
                       ref okSave
                    );

                li_cnt = li_cnt + 1;
                if (suppressRefresh == false)
                {
                    // The progress step uses the total row count and the rows done so far, with
                    // the two fixed arguments 20 and 80 for this loop.
                    ValueConverter.StepProgress((decimal)(ldt_dtl.Rows.Count), li_cnt, 20, 80);
                }
            }

            // If the fetched or typed code differs from documentNumber, the code tracker adds its
            // own update to the batch, linking the old and new codes.
            if (documentNumber.Equals(ls_old_dp) == false)
            {
                codeTracker.BuildUpdateCommand(documentNumber, ls_old_dp, ref okSave);
            }

            // WriteDetailRows and WriteAllRows add their rows to the same writer, so they commit
            // or fail together with the header.
            WriteDetailRows(ref okSave, ls_old_dp, ldt_now);

            WriteAllRows(ref okSave);

            ls_temp = string.Empty;
            ls_temp = remarkEdit.Text;
            // dec_avg is passed by ref to all three WriteAmountRows calls, so each call can carry
            // forward what the earlier ones left, and the final value goes into the journal call.
            decimal dec_avg = 0;
            WriteAmountRows(ref okSave, ls_temp,
                StringTable.Get(1114684731), ldt_now, ref dec_avg);
            WriteAmountRows(ref okSave, ls_temp,
                 StringTable.Get(1114770109), ldt_now, ref dec_avg);

            WriteAmountRows(ref okSave, ls_temp,
                 StringTable.Get(1114770103), ldt_now, ref dec_avg);

            // Only the trailing arguments carry data: remark label, dec_avg, the document code,
            // the timestamp, remark text, extra info, price type and rate; the leading slots are
            // passed empty or zero. journalLineNo is passed by ref and can be advanced by the
            // call.
            journalPoster.WriteEntryLines(string.Empty, 0
                , string.Empty, ref journalLineNo, string.Empty, 0
                , string.Empty, 0, string.Empty, 0, string.Empty, 0, postingFlag,
                string.Empty, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0,
                string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0,
                string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0
                , labelRemarkText, dec_avg, StringTable.Get(1114675178), 0
                , ls_old_dp, StringTable.Get(1114674994), ldt_now, StringTable.Get(1114679482), ls_temp
                , Convert.ToString(extraInfoEdit.EditValue), Convert.ToString(priceTypeComboBox.EditValue)
                , Convert.ToDecimal(rateEdit2.EditValue), JournalWriter3.SettingKeySeven, currentMode, ref okSave);

            // journalLineNo is reset before Commit, so the next save numbers its journal lines
            // from zero whatever the commit result.
            journalLineNo = 0;

            // Commit returns 0 on success and fills ls_errmsg otherwise; the writer is dropped
            // right after in either case.
            li_rtv = okSave.Commit(out ls_errmsg);

            okSave = null;

            if (li_rtv == 0)
            {
                if (suppressRefresh == false)
                {
                    // The audit entry is written only for an interactive save, and it records
                    // approverId next to the user and terminal.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DocumentSave
                           , currentMode
                           , StringTable.Get(1115525876)
                           , string.Empty
                           , ls_old_dp
                           , NoOpHelper.AuditSource.Insert
                           , PermissionChecker.ChildSettings
                           , AppSettings.UserId
                           , ValueConverter.GetTerminalId()
                           , AppSettings.ClientAddress
                           , DateTime.Now
                           , AppInfo.ProgramName
                           , Application.ProductVersion
                           , approverId);
                }

                // After success the typed code becomes documentNumber, so a later Edit save
                // compares against it and uses it in its WHERE clauses.
                documentNumber = ls_old_dp;
                savedWarehouseCode = statusFilterComboBox.Text;

                if (suppressRefresh == false)
                {
                    // Only an interactive save reloads the record from the database; a
                    // non-interactive caller keeps the form as it is.
                    LoadRecord(ls_old_dp);
                }

                // message always receives the success text. The period notice is appended only to
                // the shown dialog, and only for an interactive save with showMessage set.
                ls_temp = string.Format(StringTable.Get(1114697822), ls_old_dp);
                message = ls_temp;
                if (showMessage == true)
                {
                    if (suppressRefresh == false)
                    {
                        ls_workout_new = AccountPosting.GetPeriodNotice(ldt_now);
                        if (ls_workout_new != string.Empty)
                        {
                            ls_temp = ls_temp + ls_workout_new;
                        }
                    }
                    MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // A committed insert switches the form to the Delete mode value and re-applies the
                // buttons; child forms are refreshed here whatever suppressRefresh is.
                editMode = ValueConverter.EditMode.Delete;
                ApplyModeButtons();
                RefreshOpenChildForms();

                if (suppressRefresh == false)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }

                li_rtnValue = 0;
            }
            else
            {
                // A commit result of -2 puts the form into Edit mode; any other failure code
                // leaves editMode unchanged.
                if (li_rtv == -2)
                {
                    editMode = ValueConverter.EditMode.Edit;
                }

                // In this branch message gets the writer's raw error text, while the dialog shows
                // the formatted failure text with ls_errmsg as detail.
                message = ls_errmsg;

                ls_temp = string.Format(StringTable.Get(1115366870), ls_old_dp);
                if (showMessage == true)
                {
                    ErrorReporter.ShowError(ls_temp, ls_errmsg);
                }

                li_rtnValue = 1;
            }
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            // In Edit mode the placeholder code is rejected instead of being replaced by a fetched
            // number; the warning appears only for an interactive save, but message is always set.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                ls_temp = string.Format(StringTable.Get(1114697783), ls_old_dp);
                message = ls_temp;
                if (suppressRefresh == false)
                {
                    MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                }
                return li_rtnValue;
            }

            // If the record under documentNumber no longer exists, the form drops to View mode and
            // returns -1 without writing anything.
            li_rtv = dataService.CheckExists(reportName, StringTable.Get(1114679816), documentNumber);
            if (li_rtv == 0)
            {
                ls_temp = string.Format(StringTable.Get(1114697974), documentNumber);
                MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                editMode = ValueConverter.EditMode.View;
                ApplyModeButtons();
                return li_rtnValue;
            }

            // When the code was changed, the new code must be free in both tables, and the grid
            // must pass the duplicate-key check. On that last failure the code box is put back to
            // documentNumber.
            if (ls_old_dp.Equals(documentNumber) == false)
            {
                li_rtv = dataService.CheckExists(reportName, StringTable.Get(1114679816), ls_old_dp);
                if (li_rtv == 1)
                {
                    ls_temp = string.Format(StringTable.Get(1114698582), ls_old_dp);
                    MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return li_rtnValue;
                }
                li_rtv = dataService.CheckExists(configKey, StringTable.Get(1114679816), ls_old_dp);
                if (li_rtv == 1)
                {
                    ls_temp = string.Format(StringTable.Get(1114698582), ls_old_dp);
                    MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return li_rtnValue;
                }
                if (ValueConverter.HasDuplicateKeys(ldt_dtl) == true)
                {
                    ls_temp = string.Format(StringTable.Get(1115378914), ls_old_dp);
                    MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    codeEdit.Text = documentNumber;
                    return li_rtnValue;
                }
            }

            // In Edit mode the timestamp is taken entirely from the picker, including its time of
            // day, so re-saving keeps the stored time instead of taking the clock's.
            ldt_now = new DateTime(
              dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day
              , dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);

            if (ValueConverter.IsFlagOn(postingDateCheck) == true)
            {
                string lc_pdate_len_ok_yn = AccountPosting.ValidatePostingDate(bonusTable, ldt_now);
                if (lc_pdate_len_ok_yn != string.Empty)
                {
                    message = lc_pdate_len_ok_yn;
                    if (showMessage == true)
                    {
                        MessageBox.Show(lc_pdate_len_ok_yn, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return li_rtnValue;
                }
            }

            // The header update sets the key column to the typed code while the WHERE clause
            // matches documentNumber, so one statement both edits and renames the header.
            okQry = new RecordWriter3();
            okQry.Clear();

            okQry.Begin(RecordWriter3.BatchAction.IS_UPDATE,
                 reportName);

            okQry.SetValue(StringTable.Get(1114679816),
                     ls_old_dp);

            okQry.SetValue(StringTable.Get(1114686090),
                 ldt_now);

            okQry.SetValue(StringTable.Get(1114682231),
                     currentMode);

            okQry.SetValue(StringTable.Get(1114698741),
                      itemLookUpEdit.EditValue);

            okQry.SetValue(StringTable.Get(1115372528),
                      lookupCodeEdit.EditValue);

            okQry.SetValue(StringTable.Get(1114681173),
                      priceTypeComboBox.EditValue);

            okQry.SetValue(StringTable.Get(1114698528),
                      rateEdit2.EditValue);

            okQry.SetValue(StringTable.Get(1115362039),
                     statusFilterComboBox.EditValue);

            okQry.SetValue(StringTable.Get(1114686122),
                       remarkEdit.EditValue.ToString());

            okQry.SetValue(StringTable.Get(1115372513),
                quantityTotal);
            okQry.SetValue(StringTable.Get(1115372433),
                valueTotal);

            okQry.SetValue(StringTable.Get(1115525838),
                      targetTotal);

            okQry.SetValue(StringTable.Get(1114645807),
                      rateEdit.EditValue);

            okQry.SetValue(StringTable.Get(1115372470),
                      rateEdit.EditValue);

            // The statusTextEdit column and the timestamp column are refreshed only for an
            // interactive save; a non-interactive save leaves their stored values in place.
            if (suppressRefresh == false)
            {
                okQry.SetValue(StringTable.Get(1114698111),
                  statusTextEdit.EditValue);

                okQry.SetValue(StringTable.Get(1114681700)
                            , DateTime.Now);
            }

            okQry.SetValue(StringTable.Get(1115372455)
                        , customerName);

            if (String.IsNullOrEmpty(approverId) == false)
            {
                okQry.SetValue(StringTable.Get(1114698643)
                       , approverId);
            }

            okQry.AddWhere(StringTable.Get(1114679816)
                      , StringTable.Get(1114673589)
                      , documentNumber
                      , string.Empty);

            okQry.End();

            if (suppressRefresh == false)
            {
                ValueConverter.SetProgress(20);
            }

            dr = null;

            string ls_old_item;
            decimal ldec_old_amt, ldec_new_amt, ldec_line_value;
            string ls_line_key;

            // The detail rows stored under documentNumber are loaded into ldt_saved through the
            // same writer, so they can be compared with the grid before any line is changed.
            String ls_dtl_table = StringTable.Get(1115525779);
            ldt_saved = null;
            okQry.Begin(RecordWriter3.BatchAction.IS_SELECT);
            okQry.SetTable(ls_dtl_table);
            okQry.SetValue(StringTable.Get(1114679816), documentNumber);


            // A Fill result greater than zero ends the save with -1; the header update already
            // queued on okQry is never committed.
            if (okQry.Fill(ref ldt_saved) > 0)
            {
                return li_rtnValue;
            }
            li_cnt = 0;
            if (ldt_saved != null)
            {
                // Any saved row whose key is missing from the grid was removed by the user. For
                // each one the source rows are posted, its stock is reversed, and the row is
                // deleted from postingGroup.
                foreach (DataRow dr1 in ldt_saved.Rows)
                {
                    ls_workout = ValueConverter.ToStr(dr1[StringTable.Get(1114679833)]);

                    if (ValueConverter.FindRowIndex(ldt_dtl,
                        StringTable.Get(1114679833),
                        ls_workout) == -1)
                    {
                        // dr is found again in ldt_saved by the same key, so it is the saved copy
                        // of the removed row and supplies its old amount and stock fields.
                        dr = ValueConverter.FindRow(ldt_saved, StringTable.Get(1114679833), ls_workout);

                        ldec_old_amt = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);

                        PostSourceRows(ValueConverter.ToStr(dr1[StringTable.Get(1114679816)]),
                             ValueConverter.ToStr(dr1[StringTable.Get(1114679833)]),
                             ref okQry);

                        // The reversal passes the saved amount as old and zero as new, the mirror
                        // of the insert case, and uses the item code from the saved row.
                        CalculationService.UpdateStock(
                            ValueConverter.ToStr(dr[StringTable.Get(1115372050)]),
                            lookupCodeEdit.Text,
                            ValueConverter.ToStr(dr1[StringTable.Get(1114663675)]),
                            ValueConverter.ToDecimal(dr[StringTable.Get(1115372148)]),
                            ldec_old_amt,
                            decimal.Zero,
                            ref okQry
                        );


                        // The delete is keyed on the line key alone, not on the document code.
                        okQry.Begin(RecordWriter3.BatchAction.IS_DELETE,
                            postingGroup);

                        okQry.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589)
                            , ls_workout
                            , string.Empty);

                        okQry.End();

                        li_cnt = li_cnt + 1;
                        if (suppressRefresh == false)
                        {
                            ValueConverter.StepProgress((decimal)(ldt_dtl.Rows.Count), li_cnt, 20, 20);
                        }

                    }
                }
            }

            // The grid rows are classified by the value in their status column, and each class is
            // written differently. Rows with the first marker are updated in place, rows with the
            // second are inserted as new lines, and all other rows only get their date column
            // rewritten.
            if (ldt_saved != null)
            {
                li_cnt = 0;
                foreach (DataRow dr2 in ldt_dtl.Rows)
                {
                    ls_workout = ValueConverter.ToStr(dr2[StringTable.Get(1114679833)]);
                    if (ValueConverter.ToStr(dr2[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
                    {
                        // For an updated row the saved copy supplies the old item and old amount,
                        // so the stock change can move from the saved values to the grid values.
                        dr = ValueConverter.FindRow(ldt_saved, StringTable.Get(1114679833), ls_workout);

                        ls_old_item = ValueConverter.ToStr(dr[StringTable.Get(1114663675)]);
                        ldec_old_amt = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
                        ldec_new_amt = ValueConverter.ToDecimal(dr2[StringTable.Get(1114698715)]);
                        ldec_line_value = ValueConverter.ToDecimal(dr2[StringTable.Get(1114959212)]);

                        okQry.Begin(RecordWriter3.BatchAction.IS_UPDATE,
                          postingGroup);

                        // Updated rows keep their existing key unchanged, while the document-code
                        // column is set to the typed code so that a rename carries over to the
                        // lines.
                        okQry.SetValue(StringTable.Get(1114679833),
                                  ls_workout);
                        okQry.SetValue(StringTable.Get(1114679816),
                                  ls_old_dp);

                        okQry.SetValue(StringTable.Get(1114698683),
                            ValueConverter.ToDateTime(dr2[StringTable.Get(1114698683)]));

                        okQry.SetValue(StringTable.Get(1114663675), ValueConverter.ToStr(dr2[StringTable.Get(1114663675)]));
                        okQry.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(dr2[StringTable.Get(1114698715)]));
                        okQry.SetValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(dr2[StringTable.Get(1115372148)]));
                        okQry.SetValue(StringTable.Get(1115434656), ValueConverter.ToDecimal(dr2[StringTable.Get(1115434656)]));
                        okQry.SetValue(StringTable.Get(1114663655), ValueConverter.ToStr(dr2[StringTable.Get(1114663655)]));
                        okQry.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(dr2[StringTable.Get(1114663786)]));
                        okQry.SetValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760780)]));
                        okQry.SetValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760946)]));
                        okQry.SetValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760883)]));
                        okQry.SetValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(dr2[StringTable.Get(1114761076)]));
                        okQry.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(dr2[StringTable.Get(1114637804)]));
                        okQry.SetValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760759)]));
                        okQry.SetValue(StringTable.Get(1114681700), DateTime.Now);
                        okQry.SetValue(StringTable.Get(1115372050), ValueConverter.ToStr(dr2[StringTable.Get(1115372050)]));
                        okQry.SetValue(StringTable.Get(1115415788), ValueConverter.ToStr(dr2[StringTable.Get(1115415788)]));
                        okQry.SetValue(StringTable.Get(1114769751), ValueConverter.ToStr(dr2[StringTable.Get(1114769751)]));
                        okQry.SetValue(StringTable.Get(1114959212), ldec_line_value);
                        okQry.SetValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(dr2[StringTable.Get(1114887458)]));
                        okQry.SetValue(StringTable.Get(1114771203), ValueConverter.ToStr(dr2[StringTable.Get(1114771203)]));

                        okQry.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589)
                                , ls_workout
                                , string.Empty);
                        okQry.End();

                        // The stock update passes the saved item code, the saved amount as old and
                        // the grid amount as new, and takes its first argument from the saved row.
                        CalculationService.UpdateStock(
                            ValueConverter.ToStr(dr[StringTable.Get(1115372050)]),
                            lookupCodeEdit.Text,
                            ls_old_item,
                            ValueConverter.ToDecimal(dr2[StringTable.Get(1115372148)]),
                            ldec_old_amt,
                            ldec_new_amt,
                            ref okQry
                            );

                    }
                    else if (ValueConverter.ToStr(dr2[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                    {
                        // A newly added row gets the same prefixed key as in New mode, for example
                        // D1 and 5 give D15.
                        ls_line_key = ls_old_dp + ValueConverter.ToStr(dr2[StringTable.Get(1114679833)]);
                        ldec_line_value = ValueConverter.ToDecimal(dr2[StringTable.Get(1114959212)]);

                        okQry.Begin(RecordWriter3.BatchAction.IS_INSERT,
                       postingGroup);

                        okQry.SetValue(StringTable.Get(1114679833),
                                  ls_line_key);
                        okQry.SetValue(StringTable.Get(1114698683),
                                  ValueConverter.ToDateTime(dr2[StringTable.Get(1114698683)]));
                        okQry.SetValue(StringTable.Get(1114679816),
                                  ls_old_dp);

                        okQry.SetValue(StringTable.Get(1114663675), ValueConverter.ToStr(dr2[StringTable.Get(1114663675)]));
                        okQry.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(dr2[StringTable.Get(1114698715)]));
                        okQry.SetValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(dr2[StringTable.Get(1115372148)]));
                        okQry.SetValue(StringTable.Get(1115434656), ValueConverter.ToDecimal(dr2[StringTable.Get(1115434656)]));
                        okQry.SetValue(StringTable.Get(1114663655), ValueConverter.ToStr(dr2[StringTable.Get(1114663655)]));
                        okQry.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(dr2[StringTable.Get(1114663786)]));
                        okQry.SetValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760780)]));
                        okQry.SetValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760946)]));
                        okQry.SetValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760883)]));
                        okQry.SetValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(dr2[StringTable.Get(1114761076)]));
                        okQry.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(dr2[StringTable.Get(1114637804)]));
                        okQry.SetValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(dr2[StringTable.Get(1114760759)]));
                        okQry.SetValue(StringTable.Get(1114681700), DateTime.Now);
                        okQry.SetValue(StringTable.Get(1115415788), ValueConverter.ToStr(dr2[StringTable.Get(1115415788)]));
                        okQry.SetValue(StringTable.Get(1114769751), ValueConverter.ToStr(dr2[StringTable.Get(1114769751)]));
                        okQry.SetValue(StringTable.Get(1115372050), ValueConverter.ToStr(dr2[StringTable.Get(1115372050)]));
                        okQry.SetValue(StringTable.Get(1114959212), ldec_line_value);
                        okQry.SetValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(dr2[StringTable.Get(1114887458)]));
                        okQry.SetValue(StringTable.Get(1114771203), ValueConverter.ToStr(dr2[StringTable.Get(1114771203)]));

                        okQry.End();

                        // New lines in Edit mode follow the insert pattern: zero as the old amount
                        // and the grid amount as the new one.
                        CalculationService.UpdateStock(
                            ValueConverter.ToStr(dr2[StringTable.Get(1115372050)]),
                            lookupCodeEdit.Text,
                            ValueConverter.ToStr(dr2[StringTable.Get(1114663675)]),
                            ValueConverter.ToDecimal(dr2[StringTable.Get(1115372148)]),
                            decimal.Zero,
                            ValueConverter.ToDecimal(dr2[StringTable.Get(1114698715)]),
                            ref okQry
                            );
                    }
                    else
                    {
                        // Rows with neither marker are treated as unchanged; only their date
                        // column is written, and no stock update is made.
                        okQry.Begin(RecordWriter3.BatchAction.IS_UPDATE,
                          postingGroup);

                        okQry.SetValue(StringTable.Get(1114679833),
                                  ls_workout);

                        okQry.SetValue(StringTable.Get(1114698683)
                            , ValueConverter.ToDateTime(dr2[StringTable.Get(1114698683)]));

                        okQry.AddWhere(StringTable.Get(1114679833), StringTable.Get(1114673589)
                               , ls_workout
                               , string.Empty);

                        okQry.End();
                    }

                    // The counter advances for every grid row, whichever class it falls in, so the
                    // progress step reaches the full row count.
                    li_cnt = li_cnt + 1;
                    if (suppressRefresh == false)
                    {
                        ValueConverter.StepProgress((decimal)(ldt_dtl.Rows.Count), li_cnt, 20, 80);
                    }
                }
            }

            ldt_saved = null;

            if (suppressRefresh == false)
            {
                ValueConverter.SetProgress(100);
            }

            // The rename link is queued only when the code changed, after all line work and before
            // the extra rows and journal.
            if (documentNumber.Equals(ls_old_dp) == false)
            {
                codeTracker.BuildUpdateCommand(documentNumber, ls_old_dp, ref okQry);
            }

            WriteDetailRows(ref okQry, ls_old_dp, ldt_now);

            WriteAllRows(ref okQry);

            // Unlike the New branch, an update first passes the previous code to
            // journalPoster.WriteHeader on the same writer, before the new journal lines are
            // built.
            journalPoster.WriteHeader(documentNumber, ref okQry);

            ls_trnno_new = string.Empty;
            ls_trnno_new = remarkEdit.Text;
            // ldec_avg plays the same role as dec_avg in the insert branch: it is carried by ref
            // through the three amount calls into the journal call.
            decimal ldec_avg = 0;
            WriteAmountRows(ref okQry, ls_trnno_new,
                 StringTable.Get(1114684731), ldt_now, ref ldec_avg);

            WriteAmountRows(ref okQry, ls_trnno_new,
                 StringTable.Get(1114770109), ldt_now, ref ldec_avg);

            WriteAmountRows(ref okQry, ls_trnno_new,
                 StringTable.Get(1114770103), ldt_now, ref ldec_avg);



            journalPoster.WriteEntryLines(string.Empty, 0
                , string.Empty, ref journalLineNo, string.Empty, 0
              , string.Empty, 0, string.Empty, 0, string.Empty, 0, postingFlag,
             string.Empty, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0,
             string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0,
             string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0
              , labelRemarkText, ldec_avg, StringTable.Get(1114675178), 0
              , ls_old_dp, StringTable.Get(1114674994), ldt_now, StringTable.Get(1114679482), ls_trnno_new
              , Convert.ToString(extraInfoEdit.EditValue), Convert.ToString(priceTypeComboBox.EditValue)
              , Convert.ToDecimal(rateEdit2.EditValue), JournalWriter3.SettingKeySeven, currentMode, ref okQry);


            journalLineNo = 0;

            // One Commit writes the header update, deletions, line updates and inserts, stock
            // changes, extra rows and journal together.
            li_rtv = okQry.Commit(out ls_errmsg);

            okQry = null;

            if (li_rtv == 0)
            {
                if (suppressRefresh == false)
                {
                    // The audit entry mirrors the insert case but is marked as an update and uses
                    // a different description string.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DocumentSave
                           , currentMode
                           , StringTable.Get(1115526040)
                           , string.Empty
                           , ls_old_dp
                           , NoOpHelper.AuditSource.Update
                           , PermissionChecker.ChildSettings
                           , AppSettings.UserId
                           , ValueConverter.GetTerminalId()
                           , AppSettings.ClientAddress
                           , DateTime.Now
                           , AppInfo.ProgramName
                           , Application.ProductVersion
                           , approverId);
                }
                // documentNumber takes the typed code only after a successful commit, so a failed
                // rename keeps the old code for the next attempt.
                documentNumber = ls_old_dp;
                savedWarehouseCode = statusFilterComboBox.Text;
                if (suppressRefresh == false)
                {
                    LoadRecord(ls_old_dp);
                }

                ls_temp = string.Format(StringTable.Get(1114697822), ls_old_dp);
                message = ls_temp;
                if (showMessage == true)
                {
                    if (suppressRefresh == false)
                    {
                        ls_workout_new = AccountPosting.GetPeriodNotice(ldt_now);
                        if (ls_workout_new != string.Empty)
                        {
                            ls_temp = ls_temp + ls_workout_new;
                        }
                    }
                    MessageBox.Show(ls_temp, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                editMode = ValueConverter.EditMode.Delete;
                ApplyModeButtons();
                // Unlike the insert branch, child forms are refreshed only for an interactive
                // save.
                if (suppressRefresh == false)
                {
                    RefreshOpenChildForms();
                }

                if (suppressRefresh == false)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }

                if (suppressRefresh == false)
                {
                    ValueConverter.SetProgress(100);
                }

                li_rtnValue = 0;
            }
            else
            {
                // On failure in Edit mode message gets the formatted failure text rather than the
                // writer's raw error, and editMode is left as it was.
                ls_temp = string.Format(StringTable.Get(1115366870), ls_old_dp);
                message = ls_temp;
                if (showMessage == true)
                {
                    ErrorReporter.ShowError(ls_temp, ls_errmsg);
                }


                li_rtnValue = 1;
            }
        }

        // If editMode is neither New nor Edit, both branches are skipped and the method returns -1
        // after the validations have run.
        return li_rtnValue;

    }
}
