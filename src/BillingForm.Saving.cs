/*
 * Saves a billing document from the form's editors and grid in one database batch. SaveRecord
 * first runs checks that each return -1 before any batch exists. It then follows one of two paths
 * chosen by editMode. MoiHoaDon inserts the header and every grid line. HoaDonDaLuu updates the
 * header and reconciles the grid rows against the stored lines, reversing, updating or inserting
 * each one. Both paths queue stock, cost, payment, account and journal commands on one
 * RecordWriter3 passed by ref, treat a null writer after helper calls as failure, and commit once.
 * A successful commit refreshes the remembered key, location and date that later saves compare
 * against.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

using Npgsql;

using MRG.Controls.UI;

public sealed partial class BillingForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Saves the header and lines in one batch and reports the outcome. It returns -1 when a check
    /// stops the save before anything is committed, 0 when the commit succeeds, and 1 when the
    /// commit or a read of the stored rows fails. The out message holds text for callers that run
    /// without dialogs.
    /// </summary>
    private int SaveRecord(bool showMessages, out string message)
    {
        message = string.Empty;
        // result is only changed inside the two editMode branches. A call made in any other edit
        // mode therefore returns -1 without queuing or writing anything.
        int result = -1;
        // lastAmount is zeroed at the start of every call, including calls that later stop at a
        // check.
        this.lastAmount = 0;

        string msg;

        // The permission prompt runs only when a stored document (HoaDonDaLuu) is edited and
        // neither isSilent nor isForced is set. RequestPermission fills this.ReportPath through
        // its out argument. That value is later stored in the header only when it is non-empty,
        // and it is passed to the audit record.
        if ((this.editMode == ValueConverter.EditMode.HoaDonDaLuu) && (!this.isSilent && !this.isForced))
            if (!this.permissionChecker.RequestPermission(StringTable.Get(1115440990), PermissionChecker.AccessLevel.Modify, true, out this.ReportPath)) return -1;

        // A false result from CheckAccess for historyKey and this entryCode ends the save with -1
        // before any field is validated. isInteractive is handed to the checker's constructor.
        AccessChecker4 access = new AccessChecker4(ConfigValues.Session, this.isInteractive);
        if (!access.CheckAccess(this.historyKey, StringTable.Get(1114684745), StringTable.Get(1114687429), this.entryCode)) return -1;

        msg = string.Empty;

        string error = string.Empty;

        int status = -1;
        DateTime dt;
        DataRow dr;

        // docCode is the trimmed code text. For a new document it can be replaced once more, after
        // SetTextFromFormatter regenerates the code. From then on it is the key written to the
        // header, the prefix of new line keys and the code passed to every posting.
        string docCode = this.codeEdit.Text.Trim();

        // ValidateStartDate receives showMessages, so its own dialog can be suppressed. A failure
        // returns -1, and its error text is not copied into the out message.
        if (!UiHelper.ValidateStartDate(this.dateEdit.DateTime, showMessages, out error)) return -1;

        // The field checks below show a warning dialog whether or not showMessages or isSilent is
        // set. They leave message empty and move focus to the editor at fault. The code is
        // compared after trimming, so a code made only of spaces is refused.
        if (this.codeEdit.Text.Trim().Equals(string.Empty))
        {
            msg = StringTable.Get(1114699216);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.codeEdit.Focus();
            this.codeEdit.EditValue = docCode;

            return -1;
        }

        if (this.dateEdit.EditValue == null)
        {
            msg = StringTable.Get(1114699253);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.dateEdit.Focus();
            return -1;
        }

        // Convert.ToString turns a null EditValue into an empty string, so a missing category is
        // caught here. Passing this check means the later categoryLookUp.EditValue.ToString()
        // calls for the fee and the payment do not see null.
        if (Convert.ToString(this.categoryLookUp.EditValue).Trim().Equals(string.Empty))
        {
            msg = StringTable.Get(1115387316);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.categoryLookUp.Focus();
            return -1;
        }

        if (this.statusCombo.EditValue == null)
        {
            msg = StringTable.Get(1114698445);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.statusCombo.Focus();
            return -1;
        }

        // The grid's DataSource is cast to DataTable. A null source and a table with zero rows
        // both stop the save with the same message, so a document is never saved without lines.
        DataTable dtb = (DataTable)this.invoiceGrid.DataSource;
        if (dtb == null)
        {
            msg = StringTable.Get(1114645555);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return -1;
        }

        if (dtb.Rows.Count == 0)
        {
            msg = StringTable.Get(1114645555);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return -1;
        }

        // Both sides are rounded to AppSettings.AmountDecimals with Math.Round's default to-even
        // midpoint rule before they are compared. With 2 decimals, a discountEdit of 100.004
        // rounds to 100.00 and matches handling 20 + paid 30 + balance 50. A value of 100.005 also
        // rounds to 100.00, because a midpoint goes to the even digit.
        if (Math.Round(Convert.ToDecimal(this.discountEdit.EditValue), AppSettings.AmountDecimals) != Math.Round(Convert.ToDecimal(this.handlingEdit.EditValue) + Convert.ToDecimal(this.paidEdit2.EditValue) + Convert.ToDecimal(this.balanceEdit.EditValue), AppSettings.AmountDecimals))
        {
            msg = StringTable.Get(1115474042);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.newButton.Focus();
            return -1;
        }

        if (Math.Round(Convert.ToDecimal(this.discountEdit.EditValue), AppSettings.AmountDecimals) < Math.Round(Convert.ToDecimal(this.balanceEdit.EditValue) + Convert.ToDecimal(this.handlingEdit.EditValue) + Convert.ToDecimal(this.paidEdit2.EditValue), AppSettings.AmountDecimals))
        {
            msg = StringTable.Get(1115439749);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.newButton.Focus();
            return -1;
        }

        // The balance editor must match GetPendingTotal() after the same rounding. The message is
        // copied to the out parameter so that a caller running with isSilent still learns
        // why nothing was saved.
        if (Math.Round(Convert.ToDecimal(this.balanceEdit.EditValue), AppSettings.AmountDecimals) != Math.Round(this.GetPendingTotal(), AppSettings.AmountDecimals))
        {
            msg = StringTable.Get(1115439749);
            message = msg;
            if (!this.isSilent)
            {
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.newButton.Focus();
            }
            return -1;
        }

        // All location and party checks are skipped when isSilent is set.
        if (!this.isSilent)
        {
            // For a stored document, each check runs only when its value has changed. The location
            // is checked when a remembered locationCode exists and differs from kindEdit. Each
            // party field is checked when it is non-empty and differs from its remembered
            // counterpart: customerName against lastSearch, contactName against lastFilter,
            // contactPhone against lastSort, contactEmail against lastGroup.
            if (this.editMode == ValueConverter.EditMode.HoaDonDaLuu)
            {
                // The locationCode test comes first, so with an empty locationCode the ToString
                // call on kindEdit.EditValue is never reached.
                if (this.locationCode != string.Empty && this.kindEdit.EditValue.ToString() != this.locationCode)
                {
                    bool valid = this.appDataService.IsStatusPositiveAlt(this.kindEdit.EditValue.ToString());

                    msg = string.Empty;

                    if (valid == false)
                    {
                        msg = StringTable.Get(1115471605);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.kindEdit.Focus();
                        // When the location is refused, the editor is put back to the remembered
                        // locationCode before the method returns.
                        this.kindEdit.EditValue = this.locationCode;
                        return -1;
                    }
                }

                if (this.customerName != string.Empty && this.lastSearch != this.customerName)
                {
                    bool valid = this.appDataService.IsStatusPositive(this.customerName);
                    msg = string.Empty;

                    if (valid == false)
                    {
                        // The warning is built from two StringTable parts with the party value
                        // between them. All four party fields use the same pattern in both
                        // branches.
                        msg = StringTable.Get(1115386492) + this.customerName + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }

                if (this.contactName != string.Empty && this.lastFilter != this.contactName)
                {
                    bool valid = this.appDataService.IsStatusPositive(this.contactName);
                    msg = string.Empty;

                    if (valid == false)
                    {
                        msg = StringTable.Get(1115386492) + this.contactName + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }

                if (this.contactPhone != string.Empty && this.lastSort != this.contactPhone)
                {
                    bool valid = this.appDataService.IsStatusPositive(this.contactPhone);
                    msg = string.Empty;

                    if (valid == false)
                    {
                        msg = StringTable.Get(1115386492) + this.contactPhone + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }

                if (this.contactEmail != string.Empty && this.lastGroup != this.contactEmail)
                {
                    bool valid = this.appDataService.IsStatusPositive(this.contactEmail);
                    msg = string.Empty;

                    if (valid == false)
                    {
                        msg = StringTable.Get(1115386492) + this.contactEmail + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }
            }
            else
            {
                // A new document always has its location validated. An empty EditValue reads as an
                // empty string and fails the check.
                bool valid = this.appDataService.IsStatusPositiveAlt(Convert.ToString(this.kindEdit.EditValue));
                msg = string.Empty;
                if (valid == false)
                {
                    msg = StringTable.Get(1115471605);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.kindEdit.Focus();
                    this.kindEdit.EditValue = this.locationCode;
                    return -1;
                }

                // In this branch customer and contact name are still compared with lastSearch and
                // lastFilter. Phone and email, however, are checked on every save whenever they
                // are non-empty.
                if (this.customerName != string.Empty && this.lastSearch != this.customerName)
                {
                    bool valid2 = this.appDataService.IsStatusPositive(this.customerName);
                    msg = string.Empty;

                    if (valid2 == false)
                    {
                        msg = StringTable.Get(1115386492) + this.customerName + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }

                if (this.contactName != string.Empty && this.lastFilter != this.contactName)
                {
                    bool valid2 = this.appDataService.IsStatusPositive(this.contactName);
                    msg = string.Empty;

                    if (valid2 == false)
                    {
                        msg = StringTable.Get(1115386492) + this.contactName + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }

                if (this.contactPhone != string.Empty)
                {
                    bool valid2 = this.appDataService.IsStatusPositive(this.contactPhone);
                    msg = string.Empty;

                    if (valid2 == false)
                    {
                        msg = StringTable.Get(1115386492) + this.contactPhone + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }

                if (this.contactEmail != string.Empty)
                {
                    bool valid2 = this.appDataService.IsStatusPositive(this.contactEmail);
                    msg = string.Empty;

                    if (valid2 == false)
                    {
                        msg = StringTable.Get(1115386492) + this.contactEmail + StringTable.Get(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }
            }
        }

        if (!this.isSilent)
        {
            // Progress is reported at 10 here, at 20 after the header is queued, between 20 and 80
            // across the line loops, and at 100 in the update path. All of it is skipped when
            // isSilent is set.
            ValueConverter.ShowProgress(10);
        }

        decimal handling = 0;
        decimal paid = 0;
        decimal balance = 0;
        decimal amt = 0;
        decimal dsca = 0;
        decimal dscd = 0;
        decimal dxt = 0;

        // Convert.ToDecimal returns 0 for a null EditValue, so an empty editor counts as zero in
        // the checks below and in the journal amounts passed at the end.
        handling = Convert.ToDecimal(this.handlingEdit.EditValue);

        paid = Convert.ToDecimal(this.paidEdit2.EditValue);

        balance = Convert.ToDecimal(this.balanceEdit.EditValue);

        amt = Convert.ToDecimal(this.discountEdit.EditValue);

        dsca = Convert.ToDecimal(this.amountEdit2.EditValue);

        dscd = Convert.ToDecimal(this.discountAmount2.EditValue);

        dxt = Convert.ToDecimal(this.amountEdit3.EditValue);

        amt = Convert.ToDecimal(this.discountEdit.EditValue);

        // A negative discountEdit total is refused.
        if (amt < 0)
        {
            msg = StringTable.Get(1115372402);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return -1;
        }

        // This comparison uses unrounded values, unlike the checks above. With AmountDecimals of
        // 2, handling 20 + paid 30 + balance 49.999 rounds to 100.00 and passes the rounded
        // equality against 100. Here, though, 99.999 < 100 still stops the save.
        if (handling + paid + balance < amt)
        {
            msg = StringTable.Get(1115461887);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return -1;
        }

        // Quantities are checked only in Direct posting mode. A result of 1 from
        // CheckQuantities(false) stops the save. Its text reaches the out message only when
        // isSilent is set; otherwise message stays empty.
        if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
        {
            status = this.CheckQuantities(false);
            if (status == 1)
            {
                if (this.isSilent)
                {
                    msg = StringTable.Get(1115372339);
                    message = msg;
                }
                return -1;
            }
        }

        string ext;

        // A non-empty name from ValidateRows means the pending table is locked, and its name is shown
        // to the user. This check is skipped when validation is skipped.
        if (!this.isSilent)
        {
            // ValidateRows receives scheduleTable and a StringTable name. The name it returns is
            // shown between two StringTable parts.
            ext = this.reportService.ValidateRows(this.scheduleTable, StringTable.Get(1114913729));

            if (!string.IsNullOrEmpty(ext))
            {
                msg = StringTable.Get(1115474245) + ext + StringTable.Get(1115439878);

                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return -1;
            }
        }

        // dt is only a default. Each branch replaces it before it is used for the header,
        // postings, journal lines and the fee.
        dt = DateTime.Now;

        int i = 0;

        // One tier per grid row (code, group, amount) goes to feeCalculator.CalculateFee. The fee
        // is stored negated, so a fee of 12.50 is written as -12.50.
        ArrayList sl = new ArrayList();

        // Every grid row adds a tier, whatever its state column holds. Both branches reuse the
        // same list sl for CalculateFee.
        foreach (DataRow drw in dtb.Rows)
        {
            FeeCalculator.RateTier tier = new FeeCalculator.RateTier();

            tier.Code = ValueConverter.ToText(drw[StringTable.Get(1114663675)]);

            tier.Group = ValueConverter.ToText(drw[StringTable.Get(1114663403)]);

            tier.Amount = ValueConverter.ToDecimal(drw[StringTable.Get(1114679962)]);

            sl.Add(tier);
        }

        // New document path: the header and all lines are inserted, and nothing stored is
        // compared.
        if (this.editMode == ValueConverter.EditMode.MoiHoaDon)
        {
            // When the upper-cased code equals a reserved StringTable text, SetTextFromFormatter
            // writes a generated code into codeEdit. docCode is then re-read, so the duplicate
            // checks below test the generated value.
            if (this.codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                this.SetTextFromFormatter();
                docCode = this.codeEdit.Text.Trim();
            }

            // A new code must be unused both in historyKey and in keyText3.
            status = DataAccess4.Exists(this.historyKey, StringTable.Get(1114679816), docCode);

            // DataAccess4.Exists returning 1 means the code is already present. Any other value
            // lets the save go on.
            if (status == 1)
            {
                msg = string.Format(StringTable.Get(1114698582), docCode);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.codeEdit.Focus();
                return -1;
            }

            status = DataAccess4.Exists(this.keyText3, StringTable.Get(1114679816), docCode);

            if (status == 1)
            {
                msg = string.Format(StringTable.Get(1114698582), docCode);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.codeEdit.Focus();
                return -1;
            }

            // When the date editor is editable, it supplies the day, and the hour, minute and
            // second come from the local clock at save time. When the editor is read-only, it is
            // ignored and EntryCalculator.GetServerTime supplies the date instead.
            if (this.dateEdit.Properties.ReadOnly == false) dt = new DateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            else dt = EntryCalculator.GetServerTime();

            // When the grid has linked lines, FindLaterDate checks lineTable against dt. A
            // non-empty result is the refusal text: it becomes the out message, and a dialog
            // appears only when showMessages is set.
            if (ValueConverter.HasLinkedLines(dtb))
            {
                string dtx = this.appDataService.FindLaterDate(this.lineTable, dt);

                if (dtx != string.Empty)
                {
                    msg = dtx; message = msg;
                    if (showMessages) MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }

            // FindEarlierRecord receives documentKey, dt and entryCode. Any non-empty result is
            // treated as the refusal message and handled the same way as above.
            msg = this.appDataService.FindEarlierRecord(this.documentKey, dt, this.entryCode);

            if (msg != string.Empty)
            {
                message = msg; if (showMessages) MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }

            // From Begin to Commit, every write, posting and journal line is only queued on dacs.
            // A return before the Commit call leaves nothing written. The same writer is passed by
            // ref to every helper below.
            RecordWriter3 dacs = new RecordWriter3();

            dacs.Begin();

            // The header is inserted into the historyKey table. The optional values (second
            // category, contact fields, customer text, ReportPath) are added only when non-empty,
            // so when empty they are left out of the insert rather than stored empty.
            dacs.StartCommand(RecordWriter3.BatchAction.Insert, this.historyKey);

            dacs.AddField(StringTable.Get(1114679816), docCode);

            dacs.AddField(StringTable.Get(1114698511), this.codeEdit2.EditValue);

            dacs.AddField(StringTable.Get(1115362039), this.kindEdit.EditValue);

            dacs.AddField(StringTable.Get(1114686090), dt);

            dacs.AddField(StringTable.Get(1114682231), this.entryCode);

            dacs.AddField(StringTable.Get(1114698741), this.categoryLookUp.EditValue);

            if (!(Convert.ToString(this.categoryLookUp2.EditValue).Trim().Equals(string.Empty)))
            {
                dacs.AddField(StringTable.Get(1115386425), this.categoryLookUp2.EditValue);
            }

            if (!(this.contactName.Trim().Equals(string.Empty)))
            {
                dacs.AddField(StringTable.Get(1115386409), this.contactName);
            }

            if (!(this.contactPhone.Trim().Equals(string.Empty)))
            {
                dacs.AddField(StringTable.Get(1115386586), this.contactPhone);
            }

            if (!(this.contactEmail.Trim().Equals(string.Empty)))
            {
                dacs.AddField(StringTable.Get(1115386571), this.contactEmail);
            }

            dacs.AddField(StringTable.Get(1114681173), this.statusCombo.EditValue);

            dacs.AddField(StringTable.Get(1114698528), this.rateEdit.EditValue);

            // noteEdit.EditValue.ToString() is called directly, so the note editor must hold a
            // value; a null there throws.
            dacs.AddField(StringTable.Get(1114686122), this.noteEdit.EditValue.ToString());

            dacs.AddField(StringTable.Get(1115372513), this.baseRate);

            dacs.AddField(StringTable.Get(1115372433), this.exchangeRate);

            dacs.AddField(StringTable.Get(1114645807), this.paidEdit.EditValue);

            dacs.AddField(StringTable.Get(1115417659), this.percentEdit.EditValue);

            dacs.AddField(StringTable.Get(1115077453), this.amountEdit2.EditValue);

            dacs.AddField(StringTable.Get(1114760759), this.discountAmount2.EditValue);

            dacs.AddField(StringTable.Get(1115372422), this.amountEdit3.EditValue);

            dacs.AddField(StringTable.Get(1115372470), this.discountEdit.EditValue);

            dacs.AddField(StringTable.Get(1114698696), this.statusEdit.EditValue);

            // The row timestamp is the local DateTime.Now at the moment the field is queued,
            // independent of dt.
            dacs.AddField(StringTable.Get(1114681700), DateTime.Now);

            dacs.AddField(StringTable.Get(1115473676), this.setting1);

            dacs.AddField(StringTable.Get(1115372455), this.setting2);

            dacs.AddField(StringTable.Get(1115386620), this.setting3);

            dacs.AddField(StringTable.Get(1115461971), this.setting4);

            dacs.AddField(StringTable.Get(1115473727), this.setting5);

            dacs.AddField(StringTable.Get(1114914816), this.setting6);

            dacs.AddField(StringTable.Get(1115461955), this.setting7);

            dacs.AddField(StringTable.Get(1115434017), this.setting8);

            dacs.AddField(StringTable.Get(1115386592), this.setting9);

            dacs.AddField(StringTable.Get(1115418057), this.handlingEdit.EditValue);

            dacs.AddField(StringTable.Get(1115473697), this.paidEdit2.EditValue);

            dacs.AddField(StringTable.Get(1114914940), this.balanceEdit.EditValue);

            dacs.AddField(StringTable.Get(1115386729), this.baseAmount);

            dacs.AddField(StringTable.Get(1115386727), this.discountAmount);

            dacs.AddField(StringTable.Get(1115386645), this.level3Amount);

            dacs.AddField(StringTable.Get(1115386627), this.balanceAmount);

            dacs.AddField(StringTable.Get(1115417890), this.statusText);

            dacs.AddField(StringTable.Get(1114698692), AppSettings.CurrentUser);

            dacs.AddField(StringTable.Get(1114928486), ValueConverter.GetMachineName());

            dacs.AddField(StringTable.Get(1114858985), (this.feeCalculator.CalculateFee(dt, this.categoryLookUp.EditValue.ToString(), Convert.ToDecimal(this.discountEdit.EditValue), sl)) * decimal.MinusOne);

            dacs.AddField(StringTable.Get(1115149258), this.amountEdit.EditValue);

            dacs.AddField(StringTable.Get(1114887335), this.discountTypeCombo.EditValue);

            if (!(this.customerEdit.Text.Trim().Equals(string.Empty)))
            {
                dacs.AddField(StringTable.Get(1115378684), this.customerEdit.Text);
            }

            dacs.AddField(StringTable.Get(1115303207), this.keyText6);

            // calculationMethod is added as an explicit null when empty. The optional header
            // fields above are omitted instead.
            if (!(string.IsNullOrEmpty(this.calculationMethod)))
            {
                dacs.AddField(StringTable.Get(1114773093), this.calculationMethod);
            }
            else
            {
                dacs.AddField(StringTable.Get(1114773093), null);
            }

            if (!(string.IsNullOrEmpty(this.ReportPath)))
            {
                dacs.AddField(StringTable.Get(1114698643), this.ReportPath);
            }

            dacs.EndCommand();

            if (!this.isSilent) ValueConverter.ShowProgress(20);

            // Each grid row becomes one insert into keyText2. The stored line key is docCode
            // followed by the row's key column, so docCode A1 and a row key 03 give A103. New rows
            // in the update path are keyed the same way.
            foreach (DataRow dro in dtb.Rows)
            {
                string itemCode = ValueConverter.ToText(dro[StringTable.Get(1114663675)]);

                string unit = ValueConverter.ToText(dro[StringTable.Get(1114663655)]);

                decimal qty = ValueConverter.ToDecimal(dro[StringTable.Get(1114698715)]);

                string lineCompany = ValueConverter.ToText(dro[StringTable.Get(1114682231)]);

                decimal cost = ValueConverter.ToDecimal(dro[StringTable.Get(1114959212)]);

                string lineKey = docCode + ValueConverter.ToText(dro[StringTable.Get(1114679833)]);

                dacs.StartCommand(RecordWriter3.BatchAction.Insert, this.keyText2);

                dacs.AddField(StringTable.Get(1114679833), lineKey);

                dacs.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(dro[StringTable.Get(1114698683)]));

                dacs.AddField(StringTable.Get(1114679816), docCode);

                dacs.AddField(StringTable.Get(1114663675), ValueConverter.ToText(dro[StringTable.Get(1114663675)]));

                dacs.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(dro[StringTable.Get(1114698715)]));

                dacs.AddField(StringTable.Get(1115372148), ValueConverter.ToDecimal(dro[StringTable.Get(1115372148)]));

                dacs.AddField(StringTable.Get(1114663655), ValueConverter.ToText(dro[StringTable.Get(1114663655)]));

                dacs.AddField(StringTable.Get(1114663786), ValueConverter.ToDecimal(dro[StringTable.Get(1114663786)]));

                dacs.AddField(StringTable.Get(1114760780), ValueConverter.ToDecimal(dro[StringTable.Get(1114760780)]));

                dacs.AddField(StringTable.Get(1114637804), ValueConverter.ToDecimal(dro[StringTable.Get(1114637804)]));

                dacs.AddField(StringTable.Get(1114760759), ValueConverter.ToDecimal(dro[StringTable.Get(1114760759)]));

                dacs.AddField(StringTable.Get(1114681700), DateTime.Now);

                dacs.AddField(StringTable.Get(1115372050), ValueConverter.ToText(dro[StringTable.Get(1115372050)]));

                dacs.AddField(StringTable.Get(1115346733), ValueConverter.ToText(dro[StringTable.Get(1115346733)]));

                dacs.AddField(StringTable.Get(1115415788), ValueConverter.ToText(dro[StringTable.Get(1115415788)]));

                dacs.AddField(StringTable.Get(1114959212), cost);

                dacs.AddField(StringTable.Get(1115303027), ValueConverter.ToText(dro[StringTable.Get(1115303027)]));

                dacs.AddField(StringTable.Get(1115303243), ValueConverter.ToDecimal(dro[StringTable.Get(1115303243)]));

                dacs.AddField(StringTable.Get(1114887458), ValueConverter.ToFlag(dro[StringTable.Get(1114887458)]));

                dacs.AddField(StringTable.Get(1114771203), ValueConverter.ToText(dro[StringTable.Get(1114771203)]));

                if (!(string.IsNullOrEmpty(ValueConverter.ToText(dro[StringTable.Get(1114887174)]))))
                {
                    dacs.AddField(StringTable.Get(1114773093), ValueConverter.ToText(dro[StringTable.Get(1114887174)]));
                }
                else
                {
                    dacs.AddField(StringTable.Get(1114773093), null);
                }

                dacs.EndCommand();

                // lineNet is the row amount minus CalculateDiscount of that amount, the row's
                // discount value and its method text. If CalculateDiscount returned 15 for an
                // amount of 200, lineNet would be 185. lineCost comes from a separate cost column.
                // rate is read from percentEdit and is the same for every row.
                decimal lineNet = ValueConverter.ToDecimal(dro[StringTable.Get(1114663786)]) - EntryCalculator.CalculateDiscount(ValueConverter.ToDecimal(dro[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(dro[StringTable.Get(1114760759)]), ValueConverter.ToText(dro[StringTable.Get(1114887174)]));

                decimal lineCost = ValueConverter.ToDecimal(dro[StringTable.Get(1114887407)]);

                decimal rate = Convert.ToDecimal(this.percentEdit.EditValue);

                // Direct mode queues a cost posting and a stock movement at kindEdit.Text for the
                // row's quantity. Batch mode queues one PostEntry carrying the row's batch
                // reference. In any other posting mode the line is inserted with no posting.
                if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
                {
                    EntryCalculator.PostCost(lineKey, docCode, dt, this.entryCode, this.kindEdit.EditValue.ToString(), ValueConverter.ToText(dro[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(dro[StringTable.Get(1114698715)]), ValueConverter.ToText(dro[StringTable.Get(1114663655)]), lineNet, lineCost, rate, cost, ref dacs);

                    EntryCalculator.PostStock(itemCode, this.kindEdit.Text, unit, qty, cost, lineCompany, false, ref dacs);
                }
                else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Batch)
                {
                    string batchRef = ValueConverter.ToText(dro[StringTable.Get(1115303027)]);

                    EntryCalculator.PostEntry(lineKey, docCode, batchRef, dt, this.entryCode, this.kindEdit.Text, ValueConverter.ToText(dro[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(dro[StringTable.Get(1114698715)]), ValueConverter.ToText(dro[StringTable.Get(1114663655)]), lineNet, lineCost, rate, ref dacs);
                }

                // i counts processed rows. UpdateProgress receives the row total, the rows done
                // and the 20 and 80 bounds.
                i++;

                if (!this.isSilent)
                {
                    ValueConverter.UpdateProgress(dtb.Rows.Count, i, 20, 80);
                }
            }

            // When docCode differs from the remembered documentKey, cacheEntryStore queues an
            // update from the old key to the new one in the same batch.
            if (!(this.documentKey.Equals(docCode)))
            {
                this.cacheEntryStore.BuildUpdateCommand(this.documentKey, docCode, ref dacs);
            }

            // SaveLines and SyncPendingEntries both receive the writer by ref. A null writer
            // afterwards is taken as failure: the method returns 1 with a message built from
            // docCode, and the batch is never committed.
            this.SaveLines(ref dacs);

            this.SyncPendingEntries(ref dacs, docCode);
            if (dacs == null)
            {
                msg = string.Format(StringTable.Get(1115366870), docCode);
                message = msg;
                if (showMessages) ErrorReporter.Show(msg, error);
                return 1;
            }

            // A payment is posted only when the payment data is flagged as changed and the paid
            // amount is non-zero. The flag is cleared only after a successful commit.
            if (this.isDirty.Equals(true))
            {
                if (Convert.ToDecimal(this.paidEdit2.EditValue) != 0)
                {
                    // The payment uses setting5, dt, the paid amount, the category text and
                    // codeEdit2's value. ToString is called on codeEdit2.EditValue, so that editor
                    // must hold a value.
                    EntryCalculator.PostPayment(docCode, this.setting5, dt, this.entryCode, Convert.ToDecimal(this.paidEdit2.EditValue), this.categoryLookUp.EditValue.ToString(), this.codeEdit2.EditValue.ToString(), StringTable.Get(1115440107), ref dacs);
                }
            }

            string note = this.noteEdit.Text;

            // The three account postings share the note and dt, each with its own StringTable
            // pair; the first and third use the same second key. The null check below runs once,
            // after all three, so a failure in any of them ends the save with 1.
            this.PostAccountEntries(ref dacs, note, StringTable.Get(1114680627), StringTable.Get(1114675178), dt);

            this.PostAccountEntries(ref dacs, note, StringTable.Get(1114689329), StringTable.Get(1114675130), dt);

            this.PostAccountEntries(ref dacs, note, StringTable.Get(1114927692), StringTable.Get(1114675178), dt);
            if (dacs == null)
            {
                msg = string.Format(StringTable.Get(1115366870), docCode);
                message = msg;
                if (showMessages) ErrorReporter.Show(msg, error);
                return 1;
            }

            // UpdateLevelAmounts is queued only for interactive saves.
            if (!this.isSilent)
            {
                this.UpdateLevelAmounts(ref dacs);
            }

            // WriteEntryLinesWithTax receives lineIndex by ref, so it can move the counter. Each
            // increment after it gives one detail line its own index, and the reset to 0 makes the
            // next save start numbering from zero. The amounts passed are the editor values read
            // before the checks, each paired with a setting field and one of two side keys.
            this.journalWriter.WriteEntryLinesWithTax(string.Empty, 0, string.Empty, ref this.lineIndex, this.setting2, dscd, StringTable.Get(1114675178), 0, this.setting3, dxt, StringTable.Get(1114675178), 0, this.statusText, this.setting9, StringTable.Get(1114675130), 0, this.setting1, dsca, StringTable.Get(1114675130), 0, this.setting4, handling, StringTable.Get(1114675130), 0, this.setting6, balance, StringTable.Get(1114675130), 0, this.setting5, paid, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, this.setting11, dxt, StringTable.Get(1114675178), 0, null, 0, null, 0, docCode, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), note, Convert.ToString(this.codeEdit2.EditValue), Convert.ToString(this.statusCombo.EditValue), Convert.ToDecimal(this.rateEdit.EditValue), JournalWriter3.DefaultJournal, this.entryCode, ref dacs);

            this.lineIndex++;

            // Both detail lines carry the same total, baseAmount + discountAmount + level3Amount +
            // balanceAmount: once against setting7 and once against setting8, with the other side
            // key. With 40, 5, 3 and 52, each line carries 100.
            this.journalWriter.WriteDetailLinesA(this.setting7, this.baseAmount + this.discountAmount + this.level3Amount + this.balanceAmount, StringTable.Get(1114675130), this.lineIndex, docCode, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), note, Convert.ToString(this.codeEdit2.EditValue), Convert.ToString(this.statusCombo.EditValue), Convert.ToDecimal(this.rateEdit.EditValue), JournalWriter3.DefaultJournal, string.Empty, ref dacs);
            this.lineIndex++;

            this.journalWriter.WriteDetailLinesA(this.setting8, this.baseAmount + this.discountAmount + this.level3Amount + this.balanceAmount, StringTable.Get(1114675178), this.lineIndex, docCode, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), note, Convert.ToString(this.codeEdit2.EditValue), Convert.ToString(this.statusCombo.EditValue), Convert.ToDecimal(this.rateEdit.EditValue), JournalWriter3.DefaultJournal, string.Empty, ref dacs);
            this.lineIndex = 0;

            // Commit runs the whole queued batch. A status of 0 means success, and error receives
            // the failure text. The writer reference is dropped right after, whatever the outcome.
            status = dacs.Commit(out error);

            dacs = null;

            if (status == 0)
            {
                // The audit entry is written only for interactive saves after a successful commit.
                // It records the new-document source and ReportPath.
                if (!this.isSilent) NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, this.entryCode, StringTable.Get(1115440102), string.Empty, docCode, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(), AppSettings.WorkstationId, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, this.ReportPath);

                // For an Approver, the approval is recorded with docCode as both the new and the
                // previous key.
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Approver)
                {
                    SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);

                    approval.RecordApproval(this.entryCode, this.editMode, docCode, docCode);
                }

                // These fields remember what was saved. documentKey, locationCode and recordDate
                // are what the next HoaDonDaLuu save compares against to notice a changed code,
                // location or date. Clearing isDirty keeps the next save from reposting payments
                // until the flag is set again.
                this.isDirty = false;
                this.documentKey = docCode;
                this.locationCode = this.kindEdit.Text;
                this.recordDate = this.dateEdit.DateTime;

                if (!this.isSilent) this.LoadDocument(docCode);

                // message gets the plain success text. The year warning from BuildYearWarning is
                // appended only to the dialog text, and only when not silent.
                msg = string.Format(StringTable.Get(1114697822), docCode);

                message = msg;

                if (showMessages)
                {
                    if (!this.isSilent)
                    {
                        string warning = this.appDataService.BuildYearWarning(dt);
                        if (warning != string.Empty) msg = msg + warning;
                    }
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // After a successful save the form switches to HoaDonHuy, and ApplyEditMode
                // updates the editors for that mode. In this path RefreshOpenViews runs even for
                // silent saves.
                this.editMode = ValueConverter.EditMode.HoaDonHuy;

                this.ApplyEditMode();

                this.RefreshOpenViews();

                if (!this.isSilent)
                {
                    ValueConverter.SetStatus(UiHelper.LocalizedText19);
                }

                result = 0;
            }
            else
            {
                // A commit status of -2 switches the form to HoaDonDaLuu, so the next SaveRecord
                // call takes the update path for this document.
                if (status == -2)
                {
                    this.editMode = ValueConverter.EditMode.HoaDonDaLuu;
                }

                result = 1;

                message = msg;

                msg = string.Format(StringTable.Get(1115366870), docCode);

                // ErrorReporter shows the failure together with the commit's error text, whether
                // or not showMessages is set.
                ErrorReporter.Show(msg, error);
            }
        }
        else if (this.editMode == ValueConverter.EditMode.HoaDonDaLuu)
        {
            SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);

            // A Cancelled approval check ends the save. The approval object is kept for
            // RecordApproval after a successful commit.
            if (approval.CheckApproval(this, this.entryCode, this.editMode, this.documentKey) == SessionStateHolder.ApprovalResult.Cancelled) return -1;

            // Unlike the new path, the reserved code text is refused here instead of being
            // regenerated.
            if (this.codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                msg = string.Format(StringTable.Get(1114697783), docCode);

                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.codeEdit.Focus();
                return -1;
            }

            // If the remembered documentKey no longer exists in historyKey, the form is switched
            // to HoaDonTraHang and refreshed, and nothing is saved.
            status = DataAccess4.Exists(this.historyKey, StringTable.Get(1114679816), this.documentKey);

            if (status == 0)
            {
                msg = string.Format(StringTable.Get(1114697974), this.documentKey);

                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.editMode = ValueConverter.EditMode.HoaDonTraHang;

                this.ApplyEditMode();

                return -1;
            }

            // Renaming a stored document requires the new code to be free in both historyKey and
            // keyText3. It is refused when the grid has linked lines, and then the code text is
            // put back to documentKey.
            if (!docCode.Equals(this.documentKey))
            {
                status = DataAccess4.Exists(this.historyKey, StringTable.Get(1114679816), docCode);

                if (status == 1)
                {
                    msg = string.Format(StringTable.Get(1114698582), docCode);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.codeEdit.Focus();
                    return -1;
                }
                status = DataAccess4.Exists(this.keyText3, StringTable.Get(1114679816), docCode);
                if (status == 1)
                {
                    msg = string.Format(StringTable.Get(1114698582), docCode);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.codeEdit.Focus();
                    return -1;
                }

                if (ValueConverter.HasLinkedLines(dtb))
                {
                    msg = string.Format(StringTable.Get(1115378914), docCode);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.codeEdit.Focus();
                    this.codeEdit.Text = this.documentKey; return -1;
                }
            }

            // Here the full date and time come from the date editor. Rebuilding the value from its
            // parts drops any fractional seconds.
            dt = new DateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day, this.dateEdit.DateTime.Hour, this.dateEdit.DateTime.Minute, this.dateEdit.DateTime.Second);

            // These are the same date checks as in the new path, run against the editor's date.
            if (ValueConverter.HasLinkedLines(dtb))
            {
                string dtx = this.appDataService.FindLaterDate(this.lineTable, dt);

                if (dtx != string.Empty)
                {
                    msg = dtx; message = msg;
                    if (showMessages) MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }

            msg = this.appDataService.FindEarlierRecord(this.documentKey, dt, this.entryCode);
            if (msg != string.Empty)
            {
                message = msg; if (showMessages) MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }

            RecordWriter3 daud = new RecordWriter3();

            daud.Begin();

            // The update condition uses documentKey, the key before any rename, while the key
            // field is set to docCode.
            daud.StartCommand(RecordWriter3.BatchAction.Update, this.historyKey);

            daud.AddField(StringTable.Get(1114679816), docCode);

            daud.AddField(StringTable.Get(1114686090), dt);

            daud.AddField(StringTable.Get(1114682231), this.entryCode);

            daud.AddField(StringTable.Get(1114698741), this.categoryLookUp.EditValue);

            // The second category is written as null when empty, so clearing it in the form clears
            // it in the row. The contact and customer fields below are left out of the update when
            // empty.
            if (!(Convert.ToString(this.categoryLookUp2.EditValue).Trim().Equals(string.Empty)))
            {
                daud.AddField(StringTable.Get(1115386425), this.categoryLookUp2.EditValue);
            }
            else
            {
                daud.AddField(StringTable.Get(1115386425), null);
            }

            if (!(this.contactName.Trim().Equals(string.Empty)))
            {
                daud.AddField(StringTable.Get(1115386409), this.contactName);
            }

            if (!(this.contactPhone.Trim().Equals(string.Empty)))
            {
                daud.AddField(StringTable.Get(1115386586), this.contactPhone);
            }

            if (!(this.contactEmail.Trim().Equals(string.Empty)))
            {
                daud.AddField(StringTable.Get(1115386571), this.contactEmail);
            }

            daud.AddField(StringTable.Get(1114681173), this.statusCombo.EditValue);
            daud.AddField(StringTable.Get(1114698528), this.rateEdit.EditValue);
            daud.AddField(StringTable.Get(1115362039), this.kindEdit.EditValue);
            daud.AddField(StringTable.Get(1114686122), this.noteEdit.EditValue.ToString());
            daud.AddField(StringTable.Get(1115372513), this.baseRate);
            daud.AddField(StringTable.Get(1115372433), this.exchangeRate);
            daud.AddField(StringTable.Get(1114645807), this.paidEdit.EditValue);
            daud.AddField(StringTable.Get(1115417659), this.percentEdit.EditValue);
            daud.AddField(StringTable.Get(1115077453), this.amountEdit2.EditValue);
            daud.AddField(StringTable.Get(1114760759), this.discountAmount2.EditValue);
            daud.AddField(StringTable.Get(1115372422), this.amountEdit3.EditValue);
            daud.AddField(StringTable.Get(1115372470), this.discountEdit.EditValue);

            // The status value and modification time are written only on interactive saves. The
            // status goes under a different field key from the one the insert uses for statusEdit.
            if (!this.isSilent)
            {
                daud.AddField(StringTable.Get(1114698111), this.statusEdit.EditValue);

                daud.AddField(StringTable.Get(1114681700), DateTime.Now);
            }

            daud.AddField(StringTable.Get(1115473676), this.setting1);

            daud.AddField(StringTable.Get(1115372455), this.setting2);

            daud.AddField(StringTable.Get(1115386620), this.setting3);

            daud.AddField(StringTable.Get(1115461971), this.setting4);

            daud.AddField(StringTable.Get(1115473727), this.setting5);

            daud.AddField(StringTable.Get(1114914816), this.setting6);

            daud.AddField(StringTable.Get(1115461955), this.setting7);

            daud.AddField(StringTable.Get(1115434017), this.setting8);

            daud.AddField(StringTable.Get(1115386592), this.setting9);

            daud.AddField(StringTable.Get(1115418057), this.handlingEdit.EditValue);

            daud.AddField(StringTable.Get(1115473697), this.paidEdit2.EditValue);

            daud.AddField(StringTable.Get(1114914940), this.balanceEdit.EditValue);

            daud.AddField(StringTable.Get(1115386729), this.baseAmount);

            daud.AddField(StringTable.Get(1115386727), this.discountAmount);

            daud.AddField(StringTable.Get(1115386645), this.level3Amount);

            daud.AddField(StringTable.Get(1115386627), this.balanceAmount);

            daud.AddField(StringTable.Get(1115417890), this.statusText);

            // The fee is recalculated only when the save is neither forced nor silent; otherwise
            // that field is not part of the update.
            if ((!this.isForced) && (!this.isSilent))
            {
                daud.AddField(StringTable.Get(1114858985), (this.feeCalculator.CalculateFee(dt, this.categoryLookUp.EditValue.ToString(), Convert.ToDecimal(this.discountEdit.EditValue), sl)) * decimal.MinusOne);
            }

            daud.AddField(StringTable.Get(1115149258), this.amountEdit.EditValue);

            daud.AddField(StringTable.Get(1114887335), this.discountTypeCombo.EditValue);

            if (!(this.customerEdit.Text.Trim().Equals(string.Empty)))
            {
                daud.AddField(StringTable.Get(1115378684), this.customerEdit.Text);
            }

            daud.AddField(StringTable.Get(1115303207), this.keyText6);

            if (!(string.IsNullOrEmpty(this.calculationMethod)))
            {
                daud.AddField(StringTable.Get(1114773093), this.calculationMethod);
            }
            else
            {
                daud.AddField(StringTable.Get(1114773093), null);
            }

            if (!(string.IsNullOrEmpty(this.ReportPath)))
            {
                daud.AddField(StringTable.Get(1114698643), this.ReportPath);
            }

            daud.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), this.documentKey, string.Empty);

            daud.EndCommand();

            if (!this.isSilent) ValueConverter.ShowProgress(20);

            // The stored lines of documentKey are read through a StringTable query inside the open
            // batch. A positive FillTable result stops the save with -1 before the commit.
            string query = StringTable.Get(1115441412);

            DataTable previous = null;

            daud.StartCommand(RecordWriter3.BatchAction.Select);

            daud.SetQuery(query);

            daud.AddField(StringTable.Get(1114679816), this.documentKey);

            if (daud.FillTable(ref previous) > 0)
            {
                return -1;
            }
            i = 0;

            // Removal pass: IndexOfRow returning -1 means no grid row still has the stored line
            // key. Such a line has its entries reversed, its postings undone and a delete queued,
            // in that order within the batch.
            if (previous != null)
            {
                foreach (DataRow oldRow in previous.Rows)
                {
                    string oldLineKey = ValueConverter.ToText(oldRow[StringTable.Get(1114679833)]);
                    string oldCompany = ValueConverter.ToText(oldRow[StringTable.Get(1114682231)]);

                    if (ValueConverter.IndexOfRow(dtb, StringTable.Get(1114679833), oldLineKey) == -1)
                    {
                        this.ReverseEntries(ValueConverter.ToText(oldRow[StringTable.Get(1114679833)]), ref daud);
                        // ReverseEntries can leave the writer null. That ends the save with 1
                        // before anything is committed.
                        if (daud == null)
                        {
                            msg = string.Format(StringTable.Get(1115366870), docCode);
                            message = msg;
                            if (showMessages) ErrorReporter.Show(msg, error);
                            return 1;
                        }

                        // In Direct mode the stock movement is reversed at the remembered
                        // locationCode with the negated stored quantity, so a stored quantity of 5
                        // posts -5. PostReversal with the Removal kind follows.
                        if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
                        {
                            EntryCalculator.PostStock(ValueConverter.ToText(oldRow[StringTable.Get(1114663675)]), this.locationCode, ValueConverter.ToText(oldRow[StringTable.Get(1114663655)]), decimal.MinusOne * ValueConverter.ToDecimal(oldRow[StringTable.Get(1114698715)]), ValueConverter.ToDecimal(oldRow[StringTable.Get(1114959212)]), oldCompany, false, ref daud);

                            EntryCalculator.PostReversal(oldLineKey, docCode, this.entryCode, PriceCalculator3.PostingKind.Removal, ref daud);
                        }
                        else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Batch)
                        {
                            // Batch mode rebuilds the old net from the stored row's own columns
                            // and passes PostEntry the old customer, item, amount, group, net and
                            // cost.
                            decimal oldNet = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114666594)]) - EntryCalculator.CalculateDiscount(ValueConverter.ToDecimal(oldRow[StringTable.Get(1114666594)]), ValueConverter.ToDecimal(oldRow[StringTable.Get(1114887345)]), ValueConverter.ToText(oldRow[StringTable.Get(1114773093)]));

                            decimal oldCost = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114887407)]);

                            string oldGroup = ValueConverter.ToText(oldRow[StringTable.Get(1114663403)]);

                            string oldItem = ValueConverter.ToText(oldRow[StringTable.Get(1114663214)]);

                            decimal oldAmount = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114679962)]);

                            string oldCustomer = ValueConverter.ToText(oldRow[StringTable.Get(1115378684)]);

                            EntryCalculator.PostEntry(oldCustomer, oldLineKey, docCode, this.locationCode, oldItem, oldAmount, oldGroup, oldNet, oldCost, ref daud);
                        }

                        // The delete is matched by the stored line key and is queued after the
                        // reversing postings.
                        daud.StartCommand(RecordWriter3.BatchAction.Delete, this.keyText2);
                        daud.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), oldLineKey, string.Empty);
                        daud.EndCommand();
                    }
                }
            }

            // Reconciliation pass over the grid, run only when the stored lines were read. Each
            // row's state column is compared with three StringTable values. The first leads to a
            // full update with old and new postings, the second to an insert under a new key, and
            // the third to a cost posting only. Any other state rewrites only the order field.
            if (previous != null)
            {
                i = 0;

                foreach (DataRow row in dtb.Rows)
                {
                    string lineKey = ValueConverter.ToText(row[StringTable.Get(1114679833)]);

                    if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
                    {
                        // The stored version of the row is looked up in previous by line key. Its
                        // item, unit, quantity and cost are the values being replaced.
                        dr = ValueConverter.FindRow(previous, StringTable.Get(1114679833), lineKey);

                        string oldItem = ValueConverter.ToText(dr[StringTable.Get(1114663675)]);
                        string newItem = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                        string oldUnit = ValueConverter.ToText(dr[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                        string lineCompany = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                        decimal newCost = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);
                        decimal oldCost = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);

                        // The full line update is matched by lineKey and also writes docCode, so
                        // the lines carry the header's current code.
                        daud.StartCommand(RecordWriter3.BatchAction.Update, this.keyText2);
                        daud.AddField(StringTable.Get(1114679833), lineKey);
                        daud.AddField(StringTable.Get(1114679816), docCode);
                        daud.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
                        daud.AddField(StringTable.Get(1114663675), ValueConverter.ToText(row[StringTable.Get(1114663675)]));
                        daud.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                        daud.AddField(StringTable.Get(1115372148), ValueConverter.ToDecimal(row[StringTable.Get(1115372148)]));
                        daud.AddField(StringTable.Get(1114663655), ValueConverter.ToText(row[StringTable.Get(1114663655)]));
                        daud.AddField(StringTable.Get(1114663786), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]));
                        daud.AddField(StringTable.Get(1114760780), ValueConverter.ToDecimal(row[StringTable.Get(1114760780)]));
                        daud.AddField(StringTable.Get(1114637804), ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]));
                        daud.AddField(StringTable.Get(1114760759), ValueConverter.ToDecimal(row[StringTable.Get(1114760759)]));
                        daud.AddField(StringTable.Get(1114681700), DateTime.Now);
                        daud.AddField(StringTable.Get(1115372050), ValueConverter.ToText(row[StringTable.Get(1115372050)]));
                        daud.AddField(StringTable.Get(1115346733), ValueConverter.ToText(row[StringTable.Get(1115346733)]));
                        daud.AddField(StringTable.Get(1115415788), ValueConverter.ToText(row[StringTable.Get(1115415788)]));
                        daud.AddField(StringTable.Get(1114959212), newCost);
                        daud.AddField(StringTable.Get(1115303027), ValueConverter.ToText(row[StringTable.Get(1115303027)]));
                        daud.AddField(StringTable.Get(1115303243), ValueConverter.ToDecimal(row[StringTable.Get(1115303243)]));
                        daud.AddField(StringTable.Get(1114887458), ValueConverter.ToFlag(row[StringTable.Get(1114887458)]));
                        daud.AddField(StringTable.Get(1114771203), ValueConverter.ToText(row[StringTable.Get(1114771203)]));

                        if (!(string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.Get(1114887174)]))))
                        {
                            daud.AddField(StringTable.Get(1114773093), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            daud.AddField(StringTable.Get(1114773093), null);
                        }

                        daud.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        daud.EndCommand();

                        decimal lineNet = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]) - EntryCalculator.CalculateDiscount(ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(row[StringTable.Get(1114760759)]), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                        decimal lineCost = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
                        decimal rate = Convert.ToDecimal(this.percentEdit.EditValue);

                        if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
                        {
                            EntryCalculator.RepostCost(lineKey, docCode, dt, this.entryCode, this.kindEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), ValueConverter.ToText(row[StringTable.Get(1114663655)]), lineNet, lineCost, rate, newCost, ref daud);

                            // Direct mode reposts cost with the new values. It then moves stock
                            // out of the old location with the negated old quantity and into
                            // kindEdit.Text with the new one, so an old quantity of 5 and a new
                            // one of 8 post -5 and +8.
                            EntryCalculator.PostStock(oldItem, this.locationCode, oldUnit, decimal.MinusOne * oldQty, oldCost, this.kindEdit.Text, newUnit, newQty, newCost, lineCompany, false, ref daud);
                        }
                        else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Batch)
                        {
                            // Batch mode passes both the old and the new quantity, unit, net and
                            // cost to a single PostEntry call.
                            decimal oldNet = ValueConverter.ToDecimal(dr[StringTable.Get(1114663786)]) - EntryCalculator.CalculateDiscount(ValueConverter.ToDecimal(dr[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(dr[StringTable.Get(1114760759)]), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                            decimal oldLineCost = ValueConverter.ToDecimal(dr[StringTable.Get(1114887407)]);
                            decimal newNet = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]) - EntryCalculator.CalculateDiscount(ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(row[StringTable.Get(1114760759)]), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                            decimal newLineCost = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
                            string batchRef = ValueConverter.ToText(row[StringTable.Get(1115346733)]);

                            EntryCalculator.PostEntry(lineKey, docCode, batchRef, newItem, this.locationCode, oldQty, oldUnit, oldNet, oldLineCost, this.kindEdit.Text, newQty, newUnit, newNet, newLineCost, ref daud);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                    {
                        string itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                        string unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                        decimal qty = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                        string lineCompany = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                        decimal cost = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);
                        // Rows in the second state are inserted under docCode plus their key, as
                        // in the new path, and are posted with that new key.
                        string newLineKey = docCode + ValueConverter.ToText(row[StringTable.Get(1114679833)]);

                        daud.StartCommand(RecordWriter3.BatchAction.Insert, this.keyText2);
                        daud.AddField(StringTable.Get(1114679833), newLineKey);
                        daud.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
                        daud.AddField(StringTable.Get(1114679816), docCode);
                        daud.AddField(StringTable.Get(1114663675), ValueConverter.ToText(row[StringTable.Get(1114663675)]));
                        daud.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                        daud.AddField(StringTable.Get(1115372148), ValueConverter.ToDecimal(row[StringTable.Get(1115372148)]));
                        daud.AddField(StringTable.Get(1114663655), ValueConverter.ToText(row[StringTable.Get(1114663655)]));
                        daud.AddField(StringTable.Get(1114663786), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]));
                        daud.AddField(StringTable.Get(1114760780), ValueConverter.ToDecimal(row[StringTable.Get(1114760780)]));
                        daud.AddField(StringTable.Get(1114637804), ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]));
                        daud.AddField(StringTable.Get(1114760759), ValueConverter.ToDecimal(row[StringTable.Get(1114760759)]));
                        daud.AddField(StringTable.Get(1114681700), DateTime.Now);
                        daud.AddField(StringTable.Get(1115372050), ValueConverter.ToText(row[StringTable.Get(1115372050)]));
                        daud.AddField(StringTable.Get(1115346733), ValueConverter.ToText(row[StringTable.Get(1115346733)]));
                        daud.AddField(StringTable.Get(1115415788), ValueConverter.ToText(row[StringTable.Get(1115415788)]));
                        daud.AddField(StringTable.Get(1114959212), cost);
                        daud.AddField(StringTable.Get(1115303027), ValueConverter.ToText(row[StringTable.Get(1115303027)]));
                        daud.AddField(StringTable.Get(1115303243), ValueConverter.ToDecimal(row[StringTable.Get(1115303243)]));
                        daud.AddField(StringTable.Get(1114887458), ValueConverter.ToFlag(row[StringTable.Get(1114887458)]));
                        daud.AddField(StringTable.Get(1114771203), ValueConverter.ToText(row[StringTable.Get(1114771203)]));

                        if (!(string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.Get(1114887174)]))))
                        {
                            daud.AddField(StringTable.Get(1114773093), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            daud.AddField(StringTable.Get(1114773093), null);
                        }

                        daud.EndCommand();

                        decimal lineNet = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]) - EntryCalculator.CalculateDiscount(ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(row[StringTable.Get(1114760759)]), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                        decimal lineCost = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
                        decimal rate = Convert.ToDecimal(this.percentEdit.EditValue);

                        if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
                        {
                            EntryCalculator.PostCost(newLineKey, docCode, dt, this.entryCode, this.kindEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), ValueConverter.ToText(row[StringTable.Get(1114663655)]), lineNet, lineCost, rate, cost, ref daud);

                            EntryCalculator.PostStock(itemCode, this.kindEdit.Text, unit, qty, cost, lineCompany, false, ref daud);
                        }
                        else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Batch)
                        {
                            EntryCalculator.PostEntry(newLineKey, docCode, ValueConverter.ToText(row[StringTable.Get(1115303027)]), dt, this.entryCode, this.kindEdit.Text, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), ValueConverter.ToText(row[StringTable.Get(1114663655)]), lineNet, lineCost, rate, ref daud);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115302977)))
                    {
                        // The third state writes no line row. Direct mode posts cost from the
                        // row's amount without subtracting the discount; Batch mode posts the net
                        // amount.
                        decimal cost = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);

                        if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
                        {
                            EntryCalculator.PostCost(lineKey, docCode, dt, this.entryCode, this.kindEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), ValueConverter.ToText(row[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]), Convert.ToDecimal(this.percentEdit.EditValue), cost, ref daud);
                        }
                        else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Batch)
                        {
                            decimal lineNet = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]) - EntryCalculator.CalculateDiscount(ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(row[StringTable.Get(1114760759)]), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                            decimal lineCost = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
                            decimal rate = Convert.ToDecimal(this.percentEdit.EditValue);
                            string batchRef = ValueConverter.ToText(row[StringTable.Get(1115346733)]);

                            EntryCalculator.PostEntry(batchRef, docCode, ValueConverter.ToText(row[StringTable.Get(1115303027)]), dt, this.entryCode, this.kindEdit.Text, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), ValueConverter.ToText(row[StringTable.Get(1114663655)]), lineNet, lineCost, rate, ref daud);
                        }
                    }
                    else
                    {
                        // Any other state leaves the line's content alone: only the order field is
                        // rewritten. Stock is moved only when the location changed since the last
                        // save. Cost is reposted only in Direct mode, when the line's state column
                        // matches a StringTable value and the date or code differs from what was
                        // remembered.
                        DataRow oldRow = ValueConverter.FindRow(previous, StringTable.Get(1114679833), lineKey);

                        string lineState = ValueConverter.ToText(row[StringTable.Get(1114769599)]);
                        string oldItem = ValueConverter.ToText(oldRow[StringTable.Get(1114663675)]);
                        string oldUnit = ValueConverter.ToText(oldRow[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                        string lineCompany = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                        decimal newCost = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);
                        decimal oldCost = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114959212)]);

                        daud.StartCommand(RecordWriter3.BatchAction.Update, this.keyText2);
                        daud.AddField(StringTable.Get(1114679833), lineKey);
                        daud.AddField(StringTable.Get(1114698683), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
                        daud.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        daud.EndCommand();

                        if (!this.locationCode.Equals(this.kindEdit.Text))
                        {
                            EntryCalculator.PostStock(oldItem, this.locationCode, oldUnit, decimal.MinusOne * oldQty, oldCost, this.kindEdit.Text, newUnit, newQty, newCost, lineCompany, false, ref daud);
                        }

                        // recordDate is compared exactly with the editor value, and documentKey
                        // with the untrimmed codeEdit text.
                        if (!this.recordDate.Equals(this.dateEdit.DateTime) || !this.documentKey.Equals(this.codeEdit.Text))
                        {
                            if (lineState.Equals(StringTable.Get(1114674954)) && AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
                            {
                                EntryCalculator.RepostCost(lineKey, docCode, dt, this.entryCode, this.kindEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), ValueConverter.ToText(row[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]), Convert.ToDecimal(this.percentEdit.EditValue), newCost, ref daud);
                            }
                        }
                    }

                    i++;

                    if (!this.isSilent)
                    {
                        ValueConverter.UpdateProgress(dtb.Rows.Count, i, 20, 80);
                    }
                }
            }

            // previous is released once both passes are queued.
            previous = null;

            if (!(this.documentKey.Equals(docCode)))
            {
                this.cacheEntryStore.BuildUpdateCommand(this.documentKey, docCode, ref daud);
            }

            this.SaveLines(ref daud);

            this.SyncPendingEntries(ref daud, docCode);
            if (daud == null)
            {
                msg = string.Format(StringTable.Get(1115366870), docCode);
                message = msg;
                if (showMessages) ErrorReporter.Show(msg, error);
                return 1;
            }

            // When payment data is flagged, all payments of documentKey are removed first, and a
            // new one is posted only for a non-zero paid amount. Setting paid to 0 therefore
            // leaves the document with no payments.
            if (this.isDirty.Equals(true))
            {
                EntryCalculator.RemovePayments(this.documentKey, this.entryCode, ref daud);

                if (Convert.ToDecimal(this.paidEdit2.EditValue) != 0)
                {
                    EntryCalculator.PostPayment(docCode, this.setting5, dt, this.entryCode, Convert.ToDecimal(this.paidEdit2.EditValue), this.categoryLookUp.EditValue.ToString(), this.codeEdit2.EditValue.ToString(), StringTable.Get(1115440107), ref daud);
                }
            }

            if (!this.isSilent)
            {
                ValueConverter.ShowProgress(100);
            }

            // The journal header is written under documentKey, the key before any rename, ahead of
            // the account postings and journal lines.
            this.journalWriter.WriteHeader(this.documentKey, ref daud);

            string note = this.noteEdit.Text;

            this.PostAccountEntries(ref daud, note, StringTable.Get(1114680627), StringTable.Get(1114675178), dt);

            this.PostAccountEntries(ref daud, note, StringTable.Get(1114689329), StringTable.Get(1114675130), dt);

            this.PostAccountEntries(ref daud, note, StringTable.Get(1114927692), StringTable.Get(1114675178), dt);
            if (daud == null)
            {
                msg = string.Format(StringTable.Get(1115366870), docCode);
                message = msg;
                if (showMessages) ErrorReporter.Show(msg, error);
                return 1;
            }

            if (!this.isSilent)
            {
                this.UpdateLevelAmounts(ref daud);
            }

            // The journal lines follow the same sequence and lineIndex handling as in the new
            // path.
            this.journalWriter.WriteEntryLinesWithTax(string.Empty, 0, string.Empty, ref this.lineIndex, this.setting2, dscd, StringTable.Get(1114675178), 0, this.setting3, dxt, StringTable.Get(1114675178), 0, this.statusText, this.setting9, StringTable.Get(1114675130), 0, this.setting1, dsca, StringTable.Get(1114675130), 0, this.setting4, handling, StringTable.Get(1114675130), 0, this.setting6, balance, StringTable.Get(1114675130), 0, this.setting5, paid, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, this.setting11, dxt, StringTable.Get(1114675178), 0, null, 0, null, 0, docCode, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), note, Convert.ToString(this.codeEdit2.EditValue), Convert.ToString(this.statusCombo.EditValue), Convert.ToDecimal(this.rateEdit.EditValue), JournalWriter3.DefaultJournal, this.entryCode, ref daud);

            this.lineIndex++;

            this.journalWriter.WriteDetailLinesA(this.setting7, this.baseAmount + this.discountAmount + this.level3Amount + this.balanceAmount, StringTable.Get(1114675130), this.lineIndex, docCode, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), note, Convert.ToString(this.codeEdit2.EditValue), Convert.ToString(this.statusCombo.EditValue), Convert.ToDecimal(this.rateEdit.EditValue), JournalWriter3.DefaultJournal, string.Empty, ref daud);

            this.lineIndex++;

            this.journalWriter.WriteDetailLinesA(this.setting8, this.baseAmount + this.discountAmount + this.level3Amount + this.balanceAmount, StringTable.Get(1114675178), this.lineIndex, docCode, StringTable.Get(1114674994), dt, StringTable.Get(1114679482), note, Convert.ToString(this.codeEdit2.EditValue), Convert.ToString(this.statusCombo.EditValue), Convert.ToDecimal(this.rateEdit.EditValue), JournalWriter3.DefaultJournal, string.Empty, ref daud);

            this.lineIndex = 0;

            status = daud.Commit(out error);

            daud = null;

            if (status == 0)
            {
                // The audit entry uses the edit source and its own StringTable text.
                if (!this.isSilent) NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, this.entryCode, StringTable.Get(1115439443), string.Empty, docCode, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(), AppSettings.WorkstationId, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, this.ReportPath);

                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Approver)
                {
                    // RecordApproval runs before documentKey is overwritten below, so it receives
                    // both the new docCode and the previous key.
                    approval.RecordApproval(this.entryCode, this.editMode, docCode, this.documentKey);
                }

                this.isDirty = false;
                this.documentKey = docCode;
                this.locationCode = this.kindEdit.Text;
                this.recordDate = this.dateEdit.DateTime;

                if (!this.isSilent) this.LoadDocument(docCode);

                msg = string.Format(StringTable.Get(1114697822), docCode);

                message = msg;

                if (showMessages)
                {
                    if (!this.isSilent)
                    {
                        string warning = this.appDataService.BuildYearWarning(dt);

                        if (warning != string.Empty) msg = msg + warning;
                    }
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (!this.isSilent)
                {
                    // A full background sync starts only for interactive saves in Direct mode,
                    // after the document has been reloaded. It receives entryCode and the current
                    // code text.
                    if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Direct)
                    {
                        BackgroundSyncRunner sync = new BackgroundSyncRunner(this.entryCode, this.codeEdit.Text, this);
                        sync.StartFullSync();
                    }
                }

                this.editMode = ValueConverter.EditMode.HoaDonHuy;

                this.ApplyEditMode();

                // In this path RefreshOpenViews runs only for interactive saves.
                if (!this.isSilent) this.RefreshOpenViews();

                if (!this.isSilent)
                {
                    ValueConverter.SetStatus(UiHelper.LocalizedText19);
                }

                result = 0;
                if (!this.isSilent)
                {
                    ValueConverter.ShowProgress(100);
                }
            }
            else
            {
                // On a failed commit the out message carries the commit's error text, and msg is
                // shown only when showMessages is set. The remembered key, location and date keep
                // their pre-save values, and editMode is left unchanged.
                result = 1;

                msg = string.Format(StringTable.Get(1115366870), docCode);

                message = error;
                if (showMessages) ErrorReporter.Show(msg, error);
            }
        }
        // result is 0 after a successful commit and 1 after a failed one. It stays -1 when neither
        // editMode branch ran; every failed check has already returned.
        return result;
    }
}
